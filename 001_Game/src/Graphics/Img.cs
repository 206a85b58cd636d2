/*
 * Bitmap wrapper loaded via GSys.LoadBmp and drawn on GSys.GD, either directly or through a
 * ColorMatrix whose Matrix33 scales each pixel's alpha by Alpha.
 */
using System.Drawing;

namespace Graphics
{
	public class Img
	{
		protected Bitmap bmp;
		public virtual int Width { get { return bmp.Width; } }
		public virtual int Height { get { return bmp.Height; } }
		public virtual Size Size { get { return new Size(Width, Height); } }
		private double alpha = 1;
		public double Alpha
		{
			get { return alpha; }
			// Values outside 0..1 become 1, so -0.1 or 1.2 draw fully opaque.
			set { alpha = value; if(alpha < 0 || alpha > 1) alpha = 1; }
		}
		
		public Img(string fn)
		{
			Load(fn);
		}
		
		public void Load(string fn)
		{
			bmp = GSys.LoadBmp(fn);
		}
		
		public virtual void Draw(Point p)
		{
			if (Alpha == 1)
				GSys.GD.DrawImage(bmp, p);
			else
			{
				System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
				cm.Matrix33 = (float)Alpha;
				System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
				ia.SetColorMatrix(cm);
				GSys.GD.DrawImage(bmp, new Rectangle(p, Size),
					0, 0, Width, Height, GraphicsUnit.Pixel, ia);
				// The ImageAttributes is disposed right after each translucent draw.
				ia.Dispose();
			}
		}
	}
}
