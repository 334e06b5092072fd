// Stand-in for Unity's UI, scene manager and ads modules, which can't be had here: the members
// that the game's scripts call.
namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Takes effect at the end of the current frame, as Application.LoadLevel does.
		/// </summary>
		public static void LoadScene (string sceneName)
		{
			Application.LoadLevel (sceneName);
		}
	}
}

namespace UnityEngine.Advertisements
{
	// A namespace is only seen through a type in it; the scripts call nothing here.
	class Advertisement
	{
	}
}
