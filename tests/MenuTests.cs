/*
 * Checks the start menu on a fresh save: default preferences and music on first start, the sound
 * toggle, new game with its yes/no panel, continue, share and exit. Buttons are pressed through
 * host call commands. Sounds and shares are read from the printed output.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstStartSeedsDefaultsAndPlaysTheMenuMusic()
	{
		Assert.Equal("startGame", Scene);
		Assert.Contains("sound: music_menu volume 1", Printed);
		Assert.Equal(1, PlayerPrefs.GetInt(CSDL.keyMaxLevel));
		Assert.Equal(1, PlayerPrefs.GetInt(CSDL.volume));
		Assert.True(Find("ToggleSound").GetComponent<Toggle>().isOn);
	}

	[Fact]
	public void SoundToggleSilencesAndBringsBackTheMusic()
	{
		Run("call Canvas ButtonToggleSound");
		Assert.Equal(0, PlayerPrefs.GetInt(CSDL.volume));
		Assert.False(Find("ToggleSound").GetComponent<Toggle>().isOn);
		// An empty list after "sounds playing:" shows that the toggle stopped the music.
		Assert.Contains("sounds playing: \n", Run("show"));
		Assert.Contains("sound: music_menu volume 1", Run("call Canvas ButtonToggleSound"));
		Assert.True(Find("ToggleSound").GetComponent<Toggle>().isOn);
	}

	[Fact]
	public void SoundToggleLeavesAnyOtherVolumeAlone()
	{
		PlayerPrefs.SetInt(CSDL.volume, 2);
		Run("call Canvas ButtonToggleSound");
		Assert.Equal(2, PlayerPrefs.GetInt(CSDL.volume));
	}

	[Fact]
	public void NewGameResetsProgressOnlyWhenAnsweredYes()
	{
		PlayerPrefs.SetInt(CSDL.keyMaxLevel, 5);
		PlayerPrefs.SetInt(CSDL.keymap + 1, 3);
		Run("call Canvas ButtonNewGame");
		Assert.Equal("DATA CREATE NEW!!!", Find("Message").GetComponent<Text>().text);
		// Answering no closes the panel and keeps both the scene and the saved progress.
		Run("call PanelYesNo ButtonNo");
		Assert.Null(Find("PanelYesNo"));
		Assert.Equal("startGame", Scene);
		Assert.Equal(5, PlayerPrefs.GetInt(CSDL.keyMaxLevel));
		Run("call Canvas ButtonNewGame", "call PanelYesNo ButtonYes");
		Assert.Equal("SelectMapGame", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt(CSDL.keyMaxLevel));
		// Yes resets the highest level to 1 and clears level 1's stars to 0, then opens level
		// select.
		Assert.Equal(0, PlayerPrefs.GetInt(CSDL.keymap + 1));
	}

	[Fact]
	public void ContinueShowsTheProgressOfAnEarlierStart()
	{
		PlayerPrefs.SetInt(CSDL.keyMaxLevel, 2);
		PlayerPrefs.SetInt(CSDL.keymap + 1, 2);
		// Starting the host again on the same folder reads the preferences set above, as an
		// earlier run would leave them.
		Host.Start(save);
		Run("call Canvas ButtonContinues");
		Assert.Equal("SelectMapGame", Scene);
		Assert.False(LevelButton(2).objLock.activeSelf);
		// Two stored stars for level 1 light the first two of its three star objects.
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(LevelButton(1).lstStar, s => s.activeSelf));
	}

	[Fact]
	public void ShareHandsAScreenshotWithTheTextToTheShareSheet()
	{
		// The shared image path lies inside this test's save folder.
		Assert.Contains("share: \"Come and catch the fruit with Tamchan!\" image " + save + "/screenshot.png (there)", Run("call Canvas ButtonShare"));
	}

	[Fact]
	public void ExitEndsTheProgram()
	{
		Run("call Canvas ButonExit");
		Assert.True(Host.quit);
	}
}
