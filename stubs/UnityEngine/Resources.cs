// Stand-in for the Unity engine (not rebuilt): assets read from Application.dataPath/Resources
// (.txt as TextAsset, .png as Sprite, .wav as AudioClip), and WWW, a real HTTP GET in the background.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		static string Folder { get { return Path.Combine(Application.dataPath, "Resources"); } }

		public static Object Load(string path)
		{
			string dir = Path.GetDirectoryName(Path.Combine(Folder, path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : FromFile(file);
		}

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }

		// A path naming a folder loads every file in it
		public static T[] LoadAll<T>(string path) where T : Object
		{
			string dir = Path.Combine(Folder, path);
			if (!Directory.Exists(dir))
				return new[] { Load<T>(path) }.Where(asset => asset).ToArray();
			return Directory.GetFiles(dir).OrderBy(f => f).Select(FromFile).OfType<T>().ToArray();
		}

		public static void UnloadUnusedAssets() { }

		static Object FromFile(string file)
		{
			string name = Path.GetFileNameWithoutExtension(file);
			switch (Path.GetExtension(file))
			{
			case ".txt": return new TextAsset { name = name, text = File.ReadAllText(file) };
			case ".png": return new Sprite { name = name, texture = new Texture2D(File.ReadAllBytes(file)) { name = name } };
			case ".wav": return new AudioClip { name = name };
			default: return null;
			}
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object { }

	public class Texture2D : Object
	{
		byte[] png;
		public int width, height;

		// Width and height come from the PNG header
		internal Texture2D(byte[] data)
		{
			png = data;
			if (data.Length >= 24)
			{
				width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
				height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
			}
		}

		public byte[] EncodeToPNG() { return png; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { name = texture.name, texture = texture }; }
	}

	public class WWW
	{
		static HttpClient client = new HttpClient();
		volatile bool b_Done;

		public WWW(string url)
		{
			client.GetAsync(url).ContinueWith(task =>
			{
				if (task.IsFaulted)
					error = task.Exception.InnerException.Message;
				else
				{
					// An HTTP error keeps its body, as the engine's does
					if (!task.Result.IsSuccessStatusCode)
						error = (int)task.Result.StatusCode + " " + task.Result.ReasonPhrase;
					byte[] data = task.Result.Content.ReadAsByteArrayAsync().Result;
					text = Encoding.UTF8.GetString(data);
					texture = new Texture2D(data) { name = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath) };
				}
				b_Done = true;
			});
		}

		public bool isDone { get { return b_Done; } }
		public string error { get; private set; }
		public string text { get; private set; } = ""; // as the engine's: empty when the request failed
		public Texture2D texture { get; private set; }
	}
}
