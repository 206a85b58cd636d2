namespace Game
{
    /// <summary>
    /// Klasa reprezentujaca bagno
    /// </summary>
    public class Swamp : TrapObj
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pos">Pozycja obiektu</param>
        /// <param name="oc"></param>
        public Swamp(Vector pos, ObjContainer oc)
            : base(pos, oc, Dravano.Settings.Default.SwampDamage)
        {
            // The swamp sheet is cut into 5 frames in a single row.
            pic = new Graphics.Movie(Dravano.Resources.SwampPic, 0.2);
            // Drawn slightly transparent.
            pic.Alpha = 0.95;
            (pic as Graphics.Animation).CreateFrames(5,1);
        }
    }
}
