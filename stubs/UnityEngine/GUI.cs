// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn; each call is kept for the
// player's `show`, and a button returns true when this frame's lift falls inside it.
namespace UnityEngine
{
	public enum TextAnchor
	{
		MiddleCenter
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
	}

	public static class GUI
	{
		public static Color backgroundColor = Color.white;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Player.Draw("Button", position, text, style.normal.background);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Player.Draw("Button", position, null, image);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Player.Draw("DrawTexture", position, null, image);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Player.Draw("Label", position, text, style.normal.background);
		}
	}
}
