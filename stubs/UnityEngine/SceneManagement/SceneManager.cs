// Stands in for Unity's UnityEngine.SceneManagement (SceneManager, Scene). Loading a scene replaces
// the root objects not kept by DontDestroyOnLoad at the end of the frame. The project has no scene
// files, so each scene starts blank and builds the objects the code finds in it as placeholders.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_name;

		public string name { get { return m_name; } }
	}

	public static class SceneManager
	{
		// the player starts in a scene of its own
		static string s_active = "Main";

		public static Scene GetActiveScene() { return new Scene { m_name = s_active }; }

		public static void LoadScene(string sceneName)
		{
			EngineLoop.s_end_of_frame_jobs += () =>
			{
				EngineLoop.UnloadScene();
				s_active = sceneName;
				EngineLoop.placeholder_scene = true;
			};
		}
	}
}
