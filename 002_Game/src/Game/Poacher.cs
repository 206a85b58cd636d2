/*
 * An enemy that moves by the level-specific update and fires arrows when its shot timer has
 * finished. On easy it walks and turns back on collision. On medium it heads toward the player
 * horizontally and jumps on collision. On hard it follows the platform graph and fires only when
 * its map row matches the followed position's row.
 */
using System.Drawing;

namespace Game {
  public class Poacher:EnemyObj {
    Timer shottimer = new Timer(Dravano.Settings.Default.PoacherShotInterval);
    public Poacher(Vector pos, ObjContainer oc, ELevel l):base(pos, oc, l, Dravano.Settings.Default.PoacherPts) {
      pic = new Graphics.Animation(Dravano.Resources.PoacherPic);
      CreateFrames();
      VMax = new Vector(Dravano.Settings.Default.PoacherVMaxX, Dravano.Settings.Default.DefaultVMaxY);
      Friction = Dravano.Settings.Default.Friction;
    }

    protected override void Move(EDir dir) {
      base.Move(dir);
      Move_Jump(dir, Dravano.Settings.Default.PoacherAccX, Dravano.Settings.Default.PoacherJumpVelX);
    }

    protected override void Update_Easy() {
      if(IsCollision) { //odzbij sie
        // Swaps xturn between the enum values 0 and 1.
        xturn = (EDir)(1 - (int)xturn); //zawroc w druga strone
      }
      Move(xturn);
      Shot();
    }

    protected override void Update_Medium() {
      if(IsCollision) { //odzbij sie
        Move(EDir.Up);
      }
      Move(XDirFromVec(VecToPlayer()));
      Shot();
    }

    protected override void Update_Hard() {
      base.Move(XDirFromVec(VecToPlayer()));
      yturn = EDir.Down;
      // yturn is forced to Down before the graph-based hard movement runs.
      Update_Hard(Map.Platform_Graph(BackPos));
      shottimer.Step();
      Point p = Map.Vec2MapCoord(BackPos);
      if(p.Y == Map.Vec2MapCoord(Map.Curr.FollowedPos).Y) {
        Shot();
      }
    }
    private void Shot() {
      if(shottimer.IsFinished) {
        Vector v = FrontPos;
        // The arrow starts 40% of the poacher's height along y from its front position.
        v.y += Rect.Size.y * 0.4;
        // Facing left fires to the left (-1), anything else to the right.
        new Arrow(v, xturn == EDir.Left ? -1 : 1, objc);
      }
    }
  }
}
