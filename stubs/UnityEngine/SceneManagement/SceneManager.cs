// Stands in for Unity's UnityEngine.SceneManagement namespace, which a file names in a using; nothing
// loads a scene, so it holds only the Scene type.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
	}
}
