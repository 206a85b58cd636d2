/*
 * A flying enemy. Easy wanders in random directions, Medium accelerates straight at the followed
 * object, and Hard follows a graph path, falling back to Medium when the graph returns None.
 */
namespace Game
{
    public class Hawk : EnemyObj
    {
        Timer movetimer = new Timer(Dravano.Settings.Default.HawkChangePosTime);
        Timer movetimer2;
        EDir mdir;
        int myseed;
        public Hawk(Vector pos, ObjContainer oc, EnemyObj.ELevel l)
            : base(pos, oc, l, Dravano.Settings.Default.HawkPts)
        {
            pic = new Graphics.Animation(Dravano.Resources.HawkPic);

            CreateFrames();

            VMax = new Vector(Dravano.Settings.Default.HawkVMaxX, Dravano.Settings.Default.HawkVMaxY);
        }

        protected override void Move( EDir dir)
        {
            base.Move(dir);
            Move_Fly(dir,Dravano.Settings.Default.HawkAcc);
        }

        protected override void Update_Easy()
        {
            Acc.y = 0;
            if (movetimer.IsFinished)
            {
                // movetimer is created once, so a new direction is drawn each time it reports
                // finished.
                mdir = (EDir)Sys.Rand(4);
            }
            Move(mdir);
        }

        protected override void Update_Medium()
        {
            Acc = VecToPlayer() * Dravano.Settings.Default.HawkAcc;
            EDir dir = Acc.x > 0 ? EDir.Right : EDir.Left;
            // base.Move skips this class's Move, so Move_Fly is not applied on top of the
            // acceleration set above. An Acc.x of zero counts as Left.
            base.Move( dir);
        }

        protected override void Update_Hard()
        {
            // After a collision, Hard wanders like Easy until a 0.4 timer ends and then draws a
            // new seed. Graph.Seed is set to that seed every frame, so each graph query uses it
            // until the next collision.
            if (IsCollision && movetimer2 == null)
            {
                movetimer2 = new Timer(0.4);
            }

            if (movetimer2 != null)
            {
                Update_Easy();
                if (movetimer2.IsFinished)
                {
                    movetimer2 = null;
                    myseed = Sys.Rand(int.MaxValue);
                }
                
                return;
            }
            Graph.Seed = myseed;
            if (Update_Hard(Map.NoTrap2_Graph()) == EDir.None)
            {
                Update_Medium();
            }
            
        }
    }
}
