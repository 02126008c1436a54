// Stand-in for the engine's input, screen, physics queries and immediate-mode GUI. There is no
// physics and no drawing: the example says what was touched (Physics.touched) and where the screen
// was tapped (GUI.tap), and keeps the GUI drawn in the last frame (GUI.drawn) to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
	}

	public struct Ray { }

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static GameObject touched;

		// Answers the touched object while its collider is enabled.
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { collider = touched == null ? null : touched.GetComponent<Collider> () };
			return hit.collider != null && hit.collider.enabled;
		}
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));
		public static GUISkin skin;
		public static Vector2? tap;
		public static List<string> drawn = new List<string> ();

		public static bool Button (Rect position, Texture2D image) => Button (position, image.name);

		// The first button under the pending tap takes it.
		public static bool Button (Rect position, string text)
		{
			Draw ("Button", position, text);
			if (tap == null) return false;
			float x = (tap.Value.x - matrix.m03) / matrix.m00, y = (tap.Value.y - matrix.m13) / matrix.m11;
			if (x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height) return false;
			tap = null;
			return true;
		}

		public static void Box (Rect position, string text) => Draw ("Box", position, text);

		public static void Label (Rect position, string text) => Draw ("Label", position, text);

		static void Draw (string control, Rect r, string text) => drawn.Add (control + " (" + r.x + ", " + r.y + ", " + r.width + ", " + r.height + ") " + text);
	}
}
