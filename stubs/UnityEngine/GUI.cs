// Stand-in for Unity's engine (UnityEngine), not Unity itself: the immediate-mode GUI and the
// screen. Nothing is drawn; what each pass would draw is listed, and clicks are hit-tested.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		/// <summary>Maps the rects given to screen pixels; the host resets it before each OnGUI call.</summary>
		public static Matrix4x4 matrix;
		/// <summary>What this frame's OnGUI pass drew, in screen pixels, in order.</summary>
		public static readonly List<(Rect rect, GUIStyle style)> drawn = new List<(Rect, GUIStyle)>();

		public static void Box(Rect position, string text, GUIStyle style) { Draw(position, style); }

		/// <summary>True for the first button drawn under the host's click.</summary>
		public static bool Button(Rect position, string text, GUIStyle style) {
			return Take(Draw(position, style)) != null;
		}

		/// <summary>A click on the slider moves its thumb there.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) {
			Rect r = Draw(position, null);
			Vector3? p = Take(r);
			return p == null ? value : leftValue + (rightValue - leftValue) * (p.Value.x - r.x) / r.width;
		}

		static Rect Draw(Rect position, GUIStyle style) {
			Vector3 a = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			Rect r = new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
			drawn.Add((r, style));
			return r;
		}
		static Vector3? Take(Rect r) {
			Vector3? p = Host.click;
			if (p == null || !r.Contains(p.Value))
				return null;
			Host.click = null;
			return p;
		}
	}

	[Serializable]
	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}
}
