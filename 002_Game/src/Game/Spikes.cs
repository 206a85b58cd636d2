namespace Game
{
    /// <summary>
    /// A trap that hurts the player while touched, with the damage divisor taken from the
    /// SpikesDamage setting.
    /// </summary>
    public class Spikes : TrapObj
    {
        /// <param name="pos">The coordinates of said spike's center.</param>
        /// <param name="oc">The object container of the objects.</param>
        public Spikes(Game.Vector pos, ObjContainer oc) : base (pos, oc, Dravano.Settings.Default.SpikesDamage)
        {
            // Spikes are drawn as a static image.
            pic = new Graphics.Img(Dravano.Resources.SpikesPic);
        }
    }
}
