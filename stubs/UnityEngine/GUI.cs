// Stand-in for Unity's immediate-mode GUI: every call of a pass is recorded (kind, screen
// rectangle, style or texture name, text), and GUI.Button answers true when the host's pending
// click lies inside it. Inside GUI.Window the window function runs at once, relative to the window.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperCenter, MiddleLeft }

	public enum ScaleMode { ScaleToFit }

	public sealed class RectOffset
	{
		public int left;
		public int right;
		public int top;
	}

	public sealed class GUIStyleState
	{
		public Texture2D background;
	}

	public sealed class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public RectOffset padding = new RectOffset();
		public int fontSize;
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle button = new GUIStyle { name = "button" };
		public GUIStyle window = new GUIStyle { name = "window" };
	}

	/// <summary>One recorded GUI call; the rectangle is in screen pixels from the top left.</summary>
	public sealed class GuiRecord
	{
		public string Kind;
		public Rect Rect;
		public string Name;
		public string Text;
		public float Rotation;

		public override string ToString()
		{
			string line = Kind + " " + Rect + " " + Name;
			if (!string.IsNullOrEmpty(Text)) line += " \"" + Text.Replace("\n", "\\n") + "\"";
			if (Rotation != 0) line += " rotated " + Rotation.ToString("0.#");
			return line;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static int depth;

		static List<GuiRecord> pass = new List<GuiRecord>();
		static Vector2 origin;
		internal static float rotation;
		internal static Vector2? pendingClick;

		internal static List<GuiRecord> LastPass = new List<GuiRecord>();

		internal static void Reset()
		{
			pass = new List<GuiRecord>();
			LastPass = new List<GuiRecord>();
			pendingClick = null;
			depth = 0;
		}

		internal static void BeginPass()
		{
			pass = new List<GuiRecord>();
			origin = new Vector2(0, 0);
			rotation = 0;
		}

		/// <summary>A click not taken by this pass is dropped.</summary>
		internal static void EndPass()
		{
			LastPass = pass;
			pendingClick = null;
		}

		static Rect Record(string kind, Rect position, string name, string text)
		{
			var screen = new Rect(position.x + origin.x, position.y + origin.y, position.width, position.height);
			pass.Add(new GuiRecord { Kind = kind, Rect = screen, Name = name, Text = text, Rotation = rotation });
			return screen;
		}

		static string StyleName(GUIStyle style)
		{
			if (style == null) return "(no style)";
			return style.normal.background == null ? style.name : style.name + "[" + style.normal.background.name + "]";
		}

		static string TextureName(Texture image) { return image == null ? "(no texture)" : image.name; }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect screen = Record("Button", position, StyleName(style), text);
			if (pendingClick is Vector2 click && screen.Contains(click))
			{
				pendingClick = null;
				return true;
			}
			return false;
		}

		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, TextureName(image), null); }
		/// <summary>
		/// scaleMode and alphaBlend, and imageAspect in the next overload, are ignored here, and
		/// only the rectangle and texture name are recorded; Unity uses them to fit and blend the
		/// image.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }

		public static void Box(Rect position, Texture image) { Record("Box", position, TextureName(image), null); }

		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, StyleName(style), text); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Rect screen = Record("Window", clientRect, StyleName(style), text);
			Vector2 outer = origin;
			origin = new Vector2(screen.x, screen.y);
			try { func(id); }
			finally { origin = outer; }
			return clientRect;
		}
	}

	/// <summary>
	/// RotateAroundPivot ignores its pivot and only adds the angle to the recorded rotation, so
	/// rectangles stay where they are; Unity turns GUI.matrix about the pivot, which moves the
	/// later controls too.
	/// </summary>
	public static class GUIUtility
	{
		/// <summary>Turns the later draws of the pass by the angle, in degrees.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUI.rotation += angle; }
	}
}
