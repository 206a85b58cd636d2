/*
 * Fox enemy that walks without jumping, with behaviour picked by difficulty. On easy it paces and
 * reverses on any collision, on medium it heads horizontally toward the player, and on hard it
 * follows the platform graph.
 */
namespace Game
{
    public class Fox : EnemyObj
    {
        /// <param name="pos">The center coordinates of the fox's rectangle.</param>
        public Fox(Vector pos, ObjContainer oc, ELevel l) : base(pos, oc, l, Dravano.Settings.Default.FoxPts)
        {
			pic = new Graphics.Animation(Dravano.Resources.FoxPic);
			CreateFrames();
			
			VMax = new Vector(Dravano.Settings.Default.FoxVMaxX, Dravano.Settings.Default.DefaultVMaxY);
			Friction = Dravano.Settings.Default.Friction;
        }
        
        protected override void Move(EDir dir)
        {
            base.Move(dir);
            Move_NoJump(dir, Dravano.Settings.Default.FoxAccX);
        }

        protected override void Update_Easy()
        {
            if (IsCollision)
                xturn = (EDir)(1-(int)xturn);
            Move (xturn);
        }

        protected override void Update_Medium()
        {
            Move(XDirFromVec(VecToPlayer()));
        }

        protected override void Update_Hard()
        {
            // Vertical intent is forced to Down before each hard-mode pathing step.
            yturn = EDir.Down;
            Update_Hard(Map.Platform_Graph(Pos));
        }
    }
}
