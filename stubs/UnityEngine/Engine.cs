// Stand-in for the engine's player loop, which has no API of its own in Unity: it keeps the scene's
// objects, runs frames at 60 a second and sends the scripts' messages by name, private ones too.
// The example drives it: Load builds a scene through build, Frame runs one frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		public static int frame;
		public static string level;
		public static bool quit;
		public static Action<string> build;
		internal static List<Call> calls = new List<Call> ();
		static string lastError;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		internal class Call { public MonoBehaviour script; public string method; public int due, rate; }

		internal static int Frames (float seconds) => (int)Math.Round (seconds * 60);

		// An exception in a message is printed with the script and message, and the frame goes on.
		// The same exception again at once is not printed again, as the console collapses it.
		public static void Send (MonoBehaviour script, string message)
		{
			Type type = script.GetType ();
			if (!methods.TryGetValue ((type, message), out MethodInfo method)) {
				for (Type t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, message)] = method;
			}
			try {
				method?.Invoke (script, null);
			} catch (TargetInvocationException e) {
				string error = type.Name + "." + message + ": " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message;
				if (error != lastError) Console.WriteLine (error);
				lastError = error;
			}
		}

		static List<MonoBehaviour> Scripts () => objects.Where (o => !o.destroyed).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();

		public static void Frame ()
		{
			foreach (MonoBehaviour s in Scripts ())
				if (s.enabled != s.notified) {
					s.notified = s.enabled;
					Send (s, s.enabled ? "OnEnable" : "OnDisable");
				}
			foreach (MonoBehaviour s in Scripts ())
				if (s.enabled && !s.started) {
					s.started = true;
					Send (s, "Start");
				}
			foreach (MonoBehaviour s in Scripts ())
				if (s.enabled && s.started) Send (s, "Update");
			foreach (Call c in calls.Where (c => c.due <= frame).ToList ())
				if (!c.script.destroyed) {
					if (c.rate == 0) calls.Remove (c);
					c.due += c.rate;
					Send (c.script, c.method);
				}
			GUI.drawn.Clear ();
			foreach (MonoBehaviour s in Scripts ())
				if (s.enabled) Send (s, "OnGUI");
			GUI.tap = null;
			Sweep ();
			frame++;
			if (level != null) {
				string scene = level;
				level = null;
				Load (scene);
			}
		}

		// Every object goes, then the example builds the scene.
		public static void Load (string scene)
		{
			foreach (GameObject o in objects) o.doomAt = frame;
			Sweep ();
			calls.Clear ();
			build (scene);
		}

		static bool Doomed (GameObject o)
		{
			for (Transform t = o.transform; t != null; t = t.parent)
				if (t.gameObject.doomAt <= frame) return true;
			return false;
		}

		static void Sweep ()
		{
			List<GameObject> gone = objects.Where (Doomed).ToList ();
			foreach (GameObject o in gone)
				foreach (MonoBehaviour s in o.components.OfType<MonoBehaviour> ())
					if (s.notified) Send (s, "OnDisable");
			foreach (GameObject o in gone) {
				o.destroyed = true;
				foreach (Component c in o.components) c.destroyed = true;
			}
			objects.RemoveAll (o => o.destroyed);
			calls.RemoveAll (c => c.script.destroyed);
		}
	}
}
