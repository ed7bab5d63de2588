/*
 * Checks, through menu button calls, which level buttons show a lock and which scene a press on an
 * open or a locked level loads.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Play
{
	[Fact]
	public void NewGameOpensOnlyLevelOneAndALockedLevelOpensNothing()
	{
		Run("call Canvas ButtonNewGame", "call PanelYesNo ButtonYes");
		Assert.Equal("1", LevelButton(1).textLevel.text);
		Assert.False(LevelButton(1).objLock.activeSelf);
		for (int level = 2; level <= CSDL.maxlevel; level++) {
			Assert.True(LevelButton(level).objLock.activeSelf);
		}
		Run("call Level2 ButtonSelectLevel");
		Assert.Equal("SelectMapGame", Scene);
		Run("call Level1 ButtonSelectLevel");
		Assert.Equal("maplevel1", Scene);
	}

	[Fact]
	public void LevelsUpToTheNextToPlayAreOpen()
	{
		// A stored highest level of 3 leaves button 3 open and button 4 locked.
		PlayerPrefs.SetInt(CSDL.keyMaxLevel, 3);
		Run("call Canvas ButtonContinues");
		Assert.False(LevelButton(3).objLock.activeSelf);
		Assert.True(LevelButton(4).objLock.activeSelf);
	}
}
