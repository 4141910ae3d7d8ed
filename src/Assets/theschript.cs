/*
 * Runs one Unity scene for a throwing game: it builds the menu board, sets up players, rounds and
 * balls per round, spawns nine Kegel objects with cleaner companions, turns mouse or touch drags
 * into ball throws, and scores what has fallen. Update handles input, the camera and cleaner
 * movement each frame, and FixedUpdate handles the music fade, ball-stop detection and two
 * one-shot timers. The main timer (setMainTimer plus a function number) chains announcements and
 * screen changes, and the cleaner timer (setCleanModeTime) moves cleanmode through raise, score
 * and lower phases. ballstatus, cleanmode, gamemode, actualplayer, actualround, actualball and
 * fallenResultAll are the state these methods share. Highscores are stored in PlayerPrefs per
 * balls-per-round table and can be sent to a web service by a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class theschript : MonoBehaviour
{
	public Camera mainCamera;
	public GameObject mainCameraEmpty;
	/// <summary>
	/// Start records mainCameraEmpty's scene position here; rollback shots, the end of a cleaner
	/// cycle and a too-short drag put the camera rig back to it.
	/// </summary>
	public Vector3 mainCameraOriginPosition;
	/// <summary>
	/// Seconds the current stroke has lasted; it is reset whenever the stroke is re-anchored and
	/// divides the vertical distance on release to give run_speed.
	/// </summary>
	public float clickruntime;
	public float clickendtime;
	/// <summary>
	/// Screen-pixel anchor of the current stroke; Update moves it when the pointer goes down or 0.2
	/// seconds pass, so only the latest upward movement counts.
	/// </summary>
	public int clickstartposx;
	public int clickstartposy;
	/// <summary>
	/// Pointer position from the previous frame, used to detect downward movement while the button
	/// is held.
	/// </summary>
	public int clicklastposx;
	public int clicklastposy;
	public int clickendposx;
	public int clickendposy;
	/// <summary>
	/// Time since the stroke anchor was last moved while the pointer kept rising; above 0.2 seconds
	/// the anchor is moved again.
	/// </summary>
	public float checktime;
	/// <summary>
	/// Throw speed in pixels per second, clamped to 0..570, and sideways drag in pixels, clamped to
	/// ±45; both are passed to run on release.
	/// </summary>
	public float run_speed;
	public float run_direction;
	/// <summary>
	/// The ball being placed and thrown; createnewballs looks it up by its clone name and
	/// cleanModeWorker destroys it after the throw is scored.
	/// </summary>
	public GameObject objectInRun;
	public GameObject ballpref;
	public GameObject scorer;
	public Vector3 movement;
	/// <summary>
	/// Phase of the cleaner cycle: 1 raises the active cleaners, 2 lowers them, 3 holds between
	/// phases, 4 asks Update to call groundCollision once and then becomes -1, and 0 is the state
	/// after a reset.
	/// </summary>
	public int cleanmode;
	public GameObject Kegelpref;
	public GameObject Cleanerpref;
	/// <summary>
	/// Grid step of the diamond layout used by createKegels and forceKegelPos; neighbours sit
	/// kspace apart on each axis.
	/// </summary>
	public float kspace;
	/// <summary>
	/// Second one-shot timer: when it expires FixedUpdate copies cleanModeTimerResult into
	/// cleanmode; a new setCleanModeTime call replaces any pending one.
	/// </summary>
	public float cleanModeTimerStart;
	public float cleanModeTimerTime;
	public int cleanModeTimerResult;
	public bool cleanModeTimeActive;
	/// <summary>
	/// True from the moment run launches the ball until the cleaners finish a cycle; it blocks a
	/// second launch and the drag-placement code.
	/// </summary>
	public bool ballinrunmode;
	public float kegelstartposz;
	/// <summary>
	/// players counts the entries in playersarr and addPlayer keeps the two in step; playerscount
	/// is only the menu counter that createplayers turns into real players.
	/// </summary>
	public int players;
	public int playerscount;
	/// <summary>
	/// 1-based index of the player whose turn it is; code reads playersarr[actualplayer - 1].
	/// </summary>
	public int actualplayer;
	/// <summary>
	/// Names of the Kegel objects found fallen by the latest checkMatch.
	/// </summary>
	public string[] fallenResult;
	/// <summary>
	/// Fallen names accumulated over all balls of the current turn; nextround moves it into
	/// lastFallenResultAll and empties it when the turn ends.
	/// </summary>
	public string[] fallenResultAll;
	public string[] lastFallenResultAll;
	/// <summary>
	/// Three entries written by calcResultAndAddToPlayer: points of the evaluation, fallen count,
	/// and the final wentPumpe flag.
	/// </summary>
	public int[] runResult;
	/// <summary>
	/// Starts at 1 for each ball in createnewballs; setPumpe clears it, and
	/// calcResultAndAddToPlayer keeps it at 1 only when hitrine is also true, which costs a point
	/// and counts a pump.
	/// </summary>
	public int wentPumpe;
	public bool hitrine;
	public GameObject menuBoard;
	public GameObject board_playerscounter;
	public GameObject board_start;
	public GameObject board_start2;
	public GameObject board_plus;
	public GameObject board_minus;
	public GameObject board_headline;
	/// <summary>
	/// 0 while paused, 1 on the result screen or after the last round, 2 while a game runs; drag
	/// input, computer throws and the camera rollback act only at 2.
	/// </summary>
	public int gamemode;
	/// <summary>
	/// One-shot action timer: setMainTimer stores start time, duration and a function number, and
	/// FixedUpdate runs that numbered branch once the time has passed.
	/// </summary>
	public float mainTimerStart;
	public float mainTimerTime;
	public int mainTimerFunction;
	public bool mainTimerActive;
	/// <summary>
	/// Ball phase: 1 ready after a reset, 2 being dragged, 3 rolling, 9 stopped and waiting for
	/// evaluation, 4 evaluated, 5 cleaners raised, 0 ball destroyed with camera rollback pending, 6
	/// ready again after the cleaners came down.
	/// </summary>
	public int ballstatus;
	public GameObject finger;
	public GameObject finger_r;
	public GameObject mouse;
	public GameObject mouse_r;
	public GameObject playertext;
	public GameObject roundtext;
	public int actualround;
	public GameObject boardtextpref;
	public GameObject resultboardheadline;
	public GameObject result_line1_hits;
	public GameObject result_line1_points;
	public GameObject result_line1_pumps;
	public GameObject result_line1_rings;
	public GameObject result_line1_kings;
	public GameObject result_line1_playedrounds;
	public GameObject result_next;
	public GameObject result_next_gotohighscore;
	public GameObject board_highscore_headline;
	public GameObject board_highscore_noentrys;
	/// <summary>
	/// Number of rounds chosen in the menu, kept between 1 and 20 by checkForMenuClicks; it is also
	/// the divisor for average scores.
	/// </summary>
	public int playrounds;
	/// <summary>
	/// While true, the first throw shows the finger hints and holds back the spoken announcements
	/// until main timer function 2 clears it.
	/// </summary>
	public bool firstappstart;
	/// <summary>
	/// Number of speech clips loaded by loadSpeech; Start sizes speechclips from it.
	/// </summary>
	public int audiocount;
	/// <summary>
	/// loadSpeech puts speech clips into audio1 to audio28 and audio34 to audio35; audio29 to
	/// audio33 are not touched there and are the ones clapsound picks from.
	/// </summary>
	public AudioSource audio1;
	public AudioSource audio2;
	public AudioSource audio3;
	public AudioSource audio4;
	public AudioSource audio5;
	public AudioSource audio6;
	public AudioSource audio7;
	public AudioSource audio8;
	public AudioSource audio9;
	public AudioSource audio10;
	public AudioSource audio11;
	public AudioSource audio12;
	public AudioSource audio13;
	public AudioSource audio14;
	public AudioSource audio15;
	public AudioSource audio16;
	public AudioSource audio17;
	public AudioSource audio18;
	public AudioSource audio19;
	public AudioSource audio20;
	public AudioSource audio21;
	public AudioSource audio22;
	public AudioSource audio23;
	public AudioSource audio24;
	public AudioSource audio25;
	public AudioSource audio26;
	public AudioSource audio27;
	public AudioSource audio28;
	public AudioSource audio29;
	public AudioSource audio30;
	public AudioSource audio31;
	public AudioSource audio32;
	public AudioSource audio33;
	public AudioSource audio34;
	public AudioSource audio35;
	/// <summary>
	/// Music track faded by songfadeIn and songfadeOut according to soundfade.
	/// </summary>
	public AudioSource song1;
	public bool mobile;
	public GameObject board_plus_rounds;
	public GameObject board_minus_rounds;
	public GameObject board_headline_rounds;
	public GameObject board_roundscounter;
	public GameObject balltext;
	public GameObject playernametext;
	/// <summary>
	/// When true, Start squares the shake threshold and disables landscape autorotation, and Update
	/// runs the accelerometer filter while the ball is not rolling.
	/// </summary>
	public bool gyrocontrol;
	public Font myfont;
	public GameObject board_pause_headline;
	public GameObject board_pause_line1;
	public GameObject board_pause_line2;
	public GUIStyle mStyle;
	public bool mousein;
	/// <summary>
	/// guienabled shows the pause button in OnGUI; menuenabeld makes a mouse release go to
	/// checkForMenuClicks.
	/// </summary>
	public bool guienabled;
	public bool menuenabeld;
	public GameObject boardtextwhitepref;
	public GameObject textfortheboard;
	public GameObject boardtextgreenpref;
	public GUISkin skinforgui;
	/// <summary>
	/// 1-based ball within the current turn, up to ballsperround.
	/// </summary>
	public int actualball;
	/// <summary>
	/// Detail level from 4 down to 1; changeDetail removes one decoration group per step when the
	/// measured frame rate is too low.
	/// </summary>
	private int detail_mode;
	public AudioClip testclip;
	public AudioClip[] speechclips;
	/// <summary>
	/// Local highscore tables for one, two and three balls per round, chosen by ballsperround;
	/// readHighScore fills them and writeHighScore saves the top nine.
	/// </summary>
	public player[] highscorearray;
	public player[] highscorearray2;
	public player[] highscorearray3;
	/// <summary>
	/// Table currently displayed; sortPlayersArrayforscore sorts in place, so this refers to the
	/// same array as one of the three tables.
	/// </summary>
	public player[] highscorearraysort;
	public player[] highscorearrayoutput;
	/// <summary>
	/// Players of the current game in turn order; the sorted result screen reorders this very array
	/// because showResultLines sorts through a reference to it.
	/// </summary>
	public player[] playersarr;
	public player[] playersarraysort;
	public player[] playersarrayoutput;
	public float[] values;
	public float[] values2;
	/// <summary>
	/// Objects tagged flare, switched by turnLights; changeDetail empties this array at detail
	/// level 2, after which turnLights no longer reaches them.
	/// </summary>
	public GameObject[] thelights;
	public bool camerarollbackstarted;
	/// <summary>
	/// Index of the board row whose name is being edited in OnGUI, or -1 when no edit is open.
	/// </summary>
	public int playernameinedit;
	public int playernameinputposx;
	public int playernameinputposy;
	public GUIStyle myStyle;
	public GameObject result_highscore_internet;
	/// <summary>
	/// While true, OnGUI shows the name list and upload dialog and Update ignores mouse releases.
	/// </summary>
	public bool allnamesinputactive;
	public float fl1;
	public float fl2;
	/// <summary>
	/// Upload status flags written by gui_upload and read by OnGUI to choose the status line.
	/// </summary>
	public bool highscoreuploaded;
	public bool highscoreuploadederror;
	private string postext;
	/// <summary>
	/// Scale factors from a 960 by 640 reference screen, used to size OnGUI controls and the
	/// pause-button font.
	/// </summary>
	private float dpival;
	private float dpivaly;
	/// <summary>
	/// Texts for player modes and computer skill levels, loaded by changeLanguage; each player's
	/// playermode and skill values index them.
	/// </summary>
	private string[] playermodi;
	private string[] playerskill;
	private bool onlycomputers;
	public GameObject board_ballscounter;
	public GameObject board_headline_balls;
	public GameObject board_minus_balls;
	public GameObject board_plus_balls;
	public GameObject board_mainmenue_headline;
	public GameObject board_mainmenue_highscore;
	public GameObject board_mainmenue_info;
	public GameObject board_mainmenue_newgame;
	public GameObject board_mainmenue_quitgame;
	public GameObject board_mainmenue_webscore;
	public GameObject board_mainmenue_back_right;
	public GameObject board_mainmenue_back_left;
	/// <summary>
	/// Balls per turn, 1 to 3, chosen in the menu; it also selects which highscore table and
	/// PlayerPrefs key prefix are used.
	/// </summary>
	public int ballsperround;
	/// <summary>
	/// cleaners holds every cleaner from the last createKegels; cleanersrun is the subset that
	/// moves and is checked for the current ball.
	/// </summary>
	public GameObject[] cleaners;
	public GameObject[] cleanersrun;
	/// <summary>
	/// Games started in this session; from the second game on, startgame makes the previous turn's
	/// scorer2 objects play godark.
	/// </summary>
	private int playedgames;
	private int reviewinput;
	public Material black;
	public Material white;
	public Material flag_ger;
	/// <summary>
	/// Set to 1 by calcResultAndAddToPlayer on bonus events; Update then forces camera shot 1 for
	/// the next rollback and clears it.
	/// </summary>
	private int aniprevalue;
	/// <summary>
	/// highscoremode marks that the board shows highscore rows; highscoremode_view is 0 after a
	/// game and 1 to 3 while browsing the one-, two- and three-ball tables.
	/// </summary>
	private bool highscoremode;
	private int highscoremode_view;
	/// <summary>
	/// Accelerometer low-pass settings: with one sixtieth of a second per update and a one-second
	/// kernel, the filter factor comes to about 0.0167.
	/// </summary>
	private float accelerometerUpdateInterval;
	private float lowPassKernelWidthInSeconds;
	private float shakeDetectionThreshold;
	private float lowPassFilterFactor;
	private Vector3 lowPassValue;
	private Vector3 acceleration;
	private Vector3 deltaAcceleration;
	public GameObject audience1;
	public GameObject audience2;
	public GameObject audience3;
	public TextAsset language_ger;
	public TextAsset language_eng;
	/// <summary>
	/// -1 before any language is chosen, 0 for English, 1 for German; it picks the speech-clip
	/// suffix.
	/// </summary>
	private int otherlanguage;
	/// <summary>
	/// Entries of the language TextAsset split on semicolons; changeLanguage reads fixed indexes up
	/// to 40.
	/// </summary>
	private string[] texts;
	private string language_player;
	private string language_round;
	private string language_computer;
	private string language_ball;
	private string language_okay;
	private string language_highscoreupload;
	private string language_view;
	private string language_highscore;
	private string language_status1;
	private string language_status2;
	private string language_status3;
	private string language_status4;
	private string language_endgame;
	private string language_weblist;
	public GameObject flag_english;
	public GameObject flag_other;
	public GameObject board_info_1;
	public GameObject board_info_2;
	public GameObject board_info_3;
	public GameObject board_info_4;
	public GameObject board_info_5;
	public GameObject board_info_6;
	public GameObject board_info_7;
	public GameObject board_info_8;
	public GameObject board_info_exit;
	public GameObject board_info_headline;
	public GameObject deko_arcade;
	public GameObject deko_fastcomputer;
	public GameObject deko_middle;
	public GameObject deko_slow;
	/// <summary>
	/// Frame-rate probe: Update sums instantaneous frame rates in accum and counts frames until
	/// timeleft, started from updateInterval seconds, runs out.
	/// </summary>
	public int updateInterval;
	private float accum;
	private int frames;
	private float timeleft;
	private bool checkfps;
	/// <summary>
	/// Frame rate below which changeDetail drops a detail level; it steps from 24 down to 20, 18
	/// and 16.
	/// </summary>
	private int checkfpsfps;
	/// <summary>
	/// Music state: 1 starts the fade-in, 2 continues it, 3 and 4 fade out, 0 idle; FixedUpdate
	/// calls the matching fade method.
	/// </summary>
	private int soundfade;
	/// <summary>
	/// Current volume applied to song1 by the fade methods.
	/// </summary>
	private float audio1Volume;
	/// <summary>
	/// True after the upload button was pressed, until the dialog is closed.
	/// </summary>
	private bool highscoreuploading;

	public theschript()
	{
		movement = Vector3.zero;
		kspace = (float)0.5;
		wentPumpe = 1;
		firstappstart = true;
		audiocount = 30;
		gyrocontrol = true;
		actualball = 1;
		detail_mode = 4;
		playernameinedit = -1;
		onlycomputers = true;
		ballsperround = 1;
		accelerometerUpdateInterval = (float)1 / 60;
		lowPassKernelWidthInSeconds = (float)1;
		shakeDetectionThreshold = (float)2;
		// Evaluated after the two fields above are set, giving (1/60)/1, about 0.0167, as the
		// per-update lerp weight.
		lowPassFilterFactor = this.accelerometerUpdateInterval / this.lowPassKernelWidthInSeconds;
		lowPassValue = Vector3.zero;
		otherlanguage = -1;
		updateInterval = 10;
		checkfps = true;
		checkfpsfps = 24;
		audio1Volume = (float)1;
	}

	/// <summary>
	/// Called each fixed step while soundfade is 1 or 2. The first call starts song1 at volume 0;
	/// later calls add 0.002 until the volume exceeds 0.2, about a hundred steps, and then set
	/// soundfade to 0.
	/// </summary>
	public virtual void songfadeIn()
	{
		Debug.Log("INININI");
		if (soundfade == 1)
		{
			audio1Volume = (float)0;
			song1.volume = audio1Volume;
			song1.Play();
			soundfade = 2;
		}
		if (audio1Volume > 0.2f)
		{
			soundfade = 0;
		}
		else
		{
			audio1Volume += (float)0.002;
			song1.volume = audio1Volume;
			Debug.Log(song1.volume);
		}
	}

	/// <summary>
	/// Called each fixed step while soundfade is 3 or 4; lowers the volume by 0.002 per step and
	/// stops song1 once it drops below zero, so a fade from 0.2 takes about a hundred steps.
	/// </summary>
	public virtual void songfadeOut()
	{
		if (audio1Volume >= 0)
		{
			audio1Volume -= (float)0.002;
			song1.volume = audio1Volume;
		}
		else
		{
			soundfade = 0;
			song1.Stop();
		}
	}

	/// <summary>
	/// Plays one of five crowd moods on the three audience objects: 1 idle, 2 and 3 two angry sets,
	/// 4 a sitting cheer with standing idle, 5 the full cheer. Integer Random.Range excludes its
	/// upper bound, so variant is 1 or 2 and idlevariant is 1, 2 or 3.
	/// </summary>
	public virtual void audience(int mode)
	{
		int variant = UnityEngine.Random.Range(1, 3);
		int idlevariant = UnityEngine.Random.Range(1, 4);
		// audience1 is first put back at its base spot; modes 1 to 3 then raise or move it for
		// their sitting animations.
		audience1.transform.position = new Vector3((float)-4.16908, (float)0.14691, (float)-67.51965);
		if (mode == 5)
		{
			// Appends the variant number to the base clip name, so the clip name ends in 1 or 2.
			audience1.animation.CrossFade(RuntimeServices.op_Addition("audiance_ani_celebrating_sitting", variant.ToString()), (float)1);
			if (variant == 1)
			{
				audience2.animation.CrossFade("audiance_ani_celebrating1", (float)1);
				audience3.animation.CrossFade("audiance_ani_celebrating2", (float)1);
			}
			else
			{
				audience2.animation.CrossFade("audiance_ani_celebrating2", (float)1);
				audience3.animation.CrossFade("audiance_ani_celebrating1", (float)1);
			}
		}
		if (mode == 4)
		{
			audience1.animation.CrossFade(RuntimeServices.op_Addition("audiance_ani_celebrating_sitting", variant.ToString()), (float)1);
			if (idlevariant == 1)
			{
				audience2.animation.CrossFade("audiance_ani_idle1", (float)1);
				audience3.animation.CrossFade("audiance_ani_idle2", (float)1);
			}
			else if (idlevariant == 2)
			{
				audience2.animation.CrossFade("audiance_ani_idle2", (float)1);
				audience3.animation.CrossFade("audiance_ani_idle1", (float)1);
			}
			else
			{
				audience2.animation.CrossFade("audiance_ani_idle3", (float)1);
				audience3.animation.CrossFade("audiance_ani_idle3", (float)1);
			}
		}
		if (mode == 3)
		{
			audience1.transform.position = new Vector3((float)-4.16908, (float)0.307978, (float)-67.51965);
			if (variant == 1)
			{
				audience1.animation.CrossFade("audiance_ani_sitting_idle", (float)1);
				audience2.animation.CrossFade("audiance_ani_angry1", (float)1);
				audience3.animation.CrossFade("audiance_ani_angry2", (float)1);
			}
			else
			{
				audience1.animation.CrossFade("audiance_sitting_idle", (float)1);
				audience2.animation.CrossFade("audiance_ani_angry2", (float)1);
				audience3.animation.CrossFade("audiance_ani_angry1", (float)1);
			}
		}
		if (mode == 2)
		{
			if (variant == 1)
			{
				// Only this variant moves audience1 to a second position.
				audience1.animation.CrossFade("audiance_ani_sitting_angry2", (float)1);
				audience1.transform.position = new Vector3((float)-3.953917, (float)0.307978, (float)-66.57946);
				audience2.animation.CrossFade("audiance_ani_angry1", (float)1);
				audience3.animation.CrossFade("audiance_ani_angry2", (float)1);
			}
			else
			{
				audience1.animation.CrossFade("audiance_ani_sitting_angry1", (float)1);
				audience1.transform.position = new Vector3((float)-4.16908, (float)0.307978, (float)-67.51965);
				audience2.animation.CrossFade("audiance_ani_angry2", (float)1);
				audience3.animation.CrossFade("audiance_ani_angry1", (float)1);
			}
		}
		if (mode == 1)
		{
			audience1.transform.position = new Vector3((float)-4.16908, (float)0.307978, (float)-67.51965);
			audience1.animation.CrossFade("audiance_ani_sitting_idle", (float)1);
			if (idlevariant == 1)
			{
				audience2.animation.CrossFade("audiance_ani_idle1", (float)1);
				audience3.animation.CrossFade("audiance_ani_idle2", (float)1);
			}
			else if (idlevariant == 2)
			{
				audience2.animation.CrossFade("audiance_ani_idle2", (float)1);
				audience3.animation.CrossFade("audiance_ani_idle1", (float)1);
			}
			else
			{
				audience2.animation.CrossFade("audiance_ani_idle3", (float)1);
				audience3.animation.CrossFade("audiance_ani_idle3", (float)1);
			}
		}
	}

	/// <summary>
	/// Destroys every object tagged Boardtext. Unity destroys objects at the end of the frame, so
	/// code later in the same frame can still find them by name.
	/// </summary>
	public virtual void killallboardlines()
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("Boardtext");
		int num = 0;
		int length = array.Length;
		while (num < length)
		{
			UnityEngine.Object.Destroy(array[num]);
			num++;
		}
	}

	/// <summary>
	/// Leaves the player-mode screen: hides its controls, turns the lights on and plays the board's
	/// exit animation before clearing the text rows.
	/// </summary>
	public virtual void disablestartscreen2()
	{
		board_start2.active = false;
		board_headline.active = false;
		turnLights(true);
		menuenabeld = false;
		menuBoard.animation.Play("boardanimation2");
		killallboardlines();
	}

	/// <summary>
	/// Destroys the three skill-selector texts of row p, matching the names drawSkillSelector gives
	/// them.
	/// </summary>
	public virtual void killSkillSelector(int p)
	{
		UnityEngine.Object.Destroy(GameObject.Find(RuntimeServices.op_Addition("boardtextskill", p.ToString())));
		UnityEngine.Object.Destroy(GameObject.Find(RuntimeServices.op_Addition("boardtextskill_left", p.ToString())));
		UnityEngine.Object.Destroy(GameObject.Find(RuntimeServices.op_Addition("boardtextskill_right", p.ToString())));
	}

	/// <summary>
	/// Draws a skill label with left and right arrows on row p, only for players in mode 1. Rows
	/// step down 0.44 units from y 5.05, so row 2 sits at 4.17; the names carry the row index so
	/// checkForMenuClicks can map a click back to the player.
	/// </summary>
	public virtual void drawSkillSelector(int p)
	{
		if (playersarr[p].playermode == 1)
		{
			Vector3 position = new Vector3((float)1.82, (float)5.05 - (float)p * (float)0.44, (float)-61.67975);
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(boardtextwhitepref, position, Quaternion.Euler((float)0, (float)0, (float)0));
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playerskill[playersarr[p].skill];
			gameObject.name = RuntimeServices.op_Addition("boardtextskill", p.ToString());
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).anchor = TextAnchor.UpperCenter;
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).enabled = true;
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).center = new Vector3((float)0, (float)(-4), (float)0);
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).size = new Vector3((float)45, (float)18, (float)1);
			// The arrow texts get a narrower collider shifted right, so each arrow is its own
			// click target.
			position = new Vector3((float)0.84, (float)5.05 - (float)p * (float)0.44, (float)-61.67975);
			gameObject = (GameObject)UnityEngine.Object.Instantiate(boardtextwhitepref, position, Quaternion.Euler((float)0, (float)0, (float)0));
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "<<";
			gameObject.name = RuntimeServices.op_Addition("boardtextskill_left", p.ToString());
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).center = new Vector3((float)7, (float)(-4), (float)0);
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).size = new Vector3((float)25, (float)18, (float)1);
			position = new Vector3((float)2.45, (float)5.05 - (float)p * (float)0.44, (float)-61.67975);
			gameObject = (GameObject)UnityEngine.Object.Instantiate(boardtextwhitepref, position, Quaternion.Euler((float)0, (float)0, (float)0));
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = ">>";
			gameObject.name = RuntimeServices.op_Addition("boardtextskill_right", p.ToString());
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).center = new Vector3((float)7, (float)(-4), (float)0);
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).size = new Vector3((float)25, (float)18, (float)1);
		}
	}

	/// <summary>
	/// Shows one row per player with a mode label and arrows, after showResultLines has drawn only
	/// the names at the left so they can be clicked for editing. Rows in mode 1 also get a skill
	/// selector.
	/// </summary>
	public virtual void showPlayerModeSelector()
	{
		board_start2.active = true;
		board_headline.active = true;
		turnLights(false);
		menuenabeld = true;
		menuBoard.animation.Play("boardanimation");
		showResultLines(false, false, true, false);
		guienabled = false;
		Vector3 position = new Vector3((float)0, (float)0, (float)0);
		GameObject gameObject = null;
		for (int i = 0; i < players; i++)
		{
			position = new Vector3((float)-0.37, (float)5.05 - (float)i * (float)0.44, (float)-61.67975);
			gameObject = (GameObject)UnityEngine.Object.Instantiate(boardtextwhitepref, position, Quaternion.Euler((float)0, (float)0, (float)0));
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playermodi[playersarr[i].playermode];
			gameObject.name = RuntimeServices.op_Addition("boardtextplayermode", i.ToString());
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).anchor = TextAnchor.UpperCenter;
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).enabled = true;
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).center = new Vector3((float)0, (float)(-4), (float)0);
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).size = new Vector3((float)55, (float)18, (float)1);
			position = new Vector3((float)-1.45, (float)5.05 - (float)i * (float)0.44, (float)-61.67975);
			gameObject = (GameObject)UnityEngine.Object.Instantiate(boardtextwhitepref, position, Quaternion.Euler((float)0, (float)0, (float)0));
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "<<";
			gameObject.name = RuntimeServices.op_Addition("boardtextplayermode_left", i.ToString());
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).center = new Vector3((float)7, (float)(-4), (float)0);
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).size = new Vector3((float)25, (float)13, (float)1);
			position = new Vector3((float)0.365, (float)5.05 - (float)i * (float)0.44, (float)-61.67975);
			gameObject = (GameObject)UnityEngine.Object.Instantiate(boardtextwhitepref, position, Quaternion.Euler((float)0, (float)0, (float)0));
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = ">>";
			gameObject.name = RuntimeServices.op_Addition("boardtextplayermode_right", i.ToString());
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).center = new Vector3((float)7, (float)(-4), (float)0);
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).size = new Vector3((float)25, (float)13, (float)1);
			playermodearrowcolor(i);
			drawSkillSelector(i);
		}
	}

	/// <summary>
	/// Coroutine started from the upload dialog. For each human player not yet accepted it sends
	/// the stats as query parameters, waits for the reply and stores the rank the server returns.
	/// </summary>
	public virtual IEnumerator gui_upload()
	{
		highscoreuploadederror = false;
		for (int num = 0; num < players; num++)
		{
			if (playersarr[num].playermode == 0 && !playersarr[num].highscoreuploaded)
			{
				fl1 = playersarr[num].points;
				fl2 = playrounds;
				// Average points per round rounded to four decimals, e.g. 47 points over 10 rounds
				// gives 4.7; fl1 and fl2 are reused as float operands.
				float average = Mathf.Round(fl1 / fl2 * 10000) / 10000;
				Debug.Log(RuntimeServices.op_Addition("Score: ", (object)playersarr[num].score));
				WWW www = new WWW(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("http://www.highscores.example/hs.php?playersname=", playersarr[num].nickname), "&averageroundpoints="), average.ToString()), "&points="), playersarr[num].points), "&hits="), playersarr[num].hits), "&pumps="), playersarr[num].pumps), "&rings="), playersarr[num].rings), "&kings="), playersarr[num].kings), "&playrounds="), playrounds), "&score="), playersarr[num].score), "&ballsperround="), ballsperround));
				// Yielding the WWW object suspends the coroutine until the request completes.
				yield return www;
				if (www.error != null)
				{
					// -4 marks a failed request; the error flag makes OnGUI show the failure text.
					playersarr[num].highscorepos = -4;
					highscoreuploadederror = true;
				}
				Debug.Log(www.text);
				if (www.text != string.Empty)
				{
					// A non-empty reply is read as an integer rank; text that does not parse
					// throws and ends the coroutine.
					playersarr[num].highscorepos = int.Parse(www.text.Trim());
				}
				Debug.Log(playersarr[num].highscorepos);
				highscoreuploaded = true;
				// Only a positive rank marks the player as uploaded, so a later press tries again
				// for the others.
				if (playersarr[num].highscorepos > 0)
				{
					playersarr[num].highscoreuploaded = true;
				}
				Debug.Log(RuntimeServices.op_Addition("drin", num.ToString()));
			}
		}
		highscoreuploaded = true;
		Debug.Log(RuntimeServices.op_Addition("uploaderror:", (object)highscoreuploadederror));
	}

	/// <summary>
	/// Hides the pause texts and clears the standings that startpause drew.
	/// </summary>
	public virtual void endpause()
	{
		menuBoard.animation.Play("boardanimation2");
		board_pause_headline.active = false;
		board_pause_line1.active = false;
		board_pause_line2.active = false;
		killresultlines();
	}

	/// <summary>
	/// Switches every object in thelights on or off.
	/// </summary>
	public virtual void turnLights(bool switcher)
	{
		GameObject[] array = thelights;
		int i = 0;
		int num = array.Length;
		while (i < num)
		{
			array[i].active = switcher;
			i++;
		}
	}

	/// <summary>
	/// Plays one of audio29 to audio33 at random; integer Random.Range(1, 6) yields 1 to 5, which
	/// Floor leaves unchanged.
	/// </summary>
	public virtual void clapsound()
	{
		float clap = Mathf.Floor(UnityEngine.Random.Range(1, 6));
		Debug.Log(clap);
		if (clap == (float)1)
		{
			audio29.Play();
		}
		if (clap == (float)2)
		{
			audio30.Play();
		}
		if (clap == (float)3)
		{
			audio31.Play();
		}
		if (clap == (float)4)
		{
			audio32.Play();
		}
		if (clap == (float)5)
		{
			audio33.Play();
		}
	}

	/// <summary>
	/// Returns a new array one longer with thevalue at the end; the argument is left as it was, so
	/// callers must store the result. Each push copies the whole array.
	/// </summary>
	public virtual player[] arraypush(player[] thearray, player thevalue)
	{
		player[] array = new player[thearray.Length + 1];
		int num = 0;
		int length = thearray.Length;
		while (num < length)
		{
			array[num] = thearray[num];
			num++;
		}
		array[array.Length - 1] = thevalue;
		return array;
	}

	/// <summary>
	/// Same copy-and-append for GameObject arrays.
	/// </summary>
	public virtual GameObject[] arraypush(GameObject[] thearray, GameObject thevalue)
	{
		GameObject[] array = new GameObject[thearray.Length + 1];
		int num = 0;
		int length = thearray.Length;
		while (num < length)
		{
			array[num] = thearray[num];
			num++;
		}
		array[array.Length - 1] = thevalue;
		return array;
	}

	/// <summary>
	/// Same copy-and-append for int arrays.
	/// </summary>
	public virtual int[] arraypush(int[] thearray, int thevalue)
	{
		int[] array = new int[thearray.Length + 1];
		int num = 0;
		int length = thearray.Length;
		while (num < length)
		{
			array[num] = thearray[num];
			num++;
		}
		array[array.Length - 1] = thevalue;
		return array;
	}

	/// <summary>
	/// Same copy-and-append for string arrays.
	/// </summary>
	public virtual string[] arraypush(string[] thearray, string thevalue)
	{
		string[] array = new string[thearray.Length + 1];
		int num = 0;
		int length = thearray.Length;
		while (num < length)
		{
			array[num] = thearray[num];
			num++;
		}
		array[array.Length - 1] = thevalue;
		return array;
	}

	/// <summary>
	/// Loads thirty clips named a_0 to a_29 with suffix _eng or _ger from Resources and binds them
	/// in order to audio1 through audio28, then audio34 and audio35; a missing resource leaves its
	/// slot null. speechclips must already hold audiocount entries, which Start allocates before
	/// its first changeLanguage call.
	/// </summary>
	public virtual void loadSpeech()
	{
		string text = "_eng";
		if (otherlanguage == 1)
		{
			text = "_ger";
		}
		for (int i = 0; i < audiocount; i++)
		{
			Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition("a_", i.ToString()), text));
			speechclips[i] = Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("a_", i.ToString()), text)) as AudioClip;
		}
		audio1.clip = speechclips[0];
		audio2.clip = speechclips[1];
		audio3.clip = speechclips[2];
		audio4.clip = speechclips[3];
		audio5.clip = speechclips[4];
		audio6.clip = speechclips[5];
		audio7.clip = speechclips[6];
		audio8.clip = speechclips[7];
		audio9.clip = speechclips[8];
		audio10.clip = speechclips[9];
		audio11.clip = speechclips[10];
		audio12.clip = speechclips[11];
		audio13.clip = speechclips[12];
		audio14.clip = speechclips[13];
		audio15.clip = speechclips[14];
		audio16.clip = speechclips[15];
		audio17.clip = speechclips[16];
		audio18.clip = speechclips[17];
		audio19.clip = speechclips[18];
		audio20.clip = speechclips[19];
		audio21.clip = speechclips[20];
		audio22.clip = speechclips[21];
		audio23.clip = speechclips[22];
		audio24.clip = speechclips[23];
		audio25.clip = speechclips[24];
		audio26.clip = speechclips[25];
		audio27.clip = speechclips[26];
		audio28.clip = speechclips[27];
		audio34.clip = speechclips[28];
		audio35.clip = speechclips[29];
	}

	/// <summary>
	/// english true always selects English; false selects German only when the system language is
	/// German, and English otherwise. The text file must hold at least 41 semicolon-separated
	/// entries, since indexes up to 40 are read; entries 28 and 39 are not read here. loadSpeech
	/// runs last so the voice matches the texts.
	/// </summary>
	public virtual void changeLanguage(bool english)
	{
		Debug.Log("changelang");
		if (english)
		{
			texts = language_eng.text.Split(';');
			otherlanguage = 0;
		}
		else if (Application.systemLanguage == SystemLanguage.German)
		{
			texts = language_ger.text.Split(';');
			otherlanguage = 1;
			// Only the German branch swaps the second flag's material to the German flag.
			flag_other.renderer.material = flag_ger;
		}
		else
		{
			texts = language_eng.text.Split(';');
			otherlanguage = 0;
		}
		if (otherlanguage > -1)
		{
			Debug.Log(texts.Length);
			((TextMesh)board_headline.GetComponent(typeof(TextMesh))).text = texts[0];
			((TextMesh)board_headline_rounds.GetComponent(typeof(TextMesh))).text = texts[1];
			((TextMesh)board_headline_balls.GetComponent(typeof(TextMesh))).text = texts[2];
			playermodi = new string[2]
			{
				texts[3],
				texts[4]
			};
			// Entry 4 serves both as the second mode label and as the name shown for computer
			// players.
			language_computer = texts[4];
			playerskill = new string[3]
			{
				texts[5],
				texts[6],
				texts[7]
			};
			language_player = texts[8];
			((TextMesh)board_pause_headline.GetComponent(typeof(TextMesh))).text = texts[9];
			((TextMesh)result_line1_points.GetComponent(typeof(TextMesh))).text = texts[10];
			((TextMesh)result_line1_hits.GetComponent(typeof(TextMesh))).text = texts[11];
			((TextMesh)result_line1_pumps.GetComponent(typeof(TextMesh))).text = texts[12];
			((TextMesh)result_line1_rings.GetComponent(typeof(TextMesh))).text = texts[13];
			((TextMesh)result_line1_kings.GetComponent(typeof(TextMesh))).text = texts[14];
			((TextMesh)result_next.GetComponent(typeof(TextMesh))).text = texts[15];
			((TextMesh)board_pause_line1.GetComponent(typeof(TextMesh))).text = texts[15];
			((TextMesh)board_pause_line2.GetComponent(typeof(TextMesh))).text = texts[16];
			((TextMesh)resultboardheadline.GetComponent(typeof(TextMesh))).text = texts[17];
			((TextMesh)result_highscore_internet.GetComponent(typeof(TextMesh))).text = texts[18];
			language_weblist = texts[18];
			language_highscoreupload = texts[19];
			language_view = texts[20];
			language_status1 = texts[21];
			language_status2 = texts[22];
			language_status3 = texts[23];
			language_status4 = texts[24];
			language_round = texts[25];
			language_okay = texts[26];
			language_ball = texts[27];
			((TextMesh)result_line1_playedrounds.GetComponent(typeof(TextMesh))).text = texts[29];
			language_highscore = texts[30];
			((TextMesh)board_info_headline.GetComponent(typeof(TextMesh))).text = texts[31];
			((TextMesh)board_mainmenue_info.GetComponent(typeof(TextMesh))).text = texts[32];
			((TextMesh)board_mainmenue_newgame.GetComponent(typeof(TextMesh))).text = texts[33];
			((TextMesh)board_mainmenue_highscore.GetComponent(typeof(TextMesh))).text = texts[34];
			((TextMesh)board_mainmenue_webscore.GetComponent(typeof(TextMesh))).text = texts[35];
			((TextMesh)board_mainmenue_quitgame.GetComponent(typeof(TextMesh))).text = texts[36];
			((TextMesh)board_mainmenue_headline.GetComponent(typeof(TextMesh))).text = texts[37];
			language_endgame = texts[38];
			((TextMesh)board_highscore_noentrys.GetComponent(typeof(TextMesh))).text = texts[40];
		}
		loadSpeech();
	}

	/// <summary>
	/// Startup order matters: speechclips is allocated before changeLanguage loads clips, the
	/// player and result arrays start empty so arraypush can grow them, and the ball is spawned
	/// before the menu opens.
	/// </summary>
	public virtual void Start()
	{
		speechclips = new AudioClip[audiocount];
		soundfade = 1;
		thelights = GameObject.FindGameObjectsWithTag("flare");
		if (gyrocontrol)
		{
			// Squares the threshold, turning 2 into 4.
			shakeDetectionThreshold *= this.shakeDetectionThreshold;
			lowPassValue = Input.acceleration;
			Screen.autorotateToLandscapeRight = false;
			Screen.autorotateToLandscapeLeft = false;
		}
		// On non-mobile builds the hint objects are swapped for the mouse versions.
		if (!mobile)
		{
			finger = mouse;
			finger_r = mouse_r;
		}
		changeLanguage(false);
		cleanersrun = new GameObject[0];
		// On a 1920-pixel-wide screen dpival is 2, which doubles the pause-button font to 120.
		dpival = (float)Screen.width / (float)960;
		dpivaly = (float)Screen.height / (float)640;
		Debug.Log(RuntimeServices.op_Addition("dpival", (object)dpival));
		mStyle.fontSize = (int)((float)60 * dpival);
		highscorearray = new player[0];
		highscorearray2 = new player[0];
		highscorearray3 = new player[0];
		playersarr = new player[0];
		fallenResult = new string[0];
		fallenResultAll = new string[0];
		lastFallenResultAll = new string[0];
		runResult = new int[0];
		mainCameraOriginPosition = mainCameraEmpty.transform.position;
		movement.y = 1;
		actualround = 1;
		// With firstrun true this only resets ball flags; createnewball then spawns the ball.
		createnewballs(true);
		createnewball();
		enterMenu();
		showMainMenu();
		turnLights(false);
		readHighScore();
		mainCamera.animation.Play("cam_startin");
		// Starts the first frame-rate measurement window of updateInterval seconds.
		timeleft = (float)updateInterval;
	}

	/// <summary>
	/// Appends a new player and counts it, keeping players equal to playersarr.Length.
	/// </summary>
	public virtual void addPlayer(string pname)
	{
		players++;
		playersarr = arraypush(playersarr, new player(pname));
	}

	/// <summary>
	/// Sorts by score, highest first, in place: any adjacent pair out of order is swapped and the
	/// whole array is rescanned recursively. For scores 3, 5, 4 the first swap gives 5, 3, 4 and
	/// the rescan gives 5, 4, 3. Equal scores are never swapped, so ties keep their order, and the
	/// returned reference is the same array.
	/// </summary>
	public virtual player[] sortPlayersArrayforscore(player[] parray)
	{
		player player = null;
		for (int i = 1; i < parray.Length; i++)
		{
			if (parray[i].score > parray[i - 1].score)
			{
				player = parray[i];
				parray[i] = parray[i - 1];
				parray[i - 1] = player;
				parray = sortPlayersArrayforscore(parray);
			}
		}
		return parray;
	}

	/// <summary>
	/// Same swap-and-rescan sort, by points and descending, but it looks only at the first players
	/// entries rather than the array length.
	/// </summary>
	public virtual player[] sortPlayersArray(player[] parray)
	{
		player player = null;
		for (int i = 1; i < players; i++)
		{
			if (parray[i].points > parray[i - 1].points)
			{
				player = parray[i];
				parray[i] = parray[i - 1];
				parray[i - 1] = player;
				parray = sortPlayersArray(parray);
			}
		}
		return parray;
	}

	/// <summary>
	/// Draws up to nine rows of text on the board. pausemode keeps every row white, sorted orders
	/// the current players by points, onlythename draws names only, and highscore shows the table
	/// for the current ballsperround instead of the players.
	/// </summary>
	public virtual void showResultLines(bool pausemode, bool sorted, bool onlythename, bool highscore)
	{
		playersarraysort = new player[players];
		playersarrayoutput = new player[players];
		int maxpoints = -1;
		int points = -1;
		if (!onlythename)
		{
			result_line1_hits.active = true;
			result_line1_points.active = true;
			result_line1_pumps.active = true;
			result_line1_rings.active = true;
			result_line1_kings.active = true;
			result_line1_playedrounds.active = true;
		}
		textfortheboard = boardtextpref;
		// This is the same array object as playersarr, so the sort below reorders the players
		// themselves.
		playersarraysort = playersarr;
		if (highscore)
		{
			if (ballsperround == 1)
			{
				highscorearraysort = sortPlayersArrayforscore(highscorearray);
			}
			if (ballsperround == 2)
			{
				highscorearraysort = sortPlayersArrayforscore(highscorearray2);
			}
			if (ballsperround == 3)
			{
				highscorearraysort = sortPlayersArrayforscore(highscorearray3);
			}
			playersarrayoutput = highscorearraysort;
			// An empty table shows the no-entries text instead of rows.
			if (playersarrayoutput.Length == 0)
			{
				board_highscore_noentrys.active = true;
			}
		}
		else if (sorted)
		{
			playersarraysort = sortPlayersArray(playersarraysort);
			playersarrayoutput = playersarraysort;
		}
		else
		{
			playersarrayoutput = playersarr;
		}
		// Every player with the top points is flagged winner, so a tie produces several winners.
		if (!highscore)
		{
			for (int i = 0; i < players; i++)
			{
				points = playersarrayoutput[i].points;
				if (points > maxpoints)
				{
					maxpoints = points;
				}
			}
			Debug.Log(maxpoints);
			for (int j = 0; j < players; j++)
			{
				points = playersarrayoutput[j].points;
				playersarrayoutput[j].iswinner = points == maxpoints;
			}
		}
		// At most nine rows fit; row k sits 0.44 units lower than row k-1.
		for (int k = 0; k < Mathf.Min(playersarrayoutput.Length, 9); k++)
		{
			textfortheboard = boardtextwhitepref;
			if (pausemode)
			{
				if (k + 1 == actualplayer)
				{
					textfortheboard = boardtextwhitepref;
				}
			}
			else if (highscoremode)
			{
				// In highscore mode, entries not loaded from PlayerPrefs, that is entries added
				// this session, are drawn green.
				if (!playersarrayoutput[k].isfromlocalhighscore)
				{
					textfortheboard = boardtextgreenpref;
				}
			}
			else if (playersarrayoutput[k].iswinner)
			{
				textfortheboard = boardtextgreenpref;
			}
			Debug.Log(RuntimeServices.op_Addition("iswinner:", (object)playersarrayoutput[k].iswinner));
			Vector3 position = new Vector3((float)-3.25, (float)5.05 - (float)k * (float)0.44, (float)-61.67975);
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(textfortheboard, position, Quaternion.Euler((float)0, (float)0, (float)0));
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playersarrayoutput[k].nickname;
			// The name text gets a collider and an indexed name, so clicking it opens the name
			// editor through nameinput.
			gameObject.name = RuntimeServices.op_Addition("boardtextplayer", k.ToString());
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).center = new Vector3((float)26, (float)(-4), (float)0);
			((BoxCollider)gameObject.GetComponent(typeof(BoxCollider))).size = new Vector3((float)60, (float)20, (float)1);
			position = new Vector3((float)-3.25, (float)4.98 - (float)k * (float)0.44, (float)-61.67975);
			// Entries not loaded from the saved table also get an underline text just below the
			// name.
			if (!playersarrayoutput[k].isfromlocalhighscore)
			{
				gameObject = (GameObject)UnityEngine.Object.Instantiate(textfortheboard, position, Quaternion.Euler((float)0, (float)0, (float)0));
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "_______";
			}
			// The six stat columns follow at fixed x positions: rounds played, points, hits,
			// pumps, rings, kings.
			if (!onlythename)
			{
				position = new Vector3((float)-1.813836, (float)5.05 - (float)k * (float)0.44, (float)-61.67975);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(textfortheboard, position, Quaternion.Euler((float)0, (float)0, (float)0));
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playersarrayoutput[k].playedrounds.ToString();
				position = new Vector3((float)-0.8095071, (float)5.05 - (float)k * (float)0.44, (float)-61.67975);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(textfortheboard, position, Quaternion.Euler((float)0, (float)0, (float)0));
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playersarrayoutput[k].points.ToString();
				position = new Vector3((float)0.1804928, (float)5.05 - (float)k * (float)0.44, (float)-61.67975);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(textfortheboard, position, Quaternion.Euler((float)0, (float)0, (float)0));
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playersarrayoutput[k].hits.ToString();
				position = new Vector3((float)0.8704928, (float)5.05 - (float)k * (float)0.44, (float)-61.67975);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(textfortheboard, position, Quaternion.Euler((float)0, (float)0, (float)0));
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playersarrayoutput[k].pumps.ToString();
				position = new Vector3((float)1.740493, (float)5.05 - (float)k * (float)0.44, (float)-61.67975);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(textfortheboard, position, Quaternion.Euler((float)0, (float)0, (float)0));
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playersarrayoutput[k].rings.ToString();
				position = new Vector3((float)2.580492, (float)5.05 - (float)k * (float)0.44, (float)-61.67975);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(textfortheboard, position, Quaternion.Euler((float)0, (float)0, (float)0));
				((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = playersarrayoutput[k].kings.ToString();
			}
		}
	}

	/// <summary>
	/// Switches to the result screen: closes the pause board if it is open, sets gamemode 1 and
	/// draws all stats sorted by points.
	/// </summary>
	public virtual void showResults()
	{
		if (board_pause_headline.active)
		{
			endpause();
		}
		gamemode = 1;
		turnLights(false);
		menuenabeld = true;
		menuBoard.animation.Play("boardanimation");
		guienabled = false;
		resultboardheadline.active = true;
		result_next_gotohighscore.active = true;
		showResultLines(false, true, false, false);
	}

	/// <summary>
	/// Clears wentPumpe for the current ball, so calcResultAndAddToPlayer neither deducts the point
	/// nor counts a pump.
	/// </summary>
	public virtual void setPumpe()
	{
		wentPumpe = 0;
		Debug.Log("Pumpe");
	}

	/// <summary>
	/// Arms the single main timer; a new call replaces any pending function, and
	/// realtimeSinceStartup keeps it independent of the time scale.
	/// </summary>
	public virtual void setMainTimer(float runfortime, int do_function)
	{
		mainTimerStart = Time.realtimeSinceStartup;
		mainTimerTime = runfortime;
		mainTimerFunction = do_function;
		mainTimerActive = true;
	}

	/// <summary>
	/// Arms the cleaner-phase timer; when it expires cleanmode becomes timerresult. A duration of 0
	/// never fires, because FixedUpdate requires a positive duration.
	/// </summary>
	public virtual void setCleanModeTime(float runfortime, int timerresult)
	{
		cleanModeTimerStart = Time.realtimeSinceStartup;
		cleanModeTimerTime = runfortime;
		cleanModeTimerResult = timerresult;
		cleanModeTimeActive = true;
	}

	/// <summary>
	/// Throws for a computer player. speed is 480 to 569, posx -1.85 to 1.85 and direction -40 to
	/// 39. Skills 1 and 2 start later balls on the side opposite the average x of the remaining
	/// Kegel objects and turn the angle back toward the middle; skill 2 also halves both offset and
	/// angle.
	/// </summary>
	public virtual void run_computer()
	{
		if (gamemode == 2)
		{
			createnewballs(false);
			int speed = UnityEngine.Random.Range(480, 570);
			float posx = UnityEngine.Random.Range(-1.85f, 1.85f);
			int direction = UnityEngine.Random.Range(-40, 40);
			if (playersarr[actualplayer - 1].skill == 1 || playersarr[actualplayer - 1].skill == 2)
			{
				if (actualball > 1)
				{
					// count starts at 1, so the average is pulled toward zero: two remaining at x
					// 0.5 and 1.0 give 1.5 / 3 = 0.5.
					int count = 1;
					float sumx = (float)0;
					GameObject[] array = cleanersrun;
					int i = 0;
					for (int num6 = array.Length; i < num6; i++)
					{
						// Strips the seven-character suffix cleaner from the cleaner name to find
						// its Kegel object, e.g. k3cleaner becomes k3.
						GameObject gameObject = GameObject.Find(array[i].name.Substring(0, array[i].name.Length - 7));
						sumx += gameObject.transform.position.x;
						count++;
					}
					Debug.Log(RuntimeServices.op_Addition("Allposi", (object)(sumx / (float)count)));
					posx = ((!(sumx / (float)count <= 0)) ? UnityEngine.Random.Range(-1.85f, (float)0) : UnityEngine.Random.Range((float)0, 1.85f));
				}
				// If offset and angle share a sign the ball would head outward, so the angle is
				// flipped: posx 1.2 with direction 25 becomes -25.
				if ((posx < 0 && direction < 0) || (posx > 0 && direction > 0))
				{
					direction *= -1;
				}
			}
			if (playersarr[actualplayer - 1].skill == 2)
			{
				posx /= (float)2;
				// Integer division truncates toward zero, so -25 becomes -12.
				direction /= 2;
			}
			Vector3 position = objectInRun.transform.position;
			position.x = posx;
			objectInRun.transform.position = position;
			run(speed, direction);
		}
	}

	/// <summary>
	/// Launches the ball once per throw. direction is normalised to screen density: with a known
	/// dpi it is scaled by 132/dpi, so 45 pixels at 264 dpi become 22.5, otherwise it is multiplied
	/// by 0.7. Velocity in the runway's space is (direction/50, 0, speed/20), so a speed of 570
	/// gives 28.5 units per second forward.
	/// </summary>
	public virtual void run(float speed, float direction)
	{
		Debug.Log(RuntimeServices.op_Addition("Runspeed:", (object)speed));
		Debug.Log(RuntimeServices.op_Addition("Rundirection:", (object)direction));
		if (!ballinrunmode)
		{
			direction = ((!(Screen.dpi > 0)) ? (direction * 0.7f) : (direction / Screen.dpi * 132));
			objectInRun.rigidbody.isKinematic = false;
			Debug.Log("run");
			ballstatus = 3;
			objectInRun.rigidbody.velocity = transform.TransformDirection(new Vector3(direction / 50, (float)0, speed / 20));
			ballinrunmode = true;
			audience(1);
			if (actualball == 1)
			{
				((TextMesh)scorer.GetComponent(typeof(TextMesh))).text = "0";
			}
			// cleanmode 4 after 28 seconds makes Update call groundCollision, which schedules
			// evaluation three seconds later, unless an earlier stop or collision has already
			// rescheduled this timer.
			setCleanModeTime((float)28, 4);
			mainCamera.animation.CrossFade("cam_idle");
		}
	}

	/// <summary>
	/// Puts all nine Kegel objects back upright at y 5.5 in the diamond used by createKegels;
	/// MovePosition takes effect on the next physics step. With kspace 0.5, k1 is at the centre, k2
	/// and k3 one unit to each side, and k6 and k9 one unit before and behind.
	/// </summary>
	public virtual void forceKegelPos()
	{
		GameObject gameObject = GameObject.Find("k6");
		gameObject.rigidbody.MovePosition(new Vector3((float)0, (float)5.5, kegelstartposz - kspace * 2));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
		gameObject = GameObject.Find("k1");
		gameObject.rigidbody.MovePosition(new Vector3((float)0, (float)5.5, kegelstartposz));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
		gameObject = GameObject.Find("k2");
		gameObject.rigidbody.MovePosition(new Vector3(-kspace * 2, (float)5.5, kegelstartposz));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
		gameObject = GameObject.Find("k3");
		gameObject.rigidbody.MovePosition(new Vector3(kspace * 2, (float)5.5, kegelstartposz));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
		gameObject = GameObject.Find("k4");
		gameObject.rigidbody.MovePosition(new Vector3(-kspace, (float)5.5, kegelstartposz - kspace));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
		gameObject = GameObject.Find("k5");
		gameObject.rigidbody.MovePosition(new Vector3(kspace, (float)5.5, kegelstartposz - kspace));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
		gameObject = GameObject.Find("k7");
		gameObject.rigidbody.MovePosition(new Vector3(-kspace, (float)5.5, kegelstartposz + kspace));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
		gameObject = GameObject.Find("k8");
		gameObject.rigidbody.MovePosition(new Vector3(kspace, (float)5.5, kegelstartposz + kspace));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
		gameObject = GameObject.Find("k9");
		gameObject.rigidbody.MovePosition(new Vector3((float)0, (float)5.5, kegelstartposz + kspace * 2));
		gameObject.rigidbody.rotation = Quaternion.Euler((float)(-90), (float)0, (float)0);
	}

	/// <summary>
	/// Sets every cleaner, not only those in cleanersrun, to height y while keeping x and z. It is
	/// called with 10, just above the 9.9 mark used when raising, before cleanmode 2 lowers the
	/// active ones.
	/// </summary>
	public virtual void calibratecleaners(float y)
	{
		GameObject[] array = cleaners;
		int i = 0;
		int num = array.Length;
		while (i < num)
		{
			array[i].transform.position = new Vector3(array[i].transform.position.x, y, array[i].transform.position.z);
			i++;
		}
	}

	/// <summary>
	/// Runs the music fade, the Escape key, ball-stop detection and the two timers each physics
	/// step.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (soundfade == 1 || soundfade == 2)
		{
			songfadeIn();
		}
		if (soundfade == 3 || soundfade == 4)
		{
			songfadeOut();
		}
		// Holding Escape quits on Android and leaves full screen elsewhere.
		if (Input.GetKey(KeyCode.Escape))
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				Application.Quit();
			}
			else
			{
				Screen.fullScreen = false;
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Screen.fullScreen = false;
		}
		// Once the rolling ball is below 0.05 on each axis, evaluation is scheduled four seconds
		// later and ballstatus 9 keeps this from firing again. The test compares signed
		// components, so motion in a negative direction also passes it.
		if (ballstatus == 3 && (cleanmode == 0 || cleanmode == 3) && objectInRun.rigidbody.velocity.x <= 0.05f && objectInRun.rigidbody.velocity.y <= 0.05f && objectInRun.rigidbody.velocity.z <= 0.05f)
		{
			Debug.Log("zugeschnappt");
			if (!cleanModeTimeActive)
			{
				Debug.Log("zugeschnappt2");
			}
			setCleanModeTime((float)4, 1);
			ballstatus = 9;
		}
		// The timer fires once, on the first step after start plus duration has passed; it is
		// deactivated before its branch runs, so a branch may arm the next timer.
		if (mainTimerTime > 0 && !(mainTimerStart + mainTimerTime >= Time.realtimeSinceStartup) && mainTimerActive)
		{
			mainTimerActive = false;
			// Function 1: first tutorial hint; if the ball has not been thrown yet, the second
			// hint follows after four seconds.
			if (mainTimerFunction == 1)
			{
				if (firstappstart)
				{
					finger.active = false;
					if (!ballinrunmode)
					{
						finger_r.active = true;
						setMainTimer((float)4, 2);
					}
					else
					{
						firstappstart = false;
					}
				}
			}
			else if (mainTimerFunction == 2)
			{
				// Function 2 ends the tutorial and, if no throw has happened, starts the player
				// announcement.
				if (firstappstart)
				{
					finger_r.active = false;
					mainTimerActive = false;
					firstappstart = false;
					if (!ballinrunmode)
					{
						audio14.Play();
						setMainTimer((float)0.7, 5);
					}
				}
			}
			else if (mainTimerFunction == 3)
			{
				enterMenu();
				showMainMenu();
				Debug.Log("Enter");
			}
			else if (mainTimerFunction == 4)
			{
				// Function 4: the music fades back in and the result screen opens.
				soundfade = 1;
				showResults();
			}
			else if (mainTimerFunction == 5)
			{
				// Function 5 announces the current player: players 1 to 9 map to audio3 to
				// audio11; for players not in mode 1 the prompt audio12 follows 1.2 seconds later.
				if (actualplayer == 9)
				{
					audio11.Play();
				}
				if (actualplayer == 8)
				{
					audio10.Play();
				}
				if (actualplayer == 7)
				{
					audio9.Play();
				}
				if (actualplayer == 6)
				{
					audio8.Play();
				}
				if (actualplayer == 5)
				{
					audio7.Play();
				}
				if (actualplayer == 4)
				{
					audio6.Play();
				}
				if (actualplayer == 3)
				{
					audio5.Play();
				}
				if (actualplayer == 2)
				{
					audio4.Play();
				}
				if (actualplayer == 1)
				{
					audio3.Play();
				}
				if (playersarr[actualplayer - 1].playermode != 1)
				{
					setMainTimer((float)1.2, 8);
				}
			}
			else if (mainTimerFunction == 6)
			{
				// Function 6 announces the round: rounds 1 to 9 reuse audio3 to audio11 and rounds
				// 10 to 20 use audio18 to audio28.
				if (actualround == 20)
				{
					audio28.Play();
				}
				if (actualround == 19)
				{
					audio27.Play();
				}
				if (actualround == 18)
				{
					audio26.Play();
				}
				if (actualround == 17)
				{
					audio25.Play();
				}
				if (actualround == 16)
				{
					audio24.Play();
				}
				if (actualround == 15)
				{
					audio23.Play();
				}
				if (actualround == 14)
				{
					audio22.Play();
				}
				if (actualround == 13)
				{
					audio21.Play();
				}
				if (actualround == 12)
				{
					audio20.Play();
				}
				if (actualround == 11)
				{
					audio19.Play();
				}
				if (actualround == 10)
				{
					audio18.Play();
				}
				if (actualround == 9)
				{
					audio11.Play();
				}
				if (actualround == 8)
				{
					audio10.Play();
				}
				if (actualround == 7)
				{
					audio9.Play();
				}
				if (actualround == 6)
				{
					audio8.Play();
				}
				if (actualround == 5)
				{
					audio7.Play();
				}
				if (actualround == 4)
				{
					audio6.Play();
				}
				if (actualround == 3)
				{
					audio5.Play();
				}
				if (actualround == 2)
				{
					audio4.Play();
				}
				if (actualround == 1)
				{
					audio3.Play();
				}
			}
			else if (mainTimerFunction == 7)
			{
				// Function 7 plays audio13 and then the round number one second later.
				audio13.Play();
				setMainTimer((float)1, 6);
			}
			else if (mainTimerFunction == 8)
			{
				audio12.Play();
			}
			else if (mainTimerFunction == 9)
			{
				showPlayerModeSelector();
			}
			else if (mainTimerFunction == 10)
			{
				// Functions 10 and 11 announce the ball number for balls 2 and 3.
				audio35.Play();
				setMainTimer((float)0.7, 11);
			}
			else if (mainTimerFunction == 11)
			{
				if (actualball == 3)
				{
					audio5.Play();
				}
				if (actualball == 2)
				{
					audio4.Play();
				}
			}
			else if (mainTimerFunction == 12)
			{
				Debug.Log("in");
				enterMenu();
				showLocalHighScore();
			}
			else if (mainTimerFunction == 13)
			{
				showPlayerSelector();
			}
			else if (mainTimerFunction == 14)
			{
				showInfo();
			}
		}
		// When the cleaner timer expires its stored result becomes cleanmode; on the first ball
		// every cleaner takes part.
		if (cleanModeTimerTime > 0 && !(cleanModeTimerStart + cleanModeTimerTime >= Time.realtimeSinceStartup) && cleanModeTimeActive)
		{
			cleanmode = cleanModeTimerResult;
			if (actualball == 1)
			{
				cleanersrun = cleaners;
			}
			// cleanmode 1 evaluates the throw; withcalc is true only on the last ball of the turn,
			// and turnDistance(1) tightens the spring joints before the cleaners rise.
			if (cleanmode == 1)
			{
				ballinrunmode = false;
				ballstatus = 4;
				checkMatch(actualball == ballsperround);
				turnDistance((float)1);
			}
			// cleanmode 2: all cleaners are set to height 10, the active set is rebuilt from the
			// Kegel objects still standing, and all nine Kegel objects return to their start
			// layout before the cleaners are lowered.
			if (cleanmode == 2)
			{
				calibratecleaners((float)10);
				fillCleanersrun();
				forceKegelPos();
			}
			cleanModeTimeActive = false;
		}
	}

	/// <summary>
	/// Builds the cleaner set for the next ball. Mid-turn it keeps only cleaners whose Kegel object
	/// is not in fallenResultAll, matched by appending cleaner to each fallen name; otherwise it
	/// takes every cleaner. With two balls per round and k2 and k5 down after ball 1, ball 2 uses
	/// seven cleaners.
	/// </summary>
	public virtual void fillCleanersrun()
	{
		cleanersrun = new GameObject[0];
		bool fallen = false;
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("cleanmode", (object)cleanmode), "   actualball:"), (object)actualball));
		if (actualball - 1 != ballsperround && fallenResultAll.Length < 9)
		{
			GameObject[] array = cleaners;
			int i = 0;
			for (int num = array.Length; i < num; i++)
			{
				fallen = false;
				int j = 0;
				for (int num2 = fallenResultAll.Length; j < num2; j++)
				{
					Debug.Log(array[i].name);
					if (RuntimeServices.op_Addition(fallenResultAll[j], "cleaner") == array[i].name)
					{
						fallen = true;
					}
				}
				if (!fallen)
				{
					cleanersrun = arraypush(cleanersrun, array[i]);
				}
			}
		}
		else
		{
			cleanersrun = cleaners;
		}
	}

	/// <summary>
	/// Spawns a fresh ball at (-4.2, 1.28, 22) with a random rotation, gives it this runway object
	/// and the mobile flag, and sends it 20 units per second toward negative z in the runway's
	/// space.
	/// </summary>
	public virtual void createnewball()
	{
		Vector3 position = new Vector3((float)-4.2, (float)1.2756634, (float)22);
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(ballpref, position, UnityEngine.Random.rotation);
		ballscript component = (ballscript)gameObject.GetComponent("ballscript");
		component.runway = this.gameObject;
		component.mobile = mobile;
		gameObject.rigidbody.velocity = transform.TransformDirection(new Vector3((float)0, (float)0, (float)(-20)));
	}

	/// <summary>
	/// Resets per-ball state: ballstatus 1, hitrine false, wentPumpe 1. Except on the first run it
	/// also finds the ball by its clone name, stops it and places it at the throw spot (0, 0.98,
	/// -60).
	/// </summary>
	public virtual void createnewballs(bool firstrun)
	{
		ballstatus = 1;
		if (!firstrun)
		{
			objectInRun = GameObject.Find("ball(Clone)");
			objectInRun.rigidbody.isKinematic = false;
			objectInRun.rigidbody.velocity = transform.TransformDirection(new Vector3((float)0, (float)0, (float)0));
			objectInRun.rigidbody.MovePosition(new Vector3((float)0, (float)0, (float)0));
			objectInRun.transform.position = new Vector3((float)0, (float)0.9756634, (float)(-60));
		}
		hitrine = false;
		wentPumpe = 1;
	}

	/// <summary>
	/// Sets drag and angular drag on every Kegel-tagged rigidbody: 2 and 2 while the cleaners hold
	/// them up, 0.1 and 0.05 once they are back down.
	/// </summary>
	public virtual void setDrag(float drag, float angularDrag)
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("Kegel");
		int i = 0;
		for (int num = array.Length; i < num; i++)
		{
			Rigidbody rigidbody = (Rigidbody)array[i].GetComponent("Rigidbody");
			rigidbody.drag = drag;
			rigidbody.angularDrag = angularDrag;
		}
	}

	/// <summary>
	/// Advances to the next ball, player or round after a ball has been scored.
	/// </summary>
	public virtual void nextround()
	{
		// All nine down before the last ball ends the turn early with a bonus of 2 points on ball
		// 1 or 1 on ball 2. With three balls and nine down on ball 1, the player gets 2 extra and
		// actualball jumps to 3, so the turn ends below.
		if (actualball < ballsperround && fallenResultAll.Length == 9)
		{
			if (actualball == 1)
			{
				playersarr[actualplayer - 1].points += 2;
				playersarr[actualplayer - 1].score += 2;
			}
			if (actualball == 2)
			{
				playersarr[actualplayer - 1].points++;
				playersarr[actualplayer - 1].score++;
			}
			actualball = ballsperround;
		}
		if (actualball < ballsperround)
		{
			actualball++;
			Debug.Log(RuntimeServices.op_Addition("actualball:", (object)actualball));
		}
		else
		{
			// End of turn: count the round, keep this turn's fallen names for scorerTurnAll and
			// move to the next player; after the last player the round advances.
			playersarr[actualplayer - 1].playedrounds++;
			actualball = 1;
			lastFallenResultAll = fallenResultAll;
			fallenResultAll = new string[0];
			if (actualplayer < players)
			{
				actualplayer++;
			}
			else
			{
				actualround++;
				actualplayer = 1;
				// After the last round the results open six seconds later; otherwise the round
				// announcement starts after 2.2 seconds.
				if (actualround > playrounds)
				{
					gamemode = 1;
					setMainTimer((float)6, 4);
				}
				else
				{
					setMainTimer((float)2.2, 7);
				}
			}
			if (gamemode != 1)
			{
				((TextMesh)roundtext.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(language_round, " "), actualround.ToString());
				((TextMesh)playertext.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(language_player, " "), actualplayer.ToString());
			}
		}
		if (ballsperround > 1)
		{
			((TextMesh)balltext.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(language_ball, " "), actualball.ToString());
		}
		Debug.Log(RuntimeServices.op_Addition("playerslen", (object)playersarr.Length));
		Debug.Log(actualplayer);
		printplayersname();
	}

	/// <summary>
	/// Shows the current player's name on the HUD. A human name longer than five characters that
	/// starts with language_player is treated as a default name and left blank; shorter names are
	/// always shown. Players not in mode 0 show language_computer.
	/// </summary>
	public virtual void printplayersname()
	{
		if (playersarr[actualplayer - 1].playermode == 0)
		{
			((TextMesh)playernametext.GetComponent(typeof(TextMesh))).text = string.Empty;
			if (playersarr[actualplayer - 1].nickname.Length > 5)
			{
				if (!playersarr[actualplayer - 1].nickname.StartsWith(language_player, StringComparison.Ordinal))
				{
					((TextMesh)playernametext.GetComponent(typeof(TextMesh))).text = playersarr[actualplayer - 1].nickname;
				}
			}
			else
			{
				((TextMesh)playernametext.GetComponent(typeof(TextMesh))).text = playersarr[actualplayer - 1].nickname;
			}
		}
		else
		{
			((TextMesh)playernametext.GetComponent(typeof(TextMesh))).text = language_computer;
		}
	}

	/// <summary>
	/// Hides every result and highscore text and destroys the board rows.
	/// </summary>
	public virtual void killresultlines()
	{
		board_highscore_noentrys.active = false;
		result_next_gotohighscore.active = false;
		result_highscore_internet.active = false;
		resultboardheadline.active = false;
		result_line1_hits.active = false;
		result_line1_points.active = false;
		result_line1_pumps.active = false;
		result_line1_rings.active = false;
		result_line1_kings.active = false;
		result_line1_playedrounds.active = false;
		result_next.active = false;
		killallboardlines();
	}

	/// <summary>
	/// Replaces any pending cleaner timer with evaluation three seconds from now.
	/// </summary>
	public virtual void groundCollision()
	{
		cleanModeTimeActive = false;
		setCleanModeTime((float)3, 1);
	}

	/// <summary>
	/// Parks the current ball kinematic at the rest spot and, while a game runs, spawns the next
	/// ball. After the tutorial, ball 1 triggers the player announcement and later balls the
	/// ball-number announcement.
	/// </summary>
	public virtual void putballtoenableplaypos()
	{
		GameObject.Find("ball(Clone)").transform.position = new Vector3((float)0, (float)0.4833634, (float)-61.67975);
		GameObject.Find("ball(Clone)").rigidbody.isKinematic = true;
		if (actualball == 1)
		{
			((TextMesh)scorer.GetComponent(typeof(TextMesh))).text = "0";
		}
		Debug.Log(RuntimeServices.op_Addition("PUT BALL TO ENABLE", (object)gamemode));
		Debug.Log(RuntimeServices.op_Addition("PUT BALL TO ENABLEA", (object)firstappstart));
		if (gamemode != 1)
		{
			createnewball();
			if (!firstappstart)
			{
				if (actualball == 1)
				{
					Debug.Log("AUDIO BEFEHL!");
					audio14.Play();
					setMainTimer((float)0.7, 5);
				}
				else
				{
					audio35.Play();
					setMainTimer((float)0.7, 11);
				}
			}
		}
	}

	/// <summary>
	/// Moves each active cleaner along movement (0, 1, 0) times directiony per second, so 6 units
	/// per second up in cleanmode 1 and 1 unit per second down in cleanmode 2, and handles the
	/// moment a cleaner crosses its mark.
	/// </summary>
	public virtual void cleanModeWorker(int directiony)
	{
		Debug.Log(RuntimeServices.op_Addition("Fallen Result All length x", (object)fallenResultAll.Length));
		Debug.Log(RuntimeServices.op_Addition("XXXClenaersrunlength", (object)cleanersrun.Length));
		Debug.Log(RuntimeServices.op_Addition("XXXClenaerslength", (object)cleaners.Length));
		GameObject[] array = cleanersrun;
		int i = 0;
		for (int num = array.Length; i < num; i++)
		{
			array[i].transform.Translate(movement * Time.deltaTime * directiony, Space.World);
			// Raising ends when any cleaner passes y 9.9: the player gains half the round number
			// as score (round 3 adds 1.5), the ball is destroyed, the Kegel objects are damped and
			// lowering is scheduled 1.5 seconds later. Setting cleanmode 3 keeps the rest of the
			// loop from triggering again.
			if (cleanmode == 1 && !(array[i].transform.position.y <= 9.9f))
			{
				Debug.Log("!!!!!!!!!!!!!!!OBEN!!!!!!!!!!");
				playersarr[actualplayer - 1].score += (float)actualround * (float)0.5;
				ballstatus = 5;
				cleanmode = 3;
				setDrag((float)2, (float)2);
				setCleanModeTime((float)1.5, 2);
				Debug.Log("hier kommt das löschen");
				ballinrunmode = false;
				ballstatus = 0;
				UnityEngine.Object.Destroy(objectInRun);
				nextround();
			}
			// Lowering ends when any cleaner drops below y 6: springs loosen to 10, damping is
			// lifted, the pending timer is cancelled, the ball is parked, the camera is reset and
			// a mode-1 player throws at once.
			if (cleanmode == 2 && !(array[i].transform.position.y >= 6))
			{
				ballstatus = 6;
				turnDistance((float)10);
				cleanmode = 3;
				setDrag((float)0.1, (float)0.05);
				setCleanModeTime((float)0, 0);
				cleanModeTimeActive = false;
				ballinrunmode = false;
				mousein = false;
				putballtoenableplaypos();
				mainCamera.animation.Stop();
				if (!menuenabeld)
				{
					mainCamera.animation.Play("cam_startin");
				}
				else
				{
					mainCamera.animation.Play("cam_idle");
				}
				camerarollbackstarted = false;
				mainCameraEmpty.transform.position = mainCameraOriginPosition;
				if (gamemode == 2 && playersarr[actualplayer - 1].playermode == 1)
				{
					run_computer();
				}
				// On the first ball of a turn the previous turn's scorer2 objects play godark.
				if (actualball == 1)
				{
					scorerTurnAll("godark");
				}
			}
		}
	}

	/// <summary>
	/// Hides the setup controls and both flags and turns the lights on.
	/// </summary>
	public virtual void disablestartscreen()
	{
		menuenabeld = false;
		menuBoard.animation.Play("boardanimation2");
		board_ballscounter.active = false;
		board_headline_balls.active = false;
		board_minus_balls.active = false;
		board_plus_balls.active = false;
		board_start.active = false;
		board_playerscounter.active = false;
		board_plus.active = false;
		board_minus.active = false;
		board_headline.active = false;
		board_plus_rounds.active = false;
		board_minus_rounds.active = false;
		board_headline_rounds.active = false;
		board_roundscounter.active = false;
		flag_english.active = false;
		flag_other.active = false;
		turnLights(true);
	}

	/// <summary>
	/// Creates playerscount players named language_player plus their 1-based number; every player
	/// after the first starts in mode 1, which run_computer plays.
	/// </summary>
	public virtual void createplayers()
	{
		for (int i = 0; i < playerscount; i++)
		{
			addPlayer(RuntimeServices.op_Addition(language_player, (i + 1).ToString()));
			if (i > 0)
			{
				playersarr[i].playermode = 1;
			}
		}
	}

	/// <summary>
	/// Starts a game: fades the music out, creates the Kegel objects and cleaners, shows the HUD
	/// for the current player and parks the ball. If player 1 is in mode 1 it throws straight away.
	/// </summary>
	public virtual void startgame()
	{
		soundfade = 3;
		highscoremode = false;
		highscoremode_view = 0;
		aniprevalue = 0;
		createKegels();
		playedgames++;
		actualball = 1;
		highscoreuploadederror = false;
		highscoreuploaded = false;
		disablestartscreen();
		gamemode = 2;
		Debug.Log(RuntimeServices.op_Addition("Players", players.ToString()));
		((TextMesh)roundtext.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(language_round, " "), actualround.ToString());
		((TextMesh)playertext.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(language_player, " "), actualplayer.ToString());
		if (ballsperround > 1)
		{
			balltext.active = true;
			((TextMesh)balltext.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(language_ball, " "), actualball.ToString());
		}
		printplayersname();
		putballtoenableplaypos();
		if (playersarr[0].playermode == 1)
		{
			run_computer();
		}
		if (playedgames > 1)
		{
			scorerTurnAll("godark");
		}
	}

	/// <summary>
	/// Casts a ray up to 100 units from the pointer through Camera.main and handles the board
	/// objects it hits, by collider name. Most branches break after acting; board_start2 and the
	/// main-menu entries do not, so further hits in the same array are still checked.
	/// </summary>
	public virtual void checkForMenuClicks()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit[] array = Physics.RaycastAll(ray, (float)100);
		for (int i = 0; i < array.Length; i++)
		{
			RaycastHit raycastHit = array[i];
			Debug.Log(RuntimeServices.op_Addition("das:", raycastHit.collider.name));
			if (raycastHit.collider.name == "board_plus_players")
			{
				// playerscount can rise to 9, since the increment is allowed while it is at most
				// 8.
				if (playerscount <= 8)
				{
					playerscount++;
					((TextMesh)board_playerscounter.GetComponent(typeof(TextMesh))).text = playerscount.ToString();
				}
				break;
			}
			if (raycastHit.collider.name == "board_minus_players")
			{
				if (playerscount > 1)
				{
					playerscount--;
					((TextMesh)board_playerscounter.GetComponent(typeof(TextMesh))).text = playerscount.ToString();
				}
				break;
			}
			if (raycastHit.collider.name == "flag_other")
			{
				changeLanguage(false);
				break;
			}
			if (raycastHit.collider.name == "flag_english")
			{
				changeLanguage(true);
				break;
			}
			if (raycastHit.collider.name == "board_minus_rounds")
			{
				// Rounds stay between 1 and 20 through these two buttons.
				if (playrounds > 1)
				{
					playrounds--;
					((TextMesh)board_roundscounter.GetComponent(typeof(TextMesh))).text = playrounds.ToString();
				}
				break;
			}
			if (raycastHit.collider.name == "board_plus_rounds")
			{
				if (playrounds <= 19)
				{
					playrounds++;
					((TextMesh)board_roundscounter.GetComponent(typeof(TextMesh))).text = playrounds.ToString();
				}
				break;
			}
			if (raycastHit.collider.name == "board_minus_balls")
			{
				if (ballsperround > 1)
				{
					ballsperround--;
				}
				((TextMesh)GameObject.Find("board_ballscounter").GetComponent(typeof(TextMesh))).text = ballsperround.ToString();
				break;
			}
			if (raycastHit.collider.name == "board_plus_balls")
			{
				// Balls per round stay between 1 and 3.
				if (ballsperround < 3)
				{
					ballsperround++;
				}
				((TextMesh)GameObject.Find("board_ballscounter").GetComponent(typeof(TextMesh))).text = ballsperround.ToString();
				break;
			}
			if (raycastHit.collider.name == "board_start")
			{
				// Setup confirmed: players are created and the mode selector appears 0.6 seconds
				// later through function 9.
				createplayers();
				disablestartscreen();
				setMainTimer((float)0.6, 9);
				break;
			}
			if (raycastHit.collider.name == "board_start2")
			{
				// board_start2 begins the game; on the first launch it also plays audio2 and shows
				// the first hint, and function 1 follows three seconds later.
				if (firstappstart)
				{
					audio2.Play();
					finger.active = true;
				}
				disablestartscreen2();
				setMainTimer((float)3, 1);
				startgame();
				guienabled = true;
			}
			else if (raycastHit.collider.name == "board_mainmenue_webscore")
			{
				Application.OpenURL(RuntimeServices.op_Addition(RuntimeServices.op_Addition("http://www.highscores.example/apps/kegeln-app/ninepinshighscore", (object)1), ".html"));
			}
			else if (raycastHit.collider.name == "board_mainmenue_newgame")
			{
				setMainTimer((float)0.5, 13);
				killMainMenu();
			}
			else if (raycastHit.collider.name == "board_mainmenue_info")
			{
				killMainMenu();
				setMainTimer((float)0.5, 14);
			}
			else if (raycastHit.collider.name == "board_info_exit")
			{
				setMainTimer((float)0.5, 3);
				menuBoard.animation.Play("boardanimation2");
				killInfo();
			}
			else if (raycastHit.collider.name == "board_mainmenue_quitgame")
			{
				Application.Quit();
			}
			else if (raycastHit.collider.name == "board_mainmenue_highscore")
			{
				// Browsing highscores always starts with the one-ball table.
				setMainTimer((float)0.5, 12);
				killMainMenu();
				highscoremode = true;
				highscoremode_view = 1;
				ballsperround = 1;
			}
			else
			{
				if (raycastHit.collider.name == "result_next_gotohighscore")
				{
					menuenabeld = false;
					menuBoard.animation.Play("boardanimation2");
					guienabled = false;
					killresultlines();
					setMainTimer((float)0.5, 12);
					Debug.Log(RuntimeServices.op_Addition("highscorelenght", (object)highscorearray.Length));
					for (int j = 0; j < players; j++)
					{
						if (playersarr[j].playermode == 0)
						{
							// Each human player's score becomes an average per round rounded to
							// four decimals (37.5 over 10 rounds gives 3.75), and the same player
							// object is appended to the table for the current balls per round, so
							// later name edits show in the table as well.
							fl2 = playrounds;
							fl1 = playersarr[j].score;
							float average = Mathf.Round(fl1 / fl2 * 10000) / 10000;
							playersarr[j].score = average;
							if (ballsperround == 1)
							{
								highscorearray = arraypush(highscorearray, playersarr[j]);
							}
							if (ballsperround == 2)
							{
								highscorearray2 = arraypush(highscorearray2, playersarr[j]);
							}
							if (ballsperround == 3)
							{
								highscorearray3 = arraypush(highscorearray3, playersarr[j]);
							}
						}
					}
					Debug.Log(RuntimeServices.op_Addition("highscorelenght", (object)highscorearray.Length));
					if (ballsperround == 1)
					{
						highscorearray = sortPlayersArrayforscore(highscorearray);
					}
					if (ballsperround == 2)
					{
						highscorearray2 = sortPlayersArrayforscore(highscorearray2);
					}
					if (ballsperround == 3)
					{
						highscorearray3 = sortPlayersArrayforscore(highscorearray3);
					}
					if (highscorearray.Length > 0)
					{
						Debug.Log(RuntimeServices.op_Addition("sort1", highscorearray[0].nickname));
					}
					highscoremode = true;
					writeHighScore();
					break;
				}
				if (raycastHit.collider.name == "result_next_start")
				{
					highscoremode = false;
					turnLights(true);
					menuenabeld = false;
					menuBoard.animation.Play("boardanimation2");
					guienabled = false;
					KillLocalHighScore();
					killresultlines();
					gameEnded();
					setMainTimer((float)0.5, 3);
					break;
				}
				if (raycastHit.collider.name == "board_pause_line1")
				{
					gameEnded();
					endpause();
					setMainTimer((float)0.5, 3);
					break;
				}
				if (raycastHit.collider.name == "board_pause_line2")
				{
					soundfade = 3;
					turnLights(true);
					menuenabeld = false;
					guienabled = true;
					endpause();
					gamemode = 2;
					break;
				}
				// In the post-game view (view 0) this button opens the name and upload dialog;
				// while browsing it cycles the tables 1, 2, 3, 1 balls and redraws after 0.5
				// seconds.
				if (raycastHit.collider.name == "result_next_highscore_internet")
				{
					if (highscoremode_view == 0)
					{
						allnamesinput();
					}
					else
					{
						KillLocalHighScore();
						killresultlines();
						menuBoard.animation.Play("boardanimation2");
						if (highscoremode_view == 1)
						{
							ballsperround = 2;
							highscoremode_view = 2;
						}
						else if (highscoremode_view == 2)
						{
							ballsperround = 3;
							highscoremode_view = 3;
						}
						else if (highscoremode_view == 3)
						{
							ballsperround = 1;
							highscoremode_view = 1;
						}
						setMainTimer((float)0.5, 12);
					}
					break;
				}
				// Row controls carry their row index in the name, so k identifies the player; rows
				// beyond the player count have no objects to hit.
				for (int k = 0; k < 9; k++)
				{
					if (raycastHit.collider.name == RuntimeServices.op_Addition("boardtextplayer", k.ToString()))
					{
						nameinput(k, (int)Input.mousePosition.x, (int)Input.mousePosition.y);
					}
					// Clicking the skill label cycles the skill and wraps to 0; the arrows below
					// clamp at the ends instead.
					if (raycastHit.collider.name == RuntimeServices.op_Addition("boardtextskill", k.ToString()))
					{
						playersarr[k].skill++;
						if (playersarr[k].skill == playerskill.Length)
						{
							playersarr[k].skill = 0;
						}
						((TextMesh)GameObject.Find(RuntimeServices.op_Addition("boardtextskill", k.ToString())).GetComponent(typeof(TextMesh))).text = playerskill[playersarr[k].skill];
						skillarrowcolor(k);
					}
					if (raycastHit.collider.name == RuntimeServices.op_Addition("boardtextskill_left", k.ToString()))
					{
						playersarr[k].skill--;
						if (playersarr[k].skill <= 0)
						{
							playersarr[k].skill = 0;
						}
						((TextMesh)GameObject.Find(RuntimeServices.op_Addition("boardtextskill", k.ToString())).GetComponent(typeof(TextMesh))).text = playerskill[playersarr[k].skill];
						skillarrowcolor(k);
					}
					if (raycastHit.collider.name == RuntimeServices.op_Addition("boardtextskill_right", k.ToString()))
					{
						playersarr[k].skill++;
						if (playersarr[k].skill >= playerskill.Length - 1)
						{
							playersarr[k].skill = playerskill.Length - 1;
						}
						((TextMesh)GameObject.Find(RuntimeServices.op_Addition("boardtextskill", k.ToString())).GetComponent(typeof(TextMesh))).text = playerskill[playersarr[k].skill];
						skillarrowcolor(k);
					}
					// The mode label cycles and wraps; reaching mode 1 draws the skill selector
					// and mode 0 removes it.
					if (raycastHit.collider.name == RuntimeServices.op_Addition("boardtextplayermode", k.ToString()))
					{
						playersarr[k].playermode++;
						if (playersarr[k].playermode >= playermodi.Length)
						{
							playersarr[k].playermode = 0;
						}
						((TextMesh)GameObject.Find(RuntimeServices.op_Addition("boardtextplayermode", k.ToString())).GetComponent(typeof(TextMesh))).text = playermodi[playersarr[k].playermode];
						if (playersarr[k].playermode == 1)
						{
							drawSkillSelector(k);
						}
						if (playersarr[k].playermode == 0)
						{
							killSkillSelector(k);
						}
						playermodearrowcolor(k);
					}
					if (raycastHit.collider.name == RuntimeServices.op_Addition("boardtextplayermode_left", k.ToString()))
					{
						playersarr[k].playermode--;
						if (playersarr[k].playermode < 0)
						{
							playersarr[k].playermode = 0;
						}
						((TextMesh)GameObject.Find(RuntimeServices.op_Addition("boardtextplayermode", k.ToString())).GetComponent(typeof(TextMesh))).text = playermodi[playersarr[k].playermode];
						if (playersarr[k].playermode == 1)
						{
							drawSkillSelector(k);
						}
						if (playersarr[k].playermode == 0)
						{
							killSkillSelector(k);
						}
						playermodearrowcolor(k);
					}
					if (raycastHit.collider.name == RuntimeServices.op_Addition("boardtextplayermode_right", k.ToString()))
					{
						// The right arrow steps back when it passes the last mode, so it clamps
						// instead of wrapping.
						playersarr[k].playermode++;
						Debug.Log(RuntimeServices.op_Addition("pml", (object)playermodi.Length));
						if (playersarr[k].playermode >= playermodi.Length)
						{
							playersarr[k].playermode--;
						}
						else if (playersarr[k].playermode == 1)
						{
							drawSkillSelector(k);
						}
						((TextMesh)GameObject.Find(RuntimeServices.op_Addition("boardtextplayermode", k.ToString())).GetComponent(typeof(TextMesh))).text = playermodi[playersarr[k].playermode];
						playermodearrowcolor(k);
						if (playersarr[k].playermode == 0)
						{
							killSkillSelector(k);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// At the first or last skill the arrow that cannot move further gets the black material;
	/// otherwise it is white.
	/// </summary>
	public virtual void skillarrowcolor(int p)
	{
		if (playersarr[p].skill == playerskill.Length - 1)
		{
			GameObject.Find(RuntimeServices.op_Addition("boardtextskill_right", p.ToString())).renderer.material = black;
		}
		else
		{
			GameObject.Find(RuntimeServices.op_Addition("boardtextskill_right", p.ToString())).renderer.material = white;
		}
		if (playersarr[p].skill == 0)
		{
			GameObject.Find(RuntimeServices.op_Addition("boardtextskill_left", p.ToString())).renderer.material = black;
		}
		else
		{
			GameObject.Find(RuntimeServices.op_Addition("boardtextskill_left", p.ToString())).renderer.material = white;
		}
	}

	/// <summary>
	/// Same colouring for the mode arrows: black at mode 0 on the left and at the last mode on the
	/// right.
	/// </summary>
	public virtual void playermodearrowcolor(int p)
	{
		if (playersarr[p].playermode == 0)
		{
			GameObject.Find(RuntimeServices.op_Addition("boardtextplayermode_left", p.ToString())).renderer.material = black;
		}
		else
		{
			GameObject.Find(RuntimeServices.op_Addition("boardtextplayermode_left", p.ToString())).renderer.material = white;
		}
		if (playersarr[p].playermode == playermodi.Length - 1)
		{
			GameObject.Find(RuntimeServices.op_Addition("boardtextplayermode_right", p.ToString())).renderer.material = black;
		}
		else
		{
			GameObject.Find(RuntimeServices.op_Addition("boardtextplayermode_right", p.ToString())).renderer.material = white;
		}
	}

	/// <summary>
	/// Adjusts detail from a measured average frame rate. Below checkfpsfps one decoration object
	/// is destroyed and a new two-second measurement starts with a lower threshold: 4 to 3 then 20,
	/// 3 to 2 then 18, 2 to 1 then 16 with the lights list emptied; at level 1 the last decoration
	/// goes and measuring stops. A first average of 22 fps is below 24, so deko_arcade goes and the
	/// next check uses 20. A result at or above the threshold stops measuring.
	/// </summary>
	public virtual void changeDetail(float fps)
	{
		if (fps < (float)checkfpsfps)
		{
			if (detail_mode == 4)
			{
				UnityEngine.Object.Destroy(deko_arcade);
				checkfps = true;
				timeleft = (float)2;
				accum = (float)0;
				frames = 0;
				detail_mode--;
				checkfpsfps = 20;
			}
			else if (detail_mode == 3)
			{
				UnityEngine.Object.Destroy(deko_fastcomputer);
				checkfps = true;
				timeleft = (float)2;
				accum = (float)0;
				frames = 0;
				detail_mode--;
				checkfpsfps = 18;
			}
			else if (detail_mode == 2)
			{
				UnityEngine.Object.Destroy(deko_middle);
				checkfps = true;
				timeleft = (float)2;
				accum = (float)0;
				frames = 0;
				detail_mode--;
				thelights = new GameObject[0];
				checkfpsfps = 16;
			}
			else if (detail_mode == 1)
			{
				UnityEngine.Object.Destroy(deko_slow);
				checkfps = false;
			}
			updateInterval = 2;
		}
		else
		{
			checkfps = false;
		}
	}

	/// <summary>
	/// Per-frame work: frame-rate probe, accelerometer filter, camera rollback and ball follow,
	/// cleaner movement and drag-to-throw input.
	/// </summary>
	public virtual void Update()
	{
		if (checkfps)
		{
			timeleft -= Time.deltaTime;
			// Adds the instantaneous frame rate, time scale over frame time; the window average is
			// accum divided by frames.
			accum += Time.timeScale / Time.deltaTime;
			frames++;
			// When the window ends changeDetail decides; if it keeps measuring it resets the
			// window itself.
			if (!(timeleft > 0))
			{
				Debug.Log(RuntimeServices.op_Addition("FPS", (accum / (float)frames).ToString("f2")));
				changeDetail(accum / (float)frames);
			}
		}
		// Filters the accelerometer only while the ball can still be placed: lerping by about
		// 0.0167 per frame gives a slowly moving average, and deltaAcceleration is the current
		// reading minus that average.
		if (gyrocontrol && !ballinrunmode && objectInRun != null && (ballstatus == 1 || ballstatus == 6 || ballstatus == 2))
		{
			acceleration = Input.acceleration;
			lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
			deltaAcceleration = acceleration - lowPassValue;
			Input.gyro.enabled = true;
			Quaternion quaternion = default(Quaternion);
			if (Screen.orientation == ScreenOrientation.LandscapeLeft)
			{
				// Orientation correction for the gyro attitude: a 90-degree turn about z for
				// LandscapeLeft, 180 degrees for Portrait.
				quaternion = new Quaternion((float)0, (float)0, 0.7071f, 0.7071f);
			}
			else if (Screen.orientation == ScreenOrientation.Portrait)
			{
				quaternion = new Quaternion((float)0, (float)0, (float)1, (float)0);
			}
			Debug.Log(RuntimeServices.op_Addition("camrotx", (object)(Input.gyro.attitude * quaternion).x));
		}
		// After the ball is destroyed one camera shot is chosen per rollback: 1 to 9 at random, 1
		// to 8 when the ball's z is below -58.85, or shot 1 when a bonus set aniprevalue.
		if (ballstatus == 0 && gamemode == 2)
		{
			if (!camerarollbackstarted)
			{
				int camerashot = UnityEngine.Random.Range(1, 10);
				if (!(GameObject.Find("ball(Clone)").transform.position.z >= -58.85f))
				{
					camerashot = UnityEngine.Random.Range(1, 9);
				}
				camerarollbackstarted = true;
				if (aniprevalue > 0)
				{
					camerashot = aniprevalue;
				}
				aniprevalue = 0;
				mainCamera.animation.Stop();
				if (camerashot == 1)
				{
					mainCameraEmpty.transform.position = mainCameraOriginPosition;
					mainCamera.animation.Play("cam_resultboard1");
				}
				else if (camerashot == 2)
				{
					mainCameraEmpty.transform.position = new Vector3((float)0, mainCameraEmpty.transform.position.y, mainCameraEmpty.transform.position.z);
					mainCameraEmpty.transform.position = new Vector3(mainCameraEmpty.transform.position.x, mainCameraEmpty.transform.position.y, (float)(-54));
					mainCamera.animation.Play("cam_audiance1");
				}
				else if (camerashot == 3)
				{
					mainCameraEmpty.transform.position = mainCameraOriginPosition;
					mainCameraEmpty.transform.position = new Vector3(mainCameraEmpty.transform.position.x, mainCameraEmpty.transform.position.y + 1, mainCameraEmpty.transform.position.z);
					mainCamera.animation.Play("cam_rinne");
				}
				else if (camerashot == 4)
				{
					mainCameraEmpty.transform.position = mainCameraOriginPosition;
					mainCamera.animation.CrossFade("cam_behindkegels");
				}
				else if (camerashot == 5)
				{
					mainCameraEmpty.transform.position = mainCameraOriginPosition;
					mainCamera.animation.Play("cam_behindkegels2");
				}
				else if (camerashot == 6)
				{
					mainCameraEmpty.transform.position = mainCameraOriginPosition;
					mainCamera.animation["cam_behindkegels3"].speed = (float)1;
					mainCamera.animation["cam_behindkegels3"].time = (float)0;
					mainCamera.animation.Play("cam_behindkegels3");
				}
				else if (camerashot == 7)
				{
					mainCameraEmpty.transform.position = mainCameraOriginPosition;
					// Shot 7 plays the same clip as shot 6 in reverse, starting from its end.
					mainCamera.animation["cam_behindkegels3"].speed = (float)(-1);
					mainCamera.animation["cam_behindkegels3"].time = mainCamera.animation["cam_behindkegels3"].length;
					mainCamera.animation.Play("cam_behindkegels3");
				}
				else if (camerashot == 8)
				{
					mainCameraEmpty.transform.position = mainCameraOriginPosition;
					mainCamera.animation.Play("cam_resultboard3");
				}
				else if (camerashot == 9)
				{
					mainCamera.animation.Play("cam_idle");
				}
			}
			// While the idle shot plays, the camera rig follows the ball when its z is above
			// -58.85 and otherwise crossfades back.
			if (!(GameObject.Find("ball(Clone)").transform.position.z <= -58.85f) && mainCamera.animation.IsPlaying("cam_idle") && camerarollbackstarted)
			{
				mainCameraEmpty.transform.position = new Vector3(GameObject.Find("ball(Clone)").transform.position.x, GameObject.Find("ball(Clone)").transform.position.y + 0.2f, GameObject.Find("ball(Clone)").transform.position.z - 2.2f);
			}
			else if (!(GameObject.Find("ball(Clone)").transform.position.z >= -58.85f) && mainCamera.animation.IsPlaying("cam_idle") && camerarollbackstarted)
			{
				mainCamera.animation.CrossFade("cam_backfromrinne");
			}
		}
		// During the throw the camera rig follows the ball 4 units behind and 2 above, only while
		// the ball's z is between -32 and 17.
		if (ballinrunmode && gamemode == 2 && (cleanmode == 0 || cleanmode == 3) && !(objectInRun.transform.position.z >= 17) && !(objectInRun.transform.position.z <= -32))
		{
			mainCameraEmpty.transform.position = new Vector3(mainCameraEmpty.transform.position.x, mainCameraEmpty.transform.position.y, objectInRun.transform.position.z - (float)4);
			mainCameraEmpty.transform.position = new Vector3(mainCameraEmpty.transform.position.x, objectInRun.transform.position.y + 2, mainCameraEmpty.transform.position.z);
		}
		// cleanmode 4 is a one-frame request: groundCollision runs once and cleanmode becomes -1.
		if (cleanmode == 1)
		{
			cleanModeWorker(6);
		}
		else if (cleanmode == 2)
		{
			cleanModeWorker(-1);
		}
		else if (cleanmode == 4)
		{
			groundCollision();
			cleanmode = -1;
		}
		if (Input.GetMouseButtonDown(0))
		{
			mousein = true;
			clickstartposx = (int)Input.mousePosition.x;
			clickstartposy = (int)Input.mousePosition.y;
			clicklastposx = (int)Input.mousePosition.x;
			clicklastposy = (int)Input.mousePosition.y;
			clickruntime = (float)0;
			clickendtime = (float)0;
			// A press outside the top-left pause-button square resets the ball to the throw spot
			// when it is ready.
			if (gamemode == 2 && (Input.mousePosition.x > (float)(Screen.height / 7) || !(Input.mousePosition.y >= (float)(Screen.height - Screen.width / 7))) && (ballstatus == 1 || ballstatus == 6))
			{
				createnewballs(false);
			}
		}
		if (Input.GetMouseButton(0) && mousein)
		{
			clickruntime += Time.deltaTime;
			if (gamemode == 2)
			{
				// A downward move, or more than 0.2 seconds of rising, moves the stroke anchor
				// here, so the final speed measures only the latest upward part of the stroke.
				if (Input.mousePosition.y < (float)clicklastposy)
				{
					clickstartposx = (int)Input.mousePosition.x;
					clickstartposy = (int)Input.mousePosition.y;
					clickruntime = (float)0;
					checktime = (float)0;
				}
				else if (checktime > 0.2f)
				{
					clickstartposx = (int)Input.mousePosition.x;
					clickstartposy = (int)Input.mousePosition.y;
					clickruntime = (float)0;
					checktime = (float)0;
				}
				else
				{
					checktime += Time.deltaTime;
				}
				// While the button is held the ball follows the pointer kinematically on a band in
				// front of the player.
				if (!ballinrunmode && objectInRun != null && (ballstatus == 1 || ballstatus == 6 || ballstatus == 2) && (Input.mousePosition.x > (float)(Screen.height / 7) || !(Input.mousePosition.y >= (float)(Screen.height - Screen.height / 7))))
				{
					ballstatus = 2;
					objectInRun.rigidbody.isKinematic = true;
					objectInRun.rigidbody.rotation = Quaternion.identity;
					ballscript ballscript = (ballscript)objectInRun.GetComponent(typeof(ballscript));
					ballscript.firsttime = true;
					// Pixel offset from the screen centre and from a quarter of the height at 96
					// pixels per unit; with a known dpi, x is rescaled by 132/dpi. On a 1920-wide
					// screen at 264 dpi, x 1152 gives 192/96 = 2, then 1.0.
					float posx = (Input.mousePosition.x - (float)(Screen.width / 2)) / 96;
					float posz = (Input.mousePosition.y - (float)(Screen.height / 4)) / 96;
					if (!(Screen.dpi <= 0))
					{
						posx = posx / Screen.dpi * 132;
					}
					// Inside ±1.85 the ball follows directly; beyond that it is held at the edge,
					// ±1.85.
					if (!(posx <= -1.85f) && !(posx >= 1.85f))
					{
						objectInRun.transform.position = new Vector3(posx, (float)1.6, (float)(-60) + posz);
						mainCameraEmpty.transform.position = new Vector3(posx, mainCameraEmpty.transform.position.y, mainCameraEmpty.transform.position.z);
					}
					else if (!(posx > -1.85f))
					{
						objectInRun.transform.position = new Vector3((float)-2 + 0.15f, (float)1.6, (float)(-60) + posz);
						mainCameraEmpty.transform.position = new Vector3((float)-2 + 0.15f, mainCameraEmpty.transform.position.y, mainCameraEmpty.transform.position.z);
					}
					else if (!(posx < 1.85f))
					{
						objectInRun.transform.position = new Vector3((float)2 - 0.15f, (float)1.6, (float)(-60) + posz);
						mainCameraEmpty.transform.position = new Vector3((float)2 - 0.15f, mainCameraEmpty.transform.position.y, mainCameraEmpty.transform.position.z);
					}
				}
			}
			clicklastposx = (int)Input.mousePosition.x;
			clicklastposy = (int)Input.mousePosition.y;
		}
		// A release is ignored while a name edit or the upload dialog is open, so those GUI clicks
		// do not throw.
		if (Input.GetMouseButtonUp(0) && playernameinedit == -1 && !allnamesinputactive)
		{
			mousein = false;
			if (menuenabeld)
			{
				checkForMenuClicks();
			}
			if (gamemode == 2)
			{
				clickendposx = (int)Input.mousePosition.x;
				clickendposy = (int)Input.mousePosition.y;
				clickruntime += Time.deltaTime;
				Debug.Log(RuntimeServices.op_Addition("clickruntime: ", (object)clickruntime));
				Debug.Log(RuntimeServices.op_Addition("clickstartposx: ", (object)clickstartposx));
				Debug.Log(RuntimeServices.op_Addition("clickstartposy: ", (object)clickstartposy));
				Debug.Log(RuntimeServices.op_Addition("clickendposx: ", (object)clickendposx));
				Debug.Log(RuntimeServices.op_Addition("clickendposy: ", (object)clickendposy));
				// Speed is upward pixels per second of the last stroke: 200 pixels over 0.5
				// seconds gives 400; more than 570 is capped and downward strokes give 0.
				run_speed = (float)(clickendposy - clickstartposy) / clickruntime;
				run_direction = clickendposx - clickstartposx;
				if (!(run_speed >= 0))
				{
					run_speed = (float)0;
				}
				if (!(run_speed <= 570))
				{
					run_speed = (float)570;
				}
				if (!(run_direction <= 45))
				{
					run_direction = (float)45;
				}
				if (!(run_direction >= -45))
				{
					run_direction = (float)(-45);
				}
				Debug.Log(RuntimeServices.op_Addition("run_speed: ", (object)run_speed));
				Debug.Log(RuntimeServices.op_Addition("run_direction: ", (object)run_direction));
				if (ballstatus == 2)
				{
					// A stroke of 30 pixels or less upward is not a throw: the ball returns to the
					// rest spot and the camera rig to its origin.
					if (clickendposy - clickstartposy > 30)
					{
						Debug.Log("AUSWURF REGULÄR");
						run(run_speed, run_direction);
						Debug.Log("run funktion starten");
					}
					else
					{
						objectInRun.transform.position = new Vector3((float)0, (float)0.4833634, (float)-61.67975);
						objectInRun.rigidbody.isKinematic = false;
						mainCameraEmpty.transform.position = mainCameraOriginPosition;
						Debug.Log("nicht weit genug geworfen");
					}
				}
			}
		}
	}

	/// <summary>
	/// Scores the Kegel objects down so far this turn and plays matching sounds. Each fallen one is
	/// worth 2; a Pumpe costs 1; k1 alone adds 12 (total 14); nine on the first ball add 5 (total
	/// 23); eight without k1 add 10 (total 26). Points and hits are credited only when withcalc is
	/// true, otherwise only the Pumpe penalty applies.
	/// </summary>
	public virtual void calcResultAndAddToPlayer(bool withcalc)
	{
		runResult = new int[3];
		int points = fallenResultAll.Length * 2;
		bool bonus = false;
		// The Pumpe flag survives only if hitrine is also true.
		if (wentPumpe == 1 && hitrine)
		{
			wentPumpe = 1;
		}
		else
		{
			wentPumpe = 0;
		}
		if (wentPumpe == 1)
		{
			points--;
		}
		if (fallenResultAll.Length == 1 && fallenResultAll[0] == "k1")
		{
			points += 12;
			if (withcalc)
			{
				audio16.Play();
				aniprevalue = 1;
				clapsound();
				playersarr[actualplayer - 1].kings++;
				bonus = true;
			}
		}
		if (fallenResultAll.Length == 0)
		{
			audience(2);
			audio15.Play();
		}
		if (fallenResultAll.Length == 1)
		{
			audio3.Play();
		}
		if (fallenResultAll.Length == 2)
		{
			audio4.Play();
		}
		if (fallenResultAll.Length == 3)
		{
			audio5.Play();
		}
		if (fallenResultAll.Length == 4)
		{
			audio6.Play();
		}
		if (fallenResultAll.Length == 5)
		{
			audio7.Play();
		}
		if (fallenResultAll.Length == 6)
		{
			audio8.Play();
		}
		if (fallenResultAll.Length == 7)
		{
			audio9.Play();
		}
		if (fallenResultAll.Length == 8)
		{
			// All eight falling on this very ball brings the sitting cheer.
			if (fallenResult.Length == 8)
			{
				audience(4);
			}
			audio10.Play();
		}
		if (fallenResultAll.Length == 9)
		{
			// Nine on the first ball plays audio1 with the full cheer and a 5-point bonus; nine
			// over several balls cheers only when this ball took all nine.
			if (actualball == 1)
			{
				clapsound();
				aniprevalue = 1;
				bonus = true;
				points += 5;
				audio1.Play();
				audience(5);
			}
			else
			{
				if (fallenResult.Length == 9)
				{
					clapsound();
					audience(5);
					aniprevalue = 1;
				}
				audio11.Play();
			}
		}
		if (fallenResultAll.Length == 8)
		{
			// Eight down with k1 among them earns no bonus; the loop checks all eight names for
			// k1.
			bool kingfallen = false;
			for (int i = 0; i < 8; i++)
			{
				if (fallenResultAll[i] == "k1")
				{
					kingfallen = true;
				}
			}
			if (!kingfallen)
			{
				points += 10;
				if (withcalc)
				{
					audio34.Play();
					clapsound();
					aniprevalue = 1;
					playersarr[actualplayer - 1].rings++;
					bonus = true;
				}
			}
		}
		// Bonus events make this ball's scorer2 objects play pingpong, otherwise gowhite.
		if (bonus)
		{
			scorerDisplayFallen("pingpong");
		}
		else
		{
			scorerDisplayFallen("gowhite");
		}
		runResult[0] = points;
		runResult[1] = fallenResultAll.Length;
		runResult[2] = wentPumpe;
		// Kings and rings were counted above only under withcalc; on an earlier ball a Pumpe still
		// subtracts one from score and points.
		if (withcalc)
		{
			playersarr[actualplayer - 1].points += points;
			playersarr[actualplayer - 1].score += points;
			playersarr[actualplayer - 1].hits += fallenResultAll.Length;
		}
		else if (wentPumpe == 1)
		{
			playersarr[actualplayer - 1].score--;
			playersarr[actualplayer - 1].points--;
		}
		// Pumps are counted on every evaluated ball, whatever withcalc is.
		if (wentPumpe == 1)
		{
			playersarr[actualplayer - 1].pumps++;
		}
	}

	/// <summary>
	/// Plays ani on the scorer2 object of each Kegel name from the previous turn.
	/// </summary>
	public virtual void scorerTurnAll(string ani)
	{
		string[] array = lastFallenResultAll;
		int i = 0;
		int num = array.Length;
		while (i < num)
		{
			string text = array[i];
			GameObject gameObject = GameObject.Find(RuntimeServices.op_Addition("scorer2_", text));
			gameObject.animation.Play(ani);
			i++;
		}
	}

	/// <summary>
	/// Plays ani on the scorer2 object of each Kegel name that fell on this ball.
	/// </summary>
	public virtual void scorerDisplayFallen(string ani)
	{
		string[] array = fallenResult;
		int i = 0;
		int num = array.Length;
		while (i < num)
		{
			string text = array[i];
			GameObject gameObject = GameObject.Find(RuntimeServices.op_Addition("scorer2_", text));
			gameObject.animation.Play(ani);
			i++;
		}
	}

	/// <summary>
	/// Checks each Kegel object of the active set with a 30-unit ray along its forward axis: if the
	/// first returned hit is checkplatform it stands, otherwise, or with no hit, it is added to
	/// both fallen lists. With none standing, points are credited even before the last ball. The
	/// scorer shows 9 minus the standing count, which includes those fallen earlier since they are
	/// not in the active set.
	/// </summary>
	public virtual int checkMatch(bool withcalc)
	{
		fallenResult = new string[0];
		Debug.Log("checkMatch");
		int standing = 0;
		GameObject[] array = cleanersrun;
		int i = 0;
		for (int num2 = array.Length; i < num2; i++)
		{
			GameObject gameObject = GameObject.Find(array[i].name.Substring(0, array[i].name.Length - 7));
			RaycastHit[] array2 = Physics.RaycastAll(gameObject.transform.position, gameObject.transform.forward, (float)30);
			if (array2.Length > 0)
			{
				RaycastHit raycastHit = array2[0];
				if (raycastHit.collider.name == "checkplatform")
				{
					Debug.Log("Platform found");
					standing++;
				}
				else
				{
					fallenResult = arraypush(fallenResult, gameObject.name);
					fallenResultAll = arraypush(fallenResultAll, gameObject.name);
					Debug.Log(RuntimeServices.op_Addition("XXXXXX   Fallen Result lengthy", (object)fallenResult.Length));
				}
			}
			else
			{
				fallenResult = arraypush(fallenResult, gameObject.name);
				fallenResultAll = arraypush(fallenResultAll, gameObject.name);
				Debug.Log(RuntimeServices.op_Addition("XXXXXX   Fallen Result lengthy", (object)fallenResult.Length));
			}
		}
		Debug.Log(RuntimeServices.op_Addition("Fallen Result length", (object)fallenResult.Length));
		Debug.Log(RuntimeServices.op_Addition("Not Fallen Result", standing.ToString()));
		if (standing == 0)
		{
			calcResultAndAddToPlayer(true);
		}
		else
		{
			calcResultAndAddToPlayer(withcalc);
		}
		((TextMesh)scorer.GetComponent(typeof(TextMesh))).text = (9 - standing).ToString();
		return standing;
	}

	/// <summary>
	/// Sets the spring joint maxDistance on each active cleaner: 1 before raising, 10 after
	/// lowering.
	/// </summary>
	public virtual void turnDistance(float distance)
	{
		SpringJoint springJoint = null;
		GameObject[] array = cleanersrun;
		int i = 0;
		for (int num = array.Length; i < num; i++)
		{
			springJoint = (SpringJoint)array[i].GetComponent("SpringJoint");
			springJoint.maxDistance = distance;
		}
	}

	/// <summary>
	/// Creates the nine Kegel objects in a diamond around kegelstartposz, each with its cleaner,
	/// then gathers all cleaners by tag.
	/// </summary>
	public virtual void createKegels()
	{
		createKegel((float)0, (float)2.66, kegelstartposz, "k1");
		createKegel(-kspace * 2, (float)2.66, kegelstartposz, "k2");
		createKegel(kspace * 2, (float)2.66, kegelstartposz, "k3");
		createKegel(-kspace, (float)2.66, kegelstartposz - kspace, "k4");
		createKegel(kspace, (float)2.66, kegelstartposz - kspace, "k5");
		createKegel((float)0, (float)2.66, kegelstartposz - kspace * 2, "k6");
		createKegel(-kspace, (float)2.66, kegelstartposz + kspace, "k7");
		createKegel(kspace, (float)2.66, kegelstartposz + kspace, "k8");
		createKegel((float)0, (float)2.66, kegelstartposz + kspace * 2, "k9");
		cleaners = GameObject.FindGameObjectsWithTag("cleaner");
	}

	/// <summary>
	/// Spawns one Kegel object named n and its cleaner 1.5 units above it, named n plus cleaner;
	/// the cleaner's script and spring joint are tied to it. That seven-letter suffix is what other
	/// methods strip to get back to n.
	/// </summary>
	public virtual void createKegel(float x, float y, float z, string n)
	{
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Kegelpref, new Vector3(x, y, z), Quaternion.Euler((float)(-90), (float)0, (float)0));
		gameObject.name = n;
		y += (float)1.5;
		GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(Cleanerpref, new Vector3(x, y, z), Quaternion.Euler((float)(-90), (float)0, (float)0));
		gameObject2.name = RuntimeServices.op_Addition(n, "cleaner");
		cleanerscript cleanerscript = (cleanerscript)gameObject2.GetComponent("cleanerscript");
		cleanerscript.connectedObject = gameObject;
		SpringJoint springJoint = (SpringJoint)gameObject2.GetComponent("SpringJoint");
		springJoint.connectedBody = gameObject.rigidbody;
	}

	public virtual void enterMenu()
	{
		menuBoard.active = true;
	}

	/// <summary>
	/// Shows the setup controls for players, rounds and balls; the balls counter is refreshed after
	/// activation because GameObject.Find only finds active objects.
	/// </summary>
	public virtual void showPlayerSelector()
	{
		menuenabeld = true;
		menuBoard.animation.Play("boardanimation");
		board_start.active = true;
		board_playerscounter.active = true;
		board_plus.active = true;
		board_minus.active = true;
		board_headline.active = true;
		board_plus_rounds.active = true;
		board_minus_rounds.active = true;
		board_headline_rounds.active = true;
		board_roundscounter.active = true;
		board_ballscounter.active = true;
		board_headline_balls.active = true;
		board_minus_balls.active = true;
		board_plus_balls.active = true;
		((TextMesh)GameObject.Find("board_ballscounter").GetComponent(typeof(TextMesh))).text = ballsperround.ToString();
		guienabled = false;
	}

	public virtual void showMainMenu()
	{
		board_mainmenue_back_right.active = true;
		board_mainmenue_back_left.active = true;
		turnLights(false);
		// The language flags are offered only when the system language is not English.
		if (Application.systemLanguage != SystemLanguage.English)
		{
			flag_english.active = true;
			flag_other.active = true;
		}
		menuenabeld = true;
		menuBoard.animation.Play("boardanimation");
		board_mainmenue_headline.active = true;
		board_mainmenue_highscore.active = true;
		board_mainmenue_info.active = true;
		board_mainmenue_newgame.active = true;
		board_mainmenue_quitgame.active = true;
		board_mainmenue_webscore.active = false;
	}

	public virtual void killMainMenu()
	{
		board_mainmenue_back_right.active = false;
		board_mainmenue_back_left.active = false;
		menuBoard.animation.Play("boardanimation2");
		flag_english.active = false;
		flag_other.active = false;
		board_mainmenue_headline.active = false;
		board_mainmenue_highscore.active = false;
		board_mainmenue_info.active = false;
		board_mainmenue_newgame.active = false;
		board_mainmenue_quitgame.active = false;
		board_mainmenue_webscore.active = false;
	}

	public virtual void killInfo()
	{
		board_info_1.active = false;
		board_info_2.active = false;
		board_info_3.active = false;
		board_info_4.active = false;
		board_info_5.active = false;
		board_info_6.active = false;
		board_info_7.active = false;
		board_info_8.active = false;
		board_info_exit.active = false;
		board_info_headline.active = false;
	}

	public virtual void showInfo()
	{
		board_info_1.active = true;
		board_info_2.active = true;
		board_info_3.active = true;
		board_info_4.active = true;
		board_info_5.active = true;
		board_info_6.active = true;
		board_info_7.active = true;
		board_info_8.active = true;
		board_info_exit.active = true;
		board_info_headline.active = true;
		menuenabeld = true;
		menuBoard.animation.Play("boardanimation");
	}

	/// <summary>
	/// Opens a highscore table. After a game (view 0) the back button reads the end-game text and
	/// the second button the web-list text; while browsing, back reads &lt;&lt; and the second
	/// button names the next table in the 1, 2, 3 cycle.
	/// </summary>
	public virtual void showLocalHighScore()
	{
		menuenabeld = true;
		menuBoard.animation.Play("boardanimation");
		if (highscoremode_view > 0)
		{
			((TextMesh)result_next.GetComponent(typeof(TextMesh))).text = "<<";
		}
		else
		{
			((TextMesh)result_next.GetComponent(typeof(TextMesh))).text = language_endgame;
		}
		if (highscoremode_view == 1)
		{
			((TextMesh)result_highscore_internet.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("2 ", language_ball);
		}
		else if (highscoremode_view == 2)
		{
			((TextMesh)result_highscore_internet.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("3 ", language_ball);
		}
		else if (highscoremode_view == 3)
		{
			((TextMesh)result_highscore_internet.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("1 ", language_ball);
		}
		else if (highscoremode_view == 0)
		{
			((TextMesh)result_highscore_internet.GetComponent(typeof(TextMesh))).text = language_weblist;
		}
		result_next.active = true;
		board_highscore_headline.active = true;
		((TextMesh)board_highscore_headline.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(language_highscore, " ("), ballsperround.ToString()), " "), language_ball), ")");
		showResultLines(false, true, false, true);
		result_highscore_internet.active = true;
	}

	public virtual void KillLocalHighScore()
	{
		result_next.active = false;
		board_highscore_headline.active = false;
	}

	/// <summary>
	/// Saves the first nine entries of the table for ballsperround under keys such as b2_p0_name
	/// and b2_p0_score; entries past nine stay only in memory.
	/// </summary>
	public virtual void writeHighScore()
	{
		player[] array = null;
		if (ballsperround == 1)
		{
			array = highscorearray;
		}
		if (ballsperround == 2)
		{
			array = highscorearray2;
		}
		if (ballsperround == 3)
		{
			array = highscorearray3;
		}
		for (int num = 0; num < Mathf.Min(9, array.Length); num++)
		{
			PlayerPrefs.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b", ballsperround.ToString()), "_p"), num.ToString()), "_name"), array[num].nickname);
			PlayerPrefs.SetFloat(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b", ballsperround.ToString()), "_p"), num.ToString()), "_score"), array[num].score);
			PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b", ballsperround.ToString()), "_p"), num.ToString()), "_hits"), array[num].hits);
			PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b", ballsperround.ToString()), "_p"), num.ToString()), "_points"), array[num].points);
			PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b", ballsperround.ToString()), "_p"), num.ToString()), "_pumps"), array[num].pumps);
			PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b", ballsperround.ToString()), "_p"), num.ToString()), "_rings"), array[num].rings);
			PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b", ballsperround.ToString()), "_p"), num.ToString()), "_kings"), array[num].kings);
			PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b", ballsperround.ToString()), "_p"), num.ToString()), "_playedrounds"), array[num].playedrounds);
		}
	}

	/// <summary>
	/// Loads slots 0 to 8 for all three tables; a slot counts only if its name is non-empty. Loaded
	/// entries are marked isfromlocalhighscore, which keeps them white and without underline in
	/// showResultLines.
	/// </summary>
	public virtual void readHighScore()
	{
		int i = 0;
		do
		{
			if (PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_name")) != string.Empty)
			{
				player player = new player(PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_name")));
				player.score = PlayerPrefs.GetFloat(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_score"));
				player.hits = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_hits"));
				player.points = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_points"));
				player.pumps = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_pumps"));
				player.rings = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_rings"));
				player.kings = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_kings"));
				player.playedrounds = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b1_p", i.ToString()), "_playedrounds"));
				player.isfromlocalhighscore = true;
				Debug.Log(player.nickname);
				highscorearray = arraypush(highscorearray, player);
			}
			if (PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_name")) != string.Empty)
			{
				player player2 = new player(PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_name")));
				player2.score = PlayerPrefs.GetFloat(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_score"));
				player2.hits = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_hits"));
				player2.points = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_points"));
				player2.pumps = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_pumps"));
				player2.rings = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_rings"));
				player2.kings = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_kings"));
				player2.playedrounds = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b2_p", i.ToString()), "_playedrounds"));
				player2.isfromlocalhighscore = true;
				Debug.Log(player2.nickname);
				highscorearray2 = arraypush(highscorearray2, player2);
			}
			if (PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_name")) != string.Empty)
			{
				player player3 = new player(PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_name")));
				player3.score = PlayerPrefs.GetFloat(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_score"));
				player3.hits = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_hits"));
				player3.points = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_points"));
				player3.pumps = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_pumps"));
				player3.rings = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_rings"));
				player3.kings = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_kings"));
				player3.playedrounds = PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("b3_p", i.ToString()), "_playedrounds"));
				player3.isfromlocalhighscore = true;
				Debug.Log(player3.nickname);
				highscorearray3 = arraypush(highscorearray3, player3);
			}
		}
		while (++i < 9);
	}

	/// <summary>
	/// Sets sleepTimeout to -1, Unity's never-sleep value, and sets mobile to false before testing
	/// it.
	/// </summary>
	public virtual void Main()
	{
		Screen.sleepTimeout = -1;
		mobile = false;
		if (mobile)
		{
			audio2 = audio17;
		}
	}

	/// <summary>
	/// Opens the name editor for board row k at the click position; OnGUI draws it while
	/// playernameinedit is not -1.
	/// </summary>
	public virtual void nameinput(int k, int x, int y)
	{
		playernameinedit = k;
		playernameinputposx = x;
		playernameinputposy = y;
	}

	public virtual void allnamesinput()
	{
		allnamesinputactive = true;
	}

	/// <summary>
	/// Tears down a game: destroys each cleaner and its connected Kegel object, empties the arrays
	/// and counters, hides the ball label and resets per-ball flags without moving the ball.
	/// </summary>
	public virtual void gameEnded()
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("cleaner");
		for (int i = 0; i < array.Length; i++)
		{
			UnityEngine.Object.Destroy(((cleanerscript)array[i].GetComponent(typeof(cleanerscript))).connectedObject);
			UnityEngine.Object.Destroy(array[i]);
		}
		cleaners = new GameObject[0];
		cleanersrun = new GameObject[0];
		players = 0;
		playersarr = new player[0];
		actualround = 1;
		actualplayer = 1;
		actualball = 1;
		fallenResult = new string[0];
		fallenResultAll = new string[0];
		cleanmode = 0;
		cleanModeTimeActive = false;
		mainTimerActive = false;
		ballinrunmode = false;
		camerarollbackstarted = false;
		balltext.active = false;
		createnewballs(true);
	}

	/// <summary>
	/// Pauses: gamemode 0 stops drag input and computer throws, the music fades in and the board
	/// shows the current standings unsorted.
	/// </summary>
	public virtual void startpause()
	{
		menuBoard.animation.Play("boardanimation");
		turnLights(false);
		soundfade = 1;
		gamemode = 0;
		guienabled = false;
		menuenabeld = true;
		board_pause_headline.active = true;
		board_pause_line1.active = true;
		board_pause_line2.active = true;
		showResultLines(true, false, false, false);
	}

	/// <summary>
	/// Draws the immediate-mode GUI: the pause button, the single-name editor and the name and
	/// upload dialog.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = skinforgui;
		// The pause button is a square of height/7 at the top-left, the area Update keeps out of
		// ball input.
		if (guienabled && GUI.Button(new Rect((float)0, (float)0, (float)(Screen.height / 7), (float)(Screen.height / 7)), "||", mStyle))
		{
			startpause();
		}
		if (playernameinedit > -1)
		{
			float width = (float)200 * dpival;
			float height = (float)40 * dpivaly;
			// GUI coordinates run top-down, so the mouse y is flipped and the field centred on it.
			float top = (float)(Screen.height - playernameinputposy) - height / (float)2;
			// Edits the entry shown on that row; the rows hold the player objects themselves, so
			// the change reaches playersarr or the highscore table.
			playersarrayoutput[playernameinedit].nickname = GUI.TextField(new Rect((float)playernameinputposx, top, width, height), playersarrayoutput[playernameinedit].nickname, myStyle);
			if (GUI.Button(new Rect((float)playernameinputposx + width + (float)10, top, width / (float)2, height), language_okay, myStyle))
			{
				((TextMesh)GameObject.Find(RuntimeServices.op_Addition("boardtextplayer", playernameinedit.ToString())).GetComponent(typeof(TextMesh))).text = playersarrayoutput[playernameinedit].nickname;
				// In highscore mode the edited name is saved at once.
				if (highscoremode)
				{
					writeHighScore();
				}
				playernameinedit = -1;
			}
		}
		if (allnamesinputactive)
		{
			float left = (float)(Screen.width / 2) - (float)150 * dpival;
			float height = (float)40 * dpivaly;
			float top = (float)120 * dpivaly;
			// Status line priority: error, then uploaded, then uploading, otherwise the initial
			// text.
			string text = language_status1;
			if (highscoreuploadederror)
			{
				text = language_status4;
			}
			else if (highscoreuploaded)
			{
				text = language_status3;
			}
			else if (highscoreuploading)
			{
				text = language_status2;
			}
			GUI.Label(new Rect(left, (float)60 * dpivaly, (float)400 * dpival, height), text, myStyle);
			for (int i = 0; i < players; i++)
			{
				if (playersarr[i].playermode == 0)
				{
					// Only players in mode 0 get a name field; their rank appears beside it once
					// gui_upload has stored a positive position.
					playersarr[i].nickname = GUI.TextField(new Rect(left, top, (float)300 * dpival, height), playersarr[i].nickname, myStyle);
					if (playersarr[i].highscorepos > 0)
					{
						GUI.Label(new Rect(left + (float)310 * dpival, top, (float)100 * dpival, height), playersarr[i].highscorepos.ToString(), myStyle);
					}
					top += (float)50 * dpivaly;
				}
			}
			if (GUI.Button(new Rect(left, top, (float)145 * dpival, height), language_highscoreupload, myStyle))
			{
				highscoreuploading = true;
				// Each press starts a new upload pass; players already accepted are skipped by
				// gui_upload.
				StartCoroutine(gui_upload());
			}
			if (GUI.Button(new Rect(left + (float)155 * dpival, top, (float)145 * dpival, height), language_okay, myStyle))
			{
				allnamesinputactive = false;
				highscoreuploading = false;
			}
		}
	}
}
