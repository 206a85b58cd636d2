/*
 * Bonus pickups hold a point value fixed at construction and vanish once a Player touches them;
 * YellowSeed takes its points from YellowSeedPts.
 */
namespace Game
{
    public abstract class BonusObj : InanimateObj
    {
        int points;
        public int Points { get { return points; } }
        
        public BonusObj(Vector pos, ObjContainer oc, int pts)
            :base(pos, oc)
        {
            points = pts;

        }
 
        public override void Collision(EDir dir, GameObj obj)
        {
            // The base collision handling runs first; a collision with anything other than a
            // Player leaves the bonus alive.
            base.Collision(dir, obj);
            if( obj is Player )
                IsAlive = false;
        }
    }

    public class YellowSeed : BonusObj
    {
        public YellowSeed(Vector pos, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.YellowSeedPts)
        {
            pic = new Graphics.Img( Dravano.Resources.YellowSeedPic);
        }
       


    }
}
