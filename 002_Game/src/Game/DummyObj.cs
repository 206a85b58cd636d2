/*
 * Short-lived helper objects; DuckObj never times out and moves only while inside the map's nest,
 * re-rolling its direction whenever a randomly sized move timer runs out.
 */
namespace Game
{
    public abstract class DummyObj : TempObj
    {
        public DummyObj(Vector pos, ObjContainer oc, double timetodie)
            : base(pos, oc, timetodie)
        {
        }
    }

    public abstract class DuckObj : DummyObj
    {
        Timer movetimer;
        /// <summary>
        /// True when the duck's center x lies between the x of cell n1 and the x of cell n2 + 1, so
        /// cell n2 is fully included, and its center is in map row y; false when NestCoords reports
        /// no nest.
        /// </summary>
        public bool IsInNest{
            get{
                int n1 = 0, n2 = 0, y = 0;
                if (Map.NestCoords(ref n1, ref n2, ref y))
                {
                    double minx = Map.Map2VecCoord(new System.Drawing.Point(n1, y)).x;
                    double maxx = Map.Map2VecCoord( new System.Drawing.Point( n2 + 1, y)).x;
                    System.Drawing.Point duckmc = Map.Vec2MapCoord(Center);
                    if (Center.x >= minx && Center.x <= maxx && y == duckmc.Y)
                        return true;
                    else
                        return false;
                }
                return false;
            }
        }
        public EDir ToNest
        {
            get
            {
                // None inside the nest; otherwise Right when Pos.x is left of the nest's first
                // cell, else Left.
                if (IsInNest)
                    return EDir.None;
                int n1 = 0, n2 = 0, y = 0;
                Map.NestCoords(ref n1, ref n2, ref y);
                
                double minx = Map.Map2VecCoord(new System.Drawing.Point(n1, y)).x;
                
                if (Pos.x < minx)
                    return EDir.Right;
                else
                    return EDir.Left;

            }
        }
        public DuckObj( Vector pos, ObjContainer oc)
            : base( pos, oc, double.MaxValue)
        {
            VMax = new Vector(Dravano.Settings.Default.DuckVMaxX, Dravano.Settings.Default.DefaultVMaxY);
            Friction = Dravano.Settings.Default.Friction;
            xturn = EDir.None;

            SetMoveTimer();
        }
        public override void Update()
        {
            if (IsInNest)
            {
                // When the timer runs out, a turn above zero is replaced by a random one from
                // Sys.Rand(4) and any other turn becomes None. Outside the nest the timer is
                // forced finished, so the first frame back in the nest re-rolls at once.
                if (movetimer.IsFinished)
                {
                    if (xturn > 0)
                        xturn = (EDir)Sys.Rand(4);
                    else
                        xturn = EDir.None;
                    SetMoveTimer();
                }
                Move(xturn);
            }
            else
                movetimer.Finish();
        } 
        protected override void Move(EDir dir)
        {
            base.Move(dir);
            Move_NoJump(dir, Dravano.Settings.Default.PlayerAccX);
        }
        private void SetMoveTimer()
        {
            movetimer = new Timer( Sys.Rand( Dravano.Settings.Default.DuckMoveDelayMin, Dravano.Settings.Default.DuckMoveDelayMax));
        }
    }
}
