/*
 * Base for modes run by a GameLoop, each updating itself and clearing to the background.
 */
namespace Game
{
	public abstract class GameMode
	{
		protected GameLoop gameloop;

		public GameMode(GameLoop gl) 
		{
			this.gameloop = gl;
		}

		public abstract void Update();

		protected void ClearScr()
		{
			Graphics.GSys.ClearScr();
		}
	}
}
