// Stand-in for the Unity engine's UI: a text and a slider that are never drawn.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Slider : Component {
		public float value;
	}
}
