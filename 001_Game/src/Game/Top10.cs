/*
 * Shows the high-score table as a game mode. The table is read from an XML file on construction,
 * and the second constructor also inserts a new score in order, keeps at most ten entries, saves
 * the file and marks the new row for highlighting. Each Update redraws the list, and Space
 * switches to the menu. Entries are kept in descending order of points.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Graphics;

namespace Game
{
	class Top10 : GameMode
	{
		[Serializable]
		public class TopNode
		{
			public string Name;
			public bool IsMale;
			public int Points;

			public TopNode(string name, bool ismale, int pts)
			{
				Name = name; 
				IsMale = ismale;
				Points = pts;
			}
		}

		ArrayList top10 = new ArrayList();

		int hightlighted = -1;

		public Top10(GameLoop gl) : base(gl)
		{
			Load(Dravano.Resources.Top10FileName);
		}

		public Top10(GameLoop gl, TopNode n) : this(gl)
		{
			// Finds the first entry with strictly fewer points, so ties go below older scores:
			// with 500, 300, 300 a new 300 lands at index 3. If ten entries all hold at least as
			// many points, i reaches 10 and the score is dropped without saving.
			int i = 0;
			foreach (object e in top10)
			{
				TopNode c = e as TopNode;
				if (c.Points < n.Points)
				{
					break;
				}
				i++;
			}

			if (i < 10)
			{
				top10.Insert(i, n);
				if (top10.Count > 10) top10.RemoveAt(10);
				Save(Dravano.Resources.Top10FileName);
				hightlighted = i;
			}
		}

		void Load(string filename)
		{
			try{
				// Any read or parse failure is swallowed and leaves the current table, which
				// starts empty.
				using (FileStream file = new FileStream(filename, FileMode.Open))
				{
					XmlReaderSettings rs = new XmlReaderSettings();
					// DTDs are refused and no resolver is set, so the file cannot pull in external
					// content.
					rs.DtdProcessing = DtdProcessing.Prohibit;
					rs.XmlResolver = null;
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					using (XmlReader reader = XmlReader.Create(file, rs))
						doc.Load(reader);

					ArrayList list = new ArrayList();
					foreach (XmlElement el in doc.DocumentElement.GetElementsByTagName("Node"))
						list.Add(new TopNode(el.GetAttribute("Name"),
											XmlConvert.ToBoolean(el.GetAttribute("IsMale")),
											XmlConvert.ToInt32(el.GetAttribute("Points"))));
					// The table is replaced only after every node has parsed.
					top10 = list;
				}
			}
			catch(Exception){}
		}

		void Save(string filename)
		{
			try
			{
				// FileMode.Create truncates the file, and write errors are ignored.
				using (FileStream file = new FileStream(filename, FileMode.Create))
				using (XmlWriter writer = XmlWriter.Create(file))
				{
					writer.WriteStartElement("Top10");
					foreach (object e in top10)
					{
						TopNode node = e as TopNode;
						writer.WriteStartElement("Node");
						writer.WriteAttributeString("Name", node.Name);
						writer.WriteAttributeString("IsMale", XmlConvert.ToString(node.IsMale));
						writer.WriteAttributeString("Points", XmlConvert.ToString(node.Points));
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
			}
			catch(Exception){}
		}

		public override void  Update()
		{
			Draw();
			if (Sys.GetAndReleaseKey(Keys.Space)) gameloop.Mode = new Menu(gameloop);
		}

		void Draw()
		{
			ClearScr();
			// Rows are ScrHeight / 12 apart starting at y = 20, so at 600 pixels tall they sit at
			// 20, 70 and on to 470.
			int h = GSys.ScrHeight / 12;
			int r = 20;
			Animation avm = Player.Avatar(true);
			Animation avf = Player.Avatar(false);

			Text.Size = Text.ESize.Medium;
			Text.Bold = true;
			Text.Align = Text.EAlign.Left;
			int j = 1;
			foreach (object e in top10)
			{
				// The newly inserted row is drawn in the second menu colour.
				if (j - 1 == hightlighted)
					Text.ForeColor = Dravano.Settings.Default.MenuTextColor2;
				else Text.ForeColor = Dravano.Settings.Default.MenuTextColor1;
				TopNode node = e as TopNode;				
				Text.Align = Text.EAlign.Left;
				Text.Draw(20, r, j.ToString()+". "+node.Name);
				Text.Align = Text.EAlign.Right;
				Text.Draw(GSys.ScrWidth - 20, r, node.Points.ToString(Dravano.Settings.Default.PointsFormat));
				if (node.IsMale) avm.Draw(new Point(GSys.ScrWidth/2 - 20, r));
				else avf.Draw(new Point(GSys.ScrWidth / 2 - 20, r));
				r += h; j++;
			}

			Text.ForeColor = Dravano.Settings.Default.MenuTextColor1;
			Text.Bold = false;
			Text.Size = Text.ESize.Small;
			Text.Align = Text.EAlign.Center;
			Text.Draw(GSys.ScrWidth / 2, GSys.ScrHeight*9 / 10, Dravano.Resources.Top10DownText);
		}
	}
}
