// Stand-in for Unity's engine (UnityEngine): input, screen, time, sound, texts, files and the web.
// A plain host: the host program sets input, screen and time each frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public enum SystemLanguage
	{
		English,
		German,
		Unknown
	}

	public enum ScreenOrientation
	{
		LandscapeLeft,
		Portrait
	}

	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter
	}

	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static bool mouseHeld;
		public static bool mouseUp;
		public static bool escapeDown;
		public static bool escapeHeld;
		public static string inputString = "";
		public static Vector3 acceleration;
		public static Gyroscope gyro = new Gyroscope();

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKey(KeyCode key)
		{
			// The key argument is ignored and every key reads the escape flag, unlike Unity, which
			// reports the key asked for.
			return escapeHeld;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return escapeDown;
		}
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
		public static float dpi;
		public static int sleepTimeout;
		public static bool autorotateToLandscapeLeft = true;
		public static bool autorotateToLandscapeRight = true;
		public static ScreenOrientation orientation;
		public static bool fullScreen = true;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float realtimeSinceStartup;
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static bool quitRequested;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string dataPath = Path.Combine(AppContext.BaseDirectory, "Assets");
		public static SystemLanguage systemLanguage = LanguageOf(Environment.GetEnvironmentVariable("LC_ALL") ?? Environment.GetEnvironmentVariable("LC_MESSAGES") ?? Environment.GetEnvironmentVariable("LANG"));

		// The system's language from a locale name such as de_DE.UTF-8.
		public static SystemLanguage LanguageOf(string locale)
		{
			if (string.IsNullOrEmpty(locale) || locale.StartsWith("en") || locale.StartsWith("C") || locale == "POSIX")
			{
				return SystemLanguage.English;
			}
			return locale.StartsWith("de") ? SystemLanguage.German : SystemLanguage.Unknown;
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		public static void OpenURL(string url)
		{
			// Only logs the address, unlike Unity, which opens it.
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static TextWriter output = Console.Error;

		public static void Log(object message)
		{
			output.WriteLine(message);
		}
	}

	// Kept in a file, so that the values survive a restart.
	public static class PlayerPrefs
	{
		public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "kegeln", "playerprefs.txt");
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		private static Dictionary<string, string> Values()
		{
			if (values == null || loadedFrom != file)
			{
				values = new Dictionary<string, string>();
				loadedFrom = file;
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						int tab = line.IndexOf('\t');
						values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				}
			}
			return values;
		}

		public static void SetString(string key, string value)
		{
			Values()[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
			{
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(file, lines);
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void SetFloat(string key, float value)
		{
			SetString(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static string GetString(string key)
		{
			return Values().TryGetValue(key, out string value) ? value : "";
		}

		public static int GetInt(string key)
		{
			return int.TryParse(GetString(key), out int value) ? value : 0;
		}

		public static float GetFloat(string key)
		{
			return float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : 0;
		}
	}

	public static class Resources
	{
		// An asset from a Resources folder under the game's assets: a sound becomes an AudioClip.
		public static Object Load(string path)
		{
			foreach (string folder in Directory.GetDirectories(Application.dataPath, "Resources", SearchOption.AllDirectories))
			{
				foreach (string found in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
				{
					if (Path.GetFileNameWithoutExtension(found) == Path.GetFileName(path))
					{
						// Every file that matches becomes an AudioClip, unlike Unity, which gives
						// an asset of the file's own type.
						return new AudioClip { name = Path.GetFileName(path) };
					}
				}
			}
			return null;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public static List<string> played = new List<string>();
		public AudioClip clip;
		public float volume = 1;

		public void Play()
		{
			// Only records the clip's name in played and makes no sound, unlike Unity.
			played.Add(clip == null ? name : clip.name);
		}

		/// <summary>
		/// An empty body, unlike Unity, which stops playback.
		/// </summary>
		public void Stop()
		{
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public TextAnchor anchor;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
	}

	public class AnimationState
	{
		public float speed = 1;
		public float time;
		public float length = 1;
	}

	// Keeps the clip that plays; nothing moves.
	public class Animation : Component
	{
		public string playing;
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string clip]
		{
			get
			{
				if (!states.ContainsKey(clip))
				{
					states[clip] = new AnimationState();
				}
				return states[clip];
			}
		}

		public override Component Copy()
		{
			Animation copy = (Animation)base.Copy();
			copy.states = new Dictionary<string, AnimationState>();
			return copy;
		}

		public void Play(string clip)
		{
			playing = clip;
		}

		public void CrossFade(string clip)
		{
			playing = clip;
		}

		/// <summary>
		/// fadeLength is ignored and the clip switches at once, unlike Unity's fade.
		/// </summary>
		public void CrossFade(string clip, float fadeLength)
		{
			playing = clip;
		}

		public void Stop()
		{
			playing = null;
		}

		public bool IsPlaying(string clip)
		{
			return playing == clip;
		}
	}

	// A real HTTP GET; the standard http_proxy setting applies.
	public class WWW
	{
		private static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		private Task<string> request;
		public string error;

		public WWW(string url)
		{
			request = client.GetStringAsync(url);
		}

		public string text
		{
			get
			{
				Wait();
				return error == null ? request.Result : "";
			}
		}

		public void Wait()
		{
			try
			{
				request.Wait();
			}
			catch (AggregateException e)
			{
				error = e.InnerException.Message;
			}
		}
	}
}
