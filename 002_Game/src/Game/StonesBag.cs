/*
 * A bonus object worth the configured stones-bag points, drawn with its picture.
 */
using Dravano;

namespace Game
{
    public class StonesBag : BonusObj
    {
        public StonesBag(Vector pos, ObjContainer oc)
            :base(pos, oc, Settings.Default.StonesBagPts) { pic = new Graphics.Img(Resources.StonesBagPic); }
    }
}
