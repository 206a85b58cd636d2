/*
 * A mutable 2D vector of doubles, used for positions in tile units. The operators and Normalize
 * return new instances, and Normalize gives (0, 0) for a zero-length vector. ToString writes "x;
 * y" and Parse reads that format back by splitting on ';', so "1.5; 2" parses to (1.5, 2). Parse
 * throws ArgumentException unless there are exactly two parts.
 */
using System;

namespace Game
{
	[Serializable]
	public class Vector
	{
		double dp, dq;
		public double x { get { return dp; } set { dp = value; } }
		public double y { get { return dq; } set { dq = value; } }

		public Vector() { x = y = 0.0; }
		public Vector(Vector v) { x = v.x; y = v.y; }
		public Vector(double _x, double _y) { x = _x; y = _y; }

		public double Length { get { return Math.Sqrt(x * x + y * y); } }

		public static Vector operator -(Vector v) { return new Vector(-v.x, -v.y); }
		public static Vector operator +(Vector v1, Vector v2) { return new Vector(v1.x + v2.x, v1.y + v2.y); }
		public static Vector operator -(Vector v1, Vector v2) { return new Vector(v1.x - v2.x, v1.y - v2.y); }
		public static Vector operator *(Vector v1, double s) { return new Vector(v1.x * s, v1.y * s); }
		public static Vector operator *(double s, Vector v1) { return new Vector(v1.x * s, v1.y * s); }

		public Vector Normalize() { double len = Length; if (len > 0.0) return new Vector(x / len, y / len); else return new Vector(0, 0); }

		public override string ToString() { return x + "; " + y; }
		public static Vector Parse(string s) { string[] t = s.Split(new char[] { ';' }); if (t.Length != 2) throw new ArgumentException(); return new Vector(double.Parse(t[0]), double.Parse(t[1])); }
	}
}
