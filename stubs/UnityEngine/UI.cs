// Stands in for the Unity engine's UI components (UnityEngine.UI) and the SocialPlatforms namespace the game imports.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class InputField : MonoBehaviour
	{
		public string text = string.Empty;
	}
}

namespace UnityEngine.SocialPlatforms
{
	public enum TimeScope { Today, Week, AllTime }
}
