/*
 * High-score screen holding up to ten entries, sorted by descending points and stored in a binary
 * file. The constructor that takes a new entry loads the file, inserts the entry at its rank,
 * trims the list to ten, saves it and marks that row to highlight. Update draws the table every
 * frame and returns to the menu on Space.
 */
using System;
using System.Collections;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Game
{
    class Top10 : GameMode
    {
        
        [Serializable]
        public class TopNode
        {
            public String Name; public bool IsMale; public int Points;
            public TopNode(String name, bool ismale, int pts){Name = name; IsMale = ismale; Points = pts;}
        }
		
        /// <summary>
        /// Holds TopNode objects in descending point order.
        /// </summary>
        ArrayList top10 = new ArrayList();
        /// <summary>
        /// -1 means no row is highlighted.
        /// </summary>
        int hightlighted = -1;
		
        public Top10(GameLoop gl) : base (gl)
        {
            Load(Dravano.Resources.Top10FileName);
        }
		
        public Top10(GameLoop gl, TopNode n) : this(gl)
        {
            // Finds the first entry with fewer points, so ties rank after existing equal scores.
            // For scores 90, 70, 70, a new 70 gets index 3.
            int i = 0;
            foreach (Object o in top10)
            {
                TopNode node = o as TopNode;
                if (node.Points < n.Points) break;
                i++;
            }
            
            // An index of 10 means ten entries all score at least as much, so nothing is inserted
            // or saved.
            if (i < 10)
            {
                top10.Insert(i, n);
                // Drops the eleventh entry pushed off the end.
                if (top10.Count > 10)
                    top10.RemoveAt(10);
                Save(Dravano.Resources.Top10FileName);
                hightlighted = i;
            }
        }

        void Load(string filename)
        {
            try{
	            using (FileStream f = new FileStream(filename, FileMode.Open))
	            using (BinaryReader rd = new BinaryReader(f))
	            {
	                ArrayList list = new ArrayList();
	                // The file holds a count, then a name, a gender flag and points for each
	                // entry.
	                int count = rd.ReadInt32();
	                for (int i = 0; i < count; i++)
	                    list.Add(new TopNode(rd.ReadString(), rd.ReadBoolean(), rd.ReadInt32()));
	                // The list is replaced only after a full read, so a missing or broken file
	                // leaves the current list untouched.
	                top10 = list;
	            }
            } catch (Exception) {  }
        }

        void Save(string filename)
        {
            try{
				using (FileStream f = new FileStream(filename, FileMode.Create))
				using (BinaryWriter wr = new BinaryWriter(f))
				{
					wr.Write(top10.Count);
					foreach (Object o in top10)
					{
						TopNode node = o as TopNode;
						// A null name is written as an empty string so the reader's string field
						// stays aligned.
						wr.Write(node.Name ?? "");
						wr.Write(node.IsMale);
						wr.Write(node.Points);
					}
				}
            } catch (Exception) {  }
        }
		
        public override void Update()
        {
            Draw();
            if (Sys.GetAndReleaseKey(Keys.Space))
            {
                gameloop.Mode = new Menu(gameloop);
            }
        }
        
		void Draw()
		{
			ClearScr();
			// Rows sit one twelfth of the screen height apart, starting 20 pixels down.
			int dh = Graphics.GSys.ScrHeight/12;
			int h = 20;
			Graphics.Animation male   = Player.Avatar(true);
			Graphics.Animation female = Player.Avatar(false);
			Graphics.Text.Size = Graphics.Text.ESize.Medium;
			Graphics.Text.Bold = true;
			Graphics.Text.Align = Graphics.Text.EAlign.Left;
            
			int num = 1;
			foreach (Object o in top10)
			{
				// num is 1-based while the highlighted index is 0-based.
				if (num-1 == hightlighted)
					Graphics.Text.ForeColor = Dravano.Settings.Default.MenuTextColor2;
				else
					Graphics.Text.ForeColor = Dravano.Settings.Default.MenuTextColor1;
				
				TopNode n = o as TopNode;
				Graphics.Text.Align = Graphics.Text.EAlign.Left;
				Graphics.Text.Draw(20,
				                   h, num.ToString()+". "+n.Name);
				Graphics.Text.Align = Graphics.Text.EAlign.Right;
				Graphics.Text.Draw(Graphics.GSys.ScrWidth-20,
				                   h, n.Points.ToString (Dravano.Settings.Default.PointsFormat));
				
				if (n.IsMale)
					male.Draw(new Point(Graphics.GSys.ScrWidth/2-20, h));
				else
					female.Draw(new Point(Graphics.GSys.ScrWidth/2-20, h));
					
				h += dh;
				num++;
			}

			Graphics.Text.ForeColor = Dravano.Settings.Default.MenuTextColor1;
			Graphics.Text.Bold = false;
			Graphics.Text.Size = Graphics.Text.ESize.Small;
			Graphics.Text.Align = Graphics.Text.EAlign.Center;
			Graphics.Text.Draw(Graphics.GSys.ScrWidth/2, Graphics.GSys.ScrHeight*9/10,Dravano.Resources.Top10DownText);
		}
    }
}
