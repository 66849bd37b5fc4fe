/*
 * Drives the level-select grids with typed taps. It checks which buttons are drawn open or locked,
 * which scene or page each tap leads to, and the ratings saved under keys such as 1d. Ratings and
 * GameControl.currentLevel are static, so each test first sets the ones it reads.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests
{
	[Fact]
	public void LevelsOpensLevelOneAndLeavesTheRestLocked()
	{
		PlayerPrefs.SetInt("1d", 0);
		PlayerPrefs.SetInt("2d", 0);
		GameControl.currentLevel = 0;
		// Two taps print no scene: the one on the locked level 2 button at its centre (142, 127),
		// and the one on the page button. The tap at 70 50 returns to the menu.
		string output = Game.Play(Game.ToLevelSelect + "show\ntap 142 127\ntap 400 55\ntap 70 50\n" + Game.ToLevelSelect + "tap 70 127\n");
		Assert.Contains("Button (35, 92, 70, 70) \"1\" textureOpen\nButton (107, 92, 70, 70) \"\" textureLocked\n", output);
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio\nscene 0 Menu\nscene 1 Levels\nscene 2 Level1\n", output);
		Assert.Equal(1, GameControl.currentLevel);
	}

	[Theory]
	[InlineData(0, "\"\" textureLocked", false)]
	[InlineData(1, "\"5\" texture1Star", true)]
	[InlineData(2, "\"5\" texture2Star", true)]
	[InlineData(3, "\"5\" texture3Star", true)]
	[InlineData(4, "\"5\" textureOpen", true)]
	public void ALevelButtonFollowsItsRating(int rating, string drawn, bool opens)
	{
		PlayerPrefs.SetInt("5d", rating);
		string output = Game.Play(Game.ToLevelSelect + "show\ntap 358 127\n");
		// Buttons step 72 across from x 35, so level 5 sits at 323 and the tap at 358 hits its
		// centre. Level 5 loads as scene 6.
		Assert.Contains("Button (323, 92, 70, 70) " + drawn + "\n", output);
		Assert.Equal(opens, output.Contains("scene 6 Level5"));
	}

	[Theory]
	[InlineData(0, 4)]
	[InlineData(3, 3)]
	public void LevelOneOpensOnTheFirstVisitOnly(int before, int after)
	{
		PlayerPrefs.SetInt("1d", before);
		Game.Play(Game.ToLevelSelect);
		Assert.Equal(after, PlayerPrefs.GetInt("1d"));
	}

	[Fact]
	public void Levels2OpensLevelsFortyOneOnAndItsAdPage()
	{
		PlayerPrefs.SetInt("41d", 4);
		PlayerPrefs.SetInt("42d", 0);
		string output = Game.Play(Game.ToLevelSelect + "tap 730 55\nframes 1\nshow\ntap 400 55\ntap 70 127\n");
		Assert.Contains("Button (35, 92, 70, 70) \"41\" textureOpen\nButton (107, 92, 70, 70) \"\" textureLocked\n", output);
		Assert.EndsWith("open http://games.example/reklam6.html\nscene 42 Level41\n", output);
		Assert.Equal(41, GameControl.currentLevel);
	}

	[Fact]
	public void CornerButtonSwitchesBetweenTheGrids()
	{
		// look finds objects even when they are inactive, unlike GameObject.Find, which the last
		// assertion uses to see level1 active again.
		string output = Game.Play(Game.ToLevelSelect + "tap 730 55\nlook level1\ntap 730 55\nlook level2\n");
		Assert.Contains("level1 (inactive)", output);
		Assert.Contains("level2 (inactive)", output);
		Assert.NotNull(GameObject.Find("level1"));
	}
}
