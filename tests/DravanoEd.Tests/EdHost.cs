using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DravanoEd.Tests
{
    /// <summary>
    /// Runs the editor's MainWindow in its own message loop on an STA thread, in the output folder
    /// (bin/, beside Dravano.exe and the pictures), as DravanoEd.exe is started.
    /// </summary>
    static class EdHost
    {
        static MainWindow window;

        public static MainWindow Window { get { if (window == null || window.IsDisposed) Open(); return window; } }

        static void Open()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Dravano.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Environment.CurrentDirectory = Path.Combine(dir, "bin");
            var shown = new ManualResetEventSlim();
            Thread t = new Thread(() =>
            {
                window = new MainWindow();
                // Mono's file dialogs start in the folder they were last closed in, and where that folder is gone
                // in the Desktop, with an error box where that is missing too; the tests' dialogs start in temp.
                foreach (string d in new[] { "openFileDialog", "saveFileDialog" })
                    ((FileDialog)Get(window, d)).InitialDirectory = Path.GetTempPath();
                window.Shown += (s, e) => shown.Set();
                Application.Run(window);
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(shown.Wait(TimeSpan.FromSeconds(30)), "the editor did not open");
        }

        /// <summary>Runs f on the window's thread; a thread held by a dialog that no test answers fails the test, not the run.</summary>
        public static T Ui<T>(Func<T> f)
        {
            MainWindow w = Window;
            IAsyncResult r = w.BeginInvoke(f);
            Assert.True(r.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)), "the editor did not answer");
            return (T)w.EndInvoke(r);
        }
        public static void Ui(Action a) { Ui<object>(() => { a(); return null; }); }

        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>A control or field of the editor's window, by its name in MainWindow.</summary>
        public static T Field<T>(string name) { return (T)Get(Window, name); }

        public static void Click(string item) { Ui(() => Field<ToolStripItem>(item).PerformClick()); }

        /// <summary>Starts open on the window's thread; it shows a modal dialog, which answer gets and closes.</summary>
        public static void Modal(Action open, Action<Form> answer)
        {
            MainWindow w = Window;
            IAsyncResult r = w.BeginInvoke(open);
            Form dialog = null;
            DateTime end = DateTime.Now.AddSeconds(20);
            while (dialog == null)
            {
                Assert.True(DateTime.Now < end, "no dialog opened");
                Thread.Sleep(50);
                dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != w && f.Visible && f.Modal));
            }
            // A dialog still filling itself in may miss the first answer, so it is answered until it closes.
            for (int i = 0; !r.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(i == 0 ? 0 : 2)); i++)
            {
                Assert.True(i < 10, "the dialog did not close: " + Ui(() => dialog.Text + " " + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.Text + (f.Modal ? "*" : "")))));
                Ui(() => { if (dialog.Visible) answer(dialog); });
            }
            w.EndInvoke(r);
        }

        public static void ClickModal(string item, Action<Form> answer)
        {
            Modal(() => Field<ToolStripItem>(item).PerformClick(), answer);
        }

        public static Action<Form> Answer(DialogResult result) { return f => f.DialogResult = result; }

        /// <summary>Answers a file dialog as a user does: the name typed into its name box, then Open or Save.</summary>
        public static Action<Form> FileNamed(string path)
        {
            return f =>
            {
                Control[] all = Descendants(f).ToArray();
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
            };
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child)) yield return d;
            }
        }

        /// <summary>Answers the NewMap dialog with a size and OK.</summary>
        public static Action<Form> NewMapOf(int w, int h)
        {
            return f =>
            {
                ((NumericUpDown)Get(f, "nWidth")).Value = w;
                ((NumericUpDown)Get(f, "nHeight")).Value = h;
                ((Button)Get(f, "OK")).PerformClick();
            };
        }

        static void Mouse(string method, MouseButtons b, int x, int y)
        {
            MethodInfo m = typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            int fw = Game.Map.FieldWidth, fh = Game.Map.FieldHeight;
            m.Invoke(Field<Panel>("MapPanel"), new object[] { new MouseEventArgs(b, 1, x * fw + fw / 2, y * fh + fh / 2, 0) });
        }

        /// <summary>A click in the middle of map cell (x, y), with the events WinForms raises for it.</summary>
        public static void ClickCell(int x, int y, MouseButtons b = MouseButtons.Left)
        {
            Ui(() =>
            {
                Mouse("OnMouseDown", b, x, y);
                Mouse("OnMouseClick", b, x, y);
                Mouse("OnMouseUp", b, x, y);
            });
        }

        /// <summary>Drags with the left button held along row y from cell x1 to cell x2.</summary>
        public static void DragRow(int x1, int x2, int y)
        {
            Ui(() =>
            {
                Mouse("OnMouseDown", MouseButtons.Left, x1, y);
                for (int x = x1; x <= x2; x++) Mouse("OnMouseMove", MouseButtons.Left, x, y);
                Mouse("OnMouseUp", MouseButtons.Left, x2, y);
            });
        }

        /// <summary>Chooses the edit type (0 objects, 1 fields, 2 nest, 3 start points) and a palette item.</summary>
        public static void Choose(int editType, string item = null)
        {
            Ui(() =>
            {
                Field<ComboBox>("EditType").SelectedIndex = editType;
                ListView palette = Field<ListView>("Objects");
                palette.SelectedItems.Clear();
                if (item != null)
                    palette.Items.Cast<ListViewItem>().First(i => i.Text == item).Selected = true;
            });
        }

        /// <summary>Plik > Nowy and one map of w x h.</summary>
        public static Game.Map NewLevel(int w, int h)
        {
            Click("nowyMenuItem");
            ClickModal("AddMap", NewMapOf(w, h));
            return EdMap;
        }

        public static Game.Level EdLevel { get { return Ui(() => (Game.Level)Get(Window, "edLevel")); } }
        public static Game.Map EdMap { get { return Ui(() => (Game.Map)Get(Window, "edMap")); } }
    }
}
