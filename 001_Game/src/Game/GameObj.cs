/*
 * Root of all map objects: each registers itself with its ObjContainer on construction and exposes
 * its bounds both in map vector units (Rect, Center, Area) and in screen pixels (Rectangle,
 * PrevRectangle), converting the sprite size through Map. ObjectFromString builds an object from a
 * class name through reflection, choosing the constructor by the class's base type.
 */
using System;
using System.Drawing;
using System.Reflection;
using Game;

namespace Game
{
	public abstract class GameObj
	{
		public enum EDir
		{
			Left	=	0,
			Right	=	1,
			Up		=	2,
			Down	=	3,
			None	=	4,
		}

		protected Graphics.Img pic;

		protected ObjContainer objc;

		public Vector Pos { get; set; }
		public Vector PPos { get; set; }
		public Vector Center { get { return Pos + Map.Scr2VecCoord(new Point(pic.Width, pic.Height)) * 0.5; } }
		public Rect Rect { get { return new Rect(Pos, Map.Scr2VecCoord(new Point(pic.Width,pic.Height)) + Pos); } }
		public Rectangle Rectangle { get { return new Rectangle(Map.Vec2ScrCoord(Pos), new Size(pic.Width, pic.Height)); } }
		public Rectangle PrevRectangle { get { return new Rectangle(Map.Vec2ScrCoord(PPos), new Size(pic.Width, pic.Height)); } }

		public double Area { get { Rect r = Rect; return r.Size.x * r.Size.y; } }
	
		private bool isalive;

		public bool IsAlive { get { return this.isalive; } set { this.isalive = value; } }

		public GameObj(Vector pos, ObjContainer oc)
		{
			this.IsAlive = true;
			Pos = new Vector(pos);
			PPos = new Vector(pos);

			objc = oc;
			// Registration happens here, so ObjectFromString need not keep the object it creates.
			objc.Add(this);			
		}

		public void Draw()
		{
			pic.Draw(Map.Vec2ScrCoord(Pos));
		}

		public virtual void Collision(EDir dir, GameObj obj) { }

		public Vector NearestBound(Vector p)
		{
			// Picks the left or top edge only when p lies before Pos on that axis, otherwise the
			// right or bottom edge, even for a point inside.
			double x = p.x - Pos.x < 0 ? Pos.x : Rect.Right;
			double y = p.y - Pos.y < 0 ? Pos.y : Rect.Bottom;
			return new Vector(x, y);
		}

		public static void ObjectFromString(string type, Vector pos, Map map)
		{
			// A bare type name is looked up in the calling assembly and the core library only.
			Type t = Type.GetType("Game." + type);
			if (t == null) return;

			ConstructorInfo cinfo;
			// Only direct subclasses of EnemyObj get the level constructor; deeper ones fall to
			// the general branch and are skipped without a (Vector, ObjContainer) constructor, and
			// Cloud is never created here.
			if (t.BaseType == typeof(EnemyObj))
			{
				cinfo = t.GetConstructor(new Type[] { typeof(Vector), typeof(ObjContainer), typeof(EnemyObj.ELevel) });
				cinfo.Invoke(new object[] { pos, map.Objc, GameEngine.Info.Level });
			}
			else if (t == typeof(Cloud))
			{
			}
			else
			{
				cinfo = t.GetConstructor(new Type[] { typeof(Vector), typeof(ObjContainer) });
				if (cinfo != null)
					cinfo.Invoke(new object[] { pos, map.Objc });
			}
		}
	}
}
