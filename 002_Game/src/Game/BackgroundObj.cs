/*
 * Background objects are inanimate decorations with no behaviour of their own; Rocks only sets its
 * picture from the RocksPic path.
 */
using Dravano;

namespace Game
{
    public abstract class BackgroundObj : InanimateObj
    {
        public BackgroundObj(Vector pos, ObjContainer oc)
            :base(pos, oc)
        {
            
        }
    }

    public class Rocks : BackgroundObj
    {
        public Rocks(Vector pos, ObjContainer oc)
            : base(pos, oc)
        {
            pic = new Graphics.Img(Resources.RocksPic);
        }
    }
}
