// Stand-in for Unity's engine (UnityEngine): the immediate-mode GUI. The controls that the last OnGUI
// drew stay visible to the host; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		// GUI space: pixels from the top left; the mouse counts from the bottom left.
		public bool UnderMouse()
		{
			float top = Screen.height - Input.mousePosition.y;
			return Input.mousePosition.x >= x && Input.mousePosition.x <= x + width && top >= y && top <= y + height;
		}
	}

	public class GUIControl
	{
		public string kind;
		public string text;
		public Rect rect;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static List<GUIControl> controls = new List<GUIControl>();
		private static List<GUIControl> drawing = new List<GUIControl>();

		// Called by the host around each OnGUI.
		public static void Begin()
		{
			drawing = new List<GUIControl>();
		}

		public static void End()
		{
			controls = drawing;
		}

		private static void Draw(string kind, Rect rect, string text)
		{
			drawing.Add(new GUIControl { kind = kind, text = text, rect = rect });
		}

		// Pressed when the mouse goes up inside it.
		public static bool Button(Rect rect, string text)
		{
			Draw("button", rect, text);
			return Input.mouseUp && rect.UnderMouse();
		}

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			return Button(rect, text);
		}

		// Typed text goes into the field under the mouse; a backspace takes the last letter away.
		public static string TextField(Rect rect, string text)
		{
			if (rect.UnderMouse())
			{
				foreach (char c in Input.inputString)
				{
					text = c != '\b' ? text + c : text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
				}
			}
			Draw("text field", rect, text);
			return text;
		}

		public static string TextField(Rect rect, string text, GUIStyle style)
		{
			return TextField(rect, text);
		}

		public static void Label(Rect rect, string text)
		{
			Draw("label", rect, text);
		}

		public static void Label(Rect rect, string text, GUIStyle style)
		{
			Label(rect, text);
		}
	}
}
