using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Game;
using Graphics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dravano.Tests
{
    /// <summary>
    /// Runs the game's own window and frame timer (GSys.Init) on an STA thread, as Dravano.exe does.
    /// Its frame function runs the work a test hands over, then the test's GameLoop.
    /// </summary>
    static class GameHost
    {
        static Thread thread;
        static readonly ConcurrentQueue<Action> work = new ConcurrentQueue<Action>();
        static Exception loopError;
        public static GameLoop Loop;

        static GameHost()
        {
            // Pictures and level files are read from, Top 10 and saves written to the working directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Settings saved by a test go to a folder of this run, not to the user's.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME",
                Path.Combine(Path.GetTempPath(), "dravano-tests-" + Guid.NewGuid().ToString("N")));
            GSys.AddFrameFunc(Frame);
        }

        public static void Init() { }

        static void Frame()
        {
            // One piece of work a frame, so what a test sets is seen by the game before its next step.
            Action a;
            if (work.TryDequeue(out a)) a();
            try { if (Loop != null) Loop.Frame(); }
            catch (Exception e) { loopError = e; Loop = null; }
        }

        static void StartThread()
        {
            if (thread != null && thread.IsAlive) return;
            thread = new Thread(GSys.Init) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs f on the game's thread at the start of the next frame.</summary>
        public static T Run<T>(Func<T> f)
        {
            StartThread();
            T result = default(T);
            Exception failure = null;
            var done = new ManualResetEventSlim();
            work.Enqueue(() => { try { result = f(); } catch (Exception e) { failure = e; } done.Set(); });
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "the game ran no frame");
            if (failure != null) throw new TargetInvocationException(failure);
            if (loopError != null)
            {
                Exception e = loopError;
                loopError = null;
                throw new TargetInvocationException("the game loop failed", e);
            }
            return result;
        }

        public static void Run(Action a) { Run(() => { a(); return true; }); }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Run(() => { }); }

        /// <summary>Lets the game run until cond, checked between frames, holds.</summary>
        public static void Until(Func<bool> cond, double seconds = 10, [CallerLineNumber] int line = 0)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(cond))
                Assert.True(DateTime.Now < end, "the game did not get there in time (line " + line + ")");
        }

        /// <summary>Lets the game run for the given time.</summary>
        public static void Pass(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end) Run(() => { });
        }

        /// <summary>A new GameLoop whose first mode is made by first, with no keys held and no fade.</summary>
        public static GameLoop Start(Func<GameLoop, GameMode> first)
        {
            GameLoop gl = Run(() =>
            {
                while (Sys.AnyKey()) { }
                Sys.GetKeyChar();
                GSys.StartFade(0);
                GameLoop l = new GameLoop();
                l.Mode = first(l);
                return Loop = l;
            });
            Frames(2);
            return gl;
        }

        public static GameEngine Engine { get { return (GameEngine)Loop.Mode; } }
        public static Level CurrentLevel { get { return (Level)Get(Engine, "level"); } }
        public static Player CurrentPlayer { get { return Map.Curr.Objc.FollowedObj as Player; } }
        public static IEnumerable<GameObj> Objects { get { return Map.Curr.Objc.Objects.Cast<GameObj>().ToList(); } }

        public static void Key(Keys k, bool down) { Run(() => Sys.SetKey(k, down)); }

        /// <summary>Presses k for one frame, with Shift held when shift is set.</summary>
        public static void Press(Keys k, bool shift = false)
        {
            Run(() => { Sys.SetKey(Keys.ShiftKey, shift); Sys.SetKey(k, true); });
            Run(() => { Sys.SetKey(k, false); Sys.SetKey(Keys.ShiftKey, false); });
        }

        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        static IEnumerable<KeyValuePair<string, Rectangle>> Views(Game.Menu m)
        {
            foreach (object v in (IEnumerable)Get(m, "menuView"))
            {
                object node = Get(v, "Node");
                yield return new KeyValuePair<string, Rectangle>(
                    (string)node.GetType().GetProperty("Title").GetValue(node, null), (Rectangle)Get(v, "Rect"));
            }
        }

        /// <summary>The titles the menu drew in its last frame; the first is the menu's own title.</summary>
        public static List<string> Titles() { return Run(() => Views((Game.Menu)Loop.Mode).Select(v => v.Key).ToList()); }

        /// <summary>
        /// Points the mouse at the index-th drawn item with this title and presses the left button, as a
        /// user clicks; the menu reads both in its next frame.
        /// </summary>
        public static void Click(string title, int index = 0, int frames = 2)
        {
            Run(() =>
            {
                Rectangle r = Views((Game.Menu)Loop.Mode).Where(v => v.Key == title).Select(v => v.Value).ElementAt(index);
                Cursor.Position = new Point(GSys.ScrPos.X + r.X + r.Width / 2, GSys.ScrPos.Y + r.Y + r.Height / 2);
                Sys.SetMouseKey(MouseButtons.Left, true);
            });
            Frames(frames);
        }

        /// <summary>Clears the focused name field of the New Game menu and types name into it, a key a frame.</summary>
        public static void TypeName(string name)
        {
            for (int i = 0; i < 8; i++) Press(Keys.Back);
            foreach (char c in name) { Run(() => Sys.SetKeyChar(c)); Frames(1); }
        }

        public static ArrayList Top10Entries(GameMode top10) { return (ArrayList)Get(top10, "top10"); }

        /// <summary>Waits for the game's message loop to end; the next Run starts the game anew.</summary>
        public static bool StopWait() { return thread.Join(TimeSpan.FromSeconds(10)); }
    }

    /// <summary>Every test class starts the host first, so the working directory and settings folder are set.</summary>
    public abstract class GameTest
    {
        protected GameTest() { GameHost.Init(); }
    }
}
