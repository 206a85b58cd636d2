/*
 * Holds a tile map of field kinds stored as rows by columns, draws the visible part of it with
 * grass and nest overlays, and converts between cell, vector and pixel coordinates. Most helpers
 * are static and work on the map in Curr, so Width, Height, the graphs and the camera all refer to
 * that map; the constructor taking a field array sets Curr, and Load goes through it.
 * UpdateFollowedPos moves the scroll shift toward a followed object, then SetLUPt fixes the screen
 * origin lupt that every map-to-screen conversion adds. Free cells become vertices of cached path
 * graphs, and Save and Load write the map and its objects as XML.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;

using Dravano;
using Graphics;

namespace Game
{
	/// Klasa reprezentująca mapę. Rozmiar tablicy jest odwrotny niż sam rozmiar mapy!
	public class Map
	{
		/// <summary>
		/// Passed to both overlay Movies as their animation time.
		/// </summary>
		const double grassAnimTime = 20.0;
		/// <summary>
		/// Pixels by which the grass overlay is raised above a cell's top left corner; Draw undoes
		/// the offset right after drawing it.
		/// </summary>
		const int upgrassYOffs = -5;
		/// <summary>
		/// Minimum pixel distance UpdateFollowedPos keeps between the followed object's screen box
		/// and each screen edge.
		/// </summary>
		const int followedMargin = 150;
		
		/// <summary>
		/// Vertex descriptors in the path graphs: CellFree for an empty cell, CellTrap for a cell
		/// holding a trap object.
		/// </summary>
		public const byte CellFree = 1;
		public const byte CellTrap = 2;
		
		/// <summary>
		/// Values 0 to 3 index fieldpic, so their order must match it; Free (255) has no picture,
		/// is skipped when drawing and is saved as FF.
		/// </summary>
		public enum EField : int {
			Ground = 0,
			Grass,
			Brick,
			Platform,
			Free = 255 }
		
		#region static draw fields & objects
		public static Img[] fieldpic =
			new Img[] {
				new Img(Resources.GroundPic),
				new Img(Resources.GrassPic),
				new Img(Resources.BrickPic),
				new Img(Resources.PlatformPic)};
		
		/// Czy zaznaczyć granice pól na ekranie.
		public static bool Grid = false;
		#endregion

		public int width, height;
		/// <summary>
		/// Scroll shift in pixels; UpdateFollowedPos keeps it between the screen size minus the map
		/// size and zero.
		/// </summary>
		private int shfx, shfy; // shift od góry lewego rogu to pierwszego ekranu
		/// <summary>
		/// Inclusive range of nest entrance columns; -1 means the map has no nest, as isNest
		/// checks.
		/// </summary>
		public int nestStartX = -1, nestEndX = -1; // Do którego kwadratu wchodzimy na gniazdo.
		private Map.EField[,] fields;
		private Movie upgrass = new Movie(Resources.UpGrassPic, grassAnimTime);
		private Movie upnest = new Movie(Resources.UpNestPic, grassAnimTime);
		private Vector followedPos; // Na jakim punkcie ekranu znajduje się gracz.
		/// <summary>
		/// Screen pixel of the map's top left corner, added by Map2ScrCoord and Vec2ScrCoord and
		/// subtracted by Scr2MapCoord; static, so shared by every map.
		/// </summary>
		private static Point lupt; // Położenie lewego górnego rogu mapy na ekranie.
		
		public int nestY; // Poziom na mapie, w którym znajduje się wejście na gniazdo.
		public Vector mapLStart, mapRStart;
		
		/// Uproszczony graf bez dynamicznych przeszkód, leniwie inicjalizowany.
		private Graph genericGraph;
		/// Graf gracza znajdującego się na ziemi, leniwie inicjalizowany.
		private Graph noTrapGraph;
		ObjContainer objc = new ObjContainer();
		
		#region properites
		#region static
		/// <summary>
		/// These read Curr, so they only work once a map has been made current; the field size
		/// comes from the first picture.
		/// </summary>
		public static int Width { get { return Curr.width; } }
		public static int Height { get { return Curr.height; } }
		public static int FieldWidth { get { return fieldpic[0].Width; } }
		public static int FieldHeight { get { return fieldpic[0].Height; } }
		#endregion
		
		public Map.EField[,] Fields { get { return fields; } }
		/// <summary>
		/// Takes column then row and swaps them for the row-major array; reads outside the map
		/// return Ground, so the border acts as solid, and writes outside are ignored.
		/// </summary>
		public Map.EField this[int x, int y] {
			get {
				if(x < 0 || y < 0 || x >= fields.GetLength(1) || y >= fields.GetLength(0))
					return EField.Ground;
				else
					return Fields[y, x];
			}
			set {
				if(x < 0 || y < 0 || x >= fields.GetLength(1) || y >= fields.GetLength(0))
					return;
				else
					Fields[y, x] = value;
			}
		}
		
		public static Map Curr { get; set; }
		
		public Vector FollowedPos { get { return followedPos; } }
		public Vector LStart { get { return mapLStart; } }
		public Vector RStart { get { return mapRStart; } }
		
		public ObjContainer Objc { get { return objc; } }
		
		/// <summary>
		/// Map size in pixels for Curr, compared with the screen size when scrolling; AllWidth and
		/// AllHeight give the same for this instance.
		/// </summary>
		private static int ScrWidth { get { return FieldWidth * Width; } }
		private static int ScrHeight { get { return FieldHeight * Height; } }
		public int AllWidth { get { return FieldWidth * width; } }
		public int AllHeight { get { return FieldHeight * height; } }
		
		/// Czy mapa ma gniazdo?
		internal bool isNest { get { return nestStartX >= 0; } }
		#endregion
		
		#region constructors
		/// <summary>
		/// Fills every cell with Free and does not set Curr, unlike the constructor taking a field
		/// array.
		/// </summary>
		public Map(int w, int h, Vector lstart, Vector rstart)
		{
			width = w; height = h;
			
			mapLStart = lstart;
			mapRStart = rstart;
			
			fields = new Map.EField[h, w];
			for(int i=0; i<h; i++)
				for(int j=0; j<w; j++)
					fields[i, j] = Map.EField.Free; // puste pola tylko na potrzeby edytora
			
			upgrass.CreateFrames(2, 1);
			upnest.CreateFrames(2, 1);
		}
		
		public Map(int w, int h, Vector lstart, Vector rstart, int nestx1, int nestx2, int nesty) : this(w, h, lstart, rstart)
		{
			nestStartX = nestx1;
			nestEndX = nestx2;
			nestY = nesty;
			
			Map.Map2VecCoord(new Point((nestx1 + nestx2) / 2, nesty));
		}
		
		/// <summary>
		/// Makes the new map Curr first, then copies the given grid as field kinds, so later
		/// changes to the caller's array do not reach the map.
		/// </summary>
		public Map(int w, int h, Vector lstart, Vector rstart, int[,] f)
		{
			Curr = this;
			width = w; height = h;
			
			mapLStart = lstart;
			mapRStart = rstart;
			
			upgrass.CreateFrames(2, 1);
			upnest.CreateFrames(2, 1);
			
			fields = (Map.EField[,]) f.Clone();
		}
		
		public Map(int w, int h, Vector lstart, Vector rstart, int nestx1, int nestx2, int nesty, int[,] f) : this(w, h, lstart, rstart, f)
		{
			nestStartX = nestx1;
			nestEndX = nestx2;
			nestY = nesty;
			
			Map2VecCoord(new Point((nestx1 + nestx2) / 2, nesty));
		}
		#endregion
		
		#region drawing
		/// <summary>
		/// Draws only cells inside the screen plus a margin, so lupt must already be set. Ground
		/// and Grass cells under a Free cell get the grass overlay except across the nest span,
		/// where the row below the nest row gets the nest overlay; the start points are then marked
		/// with a letter and an avatar.
		/// </summary>
		public void Draw()
		{
			Rectangle r = Scr2MapRect(new Point(0, 0), new Point(GSys.ScrWidth, GSys.ScrHeight));
			
			// Wszystkie elementy mapy...
			for(int y = r.Top; y < r.Bottom; y++)
				for(int x = r.Left; x < r.Right; x++) {
					Point p = Map.Map2ScrCoord(new Point(x, y));
					if(fields[y, x] != Map.EField.Free) {
						fieldpic[(int) (fields[y, x])].Draw(p);
						if(y > 0 && fields[y, x] < Map.EField.Brick && fields[y-1, x] == Map.EField.Free) {
							p.Offset(0, upgrassYOffs);
							if(!(y-1 == nestY && x >= nestStartX && x <= nestEndX)) // Nie na gnieździe :D
								upgrass.Draw(p);
							p.Offset(0, -upgrassYOffs);
						}
					}
					if(Grid)
						GSys.Rect(p.X, p.Y, fieldpic[0].Size, Color.Black);
					if(y-1 == nestY && x >= nestStartX && x <= nestEndX)
						upnest.Draw(p);
				}
			
			Text.ForeColor = Color.Red;
			Text.Size = Text.ESize.Medium;
			Text.Align = Text.EAlign.Left;
			Point pl, pr;
			pl = Vec2ScrCoord(LStart);
			pr = Vec2ScrCoord(RStart);
			Text.Draw(pl.X, pl.Y, "L");
			Text.Draw(pr.X, pr.Y, "R");
			Player.Avatar(true).Draw(pl);
			Player.Avatar(true).Draw(pr);
		}
		#endregion
		
		#region coordinates
		#region set LUPt
		/// <summary>
		/// Example: an object whose box starts at screen x 100 gives leftMargin -50, so shfx grows
		/// by 50 and the object is redrawn at x 150, back at the margin.
		/// </summary>
		public static void UpdateFollowedPos(GameObj obj)
		{
			if(obj == null)
				return;
			Curr.followedPos = obj.Pos;
			
			Point p = Vec2ScrCoord(obj.Pos);
			Point b = Vec2ScrCoord(obj.Rect.RBLocation);
			
			int leftMargin = p.X - followedMargin;
			int upMargin = p.Y - followedMargin;
			int rightMargin = b.X + followedMargin;
			int downMargin = b.Y + followedMargin;
			
			if(leftMargin < 0)
				Curr.shfx -= leftMargin;
			if(upMargin < 0)
				Curr.shfy -= upMargin;
			if(rightMargin > GSys.ScrWidth)
				Curr.shfx += GSys.ScrWidth - rightMargin;
			if(downMargin > GSys.ScrHeight)
				Curr.shfy += GSys.ScrHeight - downMargin;
			
			// Clamps the shift so the view never passes the map's edges: a 1200 px wide map on an
			// 800 px screen ends with shfx between -400 and 0.
			if(Curr.shfx > 0)
				Curr.shfx = 0;
			if(Curr.shfy > 0)
				Curr.shfy = 0;
			if(Curr.shfx + ScrWidth <= GSys.ScrWidth)
				Curr.shfx = GSys.ScrWidth - ScrWidth;
			if(Curr.shfy + ScrHeight <= GSys.ScrHeight)
				Curr.shfy = GSys.ScrHeight - ScrHeight;
			
			SetLUPt();
		}
		
		/// <summary>
		/// Centres a map smaller than the screen on that axis, e.g. a 600 px map on an 800 px
		/// screen starts at x 100; otherwise it uses the scroll shift.
		/// </summary>
		private static void SetLUPt()
		{
			int x = Map.ScrWidth;
			int y = Map.ScrHeight;
			if(x < GSys.ScrWidth)
				x = (GSys.ScrWidth - x) / 2;
			else
				x = Curr.shfx;
			if(y < GSys.ScrHeight)
				y = (GSys.ScrHeight - y) / 2;
			else
				y = Curr.shfy;
			
			lupt = new Point(x, y);
		}
		#endregion
		
		#region map and screen
		/// Ekran ==> Mapa i Mapa ==> Ekran
		public static Point Map2ScrCoord(Point p)
		{
			Point res = new Point(p.X * FieldWidth, p.Y * FieldHeight);
			res.Offset(lupt);
			return res;
		}
		
		/// <summary>
		/// Integer division truncates toward zero, so pixels left of or above the map by less than
		/// one field still give cell 0.
		/// </summary>
		public static Point Scr2MapCoord(Point p)
		{
			p.Offset(new Point(-lupt.X, -lupt.Y));
			Point res = new Point(p.X / FieldWidth, p.Y / FieldHeight);
			return res;
		}
		#endregion
		
		#region map and vector
		/// <summary>
		/// Floor, so 2.9 lies in cell 2 and -0.1 in cell -1.
		/// </summary>
		public static Point Vec2MapCoord(Vector v)
		{
			return new Point((int) Math.Floor(v.x), (int) Math.Floor(v.y));
		}
		
		public static Vector Map2VecCoord(Point p)
		{
			return new Vector(p.X, p.Y);
		}
		#endregion
		
		#region vector and screen
		public static Point Vec2ScrCoord(Vector v)
		{
			// One vector unit spans one field, and rounding picks the nearest pixel.
			Point res = new Point((int) (Math.Round(v.x * FieldWidth)), (int) (Math.Round(v.y * FieldHeight)));
			res.Offset(lupt);
			return res;
		}
		
		public static Vector Scr2VecCoord(Point p)
		{
			double fw = FieldWidth;
			double fh = FieldHeight;
			return new Vector(p.X / fw, p.Y / fh);
		}
		#endregion
		
		#region map and vector rectangles
		/// <summary>
		/// The cell's unit square in vector space, from its corner to the opposite diagonal corner.
		/// </summary>
		public static Rect Map2VecRect(Point p)
		{
			return new Rect(Map2VecCoord(p), Map2VecCoord(new Point(p.X + 1, p.Y + 1)));
		}
		#endregion
		
		#region map and screen rectangles
		public static Rectangle Map2ScrRect(Point p)
		{
			Point p1 = Map2ScrCoord(p);
			Point p2 = Map2ScrCoord(new Point(p.X + 1, p.Y + 1));
			return new Rectangle(p1, new Size(p2.X - p1.X, p2.Y - p1.Y));
		}
		
		/// <summary>
		/// Moves the start back one cell and the end forward one, then clamps to the map; corners
		/// in cells 3 and 8 give a loop over columns 2 up to, but not including, 9.
		/// </summary>
		public static Rectangle Scr2MapRect(Point sp1, Point sp2)
		{
			Point p1 = Scr2MapCoord(sp1);
			Point p2 = Scr2MapCoord(sp2);
			p1.X -= 1; p1.Y -= 1; p2.X += 1; p2.Y += 1;
			if(p1.X < 0)      p1.X = 0;
			if(p1.Y < 0)      p1.Y = 0;
			if(p2.X > Width)  p2.X = Width;
			if(p2.Y > Height) p2.Y = Height;
			
			return new Rectangle(p1, new Size(p2.X - p1.X, p2.Y - p1.Y));
		}
		#endregion
		
		#region nest making
		/// <summary>
		/// Copies the nest range and row of Curr into the arguments and returns true, or leaves
		/// them unchanged and returns false when Curr has no nest.
		/// </summary>
		public static bool NestCoords(ref int nestx1, ref int nestx2, ref int nesty)
		{
			if(Curr.isNest == false)
				return false;
			
			nestx1 = Curr.nestStartX;
			nestx2 = Curr.nestEndX;
			nesty  = Curr.nestY;
			
			return true;
		}
		#endregion
		
		/// <summary>
		/// -1 within 0.2 of the left border, 1 past Width - 1.2 (18.8 on a 20 wide map), otherwise
		/// 0.
		/// </summary>
		public static int Edge(Vector v)
		{
			if(v.x < 0.2)
				return -1;
			else if(v.x > Map.Width - 1.2)
				return 1;
			return 0;
		}
		
		/// <summary>
		/// Row-major cell id: on a 20 wide map cell (3, 2) is 43, and ID2MapCoord turns 43 back
		/// into (3, 2).
		/// </summary>
		public static int Map2IDCoord(Point p)
		{
			return p.Y * Map.Width + p.X;
		}
		
		public static Point ID2MapCoord(int id)
		{
			return new Point(id % Map.Width, id / Map.Width);
		}
		
		/// <summary>
		/// One cloud per 60 cells, e.g. 20 on a 40 by 30 map, at random points in the middle 60% of
		/// the width and the upper half of the height; each Cloud is handed objc.
		/// </summary>
		private void GenerateClouds()
		{
			const double l = 0.2;
			const double r = 0.8;
			const double u = 0.0;
			const double d = 0.5;
			
			int count = width * height / 60;
			for(int i=0; i<count; i++)
				new Cloud(new Vector(Sys.Rand(l, r)*width, Sys.Rand(u, d)*height), objc);
		}
		#endregion
		
		/// <summary>
		/// Built once per map: each Free cell of Curr becomes a CellFree vertex, then each trap
		/// object other than Spikes marks its floored cell CellTrap. Callers get a clone, so
		/// deleting vertices leaves the cache intact.
		/// </summary>
		public static Graph Generic_Graph()
		{
			if(Curr.genericGraph == null) {
				
				Graph g = new Graph(Width, Height);
				
				for(int i=0; i<Height; i++)
					for(int j=0; j<Width; j++)
						if(Curr[j, i] == EField.Free)
							g.AddVertex(new Point(j, i), CellFree);
				
				foreach(GameObj obj in Curr.Objc.Objects)
					if(obj is TrapObj && !(obj is Spikes))
						g.AddVertex(Map.Vec2MapCoord(obj.Pos), CellTrap);
				
				Curr.genericGraph = g;
			}
			return (Graph) Curr.genericGraph.Clone();
		}
		
		/// <summary>
		/// Unlike Generic_Graph, this returns the cached graph itself, so every caller shares one
		/// instance.
		/// </summary>
		public static Graph NoTrap2_Graph()
		{
			if(Map.Curr.noTrapGraph == null) {
				
				Graph g = Map.Generic_Graph();
				
				foreach(Point p in g) {
					// && binds tighter than ||: a cell is removed if it has neither vertical
					// neighbour, or neither horizontal neighbour, or holds a trap.
					if(!g.IsVertex(new Point(p.X, p.Y+1)) && !g.IsVertex(new Point(p.X, p.Y-1)) ||
					   !g.IsVertex(new Point(p.X-1, p.Y)) && !g.IsVertex(new Point(p.X+1, p.Y)) ||
					   g.VertexDesc(p) == CellTrap)
						g.DelVertex(p);
				}
				Map.Curr.noTrapGraph = g;
			}
			return Map.Curr.noTrapGraph;
		}
		
		/// <summary>
		/// Keeps only cells in the row of pos whose cell below is not a vertex and that hold no
		/// trap; it is rebuilt on every call.
		/// </summary>
		public static Graph Platform_Graph(Vector pos)
		{
			Graph g = Generic_Graph();
			int vy = Vec2MapCoord(pos).Y;
			
			foreach(Point p in g) {
				if(g.IsVertex(new Point(p.X, p.Y+1)) || p.Y != vy || g.VertexDesc(p) == CellTrap)
					g.DelVertex(p);
			}
			return g;
		}
		
		/// <summary>
		/// Element and attribute names shared by Save and Load.
		/// </summary>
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
		
		public void Save(XmlWriter xml)
		{
			xml.WriteStartElement(eMap);
			xml.WriteAttributeString(aWidth, width.ToString());
			xml.WriteAttributeString(aHeight, height.ToString());
			xml.WriteAttributeString(aLStart, LStart.ToString());
			xml.WriteAttributeString(aRStart, RStart.ToString());
			if(isNest) {
				xml.WriteAttributeString(aNestStartX, nestStartX.ToString());
				xml.WriteAttributeString(aNestEndX, nestEndX.ToString());
				xml.WriteAttributeString(aNestY, nestY.ToString());
			}
			
			// Cells are written row by row as hexadecimal values with one space between them and
			// none after the last; a 2 by 2 map of Grass, Free over Ground, Platform becomes "1 FF
			// 0 3".
			StringBuilder sb = new StringBuilder();
			for(int i=0; i<height; i++)
				for(int j=0; j<width; j++)
					sb.Append(((int) fields[i, j]).ToString("X") + ((j<width-1 || i<height-1) ? " " : ""));
			xml.WriteAttributeString(aFields, sb.ToString());
			
			// Each object is stored only by type name and position; Load rebuilds it through
			// GameObj.ObjectFromString.
			foreach(GameObj obj in objc.AllObjects) {
				xml.WriteStartElement(eObject);
				xml.WriteAttributeString(aType, obj.GetType().Name);
				xml.WriteAttributeString(aPos, obj.Pos.ToString());
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
		}
		
		/// <summary>
		/// Skips nodes until a Map element, builds the map from its attributes, then creates each
		/// Object element that follows; it stops at the Map end tag and returns null if no Map
		/// element was read.
		/// </summary>
		public static Map Load(XmlReader xml)
		{
			Map map = null;
			
			while(xml.Read()) {
				if(xml.NodeType == XmlNodeType.Element) {
					if(xml.Name == eMap) {
						int w = Int32.Parse(xml.GetAttribute(aWidth));
						int h = Int32.Parse(xml.GetAttribute(aHeight));
						Vector l = Vector.Parse(xml.GetAttribute(aLStart));
						Vector r = Vector.Parse(xml.GetAttribute(aRStart));
						string[] array = xml.GetAttribute(aFields).Split(' ');
						
						int[,] fields = new int[h, w];
						
						int i = 0;
						foreach(string s in array) {
							// Tokens fill the grid row-major, as Save wrote them: token i goes to
							// row i / w, column i % w.
							fields[i / w, i % w] = Int32.Parse(s, NumberStyles.HexNumber);
							i++;
						}
						
						// Map carries five attributes without a nest (Width, Height, LStart,
						// RStart and Fields), and more only when Save wrote the three nest
						// attributes, so this count decides which constructor runs.
						if(xml.AttributeCount > 5) {
							int nsx = Int32.Parse(xml.GetAttribute(aNestStartX));
							int nex = Int32.Parse(xml.GetAttribute(aNestEndX));
							int ny = Int32.Parse(xml.GetAttribute(aNestY));
							map = new Map(w, h, l, r, nsx, nex, ny, fields);
						} else
							map = new Map(w, h, l, r, fields);
						// A map without objects is one self-closing element, with no end tag.
						if(xml.IsEmptyElement)
							break;
					}
					else if(xml.Name == eObject && map != null) {
						// Reached only once a map exists, so Object elements before Map are
						// skipped.
						Vector objpos = Vector.Parse(xml.GetAttribute(aPos));
						string objtype = xml.GetAttribute(aType);
						
						GameObj.ObjectFromString(objtype, objpos, map);
					}
				}
				else if(xml.NodeType == XmlNodeType.EndElement) {
					if(xml.Name == eMap)
						break;
				}
			}
			
			return map;
		}
	}
}
