/*
 * A mutable, serializable 2D vector of doubles whose operators always return new instances, with a
 * text form that Parse can read back.
 */
using System;

namespace Game {
  [Serializable()]
  public class Vector {
    public double x, y;
    public Vector() {
      x = y = 0;
    }
    public Vector(Vector v) {
      x = v.x;
      y = v.y;
    }
    public Vector(double _x, double _y) {
      x = _x;
      y = _y;
    }
    public double Length {
      get {
        return Math.Sqrt(x * x + y * y);
      }
    }
    public static Vector operator -(Vector v) {
      return new Vector(-v.x, -v.y);
    }
    public static Vector operator +(Vector v1, Vector v2) {
      return new Vector(v1.x + v2.x, v1.y + v2.y);
    }
    public static Vector operator -(Vector v1, Vector v2) {
      return new Vector(v1.x - v2.x, v1.y - v2.y);
    }
    public static Vector operator *(Vector v1, double s) {
      return new Vector(v1.x * s, v1.y * s);
    }
    public static Vector operator *(double s, Vector v1) {
      return new Vector(v1.x * s, v1.y * s);
    }
    /// <summary>
    /// A zero-length vector gives (0,0) instead of dividing by zero.
    /// </summary>
    public Vector Normalize() {
      double l = Length;
      if(l > 0) {
        return new Vector(x / l, y / l);
      }
      return new Vector(0, 0);
    }
    public override string ToString() {
      return x + "; " + y;
    }
    /// <summary>
    /// Expects exactly one ';', for example "3; 4" gives (3, 4); any other count throws
    /// ArgumentException.
    /// </summary>
    public static Vector Parse(string s) {
      string[] arr = s.Split(';');
      if(arr.Length != 2) throw new ArgumentException();
      return new Vector(double.Parse(arr[0]), double.Parse(arr[1]));
    }
  }
}
