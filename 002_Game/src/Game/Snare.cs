/*
 * A trap object dealing the configured snare damage, drawn with the snare picture.
 */
using Dravano;

namespace Game
{
    public class Snare : TrapObj
    {
        public Snare(Vector pos, ObjContainer oc)
            :base(pos, oc, Settings.Default.SnareDamage) { pic = new Graphics.Img(Resources.SnarePic); }
    }
}
