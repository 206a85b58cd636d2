/*
 * Holds global timing, input and random helpers. Window code records key and mouse states through
 * SetKey and SetMouseKey, and game code polls them. StartFrame and EndFrame bracket a frame to
 * measure the duration that physics multiplies by. A single shared Random serves every Rand
 * overload.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Game
{
    public static class Sys
    {
        #region winapi timer

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern void QueryPerformanceFrequency(out ulong f);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern void QueryPerformanceCounter(out ulong f);

        /// <summary>
        /// Returns seconds from the performance counter. If the call throws, it falls back to
        /// DateTime ticks, which are 100 ns each, hence 1e-7.
        /// </summary>
        public static double GetTime(){
            try{
                ulong f, t;
                QueryPerformanceFrequency(out f);
                QueryPerformanceCounter(out t);

                return t / (double)f;
            }
            catch (Exception){
                return DateTime.Now.Ticks *1e-7;
            }
        }

        private static double t0 = 0;
        private static double ft = 0;
        public static void StartFrame() { t0 = GetTime(); }
        public static void EndFrame() { ft = GetTime() - t0; }

        public static double GetFrameTime() {
            // Before the first EndFrame, ft is 0 and 1 second is returned, so GetFPS returns 1
            // instead of dividing by zero.
            return ft == 0 ? 1 : ft;
        }
        public static double GetFPS() { return 1 / GetFrameTime(); }
        #endregion

        #region keyboard

        private const int nkeys = 256;
        /// <summary>
        /// Indexed by the Keys value cast to int, so only values below 256 fit.
        /// </summary>
        private static bool[] keytab = new bool[nkeys];
        public static bool _break = false;

        public static bool GetKey(Keys key) { return keytab[(int)key]; }
        public static bool GetAndReleaseKey(Keys key) { bool b = keytab[(int)key]; keytab[(int)key] = false; return b; }

        public static void SetKey(Keys key, bool state){
            // Pressing B also sets _break, which nothing here clears.
            if (key == Keys.B) _break = true;
            keytab[(int)key] = state;
        }
        /// <summary>
        /// Clears only the first pressed key or mouse button it finds.
        /// </summary>
        public static bool AnyKey(){
            for (int i = 0; i < keytab.Length; i++)
                if (keytab[i]){ keytab[i] = false; return true; }

            for (int i = 0; i < mousekeytab.Length; i++)
                if (mousekeytab[i]){ mousekeytab[i] = false; return true; }

            return false;
        }
        #endregion

        #region mouse

        public static Point GetMousePos()
        {
            // The position is relative to the game screen's origin GSys.ScrPos.
            Point p = Cursor.Position; return new Point(p.X - Graphics.GSys.ScrPos.X, Cursor.Position.Y - Graphics.GSys.ScrPos.Y);
        }

        private const int nmousekeys = 3;
        private static bool[] mousekeytab = new bool[nmousekeys];

        public static bool GetMouseKey(MouseButtons key, bool re)
        {
            bool res = false;
            switch (key)
            {
                // Slots are 0 left, 1 middle, 2 right. Passing re as true keeps the pressed state;
                // false consumes it.
                case MouseButtons.Left: res = mousekeytab[0]; mousekeytab[0] = re ? res : false; break;
                case MouseButtons.Right: res = mousekeytab[2]; mousekeytab[2] = re ? res : false; break;
                case MouseButtons.Middle: res = mousekeytab[1]; mousekeytab[1] = re ? res : false; break;
            }
            return res;
        }

        public static void SetMouseKey(MouseButtons key, bool state)
        {
            switch (key){
                case MouseButtons.Left: mousekeytab[0] = state; break;
                case MouseButtons.Middle: mousekeytab[1] = state; break;
                case MouseButtons.Right: mousekeytab[2] = state; break;
            }
        }

        #endregion

        #region random

        private static Random rand = new Random();
        public static int Rand(int max){
            return rand.Next(max);
        }
        public static double Rand(){
            // Returns 0 to 1 inclusive in 65536 steps: Next gives 0..65535, which is divided by
            // 65535, so 65535 maps to 1.0.
            return rand.Next(ushort.MaxValue + 1) / (double)ushort.MaxValue;
        }
        public static double Rand(double a, double b){
            return Rand() * (b - a) + a;
        }
        #endregion
    }
}
