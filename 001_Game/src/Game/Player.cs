/*
 * Controls the duck the player steers. Each frame, Update marks it dead once health is used up,
 * attaches nearby baby ducks and pays points for detached ones, handles keys, and then passes the
 * player's bottom-centre position and facing to the attached ducks. Movement keys go through the
 * Move override, which chooses jumping or flying from a flag that UpdateKeys sets and Move clears.
 * Collision reacts to a contact direction and object by changing health, stones, points and ground
 * state. Points build up in a counter that the CollectedPoints getter hands out and resets, and
 * GetInfo together with the second constructor saves and restores health, stones and the fly
 * timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Graphics;
using System.Drawing;
using Dravano;

using System.Windows.Forms;

// obiekt reprezentuje sterowanego przez gracza osobnika
namespace Game
{
    public class Player : AnimatedObj
    {
        /// <summary>
        /// Gates flying. It is stepped only in frames without the F key, replaced by SetFlyTimer or
        /// by the D4 cheat, and its Time is saved by GetInfo.
        /// </summary>
        Timer flytimer;     // wysokość lotu

        // liczba punktów zdobytych od ostatniego sprawdzenia
        public int CollectedPoints
        {
            // Reading hands out the points gathered since the previous read and resets the
            // counter, so two reads in a row give, for example, 1000 and then 0.
            get
            {
                int p = collectedpoints;
                collectedpoints = 0;
                return p;
            }
        }

        // ustawia kontener obiektów aktualnego poziomu
        public ObjContainer Objc
        {
            // Set-only; stores the container in the inherited objc field, which is used for baby
            // ducks, stones and particles.
            set
            {
                objc = value;
            }
        }

        /// <summary>
        /// 1.0 is full health. Update ends the player at 0 or below, and Algae, the D1 cheat and
        /// god mode set it back to 1.0.
        /// </summary>
        double health = 1.0;    // zdrowie
        int stones = 0;         // liczba kamieni do rzucania
        int collectedpoints = 0;        // zdobyte punkty

        /// <summary>
        /// Shot fires only when this timer reports finished, and the timer steps only in frames
        /// when Ctrl is not held.
        /// </summary>
        Timer shottimer = new Timer(Settings.Default.PlayerShotInterval,0);  // czas do następnego naboju
        /// <summary>
        /// Set while F is held and cleared by the next Move, so it affects only the Move(EDir.Up)
        /// call right after it.
        /// </summary>
        bool fly = false;                                   // czy lecieć

        bool godmode = false;   // czy gracz jest nieśmiertelny

        // kaczki przyczepione do gracza
        List<BabyDuck> babyducks = new List<BabyDuck>(); 

        public Player(Vector pos, ObjContainer oc)
            : base(pos, oc)
        {
            pic = new Animation(GameEngine.Info.IsPlayerMale ?
                Resources.MaleDuckPic : Resources.FemaleDuckPic);
            CreateFrames();
            VMax = new Vector(Settings.Default.PlayerVMaxX,
                Settings.Default.DefaultVMaxY);
            Friction = Settings.Default.Friction;
            // The interval is chosen from GameEngine.Info.Level.
            SetFlyTimer();
        }

        // nowyparametry odtwarzanie z dysku
        public Player(Vector pos, ObjContainer oc,
            double h, int s, double tofly)
            : this(pos, oc)
        {
            // The chained constructor has already built a fresh fly timer; only its remaining time
            // is replaced with the saved value.
            health = h;
            stones = s;
            flytimer.Time = tofly;
        }

        // Wywoływana co ramke, pętla główna obiektu
        public override void Update()
        {
            // Health lowered by Collision is acted on here, at the start of an Update.
            if (health <= 0)
                IsAlive = false;

            CheckBabyDucks();

            UpdateKeys();

            // The ducks follow the bottom centre of the player's rectangle and the facing stored
            // in xturn.
            MoveBabyDucks(new Vector(Center.x, Rect.RBLocation.y), xturn);
        }

        // Reaguje na naciskanie klawiszy w trakcie bieżącej ramki
        void UpdateKeys()
        {
            if (Settings.Default.CheatsOn)
                CheatKeys();

            // Holding F sets fly and moves up; Move then flies only if flytimer has finished.
            if (Sys.GetKey(Keys.ControlKey)) Shot(); else shottimer.Step();
            if (Sys.GetKey(Keys.F))
            {
                fly=true; Move(EDir.Up);
            }
            else flytimer.Step();
            // Up is handled after F, when fly has already been cleared, so it goes through the
            // jump path.
            if (Sys.GetKey(Keys.Up)) Move(EDir.Up);
            if (Sys.GetKey(Keys.Left)) Move(EDir.Left);
            if (Sys.GetKey(Keys.Right)) Move(EDir.Right);
        }

        // reaguje na cheaty
        void CheatKeys()
        {
            // skroty w gre
            if (Sys.GetKey(Keys.ShiftKey))
            {
                #region kody
                // zwiekszone zdrowie i zapasy kamieni
                if (Sys.GetAndReleaseKey(Keys.D1))
                {
                    health = 1.0;
                    stones += 100;
                }

                // DODAJ PUNKTY
                if (Sys.GetAndReleaseKey(Keys.D2))
                {
                    collectedpoints += 1000;
                }
                
                // zwiększ wysokość lotu
                if (Sys.GetKey(Keys.D3))
                {
                    // While the key is held, VMax grows by 5% each frame; for example, 10 becomes
                    // 10.5 and then about 11.03.
                    VMax *= 1.05;
                }

                // nieskończony lot
                if (Sys.GetAndReleaseKey(Keys.D4))
                {
                    // A timer with TotalTime 0 is the one this cheat installed, so pressing again
                    // restores the difficulty interval; otherwise a zero timer replaces the
                    // current one.
                    if (flytimer.TotalTime==0)
                        SetFlyTimer();
                    else
                        flytimer = new Timer(0);
                }

                // na ziemi i nieśmiertelność
                if (Sys.GetAndReleaseKey(Keys.D5))
                {
                    godmode = !godmode;
                }
                // usuwa innych graczy
                if (Sys.GetAndReleaseKey(Keys.D0))
                {
                    objc.DelFollowed();
                    // The new Player gets the current position and container; no reference to it
                    // is kept here.
                    new Player(Pos, objc);
                }

                // powrot do poczatku
                if (Sys.GetKey(Keys.R))
                {
                    Pos = new Vector(0, 0);
                    // Vel and Acc are set to the same new zero vector.
                    Vel = Acc = new Vector();
                }

                // dodaj cząstki
                if (Sys.GetKey(Keys.K))
                {
                    // The particle count scales with the player's area.
                    Particle.GenerateN(Pos, objc,
                        (int)(Settings.Default.ParticleCount*Area));
                }
                #endregion
            }
        }

        /// <summary>
        /// Indexed by (int)Level, so the order Easy, Medium, Hard must match the numeric values 0,
        /// 1, 2 of ELevel.
        /// </summary>
        static double[] flyintervals=new double[] {
            Settings.Default.PlayerFlyIntervalEasy, 
            Settings.Default.PlayerFlyIntervalMedium,
            Settings.Default.PlayerFlyIntervaHard };

        void SetFlyTimer()
        {
            flytimer = new Timer(flyintervals[(int)GameEngine.Info.Level],0); 
        }

        // wywoływana przez silnik gdy zachodzi kolizja gracza z czymkolwiek
        public override void Collision(EDir dir, GameObj obj)
        {
            // obsługa kolizji
            if (dir!=EDir.Down &&
                (obj is EnemyObj || obj is Arrow))
                health -= Settings.Default.EnemyDamage;
            else if(dir==EDir.Down)
            {
                // Landing from above on anything except bonuses and particles stops vertical
                // motion, and stomping an enemy also pays its points.
                if (obj is BonusObj==false && obj is Particle==false) // animalka do podskakiwania
                {
                    if(obj is EnemyObj)
                        AddCollectedPoints((obj as EnemyObj).Points);
                    Vel.y = 0;
                    Acc.y = 0;

                    if (obj is TrapObj == false)         // bagno uniemożliwia skoki
                        IsOnGround = true;
                }
            }

            if (obj is TrapObj)
            {
                if (obj is Swamp)
                {
                    IsOnGround = false;
                }

                // Damage divides the frame time, so a larger Damage drains health more slowly; a
                // 0.02 frame on a trap with Damage 10 removes 0.002.
                health -= Sys.GetFrameTime() / (obj as TrapObj).Damage;

                // adult version - wyrzucanie czestek nawozu
                if (Settings.Default.AdultVersion)
                {
                    // Each adult-version contact spawns one particle at a random offset from the
                    // centre, scaled by a quarter of the player's size.
                    Vector p = (Sys.Rand(-1, 1)) * Rect.Size * 0.25;

                    Particle.GenerateN(Center + p, objc, 1);
                }
            }
            else if (obj is BonusObj)
            {
                // Bonuses pay their Points on top of the stones or full health they give.
                if (obj is StonesBag) stones += Settings.Default.StonesInBag;
                else if (obj is Algae) health = 1.0;
                AddCollectedPoints((obj as BonusObj).Points);
            }

            if (godmode)
            {
                // Runs after all the damage above, so in god mode every collision ends with the
                // player alive and at full health.
                IsAlive = true;
                health = 1.0;
            }
        }

        // do zapisywania stanu gry
        public void GetInfo(out double playerhealth, out double timetofly, out int playerstones)
        {
            // These values match the parameters of the restoring constructor.
            playerhealth = health;
            timetofly = flytimer.Time;
            playerstones = stones;
        }

        public void AddCollectedPoints(int p)
        {
            collectedpoints += p;
        }

        // zwraca obiekt będący avatarem w listach u mnie
        public static Animation Avatar(bool ismale)
        {
            Animation ani = new Animation(ismale?Resources.MaleDuckPic:
                Resources.FemaleDuckPic);
            // The sheet is split into two frames; the male avatar uses frame 1 and the female
            // frame 0.
            ani.CreateFrames(2, 1);
            ani.Frame = ismale ? 1 : 0;

            return ani;
        }

        #region Poruszanie się
        // przesuwa obiekt w kierunku
        protected override void Move(EDir dir)
        {
            // base.Move runs first for every direction; jumping uses the configured x acceleration
            // and jump velocity.
            base.Move(dir);
            if (!fly)
                Move_Jump(dir, Settings.Default.PlayerAccX,
                    Settings.Default.PlayerJumpVelX);
            else
            {
                if(flytimer.IsFinished)
                    Move_Fly(dir, Settings.Default.PlayerFlyAcc);
                fly = false;
            }
        }
        #endregion

        // rzuca kamień
        void Shot()
        {
            // Needs both a finished timer and at least one stone. The stone starts at FrontPos and
            // is passed this player.
            if (shottimer.IsFinished && stones>0)
            {
                stones--;

                // The direction is -1 when facing left and +1 otherwise.
                new Stone(FrontPos, 
                    xturn == EDir.Left ? -1 : +1, objc, this);
            }
        }

        // przypina każdą małą kaczkę do której się zbliży
        void CheckBabyDucks()
        {
            BabyDuck bd;

            // sprawdza i przyczepia małe kaczki
            foreach(GameObj o in objc.Objects)
            {
                if (o is BabyDuck)
                {
                    bd = o as BabyDuck;
                    // Only ducks that are not yet attached, are outside the nest and are closer
                    // than DistToCatchBabyDuck are taken.
                    if (!bd.Anchored && !bd.IsInNest &&
                        (bd.Center - Center).Length < 
                        Settings.Default.DistToCatchBabyDuck)
                    {
                        // Each new duck gets a delay of BabyDuckMoveDelay times the number of
                        // ducks already attached, so the third duck gets twice the delay. It is
                        // added only if Anchor returns true.
                        if(bd.Anchor(Settings.Default.BabyDuckMoveDelay * 
                            babyducks.Count))
                                babyducks.Add(bd);
                    }
                }
            }

            // nalicza punkty za kaczki, które odczepiły się od gracza
            List<BabyDuck> ducks = new List<BabyDuck>();
            // Detached ducks are gathered first and removed in a second loop, because removing
            // from babyducks while enumerating it would throw.
            foreach (BabyDuck d in babyducks)
            {
                if (!d.Anchored)
                    ducks.Add(d);
            }
            foreach (BabyDuck d in ducks)
            {
                // Each duck that has come loose is worth CollectBabyDuckPts.
                collectedpoints += 
                    Settings.Default.CollectBabyDuckPts;
                babyducks.Remove(d);
            }
        }

        void MoveBabyDucks(Vector pos, EDir dir)
        {
            // Every attached duck gets the same position and facing this frame.
            foreach (BabyDuck bd in babyducks)
                bd.AddMove(pos, dir);
        }
    }
}
