// Stand-in for the engine's built-in components and assets: plain holders of what the game sets,
// with nothing rendered, simulated or played. Resources.Load gives blank placeholders.
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component { public bool enabled = true; }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Collider : Component { public bool enabled = true; }

	public class BoxCollider : Collider { public Vector3 center, size = new Vector3 (1, 1, 1); }

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity = true;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play () { }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main => Engine.objects.Select (o => o.camera).FirstOrDefault (c => c != null);
		public Ray ScreenPointToRay (Vector3 position) => new Ray ();
	}

	public class Texture2D : Object { }

	// A blank clip lasts one second.
	public class AudioClip : Object { public float length = 1; }

	public class Sprite : Object
	{
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { name = texture.name };
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			string name = path.Substring (path.LastIndexOf ('/') + 1);
			if (path.StartsWith ("ComponentPackage/")) return new Object { name = name };
			if (path.StartsWith ("Sound/")) return new AudioClip { name = name };
			return new Texture2D { name = name };
		}

		public static T Load<T> (string path) where T : Object => (T)Load (path);
	}
}
