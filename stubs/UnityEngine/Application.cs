// Stand-in for the engine's application services: scene loading and quitting (carried out by
// Engine), PlayerPrefs kept in memory and saved to a file in the working directory, and Random.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel (string name) { Engine.level = name; }
		public static void Quit () { Engine.quit = true; }
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs = new Dictionary<string, string> ();

		public static void Load ()
		{
			prefs = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();
		}

		public static void Save () { File.WriteAllLines (file, prefs.Select (p => p.Key + "\t" + p.Value)); }
		public static void SetInt (string key, int value) { prefs[key] = value.ToString (); }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static int GetInt (string key, int defaultValue) => prefs.TryGetValue (key, out string v) ? int.Parse (v) : defaultValue;
		public static string GetString (string key, string defaultValue) => prefs.TryGetValue (key, out string v) ? v : defaultValue;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static int seed { set { random = new System.Random (value); } }
		public static int Range (int min, int max) => random.Next (min, max);
		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}
}
