/*
 * Img wraps a Bitmap loaded through GSys and draws it at a screen point, blending with a
 * ColorMatrix when Alpha is below 1. It also makes a 48×48 preview through Bmp. Animation treats
 * the same bitmap as a sheet of frame rectangles. Width, Height, Draw and the preview then use the
 * selected frame instead of the whole image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;

namespace Graphics
{
    public class Img
    {
        /// <summary>
        /// The preview canvas size used by Bmp in both classes.
        /// </summary>
        public static readonly Size DefSize = new Size(48, 48);
        protected Bitmap bmp;
        public virtual int Width
        {
            get
            {
                return bmp.Width;
            }
        }

        public virtual int Height
        {
            get
            {
                return bmp.Height;
            }
        }

        public virtual Size Size
        {
            get
            {
                return new Size(Width, Height);
            }
        }
        private double alpha = 1;
        public double Alpha
        {
            get
            {
                return alpha;
            }
            set
            {
                alpha = value;
                // An out-of-range value resets Alpha to fully opaque instead of clamping it.
                if (alpha < 0 || alpha > 1)
                    alpha = 1;
            }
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
            // When fully opaque, the bitmap is drawn directly without image attributes.
            if (Alpha == 1)
            {
                GSys.GD.DrawImage(bmp, p);                
                return;
            }

            ColorMatrix cmatrix = new ColorMatrix();
            // Matrix33 scales the alpha channel, so 0.5 draws the image at half opacity.
            cmatrix.Matrix33 = (float)Alpha;
            ImageAttributes iatts = new ImageAttributes();
            iatts.SetColorMatrix(cmatrix);
            GSys.GD.DrawImage(bmp, new Rectangle(p, Size), 0, 0, Width, Height, GraphicsUnit.Pixel, iatts);
            iatts.Dispose();
        }
        public virtual Bitmap Bmp
        {
            get
            {
                Bitmap b = new Bitmap(DefSize.Width, DefSize.Height, PixelFormat.Format32bppPArgb);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
                    g.DrawImage(bmp, (DefSize.Width - Width) / 2, (DefSize.Height - Height) / 2);
                return b;
            }
        }
    }

    public class Animation : Img
    {
        public override int Width
        {
            get
            {
                // Before any frame is added, aindex is -1 and the size is the whole sheet.
                if (aindex < 0)
                    return TotalWidth;
                return framerects[aindex].Width;
            }
        }

        public override int Height
        {
            get
            {
                if (aindex < 0)
                    return TotalHeight;
                return framerects[aindex].Height;
            }
        }
        public int TotalWidth
        {
            get
            {
                return base.Width;
            }
        }

        public int TotalHeight
        {
            get
            {
                return base.Height;
            }
        }

        List<Rectangle> framerects = new List<Rectangle>();
        int aindex = -1;
        
        public int Frame
        {
            get
            {
                return aindex;
            }
            set
            {
                // Out-of-range values are ignored and leave the current frame unchanged.
                if (value >= 0 && value < framerects.Count)
                    aindex = value;
            }
        }
        public int FramesCount
        {
            get
            {
                return framerects.Count;
            }
        }

        public override Bitmap Bmp
        {
            get
            {
                // With no frames the preview is the whole sheet, as Draw shows it.
                if (framerects.Count == 0)
                    return base.Bmp;
                Bitmap b = new Bitmap(Img.DefSize.Width, Img.DefSize.Height, PixelFormat.Format32bppPArgb);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
                    g.DrawImage(bmp, (Img.DefSize.Width - Width) / 2, (Img.DefSize.Height - Height) / 2, framerects[0], GraphicsUnit.Pixel);
                return b;
            }
        }
        public Animation(string fn) : base(fn) { }

        public void AddFrame(Rectangle r)
        {
            // Every added frame resets the selection to frame 0.
            aindex = 0;
            framerects.Add(r);
        }

        public override void Draw(Point p)
        {
            // With no frames, the whole bitmap is drawn as a plain Img.
            if (framerects.Count == 0)
            {
                base.Draw(p);
                return;
            }
            if (Alpha == 1)
            {
                GSys.GD.DrawImage(bmp, p.X, p.Y, framerects[aindex], GraphicsUnit.Pixel);
                return;
            }

            ColorMatrix cmatrix = new ColorMatrix();
            cmatrix.Matrix33 = (float)Alpha;
            ImageAttributes iatts = new ImageAttributes();
            iatts.SetColorMatrix(cmatrix);
            // The source rectangle starts at the frame's corner, and Width and Height give the
            // current frame's size.
            GSys.GD.DrawImage(bmp, new Rectangle(p, Size), framerects[aindex].Location.X, framerects[aindex].Location.Y, Width, Height, GraphicsUnit.Pixel, iatts);
            iatts.Dispose();
        }

        public void CreateFrames(int n, int m)
        {
            // Frames are cut into n columns and m rows and added row by row, and integer division
            // drops leftover pixels. A 96×48 sheet with n=2, m=1 gives frames (0,0,48,48) and
            // (48,0,48,48). The new frames are appended after any frames already present.
            int kw = TotalWidth / n;
            int kh = TotalHeight / m;
            for (int i = 0; i < m; i++)
                for (int j = 0; j < n; j++)
                    AddFrame(new Rectangle(kw * j, kh * i, kw, kh));
        }

    }
}
