using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Game
{
	public class Level
	{
		public Color gradientCol1 = Color.LightBlue;
        public Color gradientCol2 = Color.White;
		
		List<Map> maps = new List<Map>();
		public List<Map> Maps { get{ return maps; } }
		
		/// <summary>
		/// Replaced by the level file's Time attribute when loaded.
		/// </summary>
		Timer time = new Timer(50);
		public double TimeToEnd { set{ time = new Timer(value);} get{ return time.Time;} }
		/// <summary>
		/// Updates the gametime.
		/// </summary>
		public void UpdateTime()
		{
			time.Step();
		}
		
		int mapno;
		public int MapNo { get { return mapno; } }
		/// <summary>
		/// True when every baby duck on every map is in the nest; a level with no baby ducks counts
		/// as finished.
		/// </summary>
		public bool Finished
		{
			get
			{
				int totalbabies = 0, rescuedbabies = 0;
				foreach (Map map in maps)
				{
					foreach (GameObj obj in map.Objc.Objects)
					{
						if (obj is BabyDuck)
						{
							if ((obj as BabyDuck).IsInNest) rescuedbabies++;
							totalbabies++;
						}
					}
				}
				return rescuedbabies == totalbabies;
			}
		}
		
		/// <summary>
		/// The argument is unused; this builds a fixed two-map level and writes it to level0.xml.
		/// </summary>
		public Level(int a)
		{
			maps.Add(new Map(35, 15,             new Vector(1, 1),   new Vector(33, 0.1), 12, 15, 3));
			maps.Add(new Map(20, 12,             new Vector(1.5, 0), new Vector(15,   3), 7,  9,  9));
			Map.Curr = maps[0];
			new Player(new Vector(12, 2), Map.Curr.Objc);
			
			Save("level0.xml");
		}
		
		public Level()
		{
			
		}
		
        /// <summary>
        /// Sets the new map, if the new map is an actual map, of course.
        /// </summary>
        /// <param name="no">The iteration number of the map in the map list.</param>
        /// <param name="newtime">A new value of the time left when spawning in the new map.</param>
		public void SetMap(int no, double newtime)
		{
			// The timer is reset even when the map index is rejected below.
			time = new Timer(newtime);
			// Ignores indexes outside the list and the map already shown.
			if (no < 0 || mapno == no || no > maps.Count-1) return;
			Map.Curr = maps[no];
			mapno = no;
		}
		
		/// <param name="no">The iteration number of the map in the level's map container.</param>
		/// <param name="fpos">The position where the followed object shall be respawned in.</param>
		public void SetMap(int no, Vector fpos)
		{
			if (no < 0 || mapno == no || no > maps.Count-1) return;
			
			// Kept so the followed object and anchored ducklings can be moved out of it after
			// Map.Curr changes.
			ObjContainer prevObjc = Map.Curr.Objc; // we need to pick up the player from previous map place
			
			Map.Curr = maps[no];
			mapno = no;
			
			GameObj followed = prevObjc.FollowedObj;
			prevObjc.DelFollowed();
			Map.Curr.Objc.AddFollowed(followed);
			
			if (followed is Player)
			{
				(followed as Player).Objc = Map.Curr.Objc;
				followed.Pos = fpos;
				// Anchored ducklings move with the player and are parked off-screen until their
				// replayed moves place them again.
				foreach (GameObj p in prevObjc.Objects) // picking up those ducks
				{
					BabyDuck duck = p as BabyDuck;
					if (duck != null && duck.Anchored)
					{
						prevObjc.Del(duck);
						Map.Curr.Objc.Add(duck);
						// Parks the duckling off-screen until its first queued move places it.
						duck.Pos = new Vector(-1000,-1000);
						// Re-anchoring clears the old move queue, whose positions belong to the
						// previous map.
						duck.Anchor(duck.Delay);
					}
				}
				// Updated after the transfer, so the removals from the previous map are applied.
				prevObjc.Update();
			}
		}
		
        /// <param name="dir">the direction in which the map will be next.</param>
		public bool NextMap(int dir)
		{
			if (dir < 0 && mapno > 0)
			{
				SetMap(mapno-1,0);
				return true;
			}
			else if (dir > 0 && mapno < maps.Count-1)
			{
				SetMap(mapno+1,0);
				return true;
			}
			return false;
		}
		
		public bool IsNextMap(int dir)
		{
			if (dir < 0 && mapno > 0 || dir > 0 && mapno < maps.Count-1)
				return true;
			return false;
		}
		
		/// <summary>
		/// Paints a nice little wallpaper for the level.
		/// </summary>
		public void DrawBackground()
		{
			Point leftTop = Map.Map2ScrCoord(new Point(0,0));
			Point rightBottom = Map.Map2ScrCoord(new Point(Map.Width,Map.Height));
			Graphics.GSys.Rect(leftTop.X,
			                   leftTop.Y,
			                   new Size(rightBottom.X - leftTop.X, rightBottom.Y - leftTop.Y),
			                   gradientCol1, gradientCol2,
			                   90);
		}
		
        public void DeleteAllObjects()
        {
            foreach (Map map in maps)
                map.Objc.ClearObjects();
        }
        
        public void SetTime(double t)
        {
        	time = new Timer(t);
        }
        
        #region Save and Load
        
        private const String eLevel = "Level";
        	private const String aStartMap = "StartMap";
        	private const String aGradientCol1 = "GradientCol1";
        	private const String aGradientCol2 = "GradientCol2";
        	private const String aTime = "Time";
        /// <summary>
        /// Writes the savefile of the current level using the stream.
        /// </summary>
        /// <param name="s">The stream with an opened file.</param>
        public void Save(Stream s)
        {
			XmlWriterSettings sets = new XmlWriterSettings();
			sets.Indent = true;
			sets.IndentChars = "\t";
			using (XmlWriter wr = XmlWriter.Create(s, sets))
			{
				wr.WriteStartDocument();
				wr.WriteStartElement(eLevel);
				// The start map is always written as 0; Load instead picks the first map whose
				// followed object is the player.
				wr.WriteAttributeString(aStartMap, "0");
				wr.WriteAttributeString(aGradientCol1, gradientCol1.StringEq());
				wr.WriteAttributeString(aGradientCol2, gradientCol2.StringEq());
				// Saves the full time limit, not the time left.
				wr.WriteAttributeString(aTime, time.TotalTime.ToString());
				
				foreach (Map map in maps)
					map.Save(wr);
				
				wr.WriteEndElement();
			}
        }

        /// <summary>
        /// Writes the savefile of the current level into a specified file.
        /// </summary>
        /// <param name="filename">The file to save into.</param>
        public void Save(string filename)
        {
        	using (Stream s = new FileStream(filename, FileMode.Create))
        	{
        		Save(s);
        	}
        }
        /// <summary>
        /// Reads the savefile from the specified stream.
        /// </summary>
        /// <param name="s">The stream with an opened file.</param>
        public static Level Load(Stream s)
        {
        	Level currentLevel = new Level();
        	
        	try{
				using (XmlReader rd = XmlReader.Create(s))
				{				
					while (rd.Read())
					{
						if (rd.NodeType == XmlNodeType.Element && rd.Name == eLevel)
						{
							// A missing or malformed attribute leaves the defaults; maps are still
							// read.
							try{
								currentLevel.gradientCol1 = new Color().Parse(rd.GetAttribute(aGradientCol1));
								currentLevel.gradientCol2 = new Color().Parse(rd.GetAttribute(aGradientCol2));
								currentLevel.SetTime(double.Parse(rd.GetAttribute(aTime)));
							} catch (Exception) {}
							
							
							Map newmap = null;
							// Map.Load returns null when no more maps follow, which ends the loop.
							do {
								newmap = Map.Load(rd); // deserialization of the playing field
								if (newmap != null) currentLevel.maps.Add(newmap);
							} while (newmap != null);
						}
					}
				}
				
				// If no map holds the player, i equals the map count and the indexing below
				// throws, so loading reports an error and returns null.
				int i = 0;
				foreach (Map map in currentLevel.maps) // after the data acquisition from the document,
					if (map.Objc.FollowedObj is Player) break; // find the first map where the followed object is the Player
					else i++;
				currentLevel.mapno = i;
				Map.Curr = currentLevel.maps[i];
				
        	} catch(Exception) { Graphics.GSys.Message("Error loading level!\n"); currentLevel = null; }
        	
        	return currentLevel;
        }
        /// <summary>
        /// Reads the savefile from the specified file.
        /// </summary>
        /// <param name="filename">The file to read from.</param>
        public static Level Load(string filename)
        {
			try{
	        	using (Stream s = new FileStream(filename, FileMode.Open))
	        	{
	        		return Load(s);
	        	}
			} catch(Exception) { return null; }
        }
        /// <summary>
        /// Yet another default loader.
        /// </summary>
        /// <param name="no">The iteration number of the level</param>
        public static Level Load(int no)
        {
			// Builds the file name from the resource prefix, the level number and the extension.
			string fn = Dravano.Resources.DefaultLevelPreffix + no.ToString() + Dravano.Resources.DefaultLevelExt;
			return Load(fn);
        }
        
        #endregion
	}
}

/// <summary>
/// An extension to add to the int class
/// </summary>
public static class intExtender
{
    /// <param name="a">minimal</param>
    /// <param name="b">maximal value of the saturation</param>
	static public int Saturate(this int v, int a, int b)
	{
		// Clamps v into [a, b]; for example 300 with [0, 255] gives 255.
		if (v < a) return a;
		if (v > b) return b;
		return v;
	}
}

namespace System.Drawing
{
    /// <summary>
    /// Add-ons for System.Drawing.Color structure
    /// </summary>
	static public class ColorExtender
	{
        /// <summary>
        /// RGB color space offset.
        /// </summary>
        /// <param name="c">Reference colour</param>
        /// <param name="offset">Offset between -255-255</param>
		static public Color OffsetRGB(this Color c, int offset)
		{
			// Each channel is clamped separately, so (250, 10, 0) offset by 20 gives (255, 30,
			// 20).
			return Color.FromArgb(c.A, (c.R + offset).Saturate(0, 255), (c.G + offset).Saturate(0, 255), (c.B + offset).Saturate(0, 255));
		}
		
        /// <summary>
        /// Parser for String to Color
        /// </summary>
		static public Color Parse(this Color c, string s)
		{
			Color r = Color.FromName(s);
			// FromName gives alpha 0 and no known colour for unknown names, which signals the
			// "r;g;b" form written by StringEq.
			if (r.A == 0 && !r.IsKnownColor) // not a known color, parse rgb!
			{
				string[] rgb = s.Split(';');
				r = Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
			}
			return r;
		}
		
		/// <summary>
		/// Converts a color into a string.
		/// </summary>
		static public string StringEq(this Color c)
		{
			string r = c.ToKnownColor().ToString();
			// Colors that are not known colors become "r; g; b", which Parse reads back; int.Parse
			// accepts the leading spaces.
			if (r == "0") r = c.R.ToString() + "; " + c.G.ToString() + "; " + c.B.ToString();
			return r;
		}
	}
}

namespace Game
{
	public class Timer  // seconds-based timer
	{
		double t;
		double interval;
		public double Time { get { return t; } set{ t = value; } }
		public double TotalTime { get { return interval; } }
		
        /// <param name="_t">The time to finish.</param>
		public Timer(double _t)
		{
			// The one-argument timer starts full; the two-argument one can start part-way, such as
			// 0 for ready now.
			interval = t = _t;
		}
		
        /// <param name="_t">The time to finish.</param>
        /// <param name="t0">The time given at hand.</param>
		public Timer(double _t, double t0)
		{
			interval = _t;
			t = t0;
		}
		
		public void Step()
		{
			t -= Sys.GetFrameTime();
			// Clamped at zero so that IsFinished can compare with zero exactly.
			if (t < 0) t = 0;
		}
		
		/// <summary>
		/// Reading this steps the timer and reloads it when it reaches zero, so every read uses up
		/// frame time.
		/// </summary>
		public bool IsFinished
		{
			get{
				Step();
				if (t == 0)
				{
					t = interval;
					return true;
				}
				return false;
			}
		}
		
		public void Finish() { t = 0; }
		
		/// <summary>
		/// Fraction of the time remaining, from 1 down to 0; a zero interval divides by zero.
		/// </summary>
		public double LifeTime { get {return Time/TotalTime;} }
		
		public static string Format(double t)
		{
			// Under one second it shows tenths, for example 0.45 gives "00:4".
			if (t < 1)
				return "00:" + (int)(t*10);
			int min = (int)(t/60);
			// For example 125 s gives "02:05".
			return min.ToString("00")+":"+( ((int)t)%60 ).ToString("00");
		}
	}
}
