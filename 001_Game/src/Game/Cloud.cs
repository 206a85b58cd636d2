/*
 * Background cloud that gets a randomly chosen cloud picture and a random transparency between the
 * configured minimum and maximum.
 */
namespace Game
{
    /// <summary>
    /// Klasa reprezentujaca chmury
    /// </summary>
    public class Cloud : BackgroundObj
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pos">Pozycja obiektu</param>
        /// <param name="oc"></param>
        public Cloud(Vector pos, ObjContainer oc)
            : base(pos, oc)
        {
            // The file name joins the prefix, the random type number and the default picture
            // extension.
            pic = new Graphics.Img(Dravano.Resources.CloudPicPreffix
                + Sys.Rand(Dravano.Settings.Default.TypesOfClouds).ToString()
                + Dravano.Resources.DefaultPicExt);
            pic.Alpha = Sys.Rand(
                Dravano.Settings.Default.CloudAlphaMin,
                Dravano.Settings.Default.CloudAlphaMax);
        }
    }
}
