namespace Game {
	public class Hawk : EnemyObj {
		private Timer movetimer2;					// For using in Update_Hard.
		private Timer movetimer = new Timer(
			Dravano.Settings.Default.HawkChangePosTime );
		private EDir mdir = EDir.Left;
		private int myseed = 0;				// For Easy and Medium Level seed is 0.
											// For Hard level seed is random.
										// F.e.: Medium level: always 0 --> stands on one place on two Graph.SpawnNodes.
												// Hard level: seed varies --> can stand on different Nodes.

		public Hawk( Vector pos, ObjContainer oc, ELevel l ) :
			base( pos, oc, l, Dravano.Settings.Default.HawkPts ) {
			pic = new Graphics.Animation( Dravano.Resources.HawkPic );
			CreateFrames();
			VMax = new Vector( Dravano.Settings.Default.HawkVMaxX, Dravano.Settings.Default.HawkVMaxY );
		}

		protected override void Move( EDir dir ) {
			base.Move( dir );
			Move_Fly( dir, Dravano.Settings.Default.HawkAcc );
		}

		protected override void Update_Easy() {
			Acc.y = 0;

			if ( movetimer.IsFinished ) {
				// Picks one of the first four EDir values at random each time the timer reports
				// finished.
				mdir = (EDir)Sys.Rand( 4 );
			}

			Move( mdir );
		}

		protected override void Update_Medium() {
			// Accelerates straight at the player, so the Hawk flies toward it in both axes.
			Acc = VecToPlayer() * Dravano.Settings.Default.HawkAcc;

			EDir dir = ( Acc.x > 0 ) ? EDir.Right : EDir.Left;
			base.Move( dir );
		}

		protected override void Update_Hard() {
			// After a collision, wander randomly for 0.4 s, then pick a new seed so the next path
			// can end on another node.
			if ( IsCollision && movetimer2 == null ) {
				movetimer2 = new Timer( 0.4 );
			}

			if ( movetimer2 != null ) {
				Update_Easy();
				if ( movetimer2.IsFinished ) {
					movetimer2 = null;
					myseed = Sys.Rand( int.MaxValue );	// Changing seed.
				}
			} else {
				// The seed is static on Graph, so it is set just before this Hawk's own path
				// search.
				Graph.Seed = myseed;
				// Falls back to direct pursuit when the graph yields no direction.
				if ( Update_Hard( Map.NoTrap2_Graph() ) == EDir.None ) Update_Medium();
			}
		}
				
	}
}
