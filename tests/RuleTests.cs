/*
 * Exercises the game's stage select, world switching, All Play saving and unlocks, time over,
 * share text, key layouts, cameras, hazards and music by driving whole scenes through the Play
 * harness. Each test first sets the static fields and PlayerPrefs keys the scripts read, then
 * calls Load, because Load runs the scene's first frame and a one-line input at once, and the
 * scripts can act on those values then. The tests then type keys and waits, and check the loaded
 * scene, which named objects exist, label text and the recorded engine events.
 */
using System.Net;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, related cases grouped.
public class RuleTests : Play
{
	[Fact]
	public void StageSelectCursorIsCappedAtFiveItemsAndFallsBackToTheFirst()
	{
		// Starting at 4 with nothing saved, loading drops the cursor back to 1.
		taitoru.iti = 4;
		Load("StageA");
		Assert.Equal(1, taitoru.iti);
		Assert.True(Shown("Buttonn1"));
		for (int i = 1; i <= 5; i++)
		{
			PlayerPrefs.SetInt("ScoreA" + i, 30);
		}
		Load("StageA");
		// With all five scores saved, up from 1 wraps to 5 and down from 5 wraps back to 1.
		Type("up");
		Assert.Equal(5, taitoru.iti);
		Assert.True(Shown("Buttonn3"));
		Type("down");
		Assert.Equal(1, taitoru.iti);
	}

	[Fact]
	public void StageSelectBackReturnsToTheTitleUnlessAStageWasChosen()
	{
		taitoru.iti = 1;
		Load("StageA");
		// After z picks a stage, the later x does not return to the title.
		Type("z", "x", "0.5");
		Assert.Equal("Stage1-1", Application.loadedLevelName);
		Load("StageA");
		Type("x", "0.2");
		Assert.Equal("taitoru", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("StageA", "ura1deru", "right", "StageAura")]
	[InlineData("StageA", "ScoreA4", "left", "StageB")]
	[InlineData("StageA", "ScoreA4 ura3deru", "left", "StageCura")]
	[InlineData("StageB", "ScoreA4 ScoreB4", "right", "StageC")]
	[InlineData("StageB", "ScoreA4 ura1deru", "left", "StageAura")]
	[InlineData("StageC", "ScoreA4 ScoreC4", "right", "StageA")]
	[InlineData("StageA", "ScoreB4", "right", "StageA")]
	public void WorldSwitchingFollowsTheUnlockFlags(string scene, string flags, string key, string expected)
	{
		// Flags are space separated and each is stored as 1. The last row shows that ScoreB4
		// without ScoreA4 leaves right on StageA.
		foreach (string flag in flags.Split(' '))
		{
			PlayerPrefs.SetInt(flag, 1);
		}
		Load(scene);
		Type(key, "0.3");
		Assert.Equal(expected, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(40, false)]
	[InlineData(60, true)]
	[InlineData(0, true)]
	public void AllPlaySavesTheRunUnderTheFifthKeyOnlyWhenFasterOrFirst(int saved, bool faster)
	{
		// A saved 0 counts as no time yet, so it is replaced like 60 is, while 40 beats the new
		// run and stays.
		PlayerPrefs.SetInt("ScoreA5", saved);
		taitoru.toosi = 1;
		taitoru.timekei = 50;
		Load("Stage1-4");
		Clear();
		// The run goes only under the fifth key; ScoreA4 stays unset.
		Assert.Equal(0, PlayerPrefs.GetInt("ScoreA4"));
		if (faster)
		{
			// The range allows for frames that tick past the starting 50.
			Assert.InRange(PlayerPrefs.GetInt("ScoreA5"), 50, 51);
			Assert.Equal("Higeh Score!", Text("Texthigth"));
		}
		else
		{
			Assert.Equal(saved, PlayerPrefs.GetInt("ScoreA5"));
			Assert.Equal("", Text("Texthigth"));
		}
	}

	[Theory]
	[InlineData(0, "Stage1-4", "ura1deru")]
	[InlineData(2, "Stage2-4", "ura2deru")]
	[InlineData(4, "Stage3-4", "ura3deru")]
	public void ClearingAWorldInAllPlayUnlocksItsUraWorldOnce(int world, string stage, string flag)
	{
		BGM.playsuteji = world;
		taitoru.toosi = 1;
		Load(stage);
		Clear();
		Assert.Equal(1, PlayerPrefs.GetInt(flag));
		Assert.True(Shown("deru"));
		Assert.True(Shown("gaido2"));
		Assert.False(Shown("gaido"));
		// On a second clear the unlock is already set, so the plain clear panel shows and deru
		// does not.
		Load(stage);
		Clear();
		Assert.True(Shown("kuriaPanel"));
		Assert.False(Shown("deru"));
	}

	[Fact]
	public void AllPlayGoesOnToTheNextStageWithItsTimeCarried()
	{
		for (int i = 1; i <= 4; i++)
		{
			PlayerPrefs.SetInt("ScoreA" + i, 30);
		}
		taitoru.iti = 1;
		Load("StageA");
		Type("up", "z", "0.5");
		Assert.Equal("Stage1-1", Application.loadedLevelName);
		// Set after the stage loads, so the carried time starts from 20. ScoreA1 keeps its 30
		// because the run does not write per-stage scores.
		taitoru.timekei = 20;
		Type("right 0.6", "right+z", "right 2.3", "0.5");
		Assert.Equal("Stage1-2", Application.loadedLevelName);
		Assert.Equal("Time 00:39", Text("TaimeLabel"));
		Assert.Equal(30, PlayerPrefs.GetInt("ScoreA1"));
	}

	[Fact]
	public void TimeOverRefusesRetryAndNextButReturnsToTheStageSelect()
	{
		taitoru.toosi = 1;
		// Starting at 60 puts the stage into time over on its first frame.
		taitoru.timekei = 60;
		Load("Stage1-2");
		Assert.Equal(1, jikann.timeover);
		// Left and right are refused: no text is shown and the scene stays.
		Type("left", "1", "right", "1");
		Assert.DoesNotContain(events, e => e.StartsWith("show text"));
		Assert.Equal("Stage1-2", Application.loadedLevelName);
		Type("down", "1");
		Assert.Equal("StageA", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Stage1-4", "Stage2-1", 2)]
	[InlineData("Stage2-4", "Stage3-1", 4)]
	public void NextFromAWorldsLastStageGoesToTheNextWorld(string stage, string next, int world)
	{
		taitoru.iti = 3;
		Load(stage);
		Clear();
		Type("right", "1");
		Assert.Equal(next, Application.loadedLevelName);
		Assert.Equal(world, BGM.playsuteji);
		// Moving on to the next world also resets the cursor from 3 to 1.
		Assert.Equal(1, taitoru.iti);
	}

	[Theory]
	[InlineData(1, 60, 0, "Stage1-2", "Stage1-2まで到達！（All Playモード）")]
	[InlineData(1, 0, 0, "Stage1-4", "ワールド１のAll Playモードを")]
	[InlineData(0, 0, 1, "UraStage1-1", "UraStage1-1を")]
	[InlineData(0, 0, 1, "UraStage1-1", "でクリアしたよ！＜裏＞【タイム 00:0")]
	[InlineData(0, 0, 0, "Stage1-1", "でクリアしたよ！ 【タイム 00:0")]
	public void ShareTextTellsTimeOverWorldClearOrUra(int toosi, int timekei, int world, string stage, string text)
	{
		taitoru.toosi = toosi;
		taitoru.timekei = timekei;
		BGM.playsuteji = world;
		Load(stage);
		// The timekei 60 row skips Clear because that stage is already over.
		if (timekei < 60)
		{
			Clear();
		}
		Type("up", "1");
		string url = events.Find(e => e.StartsWith("url http://twitter.com/intent/tweet?text="));
		// The link is decoded so that the expected Japanese text can be matched.
		Assert.Contains(text, WebUtility.UrlDecode(url));
	}

	[Theory]
	[InlineData(0, "z", "x")]
	[InlineData(1, "x", "z")]
	public void KeyLayoutSwapsJumpAndDash(int kiisuta, string jump, string dash)
	{
		PlayerPrefs.SetInt("kiisuta", kiisuta);
		Load("Stage1-1");
		Type(jump, "0.2");
		// The jump key rises above 1 without moving sideways. After a one-second wait to land, the
		// dash key moves past 2 along the ground.
		Assert.True(Player().position.y > 1);
		Assert.Equal(0, Player().position.x);
		Type("1", dash, "0.3");
		Assert.True(Player().position.x > 2);
		Assert.Equal(0, Player().position.y);
	}

	[Fact]
	public void UniformCharacterJumpsHighOnTheDashKey()
	{
		// With taipu 1, x makes a high jump and spawns the jump effect instead of dashing.
		BGM.taipu = 1;
		Load("Stage1-1");
		Type("x", "0.5");
		Assert.True(Player().position.y > 5);
		Assert.Equal(0, Player().position.x);
		Assert.Contains(Engine.objects, o => o.name == "jump(Clone)");
	}

	[Fact]
	public void CamerasFollowTheChosenCharacterAndThePlatformSwings()
	{
		Load("Stage1-1");
		float yuka = GameObject.Find("UgokuYuka").transform.position.x;
		Type("right 1");
		Vector3 player = Player().position;
		// The main camera trails the player by at least half a unit, while kamera keeps a fixed
		// offset of 0, 6 from the player.
		Assert.InRange(GameObject.Find("Main Camera").transform.position.x, 2, player.x - 0.5f);
		Vector3 kept = GameObject.Find("kamera").transform.position - player;
		Assert.Equal(0, kept.x, 3);
		Assert.Equal(6, kept.y, 3);
		Assert.NotEqual(yuka, GameObject.Find("UgokuYuka").transform.position.x);
	}

	[Fact]
	public void TriggerHazardKillsToo()
	{
		Load("Stage1-1");
		// Disabling toge leaves only the trigger hazard to kill the player.
		GameObject.Find("toge").SetActive(false);
		Type("right 1.3", "0.5");
		Assert.Contains("animate player sibou", events);
		// One scene event comes from the first load and one from the restart after death.
		Assert.Equal(2, events.FindAll(e => e == "scene Stage1-1").Count);
	}

	[Theory]
	[InlineData("StageBura", 1)]
	[InlineData("Stage1-3", 5)]
	[InlineData("Stage2-2", 8)]
	[InlineData("Stage3-1", 9)]
	[InlineData("UraStage2-3", 7)]
	[InlineData("UraStage3-4", 4)]
	public void EachSceneStartsItsOwnTrack(string scene, int track)
	{
		Load(scene);
		Assert.Contains("play BGM(Clone) " + track, events);
	}
}
