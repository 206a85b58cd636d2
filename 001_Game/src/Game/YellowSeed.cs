namespace Game
{
    /// <summary>
    /// Klasa reprezentujaca luskane ziarno
    /// </summary>
    public class YellowSeed : BonusObj
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pos">Pozycja obiektu</param>
        /// <param name="oc"></param>
        public YellowSeed(Vector pos, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.YellowSeedPts)
        {
            // The points value comes from the YellowSeedPts setting.
            pic = new Graphics.Img(Dravano.Resources.YellowSeedPic);
        }
    }
}
