/*
 * Animation that advances one frame, wrapping to 0, whenever its Timer reports finished at draw
 * time; the new frame appears on the next Draw.
 */
using Game;

namespace Graphics
{
	public class Movie : Animation
	{
		private Timer timer;
		public Movie(string fn, double frametime) : base(fn)
		{
			timer = new Timer(frametime);
		}
		
		public override void Draw(System.Drawing.Point p)
		{
			base.Draw(p);
			if (FramesCount > 0 && timer.IsFinished)
				Frame = (Frame + 1) % FramesCount;
		}
	}
}
