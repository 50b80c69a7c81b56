// Stand-in for the engine's immediate GUI (UnityEngine.GUI): nothing is rendered; what each frame
// draws is kept as a list (the screen), and a button answers the player's click of the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>One thing drawn this frame: its kind, its rect on the screen, its text and turn.</summary>
	public class Drawn
	{
		public string kind;
		public Rect rect;
		public string text;
		public float turn;
		public override string ToString() => $"{kind} {rect} \"{text?.Replace("\n", "\\n")}\"" + (turn != 0 ? $" turn {turn:0.#}" : string.Empty);
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			font = other.font;
			alignment = other.alignment;
			normal.textColor = other.normal.textColor;
			hover.textColor = other.hover.textColor;
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
	}

	public class GUIContent
	{
		public string text;
		public Texture image;
		public string tooltip;
		public GUIContent(string text, Texture image, string tooltip) { this.text = text; this.image = image; this.tooltip = tooltip; }
	}

	/// <summary>The kind of GUI pass that OnGUI is called for.</summary>
	public enum EventType { Layout, MouseUp, Repaint }

	public class Event
	{
		public static Event current { get; } = new Event();
		public EventType type { get; internal set; }
	}

	public static class GUI
	{
		internal static readonly List<Drawn> screen = new List<Drawn>();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		/// <summary>The player's click of this frame, in GUI points from the top left; a button uses it up in the MouseUp pass.</summary>
		internal static Vector2? click;

		public static bool enabled = true;
		public static Color backgroundColor;
		public static Matrix4x4 matrix;
		public static GUISkin skin { get; } = new GUISkin();

		/// <summary>The GUI state that each script's OnGUI starts from.</summary>
		internal static void BeginScript()
		{
			enabled = true;
			backgroundColor = Color.white;
			matrix = new Matrix4x4();
			groups.Clear();
		}

		static Rect OnScreen(Rect r)
		{
			Vector2 o = groups.Count > 0 ? groups.Peek() : Vector2.zero;
			return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
		}

		static void Draw(string kind, Rect r, string text, float turn = 0) =>
			screen.Add(new Drawn { kind = kind, rect = OnScreen(r), text = text, turn = turn });

		public static void Box(Rect position, string text, GUIStyle style) => Draw("box", position, text);

		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, new GUIContent(text, null, null), style);
		public static bool Button(Rect position, GUIContent content) => Button(position, content, skin.button);
		public static bool Button(Rect position, GUIContent content, GUIStyle style)
		{
			Draw("button", position, content.text);
			if (!enabled || click == null || Event.current.type != EventType.MouseUp || !OnScreen(position).Contains(click.Value)) return false;
			click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) => Draw("texture", position, image?.name, matrix.rotation);

		public static void BeginGroup(Rect position)
		{
			Rect r = OnScreen(position);
			groups.Push(new Vector2(r.x, r.y));
		}
		public static void EndGroup() => groups.Pop();
	}

	public static class GUIUtility
	{
		/// <summary>Turns what is drawn next by angle degrees about pivot.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUI.matrix.rotation += angle;
	}
}
