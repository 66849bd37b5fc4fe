/*
 * xUnit tests that feed Game.Play a script of commands (tap x y, look, key, frames, show) and then
 * check the text it returns or the scene objects and PlayerPrefs it leaves behind. An empty second
 * argument and "Menu" pick the two menus under test.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ColourMenuPaintsTheCarOpensItsPagesAndStarts()
	{
		string output = Game.Play("tap 404 44\nlook Catamount Front\nlook Catamount Rear\ntap 280 450\ntap 520 450\ntap 400 440\n");
		// Splitting on the marker and subtracting one counts its occurrences, so both looked-at
		// body parts must report red.
		Assert.Equal(2, output.Split("Renderer material=red").Length - 1);
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Sample+Studio", output);
		Assert.Contains("open market://details?id=com.britenex.extremepark", output);
		Assert.EndsWith("scene 1 Levels", output.Trim());
	}

	/// <summary>
	/// Swatch x positions step by 52 from 300. Each run taps 404 44 first, so the final colour
	/// comes from the second tap.
	/// </summary>
	[Theory]
	[InlineData(300, "black")]
	[InlineData(352, "orange")]
	[InlineData(404, "red")]
	[InlineData(456, "blue")]
	[InlineData(508, "yellow")]
	[InlineData(560, "magenta")]
	public void EachSwatchPaintsBothBodyPartsWithItsMaterial(int x, string colour)
	{
		Game.Play("tap 404 44\ntap " + x + " 44\n");
		Assert.Equal(colour, Game.Get<Renderer>("Catamount Front").material.name);
		Assert.Equal(colour, Game.Get<Renderer>("Catamount Rear").material.name);
		Assert.Equal(colour, NewMenu.sendColor.name);
	}

	[Fact]
	public void ShowcaseCarTurnsAndItsFrontWheelsSteerIntoTheTurn()
	{
		Game.Play("frames 50\n");
		// After 50 frames the showcase car's yaw should be about 20.4 degrees.
		Assert.Equal(20.4f, GameObject.Find("Blue Steel").transform.eulerAngles.y, 1);
		Vector3 front = GameObject.Find("wheel_front_right").transform.localRotation.eulerAngles;
		Vector3 rear = GameObject.Find("wheel_back_right").transform.localRotation.eulerAngles;
		Assert.InRange(front.y, 1, 25);
		Assert.Equal(0, rear.y, 2);
		// 51 × 5.6 = 285.6, so the rear wheel's spin angle, modulo 360, should be near 285.6 while
		// its steering angle stays 0.
		Assert.Equal(51 * 5.6f % 360, rear.x, 1);
	}

	[Fact]
	public void ClassicMenuRatesStartsAndQuits()
	{
		string output = Game.Play("tap 650 250\ntap 650 180\nkey Escape\nframes 1\ntap 650 320\ntap 650 320\n", "Menu");
		// The quit button is tapped twice, yet only one quit line is expected.
		Assert.Equal("scene 0 Menu\nopen market://details?id=com.britenex.newcarparking\nscene 1 Levels\nscene 0 Menu\nquit\n", output);
	}

	[Fact]
	public void ReklamButtonsOpenTheirPages()
	{
		string output = Game.Play("show\ntap 30 420\ntap 130 420\ntap 220 420\n", "Menu");
		Assert.Contains("Label (0, 0, 600, 120) \"Car \nPark\"", output);
		Assert.EndsWith("open market://details?id=com.dralevel.carparking\nopen market://details?id=com.britenex.carparking\nopen http://nortazo.com/reklam2.html\n", output);
	}

	[Theory]
	[InlineData("")]
	[InlineData("Menu")]
	public void MenusStoreTheTimeLimits(string menu)
	{
		// These keys are zeroed first, so the asserted values must have been written by the menu.
		PlayerPrefs.SetInt("1", 0);
		PlayerPrefs.SetInt("22", 0);
		PlayerPrefs.SetInt("100", 0);
		Game.Play("", menu);
		Assert.Equal(50, PlayerPrefs.GetInt("1"));
		Assert.Equal(80, PlayerPrefs.GetInt("22"));
		Assert.Equal(150, PlayerPrefs.GetInt("40"));
		Assert.Equal(110, PlayerPrefs.GetInt("69"));
		Assert.Equal(80, PlayerPrefs.GetInt("100"));
	}

	[Theory]
	[InlineData("", "", "quit")]
	[InlineData("", "Menu", "quit")]
	[InlineData(Game.ToLevelSelect, "", "scene 0 Menu")]
	public void EscapeQuitsTheMenuAndLeavesLevelSelect(string before, string menu, string last)
	{
		// A "frames 1" step follows Escape so that the key is handled before output is read.
		string output = Game.Play(before + "key Escape\nframes 1\n", menu);
		Assert.Equal(last, Game.LastLine(output));
	}
}
