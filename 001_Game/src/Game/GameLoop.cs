/*
 * Runs one frame. On the first call it picks the starting mode: a GameEngine when a command-line
 * argument is given, otherwise the Menu. It then updates that mode and can draw an FPS counter in
 * the top-right corner.
 */
using System.Drawing;
using System.Windows.Forms;
using Graphics;
using Dravano;

namespace Game
{
	//*********************
	// Fo ciklus
	//*********************
	public class GameLoop
	{
		GameMode gamemode;
		public GameMode Mode { get { return gamemode; } set { gamemode = value; } }

		public void Frame()
		{
			if (gamemode == null)
			{
				// args[0] is the program path, so a length above 1 means the user passed a level
				// argument.
				string[] args = System.Environment.GetCommandLineArgs();
				if (args.Length > 1)
					gamemode = new GameEngine(this, args[1]);
				else
					gamemode = new Menu(this);
			}

			gamemode.Update();

			if (Settings.Default.DrawFps)
			{
				Text.Align = Text.EAlign.Right;
				Text.Size = Text.ESize.Tiny;
				Text.ForeColor = Color.White;
				Text.Draw(GSys.ScrWidth - 1, 0, Sys.GetFPS().ToString("00") + "fps");
			}
		}
	}
}
