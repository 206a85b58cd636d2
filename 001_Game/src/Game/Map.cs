/*
 * Models one tile map and keeps the static "current" map that most members act on. It stores the
 * tile grid, the optional nest span, the entry points and an object container. Static conversions
 * move between map tiles, vector (tile-unit) positions and screen pixels through a scroll offset.
 * UpdateFollowedPos or SetFollowedPosCenter must run before the conversions to refresh that
 * offset. The map also builds cached path graphs of free cells for AI, and saves and loads itself
 * as an XML Map element with Object children.
 */
using System;
using System.Drawing;
using System.Text;
using Graphics;
using Dravano;
using System.Xml;

namespace Game
{
	public class Map
	{
		/// <summary>
		/// Vertex descriptors stored in the path graphs to tell plain free cells from trap cells.
		/// </summary>
		public const byte CellFree = 1;
		public const byte CellTrap = 2;

		const double grassAnimTime = 20;
		const int upgrassYOffs = -5;

		const string eMap = "Map";
		const string aWidth = "Width";
		const string aHeight = "Height";
		const string aLStart = "LStart";
		const string aRStart = "RStart";
		const string aNestStartX = "NestStartX";
		const string aNestEndX = "NestEndX";
		const string aNestY = "NestY";
		const string aFields = "Fields";

		const string eObject = "Object";
		const string aType = "Type";
		const string aPos = "Pos";


		int width;
		int height;
		/// <summary>
		/// Ground to Platform index fieldpic, and Free (0xff) is skipped when drawing. The Fields
		/// save format writes these values in hex.
		/// </summary>
		public enum EField { Ground, Grass, Brick, Platform, Free = 0xff, }

        public static int Width { get { return Curr.width; } }
        public static int Height { get { return Curr.height; } }
		public static int FieldWidth { get { return fieldpic[0].Width; } }
		public static int FieldHeight { get { return fieldpic[0].Height; } }
		EField[,] fields;
		public EField[,] Fields { get { return fields; } }
		/// <summary>
		/// Takes (x, y) while the array is [row, column]. Any cell outside the grid reads as
		/// Ground, so the border acts as solid.
		/// </summary>
		public EField this[int x, int y] { get { if (x < 0 || y < 0 || x >= fields.GetLength(1) || y >= fields.GetLength(0)) return EField.Ground; return Fields[y, x]; } }
		/// <summary>
		/// Pixel scroll offsets of the map, kept at or below zero by CheckShf.
		/// </summary>
		int shfx = 0, shfy = 0;

		Movie upgrass = new Movie(Resources.UpGrassPic, grassAnimTime);
		Movie upnest = new Movie(Resources.UpNestPic, grassAnimTime);
		Vector followedPos = new Vector();

		/// <summary>
		/// Screen position of the map's top-left corner, used by every map/vector-to-screen
		/// conversion.
		/// </summary>
		static Point lupt;

		/// <summary>
		/// -1 means the map has no nest; see isNest.
		/// </summary>
		int nestStartX = -1;
		int nestEndX;
		int nestY;
        Vector mapLStart;
        Vector mapRStart;

		static int ScrWidth { get { return FieldWidth * Width; } }
		static int ScrHeight { get { return FieldHeight * Height; } }
		bool isNest { get { return nestStartX >= 0; } }
		static Graphics.Img[] fieldpic = 
		{ 
			new Graphics.Img(Resources.GroundPic),
			new Graphics.Img(Resources.GrassPic), 
			new Graphics.Img(Resources.BrickPic),
			new Graphics.Img(Resources.PlatformPic), 
		};

		static Map curr;
		public static Map Curr { get { return curr; } set { curr = value; } }
        public Vector FollowedPos { get { return followedPos; } }
        public Vector LStart { get { return mapLStart; } }
        public Vector RStart { get { return mapRStart; } }

		ObjContainer objc = new ObjContainer();
		public ObjContainer Objc { get { return objc; } }


		/// <summary>
		/// Makes the new map current as a side effect, so during Level.Load each loaded map is
		/// briefly Curr. Clouds go into this map's own container. The grid is cloned, so later
		/// changes to f do not reach the map.
		/// </summary>
		public Map(int w, int h, Vector lstart, Vector rstart, int[,] f)
		{
			Curr = this;
            mapLStart = lstart;
            mapRStart = rstart;

			width = w;
			height = h;
			GenerateClouds();
			upgrass.CreateFrames(2, 1);
			upnest.CreateFrames(2, 1);
			fields = (EField[,])f.Clone();
		}

		public Map(int w, int h, Vector lstart, Vector rstart, int nestx1, int nestx2, int nesty, int[,] f)
			: this(w, h, lstart, rstart, f)
		{
			nestStartX = nestx1;
			nestEndX = nestx2;
			nestY = nesty;

			// The duck starts over the middle nest column. Integer division means nest columns 3
			// to 8 give column 5.
			Vector duckpos = Map2VecCoord(new Point((nestx1 + nestx2) / 2, nesty));
			new Duck(duckpos, objc);
		}


		public void Draw()
		{
			// Only tiles in the visible range are drawn; Scr2MapRect widens that range by one tile
			// and clamps it to the grid.
			Rectangle r = Scr2MapRect(new Point(0, 0), new Point(GSys.ScrWidth, GSys.ScrHeight));
			for (int i = r.Top; i < r.Bottom; ++i)
			{
				for (int j = r.Left; j < r.Right; ++j)
				{
					if (fields[i, j] != EField.Free)
					{
						Point p = Map2ScrCoord(new Point(j, i));
						fieldpic[(int)fields[i, j]].Draw(p);
						// Only Ground and Grass tiles (values below Brick) with open air above get a
						// grass strip. Over the nest span that strip is drawn as the nest.
						if (i > 0 && fields[i, j] < EField.Brick && fields[i - 1, j] == EField.Free)
						{
							p.Y += upgrassYOffs;
							if (i - 1 == nestY && j >= nestStartX && j <= nestEndX)
								upnest.Draw(p);
							else
								upgrass.Draw(p);
						}
					}
				}
			}
		}

		/// <summary>
		/// Scrolls just enough to keep the object's box 150 px inside each screen edge. For
		/// example, an object drawn at x = 100 gives scrli = -50, so shfx grows by 50 and the map
		/// shifts right.
		/// </summary>
		public static void UpdateFollowedPos(GameObj obj)
		{
			if (obj == null) return;
			Curr.followedPos = obj.Pos;
			const int margin = 150;
			Point goDrawPt = Map.Vec2ScrCoord(obj.Pos);
			Point goDrawPt2 = Map.Vec2ScrCoord(obj.Rect.RBLocation);
			int scrli = goDrawPt.X - margin;
			int scrlj = goDrawPt.Y - margin;
			int scrri = goDrawPt2.X + margin;
			int scrrj = goDrawPt2.Y + margin;
			if (scrli < 0) Curr.shfx -= scrli;
			if (scrlj < 0) Curr.shfy -= scrlj;
			if (scrri > GSys.ScrWidth) Curr.shfx += GSys.ScrWidth - scrri;
			if (scrrj > GSys.ScrHeight) Curr.shfy += GSys.ScrHeight - scrrj;
			CheckShf();
			SetLUPt();
		}

		public static void SetFollowedPosCenter()
		{
			// lupt is zeroed first so Vec2ScrCoord gives the followed object's unscrolled pixel
			// position.
			lupt = new Point();
			Point followedPt = Vec2ScrCoord(Curr.Objc.FollowedObj.Pos);
			Curr.shfx = GSys.ScrWidth / 2 - followedPt.X;
			Curr.shfy = GSys.ScrHeight / 2 - followedPt.Y;
			CheckShf();
			SetLUPt();
		}

		/// <summary>
		/// Clamps the scroll so no gap shows past the map's edges. The right and bottom checks run
		/// last, so a map smaller than the screen ends with a positive offset, and SetLUPt then
		/// ignores it.
		/// </summary>
		static void CheckShf()
		{
			if (Curr.shfx > 0) Curr.shfx = 0;
			if (Curr.shfy > 0) Curr.shfy = 0;
			if (Curr.shfx + ScrWidth <= GSys.ScrWidth) Curr.shfx = GSys.ScrWidth - ScrWidth;
			if (Curr.shfy + ScrHeight <= GSys.ScrHeight) Curr.shfy = GSys.ScrHeight - ScrHeight;
		}

		/// <summary>
		/// Centres a map that is smaller than the screen: a 600 px wide map on an 800 px screen
		/// gets x = 100. Otherwise it uses the scroll offset.
		/// </summary>
		static void SetLUPt()
		{
			int wid = ScrWidth;
			int hei = ScrHeight;

			if (wid < GSys.ScrWidth)
				wid = (GSys.ScrWidth - wid) / 2;
			else wid = Curr.shfx;
			if (hei < GSys.ScrHeight)
				hei = (GSys.ScrHeight - hei) / 2;
			else hei = Curr.shfy;
			lupt = new Point(wid, hei);
		}

		public static Point Map2ScrCoord(Point p)
		{
			Point rp = new Point(p.X * FieldWidth, p.Y * FieldHeight);
			rp.Offset(lupt);
			return rp;
		}

		public static Point Scr2MapCoord(Point p)
		{
			// Integer division truncates toward zero, so a pixel a few units left of the map still
			// maps to tile 0.
			p.Offset(new Point(-lupt.X, -lupt.Y));
			Point rp = new Point(p.X / FieldWidth, p.Y / FieldHeight);
			return rp;
		}

		public static Point Vec2MapCoord(Vector v)
		{
			// Vector units are tiles, so flooring gives the tile that holds the point.
			return new Point((int)Math.Floor(v.x), (int)Math.Floor(v.y));
		}

		public static Vector Map2VecCoord(Point p)
		{
			return new Vector(p.X, p.Y);
		}

		public static Point Vec2ScrCoord(Vector v)
		{
			// Rounds to the nearest pixel before adding the map's screen offset.
			Point rp = new Point((int)Math.Round(v.x * FieldWidth), (int)Math.Round(v.y * FieldHeight));
			rp.Offset(lupt);
			return rp;
		}

		public static Vector Scr2VecCoord(Point p)
		{
			// Does not remove lupt, so the point is read as pixels measured from the map origin.
			return new Vector((double)p.X / FieldWidth, (double)p.Y / FieldHeight);
		}

		public static Rect Map2VecRect(Point p)
		{
			return new Rect(Map2VecCoord(p), Map2VecCoord(new Point(p.X + 1, p.Y + 1)));
		}

		public static Rectangle Map2ScrRect(Point p)
		{
			Point p1 = Map2ScrCoord(p);
			Point p2 = Map2ScrCoord(new Point(p.X + 1, p.Y + 1));
			return new Rectangle(p1, new Size(p2.X - p1.X, p2.Y - p1.Y));
		}

		public static Rectangle Scr2MapRect(Point sp1, Point sp2)
		{
			Point p1 = Scr2MapCoord(sp1);
			Point p2 = Scr2MapCoord(sp2);
			// Widening by one tile on each side covers tiles that are only partly on screen.
			p1.X -= 1; p1.Y -= 1; p2.X += 1; p2.Y += 1; // egy kicsit bovitsuk... fontos!
			if (p1.X < 0) p1.X = 0;
			if (p1.Y < 0) p1.Y = 0;
			if (p2.X > Width) p2.X = Width;
			if (p2.Y > Height) p2.Y = Height;
			return new Rectangle(p1, new Size(p2.X - p1.X, p2.Y - p1.Y));
		}


		// fészek pozíció
		public static bool NestCoords(ref int nestx1, ref int nestx2, ref int nesty)
		{
			if (!Curr.isNest) return false;
			nestx1 = Curr.nestStartX;
			nestx2 = Curr.nestEndX;
			nesty = Curr.nestY;
			return true;
		}

		/// <summary>
		/// Returns -1 within 0.2 tiles of the left edge and 1 past Width - 1.2. On a 20-wide map
		/// that means x &gt; 18.8; otherwise it returns 0.
		/// </summary>
		public static int Edge(Vector v)
		{
			if (v.x < 0.2) return -1;
			else if (v.x > Map.Width - 1.2) return 1;
			else return 0;
		}


		public static int Map2IDCoord(Point p)
		{
			// Row-major id: on a 20-wide map, (3, 2) gives 43, and ID2MapCoord turns 43 back into
			// (3, 2).
			return p.Y * Width + p.X;
		}

		public static Point ID2MapCoord(int id)
		{
			return new Point(id % Width, id / Width);
		}

		#region CLOUDS =====================================================
        void GenerateClouds()
        {
            const double xmin = 0.05, xmax = 0.95, ymin = 0.0, ymax = 0.8;
            // For a 40×30 map, sqrt(1200) ≈ 34.6 truncates to 34, and 34 / 4 gives 8 clouds.
            int cloudCount = (int)Math.Sqrt(width * height) / 4;
            for (int i = 0; i < cloudCount; ++i)
            {
                new Cloud(new Vector(Sys.Rand(xmin, xmax) * width, Sys.Rand(ymin, ymax) * height), objc);
            }
        }
		#endregion CLOUDS ===================================================

		#region GRAFSZERU ==================================================
		// mapot grafszerůen kezeljük
		Graph genericGraph = null;
		Graph noTrapGraph = null; // 2-es trappal nem kellene szamolni - nem is tudjuk vegigjarni

		/// <summary>
		/// Built once per map and cached. Every Free tile becomes a CellFree vertex, then trap
		/// objects other than Spikes mark their tile as CellTrap. A clone is returned so callers
		/// may delete vertices without changing the cache.
		/// </summary>
		public static Graph Generic_Graph()
		{
			if (Curr.genericGraph == null)
			{
				Graph g = new Graph(Map.Width, Map.Height);
				for (int i = 0; i < Map.Height; ++i)
					for (int j = 0; j < Map.Width; ++j)
					{
						if (Curr[j, i] == Map.EField.Free)
						{
							g.AddVertex(new Point(j, i), CellFree);
						}
					}
				foreach (GameObj o in Curr.Objc.Objects)
				{
					if (o is TrapObj && !(o is Spikes)) g.AddVertex(Map.Vec2MapCoord(o.Pos), CellTrap);
				}
				Curr.genericGraph = g;
			}
			return (Graph)Curr.genericGraph.Clone();
		}

		/// <summary>
		/// Starts from a clone of the generic graph and caches the result. It removes cells with
		/// neither vertical free neighbour, cells with neither horizontal free neighbour, and trap
		/// cells. Unlike Generic_Graph, it returns the cached instance itself.
		/// </summary>
		public static Graph NoTrap2_Graph() // pl. BabyDuck-nak
		{
			if (Curr.noTrapGraph == null)
			{
				Graph g = Map.Generic_Graph();
				foreach (Point v in g)
				{
					// nem letrahozhato!
					if (!g.IsVertex(new Point(v.X, v.Y + 1)) && !g.IsVertex(new Point(v.X, v.Y - 1)))
						{ g.DelVertex(v); continue; }
					if (!g.IsVertex(new Point(v.X - 1, v.Y)) && !g.IsVertex(new Point(v.X + 1, v.Y)))
						{ g.DelVertex(v); continue; }
					if (g.VertexDesc(v) == Map.CellTrap) { g.DelVertex(v); continue; }
				}
				Curr.noTrapGraph = g;
			}
			return Curr.noTrapGraph;
		}

		// player-nek
		public static Graph Platform_Graph(Vector pos)
		{
			// Keeps only non-trap free cells on pos's row whose cell below is not free, which are
			// the cells an object can stand on.
			Graph g = Map.Generic_Graph();
			int y = Map.Vec2MapCoord(pos).Y;
			foreach (Point v in g)
			{
				if (g.IsVertex(new Point(v.X, v.Y + 1)) || v.Y != y ||
					g.VertexDesc(v) == CellTrap)
						g.DelVertex(v);
			}
			return g;
		}

		#endregion GRAFSZERU ================================================

		#region LOAD/SAVE ===================================================
		/// <summary>
		/// The Fields attribute holds the grid row by row as hex values separated by single spaces,
		/// with no trailing space (Free is "FF", Brick is "2"). Nest attributes are written only
		/// when a nest exists, and each object is stored by its type name and position.
		/// </summary>
		public void Save(XmlWriter xml)
		{
			xml.WriteStartElement(eMap);
			xml.WriteAttributeString(aWidth, width.ToString());
			xml.WriteAttributeString(aHeight, height.ToString());
			xml.WriteAttributeString(aLStart, LStart.ToString());
			xml.WriteAttributeString(aRStart, RStart.ToString());
			if (isNest)
			{
				xml.WriteAttributeString(aNestStartX, nestStartX.ToString());
				xml.WriteAttributeString(aNestEndX, nestEndX.ToString());
				xml.WriteAttributeString(aNestY, nestY.ToString());
			}

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < height; ++i)
				for (int j = 0; j < width; ++j)
				{
					sb.Append(((int)fields[i, j]).ToString("X") + ((j < width - 1 || i < height - 1) ? " " : ""));
				}

			xml.WriteAttributeString(aFields, sb.ToString());

			foreach (GameObj o in objc.AllObjects)
			{
				xml.WriteStartElement(eObject);
				xml.WriteAttributeString(aType, o.GetType().Name);
				xml.WriteAttributeString(aPos, o.Pos.ToString());
				xml.WriteEndElement();
			}

			xml.WriteEndElement();
		}

		/// <summary>
		/// Reads forward from the reader's current position and returns null if the stream ends
		/// before a Map element. It stops after that map's end tag, and Object elements that come
		/// before any Map are skipped.
		/// </summary>
		public static Map Load(XmlReader xml)
		{
			Map m = null;
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.Element)
				{
					if (xml.Name == eMap)
					{
						// level loading
						int w = int.Parse(xml.GetAttribute(aWidth));
						int h = int.Parse(xml.GetAttribute(aHeight));
                        Vector ls = Vector.Parse(xml.GetAttribute(aLStart));
                        Vector rs = Vector.Parse(xml.GetAttribute(aRStart));

						string[] fields = xml.GetAttribute(aFields).Split(new char[] { ' ' });
						int[,] f = new int[h, w];
						int cnt = 0;
						foreach (string p in fields)
							f[cnt / w, cnt++ % w] = int.Parse(p, System.Globalization.NumberStyles.HexNumber);

						// A map without a nest has five attributes (Width, Height, LStart, RStart,
						// Fields), so any more means the three nest attributes are present.
						if (xml.AttributeCount > 5)
						{
							int nestx1 = int.Parse(xml.GetAttribute(aNestStartX));
							int nestx2 = int.Parse(xml.GetAttribute(aNestEndX));
							int nesty = int.Parse(xml.GetAttribute(aNestY));
							m = new Map(w, h, ls, rs, nestx1, nestx2, nesty, f);
						}
						else m = new Map(w, h, ls, rs, f);
						// A map without objects is one self-closing element, with no end tag.
						if (xml.IsEmptyElement) break;
					}
					else if (xml.Name == eObject && m != null)
					{
						Vector pos = Vector.Parse(xml.GetAttribute(aPos));
						string type = xml.GetAttribute(aType);

						GameObj.ObjectFromString(type, pos, m);
					}
				}
				else if (xml.NodeType == XmlNodeType.EndElement && xml.Name == eMap)
				{
					break;
				}
			}
			return m;
		}
		#endregion LOAD/SAVE ================================================
	}
}
