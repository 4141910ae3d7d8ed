/*
 * Plays the game through a host Scene the way a player would, by clicking named board objects,
 * throwing, typing and waiting, and then checks the shown texts and the game's fields. xUnit makes
 * a new instance for each test, so the constructor points Debug output, the PlayerPrefs file and
 * the language at fresh values, and Dispose deletes that file; saved highscores therefore last
 * across scenes within one test only. Tests run one at a time because they share static state such
 * as Input, Debug.output, PlayerPrefs.file and http_proxy. The helpers build on each other:
 * NewGame sets counters through Set, Throw uses Until to wait for a human to hold the ball, and
 * PlayToResults repeats Throw until the results headline shows.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the host as a player would: clicks, throws and waits.
public class GameTests : IDisposable
{
	// The game reaches the highscore server through the standard proxy setting, on a free loopback port.
	private static readonly int port = ProxyPort();
	/// <summary>
	/// GetTempFileName creates an empty file, so PlayerPrefs loads no values and every test starts
	/// without saved highscores.
	/// </summary>
	private readonly string prefs = Path.GetTempFileName();
	/// <summary>
	/// Gathers what Debug.Log writes, for CardDemoPrintsTrueOneTrue to read.
	/// </summary>
	private readonly StringWriter log = new StringWriter();
	private Scene scene;

	public GameTests()
	{
		// PlayerPrefs reloads whenever its file path differs from the one it last loaded, so the
		// values cached by an earlier test are dropped here.
		Debug.output = log;
		PlayerPrefs.file = prefs;
		// Fixes English so that text checks don't depend on the host's locale variables; the
		// German test sets its own language before building its scene.
		Application.systemLanguage = SystemLanguage.English;
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}

	private theschript game
	{
		get { return scene.game; }
	}

	/// <summary>
	/// Null means that nothing with this name exists, and the checks use that to mean the text is
	/// not shown.
	/// </summary>
	private static string Text(string name)
	{
		GameObject shown = GameObject.Find(name);
		return shown == null ? null : ((TextMesh)shown.GetComponent(typeof(TextMesh))).text;
	}

	/// <summary>
	/// Checks in steps of 0.1 s of game time and fails once the waited time reaches the limit, for
	/// example up to 3000 checks for the default 300 s.
	/// </summary>
	private void Until(Func<bool> done, float seconds = 300)
	{
		for (float waited = 0; !done(); waited += 0.1f)
		{
			Assert.True(waited < seconds, "the game did not get there in time");
			scene.Wait(0.1f);
		}
	}

	/// <summary>
	/// Clicks plus or minus once for each step between from and to. Here from is the value the test
	/// expects the counter to show, so Set("rounds", 3, 0) clicks minus three times even though the
	/// counter stops at its minimum.
	/// </summary>
	private void Set(string counter, int from, int to)
	{
		for (; from < to; from++)
		{
			scene.Click("board_plus_" + counter);
		}
		for (; from > to; from--)
		{
			scene.Click("board_minus_" + counter);
		}
	}

	// From the main menu to a running game; all players human unless computers are wanted.
	private void NewGame(int players, int rounds, int balls, bool computers)
	{
		scene.Click("board_mainmenue_newgame");
		scene.Wait(1);
		Set("players", game.playerscount, players);
		Set("rounds", game.playrounds, rounds);
		Set("balls", game.ballsperround, balls);
		scene.Click("board_start");
		scene.Wait(1);
		for (int k = 1; k < players && !computers; k++)
		{
			scene.Click("boardtextplayermode" + k);
		}
		scene.Click("board_start2");
	}

	// A straight throw down the middle as soon as a human has the ball.
	private void Throw(float x = 480, float dx = 0)
	{
		// Waits for gamemode 2, a ballstatus of 1, 2 or 6, and a current player with playermode 0.
		// actualplayer counts from 1, which is why 1 is subtracted.
		Until(() => game.gamemode == 2 && (game.ballstatus == 1 || game.ballstatus == 2 || game.ballstatus == 6) && game.playersarr[game.actualplayer - 1].playermode == 0);
		// The default x of 480 is half the stub's 960-pixel screen width, so the throw goes down
		// the middle.
		scene.Throw(x, dx);
	}

	private void PlayToResults(int throws)
	{
		for (int i = 0; i < throws; i++)
		{
			Throw();
		}
		// The results headline appearing is the sign that the game has ended.
		Until(() => Text("resultboardheadline") != null);
	}

	private void ToHighscoreAndMenu()
	{
		scene.Click("result_next_gotohighscore");
		scene.Wait(1);
		Assert.Contains("Highscore", Text("board_highscore_headline"));
		scene.Click("result_next_start");
		scene.Wait(1);
	}

	[Fact]
	public void MenuCountersKeepTheirLimitsAndStartLeadsToModesAndSkills()
	{
		scene = new Scene(50);
		Assert.Equal("New game", Text("board_mainmenue_newgame"));
		scene.Click("board_mainmenue_newgame");
		scene.Wait(1);
		// Players go from 1 down to 0, but the counter stays at 1; the next Set therefore starts
		// from 1 and clicks eleven times, and the counter stops at 9.
		Set("players", 1, 0);
		Set("players", 1, 12);
		Set("rounds", 3, 0);
		Assert.Equal(new[] { "9", "1" }, new[] { Text("board_playerscounter"), Text("board_roundscounter") });
		// Rounds go from 1 to 25 in 24 clicks but show 20, and balls go from 1 to 5 but show 3.
		Set("rounds", 1, 25);
		Set("balls", 1, 5);
		Assert.Equal(new[] { "20", "3" }, new[] { Text("board_roundscounter"), Text("board_ballscounter") });
		Set("players", 9, 2);
		scene.Click("board_start");
		scene.Wait(1);
		// The second player starts as a Computer at Beginner. The right arrow raises the skill,
		// and switching to Human removes the skill text.
		Assert.Equal(new[] { "Human", "Computer", "Beginner" }, new[] { Text("boardtextplayermode0"), Text("boardtextplayermode1"), Text("boardtextskill1") });
		scene.Click("boardtextskill_right1");
		Assert.Equal("Advanced", Text("boardtextskill1"));
		scene.Click("boardtextplayermode1");
		Assert.Equal("Human", Text("boardtextplayermode1"));
		Assert.Null(GameObject.Find("boardtextskill1"));
	}

	[Fact]
	public void TwoPlayersOneAComputerPlayTwoRounds()
	{
		scene = new Scene(50);
		NewGame(2, 2, 1, true);
		Until(() => game.gamemode == 2 && game.ballstatus == 1);
		scene.Throw(480, 0, 20);
		Assert.False(game.ballinrunmode);
		Assert.Equal(-61.67975f, game.objectInRun.transform.position.z);
		Throw();
		Throw(650, 45);
		Until(() => Text("resultboardheadline") != null);
		player human = Array.Find(game.playersarr, p => p.playermode == 0);
		player computer = Array.Find(game.playersarr, p => p.playermode == 1);
		Assert.Equal(new[] { 2, 7, 13, 1 }, new[] { human.playedrounds, human.hits, human.points, human.pumps });
		Assert.Equal(2, computer.playedrounds);
	}

	[Theory]
	[InlineData("k1", 1, 1, true, false, 14, 1, 0, 0)]
	[InlineData("k2 k3 k4 k5 k6 k7 k8 k9", 1, 1, true, false, 26, 0, 1, 0)]
	[InlineData("k1 k2 k3 k4 k5 k6 k7 k8 k9", 1, 1, true, false, 23, 0, 0, 0)]
	[InlineData("k1 k2 k3 k4 k5 k6 k7 k8 k9", 1, 2, true, false, 25, 0, 0, 0)]
	[InlineData("k1 k2 k3 k4 k5 k6 k7 k8 k9", 2, 3, true, false, 19, 0, 0, 0)]
	[InlineData("", 1, 1, false, true, -1, 0, 0, 1)]
	[InlineData("", 1, 2, false, true, -1, 0, 0, 1)]
	[InlineData("", 1, 1, true, true, 0, 0, 0, 0)]
	public void ScoringRules(string fallen, int ball, int balls, bool touchedpin, bool gutter, int points, int kings, int rings, int pumps)
	{
		scene = new Scene(50);
		game.addPlayer("P");
		game.ballsperround = balls;
		game.actualball = ball;
		game.fallenResultAll = game.fallenResult = fallen.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// wentPumpe is 0 when a pin was touched and 1 when none was.
		game.wentPumpe = touchedpin ? 0 : 1;
		game.hitrine = gutter;
		// True on the round's last ball or when all nine pins have fallen; for example, ball 1 of
		// 2 with nine pins down passes true.
		game.calcResultAndAddToPlayer(ball == balls || game.fallenResultAll.Length == 9);
		game.nextround();
		player p = game.playersarr[0];
		Assert.Equal(new[] { points, kings, rings, pumps }, new[] { p.points, p.kings, p.rings, p.pumps });
	}

	[Fact]
	public void HighscoreShowsAfterAGameAndKeepsItsTablesAfterARestart()
	{
		scene = new Scene(50);
		NewGame(1, 1, 1, false);
		PlayToResults(1);
		Assert.Equal("Results", Text("resultboardheadline"));
		ToHighscoreAndMenu();
		NewGame(1, 1, 2, false);
		PlayToResults(2);
		ToHighscoreAndMenu();
		// A new scene reads the same prefs file, which shows that the tables outlast a restart.
		scene = new Scene(50);
		scene.Click("board_mainmenue_highscore");
		scene.Wait(1);
		Assert.Equal(new[] { "Highscore (1 Ball)", "Player1" }, new[] { Text("board_highscore_headline"), Text("boardtextplayer0") });
		Assert.Equal(14.5f, game.highscorearray[0].score);
		// In the highscore view this button steps through the 1-, 2- and 3-ball tables in turn.
		scene.Click("result_next_highscore_internet");
		scene.Wait(1);
		Assert.Equal(new[] { "Highscore (2 Ball)", "Player1" }, new[] { Text("board_highscore_headline"), Text("boardtextplayer0") });
		scene.Click("result_next_highscore_internet");
		scene.Wait(1);
		Assert.Equal(new[] { "Highscore (3 Ball)", "No entries yet" }, new[] { Text("board_highscore_headline"), Text("board_highscore_noentrys") });
	}

	[Fact]
	public void ASecondGameFromTheMenuStartsFresh()
	{
		scene = new Scene(50);
		NewGame(1, 1, 2, false);
		PlayToResults(2);
		ToHighscoreAndMenu();
		NewGame(2, 1, 1, false);
		// Exactly nine pins and nine cleaners after a second game show that the first game's
		// objects were not left behind.
		Assert.Equal(9, GameObject.FindGameObjectsWithTag("Kegel").Length);
		Assert.Equal(9, GameObject.FindGameObjectsWithTag("cleaner").Length);
		Assert.Equal(new[] { 2, 1, 1, 1, 0 }, new[] { game.playersarr.Length, game.actualround, game.actualplayer, game.actualball, game.fallenResultAll.Length });
		Assert.Null(GameObject.Find("balltext"));
		PlayToResults(2);
		// Each player throws once down the middle and scores 14, as a single centre throw does in
		// the pause test.
		Assert.Equal(new[] { 14, 14 }, new[] { game.playersarr[0].points, game.playersarr[1].points });
	}

	[Fact]
	public void InfoShowsAndLeadsBackToTheMenu()
	{
		scene = new Scene(50);
		scene.Click("board_mainmenue_info");
		scene.Wait(1);
		Assert.NotNull(Text("board_info_1"));
		scene.Click("board_info_exit");
		scene.Wait(1);
		Assert.Null(Text("board_info_1"));
		Assert.Equal("New game", Text("board_mainmenue_newgame"));
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		scene = new Scene(50);
		scene.Click("board_mainmenue_quitgame");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void EscapeLeavesFullScreen()
	{
		scene = new Scene(50);
		scene.Escape();
		Assert.False(Screen.fullScreen);
	}

	[Fact]
	public void GermanSystemShowsGermanTextsUntilTheEnglishFlag()
	{
		Application.systemLanguage = SystemLanguage.German;
		scene = new Scene(50);
		Assert.Equal(new[] { "Neues Spiel", "a_2_ger" }, new[] { Text("board_mainmenue_newgame"), game.audio3.clip.name });
		scene.Click("flag_english");
		Assert.Equal(new[] { "New game", "a_2_eng" }, new[] { Text("board_mainmenue_newgame"), game.audio3.clip.name });
	}

	[Fact]
	public void DecorationsGoStepByStepAtALowFrameRate()
	{
		scene = new Scene(50);
		scene.Wait(11);
		Assert.NotNull(GameObject.Find("deko_arcade"));
		scene = new Scene(10);
		string[] decorations = { "deko_arcade", "deko_fastcomputer", "deko_middle", "deko_slow" };
		// At 10 frames per second each decoration gives way to the next. At 10.5 s the arcade is
		// gone and the fast-computer decoration shows, and every 2 s after that one more step
		// follows, until deko_slow is gone too.
		scene.Wait(10.5f);
		for (int i = 0; i < decorations.Length; i++)
		{
			Assert.Null(GameObject.Find(decorations[i]));
			if (i + 1 < decorations.Length)
			{
				Assert.NotNull(GameObject.Find(decorations[i + 1]));
			}
			scene.Wait(2);
		}
	}

	[Fact]
	public void CardDemoPrintsTrueOneTrue()
	{
		scene = new Scene(50);
		// StringWriter ends lines with Environment.NewLine, so three Debug.Log calls in a row
		// appear joined this way.
		Assert.Contains(string.Join(Environment.NewLine, "True", "1", "True"), log.ToString());
	}

	[Fact]
	public void PauseContinuesOrEndsTheGame()
	{
		scene = new Scene(50);
		NewGame(1, 1, 1, false);
		scene.Wait(1);
		scene.Press("||");
		Assert.Equal(new[] { "End game", "Continue", "Player1" }, new[] { Text("board_pause_line1"), Text("board_pause_line2"), Text("boardtextplayer0") });
		// While the pause board is shown, a throw must not start the ball; after Continue, the
		// same throw does.
		scene.Throw();
		Assert.False(game.ballinrunmode);
		scene.Click("board_pause_line2");
		Assert.Null(Text("board_pause_line1"));
		scene.Throw();
		Assert.True(game.ballinrunmode);
		scene.Press("||");
		scene.Click("board_pause_line1");
		scene.Wait(1);
		Assert.Equal("New game", Text("board_mainmenue_newgame"));
		NewGame(1, 1, 1, false);
		Assert.Equal(9, GameObject.FindGameObjectsWithTag("Kegel").Length);
		PlayToResults(1);
		Assert.Equal(14, game.playersarr[0].points);
	}

	private void Rename(string name)
	{
		scene.Click("boardtextplayer0");
		// Ten backspaces clear a default name such as "Player1", which has seven characters,
		// before the new name is typed.
		scene.Type(new string('\b', 10) + name);
		scene.Press("OK");
		Assert.Equal(name, Text("boardtextplayer0"));
	}

	[Fact]
	public void PlayersAreRenamedInTheModesTheResultsAndTheHighscore()
	{
		scene = new Scene(50);
		scene.Click("board_mainmenue_newgame");
		scene.Wait(1);
		Set("rounds", 3, 1);
		scene.Click("board_start");
		scene.Wait(1);
		scene.Click("boardtextplayer0");
		scene.Click("board_start2");
		// While the name dialog is open, board_start2 must not start play.
		Assert.NotEqual(2, game.gamemode);
		scene.Press("Player1");
		scene.Type(new string('\b', 10) + "Anna");
		scene.Press("OK");
		Assert.Equal("Anna", Text("boardtextplayer0"));
		scene.Click("board_start2");
		Assert.Equal("Anna", Text("playernametext"));
		PlayToResults(1);
		Rename("Bert");
		scene.Click("result_next_gotohighscore");
		scene.Wait(1);
		Rename("Cleo");
		scene = new Scene(50);
		scene.Click("board_mainmenue_highscore");
		scene.Wait(1);
		Assert.Equal("Cleo", Text("boardtextplayer0"));
		Rename("Dora");
		scene = new Scene(50);
		// The entry keeps the one round set earlier, going from 3 to 1, through a rename and two
		// restarts.
		Assert.Equal(1, game.highscorearray[0].playedrounds);
	}

	private static int ProxyPort()
	{
		// Port 0 lets the system pick a free port. It is released right away so that a
		// HighscoreServer can bind it later, and because it is set in a static initializer,
		// http_proxy is in place before any test runs the game.
		System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		free.Start();
		int found = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + found);
		return found;
	}

	private string Label()
	{
		// The text of the first GUI control whose kind is "label".
		return GUI.controls.Find(c => c.kind == "label").text;
	}

	private void ToUploadDialog()
	{
		scene.Click("result_next_gotohighscore");
		scene.Wait(1);
		scene.Click("result_next_highscore_internet");
		Assert.Equal("Press Upload to send your results.", Label());
	}

	[Fact]
	public async System.Threading.Tasks.Task UploadSendsTheNamedPlayersOnceAndShowsTheirPlaces()
	{
		HighscoreServer server = new HighscoreServer(port);
		try
		{
			scene = new Scene(50);
			NewGame(2, 1, 1, false);
			Throw();
			// The second player throws 40 pixels off centre, so the scores differ. The server
			// ranks by counting strictly higher scores, so the centre thrower, Anna, gets place 1
			// and the other place 2.
			Throw(440);
			Until(() => Text("resultboardheadline") != null);
			ToUploadDialog();
			scene.Press("Player1");
			scene.Type(new string('\b', 10) + "Anna");
			scene.Press("Upload");
			scene.Wait(1);
			Assert.Equal("Done. Your places:", Label());
			player anna = Array.Find(game.playersarr, p => p.nickname == "Anna");
			player other = Array.Find(game.playersarr, p => p.nickname == "Player2");
			Assert.Equal(new[] { 1, 2 }, new[] { anna.highscorepos, other.highscorepos });
			// A second press must not send again. A direct score of 0 gets place 3, meaning two
			// entries are above it, whereas a repeated upload would make it place 5.
			scene.Press("Upload");
			scene.Wait(1);
			string place = await new System.Net.Http.HttpClient().GetStringAsync("http://127.0.0.1:" + port + "/hs.php?score=0&ballsperround=1");
			Assert.Equal("3", place);
			scene.Press("OK");
			scene.Click("result_next_start");
			scene.Wait(1);
			Assert.Equal("New game", Text("board_mainmenue_newgame"));
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void AFailedUploadIsShownAndTheGameGoesOn()
	{
		// No HighscoreServer is started in this test, so the upload through the proxy port gets no
		// answer from one and the failure is shown.
		scene = new Scene(50);
		NewGame(1, 1, 1, false);
		PlayToResults(1);
		ToUploadDialog();
		scene.Press("Upload");
		scene.Wait(1);
		Assert.Equal("The upload failed.", Label());
		scene.Press("OK");
		scene.Click("result_next_start");
		scene.Wait(1);
		Assert.Equal("New game", Text("board_mainmenue_newgame"));
	}
}
