using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test begins a new game: Data as first loaded, no saved progress, a fixed seed. The tests
// then drive the scenes as a player does, through the example.
public class Play
{
	static readonly Dictionary<FieldInfo, object> first = typeof (Data).GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
		.ToDictionary (f => f, f => Copy (f.GetValue (null)));

	static object Copy (object value) => value is Array a ? a.Clone () : value;

	protected static void NewData ()
	{
		foreach (KeyValuePair<FieldInfo, object> f in first) f.Key.SetValue (null, Copy (f.Value));
	}

	public Play ()
	{
		NewData ();
		File.Delete ("PlayerPrefs.txt");
		PlayerPrefs.Load ();
		UnityEngine.Random.seed = 1;
		Billing.Paid = false;
		ExampleWindow.isVisible = false;
	}

	protected static void Do (params string[] commands)
	{
		foreach (string c in commands) Example.Run (c);
	}

	// What the game prints while it runs.
	protected static string Printed (Action run)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			run ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ().Trim ();
	}

	protected static GameObject Find (string name) => GameObject.Find (name);

	protected static string Text (string name) => Find (name).GetComponent<TextMesh> ().text;

	// A healthy cat of that variety in the slot, for LoadScript to build at the start of the room.
	protected static void Cat (int slot, string variety, int grow = 0)
	{
		Data.DataCatVariety[slot] = variety;
		Data.DataCatBelly[slot] = Data.DataCatHappy[slot] = Data.DataCatStink[slot] = 100;
		Data.DataCatGrow[slot] = grow;
	}
}
