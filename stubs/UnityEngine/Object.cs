// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only the members the game calls. A destroyed object compares equal to null, and
// AddComponent honours RequireComponent, as in the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static object Live (Object o) => o is null || o.destroyed ? null : o;
		public static bool operator == (Object a, Object b) => ReferenceEquals (Live (a), Live (b));
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => base.Equals (o);
		public override int GetHashCode () => base.GetHashCode ();

		// The object goes at the end of the frame in which t seconds have passed, its children with it.
		public static void Destroy (Object obj, float t = 0)
		{
			if (obj is GameObject go) go.doomAt = Math.Min (go.doomAt, Engine.frame + Engine.Frames (t));
		}

		// Prefabs are blank placeholders: the clone is an empty object named "NAME(Clone)".
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.transform.localPosition = position;
			clone.transform.localRotation = rotation;
			return clone;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type requiredComponent) { type = requiredComponent; }
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal int doomAt = int.MaxValue;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Camera camera => GetComponent<Camera> ();

		// The oldest live object of that name.
		public static GameObject Find (string name) => Engine.objects.Find (o => o.name == name && !o.destroyed);

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new() => (T)AddComponent (typeof (T));

		Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (r.type.IsInstanceOfType)) AddComponent (r.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// Calls the method on every script of this object, enabled or not.
		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) Engine.Send (script, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started, notified;

		public void Invoke (string methodName, float time) => InvokeRepeating (methodName, time, 0);

		// A repeat rate of 0 calls once.
		public void InvokeRepeating (string methodName, float time, float repeatRate) =>
			Engine.calls.Add (new Engine.Call { script = this, method = methodName, due = Engine.frame + Engine.Frames (time),
				rate = repeatRate > 0 ? Math.Max (1, Engine.Frames (repeatRate)) : 0 });
	}

	// No rotation or scale is applied: Translate adds to localPosition, position adds the parents' positions.
	public class Transform : Component
	{
		public Vector3 localPosition, localScale = new Vector3 (1, 1, 1);
		public Quaternion localRotation;
		public Transform parent;
		public Vector3 position => parent == null ? localPosition : parent.position + localPosition;
		public void Translate (float x, float y, float z) { localPosition += new Vector3 (x, y, z); }
	}
}
