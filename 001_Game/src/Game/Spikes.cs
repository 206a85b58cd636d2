namespace Game {
	/// <summary>
	/// Trap that damages by the SpikesDamage setting; enemies are not killed by it, unlike other
	/// traps.
	/// </summary>
	public class Spikes : TrapObj  {

		public Spikes( Vector pos, ObjContainer oc ) :
			base( pos, oc, Dravano.Settings.Default.SpikesDamage ) {
			pic = new Graphics.Img( Dravano.Resources.SpikesPic );
		}

	}
}
