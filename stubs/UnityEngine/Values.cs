// Stand-in of the Unity engine: the value types that the scripts build.
using System;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0f, 0f, 0f, 1f); }
		}

		// Turns about z, then x, then y, by the angles in degrees, as the engine does.
		public static Quaternion Euler (Vector3 euler) {
			double half = Math.PI / 360;
			float sx = (float)Math.Sin (euler.x * half), cx = (float)Math.Cos (euler.x * half);
			float sy = (float)Math.Sin (euler.y * half), cy = (float)Math.Cos (euler.y * half);
			float sz = (float)Math.Sin (euler.z * half), cz = (float)Math.Cos (euler.z * half);
			return new Quaternion (cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}

		// Turns the vector: v + 2w (u x v) + 2u x (u x v), with u the quaternion's x, y and z.
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			float tx = 2f * (q.y * v.z - q.z * v.y), ty = 2f * (q.z * v.x - q.x * v.z), tz = 2f * (q.x * v.y - q.y * v.x);
			return new Vector3 (v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	// In screen pixels from the top-left corner.
	public struct Rect {

		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}
}
