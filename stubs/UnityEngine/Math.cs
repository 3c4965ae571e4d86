// Stand-in for the Unity engine's math types (vectors, rotations, rects, colours, Mathf, Random),
// only with the members that the scripts of src/ and the player call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns the zero vector
		/// when the magnitude is tiny.
		/// </summary>
		public Vector3 normalized => this / magnitude;

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
	}

	/// <summary>Euler angles in degrees, applied in Unity's order: z, then x, then y.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		internal Quaternion normalized
		{
			get
			{
				float m = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
				return m == 0 ? identity : new Quaternion(x / m, y / m, z / m, w / m);
			}
		}

		/// <summary>Each angle in 0..360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				double m00 = 1 - 2 * (y * y + z * z), m02 = 2 * (x * z + y * w);
				double m10 = 2 * (x * y + z * w), m11 = 1 - 2 * (x * x + z * z), m12 = 2 * (y * z - x * w);
				double m20 = 2 * (x * z - y * w), m22 = 1 - 2 * (x * x + y * y);
				double ex = Math.Asin(Math.Clamp(-m12, -1, 1)), ey, ez;
				if (Math.Abs(m12) < 0.999999)
				{
					ey = Math.Atan2(m02, m22);
					ez = Math.Atan2(m10, m11);
				}
				else
				{
					ey = Math.Atan2(-m20, m00);
					ez = 0;
				}
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			float d = (float)(radians * 180 / Math.PI);
			if (d < 0)
				d += 360;
			return d >= 360 ? d - 360 : d;
		}

		/// <summary>The rotation whose forward (+z) axis points along forward, with its y axis toward up.</summary>
		internal static Quaternion LookRotation(Vector3 forward, Vector3 up)
		{
			Vector3 vz = forward.normalized;
			Vector3 vx = Vector3.Cross(up, vz).normalized;
			Vector3 vy = Vector3.Cross(vz, vx);
			double trace = vx.x + vy.y + vz.z, s;
			if (trace > 0)
			{
				s = Math.Sqrt(trace + 1) * 2;
				return new Quaternion((float)((vy.z - vz.y) / s), (float)((vz.x - vx.z) / s), (float)((vx.y - vy.x) / s), (float)(s / 4));
			}
			if (vx.x > vy.y && vx.x > vz.z)
			{
				s = Math.Sqrt(1 + vx.x - vy.y - vz.z) * 2;
				return new Quaternion((float)(s / 4), (float)((vy.x + vx.y) / s), (float)((vz.x + vx.z) / s), (float)((vy.z - vz.y) / s));
			}
			if (vy.y > vz.z)
			{
				s = Math.Sqrt(1 + vy.y - vx.x - vz.z) * 2;
				return new Quaternion((float)((vy.x + vx.y) / s), (float)(s / 4), (float)((vz.y + vy.z) / s), (float)((vz.x - vx.z) / s));
			}
			s = Math.Sqrt(1 + vz.z - vx.x - vy.y) * 2;
			return new Quaternion((float)((vz.x + vx.z) / s), (float)((vz.y + vy.z) / s), (float)(s / 4), (float)((vx.y - vy.x) / s));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color blue => new Color(0, 0, 1, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);

		/// <summary>
		/// Channels are compared exactly here, unlike Unity, whose == counts colours within a small
		/// tolerance as equal.
		/// </summary>
		public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
		public static bool operator !=(Color x, Color y) => !(x == y);
		public override bool Equals(object o) => o is Color c && this == c;
		public override int GetHashCode() => (r, g, b, a).GetHashCode();
	}

	public static class Mathf
	{
		/// <summary>t is clamped to 0..1.</summary>
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		/// <summary>Takes the short way round.</summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp(t, 0, 1);
		}

		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
		public static float Ceil(float f) => (float)Math.Ceiling(f);
		public static float Abs(float f) => Math.Abs(f);
		public static float Min(float a, float b) => Math.Min(a, b);
		public static float Max(float a, float b) => Math.Max(a, b);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>Never returns max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
