/*
 * Gives moving objects their motion state and behaviour: Vel, Acc, VMax, Friction and IsOnGround
 * are set here and by subclasses, while the base Update does nothing and nothing in these classes
 * applies them to Pos. Move picks the facing and sprite frame, and the Move_* helpers turn a
 * direction into acceleration for walking, jumping or flying, while GCollision zeroes the blocked
 * axis. TempObj adds a lifetime, DuckObj wanders while in the nest, and BabyDuck, once anchored,
 * replays queued positions after a delay.
 */
using System.Collections.Generic;
using System.Drawing;
using Graphics;

namespace Game
{
	public abstract class AnimatedObj : GameObj
	{
		public Vector Vel { get; set; }
		public Vector Acc { get; set; }
		public Vector VMax { get; set; }
		public double Friction { get; set; }

		public bool IsOnGround { get; set; }

		protected EDir xturn = EDir.Right;
		protected EDir yturn = EDir.Up;
		/// <summary>
		/// Corner of Rect on the facing side: the defaults Right and Up give (Rect.Right,
		/// Rect.Top), and None on either axis counts as Left or Up.
		/// </summary>
		public Vector FrontPos { get { return new Vector(xturn == EDir.Right ? Rect.Right : Rect.Left,
														yturn == EDir.Down ? Rect.Bottom : Rect.Top); } }

		public bool IsCollision { get; set; }

		public AnimatedObj(Vector pos, ObjContainer oc)
			: base(pos, oc) 
		{
			Vel = new Vector();
			Acc = new Vector();
			VMax = new Vector();
		}

		public virtual void Update()
		{
 			
		}

		public virtual void GCollision(EDir dir)
		{
			// A sideways hit sets IsCollision and stops all horizontal motion.
			if (dir == EDir.Left || dir == EDir.Right)
			{
				IsCollision = true;
				Vel.x = 0;
				Acc.x = 0;
			}
			if (dir == EDir.Up || dir == EDir.Down)
			{
				// With Up = 2 and Down = 3 the mask test holds only for Down, so only landing sets
				// IsOnGround; hitting a ceiling just stops vertical motion.
				if((dir & EDir.Down) == EDir.Down) IsOnGround = true;
				Vel.y = 0;
				Acc.y = 0;
			}
		}

		protected virtual void Move(EDir dir)
		{
			// Left and Right set the sprite frame (0 right, 1 left) and the horizontal facing; Up
			// and Down change only the vertical facing, and None changes nothing.
			switch (dir)
			{
				case EDir.Left:
					(pic as Animation).Frame = 1;
					xturn = dir;
					break;
				case EDir.Right:
					(pic as Animation).Frame = 0;
					xturn = dir;
					break;
				case EDir.Up:
				case EDir.Down:
					yturn = dir;
					break;
			}	
		}

		protected void Move_Jump(EDir dir, double acc, double jvel)
		{			
			switch (dir)
			{
				case EDir.Left:
					Acc.x = -acc;
					break;
				case EDir.Right:
					Acc.x = acc;
					break;
				case EDir.Up:
					// A jump replaces vertical motion with jvel only while IsOnGround; IsOnGround
					// is not cleared here, and Down or None do nothing.
					if (IsOnGround)
					{
						Acc.y = 0;
						Vel.y = jvel;
					}
					break;
			}
		}

		protected void Move_Fly(EDir dir, double acc)
		{
			switch (dir)
			{
				// Horizontal input also zeroes vertical acceleration, so Left or Right ends a
				// climb or dive, while vertical input leaves Acc.x as it is.
				case EDir.Left:
					Acc.x = -acc;
					Acc.y = 0;
					break;
				case EDir.Right:
					Acc.x = acc;
					Acc.y = 0;
					break;
				case EDir.Up:
					Acc.y = -acc;
					break;
				case EDir.Down:					
					Acc.y = acc;
					break;
			}
		}

		protected void Move_NoJump(EDir dir, double acc)
		{
			// Up, Down and None leave Acc untouched.
			if (dir == EDir.Right)
				Acc.x = acc;
			else if (dir == EDir.Left)
				Acc.x = -acc;
		}

		protected void CreateFrames()
		{
			// Objects whose pic is not an Animation are left alone.
			if (pic is Animation)
			{
				Animation anim = pic as Animation;
				anim.CreateFrames(2, 1);
			}
		}
	}

	public abstract class TempObj : AnimatedObj
	{
		protected Timer lifetime;

		public TempObj(Vector pos, ObjContainer oc, double timetodie) : base(pos, oc)
		{
			lifetime = new Timer(timetodie);
		}

		public override void Update()
		{
			base.Update();
			// The object is only flagged through IsAlive when the lifetime runs out.
			if (lifetime.IsFinished) 
				IsAlive = false;
		}
	}

	public abstract class DummyObj : TempObj
	{
		public DummyObj(Vector pos, ObjContainer oc, double timetodie) : base(pos, oc, timetodie) { }
	}

	public abstract class DuckObj : DummyObj
	{
		public bool IsInNest
		{
			get
			{
				// True when the centre lies between the left edge of nest tile x1 and the left
				// edge of tile x2+1, that is the right edge of x2, and sits in nest row y; a map
				// with no nest gives false.
				int x1=0, x2=0, y=0;
				if(Map.NestCoords(ref x1, ref x2, ref y))
				{
					double x = Map.Map2VecCoord(new Point(x1, y)).x;
					double v = Map.Map2VecCoord(new Point(x2+1,y)).x;
					int yp =  Map.Vec2MapCoord(Center).Y;
					if (Center.x >= x && Center.x <= v && y == yp) return true;
					else return false;
				}
				return false;
			}
		}

		public EDir ToNest
		{
			get
			{
				// Compares the left edge Pos.x with the nest's left edge: a duck left of it heads
				// Right, any other position outside the nest heads Left.
				if (IsInNest) return EDir.None;
				int x1=0, x2=0, y=0;
				Map.NestCoords(ref x1, ref x2, ref y);
				double x = Map.Map2VecCoord(new Point(x1, y)).x;
				return Pos.x < x ? EDir.Right : EDir.Left;
			}
		}

		private Timer movetimer;
		
		/// <summary>
		/// DuckObj.Update does not call base, so TempObj's lifetime check never runs for ducks and
		/// the double.MaxValue lifetime plays no part.
		/// </summary>
		public DuckObj(Vector pos, ObjContainer oc) : base(pos, oc, double.MaxValue) 
		{
			VMax = new Vector(Dravano.Settings.Default.DuckVMaxX, 
							Dravano.Settings.Default.DefaultVMaxY);
			Friction = Dravano.Settings.Default.Friction;

			// Starting at None means the first timer expiry inside the nest draws a random
			// direction.
			xturn = EDir.None;

			SetMoveTimer();
		}

		public override void Update()
		{
			if (IsInNest)
			{
				if (movetimer.IsFinished)
				{
					// A duck last heading Left (0) stops at None, while any other heading, None
					// included, draws a new one; None, Up and Down leave Acc.x as it was.
					if (xturn > 0) xturn = (EDir)Sys.Rand(4); // 0, 1, 2, 3
					else xturn = EDir.None;
					SetMoveTimer();
				}
				Move(xturn);
			}
			else movetimer.Finish(); 
		}

		protected override void Move(EDir dir)
		{
			base.Move(dir);
			Move_NoJump(dir, Dravano.Settings.Default.PlayerAccX);
		}

		private void SetMoveTimer()
		{
			movetimer = new Timer(Sys.Rand(Dravano.Settings.Default.DuckMoveDelayMin,
										Dravano.Settings.Default.DuckMoveDelayMax));
		}
	}

	public class BabyDuck : DuckObj
	{
		Queue<BabyMove> movequeue = new Queue<BabyMove>();
		Timer delayTimer;
		bool anchored = false;
		/// <summary>
		/// wasInNest latches once the nest is reached and is never cleared, which also makes Anchor
		/// refuse from then on.
		/// </summary>
		bool wasInNest;

		public bool Anchored { get { return this.anchored; } }
		/// <summary>
		/// delayTimer is set only by Anchor.
		/// </summary>
		public double Delay { get { return delayTimer.TotalTime; } }

		public BabyDuck(Vector pos, ObjContainer oc) : base(pos, oc)
		{
			pic = new Animation(Dravano.Resources.BabyDuckPic);
			CreateFrames();
			(pic as Animation).Frame = Sys.Rand(2); // 0, 1
		}

		public override void Update()
		{
 			
			if (IsInNest || wasInNest) 
			{
				wasInNest = true;
				base.Update();
				anchored = false;
				// After reaching the nest the duck walks back whenever it strays out of it.
				if (!IsInNest) Move(ToNest);
			}
			else if (anchored && movequeue.Count > 0 && delayTimer.IsFinished)
			{
				// Restarts the delay with the same total time before the next queued step.
				delayTimer = new Timer(delayTimer.TotalTime, 0);
				BabyMove moveinfo = movequeue.Dequeue();
				Move(moveinfo.dir);
				// Each step teleports to the recorded position and drops all momentum, so the path
				// is replayed exactly, one entry per delay.
				Pos = moveinfo.pos;
				Acc = new Vector();
				Vel = new Vector();
			}
		}

		public bool Anchor(double t)
		{
			// A new anchor discards any queued steps.
			if (IsInNest || wasInNest) return false;
			movequeue.Clear();
			delayTimer = new Timer(t);
			anchored = true;
			return true;
		}

		public void AddMove(Vector pos, EDir dir)
		{
			// Stores the top-left corner that puts this duck's bottom centre on pos: a 16×12 duck
			// given (100, 50) is stored at (92, 38).
			movequeue.Enqueue(new BabyMove(new Vector(pos.x - Rect.Size.x / 2, pos.y - Rect.Size.y), dir));
		}

		private class BabyMove
		{
			public Vector pos; 
			public EDir dir;

			public BabyMove(Vector v, EDir d) { pos = v; dir = d; }
		}
	}
}
