/*
 * Checks a round of level 1: score and lives, the win and lose screens, and the pause menu. Each
 * test enters a level through Enter and reports collisions with hit commands. Some tests write
 * Stt.score and Stt.life directly to force an outcome. Win reads back the stars stored under
 * CSDL.keymap plus the level.
 */
using UnityEngine;
using Xunit;

public class ScoreAndLivesTests : Play
{
	[Fact]
	public void ScoreRisesEveryHalfSecondOnlyWhileTheBallRuns()
	{
		Enter(1);
		Run("wait 2");
		Assert.Equal(0, Stt.score);
		Run("tap button_go", "wait 2");
		// Two seconds at one point per half second gives 4.
		Assert.Equal(4, Stt.score);
		Assert.Equal("4/5", Find("score").GetComponent<GUIText>().text);
	}

	[Fact]
	public void LosingALifeBlowsUpTheItemsAndPutsBallAndPaddleBack()
	{
		Enter(1);
		Run("drag 2", "tap button_go");
		Spawn("Prefabs/qua/cachua0", 0, 2);
		// A ball hit on thanhduoi costs a life. After the earlier drag to 2, the paddle and the
		// ball must both be back at x 0.
		Run("hit Ball thanhduoi");
		Assert.Equal(2, Stt.life);
		Assert.False(Stt.runGame);
		Assert.Null(Find("cachua0(Clone)"));
		Assert.Null(Find("life3"));
		Assert.NotNull(Find("button_go"));
		Assert.Equal(0, Find("Tamchan").transform.position.x, 3);
		Assert.Equal(0, Find("Ball").transform.position.x, 3);
		Assert.Null(Find("btnLose"));
	}

	[Fact]
	public void TheLastLifeShowsTheLoseScreenWhoseButtonOpensLevelSelect()
	{
		Enter(1);
		// Two lives are lost with a go tap before each, and the third go leaves the ball running
		// for the last loss.
		Run("tap button_go", "hit Ball thanhduoi", "tap button_go", "hit Ball thanhduoi", "tap button_go");
		Assert.Equal(1, Stt.life);
		string lost = Run("hit Ball thanhduoi");
		Assert.Equal(0, Stt.life);
		Assert.Contains("sound: lose", lost);
		Assert.Null(Find("button_go"));
		Assert.Null(Find("life1"));
		Run("tap btnLose");
		Assert.Equal("SelectMapGame", Scene);
	}

	[Fact]
	public void InterstitialIsLoadedAtTheLevelsStartAndShownOnLosing()
	{
		Enter(1);
		Assert.Contains("ad: interstitial interstitial-placeholder loaded", Printed);
		// Setting life to 1 makes this single loss the last one.
		Stt.life = 1;
		Assert.Contains("ad: interstitial interstitial-placeholder shown", Run("hit Ball thanhduoi"));
	}
}

public class WinTests : Play
{
	/// <summary>
	/// AllBricks names every stage that is itself hit, including the clones left by the first hits.
	/// </summary>
	void BreakAllBricks()
	{
		Run("tap button_go");
		foreach (string brick in AllBricks.Split(' ')) {
			Run("hit Ball " + brick);
		}
	}

	// Breaks every brick of the level, then presses the win button with that score and those lives.
	int Win(int level, int score, int life)
	{
		Enter(level);
		BreakAllBricks();
		Run("wait 0.1");
		Assert.NotNull(Find("btnWin"));
		// Score and lives are set after the bricks are gone and before the win button is tapped,
		// so the stored stars follow these values.
		Stt.score = score;
		Stt.life = life;
		Run("tap btnWin");
		Assert.Equal("SelectMapGame", Scene);
		return PlayerPrefs.GetInt(CSDL.keymap + level);
	}

	[Fact]
	public void WinningShowsFireworksAndTheButtonSavesStarsAndUnlocksTheNextLevel()
	{
		Enter(1);
		BreakAllBricks();
		string won = Run("wait 0.5");
		Assert.Contains("sound: fireworks", won);
		Assert.Null(Find("Ball"));
		Assert.Null(Find("Tamchan"));
		Run("tap btnWin");
		Assert.Equal(2, PlayerPrefs.GetInt(CSDL.keyMaxLevel));
		Assert.False(LevelButton(2).objLock.activeSelf);
		Assert.True(LevelButton(1).lstStar[0].activeSelf);
	}

	[Fact]
	public void StarsAreForTheWinTheScoreTargetAndAllThreeLives()
	{
		// Level 1's target is 500. With 2 lives, 499 earns only the win star and 500 adds one.
		// Three lives add one even with no score. At level 2, 1000 with 3 lives earns all three.
		Assert.Equal(1, Win(1, 499, 2));
		Assert.Equal(2, Win(1, 500, 2));
		Assert.Equal(2, Win(1, 0, 3));
		Assert.Equal(3, Win(2, 1000, 3));
		// The target grows 500 a level up to 3000.
		Assert.Equal(1, Win(6, 2999, 1));
		Assert.Equal(2, Win(7, 3000, 1));
	}

	[Fact]
	public void OnlyWinningTheHighestLevelUnlocksTheNext()
	{
		// Enter first raises the stored highest level to 3, so winning level 3 opens 4, and
		// winning level 1 afterwards leaves it at 4.
		Win(3, 0, 3);
		Assert.Equal(4, PlayerPrefs.GetInt(CSDL.keyMaxLevel));
		Win(1, 0, 3);
		Assert.Equal(4, PlayerPrefs.GetInt(CSDL.keyMaxLevel));
	}
}

public class PauseTests : Play
{
	[Fact]
	public void PauseFreezesTimeAndResumeGoesOnWithTheGameplayMusic()
	{
		Enter(1);
		Run("tap button_go", "tap btnpause");
		Assert.True(Stt.pauseGame);
		// With the time scale at 0 the ball stays put: its y after a second's wait must match.
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("btnresume"));
		float y = Find("Ball").transform.position.y;
		Assert.Contains("sounds playing: \n", Run("wait 1", "show"));
		Assert.Equal(y, Find("Ball").transform.position.y);
		Assert.Contains("sound: music_play", Run("tap btnresume"));
		Assert.False(Stt.pauseGame);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("btnresume"));
	}

	[Fact]
	public void QuitAsksFirstAndNoReturnsToThePauseMenu()
	{
		Enter(1);
		// Escape opens the pause menu, and its quit button replaces the resume button with a
		// yes/no question.
		Run("key Escape", "tap btnquit");
		Assert.Null(Find("btnresume"));
		Run("tap btnno");
		Assert.NotNull(Find("btnresume"));
		Assert.Equal("maplevel1", Scene);
		Run("tap btnquit", "tap btnyes");
		Assert.Equal("SelectMapGame", Scene);
	}

	[Fact]
	public void GoingToTheBackgroundPauses()
	{
		Enter(1);
		Run("tap button_go", "background");
		Assert.True(Stt.pauseGame);
		Assert.NotNull(Find("btnresume"));
	}

	[Fact]
	public void PauseButtonIsIgnoredWhileTheBallWaitsOnThePaddle()
	{
		Enter(1);
		// After losing a life the ball waits on the paddle again, and a pause tap then leaves the
		// game unpaused.
		Run("tap button_go", "hit Ball thanhduoi", "tap btnpause");
		Assert.False(Stt.pauseGame);
		Assert.Null(Find("btnresume"));
	}
}
