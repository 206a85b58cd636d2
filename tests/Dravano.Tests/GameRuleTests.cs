/*
 * Checks single rules without playing whole levels: the deferred changes of ObjContainer, how
 * levels are counted and loaded, the text form of colours and vectors, the ordering and file
 * handling of Top10, the name filter of the new-game menu, loading with no save, and P during the
 * quit question. Most tests build their objects inside Run, on their own GameLoop, rather than
 * through Start. Files they create or replace are deleted again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Game;
using Graphics;
using Xunit;
using static Dravano.Tests.GameHost;
using Menu = Game.Menu;

namespace Dravano.Tests
{
    /// <summary>The rules, branches and error paths the game jobs rest on.</summary>
    public class GameRuleTests : GameTest
    {
        [Fact]
        public void ObjContainer_WhatIsAddedWhileLoopedJoinsAtUpdate_RemovalReachesBackgroundObjects()
        {
            Run(() =>
            {
                ObjContainer oc = new ObjContainer();
                // A new container follows nothing. The first Player created in it becomes the
                // followed object.
                Assert.Null(oc.FollowedObj);
                YellowSeed seed = new YellowSeed(new Vector(1, 1), oc);
                Rocks rocks = new Rocks(new Vector(2, 1), oc);
                Player first = new Player(new Vector(3, 1), oc);
                Assert.Same(first, oc.FollowedObj);
                Assert.Contains(seed, oc.Objects.Cast<GameObj>());

                RedSeed late = null;
                Player second = null;
                // Changes made while the container's objects are being enumerated are queued: the
                // red seed, the removal of the followed player and the new player. Until Update
                // runs, the list and FollowedObj stay as they were.
                foreach (GameObj o in oc.Objects)
                    if (second == null)
                    {
                        late = new RedSeed(new Vector(4, 1), oc);
                        oc.DelFollowed();
                        second = new Player(new Vector(5, 1), oc);
                    }
                Assert.DoesNotContain(late, oc.Objects.Cast<GameObj>());
                Assert.Same(first, oc.FollowedObj);
                // Update applies the queue. The late seed joins, the second player becomes
                // followed, and the first player leaves.
                oc.Update();
                Assert.Contains(late, oc.Objects.Cast<GameObj>());
                Assert.Same(second, oc.FollowedObj);
                Assert.DoesNotContain(first, oc.Objects.Cast<GameObj>());

                // Rocks live in BackgroundObjects. Del removes them from that list at Update as
                // well as from Objects.
                oc.Del(rocks);
                oc.Del(seed);
                oc.Update();
                Assert.Empty(oc.BackgroundObjects.Cast<GameObj>());
                Assert.DoesNotContain(seed, oc.Objects.Cast<GameObj>());
            });
        }

        [Fact]
        public void LevelCount_StopsAtTheFirstMissingNumber_AndAMissingLevelLoadsAsNull()
        {
            string fourth = Resources.DefaultLevelPreffix + "4" + Resources.DefaultLevelExt;
            // Copying level 2 to number 4 leaves a gap at 3. Counting stops at that gap, so the
            // count is 2, and loading level 3 gives null.
            File.Copy(Resources.DefaultLevelPreffix + "2" + Resources.DefaultLevelExt, fourth, true);
            try
            {
                Assert.Equal(2, Level.Count());
                Assert.Null(Level.Load(3));
            }
            finally { File.Delete(fourth); }
        }

        [Fact]
        public void LevelFileValues_ColoursAndPositionsReadBackAsWritten()
        {
            Color mixed = Color.FromArgb(255, 255, 128);
            // An unnamed colour is compared by ARGB. LightBlue is compared directly, which also
            // checks that Parse gives back the named colour.
            Assert.Equal(mixed.ToArgb(), new Color().Parse(mixed.StringEq()).ToArgb());
            Assert.Equal(Color.LightBlue, new Color().Parse(Color.LightBlue.StringEq()));
            Vector v = Vector.Parse(new Vector(2.5, 7.25).ToString());
            Assert.Equal(2.5, v.x);
            Assert.Equal(7.25, v.y);
            // A vector of three parts is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => Vector.Parse("1; 2; 3"));
        }

        [Fact]
        public void Top10_KeepsTheTenBestInOrder_ATieGoesAfter_ABadFileReadsEmpty()
        {
            File.Delete(Resources.Top10FileName);
            Run(() =>
            {
                GameLoop gl = new GameLoop();
                // Ten entries P1 to P10 score 10 to 100.
                for (int i = 1; i <= 10; i++) new Top10(gl, new Top10.TopNode("P" + i, true, i * 10));
                Top10 tie = new Top10(gl, new Top10.TopNode("Tie", false, 50));
                // A tie with P5's 50 goes after it, at index 6. The table keeps ten, so P1 with 10
                // falls out.
                Assert.Equal(6, (int)Get(tie, "hightlighted"));
                Top10 low = new Top10(gl, new Top10.TopNode("Low", false, 5));
                // A score of 5, below all ten, is not stored, and -1 marks no highlighted row.
                Assert.Equal(-1, (int)Get(low, "hightlighted"));
                string[] names = Top10Entries(new Top10(gl)).Cast<Top10.TopNode>().Select(n => n.Name).ToArray();
                Assert.Equal(new[] { "P10", "P9", "P8", "P7", "P6", "P5", "Tie", "P4", "P3", "P2" }, names);
            });
            // A file that is not a table reads as an empty one, without an exception.
            File.WriteAllText(Resources.Top10FileName, "no table");
            Assert.Empty(Run(() => Top10Entries(new Top10(new GameLoop()))));
            File.Delete(Resources.Top10FileName);
        }

        [Fact]
        public void NewGameMenu_TheNameTakesLettersOnlyUpToItsLength_BackReturns()
        {
            Start(gl => new Menu(gl));
            Click(Resources.NewGameMI);
            // Digits, spaces and the comma are dropped, leaving "Abcdefgh". Only the first six
            // letters are kept.
            TypeName("A1b c,defgh");
            FieldInfo name = typeof(Menu).GetField("playerName", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal("Abcdef", name.GetValue(null));
            Click(Resources.BackMI);
            Assert.Equal(Resources.MainMenuMI, Titles()[0]);
        }

        [Fact]
        public void LoadGame_WithoutASaveFile_StaysInTheMenu()
        {
            File.Delete(Resources.GameSaveFileName);
            Start(gl => new Menu(gl));
            Click(Resources.LoadMI);
            // With no save file the Load item does nothing, and the menu stays the mode.
            Assert.IsType<Menu>(Loop.Mode);
        }

        [Fact]
        public void QuitQuestion_PDoesNotCancelIt()
        {
            Start(gl => new GameEngine(gl, "Tester", true, EnemyObj.ELevel.Easy, 2));
            Press(Keys.Escape);
            Press(Keys.P);
            // P during the quit question leaves "exitmode" at Escape, and N then sets it back to
            // None.
            Assert.Equal("Escape", Get(Engine, "exitmode").ToString());
            Press(Keys.N);
            Assert.Equal("None", Get(Engine, "exitmode").ToString());
        }
    }
}
