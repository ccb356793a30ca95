/*
 * Requests pooled objects and calls reset on IMetaStruct or IRpc instances before returning them;
 * Release gives them back.
 */
namespace game
{
	internal static class MetaPool
	{
		public static T Reuse<T>() where T : class, new()
		{
			T r = ObjPool.Request<T>();
			if (r is IMetaStruct)
			{
				(r as IMetaStruct).reset();
			}
			else if (r is IRpc)
			{
				(r as IRpc).reset();
			}
			return r;
		}

		public static void Release(object p)
		{
			ObjPool.Release(p);
		}
	}
}
