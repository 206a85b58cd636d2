using System.Drawing;

namespace Game
{
    /// <summary>
    /// Runs the current game mode every frame.
    /// </summary>
    public class GameLoop
    {
        GameMode gamemode;
        public GameMode Mode { get { return gamemode; } set { gamemode = value; } }

        public GameLoop()
        {
            gamemode = new Menu(this);
        }

        /// <summary>
        /// Updates the current game mode and draws the frame rate.
        /// </summary>
        public void Frame()
        {
            // The frame rate is drawn after the mode, so it stays on top of whatever the mode
            // drew.
            gamemode.Update();
            Graphics.Text.Align = Graphics.Text.EAlign.Right;
            Graphics.Text.Size = Graphics.Text.ESize.Tiny;
            Graphics.Text.ForeColor = Color.White;
            Graphics.Text.Draw(Graphics.GSys.ScrWidth - 1, 0, Sys.GetFPS().ToString("00") + "fps");
        }
    }
}
