// Stand-in for Unity's UI (not rebuilt): a Text and an Image keep what they show, for the host to print.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}
