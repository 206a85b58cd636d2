/*
 * Holds process-wide input and timing state for the game. The window's event handlers record key,
 * character and mouse states through the Set methods, and game code reads them, with some reads
 * clearing the state so each press is seen once. StartFrame and EndFrame bracket a frame to
 * measure its duration, which timers and the FPS display use. The class also offers shared random
 * number helpers.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using Graphics;

namespace Game
{
	public static class Sys
	{
		/// <summary>
		/// Indexed by the Keys value cast to int.
		/// </summary>
		static bool[] keytab = new bool[nkeys];
		static bool[] mousekeytab = new bool[nmousekeys];
		static char charKey;
		const int nkeys = 256;
		const int nmousekeys = 3;
		static Random rand = new Random();


		[DllImport("Kernel32.dll")]
		private static extern void QueryPerformanceFrequency(out UInt64 f);

		[DllImport("Kernel32.dll")]
		private static extern void QueryPerformanceCounter(out UInt64 f);

		/// <summary>
		/// Returns seconds from the high-resolution counter. If that call throws, it falls back to
		/// DateTime ticks, which are 100 ns each, so ×1e-7 gives seconds.
		/// </summary>
		public static double GetTime()
		{
			try
			{
				UInt64 freq;
				QueryPerformanceFrequency(out freq);
				UInt64 count;
				QueryPerformanceCounter(out count);
				return count / (double)freq;
			}
			catch (Exception)
			{
				return System.DateTime.Now.Ticks * 0.0000001;
			}
		}

		static double t0 = 0.0, ft = 0.0;
		public static void StartFrame()
		{
			t0 = GetTime();
		}

		public static void EndFrame()
		{
			ft = GetTime() - t0;
		}

		public static double GetFrameTime()
		{
			// A zero (not yet measured) or longer-than-0.1 s frame counts as 0.1 s, so movement
			// steps stay bounded and GetFPS never reports below 10.
			if (ft == 0 || ft > 0.1) return 0.1;
			return ft; 
		}
		
		//***********************************
		// get fps
		//***********************************
		public static double GetFPS()
		{
			return 1.0 / GetFrameTime();
		}

		public static bool GetKey(System.Windows.Forms.Keys key)
		{
			return keytab[(int)key];
		}

		/// <summary>
		/// Clears the key on read so a held key reports true only once until SetKey sets it again.
		/// </summary>
		public static bool GetAndReleaseKey(System.Windows.Forms.Keys key)
		{
			bool state = keytab[(int)key];
			keytab[(int)key] = false;
			return state;
		}

		public static void SetKey(System.Windows.Forms.Keys key, bool state)
		{
			keytab[(int)key] = state;
		}

		public static char GetKeyChar()
		{
			char c = charKey;
			charKey = (char)0;
			return c;
		}
		
		public static void SetKeyChar(char c)
		{
			charKey = c;
		}

		/// <summary>
		/// Clears and reports only the first pressed key or button found, leaving any others set.
		/// </summary>
		public static bool AnyKey()
		{
			for (int i = 0; i < keytab.Length; ++i)
				if (keytab[i]) { keytab[i] = false; return true; }

			for (int i = 0; i < mousekeytab.Length; ++i)
				if (mousekeytab[i]) { mousekeytab[i] = false; return true; }

			return false;
		}

		public static Point GetMousePos()
		{
			return new Point(Cursor.Position.X - GSys.ScrPos.X,
							Cursor.Position.Y - GSys.ScrPos.Y);
		}

		/// <summary>
		/// Clears the button on read; a button other than left, middle or right returns false.
		/// </summary>
		public static bool GetMouseKey(System.Windows.Forms.MouseButtons key)
		{
			bool state = false;
			switch (key)
			{
				case MouseButtons.Left:
					state = mousekeytab[0];
					mousekeytab[0] = false;
					break;
				case MouseButtons.Middle:
					state = mousekeytab[1];
					mousekeytab[1] = false;
					break;
				case MouseButtons.Right:
					state = mousekeytab[2];
					mousekeytab[2] = false;
					break;
			}
			return state;
		}

		public static void SetMouseKey(System.Windows.Forms.MouseButtons key, bool state)
		{
			switch (key)
			{
				case MouseButtons.Left:
					mousekeytab[0] = state;
					break;
				case MouseButtons.Middle:
					mousekeytab[1] = state;
					break;
				case MouseButtons.Right:
					mousekeytab[2] = state;
					break;
			}
		}

		public static int Rand(int max)
		{
			return rand.Next(max);
		}

		public static double Rand()
		{
			// Next(65536) yields 0 to 65535, and dividing by 0xffff maps that onto [0, 1] with
			// both ends included.
			return rand.Next(65536) / (double)0xffff;
		}

		public static double Rand(double a, double b)
		{
			return Rand() * (b - a) + a;
		}
		
		public static bool _break = false; // breakpointhoz
	}
}
