// Starts the game in the engine stand-in's player. The Unity scenes aren't here, so each is built
// in code: 0 the menu, 1 level select, 2 to 81 levels 1 to 80, all in one layout.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Any first argument other than Menu, or none, gives the colour menu. The cast gives the
		// conditional one delegate type, because two method groups on their own have none.
		Player.AddScene("Menu", args.Length > 0 && args[0] == "Menu" ? (Action)ClassicMenu : ColourMenu);
		Player.AddScene("Levels", LevelSelect);
		// Scenes are numbered in the order they are added, so LevelN gets build index N + 1:
		// Level1 is 2 and Level80 is 81.
		for (int level = 1; level <= 80; level++)
			Player.AddScene("Level" + level, Level);
		// Returns when the input ends or the game quits. Run then clears the scene list, so each
		// call of Main registers every scene again.
		Player.Run(Console.In);
	}

	static void ColourMenu()
	{
		NewMenu menu = new GameObject("NewMenu", typeof(NewMenu)).GetComponent<NewMenu>();
		string[] names = { "blue", "red", "yellow", "black", "orange", "magenta" };
		Color[] colours = { Color.blue, new Color(1, 0, 0), new Color(1, 1, 0), Color.black, new Color(1, 0.5f, 0), new Color(1, 0, 1) };
		// Each material is named after its colour, so the level tests can tell the materials apart
		// by name, as they do with red.
		for (int i = 0; i < 6; i++)
			menu.renkMat[i] = new Material { name = names[i], color = colours[i] };
		menu.sWidth = 200;
		menu.sHeight = 80;
		menu.lrWidth = 100;
		menu.lrHeight = 60;
		menu.startHeight = 48;
		GameObject car = new GameObject("Blue Steel", typeof(MenuCarSteerAngle));
		// The wheels and body parts hang under the car at its own position, since Part leaves
		// their local positions at zero.
		foreach (string wheel in new[] { "wheel_front_left", "wheel_front_right", "wheel_back_left", "wheel_back_right" })
			Part(wheel, car);
		Part("Catamount Front", car, typeof(Renderer));
		Part("Catamount Rear", car, typeof(Renderer));
	}

	static void ClassicMenu()
	{
		Menu menu = new GameObject("Menu", typeof(Menu)).GetComponent<Menu>();
		menu.startWidth = menu.rateWidth = menu.quitWidth = 200;
		menu.startHeight = menu.rateHeight = menu.quitHeight = 60;
		new GameObject("Reklam", typeof(Reklam));
	}

	static void LevelSelect()
	{
		LevelControl control = new GameObject("LevelControl", typeof(LevelControl)).GetComponent<LevelControl>();
		// level2 starts inactive, so GameObject.Find and the frame loop pass over it until the
		// corner button switches the grids.
		control.level1 = new GameObject("level1", typeof(Levels));
		control.level2 = new GameObject("level2", typeof(Levels2));
		control.level2.SetActive(false);
	}

	static void Level()
	{
		GameObject car = new GameObject("Plane", typeof(CarControl), typeof(Rigidbody), typeof(AudioSource));
		// The car starts at (5, 0, -5); the level tests expect it at the origin, named Car, once
		// the level has run.
		car.transform.position = new Vector3(5, 0, -5);
		Part("TruckBody", car, typeof(Renderer));
		Part("TruckBody1", car, typeof(Renderer));
		// One unit above the car's origin; the parent has no rotation yet, so local and world
		// offsets agree.
		Part("CameraFollow", car).transform.localPosition = new Vector3(0, 1, 0);
		foreach (string wheel in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
			Part(wheel, car, typeof(WheelCollider));
		foreach (string wheel in new[] { "Left_Front", "Right_Front", "Left_Rear", "Right_Rear" })
			Part(wheel, car);
		for (int i = 1; i <= 4; i++)
			Part("Lamb" + i, car, typeof(Light));
		new GameObject("CrashSound", typeof(AudioSource));
		new GameObject("StartPosition");
		// Twenty units ahead on z; the tests win by moving the car here.
		new GameObject("Park").transform.position = new Vector3(0, 0, 20);
		new GameObject("Camera", typeof(CarCameraFollow));
		new GameObject("RotatingCamera", typeof(CarCameraFollowRotating));
		new GameObject("CarSelect", typeof(CarSelectControl));
		new GameObject("GameControl", typeof(GameControl));
		new GameObject("SteeringWheel", typeof(SteeringWheelControl));
		// The tests crash by naming Barriar or E in a hit command, which sends OnCollisionEnter to
		// the scripts on Car.
		new GameObject("Barriar").transform.position = new Vector3(3, 0, 10);
		new GameObject("E", typeof(EngelControl)).transform.position = new Vector3(-3, 0, 10);
		GameObject flag = new GameObject("Flag", typeof(Renderer), typeof(CarColor));
		flag.GetComponent<Renderer>().material = new Material { name = "flag" };
		flag.GetComponent<CarColor>().carColor = new Color(1, 0.5f, 0);
	}

	/// <summary>
	/// Setting parent directly keeps localPosition at zero, so the part sits at the parent's
	/// position until a caller sets its local position.
	/// </summary>
	static GameObject Part(string name, GameObject parent, params Type[] components)
	{
		GameObject part = new GameObject(name, components);
		part.transform.parent = parent.transform;
		return part;
	}
}
