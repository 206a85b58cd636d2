/*
 * Sprite sheet on top of Img. Frames are rectangles within one bitmap, and Width, Height and Draw
 * use the current frame when any exist, falling back to the whole bitmap otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Graphics
{
	public class Animation : Img
	{
		public override int Width
		{
			get
			{
				return (aindex >=0 ? framerects[aindex].Width : TotalWidth);
			}
		}
		public override int Height
		{
			get
			{
				return (aindex >= 0 ? framerects[aindex].Height : TotalHeight);
			}
		}
		public int TotalWidth { get { return base.Width; } }
		public int TotalHeight { get { return base.Height; } }
		public int Frame
		{
			get { return aindex; }
			// Out-of-range values are ignored, leaving the current frame unchanged.
			set { if (value >= 0 && value < framerects.Count) aindex = value; }
		}
		public int FramesCount { get { return framerects.Count; } }
		
		private List<Rectangle> framerects = new List<Rectangle>();
		/// <summary>
		/// -1 means no frames; AddFrame sets it to 0 on every call, so adding frames restarts the
		/// animation at the first frame.
		/// </summary>
		private int aindex = -1;
		
		public Animation(string fn) : base(fn) { }
		public void AddFrame(Rectangle r) { aindex = 0; framerects.Add(r); }
		
		public override void Draw(Point p)
		{
			if (framerects.Count == 0)
				base.Draw(p);
			else
			{
				if (Alpha == 1)
					GSys.GD.DrawImage(bmp, p.X, p.Y, framerects[aindex], GraphicsUnit.Pixel);
				else
				{
					System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
					cm.Matrix33 = (float)Alpha;
					System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
					ia.SetColorMatrix(cm);
					// Draws only the current frame's source area, with Alpha applied through
					// Matrix33.
					GSys.GD.DrawImage(bmp, new Rectangle(p, Size),
						framerects[aindex].Location.X, framerects[aindex].Location.Y,
						Width, Height, GraphicsUnit.Pixel, ia);
					ia.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Builds an n-column by m-row grid in row-major order. Integer division drops leftover
		/// pixels; a 100 px width with n = 3 gives 33 px frames and leaves 1 px unused.
		/// </summary>
		public void CreateFrames(int n, int m)
		{
			int fw = TotalWidth / n;
			int fh = TotalHeight / m;
			for (int i = 0; i < m; i++)
				for (int j = 0; j < n; j++)
					AddFrame(new Rectangle(fw * j, fh * i, fw, fh));
		}
	}
}
