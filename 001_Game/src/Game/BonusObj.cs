/*
 * Holds a fixed point value set at construction and, after the base collision handling, marks
 * itself dead once a Player touches it.
 */
using System;

namespace Game {
	// Object to get points.
	public abstract class BonusObj : InanimateObj {
		private int points;
		public int Points { get { return points; } }

		public BonusObj( Vector pos, ObjContainer oc, int pts ) : base( pos, oc ) {
			points = pts;
		}

		public override void Collision( GameObj.EDir dir, GameObj obj ) {
			base.Collision( dir, obj );

			if ( obj is Player ) IsAlive = false;
		}

	}
}
