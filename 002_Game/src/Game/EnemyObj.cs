/*
 * Enemies carry a difficulty level and a point value. Update runs the subclass's Easy, Medium or
 * Hard routine, and helpers turn the followed object's position into a move direction.
 */
using System;

namespace Game
{
    public abstract class EnemyObj : AnimatedObj
    {
        public enum ELevel{Easy, Medium, Hard};
        private const double horizontalWeight = 4.0;
        ELevel level;
        public ELevel Level { get { return level; } }

        int points;
        public int Points{ get { return points; } }

        public EnemyObj(Vector pos, ObjContainer oc, ELevel l, int pts)
            : base(pos, oc)
        {
            level = l;
            points = pts;
        }

        public override void Collision( EDir dir, GameObj obj)
        { 
            // Stones, the Player and every trap except Spikes kill the enemy; the base collision
            // handling is not called.
            if (obj is Stone || obj is Player || (obj is TrapObj && !(obj is Spikes)))
            {
                IsAlive = false;
            }
        }

        public override void Update()
        {
            switch (Level)
            {
                case ELevel.Easy:
                    Update_Easy();
                    break;
                case ELevel.Medium:
                    Update_Medium();
                    break;
                case ELevel.Hard:
                    Update_Hard();
                    break;
            }
        }
        protected abstract void Update_Easy();
        protected abstract void Update_Medium();
        protected abstract void Update_Hard();

        /// <summary>
        /// Asks the graph for a direction from BackPos's map cell to the cell of the followed
        /// object's point nearest this enemy, then moves that way. It returns the direction so
        /// callers can fall back when it is None.
        /// </summary>
        protected virtual GameObj.EDir Update_Hard( Graph g)
        {
            GameObj obj = Map.Curr.Objc.FollowedObj;
            Vector FollowedObjPos = obj.NearestBound(Pos);
            GameObj.EDir gdir = g.OptimalDir( Map.Vec2MapCoord(BackPos), Map.Vec2MapCoord( FollowedObjPos), EDir.None);
            Move(gdir);
            return gdir;
        }
        /// <summary>
        /// Horizontal wins unless the vertical part is over four times larger. (1, 3) gives Right
        /// since 4 &gt; 3; (-0.5, 3) gives Down since 2 &lt; 3.
        /// </summary>
        protected EDir XDirFromVec( Vector v )
        {
            if (horizontalWeight * Math.Abs(v.x) > Math.Abs(v.y))
            {
                if (v.x > 0)
                    return EDir.Right;
                else
                    return EDir.Left;
            }
            else
                return EDir.Down;
        }

        protected Vector VecToPlayer()
        {
            if (objc.FollowedObj != null)
                return (objc.FollowedObj.Pos - Pos).Normalize();
            else
                return new Vector();
        }
    }
}
