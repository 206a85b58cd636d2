/*
 * Drives the editor's MainWindow through EdHost. Click presses a named menu item or button, and
 * ClickModal or Modal also answers the dialog the action opens. Choose picks a palette tab and
 * item, and ClickCell and DragRow act on map cells. Ui reads controls, while EdLevel and EdMap are
 * the current level and map. Settings the tests switch, such as aligning, are switched back
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Game;
using Xunit;
using static DravanoEd.Tests.EdHost;

namespace DravanoEd.Tests
{
    /// <summary>One test for each editor job of JOBS.md (E1-E11), through MainWindow's menus, buttons and map panel.</summary>
    public class EditorJobTests
    {
        /// <summary>
        /// Copies the map's objects into an array through Ui, so a later edit cannot change what an
        /// assertion sees.
        /// </summary>
        static GameObj[] ObjectsOf(Map m) { return Ui(() => m.Objc.AllObjects.Cast<GameObj>().ToArray()); }

        [Fact]
        public void E01_TheWindowShowsMenusToolbarAndAPictureForEveryObjectType()
        {
            Choose(0);
            string[] menus = Ui(() => Field<MenuStrip>("MainMenu").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "&Plik", "&Mapa", "&Opcje", "&Pomoc" }, menus);
            // The toolbar must have five buttons, and every object type must have an entry with
            // its own image in the palette.
            Assert.Equal(5, Ui(() => Field<ToolStrip>("Buttons").Items.OfType<ToolStripButton>().Count()));
            ListView palette = Field<ListView>("Objects");
            string[] names = Ui(() => palette.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            foreach (string type in new[] { "Player", "BabyDuck", "Duck", "Algae", "StonesBag", "YellowSeed", "RedSeed",
                "BrownSeed", "Poacher", "Fox", "Hawk", "Snare", "Spikes", "Swamp", "Flower", "Rocks" })
                Assert.Contains(type, names);
            Assert.Equal(names.Length, Ui(() => palette.LargeImageList.Images.Count));
        }

        [Fact]
        public void E02_MapsAreAddedInsertedDeletedAndBrowsed()
        {
            Click("nowyMenuItem");
            // The dialog answer fills in 20 by 9. The second command's dialog is cancelled, so it
            // must add nothing.
            ClickModal("AddMap", NewMapOf(20, 9));
            Assert.Single(EdLevel.Maps);
            Assert.Equal(20, EdMap.width);
            Assert.Equal(9, EdMap.height);
            ClickModal("dodajMenuItem", f => ((Button)Get(f, "Cancel")).PerformClick());
            Assert.Single(EdLevel.Maps);
            // Inserting puts the new map before the current one and makes it current, so the
            // widths read 10 then 20, and MapNo shows 1/2.
            ClickModal("InsertMap", NewMapOf(10, 5));
            Assert.Equal(new[] { 10, 20 }, EdLevel.Maps.Select(m => m.width).ToArray());
            Assert.Equal("1/2", Ui(() => Field<ToolStripTextBox>("MapNo").Text));
            Click("NextMap");
            Assert.Equal("2/2", Ui(() => Field<ToolStripTextBox>("MapNo").Text));
            Assert.Equal(20, EdMap.width);
            Click("poprzedniaMenuItem");
            Assert.Equal(10, EdMap.width);
            // Answering No keeps both maps. Yes deletes the current one, which is the 10-wide map,
            // leaving the 20-wide map.
            ClickModal("DelMap", Answer(DialogResult.No));
            Assert.Equal(2, EdLevel.Maps.Count);
            ClickModal("usunMenuItem", Answer(DialogResult.Yes));
            Assert.Equal(20, EdLevel.Maps.Single().width);
        }

        [Fact]
        public void E03_FieldsArePaintedErasedAndDragged()
        {
            Map m = NewLevel(10, 8);
            Choose(1, "Ground");
            ClickCell(2, 7);
            Assert.Equal(Map.EField.Ground, m[2, 7]);
            // A drag from x = 4 to x = 7 on row 7 fills all four cells. Cell 3, between the
            // earlier click and the drag, stays free.
            DragRow(4, 7, 7);
            Assert.True(Enumerable.Range(4, 4).All(x => m[x, 7] == Map.EField.Ground));
            Assert.Equal(Map.EField.Free, m[3, 7]);
            // The right button erases a cell back to Free.
            ClickCell(2, 7, MouseButtons.Right);
            Assert.Equal(Map.EField.Free, m[2, 7]);
        }

        [Fact]
        public void E04_ObjectsArePlacedAlignedAndDeleted()
        {
            // A click on the panel of a level with no map yet has nothing to place on.
            Click("nowyMenuItem");
            Choose(0, "Fox");
            ClickCell(3, 4);
            Assert.Null(EdMap);

            Map m = NewLevel(10, 8);
            Choose(0, "Fox");
            ClickCell(3, 4);
            GameObj fox = ObjectsOf(m).Single();
            Assert.IsType<Fox>(fox);
            // An unaligned fox at cell 3 sits at x = 3.5.
            Assert.Equal(3.5, fox.Pos.x, 3);
            Click("wyrownujMenuItem");
            try
            {
                Choose(0, "Rocks");
                ClickCell(6, 4);
                GameObj rocks = ObjectsOf(m).OfType<Rocks>().Single();
                // With aligning on, the rocks are centred on cell 6, at 6.5, and their bottom
                // rests on the lower edge of row 4, at 5.0.
                Assert.Equal(6.5, rocks.Pos.x + rocks.Rect.Size.x / 2, 3);
                Assert.Equal(5.0, rocks.Rect.Bottom, 3);
                // A right click on an object's cell deletes it.
                ClickCell(6, 4, MouseButtons.Right);
                ClickCell(3, 4, MouseButtons.Right);
                Assert.Empty(ObjectsOf(m));
            }
            finally { Click("wyrownujMenuItem"); }
        }

        [Fact]
        public void E05_TheNestIsDraggedAlongARowAndCleared()
        {
            Map m = NewLevel(10, 8);
            Choose(2);
            // Row 0 is also the nestY of a map with no nest; both maps get their nest in that one row.
            DragRow(2, 5, 0);
            Assert.Equal(new[] { 2, 5, 0 }, new[] { m.nestStartX, m.nestEndX, m.nestY });
            ClickModal("AddMap", NewMapOf(10, 8));
            Map m2 = EdMap;
            DragRow(6, 8, 0);
            Assert.Equal(new[] { 6, 8, 0 }, new[] { m2.nestStartX, m2.nestEndX, m2.nestY });
            // Clearing acts only on the current map, so its nest values become -1, while the first
            // map keeps 2, 5 and 0.
            ClickCell(3, 0, MouseButtons.Right);
            Assert.Equal(new[] { -1, -1, -1 }, new[] { m2.nestStartX, m2.nestEndX, m2.nestY });
            Assert.Equal(new[] { 2, 5, 0 }, new[] { m.nestStartX, m.nestEndX, m.nestY });
        }

        [Fact]
        public void E06_LeftAndRightButtonsSetTheStartPoints()
        {
            Map m = NewLevel(10, 8);
            Choose(3);
            // The left button sets LStart and the right button sets RStart, each at the centre of
            // the clicked cell, so cell (8, 5) gives 8.5 and 5.5.
            ClickCell(1, 5);
            ClickCell(8, 5, MouseButtons.Right);
            Assert.Equal(1.5, m.LStart.x, 3);
            Assert.Equal(8.5, m.RStart.x, 3);
            Assert.Equal(5.5, m.RStart.y, 3);
        }

        [Fact]
        public void E07_GradientColoursComeFromTheColourDialog()
        {
            NewLevel(10, 8);
            Panel grad = Field<Panel>("panelGrad2");
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            Ui(() => Field<ColorDialog>("colorDialog").Color = Color.Red);
            // The protected OnClick is called on the panel. The dialog's colour is used only when
            // the dialog is answered with OK, which is why Cancel with blue leaves red in place.
            Modal(() => onClick.Invoke(grad, new object[] { EventArgs.Empty }), Answer(DialogResult.OK));
            Assert.Equal(Color.Red.ToArgb(), Ui(() => grad.BackColor.ToArgb()));
            Assert.Equal(Color.Red.ToArgb(), EdLevel.gradientCol2.ToArgb());
            Ui(() => Field<ColorDialog>("colorDialog").Color = Color.Blue);
            Modal(() => onClick.Invoke(grad, new object[] { EventArgs.Empty }), Answer(DialogResult.Cancel));
            Assert.Equal(Color.Red.ToArgb(), EdLevel.gradientCol2.ToArgb());
        }

        [Fact]
        public void E08_GridAndAlignToGridAreSwitched()
        {
            // The starting states are read first and each switch is clicked twice, so the test
            // works from either state and leaves it unchanged.
            bool grid = Map.Grid;
            Click("siatkaMenuItem");
            Assert.Equal(!grid, Map.Grid);
            Assert.Equal(!grid, Ui(() => Field<ToolStripMenuItem>("siatkaMenuItem").Checked));
            Click("siatkaMenuItem");
            Assert.Equal(grid, Map.Grid);
            bool align = Ui(() => Field<ToolStripMenuItem>("wyrownujMenuItem").Checked);
            Click("wyrownujMenuItem");
            Assert.Equal(!align, Ui(() => Field<ToolStripMenuItem>("wyrownujMenuItem").Checked));
            Click("wyrownujMenuItem");
        }

        [Fact]
        public void E09_ALevelWithAnEmptyMapAndThePlayerOnItsSecondMapIsSavedAndLoaded()
        {
            string file = Path.Combine(Path.GetTempPath(), "dravanoed-e9-" + Guid.NewGuid().ToString("N") + ".xml");
            NewLevel(8, 6);
            ClickModal("AddMap", NewMapOf(12, 6));
            Choose(0, "Player");
            ClickCell(4, 3);
            Ui(() => Field<NumericUpDown>("LevelTime").Value = 90);
            ClickModal("zapiszMenuItem", FileNamed(file));
            try
            {
                Click("nowyMenuItem");
                ClickModal("wczytajMenuItem", FileNamed(file));
                Level lev = EdLevel;
                // After loading, the first map is empty and the player is on the second. MapNo is
                // 1, and the time typed in, 90, is kept.
                Assert.Equal(new[] { 8, 12 }, lev.Maps.Select(m => m.width).ToArray());
                Assert.Empty(ObjectsOf(lev.Maps[0]));
                Assert.IsType<Player>(ObjectsOf(lev.Maps[1]).Single());
                Assert.Equal(1, lev.MapNo);
                Assert.Equal(90, lev.TimeToEnd);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void E10_TestPlaysTheLevelInDravanoExeAndDeletesItsFile()
        {
            NewLevel(12, 6);
            Choose(0, "Player");
            ClickCell(4, 3);
            Ui(() => Field<NumericUpDown>("LevelTime").Value = 77);
            MainWindow w = Window;
            // The click is posted with BeginInvoke because its handler waits until the game ends,
            // which would block the test.
            IAsyncResult r = w.BeginInvoke((Action)(() => Field<ToolStripItem>("przetestujMenuItem").PerformClick()));
            int game = 0;
            for (int i = 0; i < 200 && game == 0; i++)
            {
                Thread.Sleep(100);
                // The loop polls up to 200 times every 100 ms for a process whose command line,
                // with arguments split by NUL bytes, runs Dravano.exe with $tmp.xml.
                game = Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit))
                    .Select(int.Parse).FirstOrDefault(pid => CommandLine(pid).Contains("Dravano.exe\0$tmp.xml"));
            }
            try
            {
                Assert.NotEqual(0, game);
                Assert.Contains("Time=\"77\"", File.ReadAllText("$tmp.xml"));
                // The level file holds the typed time, and the click has not returned while the
                // game runs.
                Assert.False(r.IsCompleted);
            }
            // The editor waits for the game, so a game left running would hold it for the tests after this one.
            finally { if (game != 0 && !r.IsCompleted) Process.GetProcessById(game).Kill(); }
            // After the game ends, the click must finish within 20 seconds. EndInvoke rethrows
            // anything the handler threw, and the handler must have removed $tmp.xml.
            Assert.True(r.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(20)));
            w.EndInvoke(r);
            Assert.False(File.Exists("$tmp.xml"));
        }

        static string CommandLine(int pid)
        {
            // A process can end between the listing and the read, or its command line can be
            // unreadable. Both cases return an empty string, which never matches.
            try { return File.ReadAllText("/proc/" + pid + "/cmdline"); }
            catch (Exception) { return ""; }
        }

        [Fact]
        public void E11_AboutBoxAndClosingAsksFirst()
        {
            ClickModal("oProgramieMenuItem", Answer(DialogResult.OK));
            MainWindow w = Window;
            // Answering No to the closing question keeps the window. Yes closes it, and the
            // half-second pause gives it time to be disposed before IsDisposed is read.
            Modal(() => w.Close(), Answer(DialogResult.No));
            Assert.False(Ui(() => w.IsDisposed));
            Modal(() => w.Close(), Answer(DialogResult.Yes));
            Thread.Sleep(500);
            Assert.True(w.IsDisposed);
        }
    }
}
