/*
 * Runs the window and a double-buffered renderer as static state. Init creates the form, forwards
 * keyboard and mouse events to Game.Sys, builds the back buffer and tiled background, then starts
 * a 10 ms WinForms timer and blocks in the message loop. On each tick, unless focus is lost, the
 * registered frame functions draw into the back buffer through GD, the fade level advances, and
 * the buffer is copied to the window, dimmed by a colour matrix while fading. Bitmaps loaded by
 * file name are cached, with a placeholder on failure.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading;
using System.Globalization;
using System.Drawing.Drawing2D;

namespace Graphics
{
	public static class GSys// backbuffer system
	{
		public delegate void FrameFunc();

		/// <summary>
		/// Depth below zero that the fade curve reaches, which holds the screen fully black briefly
		/// around the midpoint.
		/// </summary>
		private const double fadewait = 0.25;
		private static event FrameFunc frame;
		private static Form gameform;
		private static System.Drawing.Graphics gd;
		private static Bitmap backbuffer;
		/// <summary>
		/// Grey placeholder, labelled in Init, used for any bitmap that fails to load.
		/// </summary>
		private static Bitmap defaultbitmap = new Bitmap(64, 64, PixelFormat.Format32bppPArgb);
		
		private static Hashtable bmptab = new Hashtable();
		private static System.Windows.Forms.Timer tick;
		private static bool paused = false;
		private static bool isfading = false;

		private static double fadetime, fadecurr;
		private static int fadedir;

		private static Bitmap backgroundimg;

		private static double fade = 0;
		public static double Fade { get { return fade; } set { fade = value; } }
		public static bool IsFading { get { return isfading; } }
		public static bool IsFadingPhase2 { get { return (isfading && fadedir > 0); } }

		public static System.Drawing.Graphics GD { get { return gd; } }
		public static int ScrWidth { get { return backbuffer.Width; } }
		public static int ScrHeight { get { return backbuffer.Height; } }
		public static Size ScrSize { get { return backbuffer.Size; } }
		public static Point ScrPos { get { return gameform.Location; } }

		public static void Init()
		{
			try 
			{
				// creating window
				gameform = new Form();
				gameform.Text = Dravano.Resources.GameTitle;
				// Runs before the Resize handler is attached, so the back buffer is built
				// explicitly further down.
				SetWindow(Dravano.Settings.Default.FullScreen);

				gameform.BackColor = Color.Black;
				gameform.MinimumSize = new Size(640, 480);
				gameform.Icon = Dravano.Resources.Icon;
				Cursor.Hide();

				//event handlers
				gameform.KeyDown += (sender, e) =>
				{
					// Key state is recorded before the special keys; F10 names its PNG from the
					// time truncated to an integer before multiplying by ten, so 12.7 gives
					// 120.png.
					Game.Sys.SetKey(e.KeyCode, true);

					//special keys
					if (e.KeyCode == Keys.F10) backbuffer.Save(((int)Game.Sys.GetTime()*10).ToString()+".png");
					if (e.KeyCode == Keys.F12) Environment.Exit(0);
				};

				gameform.KeyPress += (sender, e) =>
				{
					Game.Sys.SetKeyChar(e.KeyChar);
				};

				gameform.KeyUp += (sender, e) =>
				{
					Game.Sys.SetKey(e.KeyCode, false);
				};

				gameform.MouseDown += (sender, e) =>
				{
					Game.Sys.SetMouseKey(e.Button, true);
				};

				gameform.MouseUp += (sender, e) =>
				{
					Game.Sys.SetMouseKey(e.Button, false);
				};

				gameform.LostFocus += (sender, e) =>
				{
					// Losing focus skips frame functions and drawing, but frame timing in
					// frametick still runs.
					paused = true;
				};

				gameform.GotFocus += (sender, e) =>
				{
					paused = false;
				};

				gameform.Resize += (sender, e) =>
				{
					SetBackBuffer();
				};

				SetBackBuffer();

				System.Drawing.Graphics defgraphic = System.Drawing.Graphics.FromImage(defaultbitmap);
				defgraphic.Clear(Color.Gray);
				defgraphic.DrawString("Default", new Font(FontFamily.GenericMonospace, 10), new SolidBrush(Color.Black), new PointF(1, 25));

				Fade = 1.0;

				// The invariant culture on this thread makes number formatting and parsing
				// independent of the user's locale.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("");

				tick = new System.Windows.Forms.Timer();
				// A WinForms timer ticks on the UI thread, so frame functions never overlap with
				// the input handlers.
				tick.Interval = 10;
				tick.Tick += frametick;
				tick.Start();

				// Blocks until the window closes.
				Application.Run(gameform);
			}
			catch (Exception)
			{
				MessageBox.Show("Init error!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Environment.Exit(0);
			}
		}

		private static void SetBackBuffer()
		{
			// This runs on every resize. It replaces the buffer and the drawing surface, freeing
			// the old ones, and rebuilds the tiled background to the new size.
			if (gd != null) gd.Dispose();
			if (backbuffer != null) backbuffer.Dispose();
			backbuffer = new Bitmap(gameform.Width, gameform.Height, PixelFormat.Format32bppPArgb);
			gd = System.Drawing.Graphics.FromImage(backbuffer);
			GenBackground();
		}

		private static void GenBackground()
		{
			if (backgroundimg != null) backgroundimg.Dispose();
			// Cloning the back buffer gives a canvas of the same size and pixel format.
			backgroundimg = (Bitmap)backbuffer.Clone();

			Bitmap img;
			try { 
				img = new Bitmap(Dravano.Resources.BackgroundPic); 
			}
			catch(Exception){ img = (Bitmap)defaultbitmap.Clone(); }
			img.MakeTransparent(Dravano.Settings.Default.PicTranparentColor);

			// One extra tile per axis covers the remainder: a 1000-pixel width with 64-pixel tiles
			// needs 15 + 1 = 16 tiles.
			int im_num_x = ScrWidth / img.Width + 1;
			int im_num_y = ScrHeight / img.Height + 1;

			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(backgroundimg);
			for (int y = 0; y < im_num_y; y++)
			{
				for (int x = 0; x < im_num_x; x++)
					g.DrawImage(img, new Point(x * img.Width, y * img.Height));
			}
			g.Dispose();
			img.Dispose();
		}

		public static void SetWindow(bool isfullscreen)
		{
			if (isfullscreen)
			{
				gameform.FormBorderStyle = FormBorderStyle.None;
				gameform.Size = Screen.PrimaryScreen.Bounds.Size;
				gameform.Location = new Point(0, 0);
			}
			else
			{
				gameform.FormBorderStyle = FormBorderStyle.Sizable;
				Size screensize = Screen.PrimaryScreen.Bounds.Size;
				// Windowed mode takes 6/7 of the primary screen, e.g. 1645 × 925 on 1920 × 1080.
				gameform.Size = new Size(6 * screensize.Width / 7, 6 * screensize.Height / 7);
			}
			Dravano.Settings.Default.FullScreen = isfullscreen;
		}

		public static void AddFrameFunc(FrameFunc f)
		{
			frame += f;
		}


		// Primitive Drawing Functions
		public static void Rect(int x1, int y1, int x2, int y2, Color c)
		{
			// Takes two corners and converts them to width and height.
			using (SolidBrush b = new SolidBrush(c)) GD.FillRectangle(b, x1, y1, x2 - x1, y2 - y1);
		}

		public static void Rect(int x1, int y1, Size s, Color c)
		{
			using (SolidBrush b = new SolidBrush(c)) GD.FillRectangle(b, x1, y1, s.Width, s.Height);
		}

		public static void Rect(int x1, int y1, Size s, Color c1, Color c2, float angle)
		{
			using (LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(new Point(x1, y1), s), c1, c2, angle))
				GD.FillRectangle(lgb, x1, y1, s.Width, s.Height);
		}

		public static Point Align(Rectangle r, Size s)
		{
			// Position that centres a box of r's size inside an area of size s placed at r's
			// corner: r = (10, 10, 100×50) and s = 300×200 give (110, 85).
			return new Point(r.X + (s.Width - r.Size.Width) / 2,
						r.Y + (s.Height - r.Size.Height) / 2);
		}
		
		// Texture functions
		public static Bitmap LoadBmp(string fn)
		{
			// Each name is loaded once, and every later call with it returns the same Bitmap
			// object.
			if (bmptab.ContainsKey(fn))
			{
				return bmptab[fn] as Bitmap;
			}
			else try
			{
				Bitmap bmp = new Bitmap(fn);
				bmp.MakeTransparent(Dravano.Settings.Default.PicTranparentColor);
				bmptab.Add(fn, bmp);
				return bmp;
			}
			catch (Exception)
			{
				// No frame runs while the modal warning is open, and caching the placeholder makes
				// each file warn only once.
				tick.Stop();
				MessageBox.Show("Error loading " + fn + "\nUsing default bitmap", "Warning!",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bmptab.Add(fn, defaultbitmap);
				tick.Start();
				return defaultbitmap;
			}
		}

		public static void StartFade(double fadet)
		{
			// A zero or negative length cancels any fade and blanks the buffer.
			if (fadet <= 0)
			{
				isfading = false;
				Fade = 1;
				gd.Clear(Color.Black);
			}
			else
			{
				isfading = true;
				fadetime = fadet * 0.5;
				fadedir = -1;
				// Starts the clock where the curve in updatefade yields the current Fade, so a
				// fade begun mid-fade continues from the present brightness; from Fade = 1 this
				// gives fadecurr = 0.
				fadecurr = fadetime + ((Fade + fadewait) * fadetime * fadedir) / 1.25;
			}
		}

		private static void updatefade()
		{
			if (isfading)
			{
				fadecurr += Game.Sys.GetFrameTime();

				if (fadecurr > fadetime*2)
				{
					// The end is snapped to exactly 1 so frametick takes its plain copy path.
					Fade = 1;
					isfading = false;
				}
				else
				{
					if (fadecurr > fadetime)
					{
						fadedir = 1;
					}
					// Fade falls from 1 at fadecurr = 0 to -0.25 at fadetime, then with fadedir =
					// 1 climbs back to 1 at twice fadetime; with fadet = 2 the screen is fully
					// black from fadecurr 0.8 to 1.2.
					Fade = (1.25 * (fadecurr - fadetime)) / fadetime * fadedir - fadewait;
				}
			}
		}

		public static void Message(string info)
		{
			tick.Stop();
			MessageBox.Show(info);
			tick.Start();
		}

		public static void ClearScr(Color c)
		{
			gd.Clear(c);
		}

		public static void ClearScr()
		{
			gd.DrawImage(backgroundimg, new Point());
		}

		private static void frametick(object sender, EventArgs e)
		{
			// The previous frame is closed before the next is opened on every tick, paused or not.
			Game.Sys.EndFrame();
			Game.Sys.StartFrame();
			try
			{
				if (!paused)
				{
					if (frame != null) frame();
					// Quit ends the message loop in the frame, and Mono disposes the window at once.
					if (gameform.IsDisposed) return;
					updatefade();

					System.Drawing.Graphics g = gameform.CreateGraphics();
					// Exactly 1 draws the buffer directly; otherwise RGB is scaled by Fade, with
					// values below zero drawn as black and alpha left as is.
					if (fade == 1.0) g.DrawImage(backbuffer, new Point(0, 0));
					else
					{
						ColorMatrix cm = new ColorMatrix();
						float f = fade < 0 ? 0 : (float)fade;
						cm.Matrix00 = f;
						cm.Matrix11 = f;
						cm.Matrix22 = f;

						ImageAttributes ia = new ImageAttributes();
						ia.SetColorMatrix(cm);

						g.DrawImage(backbuffer, new Rectangle(new Point(0, 0), ScrSize),
												0, 0, ScrWidth, ScrHeight,
												GraphicsUnit.Pixel,
												ia);
						ia.Dispose();
					}
					g.Dispose();
				}
			}
			catch (Exception exc)
			{
				// Stopping the timer keeps further ticks from raising more dialogs while this one
				// is open; answering No exits with code -1.
				tick.Stop();
				if (DialogResult.Yes == MessageBox.Show("Program execution error.\n\nError description:\n" + exc.Message +
														"\n\nTry to continue?",
								"Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Error))
					tick.Start();
				else Environment.Exit(-1);
			}
		}
	}
}
