using Graphics;

namespace Game
{
    /// <summary>
    /// Klasa reprezentujaca czerwone ziarno
    /// </summary>
    public class RedSeed : BonusObj
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pos">Pozycja obiektu</param>
        /// <param name="oc"></param>
        public RedSeed(Vector pos, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.RedSeedPts)
        {
            // The points value comes from settings, so it can be tuned without rebuilding.
            pic = new Graphics.Img(Dravano.Resources.RedSeedPic);
        }
    }

    /// <summary>
    /// Klasa reprezentujaca brazowe ziarno
    /// </summary>
    public class BrownSeed : BonusObj
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pos">Pozycja obiektu</param>
        /// <param name="oc"></param>
        public BrownSeed(Vector pos, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.BrownSeedPts)
        {
            // Same pattern as RedSeed, using the brown seed picture and its own points setting.
            pic = new Graphics.Img(Dravano.Resources.BrownSeedPic);
        }
    }
}
