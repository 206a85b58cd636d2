/*
 * Starts the map editor: turns on visual styles and the default text rendering, then runs
 * MainWindow until it closes.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Game;

namespace DravanoEd
{
    internal static class Program
    {
        [System.STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
