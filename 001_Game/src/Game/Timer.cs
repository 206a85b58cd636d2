/*
 * Counts down from an interval by each frame's duration and stops at zero. IsFinished steps the
 * timer and, once it reaches zero, reloads the interval and returns true, which makes it a
 * repeating per-frame check. Format renders seconds as mm:ss.
 */
using Graphics;

namespace Game
{
	public class Timer
	{
		double t;
		double interval;

		public bool IsFinished { get { Step(); if (t == 0.0) { t = interval; return true; } return false; } }
		public double LifeTime { get { return Time / TotalTime; } }
		public double Time { get { return t; } set { t = value; } }
		public double TotalTime { get { return interval; } }


		public Timer(double _t) { interval = t = _t; }
		public Timer(double _t, double t0) { interval = _t; t = t0; }

		public void Step()
		{
			t -= Sys.GetFrameTime(); 
			if (t < 0.0) t = 0.0;
		}

		public void Finish()
		{
			t = 0.0;
		}

        public static string Format(double t)
        {
            // Under one second it shows tenths after "00:", so 0.45 gives "00:4"; 75.3 gives
            // "01:15".
            if (t < 1.0) return "00:" + (int)(t * 10);
            else return ((int)(t / 60.0)).ToString("00") + ":" + (((int)t) % 60).ToString("00");
        }
	}
}
