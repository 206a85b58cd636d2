/*
 * An Animation that steps one frame per draw whenever its timer reports finished.
 */
namespace Graphics
{
    public class Movie : Animation
    {
        Game.Timer timer;

        public Movie(string fn, double frametime):base(fn)
        {
            timer = new Game.Timer(frametime);
        }

        public override void Draw( System.Drawing.Point p)
        {
            base.Draw(p);

            // The FramesCount check avoids a modulo by zero. With 5 frames, frame 4 wraps to 0.
            if (FramesCount > 0 && timer.IsFinished)
            {
                Frame = (Frame + 1) % FramesCount;
            }
            
        }

    }
}
