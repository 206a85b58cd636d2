/*
 * A projectile that lives for ArrowLifeTime and flies level along x at ArrowVelX times dir. It
 * dies on touching any object or the ground.
 */
using System;


namespace Game
{
    public class Arrow : TempObj
    {
        public Arrow(Vector pos, double dir, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.ArrowLifeTime)
        {
            pic = new Graphics.Animation( Dravano.Resources.ArrowPic);
            CreateFrames();
            // A leftward shot starts one arrow width further left and shows frame 1.
            if (dir < 0)
            {
                Pos.x -= Rect.Size.x;
                (pic as Graphics.Animation).Frame = 1;
            }
            Vel = new Vector(Dravano.Settings.Default.ArrowVelX, 0) * dir;
            VMax.x = Math.Abs(Vel.x);
            VMax.y = 0;
        }

        public override void Collision(EDir dir, GameObj obj)
        {
            IsAlive = false;
        }
        public override void GCollision(EDir dir)
        {
            IsAlive = false;
        }
    }
}
