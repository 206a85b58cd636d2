/*
 * Defines an enemy that only walks horizontally and never jumps. Easy mode reverses direction on
 * each collision, medium mode heads toward the player, and hard mode plans along a platform graph
 * of the fox's own row.
 */
using System.Windows.Forms;
using Graphics;
using Dravano;

namespace Game
{
	public class Fox : EnemyObj
	{
		public Fox(Vector pos, ObjContainer oc, ELevel l) : base(pos, oc, l, Settings.Default.FoxPts) 
        {
            pic = new Animation(Resources.FoxPic);
            CreateFrames();
            
            VMax = new Vector(Settings.Default.FoxVMaxX, Settings.Default.DefaultVMaxY);
            Friction = Settings.Default.Friction;
        }

		protected override void Move(EDir dir)
		{
			base.Move(dir);
			Move_NoJump(dir, Settings.Default.FoxAccX);
		}

        protected override void Update_Easy()
        {
            // Flips between the enum values 0 and 1, so the two horizontal directions must be 0
            // and 1.
            if (IsCollision) xturn = (EDir)(1 - (int)xturn);
            Move(xturn);
        }

        protected override void Update_Medium()
        {
            Move(XDirFromVec(VecToPlayer()));
        }

        protected override void Update_Hard()
        {
            yturn = EDir.Down;
            Update_Hard(Map.Platform_Graph(Pos));
        }
	}
}
