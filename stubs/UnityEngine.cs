// A plain stand-in for the Unity engine, with only the members that src/ calls. It renders nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BigGustave;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj) { }
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			component.SendMessage("Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public void SendMessage(string methodName)
		{
			// Unlike Unity, which calls the method on every component of the GameObject, this
			// calls it only on this component.
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class MonoBehaviour : Component { }

	public class AudioSource : Component
	{
		public bool mute;
	}

	public class Sprite : Object { }

	public class Camera : Component
	{
		public static Camera main;
		public RenderTexture targetTexture;

		public void Render() { }
	}

	public class RenderTexture : Object
	{
		public static RenderTexture active;

		public RenderTexture(int width, int height, int depth) { }
	}

	public class Texture2D : Object
	{
		int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		public void ReadPixels(Rect source, int destX, int destY) { }

		public byte[] EncodeToPNG()
		{
			// The PNG is built from the size alone and ignores any pixels read, unlike Unity,
			// which encodes the texture's contents.
			return PngBuilder.Create(width, height, false).Save();
		}
	}

	public enum TextureFormat { RGB24 }

	public enum KeyCode { None, Escape, Space, K }

	public record struct Rect(float x, float y, float width, float height);

	public static class Screen
	{
		public const int width = 1280, height = 720;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float time { get { return (float)(DateTime.Now - System.Diagnostics.Process.GetCurrentProcess().StartTime).TotalSeconds; } }
	}

	public static class Input
	{
		public static KeyCode pressed, released;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == pressed;
		}

		public static bool GetKeyDown(string name)
		{
			return GetKeyDown(Enum.Parse<KeyCode>(name, true));
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return key == released;
		}
	}

	public static class GUI
	{
		public static string clicked;

		public static bool Button(Rect position, string text)
		{
			return text == clicked;
		}
	}

	public static class Application
	{
		public static bool isPlaying;
		public static string dataPath { get { return Directory.CreateDirectory("Assets").FullName; } }

		public static void OpenURL(string url)
		{
			Console.WriteLine("Opened " + url);
		}

		public static void LoadLevel(int index)
		{
			Console.WriteLine("Loaded level " + index);
		}

		public static void Quit()
		{
			// Unlike Unity, Quit here just clears isPlaying, ending Program's input loop.
			isPlaying = false;
		}

		public static void CaptureScreenshot(string filename)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(filename));
			File.WriteAllBytes(filename, new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG());
		}
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Load()
		{
			// Prefs live in a text file of key=value lines in the working directory, not in
			// Unity's platform store.
			return File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Load().GetValueOrDefault(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}
}
