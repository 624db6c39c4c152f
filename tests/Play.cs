using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the start's own commands and reads the scene's objects.</summary>
public abstract class Play
{
	/// <summary>Carries out the commands as the start does and returns what the game printed.</summary>
	protected static string Run(params string[] commands)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands) Program.Execute(command);
		return output.ToString();
	}

	protected static string[] Repeat(string command, int times) => Enumerable.Repeat(command, times).ToArray();

	protected static int Count(string text, string line) => text.Split('\n').Count(l => l.TrimEnd() == line);

	protected static GameObject Obj(string name) => PlayerLoop.Objects.First(o => o.name == name);
	protected static Vector3 Pos(string name) => Obj(name).transform.position;
	protected static bool Shown(string name) => Obj(name).GetComponent<SpriteRenderer>().enabled;
	protected static bool Armed(string name) => Obj(name).GetComponent<Collider>().enabled;
	protected static bool Sounding(string name) => Obj(name).GetComponent<AudioSource>().isPlaying;
	protected static bool Sparkling(string name) => Obj(name).GetComponent<ParticleSystem>().isPlaying;
	protected static Color Tint(string name) => Obj(name).GetComponent<SpriteRenderer>().color;
	protected static (double, double, double, double) Bytes(Color c) => (Math.Round(c.r * 255), Math.Round(c.g * 255), Math.Round(c.b * 255), Math.Round(c.a * 255));
}
