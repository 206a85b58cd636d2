/*
 * A background flower cycling two frames, each frame shown for a random time from Sys.Rand(1.7,
 * 2).
 */
using Dravano;

namespace Game
{
    public class Flower : BackgroundObj
    {
        public Flower( Vector pos, ObjContainer oc)
            : base(pos, oc)
        {
            pic = new Graphics.Movie(Resources.FlowerPic, Sys.Rand(1.7,2));
            (pic as Graphics.Movie).CreateFrames(2, 1);
        }
    }
}
