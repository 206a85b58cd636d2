/*
 * A bonus object worth the configured algae points, drawn with the algae picture.
 */
using Dravano;

namespace Game
{
    public class Algae : BonusObj
    {
        public Algae(Vector pos, ObjContainer oc)
            :base(pos, oc, Settings.Default.AlgaePts) { pic = new Graphics.Img(Resources.AlgaePic); }
    }
}
