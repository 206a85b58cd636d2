using Graphics;

namespace Game
{
    /// <summary>
    /// Glowna klasa programu
    /// </summary>
    public class ProgramMain
    {
        private static GameLoop gameloop = new GameLoop();

        /// <summary>
        /// Metoda aktualizacji:
        /// przekazuje polecenie aktualizacji do petli gry
        /// </summary>
        static public void Frame()
        {
            gameloop.Frame();
        }
        /// <summary>
        /// Metoda wczytania:
        /// dodaje metode aktualizacji zaleznie od petli gry,
        /// inicjalizuje graficzny interfejs silnika 2DEngine
        /// </summary>
        static public void Main()
        {

            // The frame callback is registered before Init, so it is in place from the first
            // frame.
            GSys.AddFrameFunc(Frame);
            GSys.Init();
        }


    }
}
