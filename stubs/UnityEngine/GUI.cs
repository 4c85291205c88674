// Stands in for the Unity engine's immediate-mode GUI: it draws nothing, records this frame's texts, and answers
// Button when the finger was lifted inside its rect (GUI y grows downward from the top of the screen).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		static readonly GUISkin porDefecto = new GUISkin();
		static GUISkin piel = porDefecto;
		public static readonly List<string> Textos = new List<string>();
		public static Color color = Color.white;

		public static GUISkin skin
		{
			get { return piel; }
			set { piel = value ?? porDefecto; }
		}

		internal static void Reiniciar()
		{
			Textos.Clear();
			piel = porDefecto;
			color = Color.white;
		}

		static void Anotar(string text)
		{
			if (!string.IsNullOrEmpty(text)) Textos.Add(text);
		}

		public static void Label(Rect position, string text) { Anotar(text); }
		public static void Box(Rect position, string text) { Anotar(text); }
		public static void DrawTexture(Rect position, Texture image) { }

		public static bool Button(Rect position, string text)
		{
			Anotar(text);
			Vector3 p = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(p.x, Screen.height - p.y));
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			return scrollPosition;
		}
		public static void EndScrollView() { }
	}
}
