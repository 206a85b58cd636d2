using System.Drawing;
using System.Windows.Forms;
using Dravano;

namespace Game {
    /// <summary>
    /// Wrogowie - klusownicy
    /// </summary>
    public class Poacher : EnemyObj {
        /// <summary>
        /// Created when the field is initialised, so each poacher has its own timer built from
        /// PoacherShotInterval as it was at that moment.
        /// </summary>
        private Timer shottimer = new Timer(Settings.Default.PoacherShotInterval);

        /// <summary>
        /// Tworzy nowego klusownika
        /// </summary>
        /// <param name="pos">Pozycja</param>
        /// <param name="oc">Globalny kontekst</param>
        /// <param name="l">Poziom trudności</param>
        public Poacher(Vector pos, ObjContainer oc, ELevel l)
            : base(pos, oc, l, Settings.Default.PoacherPts) {
            // Frames are built from the animation just assigned, so CreateFrames must run after
            // pic is set.
            pic = new Graphics.Animation(Resources.PoacherPic);
            CreateFrames();
            VMax = new Vector(Settings.Default.PoacherVMaxX, Settings.Default.DefaultVMaxY);
            Friction = Settings.Default.Friction;
        }

        /// <summary>
        /// Poruszanie
        /// </summary>
        /// <param name="dir">Kierunek</param>
        protected override void Move(EDir dir) {
            base.Move(dir);
            Move_Jump(dir, Settings.Default.PoacherAccX, Settings.Default.PoacherJumpVelX);
        }

        /// <summary>
        /// Inteligencja łatwa
        /// </summary>
        protected override void Update_Easy() {
            // On a collision, 1 - value flips the horizontal direction between 0 and 1; this only
            // works while EDir's horizontal values stay 0 and 1.
            if (IsCollision)
                xturn = (EDir)(1 - (int)xturn);
            Move(xturn);
            Shot();
        }

        /// <summary>
        /// Inteligencja średnia
        /// </summary>
        protected override void Update_Medium() {
            if (IsCollision)
                Move(EDir.Up);
            Move(XDirFromVec(VecToPlayer()));
            Shot();
        }

        /// <summary>
        /// Inteligencja trudna
        /// </summary>
        protected override void Update_Hard() {
            // Calls the base Move directly, so Move_Jump is skipped here; jumping on hard comes
            // from the platform-graph step.
            base.Move(XDirFromVec(VecToPlayer()));
            yturn = EDir.Down;
            Update_Hard(Map.Platform_Graph(FrontPos));
            // On hard the timer is stepped here and Shot fires only when the poacher is on the
            // same map row as the followed position, so it aims only at a level target.
            shottimer.Step();
            if (Map.Vec2MapCoord(FrontPos).Y
                == Map.Vec2MapCoord(Map.Curr.FollowedPos).Y)
                Shot();
        }

        /// <summary>
        /// Strzał
        /// </summary>
        private void Shot() {
            if (shottimer.IsFinished) {
                // yturn is set to Up while shooting, and Update_Hard resets it to Down each
                // update.
                yturn = EDir.Up;
                Vector pos = FrontPos;
                // The arrow starts 40% of the sprite height below the front position, e.g. 20
                // pixels lower for a 50-pixel-tall sprite.
                pos.y += Rect.Size.y * 0.4;
                // Facing left fires to the left (-1), any other facing to the right (+1).
                new Arrow(pos, xturn == EDir.Left ? -1 : 1, objc);
            }
        }
    }
}
