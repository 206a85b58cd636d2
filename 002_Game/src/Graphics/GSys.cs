/*
 * Static drawing system for one WinForms control. Init creates a back buffer and a fallback
 * bitmap; frame functions draw into the buffer each tick, and frametick copies it to the control,
 * dimmed by Fade. Init must run before anything uses GD or the screen size. LoadBmp caches bitmaps
 * by file name, and StartFade with updatefade moves Fade from 1 down below 0 and back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;

namespace Graphics
{
    public static class GSys
    {
        private static Timer tick = null;
        /// <summary>
        /// Maps each file name to its Bitmap. Entries are shared with every caller and only ever
        /// added.
        /// </summary>
        private static System.Collections.Hashtable bmptab = new System.Collections.Hashtable();

        private static Bitmap backbuffer;

        public static double Fade { get; set; }

        static bool paused = false;
        static bool isfading = false;
        /// <summary>
        /// fadewait lets Fade dip to -0.25. Drawing clamps negative values to 0, so the screen
        /// stays black for the last fifth of the darkening half and the first fifth of the
        /// brightening half.
        /// </summary>
        const double fadewait = 0.25;
        /// <summary>
        /// fadetime is half the fade length and fadecurr is the time elapsed into the fade. fadedir
        /// is -1 while darkening and 1 while brightening.
        /// </summary>
        static double fadetime;
        static double fadecurr;
        static int fadedir;

        static public bool IsFading{ get { return isfading; } }
        static public bool IsFadingPhase2
        {
            get { return isfading && fadedir > 0; }
        }

        public delegate void FrameFunc();
        static FrameFunc framefuncs;
        /// <summary>
        /// Adds and removes go straight to framefuncs, the same delegate AddFrameFunc extends, so
        /// every subscribed function runs each tick in subscription order.
        /// </summary>
        static event FrameFunc frame
        {
            add
            {
                framefuncs += value;
            }
            remove
            {
                framefuncs -= value;
            }
            
        }

        static Control gameform;
        public static System.Drawing.Graphics GD{ get{ return gd; } }
        public static int ScrWidth
        {
            get { return backbuffer.Width; }
        }

        public static int ScrHeight
        {
            get { return backbuffer.Height; }
        }

        public static Size ScrSize
        {
            get { return backbuffer.Size; }
        }

        public static Point ScrPos
        {
            get { return gameform.Location; }
        }
        static Bitmap defaultbitmap = new Bitmap(64, 64, PixelFormat.Format32bppPArgb);
        static System.Drawing.Graphics gd;
        /// <summary>
        /// Rebuilds the back buffer at the control's current size; anything drawn earlier is lost,
        /// and the old buffer is freed.
        /// </summary>
        public static void Update(Control c)
        {
            gameform = c;
            if (gd != null) gd.Dispose();
            if (backbuffer != null) backbuffer.Dispose();
            backbuffer = new Bitmap(gameform.Width, gameform.Height, PixelFormat.Format32bppPArgb);
            gd = System.Drawing.Graphics.FromImage(backbuffer);
        }


        public static void Draw()
        {
            using (System.Drawing.Graphics gformd = gameform.CreateGraphics())
                gformd.DrawImage(backbuffer, new Point(0, 0));
        }

        //Game GSYS functions begin
        public static void Init(Control c)
        {
            gameform = c;
            backbuffer = new Bitmap(gameform.Width, gameform.Height, PixelFormat.Format32bppPArgb);
            gd = System.Drawing.Graphics.FromImage(backbuffer);

            // The fallback bitmap becomes a gray 64x64 square labelled Default, which LoadBmp
            // returns for files that fail to load.
            System.Drawing.Graphics defaultd = System.Drawing.Graphics.FromImage(defaultbitmap);
            defaultd.Clear(Color.Gray);
            defaultd.DrawString("Default", new Font(FontFamily.GenericMonospace, 10), new SolidBrush(Color.Black), new PointF(1, 25));
            Fade = 1.0;
            // An empty name gives the invariant culture, so number formatting and parsing on this
            // thread do not follow the user's locale.
            System.Threading.Thread.CurrentThread.CurrentCulture =
                    new System.Globalization.CultureInfo("");
        }

        public static void AddFrameFunc( FrameFunc f )
        {
            framefuncs += f;
        }

        public static void Rect(int x1, int y1, int x2, int y2, Color c)
        {
            using (SolidBrush b = new SolidBrush(c)) GD.FillRectangle(b, x1, y1, x2 - x1, y2 - y1);
        }

        public static void Rect( int x1, int y1, Size s, Color c)
        {
            using (Pen p = new Pen(c)) GD.DrawRectangle(p, x1, y1, s.Width, s.Height);
        }

        public static void Rect(int x1, int y1, Size s, Color c1, Color c2, float angle)
        {
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(new Point(x1, y1), s), c1, c2, angle))
                GD.FillRectangle(brush, x1, y1, s.Width, s.Height);
        }

        /// <summary>
        /// Offsets r so it is centered in a box of size s that starts at r's location. r at (10,
        /// 20) sized 100x30 with s 200x50 gives (60, 30).
        /// </summary>
        public static Point Align(Rectangle r, Size s)
        {
            return new Point(r.X + (s.Width - r.Size.Width)/2, r.Y + (s.Height - r.Size.Height)/2);
        }

        /// <summary>
        /// Each file is loaded and made transparent once; later calls return the cached bitmap, so
        /// callers must not dispose it.
        /// </summary>
        public static Bitmap LoadBmp(string fn)
        {
            if (bmptab.ContainsKey(fn))
            {
                return bmptab[fn] as Bitmap;
            }
            try
            {
                Bitmap bmp = new Bitmap(fn);
                bmp.MakeTransparent(Dravano.Settings.Default.PicTranparentColor);
                bmptab.Add(fn, bmp);
                return bmp;
            }
            catch (Exception)
            {
                // The tick timer, if set, is paused around the modal warning. The fallback is then
                // cached under this name, so the warning appears only once per file.
                if (tick != null)
                    tick.Stop();
                MessageBox.Show("Error loading " + fn + "\nUsing default bitmap", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bmptab.Add(fn, defaultbitmap);
                if (tick != null)
                    tick.Start();
                return defaultbitmap;
            }
           
        }


        public static void StartFade(double fadet)
        {
            // A non-positive time ends any fade at once at full brightness and clears the back
            // buffer to black.
            if (fadet <= 0)
            {
                isfading = false;
                Fade = 1;
                gd.Clear(Color.Black);
                return;
            }
            isfading = true;
            fadetime = fadet*0.5;
            fadedir = -1;
            // Starts fadecurr where the darkening curve equals the current Fade, so a fade can
            // begin mid-way. Fade 1 gives 0, and Fade 0.5 gives 0.4 of fadetime.
            fadecurr = fadetime + (Fade + fadewait)* fadetime * fadedir / (1.0 + fadewait) ;
          
        }

        private static void updatefade()
        {
            if (isfading)
            {
                fadecurr += Game.Sys.GetFrameTime();
                if (fadecurr > fadetime*2)
                {
                    Fade = 1;
                    isfading = false;
                    return;
                }
                if (fadecurr > fadetime) fadedir = 1;
                
                // With fadet 2, fadetime is 1. Fade is 1 at time 0, 0 at 0.8, -0.25 at 1, 0 at
                // 1.2, and 1 at 2, where the fade ends.
                Fade = (1.0 + fadewait) * (fadecurr - fadetime) / (fadetime) * fadedir - fadewait;
            }

        }

        public static void Message(string info)
        {
            if (tick != null)
                tick.Stop();
            MessageBox.Show(info);
            if (tick != null)
                tick.Start();

        }

        public static void ClearScr(Color c)
        {
            gd.Clear(c);
        }

        private static void frametick(object sender, EventArgs e)
        {
            // EndFrame then StartFrame bracket every tick for Sys frame timing, even while paused.
            Game.Sys.EndFrame();
            Game.Sys.StartFrame();
            if (!paused)
            {
                // Frame functions draw into the back buffer first, then the fade advances, then
                // the buffer is shown.
                if (framefuncs != null)
                    framefuncs();
                
                updatefade();


                System.Drawing.Graphics gamed = gameform.CreateGraphics();


                if (Fade == 1.0)
                {
                    gamed.DrawImage(backbuffer, new Point(0, 0));
                }
                else
                {
                    // A new ColorMatrix is the identity. Scaling its red, green and blue diagonal
                    // by Fade darkens the image and leaves alpha untouched, and a negative Fade is
                    // drawn as black.
                    System.Drawing.Imaging.ColorMatrix mtx = new System.Drawing.Imaging.ColorMatrix();
                    float f = Fade < 0 ? 0f : (float)Fade;
                    mtx.Matrix00 = f;
                    mtx.Matrix11 = f;
                    mtx.Matrix22 = f;

                    System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
                    attr.SetColorMatrix(mtx);

                    gamed.DrawImage(backbuffer, new Rectangle(new Point(0, 0), ScrSize), 0, 0, ScrWidth, ScrHeight, GraphicsUnit.Pixel,  attr);
                    attr.Dispose();
                }
                gamed.Dispose();
            }
        }

    }
}
