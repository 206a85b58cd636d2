/*
 * Axis-aligned rectangle whose Intersect resolves a move against an obstacle rectangle. It
 * compares how far the move has to go along each axis to reach the obstacle, picks the axis with
 * the longer travel, snaps this rectangle just outside the obstacle on that side and reports the
 * side.
 */
using System;

namespace Game {
	// Rectangle.
	public struct Rect {
		public double Left;
		public double Right;
		public double Top;
		public double Bottom;

		public Vector Location { get { return new Vector( Left, Top ); } }
		public Vector RBLocation { get { return new Vector( Right, Bottom ); } }
		public Vector Size { get { return new Vector( Math.Abs(Right - Left), Math.Abs(Top - Bottom) ); } }

		public Rect( Vector v1, Vector v2 ) {
			Left = v1.x; Right = v2.x;
			Top = v1.y; Bottom = v2.y;
		}

		// Direction.
		public enum EDir { Left, Right, Top, Bottom, None }

		/// <summary>
		/// p is the moved top-left; xdif is the old position minus p. On a hit, only the winning
		/// axis takes the snapped value; the other keeps this rectangle's current coordinate, not
		/// p's.
		/// </summary>
		public EDir Intersect( Vector p, Rect r ) {
			Vector xdif = Location - p;
			Vector v1 = new Vector();
			Vector v2 = new Vector();
			double lstored = Left;
			double tstored = Top;						// Moved pos.
			Rect thiscopy = new Rect( p, p + Size );	// Moved rect.

			EDir ret = EDir.None;		// Direction.
			EDir dir1 = EDir.None;
			EDir dir2 = EDir.None;

			// Y.
			if ( xdif.y > 0 && r.Top - thiscopy.Bottom > 0 ) {		// It is falling.
				// The gap divided by the y-component scales xdif to the part of the move reaching
				// the obstacle edge.
				v2 = ( r.Top - thiscopy.Bottom ) / xdif.y * xdif;
				dir2 = EDir.Bottom;
			} else if ( xdif.y < 0 && r.Bottom - thiscopy.Top < 0 ) {		// Speading.
				v2 = ( r.Bottom - thiscopy.Top ) / xdif.y * xdif;
				dir2 = EDir.Top;
			}

			// X.
			if ( xdif.x < 0 && r.Right - thiscopy.Left < 0 ) {		// Moving left.
				v1 = ( r.Right - thiscopy.Left ) / xdif.x * xdif;
				dir1 = EDir.Left;
			} else if ( xdif.x > 0 && r.Left - thiscopy.Right > 0 ) {		// Moving right.
				v1 = ( r.Left - thiscopy.Right ) / xdif.x * xdif;
				dir1 = EDir.Right;
			}

			// Main.
			if ( v2.Length > v1.Length ) {
				ret = dir2;

				// With height 10 and r.Top 100, Top becomes 89.999, leaving a 0.001 gap so the
				// rectangles do not touch.
				if ( ret == EDir.Bottom ) tstored = r.Location.y - Size.y * 1.0001;
				else tstored = r.RBLocation.y + Size.y * ( 1.0001 - 1 );
			} else {
				ret = dir1;
				
				if ( ret == EDir.Right ) lstored = r.Location.x - Size.x * 1.0001;
				else lstored = r.RBLocation.x + Size.x * ( 1.0001 - 1 );
			}

			p = new Vector( lstored, tstored );										// New pos.
			// The struct replaces itself, so callers must invoke this on a variable, not a copy.
			if ( ret != EDir.None ) this = new Rect( p, p + Size );		// New rect.

			return ret;
		}

	}
}
