/*
 * Bonus object worth the configured algae points, drawn with its picture.
 */
namespace Game {
	public class Algae : BonusObj {
		public Algae( Vector pos, ObjContainer oc ) :
			base( pos, oc, Dravano.Settings.Default.AlgaePts ) {
			pic = new Graphics.Img( Dravano.Resources.AlgaePic );
		}
	}
}
