/*
 * A trap that takes its damage from SwampDamage, drawn as a nearly opaque five-frame movie
 * advancing every 0.2.
 */
namespace Game
{
    public class Swamp : TrapObj
    {
        public Swamp(Vector pos, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.SwampDamage)
        {
            pic = new Graphics.Movie(Dravano.Resources.SwampPic, .2);
            pic.Alpha = 0.95;
            (pic as Graphics.Animation).CreateFrames( 5, 1);
        }
    }
}
