using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Game
{
	public class Player : AnimatedObj
	{
		private double health = 1;

		/// <summary>
		/// Starts at zero, so the first shot fires right away; the timer then reloads to the full
		/// interval.
		/// </summary>
		Timer shottimer = new Timer(Dravano.Settings.Default.PlayerShotInterval, 0);

		/// <summary>
		/// Sets the object container the player lives in.
		/// </summary>
		public ObjContainer Objc { set { objc = value; } }

        /// <summary>
        /// Reacts when an object has been struck on.
        /// </summary>
        /// <param name="dir">The direction that the object was struck on.</param>
        /// <param name="obj">The object that player struck on.</param>
		public override void Collision (EDir dir, GameObj obj)
		{
			// A hit from below counts as stomping, so only side or top contact with an enemy or
			// arrow costs health.
			if (dir != EDir.Down && (obj is EnemyObj || obj is Arrow)) health -= Dravano.Settings.Default.EnemyDamage; // if the player struck on an enemy, the health drops.
			// Landing on anything solid stops vertical motion; bonuses and particles are passed
			// through.
			if (dir == EDir.Down && (!(obj is BonusObj) && !(obj is Particle)))
			{
                if (obj is EnemyObj) AddCollectedPoints((obj as EnemyObj).Points);
				
				Vel.y = 0;
				Acc.y = 0;

				// Traps stop the fall but never count as ground.
				if (!(obj is TrapObj))
				    IsOnGround = true;
			}
			
			if (obj is TrapObj)
			{
				// Swamp stops the player from counting as grounded, so standing in it gives no
				// footing for a jump.
				if (obj is Swamp)
					IsOnGround = false;

				// Damage is frame time divided by the trap's Damage value, so a larger Damage
				// drains health more slowly; at 0.02 s per frame and Damage 4, each frame costs
				// 0.005.
				health -= Sys.GetFrameTime()/((obj as TrapObj).Damage);

				if (Dravano.Settings.Default.AdultVersion)
				{
					Vector shift = Sys.Rand(-1.0,1.0)*(Rect.Size)*0.25;
					Particle.GenerateN(Center+shift, objc, 1);
				}
				
				
			} else if (obj is BonusObj)
			{
				if (obj is StonesBag) stones += Dravano.Settings.Default.StonesInBag;
				else
                    if (obj is Algae) health = 1;
				AddCollectedPoints((obj as BonusObj).Points);
			}
			
			// Runs last so it undoes any damage or death applied above in the same collision.
			if (godmode) // But the player doesn't die if he has godmode!
			{
				IsAlive = true;
				health = 1;
			}
		}
		
		/// <param name="playerhealth">The pointer to the player's health variable.</param>
		/// <param name="timetofly">The pointer to the player's time left to fly.</param>
		/// <param name="playerstones">The pointer to the player's presence of stones.</param>
		public void GetInfo(out double playerhealth, out double timetofly, out int playerstones)
		{
			playerhealth = health;
			timetofly = flytimer.Time;
			playerstones = stones;
		}

		/// <summary>
		/// Adds points to the points collected by the player.
		/// </summary>
		/// <param name="p">The points to add.</param>
		public void AddCollectedPoints(int p)
		{
			collectedpoints += p;
		}
        
        private List<BabyDuck> babyducks = new List<BabyDuck>();

        /// <summary>
        /// Initializes the player object.
        /// </summary>
        /// <param name="pos">The position of the player.</param>
        /// <param name="oc">The object container of the world.</param>
		public Player(Vector pos, ObjContainer oc) : base(pos, oc)
		{
			pic = new Graphics.Animation(GameEngine.Info.IsPlayerMale ? Dravano.Resources.MaleDuckPic : Dravano.Resources.FemaleDuckPic);
			CreateFrames();

			VMax = new Vector(Dravano.Settings.Default.PlayerVMaxX, Dravano.Settings.Default.DefaultVMaxY);
			Friction = Dravano.Settings.Default.Friction;

			// The fly allowance depends on difficulty; the ELevel value indexes flyintervals, so
			// its order must match Easy, Medium, Hard.
			flytimer = new Timer(flyintervals[(int)GameEngine.Info.Level], 0);
		}
		
        /// <summary>
        /// Initializes the player object from the saved file.
        /// </summary>
        /// <param name="pos">The position of the player.</param>
        /// <param name="oc">The object container of the world.</param>
        /// <param name="h">Player's health.</param>
        /// <param name="s">Player's count of stones.</param>
        /// <param name="tofly">Player's time left to fly.</param>
		public Player(Vector pos, ObjContainer oc, double h, int s, double tofly) : this(pos, oc) // the duck's reincarnation from a savefile
		{
			health = h;
			stones = s;
			flytimer.Time = tofly;
		}
		
		static double[] flyintervals =
		 { Dravano.Settings.Default.PlayerFlyIntervalEasy,
			Dravano.Settings.Default.PlayerFlyIntervalMedium,
			Dravano.Settings.Default.PlayerFlyIntervaHard };
		
		/// <summary>
		/// The algorithm that is needed to get the player moving.
		/// </summary>
		public override void Update()
		{
			// Death is only flagged here, so health can go below zero during collisions before
			// this runs.
			if (health <= 0) IsAlive = false;
			CheckBabyDucks(); // handling those little ducks
			UpdateKeys();
			// Ducklings follow the point at the bottom centre of the player, replayed later
			// through their own queues.
			MoveBabyDucks(new Vector(Center.x, Rect.RBLocation.y), xturn); // make those poultry follow the player
		}
		
		void UpdateKeys()
		{
			if (Dravano.Settings.Default.CheatsOn) CheatKeys();
			
			// The shot timer only counts down while Control is released; Shot counts it down
			// through IsFinished.
			if (Sys.GetKey(Keys.ControlKey))
				Shot();
			else
				shottimer.Step();
			
			// Flying consumes the fly timer in Move; it only recovers while F is up.
			if (Sys.GetKey(Keys.F))
			{
				fly = true;
				Move(EDir.Up);
			} else {
				flytimer.Step();
			}
			
			if (Sys.GetKey(Keys.Up))
				Move(EDir.Up);
			if (Sys.GetKey(Keys.Left))
				Move(EDir.Left);
			if (Sys.GetKey(Keys.Right))
				Move(EDir.Right);
		}
		
		void CheatKeys()
		{
			if (Sys.GetKey(Keys.ShiftKey))
			{
				if (Sys.GetAndReleaseKey(Keys.D1))
				{
					health = 1;
					stones += 100;
				}
				if (Sys.GetAndReleaseKey(Keys.D2))
					collectedpoints += 1000;
				if (Sys.GetKey(Keys.D3))
					VMax *= 1.05;
				if (Sys.GetKey(Keys.D4))
					flytimer = new Timer(0);
				if (Sys.GetAndReleaseKey(Keys.D5))
					godmode = !godmode;
				if (Sys.GetAndReleaseKey(Keys.D0))
				{
					objc.DelFollowed();
					// Removes the current followed object and creates a fresh player at the same
					// position.
					new Player(Pos, objc);
				}
				if (Sys.GetKey(Keys.R))
				{
					Pos = new Vector(0,0);
					Vel = Acc = new Vector();
				}
				if (Sys.GetKey(Keys.K))
					Particle.GenerateN(Pos, objc, (int)(Dravano.Settings.Default.ParticleCount * this.Area));
			}
		}
		
		int stones;
		
		/// <summary>
		/// Handles the shots from the player
		/// </summary>
		void Shot()
		{
			// IsFinished resets the timer when it returns true, so shots are spaced by
			// PlayerShotInterval.
			if (shottimer.IsFinished && stones > 0)
			{
				stones--;
				new Stone(FrontPos, (xturn == EDir.Left ? -1 : 1), objc, this);
			}
		}
		
		void CheckBabyDucks()
		{
			foreach (GameObj p in objc.Objects)
				if (p is BabyDuck)
				{
					BabyDuck b = p as BabyDuck;
					// Each new duckling gets a delay growing with the queue size, so later ones
					// trail further behind.
					if (!b.Anchored && !b.IsInNest && (b.Center - Center).Length < Dravano.Settings.Default.DistToCatchBabyDuck && b.Anchor(Dravano.Settings.Default.BabyDuckMoveDelay*babyducks.Count))
						babyducks.Add(p as BabyDuck);
				}

			// Ducks that lose their anchor (reaching the nest) are collected into a separate list
			// first, because babyducks cannot be changed while it is being enumerated.
			List<BabyDuck> kickDucks = new List<BabyDuck>();
			foreach (BabyDuck p in babyducks)
				if (!p.Anchored)
					kickDucks.Add(p);
			foreach (BabyDuck duck in kickDucks)
			{
				// Each duckling that drops its anchor earns the rescue points once.
				collectedpoints += Dravano.Settings.Default.CollectBabyDuckPts;
				babyducks.Remove(duck);
			}
		}
		
		int collectedpoints;
		/// <summary>
		/// Reading this resets the count to zero, so each read returns only the points gained since
		/// the last read.
		/// </summary>
		public int CollectedPoints
		{
			get
			{
				int t = collectedpoints;
				collectedpoints = 0;
				return t;
			}
		}
		
		Timer flytimer;

		void MoveBabyDucks(Vector pos, EDir dir)
		{
			foreach (BabyDuck p in babyducks)
			{
				p.AddMove(pos, dir);
			}
		}
		
		bool fly = false;
		protected override void Move(EDir dir)
		{
			base.Move(dir);
			if (!fly)
			{
				Move_Jump(dir, Dravano.Settings.Default.PlayerAccX,Dravano.Settings.Default.PlayerJumpVelX);
			} else
			{
				// Only the Move_Fly call depends on the timer; fly is reset on every call, so F
				// must stay held.
				if (flytimer.IsFinished) Move_Fly(dir, Dravano.Settings.Default.PlayerFlyAcc); fly = false;
			}
		}
		
		/// <param name="ismale">If the duck in the image is a he-duck.</param>
		public static Graphics.Animation Avatar(bool ismale)
		{
			// The image holds two frames side by side: frame 1 for the male and frame 0 for the
			// female.
			Graphics.Animation p = new Graphics.Animation(ismale ? Dravano.Resources.MaleDuckPic : Dravano.Resources.FemaleDuckPic);
			p.CreateFrames(2,1);
			p.Frame = ismale ? 1 : 0;
			p.Alpha = 0.5;

			return p;
		}
		
		bool godmode = false;
	}
}
