/*
 * Static map objects: background decorations such as the animated Flower, and traps such as Snare
 * that carry a fixed damage value.
 */
using Graphics;

namespace Game
{
	public abstract class InanimateObj : GameObj
	{
		public InanimateObj(Vector pos, ObjContainer oc) : base(pos, oc) { }
	}

	public abstract class BackgroundObj : InanimateObj
	{
		public BackgroundObj(Vector pos, ObjContainer oc) : base(pos, oc) { }
	}

	public class Flower : BackgroundObj
	{
		public Flower(Vector pos, ObjContainer oc) : base(pos, oc) 
		{
			// Each flower gets a random value between 1.7 and 2.0 for its Movie.
			pic = new Movie(Dravano.Resources.FlowerPic, Sys.Rand(1.7, 2.0));
			(pic as Movie).CreateFrames(2, 1);
		}
	}

	public abstract class TrapObj : InanimateObj
	{
		private double damage;

		public double Damage { get { return damage; } }

		public TrapObj(Vector pos, ObjContainer oc, double dam) : base(pos, oc)
		{
			// Damage is fixed at construction and exposed read-only.
			damage = dam;
		}
	}

	public class Snare : TrapObj
	{
		public Snare(Vector pos, ObjContainer oc) : base(pos, oc, Dravano.Settings.Default.SnareDamage)
		{
			pic = new Img(Dravano.Resources.SnarePic);
		}
	}
}
