using System;

namespace Game
{
    /// <summary>
    /// Klasa reprezentujaca pocisk
    /// </summary>
    public class Arrow : TempObj
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pos">Pozycja obiektu</param>
        /// <param name="dir">Kierunek</param>
        /// <param name="oc"></param>
        public Arrow(Vector pos, double dir, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.ArrowLifeTime)
        {
            pic = new Graphics.Animation(Dravano.Resources.ArrowPic);
            CreateFrames();
            if (dir < 0)
            {
                // A left-moving arrow is shifted back by its own width, and the second frame is
                // used for that direction.
                Pos.x -= Rect.Size.x;
                (pic as Graphics.Animation).Frame = 1;
            }
            // The sign of dir chooses the direction, and its size scales the speed. For example,
            // dir = -2 gives twice the set speed to the left.
            Vel = new Vector(Dravano.Settings.Default.ArrowVelX, 0) * dir;
            // The speed cap equals the starting speed, and a zero vertical cap keeps the arrow
            // moving horizontally.
            VMax.x = Math.Abs(Vel.x);
            VMax.y = 0;
        }

        /// <summary>
        /// Metoda usuwa pocisk po kolizji
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="obj"></param>
        public override void Collision(EDir dir, GameObj obj)
        {
            // Any hit with an object or the ground ends the arrow.
            IsAlive = false;
        }

        /// <summary>
        /// Metoda usuwa pocisk po kolizji
        /// </summary>
        /// <param name="dir"></param>
        public override void GCollision(EDir dir)
        {
            IsAlive = false;
        }
    }
}
