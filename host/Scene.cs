// The host example: builds the scene that the Unity editor would hold for the game (see ../shared/scene.md),
// runs the frames at a fixed step, and turns commands into mouse and keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Scene
{
	/// <summary>
	/// Depth of every board text made by Text, a little nearer the camera at z -70 than menuBoard
	/// at z -61.5.
	/// </summary>
	private const float Board = -61.67975f;
	/// <summary>
	/// Build looks each theschript field name up here first, so a field named ballpref is bound to
	/// the object named ball.
	/// </summary>
	private static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
	{
		{ "board_plus", "board_plus_players" }, { "board_minus", "board_minus_players" },
		{ "result_next", "result_next_start" }, { "result_highscore_internet", "result_next_highscore_internet" },
		{ "ballpref", "ball" }
	};
	private static readonly string[] infoLines =
	{
		"Drag the ball up the screen to throw it.", "The faster the drag, the faster the ball.",
		"Each pin that falls: 2 points.", "All nine with the first ball: 5 more.",
		"The king alone (the middle pin): 12 more.", "Eight, all but the king, a ring: 10 more.",
		"No pin and into the gutter, a pump: -1.", "Top left corner: pause."
	};

	/// <summary>
	/// The theschript on the runway object; Build fills its fields by reflection before the
	/// constructor calls Main and Start.
	/// </summary>
	public theschript game;
	public int fps;

	public Scene(int fps)
	{
		this.fps = fps;
		// These statics outlive a Scene, so they are reset before anything is built;
		// realtimeSinceStartup then counts only this scene's frames.
		GameObject.all.Clear();
		MonoBehaviour.coroutines.Clear();
		AudioSource.played.Clear();
		Time.realtimeSinceStartup = 0;
		Time.deltaTime = 1f / fps;
		Screen.fullScreen = true;
		Application.quitRequested = false;
		Build();
		// thescript is a separate class from theschript and gets an object of its own; both get
		// Main before either gets Start.
		thescript card = new GameObject("thescript").AddComponent<thescript>();
		game.Main();
		card.Main();
		game.Start();
		card.Start();
	}

	/// <summary>
	/// The GameObject constructor adds the object to GameObject.all; each listed component type is
	/// created with no arguments and attached in the given order.
	/// </summary>
	private static GameObject Make(string name, float x, float y, float z, bool active, params Type[] components)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, z);
		gameObject.active = active;
		foreach (Type type in components)
		{
			gameObject.Attach((Component)Activator.CreateInstance(type));
		}
		return gameObject;
	}

	// A text on the board: TextMesh, BoxCollider and Renderer, scaled as Unity's text meshes are.
	private static GameObject Text(string name, float x, float y, string text, bool active = false, float width = 100)
	{
		GameObject gameObject = Make(name, x, y, Board, active, typeof(TextMesh), typeof(BoxCollider), typeof(Renderer));
		// Collider size is multiplied by this scale, so the default box of 100 by 40 becomes 1 by
		// 0.4 world units.
		gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = text;
		((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).size = new Vector3(width, 40, 1);
		return gameObject;
	}

	private void Build()
	{
		// Camera.main finds this camera by its tag, and Click relies on it; with orthographicSize
		// 3.2 at y 3.2 the screen shows y 0 to 6.4.
		GameObject camera = Make("mainCamera", 0, 3.2f, -70, true, typeof(Camera), typeof(Animation));
		camera.tag = "MainCamera";
		((Camera)camera.GetComponent(typeof(Camera))).orthographicSize = 3.2f;
		Make("mainCameraEmpty", 0, 4, -66, true);
		Make("menuBoard", 0, 3.2f, -61.5f, true, typeof(Animation), typeof(Renderer));
		foreach (string name in new[] { "audience1", "audience2", "audience3" })
		{
			Make(name, -4.2f, 0.3f, -67.5f, true, typeof(Animation));
		}
		foreach (string name in new[] { "deko_arcade", "deko_fastcomputer", "deko_middle", "deko_slow", "board_mainmenue_back_left", "board_mainmenue_back_right" })
		{
			Make(name, 0, 8, -40, name.StartsWith("deko"), typeof(Renderer));
		}
		foreach (string name in new[] { "finger", "finger_r", "mouse", "mouse_r" })
		{
			Make(name, 0, 1, Board, false, typeof(Renderer));
		}
		for (int i = 1; i <= 3; i++)
		{
			Make("light" + i, -3 + 3 * i, 9, -20, true).tag = "flare";
		}
		for (int i = 1; i <= 9; i++)
		{
			Make("scorer2_k" + i, 4, 5 - i * 0.3f, 30, true, typeof(Animation));
		}
		Make("checkplatform", 0, 15, 20, true, typeof(BoxCollider)).transform.localScale = new Vector3(6, 0.2f, 6);
		foreach (float side in new[] { -2.55f, 2.55f })
		{
			// The collider keeps its default size 1, so each gutter is 0.5 wide and reaches from z
			// -60 to 24; ballscript knows it by the name rinne.
			Make("rinne", side, 1, -18, true, typeof(BoxCollider)).transform.localScale = new Vector3(0.5f, 1, 84);
		}

		// Ball, pin and cleaner are inactive templates that Instantiate copies; their Rigidbody
		// keeps Look from listing the ball and pin as clickable.
		GameObject ball = Make("ball", 0, 0, 0, false, typeof(Rigidbody), typeof(BoxCollider), typeof(ballscript), typeof(Renderer));
		ball.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
		GameObject pin = Make("Kegelpref", 0, 0, 0, false, typeof(Rigidbody), typeof(BoxCollider), typeof(Renderer));
		pin.tag = "Kegel";
		((BoxCollider)pin.GetComponent(typeof(BoxCollider))).size = new Vector3(0.4f, 0.4f, 8);
		GameObject cleaner = Make("Cleanerpref", 0, 0, 0, false, typeof(cleanerscript), typeof(SpringJoint), typeof(Rigidbody));
		cleaner.tag = "cleaner";
		cleaner.rigidbody.isKinematic = true;
		foreach (string name in new[] { "boardtextpref", "boardtextwhitepref", "boardtextgreenpref" })
		{
			GameObject prefab = Text(name, 0, 0, "");
			prefab.tag = "Boardtext";
			((BoxCollider)prefab.GetComponent(typeof(BoxCollider))).size = new Vector3(60, 20, 1);
		}

		Text("board_mainmenue_headline", 0, 5.8f, "", false, 300);
		string[] menu = { "newgame", "highscore", "info", "webscore", "quitgame" };
		for (int i = 0; i < menu.Length; i++)
		{
			Text("board_mainmenue_" + menu[i], 0, 4.8f - i * 0.7f, "", false, 200);
		}
		Text("flag_english", 3.6f, 0.6f, "EN", false, 50);
		Text("flag_other", 4.2f, 0.6f, "DE", false, 50);
		Text("board_headline", 0, 5.8f, "", false, 300);
		string[] counters = { "players", "rounds", "balls" };
		string[] starts = { "1", "3", "1" };
		for (int i = 0; i < 3; i++)
		{
			// Rows at y 5.2, 3.9 and 2.6; the players and rounds counts 1 and 3 match playerscount
			// and playrounds set below.
			float y = 5.2f - i * 1.3f;
			Text("board_minus_" + counters[i], -0.8f, y, "-", false, 40);
			Text("board_" + counters[i] + "counter", 0, y, starts[i], false, 40);
			Text("board_plus_" + counters[i], 0.8f, y, "+", false, 40);
			if (i > 0)
			{
				Text("board_headline_" + counters[i], 0, y + 0.6f, "", false, 300);
			}
		}
		Text("board_start", 0, 0.8f, "Start");
		Text("board_start2", 3.2f, 0.8f, "Start");
		Text("resultboardheadline", 0, 6.1f, "", false, 300);
		Text("board_highscore_headline", 0, 6.1f, "", false, 300);
		Text("board_highscore_noentrys", 0, 3.5f, "", false, 300);
		string[] columns = { "playedrounds", "points", "hits", "pumps", "rings", "kings" };
		float[] columnsx = { -1.813836f, -0.8095071f, 0.1804928f, 0.8704928f, 1.740493f, 2.580492f };
		for (int i = 0; i < columns.Length; i++)
		{
			Text("result_line1_" + columns[i], columnsx[i], 5.5f, "", false, 60);
		}
		Text("result_next_start", -2.4f, 0.8f, "");
		Text("result_next_gotohighscore", 2.4f, 0.8f, ">>");
		Text("result_next_highscore_internet", 0.4f, 0.8f, "", false, 150);
		Text("board_pause_headline", 0, 6.1f, "", false, 300);
		Text("board_pause_line1", -1.2f, 0.4f, "", false, 150);
		Text("board_pause_line2", 1.2f, 0.4f, "", false, 150);
		Text("board_info_headline", 0, 6.1f, "", false, 300);
		for (int i = 1; i <= 8; i++)
		{
			Text("board_info_" + i, 0, 5.8f - i * 0.6f, infoLines[i - 1], false, 400);
		}
		Text("board_info_exit", 3.2f, 0.4f, "<<");
		foreach (string name in new[] { "playertext", "roundtext", "balltext", "playernametext", "scorer" })
		{
			// These have a TextMesh but no collider, so Look lists them only while their text is
			// not empty; balltext alone starts inactive.
			GameObject hud = Make(name, 4, 6, -40, name != "balltext", typeof(TextMesh));
			if (name == "scorer")
			{
				hud.transform.position = new Vector3(0, 9, 25);
			}
		}

		game = Make("runway", 0, 0, 0, true).AddComponent<theschript>();
		// GameObject.all.Find sees inactive objects too, unlike GameObject.Find, so hidden
		// templates and texts are bound; a field with no match keeps its default, and every object
		// above must already exist.
		foreach (FieldInfo field in typeof(theschript).GetFields())
		{
			string name = aliases.TryGetValue(field.Name, out string alias) ? alias : field.Name;
			if (field.FieldType == typeof(GameObject) && GameObject.all.Find(g => g.name == name) is GameObject found)
			{
				field.SetValue(game, found);
			}
			if (field.FieldType == typeof(AudioSource))
			{
				AudioSource source = Make(name, 0, 0, 0, true).AddComponent<AudioSource>();
				source.clip = new AudioClip { name = name };
				field.SetValue(game, source);
			}
		}
		game.mainCamera = (Camera)camera.GetComponent(typeof(Camera));
		game.actualplayer = 1;
		game.playerscount = 1;
		game.playrounds = 3;
		game.kegelstartposz = 20;
		// Both language files must be in Application.dataPath; File.ReadAllText throws if either
		// is missing.
		game.language_eng = new TextAsset { text = File.ReadAllText(Path.Combine(Application.dataPath, "language_eng.txt")) };
		game.language_ger = new TextAsset { text = File.ReadAllText(Path.Combine(Application.dataPath, "language_ger.txt")) };
		game.black = new Material { name = "black" };
		game.white = new Material { name = "white" };
		game.flag_ger = new Material { name = "flag_ger" };
		game.mStyle = new GUIStyle();
		game.myStyle = new GUIStyle();
		game.skinforgui = new GUISkin();
		game.myfont = new Font();
	}

	/// <summary>
	/// FixedUpdate, physics, Update, one OnGUI pass so GUI.controls holds just this frame's
	/// controls, then coroutines. The one-frame input flags are cleared last, so each press,
	/// release, escape or typed text is seen by exactly one frame.
	/// </summary>
	public void Frame()
	{
		Time.deltaTime = 1f / fps;
		// Time is simulated: at 50 fps each frame adds 0.02 seconds, however long it takes to run.
		Time.realtimeSinceStartup += Time.deltaTime;
		game.FixedUpdate();
		Physics.Simulate(Time.deltaTime);
		game.Update();
		GUI.Begin();
		game.OnGUI();
		GUI.End();
		MonoBehaviour.RunCoroutines();
		Input.mouseDown = false;
		Input.mouseUp = false;
		Input.escapeDown = false;
		Input.inputString = "";
	}

	public void Wait(float seconds)
	{
		// Math.Round rounds a half to even: 1.5 s at 50 fps gives 75 frames, and 0.01 s gives 0.5,
		// rounded to 0, so no frame runs.
		for (int i = 0; i < (int)Math.Round(seconds * fps); i++)
		{
			Frame();
		}
	}

	/// <summary>
	/// Three frames: the button going down and held, then going up, then one more with no mouse
	/// flags.
	/// </summary>
	private void ClickAt(Vector3 position)
	{
		Input.mousePosition = position;
		Input.mouseDown = Input.mouseHeld = true;
		Frame();
		Input.mouseHeld = false;
		Input.mouseUp = true;
		Frame();
		Frame();
	}

	// A press and release of the mouse over the object, as a player clicks it.
	public void Click(string name)
	{
		// GameObject.Find sees only active objects and names are not aliased here, so a hidden
		// text cannot be clicked.
		GameObject target = GameObject.Find(name);
		if (target == null || !(target.GetComponent(typeof(BoxCollider)) is BoxCollider box))
		{
			throw new ArgumentException("nothing to click named " + name);
		}
		ClickAt(Camera.main.WorldToScreenPoint(box.worldCenter));
	}

	// A drag of the mouse: down at (x, y), up the screen by dy (and across by dx) over some frames, release.
	public void Throw(float x = 480, float dx = 0, float dy = 300, int frames = 4, float y = 160)
	{
		// Runs frames + 2 frames. With the defaults, y goes 160, 220, 280, 340, 400, 460: down on
		// the first, held through the fifth, released on the last. Fewer frames for the same dy
		// make a faster drag.
		for (int i = 0; i <= frames + 1; i++)
		{
			float part = (float)i / (frames + 1);
			Input.mousePosition = new Vector3(x + dx * part, y + dy * part, 0);
			Input.mouseDown = i == 0;
			Input.mouseHeld = i <= frames;
			Input.mouseUp = i == frames + 1;
			Frame();
		}
	}

	// A press and release of the mouse over a GUI control that the last OnGUI drew, found by its label or text.
	public void Press(string label)
	{
		GUIControl control = GUI.controls.Find(c => c.text == label);
		if (control == null)
		{
			throw new ArgumentException("no GUI control shows " + label);
		}
		// GUI rects count from the top and the mouse from the bottom, so y is flipped: a rect at y
		// 100 with height 40 gives Screen.height minus 120.
		ClickAt(new Vector3(control.rect.x + control.rect.width / 2, Screen.height - control.rect.y - control.rect.height / 2, 0));
	}

	// Keys typed while the mouse stays where it is; a backspace is written \\b.
	public void Type(string text)
	{
		// The text lasts one frame and, in the GUI stub, reaches only the field under the mouse,
		// so press the field first to put the mouse there.
		Input.inputString = text.Replace("\\b", "\b");
		Frame();
	}

	public void Escape()
	{
		Input.escapeDown = Input.escapeHeld = true;
		Frame();
		Input.escapeHeld = false;
	}

	// What the player sees: each active object that shows a text or can be clicked, the lit scorer lamps,
	// the decorations, the sounds that played since the last look, and whether the game is in full screen.
	public string Look()
	{
		StringBuilder screen = new StringBuilder();
		screen.AppendLine("screen:");
		List<string> lamps = new List<string>(), decorations = new List<string>();
		foreach (GameObject gameObject in GameObject.all)
		{
			if (!gameObject.active)
			{
				continue;
			}
			TextMesh mesh = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
			// Clickable means a collider and a renderer but no Rigidbody.
			bool clickable = gameObject.GetComponent(typeof(BoxCollider)) != null && gameObject.renderer != null && gameObject.rigidbody == null;
			// && binds tighter than ||: an object shows when it has a non-empty text or is
			// clickable.
			if (mesh != null && mesh.text != "" || clickable)
			{
				screen.AppendLine("  " + gameObject.name + (mesh == null ? "" : ": " + mesh.text));
			}
			if (gameObject.name.StartsWith("scorer2_") && gameObject.animation.playing != null)
			{
				lamps.Add(gameObject.name.Substring(8) + "=" + gameObject.animation.playing);
			}
			if (gameObject.name.StartsWith("deko_"))
			{
				decorations.Add(gameObject.name);
			}
		}
		foreach (GUIControl control in GUI.controls)
		{
			screen.AppendLine("  [" + control.kind + "] " + control.text);
		}
		screen.AppendLine("scorer lamps: " + string.Join(" ", lamps));
		screen.AppendLine("decorations: " + string.Join(" ", decorations));
		screen.AppendLine("sounds: " + string.Join(" ", AudioSource.played));
		screen.AppendLine("full screen: " + (Screen.fullScreen ? "yes" : "no"));
		// Cleared after each look, so the next look reports only newer sounds.
		AudioSource.played.Clear();
		return screen.ToString();
	}
}
