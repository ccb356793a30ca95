// Stands in for Unity's UnityEngine.SceneManagement (SceneManager, Scene). Loading a scene replaces
// the root objects not kept by DontDestroyOnLoad at the end of the frame. The project has no scene
// files, so each scene starts blank and builds the objects the code finds in it as placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal int m_handle;

		public string name { get { return SceneManager.s_names[m_handle]; } }
		public int buildIndex { get { return m_handle; } }
		public bool isLoaded { get { return m_handle == SceneManager.s_active; } }
		public bool IsValid() { return m_handle >= 0; }
		public GameObject[] GetRootGameObjects() { return isLoaded ? EngineLoop.Roots() : new GameObject[0]; }
	}

	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}

	public static class SceneManager
	{
		// scenes by build index, in the order they were first named
		// the player starts in a scene of its own
		internal static readonly List<string> s_names = new List<string> { "Main" };
		internal static int s_active = 0;

		internal static int Index(string name)
		{
			int i = s_names.IndexOf(name);
			if(i < 0)
			{
				s_names.Add(name);
				i = s_names.Count - 1;
			}
			return i;
		}

		public static Scene GetActiveScene() { return new Scene { m_handle = s_active }; }

		public static void LoadScene(string sceneName) { LoadSceneAsync(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { LoadSceneAsync(s_names[sceneBuildIndex]); }

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			bool done = false;
			AsyncOperation op = new AsyncOperation();
			op.m_done = () => done;
			EngineLoop.s_end_of_frame_jobs += () =>
			{
				Open(sceneName);
				done = true;
			};
			return op;
		}

		// Makes the named scene the active one, blank, now.
		internal static void Open(string sceneName)
		{
			EngineLoop.UnloadScene();
			s_active = Index(sceneName);
			EngineLoop.placeholder_scene = true;
			Time.s_level_load_time = Time.s_time;
		}
	}
}
