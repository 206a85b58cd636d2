/*
 * Baby duck that follows the player's path and then walks home. The player anchors it and queues
 * one move per frame, and the duck replays each queued position after a delay. Once it reaches the
 * nest it walks there on its own physics and drops its anchor.
 */
using System.Collections.Generic;

namespace Game
{
    public class BabyDuck : DuckObj
    {
        class BabyMove
        {
            public Vector pos;
            public EDir dir;
            public BabyMove(Vector v, EDir d)
            {
                pos = v;
                dir = d;
            }
        }

        Timer delayTimer;
        bool wasInNest;
        bool anchored;
        public bool Anchored { get{ return anchored; } }
        public double Delay { get{ return delayTimer.TotalTime; } }
        Queue<BabyMove> movequeue = new Queue<BabyMove>();

        public BabyDuck(Vector pos, ObjContainer oc) : base(pos, oc)
        {
            pic = new Graphics.Animation(Dravano.Resources.BabyDuckPic);
            CreateFrames();
            (pic as Graphics.Animation).Frame = Sys.Rand(2);
        }

        public override void Update()
        {
        	if (IsInNest || wasInNest)
        	{
        		// Latched once set, so a duck that has reached the nest keeps walking back to it
        		// even if pushed out.
        		wasInNest = true;
				base.Update();
				anchored = false;
				if (!IsInNest)
				{
					Move(ToNest);
				}
			} else if (anchored && movequeue.Count > 0 && delayTimer.IsFinished) {
				// The timer is recreated already expired, so after the first delay one queued move
				// is replayed every frame.
				delayTimer = new Timer(delayTimer.TotalTime, 0);
				BabyMove m = movequeue.Dequeue();
				
				Move(m.dir);
				// Setting the position directly and zeroing motion keeps physics from drifting the
				// duck off the recorded path.
				Pos = m.pos;
				Acc = new Vector();
				Vel = new Vector();
			}
        }
        
        public bool Anchor (double t)
        {
        	if (IsInNest || wasInNest) return false;
        	movequeue.Clear();
        	delayTimer = new Timer(t);
			anchored = true;
        	return true;
        }

        public void AddMove(Vector pos, EDir dir)
        {
            // Turns the player's bottom-centre point into this duck's position by subtracting half
            // the width and the full height. For example, size (2,1) at (10,5) gives (9,4).
            movequeue.Enqueue(new BabyMove(new Vector(pos.x - Rect.Size.x / 2, pos.y - Rect.Size.y), dir));
        }
    }
}
