/*
 * Holds a level's ordered maps, the shared countdown timer and the background gradient colours. It
 * switches the current map when the player crosses a map edge, carrying the player and anchored
 * baby ducks along. It counts ducks in nests to decide completion. It saves to and loads from an
 * XML Level element, reading each Map child through Map.Load. Numbered level files are found
 * through a file name pattern.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using Graphics;
using Dravano;
using System.Drawing;

namespace Game
{
	public class Level
	{
		/// <summary>
		/// Default countdown; SetTime, SetMap(int, double) and the Time attribute on load replace
		/// it.
		/// </summary>
		Timer time = new Timer(50);

		List<Map> maps = new List<Map>();
		int mapno = 0;

		public int MapNo { get { return mapno; } }
		public List<Map> Maps { get { return maps; } }

		Color gradientCol1 = Color.LightBlue, gradientCol2 = Color.White;

        #region INIT_LEVEL
        public void SetMap(int no, double newtime)
        {
            // The timer is reset before the guard, so it restarts even when the map index is
            // invalid or unchanged.
            time = new Timer(newtime);
            if (no < 0 || mapno == no || no > maps.Count - 1) return;
            Map.Curr = maps[no];
            mapno = no;
            Map.SetFollowedPosCenter();
        }

        /// <summary>
        /// Moves the followed object from the old map's container to the new one. A player is
        /// placed at fpos, and its anchored baby ducks move with it.
        /// </summary>
        public void SetMap(int no, Vector fpos)
        {
            if (no < 0 || mapno == no || no > maps.Count - 1) return;
            ObjContainer prevObjc = Map.Curr.Objc;
            Map.Curr = maps[no];
            mapno = no;
            GameObj followed = prevObjc.FollowedObj;
            prevObjc.DelFollowed();
            Map.Curr.Objc.AddFollowed(followed);
            if (followed is Player)
            {
                (followed as Player).Objc = Map.Curr.Objc;
                followed.Pos = fpos;
                // Items are only removed from prevObjc here; Del is deferred until
                // prevObjc.Update() runs afterwards, so iterating and removing in the same loop is
                // allowed.
                foreach (GameObj g in prevObjc.Objects)
                    if (g is BabyDuck)
                    {
                        BabyDuck d = g as BabyDuck;
                        if (d.Anchored)
                        {
                            prevObjc.Del(d);
                            Map.Curr.Objc.Add(d);
                            // Parks the duck off-map until Anchor gives it a delay before it
                            // follows again.
                            d.Pos = new Vector(-1000, -1000);
                            d.Anchor(d.Delay);
                        }
                    }
                prevObjc.Update();
            }
            Map.SetFollowedPosCenter();
        }

        #endregion INIT_LEVEL

        /// <summary>
        /// A negative dir enters the previous map at its RStart and a positive dir enters the next
        /// map at its LStart. Zero, or a move past either end, does nothing.
        /// </summary>
        public void NextMap(int dir)
        {
            if (dir < 0 && mapno > 0)
            {
                SetMap(mapno - 1, maps[mapno - 1].RStart);
            }
            else
                if (dir > 0 && mapno < maps.Count - 1)
            {
                SetMap(mapno + 1, maps[mapno + 1].LStart);
            }
        }

        public bool IsNextMap(int dir)
        {
			// Uses the same conditions as NextMap, so a true result means NextMap will change the
			// map.
			if ((dir < 0 && mapno > 0) || (dir > 0 && mapno < maps.Count - 1))
			{
				return true;
			}
			return false;
        }

		#region UTIL
        public void DrawBackground()
        {
            Point p1 = Map.Map2ScrCoord(new Point(0, 0));
            Point p2 = Map.Map2ScrCoord(new Point(Map.Width, Map.Height));
            Size s = new Size(p2.X - p1.X, p2.Y - p1.Y);
            // Fills the map's on-screen area with the two gradient colours; 90.0f is the gradient
            // angle passed to GSys.Rect.
            GSys.Rect(p1.X, p1.Y, s, gradientCol1, gradientCol2, 90.0f);
        }
        public void UpdateTime() { time.Step(); }
        public void DeleteAllObjects()
        {
            foreach (Map m in maps)
            {
                m.Objc.ClearObjects();
            }
        }
        public void SetTime(double t) { time = new Timer(t); }

		public bool Finished
		{
			get
			{
				// Counts baby ducks across every map, not only the current one. A level with no
				// ducks counts as finished (0 == 0).
				int all = 0; int alreadyInNest = 0;
				foreach (Map m in maps)
				{
					foreach (GameObj o in m.Objc.Objects)
					{
						if (o is BabyDuck)
						{
							if ((o as BabyDuck).IsInNest)
								alreadyInNest++;
							all++;
						}
					}
				}
				return (alreadyInNest == all);
			}
		}

        public double TimeToEnd { get { return time.Time; } }
		#endregion UTIL

		#region LOAD/SAVE ================================================================
		const string eLevel = "Level";
		const string aStartMap = "StartMap";
		const string aGradientCol1 = "GradientCol1";
		const string aGradientCol2 = "GradientCol2";
		const string aTime = "Time";
	
		public void Save(Stream s)
		{
			XmlWriterSettings xs = new XmlWriterSettings();
			xs.Indent = true;
			xs.IndentChars = "\t"; // szep XML file

			using (XmlWriter xml = XmlWriter.Create(s, xs))
			{
				xml.WriteStartDocument();
				xml.WriteStartElement(eLevel);
				// Always written as "0"; Load does not read it and instead starts on the map
				// holding the player.
				xml.WriteAttributeString(aStartMap, "0");
				xml.WriteAttributeString(aGradientCol1, gradientCol1.StringEq());
				xml.WriteAttributeString(aGradientCol2, gradientCol2.StringEq());
				// Saves the timer's full interval, not the time remaining.
				xml.WriteAttributeString(aTime, time.TotalTime.ToString());

				foreach (Map m in maps)
					m.Save(xml);

				xml.WriteEndElement();
			}
		}

		public void Save(string filename)
		{
			using (Stream s = new FileStream(filename, FileMode.Create))
			{
				Save(s);
			}
		}

		/// <summary>
		/// Returns null after showing a message on any error that escapes the inner handlers,
		/// including a level where no map holds a player.
		/// </summary>
		public static Level Load(Stream s)
		{
			Level lev = new Level();
			try
			{
				using (XmlReader xml = XmlReader.Create(s))
				{
					while (xml.Read())
					{
						if (xml.NodeType == XmlNodeType.Element)
						{
							if (xml.Name == eLevel)
							{
								// level loading
								try
								{
									// A missing or malformed attribute throws and skips the
									// remaining header reads. For example, a bad GradientCol2
									// leaves both the second colour and the time at their
									// defaults.
									Color col = new Color();
									lev.gradientCol1 = col.Parse(xml.GetAttribute(aGradientCol1));
									lev.gradientCol2 = col.Parse(xml.GetAttribute(aGradientCol2));
									lev.SetTime(double.Parse(xml.GetAttribute(aTime)));
								}
								catch (Exception) { }

								Map m = null;
								// Map.Load returns null once the reader reaches the end without
								// finding another Map element, which ends this loop.
								do
								{
									m = Map.Load(xml);
									if (m != null) lev.maps.Add(m);
								}
								while (m != null);
							}
						}
					}
				}
				// hova pozicionaljunk?

				int i = 0;
				// Picks the first map whose followed object is a Player. If none does, i equals
				// maps.Count, the index throws, and the outer catch returns null.
				foreach (Map m in lev.maps)
				{
					if (m.Objc.FollowedObj is Player) break;
					++i;
				}
				lev.mapno = i;
				Map.Curr = lev.maps[i];
				Map.SetFollowedPosCenter();
			}
			catch (Exception)
			{
				GSys.Message("Error loading level!\n");
				lev = null;
			}
			return lev;
		}

		/// <summary>
		/// Returns null without a message when the file cannot be opened; parse errors still show
		/// the message from Load(Stream).
		/// </summary>
		public static Level Load(string filename)
		{
			try
			{
				using (Stream s = new FileStream(filename, FileMode.Open))
				{
					return Load(s);
				}
			}
			catch (Exception) { return null; }
		}

		static string FormatLevelName(int no)
		{
			// Level 3 becomes the prefix, then "3", then the extension.
			return Resources.DefaultLevelPreffix + no.ToString() + Resources.DefaultLevelExt;
		}

		public static Level Load(int no) { return Load(FormatLevelName(no)); }

		/// <summary>
		/// Counts consecutive numbered files from 1 and stops at the first gap. With files 1, 2 and
		/// 4, the result is 2.
		/// </summary>
		public static int Count()
		{
			int lev = 1;
			while (true)
			{
				if (!File.Exists(FormatLevelName(lev)))
					return lev - 1;
				++lev;
			}
		}
		#endregion LOAD/SAVE =============================================================
	}
}
