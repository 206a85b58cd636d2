/*
 * Game objects live in vector coordinates and add themselves to an ObjContainer as soon as they
 * are constructed. Their size, bounds and center all come from the current picture, converted
 * through Map. AnimatedObj adds velocity, acceleration and a facing per axis. Its Move_* helpers
 * set Acc or Vel for walking, jumping or flying, and GCollision stops motion on the blocked axis.
 * TempObj marks itself dead when its lifetime timer finishes, and Stone is such a projectile that
 * bounces off terrain and credits its thrower for enemies it hits. ObjectFromString builds objects
 * by type name through reflection.
 */
using System;
using System.Drawing;
using Game;
using Graphics;

namespace Game
{
    #region Базовый класс
    public abstract class GameObj
    {
        public Vector Pos;
        public Vector PPos;
        public Vector Center
        {
            // Half the picture size, converted to vector units, is added to the corner Pos, so the
            // result tracks the current animation frame's size.
            get { return Pos + Map.Scr2VecCoord(new Point(pic.Width, pic.Height))*0.5; }
        }
        public Rect Rect
        {
            get { return new Rect(Pos, Map.Scr2VecCoord(new Point(pic.Width, pic.Height)) + Pos); }
        }
        public Rectangle Rectangle
        {
            get { return new Rectangle(Map.Vec2ScrCoord(Pos), new Size(pic.Width, pic.Height)); }
        }
        public double Area
        {
            get { Rect r = Rect; return r.Size.x * r.Size.y; }
        }
        public bool IsAlive { get; set; }
        public Img pic { get; set; }
        protected ObjContainer objc;
        /// <summary>
        /// The object is added to the container before any derived constructor body runs, so it is
        /// already registered while pic is still unset. Draw, Center, Rect, Rectangle and Area all
        /// need pic to be assigned.
        /// </summary>
        public GameObj(Vector pos, ObjContainer oc)
        {
            IsAlive = true;
            Pos = new Vector(pos);
            PPos = new Vector(pos);
            objc = oc;
            objc.Add(this);
        }
        public void Draw()
		{         
            pic.Draw(Map.Vec2ScrCoord(Pos));
        }
        public virtual void Collision(EDir dir, GameObj obj) { }
        /// <summary>
        /// Each axis is handled on its own: a point before Pos on that axis gets the Pos edge, and
        /// any other point, including one inside the object, gets the Right or Bottom edge of Rect.
        /// </summary>
        public Vector NearestBound(Vector p)
        {
            double x;
            if (p.x - Pos.x < 0)
            {
                x = Pos.x;
            }
            else
            {
                x = Rect.Right;
            }
            double y;
            if (p.y - Pos.y < 0)
            {
                y = Pos.y;
            }
            else
            {
                y = Rect.Bottom;
            }
            return new Vector(x, y);
        }

        public static void ObjectFromString(string type, Vector pos, Map map)
        {
            // The name is looked up in the Game namespace; an unknown name returns without
            // creating anything.
            Type t = Type.GetType("Game." + type);
            if (t == null)
                return;
            // Only direct subclasses of EnemyObj take the constructor with the level argument;
            // deeper subclasses fall through to the two-argument branch.
            if (t.BaseType == typeof(EnemyObj))
            {
                System.Reflection.ConstructorInfo ci = t.GetConstructor(new Type[] { typeof(Vector), typeof(ObjContainer), typeof(EnemyObj.ELevel) });
                ci.Invoke(new object[]{pos, map.Objc, GameEngine.Info.Level});
            }
            else
            {
                System.Reflection.ConstructorInfo ci;
                // Cloud is never created by this method.
                if (t != typeof(Cloud))
                {
                    ci = t.GetConstructor(new Type[] { typeof(Vector), typeof(ObjContainer) });
                    // A type without a (Vector, ObjContainer) constructor is skipped, and any
                    // exception thrown by the constructor is swallowed.
                    try { if (ci != null) ci.Invoke(new object[] { pos, map.Objc }); }
                    catch (Exception){}
                }
            }
        }

        public enum EDir
        {
            Left,
            Right,
            Up,
            Down,
            None
        }
    }

    public abstract class AnimatedObj : GameObj
    {
        /// <summary>
        /// Facing starts right and up; Move updates these, and FrontPos and BackPos read them.
        /// </summary>
        protected EDir xturn = EDir.Right;
        protected EDir yturn = EDir.Up;
        public Vector FrontPos
        {
            get
            {
                // This is the top corner on the side the object faces, for example Rect.Right
                // while xturn is Right.
                return new Vector(xturn == EDir.Right ? Rect.Right : Rect.Left, Rect.Top);
            }
        }

        public Vector Vel { get; set; }
        public Vector Acc { get; set; }
        public Vector VMax { get; set; }
        public double Friction { get; set; }
        public bool IsOnGround { get; set; }
        public bool IsCollision { get; set; }
        protected Vector BackPos
        {
            get
            {
                // This is the trailing corner: the horizontal edge opposite the facing, and the
                // bottom only while yturn is Down.
                return new Vector(xturn == EDir.Right ? Rect.Left : Rect.Right, yturn == EDir.Down ? Rect.Bottom : Rect.Top);
            }
        }

        public AnimatedObj(Vector pos, ObjContainer oc)
            : base(pos, oc)
        {
            Vel = new Vector();
            Acc = new Vector();
            VMax = new Vector();
        }
        public virtual void Update() { }
        public virtual void GCollision(EDir dir)
        {
            // Side contacts clear only the horizontal motion, and vertical contacts clear only the
            // vertical motion.
            if (dir == EDir.Left || dir == EDir.Right)
            {
                this.IsCollision = true;
                Vel.x = 0;
                Acc.x = 0;
            }
            if (dir == EDir.Up || dir == EDir.Down)
            {
                // Inside this branch dir is Up or Down, and the mask matches only Down, so only a
                // floor contact sets IsOnGround.
                if ((dir & EDir.Down) == EDir.Down)
                {
                    IsOnGround = true;
                }
                Vel.y = 0;
                Acc.y = 0;
            }
        }

        protected virtual void Move(EDir dir)
        {
            switch (dir)
            {
                // Frame 1 faces left and frame 0 faces right, which matches the two side-by-side
                // frames from CreateFrames(2, 1). pic must be an Animation.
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
                    // A jump sets the upward speed directly and works only while standing. Down is
                    // ignored here.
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
                // Horizontal input clears vertical acceleration, so a flyer stops climbing or
                // diving when it turns sideways.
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
        /// <summary>
        /// Vertical directions are ignored.
        /// </summary>
        protected void Move_NoJump(EDir dir, double acc)
        {
            if (dir == EDir.Right)
                Acc.x = acc;
            else if (dir == EDir.Left)
                Acc.x = -acc;
        }

        protected void CreateFrames()
        {
            if (pic is Animation)
            {
                Animation anim = pic as Animation;
                // The sheet is split into two equal halves side by side, one per facing.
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
            // base.Update runs first, and the object is then marked dead once the timer finishes;
            // it does not remove itself from the container.
            if (lifetime.IsFinished)
            {
                IsAlive = false;
            }
        }
    }
    #endregion
    
    #region Быстрые агрессоры
    public class Stone : TempObj
    {
        Player player;
        public Stone(Vector pos, double dir, ObjContainer oc, Player pla) : base(pos, oc, Dravano.Settings.Default.StoneLifeTime)
        {
            pic = new Img(Dravano.Resources.StonePic);
            // A stone thrown left is shifted by its own width, so it starts on the left side of
            // the spawn point.
            if (dir < 0)
                Pos.x -= Rect.Size.x;
            // dir scales only the x component, so a left throw (dir = -1) arcs up like a right
            // one.
            Vel = new Vector(Dravano.Settings.Default.StoneVelX * dir, Dravano.Settings.Default.StoneVelY);

            // The horizontal cap equals the throw speed, so horizontal speed cannot grow beyond
            // its starting value.
            VMax.x = Math.Abs(Vel.x);
            VMax.y = Dravano.Settings.Default.DefaultVMaxY;
            player = pla;
        }
        public override void Collision(EDir dir, GameObj obj)
        {
            // The thrower is ignored. Any other contact destroys the stone, and hitting an enemy
            // first adds that enemy's Points to the player.
            if (!(obj is Player))
            {
                if (obj is EnemyObj)
                {
                    player.AddCollectedPoints((obj as EnemyObj).Points);
                }
                IsAlive = false;
            }
                
        }
        public override void GCollision(EDir dir)
        {
            switch(dir)
            {
                case EDir.Left:
                case EDir.Right:
                    // Walls flip the horizontal direction and scale it by the rebound factor.
                    // Floors and ceilings damp the horizontal speed and flip and scale the
                    // vertical speed.
                    Vel.x = -Vel.x * Dravano.Settings.Default.StoneReboundCX;
                    break;
                case EDir.Up:
                case EDir.Down:
                    Vel.x *= Dravano.Settings.Default.StoneReboundCX;
                    Vel.y = -Vel.y * Dravano.Settings.Default.StoneReboundCY;
                    Acc.y = 0;
                    break;
            }
        }
    }
    #endregion
}
