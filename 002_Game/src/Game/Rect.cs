/*
 * An axis-aligned rectangle with a collision step: Intersect takes the rectangle's proposed new
 * top-left and an obstacle, picks the side that is hit, and snaps this rectangle next to the
 * obstacle.
 */
using System;

namespace Game
{
    public struct Rect
    {
        public enum EDir
        {
            Left, Right, Top, Bottom, None
        };
           

        public double Left;
        public double Right;
        public double Top;
        public double Bottom;


        public Vector Location { get { return new Vector( Left, Top ); } }
        public Vector RBLocation { get { return new Vector(Right, Bottom); } }
        public Vector Size { get { return new Vector(Math.Abs(Right - Left), Math.Abs(Top - Bottom)); } }


        public Rect(Vector v1, Vector v2)
        {
            Left = v1.x;
            Right = v2.x;
            Top = v1.y;
            Bottom = v2.y;
        }


        
        /// <summary>
        /// mv is the move reversed (old minus new position), and next is the rectangle at the new
        /// position. Each axis scales mv by its gap to the obstacle, and the longer result picks
        /// the side. Horizontal wins ties, and the result is None when neither axis applies.
        /// </summary>
        public EDir Intersect( Vector p, Rect r)
        {
            
            Vector mv = this.Location - p;

            Vector hv = new Vector();
            Vector vv = new Vector();

            
            double nx = Left;
            double ny = Top;
            


            Rect next = new Rect(p, p + this.Size);

            EDir hitdir = EDir.None;
            EDir hxdir = EDir.None;
            EDir hydir = EDir.None;
           
            if( mv.y > 0 && r.Top - next.Bottom > 0)
            {
                vv = (r.Top - next.Bottom) / mv.y * mv;
                hydir = EDir.Bottom;
            }
            else if ( mv.y < 0 && r.Bottom - next.Top < 0)
            {
                vv = ( r.Bottom - next.Top )/ mv.y * mv;
                hydir = EDir.Top;
            }

            if( mv.x < 0 && r.Right - next.Left < 0)
            {
                hv = (r.Right - next.Left)/mv.x * mv;
                hxdir = EDir.Left;
            }
            
            else if( mv.x > 0 && r.Left - next.Right > 0)
            {
                hv = (r.Left - next.Right) / mv.x * mv;
                hxdir = EDir.Right;
            }
                


            if (vv.Length > hv.Length)
            {
                hitdir = hydir;

                // The hit axis snaps beside the obstacle with a tiny gap, while the other axis
                // keeps the old Left or Top rather than p. Example: Top 20, size 10x10, p.y 15,
                // obstacle Top 30 gives mv (0, 5) and next.Bottom 25, so Bottom is hit and Top
                // becomes 30 - 10.001 = 19.999.
                if (hitdir == EDir.Bottom)
                    ny = r.Location.y  - this.Size.y * 1.0001;
                else
                    ny = r.RBLocation.y  + this.Size.y * 0.00009999999999988987;
            }
            else
            {
                hitdir = hxdir;
               
                if (hitdir == EDir.Right)
                    nx = r.Location.x - this.Size.x * 1.0001;
                else
                    nx = r.RBLocation.x + this.Size.x * 0.00009999999999988987;
            }

            p = new Vector(nx, ny);

           

            // Assigning this replaces the struct the method was called on, so the caller sees the
            // move only when Intersect is called on a variable or field, not on a copy.
            if (hitdir != EDir.None)
                this = new Rect(p, p + Size);


            return hitdir;
        }
    }
}
