/*
 * Base class for enemies. Each Update call runs exactly one of three per-level routines chosen by
 * the stored level. Contact with a Stone, a Player or any trap except Spikes kills the enemy.
 * Subclasses share helpers for A* pursuit toward the followed object and for turning vectors into
 * directions.
 */
using System;

namespace Game {
	// Enemy object.
	public abstract class EnemyObj : AnimatedObj {
		public enum ELevel { Easy, Medium, Hard }
		private const double horizontalWeight = 4.0;
		private ELevel level;
		private int points = 0;					// Points enemy can give player.

		public ELevel Level { get { return level; } }
		public int Points { get { return points; } }

		public EnemyObj( Vector pos, ObjContainer oc, ELevel l, int pts ) : base( pos, oc ) {
			level = l;
			points = pts;
		}

		/// <summary>
		/// Base collision handling is not called, so this only ever sets the enemy dead.
		/// </summary>
		public override void Collision( GameObj.EDir dir, GameObj obj ) {
			if ( obj is Stone || obj is Player ||
				( obj is TrapObj && ( obj is Spikes ) == false ) ) IsAlive = false;
		}

		public override void Update() {
			switch ( Level ) {
			case ELevel.Easy: Update_Easy(); break;
			case ELevel.Medium: Update_Medium(); break;
			case ELevel.Hard: Update_Hard(); break;
			}
		}

		protected abstract void Update_Easy();
		protected abstract void Update_Medium();
		protected abstract void Update_Hard();

		// Update for some Hard enemies.
		protected virtual GameObj.EDir Update_Hard( Graph g ) {	// g- graph for A*
			GameObj player = Map.Curr.Objc.FollowedObj;
			Vector dest = player.NearestBound( Pos );
			// Both ends are converted to map cells; the direction is returned so callers can fall
			// back to another routine when it is None.
			GameObj.EDir dir = g.OptimalDir( Map.Vec2MapCoord(FrontPos), Map.Vec2MapCoord(dest) );

			Move( dir );
			
			return dir;
		}

		protected GameObj.EDir XDirFromVec( Vector v ) {
			// Horizontal moves win unless the vector is steep: v=(0.2,0.7) gives 0.8>0.7 and so
			// Right, while v=(0.1,0.7) gives 0.4 and so Down.
			if ( horizontalWeight * Math.Abs( v.x ) > Math.Abs( v.y ) ) {
				return ( v.x > 0 ) ? EDir.Right : EDir.Left;
			} else return EDir.Down;
		}

		protected Vector VecToPlayer() {
			// Gives a zero vector when nothing is followed, so callers' acceleration drops to
			// zero.
			if ( objc.FollowedObj != null ) return ( objc.FollowedObj.Pos - Pos ).Normalize();
			else return new Vector();
		}

	}
}
