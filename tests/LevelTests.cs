/*
 * Plays level 1 through typed touches, moves and hits. It checks the wheel colliders, lights,
 * cameras, timer, star rating and end panel that the level's scripts drive. Each Game.Play reloads
 * from the menu, but static state such as ratings, the sound switch and the steering angle carries
 * over, so tests reset what they read.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Moving the car onto Park wins; 210 frames are 4.2 s of game time at 0.02 s a frame.
	/// </summary>
	const string Park = "move Car 0 0 20\nframes 210\n";
	const string Crash = "hit Car E\nframes 1\n";

	static float Motor(string wheel)
	{
		return Game.Get<WheelCollider>(wheel).motorTorque;
	}

	[Fact]
	public void TheLevelsCarIsCarAtTheStartInTheMenusColour()
	{
		Game.Play("tap 404 44\n" + Game.ToLevel1);
		Assert.Null(GameObject.Find("Plane"));
		Assert.Equal(0, GameObject.Find("Car").transform.position.magnitude, 3);
		Assert.Equal("red", Game.Get<Renderer>("TruckBody").material.name);
		Assert.Equal("red", Game.Get<Renderer>("TruckBody1").material.name);
	}

	[Fact]
	public void GasDrivesAllFourWheelsAndACrashPlaysTheCrashSound()
	{
		Game.Play(Game.ToLevel1 + "touch 1 755 395\nframes 2\n");
		Assert.Equal(new[] { 20f, 20f, 20f, 20f }, new[] { Motor("WheelFL"), Motor("WheelFR"), Motor("WheelRL"), Motor("WheelRR") });
		Game.Play(Game.ToLevel1 + "hit Car Barriar\nframes 1\n");
		Assert.True(Game.Get<AudioSource>("CrashSound").isPlaying);
		Assert.True(GameControl.EndGameState);
	}

	/// <summary>
	/// Gas at (755, 395) gives 20, and a tap at (757, 210) first makes it -20. A touch at (680,
	/// 420) puts 100 on the rear brakes and 8 on Lamb4. One at the screen's centre leaves 35 on the
	/// rear brakes, and adding the wheel touch at (85, 395) leaves the gas unbraked.
	/// </summary>
	[Theory]
	[InlineData("touch 1 755 395\n", 20, 0, 0)]
	[InlineData("tap 757 210\ntouch 1 755 395\n", -20, 0, 0)]
	[InlineData("touch 1 680 420\n", 0, 100, 8)]
	[InlineData("touch 1 400 240\n", 0, 35, 0)]
	[InlineData("touch 1 755 395\ntouch 2 85 395\n", 20, 0, 0)]
	public void PedalsGearAndHoldingBrake(string fingers, float motor, float rearBrake, float lights)
	{
		Game.Play(Game.ToLevel1 + fingers + "frames 2\n");
		Assert.Equal(motor, Motor("WheelRR"));
		Assert.Equal(rearBrake, Game.Get<WheelCollider>("WheelRL").brakeTorque);
		Assert.Equal(rearBrake, Game.Get<WheelCollider>("WheelRR").brakeTorque);
		Assert.Equal(0, Game.Get<WheelCollider>("WheelFL").brakeTorque);
		Assert.Equal(lights, Game.Get<Light>("Lamb4").intensity);
	}

	[Fact]
	public void TurningTheWheelSteersAndLettingGoReturnsIt()
	{
		SteeringWheelControl.wheelAngle = 0;
		// The wheel's centre is at typed (85, 395). The first touch at (140, 395) lies at 0
		// degrees and only sets the last angle. The move to (85, 340) is 90 degrees
		// counter-clockwise, so wheelAngle becomes 90 and the steer -6, with a full turn giving
		// 24.
		Game.Play(Game.ToLevel1 + "touch 2 140 395\nframes 1\ntouch 2 85 340\nframes 2\n");
		Assert.Equal(-6, Game.Get<WheelCollider>("WheelFL").steerAngle, 3);
		Assert.Equal(-6, Game.Get<WheelCollider>("WheelFR").steerAngle, 3);
		Assert.Equal(-6, GameObject.Find("Right_Front").transform.localRotation.eulerAngles.y - 360, 2);
		SteeringWheelControl.wheelAngle = 0;
		// After the release the wheel returns at 400 degrees a second, 8 a frame, so 12 frames
		// cover the 90.
		Game.Play(Game.ToLevel1 + "touch 2 140 395\nframes 1\ntouch 2 85 340\nframes 1\nrelease 2\nframes 12\n");
		Assert.Equal(0, SteeringWheelControl.wheelAngle);
	}

	/// <summary>
	/// In the third case the angle goes from 0 to 90, 180, 270 and 360. The two further quarter
	/// turns are clamped at 360, so the steer stops at -24.
	/// </summary>
	[Theory]
	[InlineData("85 450", 6)]
	[InlineData("85 340", -6)]
	[InlineData("85 340;30 395;85 450;140 395;85 340;30 395", -24)]
	public void WheelTurnsBothWaysUpToAFullTurn(string moves, float steer)
	{
		SteeringWheelControl.wheelAngle = 0;
		string input = Game.ToLevel1 + "touch 2 140 395\nframes 1\n";
		foreach (string move in moves.Split(';'))
			input += "touch 2 " + move + "\nframes 1\n";
		// The extra frame lets CarControl read the last angle, since it was added before
		// SteeringWheelControl and so updates first.
		Game.Play(input + "frames 1\n");
		Assert.Equal(steer, Game.Get<WheelCollider>("WheelFL").steerAngle, 3);
	}

	[Fact]
	public void ParkingWinsWithStarsAndOpensTheNextLevel()
	{
		PlayerPrefs.SetInt("1d", 0);
		PlayerPrefs.SetInt("2d", 0);
		string output = Game.Play(Game.ToLevel1 + "frames 1\nshow\n" + Park + "show\n");
		// 50 shows after the level's first frames, and 46 after the 4.2 s of Park.
		Assert.Contains("Button (365, 7, 100, 100) \"50\" textureTime", output);
		Assert.Contains("Button (365, 7, 100, 100) \"46\" textureTime", output);
		Assert.Contains("Button (335.5, 172, 129, 40) \"\" textureStar3", output);
		Assert.True(GameControl.IsComplete);
		Assert.Equal(3, PlayerPrefs.GetInt("1d"));
		Assert.Equal(4, PlayerPrefs.GetInt("2d"));
	}

	/// <summary>
	/// Park adds 4.2 s to the wait, so 1250 frames make about 29 s and 2000 about 44 s. Those fall
	/// in the second and last thirds of the 50 shown at the start. A stored 3 or 2 stays over a
	/// worse result, and level 2 goes from 0 to 4 but keeps a 2.
	/// </summary>
	[Theory]
	[InlineData(0, 1250, "textureStar2", 2, 0, 4)]
	[InlineData(0, 2000, "textureStar1", 1, 0, 4)]
	[InlineData(3, 1250, "textureStar2", 3, 2, 2)]
	[InlineData(2, 2000, "textureStar1", 2, 0, 4)]
	public void StarsFollowTheThirdsOfTheLimitAndABetterRatingStays(int rating, int wait, string stars, int saved, int next, int nextSaved)
	{
		PlayerPrefs.SetInt("1d", rating);
		PlayerPrefs.SetInt("2d", next);
		string output = Game.Play(Game.ToLevel1 + "frames " + wait + "\n" + Park + "show\n");
		Assert.Contains("Button (335.5, 172, 129, 40) \"\" " + stars, output);
		Assert.Equal(saved, PlayerPrefs.GetInt("1d"));
		Assert.Equal(nextSaved, PlayerPrefs.GetInt("2d"));
	}

	[Theory]
	[InlineData("frames 2600\n")]
	[InlineData("hit Car Barriar\nframes 1\n")]
	[InlineData(Crash)]
	public void TimeOutAndCrashesLose(string loss)
	{
		PlayerPrefs.SetInt("2d", 0);
		// 2600 frames are 52 s, past the 50 shown at the start. After any loss, Park no longer
		// wins.
		string output = Game.Play(Game.ToLevel1 + loss + Park + "show\n");
		Assert.Contains("\" try again \"", output);
		Assert.False(GameControl.IsComplete);
		Assert.Equal(0, PlayerPrefs.GetInt("2d"));
	}

	[Fact]
	public void EverySecondEndScreenShowsAnAd()
	{
		// The tap at (360, 300) replays the level after a crash, so the test reaches two end
		// screens.
		string output = Game.Play(Game.ToLevel1 + Crash + "tap 360 300\nframes 1\n" + Crash);
		Assert.Equal(2, output.Split("ad: loadAd").Length - 1);
		Assert.Equal(1, output.Split("ad: showAd").Length - 1);
	}

	[Theory]
	[InlineData(Park, "tap 360 300", "scene 3 Level2")]
	[InlineData(Park, "tap 486 280", "scene 0 Menu")]
	[InlineData(Park, "tap 486 366", "scene 1 Levels")]
	[InlineData(Crash, "tap 360 300", "scene 2 Level1")]
	[InlineData(Crash, "tap 486 280", "scene 0 Menu")]
	[InlineData(Crash, "tap 486 366", "scene 1 Levels")]
	[InlineData(Crash, "tap 260 420", "open https://play.google.com/store/apps/developer?id=Example+Studio")]
	[InlineData("", "key Escape\nframes 1", "scene 1 Levels")]
	public void EndPanelButtonsAndEscape(string end, string press, string last)
	{
		// LastLine compares the final printed line. A tap runs two frames, so the load line of a
		// requested scene is printed before it returns.
		string output = Game.Play(Game.ToLevel1 + end + press + "\n");
		Assert.Equal(last, Game.LastLine(output));
	}

	[Fact]
	public void CameraFollowsTurnsToTheFrontAndSwitchesTheSound()
	{
		Game.Play(Game.ToLevel1 + "move Car 0 0 10\nframes 300\n");
		Transform camera = GameObject.Find("Camera").transform;
		// The camera settles 6.57 behind and 3.35 above the car. The tap at 40 40 swings it in
		// front, and a second tap brings it back, checked to one decimal.
		Assert.Equal(10 - 6.57f, camera.position.z, 2);
		Assert.Equal(3.35f, camera.position.y, 2);
		Game.Play(Game.ToLevel1 + "move Car 0 0 10\ntap 40 40\nframes 10\n");
		Assert.Equal(10 + 6.57f, GameObject.Find("Camera").transform.position.z, 2);
		Game.Play(Game.ToLevel1 + "move Car 0 0 10\ntap 40 40\nframes 10\ntap 40 40\nframes 200\n");
		Assert.Equal(10 - 6.57f, GameObject.Find("Camera").transform.position.z, 1);
		Game.Play(Game.ToLevel1 + "tap 755 45\n" + Crash + "tap 360 300\nframes 1\n");
		Assert.False(NewMenu.soundState);
		Assert.False(GameObject.Find("Car").transform.audio.enabled);
		Assert.False(Game.Get<AudioSource>("CrashSound").enabled);
		// soundState is static and stays false from the call before, so this tap turns it back on.
		Game.Play(Game.ToLevel1 + "tap 755 45\n");
		Assert.True(NewMenu.soundState);
		Assert.True(GameObject.Find("Car").transform.audio.enabled);
	}

	[Fact]
	public void RotatingCameraTurnsAtFortyDegreesASecondAtTheCarsHeight()
	{
		Game.Play(Game.ToLevel1 + "frames 50\n");
		Transform camera = GameObject.Find("RotatingCamera").transform;
		// ToLevel1 ends with the level's first frame, so 51 frames of 0.02 s at 40 degrees a
		// second give 40.8.
		Assert.Equal(40 * 51 * 0.02f, camera.eulerAngles.y, 0.01f);
		Game.Play(Game.ToLevel1 + "move Car 0 5 0\nframes 500\n");
		Assert.Equal(5 + 3.35f, GameObject.Find("RotatingCamera").transform.position.y, 2);
	}

	[Fact]
	public void CarColorTintsItsFirstMaterial()
	{
		Game.Play(Game.ToLevel1);
		Assert.Equal(new Color(1, 0.5f, 0), Game.Get<Renderer>("Flag").material.color);
	}

	[Fact]
	public void ObstacleTurnsAboutItsXAxis()
	{
		Game.Play(Game.ToLevel1 + "frames 50\n");
		// 67.5 degrees a second for 51 frames gives 68.85. That is under 90, so eulerAngles.x
		// still reads it back directly.
		Assert.Equal(67.5f * 51 * 0.02f, GameObject.Find("E").transform.eulerAngles.x, 0.01f);
	}
}
