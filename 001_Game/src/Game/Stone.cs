/*
 * Thrown stone with a configured lifetime. It starts with a configured velocity, dies on hitting
 * any object except a Player, and credits the thrower with an enemy's points. On terrain hits it
 * bounces with damped speeds.
 */
using System;

namespace Game {
	// Stone, that player throw.
	public class Stone : TempObj {
		private Player player;

		public Stone( Vector pos, double dir, ObjContainer oc, Player pla ) :
			base( pos, oc, Dravano.Settings.Default.StoneLifeTime ) {
			pic = new Graphics.Img( Dravano.Resources.StonePic );
			// Shifting by its width starts a left throw on the other side of the spawn point.
			if ( dir < 0 ) Pos.x -= Rect.Size.x;		// For left shot.
			// Only the horizontal speed follows dir; both throws arc the same way vertically.
			Vel = new Vector(
				Dravano.Settings.Default.StoneVelX * dir,
				Dravano.Settings.Default.StoneVelY );
			// Caps horizontal speed at the launch speed so the stone never accelerates sideways.
			VMax.x = Math.Abs( Vel.x );
			VMax.y = Dravano.Settings.Default.DefaultVMaxY;
			player = pla;
		}

		public override void Collision( GameObj.EDir dir, GameObj obj ) {
			if ( !( obj is Player ) ) {
				if ( obj is EnemyObj ) player.AddCollectedPoints( ( obj as EnemyObj ).Points );
				IsAlive = false;
			}
		}

		public override void GCollision( GameObj.EDir dir ) {
			switch ( dir ) {
			case EDir.Left:
			case EDir.Right:
				Vel.x = -Vel.x * Dravano.Settings.Default.StoneReboundCX;
				break;
			case EDir.Up:
			case EDir.Down:
				// A floor or ceiling hit damps the horizontal speed and reverses the damped
				// vertical speed.
				Vel.x *= Dravano.Settings.Default.StoneReboundCX;
				Vel.y = -Vel.y * Dravano.Settings.Default.StoneReboundCY;
				Acc.y = 0;
				break;
			}
		}

	}
}
