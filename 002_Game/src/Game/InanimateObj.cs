/*
 * Inanimate objects add nothing to GameObj; TrapObj adds a damage amount that is fixed at
 * construction and read back through Damage.
 */
namespace Game
{
    public abstract class InanimateObj : GameObj
    {
        public InanimateObj(Vector pos, ObjContainer oc)
            : base(pos, oc)
        {
            
        }
    }

    public abstract class TrapObj : InanimateObj
    {
        private double damage;
        public double Damage { get { return damage; } }

        public TrapObj(Vector pos, ObjContainer oc, double dam)
            :base(pos, oc)
        {
            damage = dam;
        }
    }

}
