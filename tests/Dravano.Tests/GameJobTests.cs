/*
 * Drives the game end to end through GameHost's helpers. Each test starts a mode with Start,
 * either a Menu or a GameEngine. It then feeds key presses or menu clicks, waits for frames or
 * conditions, and checks the live game, Settings.Default or the files written to disk. Live state
 * is read and changed inside Run. Private fields such as "gamepoints", "levelno" and "stones" are
 * reached by name with Get and Set, so renaming them breaks these tests only at run time. Tests
 * that check the Top10 table or a save first delete that file, so the entries they read come from
 * this run. The ed alias keeps the editor's Game types apart from the game's own types of the same
 * names, which G15 needs to build a level file.
 */
extern alias ed;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Game;
using Graphics;
using Xunit;
using static Dravano.Tests.GameHost;
using Menu = Game.Menu;

namespace Dravano.Tests
{
    /// <summary>One test for each game job of JOBS.md (G1-G17), through GameLoop, Menu and GameEngine.</summary>
    public class GameJobTests : GameTest
    {
        /// <summary>
        /// Factory for Start that plays level 1 on easy as "Tester". The bool sits in the slot that
        /// G09 reads back as IsMale.
        /// </summary>
        static GameMode Level1(GameLoop gl) { return new GameEngine(gl, "Tester", true, EnemyObj.ELevel.Easy, 1); }

        /// <summary>
        /// Holds the key only as long as the condition needs, so a movement ends as soon as its
        /// goal is reached instead of after a fixed number of frames.
        /// </summary>
        static void WalkUntil(Keys k, Func<bool> cond)
        {
            Key(k, true);
            Until(cond);
            Key(k, false);
        }

        /// <summary>
        /// GetInfo fills health, fly time and stones in one call. Each of these helpers keeps only
        /// the one value it is named for.
        /// </summary>
        static double Health() { double h, t; int s; CurrentPlayer.GetInfo(out h, out t, out s); return h; }
        static int Stones() { double h, t; int s; CurrentPlayer.GetInfo(out h, out t, out s); return s; }
        static double FlyTime() { double h, t; int s; CurrentPlayer.GetInfo(out h, out t, out s); return t; }
        /// <summary>
        /// Reads the engine's private point counter, so scores can be compared without going
        /// through what the screen shows.
        /// </summary>
        static int Points() { return (int)Get(Engine, "gamepoints"); }

        [Fact]
        public void G01_StartShowsTheMainMenu()
        {
            Start(gl => new Menu(gl));
            // The first title is the menu heading, so this checks both the order and the count of
            // the main menu entries.
            Assert.Equal(new[] { Resources.MainMenuMI, Resources.LoadMI, Resources.NewGameMI, Resources.OptionsMI,
                Resources.Top10MI, Resources.AboutMI, Resources.QuitMI }, Titles());
        }

        [Fact]
        public void G02_NewGameStartsTheChosenLevelWithTheChosenPlayer()
        {
            Start(gl => new Menu(gl));
            Click(Resources.NewGameMI);
            // Only levels 1 and 2 are offered, which matches the count that Level.Count gives in
            // GameRuleTests.
            Assert.Contains("2", Titles());
            Assert.DoesNotContain("3", Titles());
            TypeName("Ann");
            // The untitled item at index 0 is what turns the default male player into the female
            // one that IsPlayerMale is checked against below. G14 relies on the same click.
            Click("", 0);
            Click(Resources.HardMI);
            Click("2");
            Click(Resources.GameStartMI, 1);
            // The switch to the engine happens inside the game loop, not within the click, so the
            // test waits for it.
            Until(() => Loop.Mode is GameEngine);
            Assert.Equal("Ann", GameEngine.Info.PlayerName);
            Assert.False(GameEngine.Info.IsPlayerMale);
            Assert.Equal(EnemyObj.ELevel.Hard, GameEngine.Info.Level);
            Assert.Equal(2, (int)Get(Engine, "levelno"));
            // The view follows the player, which shows that the player object was placed from the
            // chosen level.
            Assert.IsType<Player>(Map.Curr.Objc.FollowedObj);
        }

        [Fact]
        public void G03_ArrowsMoveTilesStopUpJumpsFFliesCtrlThrows()
        {
            Start(Level1);
            // Level 1 has a brick wall at x = 19, two tiles high.
            WalkUntil(Keys.Right, () => CurrentPlayer.Pos.x > 17.5);
            Key(Keys.Right, true);
            Frames(20);
            Key(Keys.Right, false);
            Assert.InRange(Run(() => CurrentPlayer.Rect.Right), 18.5, 19.01);

            // The test waits for the ground first so the jump is not swallowed while the player is
            // still falling. Since y grows downwards, rising more than one tile means Pos.y drops
            // below y - 1.
            Until(() => CurrentPlayer.IsOnGround);
            double y = Run(() => CurrentPlayer.Pos.y);
            WalkUntil(Keys.Up, () => CurrentPlayer.Pos.y < y - 1);

            Until(() => CurrentPlayer.IsOnGround);
            // While F is held the vertical acceleration is negative, that is upwards. After
            // release the fly-time value from GetInfo must have grown above zero.
            Key(Keys.F, true);
            Assert.True(Run(() => CurrentPlayer.Acc.y) < 0);
            Key(Keys.F, false);
            Assert.True(Run(() => FlyTime()) > 0);

            // With two stones, one throw must leave exactly one. This also keeps a stone in hand
            // for the left throw below.
            Run(() => Set(CurrentPlayer, "stones", 2));
            WalkUntil(Keys.ControlKey, () => Objects.Any(o => o is Stone));
            Assert.Equal(1, Run(() => Stones()));

            // A stone thrown to the left starts upwards, as one thrown to the right does.
            Stone first = Run(() => Objects.OfType<Stone>().FirstOrDefault());
            // Two frames of Left only turn the player. The lambda copies the vertical speed of the
            // first stone that is not the earlier one into vy, so the left throw is compared with
            // the same setting as a throw to the right.
            Key(Keys.Left, true);
            Frames(2);
            Key(Keys.Left, false);
            double vy = 0;
            WalkUntil(Keys.ControlKey, () => Objects.OfType<Stone>().Where(s => s != first).Any(s => { vy = s.Vel.y; return true; }));
            Assert.Equal(Settings.Default.StoneVelY, vy);
        }

        [Fact]
        public void G04_BonusesGivePointsStonesAndHealth()
        {
            Start(Level1);
            // Starting at half health means that reaching 1.0 at the end can only come from the
            // collected bonuses.
            Run(() => Set(CurrentPlayer, "health", 0.5));
            // Yellow and red seeds and a stones bag lie on the ground right of the player.
            WalkUntil(Keys.Right, () => CurrentPlayer.Pos.x > 17);
            // A brown seed and algae lie on the platform from x = 12 to 16, whose top is y = 6.
            Run(() => { CurrentPlayer.Pos = new Vector(12.2, 5.25); CurrentPlayer.Vel = new Vector(); });
            WalkUntil(Keys.Right, () => CurrentPlayer.Pos.x > 14.5);
            // Two more frames let the last pickup be counted before the checks.
            Frames(2);
            Settings s = Settings.Default;
            // The points must equal the sum of the five bonuses exactly. That shows each bonus was
            // collected once and nothing else scored.
            Assert.Equal(s.YellowSeedPts + s.RedSeedPts + s.StonesBagPts + s.BrownSeedPts + s.AlgaePts, Run(() => Points()));
            Assert.Equal(s.StonesInBag, Run(() => Stones()));
            Assert.Equal(1.0, Run(() => Health()));
            // Every collected bonus is removed from the map, not just hidden.
            Assert.Empty(Run(() => Objects.OfType<BonusObj>().ToList()));
        }

        [Fact]
        public void G05_EnemiesAndTrapsCostHealthStonesKillEnemies()
        {
            Start(Level1);
            // A stone thrown at a fox kills it, scores its points and bursts into particles.
            Fox fox = Run(() =>
            {
                // The Fox constructor adds itself to the given container. It is placed 0.3 right
                // of the player, on the ground, so the single stone set here is the one that hits
                // it.
                Set(CurrentPlayer, "stones", 1);
                return new Fox(new Vector(CurrentPlayer.Rect.Right + 0.3, 9.375), Map.Curr.Objc, EnemyObj.ELevel.Easy);
            });
            WalkUntil(Keys.ControlKey, () => !Objects.Contains(fox));
            // The fox is the only source of points here, so its value must appear exactly.
            Assert.Equal(Settings.Default.FoxPts, Run(() => Points()));
            Assert.True(Run(() => Objects.Any(o => o is Particle)));

            // A fox walking into the player costs health and dies.
            Fox fox2 = Run(() => new Fox(new Vector(CurrentPlayer.Pos.x - 0.9, 9.375), Map.Curr.Objc, EnemyObj.ELevel.Easy));
            // The fox starts 0.9 to the left and walks into the player. Waiting for it to vanish
            // shows that the contact removes it, and health then drops by EnemyDamage once, to
            // within three decimals.
            Until(() => !Objects.Contains(fox2));
            Assert.Equal(1.0 - Settings.Default.EnemyDamage, Run(() => Health()), 3);

            // Spikes under the player cost health while it stands in them.
            Run(() => new Spikes(new Vector(CurrentPlayer.Pos.x, 9.75), Map.Curr.Objc));
            // The drop must go more than 0.05 below the level left by the fox, so the spikes hurt
            // over time and not only once.
            Until(() => Health() < 1.0 - Settings.Default.EnemyDamage - 0.05);

            // A poacher shoots arrows.
            Run(() => new Poacher(new Vector(2, 9.0625), Map.Curr.Objc, EnemyObj.ELevel.Easy));
            // The poacher is placed at x = 2, and the test only waits for any Arrow to appear.
            Until(() => Objects.Any(o => o is Arrow));
        }

        [Fact]
        public void G06_BabyDucksFollowToTheNestAndFinishTheLevel()
        {
            // Deleting the table makes entry 0 belong to this run.
            File.Delete(Resources.Top10FileName);
            // Level 2, the last one: a baby duck right of the player, the nest at its left.
            Start(gl => new GameEngine(gl, "Tester", true, EnemyObj.ELevel.Easy, 2));
            // Level 2 must hold exactly one baby duck, or Single throws.
            BabyDuck baby = Run(() => Objects.OfType<BabyDuck>().Single());
            // Walking right until the duck is anchored and then left until it sits in the nest
            // mirrors the layout the comment above describes.
            WalkUntil(Keys.Right, () => baby.Anchored);
            WalkUntil(Keys.Left, () => baby.IsInNest);
            Assert.True(Run(() => CurrentLevel.Finished));
            Until(() => Loop.Mode is Top10);
            Top10.TopNode entry = (Top10.TopNode)Run(() => Top10Entries(Loop.Mode)[0]);
            Assert.Equal("Tester", entry.Name);
            // The score is checked with >=, since other points may add to FinishLevelPts.
            Assert.True(entry.Points >= Settings.Default.FinishLevelPts);
        }

        [Fact]
        public void G07_TheMapEdgesLeadToTheNextAndPreviousMap()
        {
            Start(Level1);
            // The duck right of x = 20 on map 0 is chosen so that it can be carried across the
            // right edge.
            BabyDuck baby = Run(() => Objects.OfType<BabyDuck>().Single(b => b.Pos.x > 20));
            Run(() => CurrentPlayer.Pos = new Vector(baby.Pos.x - 0.2, 9.25));
            Until(() => baby.Anchored);
            // Putting the player at x = 29 crosses the right edge. The anchored duck must travel
            // to map 1 with it, and the player enters near the left side, between 1 and 2.
            Run(() => CurrentPlayer.Pos = new Vector(29, 9.25));
            Until(() => CurrentLevel.MapNo == 1);
            Assert.Same(CurrentLevel.Maps[1], Map.Curr);
            Assert.Contains(baby, Run(() => Objects.ToList()));
            Assert.InRange(Run(() => CurrentPlayer.Pos.x), 1, 2);

            // At x = 0.1 the left edge leads back to map 0, where the player reappears on the
            // right, beyond 25.
            Run(() => CurrentPlayer.Pos = new Vector(0.1, 9.25));
            Until(() => CurrentLevel.MapNo == 0);
            Assert.True(Run(() => CurrentPlayer.Pos.x) > 25);
        }

        [Fact]
        public void G08_PPausesEscapeAsksNResumesYQuits()
        {
            Start(Level1);
            Press(Keys.P);
            // Pause shows as the fade dropping to PauseFade. Holding Right for ten frames must
            // leave the position unchanged.
            Assert.Equal(Settings.Default.PauseFade, GSys.Fade);
            double x = Run(() => CurrentPlayer.Pos.x);
            Key(Keys.Right, true);
            Frames(10);
            Key(Keys.Right, false);
            Assert.Equal(x, Run(() => CurrentPlayer.Pos.x));
            Press(Keys.P);
            Assert.Equal(1.0, GSys.Fade);

            // Escape asks the quit question with the same fade. N restores full brightness and
            // play, while Y leaves for the menu.
            Press(Keys.Escape);
            Assert.Equal(Settings.Default.PauseFade, GSys.Fade);
            Press(Keys.N);
            Assert.Equal(1.0, GSys.Fade);
            Press(Keys.Escape);
            Press(Keys.Y);
            Until(() => Loop.Mode is Menu);
        }

        [Fact]
        public void G09_TimeRunningOutEndsInTheTop10()
        {
            File.Delete(Resources.Top10FileName);
            Start(gl => new GameEngine(gl, "Slow", false, EnemyObj.ELevel.Easy, 2));
            // With almost no time left the level ends by itself. The 15 passed to Until allows for
            // the time running down.
            Run(() => CurrentLevel.SetTime(0.2));
            Until(() => Loop.Mode is Top10, 15);
            Top10.TopNode entry = (Top10.TopNode)Run(() => Top10Entries(Loop.Mode)[0]);
            Assert.Equal("Slow", entry.Name);
            Assert.False(entry.IsMale);
            // Row 0 of the new table is marked, since the only entry is this run's.
            Assert.Equal(0, (int)Get(Loop.Mode, "hightlighted"));
            // The quoted name in the file shows the table was written to disk, not only kept in
            // memory.
            Assert.Contains("\"Slow\"", File.ReadAllText(Resources.Top10FileName));
        }

        [Fact]
        public void G10_SaveAndLoadGameRestoreThePlay()
        {
            File.Delete(Resources.GameSaveFileName);
            Start(gl => new GameEngine(gl, "Saver", false, EnemyObj.ELevel.Medium, 1));
            // Moving to map 1 checks that the map number is saved too. The two frames let the move
            // settle before the values are set.
            Run(() => CurrentLevel.SetMap(1, new Vector(5, 9.25)));
            Frames(2);
            Vector pos = Run(() =>
            {
                Set(CurrentPlayer, "stones", 3);
                Set(CurrentPlayer, "health", 0.7);
                Set(Engine, "gamepoints", 123);
                // The values and the S key are set in one Run, so the save sees them together. The
                // one frame that follows lets the engine handle the key and write the file.
                Sys.SetKey(Keys.S, true);
                return CurrentPlayer.Pos;
            });
            Frames(1);
            Assert.True(File.Exists(Resources.GameSaveFileName));

            Start(gl => new Menu(gl));
            Click(Resources.LoadMI, 0, 0);
            Until(() => Loop.Mode is GameEngine);
            Assert.Equal("Saver", GameEngine.Info.PlayerName);
            Assert.Equal(EnemyObj.ELevel.Medium, GameEngine.Info.Level);
            Assert.Equal(1, CurrentLevel.MapNo);
            Assert.Equal(123, Points());
            Assert.Equal(3, Run(() => Stones()));
            Assert.Equal(0.7, Run(() => Health()), 3);
            // The 0.3 tolerance allows for the player moving in the frame between reading pos and
            // the save.
            Assert.InRange(CurrentPlayer.Pos.x, pos.x - 0.3, pos.x + 0.3);
        }

        [Fact]
        public void G11_Top10FromTheMenuShowsTheStoredTable()
        {
            File.Delete(Resources.Top10FileName);
            Run(() =>
            {
                // Creating a Top10 with a node stores that node in the table file. The two
                // throwaway loops exist only to put Bob and Cid on disk.
                new Top10(new GameLoop(), new Top10.TopNode("Bob", true, 50));
                new Top10(new GameLoop(), new Top10.TopNode("Cid", false, 70));
            });
            Start(gl => new Menu(gl));
            Click(Resources.Top10MI);
            // Cid's 70 ranks above Bob's 50, so the table is shown by points and not by order of
            // entry.
            Assert.Equal(new[] { "Cid", "Bob" }, Run(() => Top10Entries(Loop.Mode).Cast<Top10.TopNode>().Select(n => n.Name).ToArray()));
            Press(Keys.Space);
            Frames(1);
            Assert.IsType<Menu>(Loop.Mode);
        }

        [Fact]
        public void G12_OptionsSetFullscreenCheatsFpsAndShowHelp()
        {
            Start(gl => new Menu(gl));
            Click(Resources.OptionsMI);
            // The index picks the options row: 0 is full screen, 1 is cheats and 2 is fps, as the
            // asserts show. Each setting is switched both ways, so the test does not depend on its
            // starting value.
            Click(Resources.YesMI, 1);
            Assert.True(Settings.Default.CheatsOn);
            Click(Resources.NoMI, 1);
            Assert.False(Settings.Default.CheatsOn);
            Click(Resources.NoMI, 2);
            Assert.False(Settings.Default.DrawFps);
            Click(Resources.YesMI, 2);
            Assert.True(Settings.Default.DrawFps);
            Click(Resources.NoMI, 0);
            Assert.False(Settings.Default.FullScreen);
            Click(Resources.YesMI, 0);
            Assert.True(Settings.Default.FullScreen);

            Click(Resources.HelpMI);
            Assert.Contains(Resources.HelpContent, Titles());
            Click(Resources.CheatsHelpMI);
            Assert.Contains(Resources.CheatsContent, Titles());
            // The three Backs leave the cheats help, the help and the options screens, in that
            // order.
            Click(Resources.BackMI);
            Click(Resources.BackMI);
            Click(Resources.BackMI);
            Assert.Equal(Resources.MainMenuMI, Titles()[0]);
        }

        [Fact]
        public void G13_AuthorShowsTheAboutScreenUntilAKey()
        {
            Start(gl => new Menu(gl));
            Click(Resources.AboutMI);
            Assert.IsType<About>(Loop.Mode);
            Frames(2);
            // Any key, here A, returns from About to the menu after a frame.
            Press(Keys.A);
            Frames(1);
            Assert.IsType<Menu>(Loop.Mode);
        }

        [Fact]
        public void G14_QuitStoresTheChoicesAsTheNextDefaults()
        {
            Start(gl => new Menu(gl));
            Click(Resources.NewGameMI);
            TypeName("Zed");
            Click("", 0);
            Click(Resources.MediumMI);
            Click(Resources.BackMI);
            Click(Resources.QuitMI, 0, 0);
            // StopWait being true shows that Quit ended the game's message loop, which is what
            // writes the defaults.
            Assert.True(StopWait(), "Quit did not end the game's message loop");

            // A new settings object reads what the next start reads.
            Settings next = new Settings();
            Assert.Equal("Zed", next.DefaultPlayerName);
            Assert.False(next.DefaultPlayerGender);
            Assert.Equal((int)EnemyObj.ELevel.Medium, next.DefaultLevel);
            // Colours are compared through ToArgb because Color equality also compares names, and
            // a colour read back may be unnamed.
            Assert.Equal(Color.White.ToArgb(), next.MenuTextColor1.ToArgb());
            Assert.Equal(Color.Fuchsia.ToArgb(), next.PicTranparentColor.ToArgb());
        }

        [Fact]
        public void G15_ALevelFileGivenByNameIsPlayedAtOnce()
        {
            // A level made with the editor's classes: the first map has no objects, the second the player.
            string file = Path.Combine(Path.GetTempPath(), "dravano-g15-" + Guid.NewGuid().ToString("N") + ".xml");
            Run(() =>
            {
                // The second map holds the player, a ground row at y = 7 and a nest at x 2 to 3.
                // The first map stays empty, so the game must open on map 1 because the player is
                // there.
                var lev = new ed::Game.Level();
                lev.Maps.Add(new ed::Game.Map(12, 8, new ed::Game.Vector(0.5, 6.25), new ed::Game.Vector(10.5, 6.25)));
                var second = new ed::Game.Map(14, 8, new ed::Game.Vector(0.5, 6.25), new ed::Game.Vector(12.5, 6.25));
                lev.Maps.Add(second);
                for (int x = 0; x < 14; x++) second[x, 7] = ed::Game.Map.EField.Ground;
                second.nestStartX = 2; second.nestEndX = 3; second.nestY = 6;
                new ed::Game.Player(new ed::Game.Vector(6, 6.25), second.Objc);
                new ed::Game.BabyDuck(new ed::Game.Vector(9, 6.5), second.Objc);
                lev.Save(file);
            });
            try
            {
                // Taking the file name makes the engine play that file directly, instead of a
                // numbered level.
                Start(gl => new GameEngine(gl, file));
                Assert.Equal(2, CurrentLevel.Maps.Count);
                Assert.Equal(1, CurrentLevel.MapNo);
                Assert.Equal(14, Map.Width);
                Assert.Equal(Map.EField.Ground, Map.Curr[5, 7]);
                Assert.Equal(6, CurrentPlayer.Pos.x, 1);
                Assert.Single(Objects.OfType<BabyDuck>());
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void G16_CheatKeysWorkWhenCheatsAreOn()
        {
            Start(Level1);
            // Settings.Default is shared by all tests, so cheats are switched off again in
            // finally, even when an assert fails.
            Run(() => Settings.Default.CheatsOn = true);
            try
            {
                Press(Keys.C, true);
                // C turns on "nocollision", and plus and minus step "levelno" up and down.
                Assert.True((bool)Get(Engine, "nocollision"));
                Press(Keys.Add, true);
                Assert.Equal(2, (int)Get(Engine, "levelno"));
                Press(Keys.Subtract, true);
                Assert.Equal(1, (int)Get(Engine, "levelno"));
                Press(Keys.Multiply, true);
                // Map changes wait for a fade, so the test lets 1.5 times ChangeMapFadeTime pass
                // before reading MapNo.
                Pass(Settings.Default.ChangeMapFadeTime * 1.5);
                Assert.Equal(1, CurrentLevel.MapNo);
                Press(Keys.Divide, true);
                Pass(Settings.Default.ChangeMapFadeTime * 1.5);
                Assert.Equal(0, CurrentLevel.MapNo);
                // D1 gives 100 stones and D5 turns on "godmode". D0 swaps in a new Player object.
                Press(Keys.D1, true);
                Assert.Equal(100, Run(() => Stones()));
                Press(Keys.D5, true);
                Assert.True((bool)Get(CurrentPlayer, "godmode"));
                Player old = CurrentPlayer;
                Press(Keys.D0, true);
                Assert.NotSame(old, CurrentPlayer);
                Press(Keys.K, true);
                Assert.True(Run(() => Objects.Any(o => o is Particle)));
                Press(Keys.R, true);
                // R puts the player back at the left start, within half a tile of x = 0.
                Assert.True(Run(() => CurrentPlayer.Pos.x) < 0.5);

                // Enemies come at random places, where some die at once; map 0 of level 1 has none.
                Key(Keys.ShiftKey, true);
                // E is held until any enemy is present, since some die at once where they appear.
                WalkUntil(Keys.E, () => Objects.OfType<EnemyObj>().Any());
                Key(Keys.ShiftKey, false);
            }
            finally { Run(() => Settings.Default.CheatsOn = false); }
        }

        [Fact]
        public void G17_F10WritesAScreenshot()
        {
            Start(gl => new Menu(gl));
            Regex shot = new Regex(@"^-?\d+\.png$");
            // Screenshots are named by a number, which may be negative, plus .png. Old ones are
            // deleted first, so Single finds only this run's file.
            foreach (string f in Directory.GetFiles(".").Where(f => shot.IsMatch(Path.GetFileName(f)))) File.Delete(f);
            // The form is taken from a private static field of GSys, and its protected OnKeyDown
            // is called with F10, as a real key press on the window would be.
            Form form = (Form)typeof(GSys).GetField("gameform", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            Run(() => keyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.F10) }));
            string file = Directory.GetFiles(".").Single(f => shot.IsMatch(Path.GetFileName(f)));
            using (Image img = Image.FromFile(file))
                Assert.Equal(GSys.ScrSize, img.Size);
            File.Delete(file);
        }
    }
}
