// Stand-in for Unity's UI package (UnityEngine.UI), not Unity itself: the image and text the
// scripts set. Nothing is drawn.
namespace UnityEngine.UI {
	public class Image : Component {
		float fill = 1;
		/// <summary>Clamped to 0..1.</summary>
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0, 1); } }
	}

	public class Text : Component {
		public string text;
	}
}
