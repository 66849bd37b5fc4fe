using System;
using System.IO;
using UnityEngine;
using Xunit;

// Engine and script state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	// From the colour menu: Start, then level 1 in level select, each with its first frame.
	public const string ToLevelSelect = "tap 400 440\nframes 1\n";
	public const string ToLevel1 = ToLevelSelect + "tap 70 127\nframes 1\n";

	// Runs the example's start on typed input and returns what it printed.
	public static string Play(string input, params string[] args)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(input));
		Program.Main(args);
		return output.ToString();
	}

	public static string LastLine(string output)
	{
		string[] lines = output.Trim().Split('\n');
		return lines[lines.Length - 1];
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
