/*
 * Static background object that only loads its picture; BackgroundObj handles the rest.
 */
using Graphics;
using Dravano;

namespace Game
{
	public class Rocks : BackgroundObj
	{
		public Rocks(Vector pos, ObjContainer oc) : base(pos, oc)
		{
			pic = new Img(Resources.RocksPic);
		}
	}
}
