using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new launch of the start's levels: time 0 and the game's statics as at launch. With seed 11 the ball spawns at 17,18 on a star, with more stars below it, walls to its left and right, and the exit at 19,19.
public abstract class Launch {
	protected const string TapPlay = "tap 100 300", TapSettings = "tap 1880 750", TapHelp = "tap 1880 950", TapExit = "tap 100 950", TapDownload = "tap 1000 950";
	protected const string TapJ = "tap 100 300", TapA = "tap 100 500", TapBack = "tap 100 950", TapCorner = "tap 1800 950", TapPause = "tap 1800 100";
	protected const string Up = "touch 270 600 0.1", Down = "touch 270 1020 0.1", Right = "touch 480 810 0.1";
	static FieldInfo[] statics = typeof(Settings).GetFields(BindingFlags.Static | BindingFlags.Public);
	static object[] atLaunch = statics.Select(f => f.GetValue(null)).ToArray();
	protected StringWriter printed = new StringWriter();

	protected Launch() {
		for (int i = 0; i < statics.Length; i++) {
			statics[i].SetValue(null, atLaunch[i]);
		}
		UnityEngine.Random.seed = 11;
		Console.SetOut(printed);
		Example.Launch();
	}

	protected void Do(params string[] lines) {
		foreach (string line in lines) {
			Example.Run(line);
		}
	}

	protected void Hold(string line, Func<bool> until) {
		for (int i = 0; i < 300 && !until(); i++) {
			Example.Run(line);
		}
	}

	protected bool Drawn(string control) {
		return Engine.drawn.Any(d => d.Contains(control));
	}

	protected int Printed(string line) {
		return printed.ToString().Split('\n').Count(l => l == line);
	}

	protected int Count(string name) {
		return Engine.objects.Count(o => o.name == name);
	}

	protected bool Has(string name, float x, float z) {
		return Engine.objects.Any(o => o.name.StartsWith(name) && o.transform.position.x == x && o.transform.position.z == z);
	}

	protected GameObject Ball { get { return GameObject.FindGameObjectWithTag("Player"); } }
	protected Vector3 At { get { return Ball.transform.position; } }

	protected void Start() {
		Do("wait 0.1", TapPlay, "wait 0.1");
	}
}
