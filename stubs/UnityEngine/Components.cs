// Stand-in for the Unity engine (not rebuilt): the components and values that the scripts use.
// Nothing is drawn and no sound is played: what they would do is kept or logged.
namespace UnityEngine
{
	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class RectTransform : Component
	{
		public Vector2 anchoredPosition;
	}

	public class Animator : Behaviour
	{
		public void Play(string stateName, int layer, float normalizedTime) { Debug.Log(gameObject.name + " plays " + stateName); }
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale) { Debug.Log("Sound " + clip?.name + " at " + volumeScale); }
	}

	public struct Vector2
	{
		public float x, y;
		public static Vector2 zero { get { return new Vector2(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}
}
