// Stand-in for UnityEngine's value types: only the members the game calls.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2 (0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		/// <summary>
		/// Drops trailing zeros, unlike Unity's fixed decimals.
		/// </summary>
		public override string ToString () => "(" + x.ToString ("0.##") + ", " + y.ToString ("0.##") + ", " + z.ToString ("0.##") + ")";
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4 (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion (0, 0, 0, 1);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color (1, 0, 0, 1);
		public static implicit operator Color (Vector4 v) => new Color (v.x, v.y, v.z, v.w);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// Only translation and scale: no caller rotates the GUI.
	public struct Matrix4x4
	{
		public float m00, m11, m03, m13;
		/// <summary>
		/// TRS here ignores the rotation and keeps only x and y scale and translation, unlike
		/// Unity, which builds the full rotated matrix.
		/// </summary>
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
	}
}
