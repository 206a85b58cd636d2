/*
 * Bonus pickup drawn as a red seed, worth its configured points.
 */
namespace Game
{
    public class RedSeed : BonusObj
    {
        public RedSeed(Vector pos, ObjContainer oc) : base(pos, oc, Dravano.Settings.Default.RedSeedPts)
		{
				pic = new Graphics.Img(Dravano.Resources.RedSeedPic);
		}
    }
}
