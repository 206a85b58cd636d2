/*
 * Bonus object worth the configured stones-bag points, collected by the player.
 */
namespace Game {
	public class StonesBag : BonusObj {
		public StonesBag( Vector pos, ObjContainer oc ) : base( pos, oc, Dravano.Settings.Default.StonesBagPts ) {
			pic = new Graphics.Img( Dravano.Resources.StonesBagPic );
		}
	}
}
