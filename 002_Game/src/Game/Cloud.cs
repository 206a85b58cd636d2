/*
 * A background cloud that takes a random image from the configured set of cloud pictures and a
 * random transparency.
 */
using System.Drawing;

namespace Game {
  public class Cloud:BackgroundObj {
    public Cloud(Vector pos, ObjContainer oc):base(pos, oc) {
      pic = new Graphics.Img(Dravano.Resources.CloudPicPreffix + Sys.Rand(Dravano.Settings.Default.TypesOfClouds).ToString() + Dravano.Resources.DefaultPicExt);
      // Alpha is drawn from the configured minimum and maximum.
      pic.Alpha = Sys.Rand(Dravano.Settings.Default.CloudAlphaMin, Dravano.Settings.Default.CloudAlphaMax);
    }
  }
}
