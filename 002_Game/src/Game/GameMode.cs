/*
 * Base class for screen modes run by the game loop; each subclass supplies Update and can clear
 * the screen to the background colour.
 */
namespace Game {
  public abstract class GameMode {
    protected GameLoop gameloop;
    abstract public void Update();
    public GameMode(GameLoop gl) {
      gameloop = gl;
    }
    protected void ClearScr() {
      Graphics.GSys.ClearScr(Dravano.Settings.Default.BackGroundColor);
    }
  }
}
