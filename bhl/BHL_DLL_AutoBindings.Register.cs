namespace bhl {
	public static partial class BHL_DLL_AutoBindings {
		/// <summary>
		/// Defines every bound class and its fields in globs. Each part registers in its own file, so a
		/// part that does not build leaves out only its own classes.
		/// </summary>
		public static void Register(GlobalScope globs) {
			RegisterPart2(globs);
			RegisterPart3(globs);
			RegisterPart4(globs);
			RegisterPart5(globs);
			RegisterPart6(globs);
			RegisterPart7(globs);
			RegisterPart8(globs);
			RegisterPart9(globs);
			RegisterPart10(globs);
			RegisterPart11(globs);
			RegisterPart12(globs);
			RegisterPart13(globs);
			RegisterPart14(globs);
			RegisterPart15(globs);
			RegisterPart16(globs);
			RegisterPart17(globs);
			RegisterPart18(globs);
			RegisterPart19(globs);
			RegisterPart20(globs);
			RegisterPart21(globs);
			RegisterPart22(globs);
			RegisterPart23(globs);
			RegisterPart24(globs);
		}

		static partial void RegisterPart2(GlobalScope globs);
		static partial void RegisterPart3(GlobalScope globs);
		static partial void RegisterPart4(GlobalScope globs);
		static partial void RegisterPart5(GlobalScope globs);
		static partial void RegisterPart6(GlobalScope globs);
		static partial void RegisterPart7(GlobalScope globs);
		static partial void RegisterPart8(GlobalScope globs);
		static partial void RegisterPart9(GlobalScope globs);
		static partial void RegisterPart10(GlobalScope globs);
		static partial void RegisterPart11(GlobalScope globs);
		static partial void RegisterPart12(GlobalScope globs);
		static partial void RegisterPart13(GlobalScope globs);
		static partial void RegisterPart14(GlobalScope globs);
		static partial void RegisterPart15(GlobalScope globs);
		static partial void RegisterPart16(GlobalScope globs);
		static partial void RegisterPart17(GlobalScope globs);
		static partial void RegisterPart18(GlobalScope globs);
		static partial void RegisterPart19(GlobalScope globs);
		static partial void RegisterPart20(GlobalScope globs);
		static partial void RegisterPart21(GlobalScope globs);
		static partial void RegisterPart22(GlobalScope globs);
		static partial void RegisterPart23(GlobalScope globs);
		static partial void RegisterPart24(GlobalScope globs);
	}
}
