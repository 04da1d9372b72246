/*
 * Tests each job of the game by loading a scene built by Scenes, typing input lines and checking
 * the printed event lines, label texts, shown objects, saved values and positions. PlayerPrefs
 * values and static fields such as taitoru.iti are set before a load to set up a case. Event lines
 * follow the stubs' formats: "play NAME N", "show NAME", "scene NAME", "url …" and "animate NAME
 * …".
 */
using System.Net;
using System.Threading;
using UnityEngine;
using Xunit;

// One test for each job of the game, typed at the host's own scenes.
public class JobTests : Play
{
	[Fact]
	public void TitleLoadsWithItsMusicHighScoreAndSavedCharacter()
	{
		Load("taitoru");
		Assert.Contains("play BGM(Clone) 1", events);
		Assert.Equal("High Score : 0m", Text("highScoreLabel"));
		Assert.True(Shown("kyarasere"));
		Assert.False(Shown("kyarasere2"));
	}

	[Fact]
	public void TitleCursorWrapsOverFourItems()
	{
		Load("taitoru");
		Type("up");
		// From the first item, one "up" wraps the cursor to the fourth.
		Assert.Equal(4, taitoru.iti);
		Assert.True(Shown("Buttonn4b"));
		Assert.False(Shown("Buttonn1b"));
		// "s" counts as down, because the Input stub's Vertical axis reads it.
		Type("s");
		Assert.Equal(1, taitoru.iti);
		Assert.True(Shown("Buttonn1b"));
		Assert.False(Shown("Buttonn4b"));
	}

	[Fact]
	public void CharacterChoiceIsSavedRestoredAndFollowed()
	{
		Load("taitoru");
		Type("right");
		Assert.Equal(1, PlayerPrefs.GetInt("taipuHozonn"));
		// The saved value must bring the choice back when the title loads again, because the
		// static is reset here.
		BGM.taipu = 0;
		Load("taitoru");
		Assert.True(Shown("kyarasere2"));
		Load("Stage1-1");
		Type("right 1");
		Assert.False(Shown("player"));
		// With the first character hidden, the camera follows the second one more than 3 units to
		// the right.
		Assert.True(GameObject.Find("Main Camera").transform.position.x > 3);
	}

	[Theory]
	[InlineData("0", "scene StageA")]
	[InlineData("down", "scene settei")]
	[InlineData("down;down", "quit")]
	[InlineData("up", "url http://www.amazon.co.jp/")]
	public void TitleConfirmOpensTheItem(string moves, string result)
	{
		Load("taitoru");
		Type(moves.Split(';'));
		// A lone number holds no key for that many seconds, which gives a delayed action time to
		// finish.
		Type("z", "0.5");
		Assert.True(Saw(result));
	}

	[Fact]
	public void ShareButtonOpensTheShareUrl()
	{
		Load("taitoru");
		Type("click OnStartButtonClicked");
		string url = events.Find(e => e.StartsWith("url http://twitter.com/intent/tweet?text="));
		// The event holds an escaped query string, so it is decoded before the text is checked.
		Assert.Contains(" http://game-site.example/SUW.html #", WebUtility.UrlDecode(url));
	}

	[Fact]
	public void SettingsToggleTheKeyLayoutAndGoBack()
	{
		Load("settei");
		Type("z");
		Assert.Equal(1, PlayerPrefs.GetInt("kiisuta"));
		Assert.True(Shown("Buttonn1b"));
		Assert.False(Shown("Buttonn1"));
		Type("return");
		Assert.Equal(0, PlayerPrefs.GetInt("kiisuta"));
		Assert.True(Shown("Buttonn2"));
		Assert.False(Shown("Buttonn2b"));
		Type("escape", "0.2");
		Assert.Equal("taitoru", Application.loadedLevelName);
	}

	[Fact]
	public void StageSelectShowsBestTimesUnlocksRowsAndStartsTheLevel()
	{
		PlayerPrefs.SetInt("ScoreA1", 70);
		PlayerPrefs.SetInt("ScoreA2", 6000);
		taitoru.iti = 1;
		Load("StageA");
		// 70 seconds shows as 01:10, and 6000 seconds shows as 100:00 because 6000 / 60 = 100
		// minutes. Stage three has no saved time, so it shows 00:00.
		Assert.Equal("　１-１　　　Time 01:10", Text("sukoa1"));
		Assert.Equal("　１-２　　　Time 100:00", Text("sukoa2"));
		Assert.Equal("　１-３　　　Time 00:00", Text("sukoa3"));
		Assert.True(Shown("Score.Buttonn1b"));
		Assert.False(Shown("Score.Buttonn2"));
		// Three downs bring the cursor back to 1, so it moves over three rows here. Two more reach
		// the third row, and confirming loads Stage1-3.
		Type("down", "down", "down");
		Assert.Equal(1, taitoru.iti);
		Type("down", "down", "z", "0.5");
		Assert.Equal("Stage1-3", Application.loadedLevelName);
	}

	[Fact]
	public void UnlockedWorldsSwitchByArrowsAndTheUraButton()
	{
		PlayerPrefs.SetInt("ScoreA4", 30);
		Load("StageA");
		Assert.True(Shown("Score.Buttonn3"));
		// The same click switches from StageA to StageAura and back.
		Type("click koumoku", "0");
		Assert.Equal("StageAura", Application.loadedLevelName);
		Type("click koumoku", "0");
		Assert.Equal("StageA", Application.loadedLevelName);
		Type("right", "0.3");
		Assert.Equal("StageB", Application.loadedLevelName);
	}

	[Fact]
	public void CharacterRunsFacesJumpsAndDashesWithEffects()
	{
		Load("Stage1-1");
		Type("right 0.3");
		Transform player = Player();
		Assert.True(player.position.x > 1.5f);
		Assert.True(player.TransformDirection(new Vector3(0, 0, 1)).x > 0.9f);
		float x = player.position.x;
		Type("x");
		// The fifth of the seven sources on the character.
		Assert.Contains("play player 5", events);
		Assert.Contains(Engine.objects, o => o.name == "hasiru(Clone)");
		Type("1");
		Assert.True(player.position.x > x + 2);
		// After one more second the run effect's copy is gone, which is longer than its 0.5 second
		// duration.
		Assert.DoesNotContain(Engine.objects, o => o.name == "hasiru(Clone)");
		Type("z", "0.2");
		Assert.True(player.position.y > 1);
		Type("1", "down");
		Assert.True(player.TransformDirection(new Vector3(0, 0, 1)).z < -0.9f);
		Type("up");
		Assert.True(player.TransformDirection(new Vector3(0, 0, 1)).z > 0.9f);
	}

	[Fact]
	public void RunningIntoTheHazardKillsAndRestartsTheLevel()
	{
		Load("Stage1-1");
		// The solid hazard's left side is at x 6.5. The two scene events are the first load and
		// the restart after dying.
		Type("right 0.9", "0.5");
		Assert.Contains("animate player sibou", events);
		Assert.Contains("play BGM(Clone) 2", events);
		Assert.Equal(2, events.FindAll(e => e == "scene Stage1-1").Count);
		Assert.Equal(0, Player().position.x);
	}

	[Fact]
	public void GoalShowsTheClearPanelAndSavesALowerBestTime()
	{
		PlayerPrefs.SetInt("ScoreA1", 100);
		Load("Stage1-1");
		// The goal's push carries the character into a trigger hazard: the clear holds.
		GameObject.Find("ana").transform.position = new Vector3(24, 0.5f, 0);
		Clear();
		Assert.Contains("animate player kuria", events);
		Assert.DoesNotContain("animate player sibou", events);
		Assert.Single(events, "scene Stage1-1");
		Assert.True(Shown("kuriaPanel"));
		Assert.Equal("Higeh Score!", Text("Texthigth"));
		Assert.True(PlayerPrefs.GetInt("ScoreA1") < 100);
	}

	[Fact]
	public void LevelClockCountsWallClockSecondsAndAllPlayCountsDown()
	{
		Load("Stage1-1");
		Assert.Equal("Time 00:00", Text("TaimeLabel"));
		// Sleeps for real time, because the level clock reads the wall clock and not Time.time.
		Thread.Sleep(1000);
		Type("0");
		Assert.Equal("Time 00:01", Text("TaimeLabel"));
		taitoru.toosi = 1;
		taitoru.timekei = 50;
		Load("Stage1-2");
		// With taitoru.toosi at 1 the label depends on taitoru.timekei: 50 shows 00:09, and 60
		// shows gameoba with the stage reached.
		Assert.Equal("Time 00:09", Text("TaimeLabel"));
		taitoru.timekei = 60;
		Type("0");
		Assert.True(Shown("gameoba"));
		Assert.Equal("Stage1-2まで到達！", Text("TaimeLabel3"));
	}

	[Theory]
	[InlineData("left", "text2", "scene Stage1-1")]
	[InlineData("right", "text1", "scene Stage1-2")]
	[InlineData("up", "text3", "url http://twitter.com/intent/tweet?text=")]
	[InlineData("down", "text4", "scene StageA")]
	public void ClearMenuFlashesTheChoiceThenActs(string key, string text, string result)
	{
		Load("Stage1-1");
		Clear();
		events.Clear();
		Type(key, "1");
		int hidden = events.IndexOf("hide " + text);
		// The choice's text must show and then hide before its action appears.
		Assert.InRange(events.IndexOf("show " + text), 0, hidden - 1);
		Assert.True(events.FindIndex(e => e.StartsWith(result)) > hidden);
	}

	[Theory]
	[InlineData("escape", "Stage1-3")]
	[InlineData("backspace", "StageA")]
	public void PauseKeysRestartOrGiveUp(string key, string scene)
	{
		Load("Stage1-3");
		events.Clear();
		Type(key, "0.5");
		Assert.Equal("scene " + scene, events.Find(e => e.StartsWith("scene ")));
	}

	[Fact]
	public void OneMusicObjectLivesAcrossScenesAndEachStartsItsTrack()
	{
		Load("taitoru");
		Type("z", "0.5", "z", "0.5");
		Assert.Equal("Stage1-1", Application.loadedLevelName);
		// The music object is kept across loads and only one copy exists; the title's first track
		// stops before the level's fifth plays.
		Assert.Single(Engine.objects, o => o.name == "BGM(Clone)");
		Assert.True(events.IndexOf("stop BGM(Clone) 1") < events.IndexOf("play BGM(Clone) 5"));
		Clear();
		Assert.Contains("stop BGM(Clone) 5", events);
	}

	[Fact]
	public void TitleCameraTurnsWithTheAxes()
	{
		Load("taitoru");
		Type("right 0.5");
		Vector3 forward = GameObject.Find("Main Camera").transform.TransformDirection(new Vector3(0, 0, 1));
		// Forward x is the sine of the turn about y, so 0.45 to 0.55 means a turn of about 27 to
		// 33 degrees.
		Assert.InRange(forward.x, 0.45f, 0.55f);
	}
}
