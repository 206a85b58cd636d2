/*
 * A collectible bonus object worth the configured brown-seed points, drawn with a fixed image.
 */
namespace Game {
  public class BrownSeed:BonusObj {
    public BrownSeed(Vector pos, ObjContainer oc):base(pos, oc, Dravano.Settings.Default.BrownSeedPts) {
      pic = new Graphics.Img(Dravano.Resources.BrownSeedPic);
    }
  }
}
