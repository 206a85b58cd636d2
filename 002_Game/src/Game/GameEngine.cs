/*
 * Runs one game session as a game mode. Each Update draws the current map and info strip, then
 * reads keys. Physics and collisions advance only while the screen is fully faded in, or during a
 * death fade. A pending exit mode is acted on once a fade reaches its second phase. The exitmode
 * field is shared by EndGame, CheckKeys, DrawCenterInfo and Update, and it drives pause, the
 * escape prompt, death, level change and the return to the menu. Saving and loading store the
 * level, map, points, player stats and every map's object types and positions with a
 * BinaryFormatter whose types are limited by a binder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Dravano;
using Graphics;

namespace Game
{
    public class GameEngine : GameMode
    {
        /// <summary>
        /// Session settings are kept in a static field, so they outlive any one GameEngine and can
        /// be read through Info without an instance.
        /// </summary>
        [Serializable]
        public struct GameInfo
        {
            public bool IsPlayerMale;
            public EnemyObj.ELevel Level;
            public String PlayerName;
        }

        /// <summary>
        /// Only the y component is used, in UpdatePhysics.
        /// </summary>
        Vector gravity = new Vector(0, Dravano.Settings.Default.Gravity);
        /// <summary>
        /// By default the player is male; the name is null and Level takes the enum's zero value
        /// until a game is started.
        /// </summary>
        private static GameInfo gameinfo = new GameInfo() { IsPlayerMale = true };
        public static GameInfo Info { get { return gameinfo; } }
        /// <summary>
        /// None means normal play. Escape waits for a Y/N answer. Kill is death or time running
        /// out. Exit is a confirmed quit. EndLevel means the level is finished.
        /// </summary>
        private enum EExitMode { None, Escape, Exit, Kill, Pause, EndLevel };
        private EExitMode exitmode;

        /// <summary>
        /// Running score. Every addition goes through LevelPoints, so it is already scaled by
        /// difficulty.
        /// </summary>
        private int gamepoints = 0;

        private bool nocollision;

        /// <summary>
        /// Stays true from a level load until the first simulated frame, which lets DrawCenterInfo
        /// show the level number during the opening fade.
        /// </summary>
        private bool newlevel = true;

        private Level level;
        private int levelno;

        /// <summary>
        /// No level is loaded, so the first Update goes straight to the Top10 screen.
        /// </summary>
        public GameEngine(GameLoop gl) : base(gl) { }

        /// <summary>
        /// Uses a level that is already loaded and passes a null game loop to the base.
        /// </summary>
        public GameEngine(Level l) : base(null) {
            level = l;
        }

        /// <summary>
        /// Replaces the static session info, so Info always reflects the game started most
        /// recently.
        /// </summary>
        public GameEngine(GameLoop gl, String playername, bool isplayermale, EnemyObj.ELevel lev, int startlevel)
            : base(gl)
        {
            gameinfo = new GameInfo(){ IsPlayerMale = isplayermale, Level = lev, PlayerName = playername};
            level = Level.Load(startlevel);
            levelno = startlevel;
            ClearScr();
        }

        public override void Update()
        {
            // A null level, such as one loaded past the last level, ends the session: the fade is
            // reset and a Top10 entry is made from the name, sex and score.
            if (level == null){
                GSys.StartFade(0);
                gameloop.Mode = new Top10(gameloop, new Top10.TopNode(Info.PlayerName, Info.IsPlayerMale, gamepoints));
                return;
            }
            DrawAll();
            DrawInfo();
            CheckKeys();

            // The world moves only when no fade is running and Fade is 1, or during Kill so it
            // keeps moving under the game-over fade. Pause and Escape set Fade to PauseFade
            // instead, which freezes the world unless that setting is 1.
            if (((!GSys.IsFading && GSys.Fade == 1) || exitmode == EExitMode.Kill)) UpdateAll();

            // Actions wait for the fade's second phase, so the screen is dark before anything
            // changes. EndLevel loads the next level; every other mode goes back to the menu.
            if (exitmode != EExitMode.None && GSys.IsFadingPhase2){
                if (exitmode == EExitMode.EndLevel) {
                    SelectLevel(levelno + 1); return;
                } else {
                    BackToMenu(); return;
                }
            }

            CheckNextMap();
        }

        /// <summary>
        /// Loads a level by number, which may be null (handled by Update and CheatKeys).
        /// EndGame(None) then clears exitmode and restores Fade to 1.
        /// </summary>
        private void SelectLevel(int lev)
        {
            ClearScr();
            level = Level.Load(lev);
            levelno = lev;
            newlevel = true;
            EndGame(EExitMode.None);
        }

        /// <summary>
        /// GetAndReleaseKey clears each key as it is read, so one press triggers one action even
        /// while it is held.
        /// </summary>
        private void CheckKeys()
        {
            if (!GSys.IsFading) {
                if (Sys.GetAndReleaseKey(Keys.Escape))
                    EndGame(EExitMode.Escape);
                if (Sys.GetAndReleaseKey(Keys.P))
                    EndGame(EExitMode.Pause);
                if (Sys.GetAndReleaseKey(Keys.S))
                    SaveGame();
                // In the escape prompt, Y starts the exit fade and N resumes play.
                if (exitmode == EExitMode.Escape) {
                    if (Sys.GetAndReleaseKey(Keys.Y)) EndGame(EExitMode.Exit);
                    else if (Sys.GetAndReleaseKey(Keys.N)) EndGame(EExitMode.None);
                }
            }
            // Cheat keys are checked even while fading.
            if (Settings.Default.CheatsOn)
                CheatKeys();
        }

        private void CheatKeys()
        {
            // Every cheat needs Shift held.
            if (Sys.GetKey(Keys.ShiftKey)) {
                if (Sys.GetAndReleaseKey(Keys.C))
                    nocollision = !nocollision;
                // Goes to the next level; if that is null (past the last one), it steps back so
                // level never stays null.
                if (Sys.GetAndReleaseKey(Keys.Add)){
                    SelectLevel(levelno + 1);
                    if (level == null) SelectLevel(levelno - 1);
                }
                // Goes to the previous level; if that is null, it steps forward again.
                if (Sys.GetAndReleaseKey(Keys.Subtract)) {
                    SelectLevel(levelno - 1);
                    if (level == null) SelectLevel(levelno + 1);
                }
                // GetKey does not release the key, so a random enemy spawns on every frame that E
                // is held. The new objects are not stored here; each is only handed the current
                // map's container.
                if (Sys.GetKey(Keys.E))
                {
                    Vector v = new Vector(Sys.Rand(0, Map.Width), Sys.Rand(0, Map.Height));
                    EnemyObj.ELevel lev = (EnemyObj.ELevel)Sys.Rand(3);
                    switch (Sys.Rand(3))
                    {
                        case 0: new Poacher(v, Map.Curr.Objc, lev); break;
                        case 1: new Fox(v, Map.Curr.Objc, lev); break;
                        case 2: new Hawk(v, Map.Curr.Objc, lev); break;
                    }
                }
            }
        }

        /// <summary>
        /// Drawing follows layer order: level background, background objects, objects, then the map
        /// on top.
        /// </summary>
        public void DrawAll()
        {
            level.DrawBackground();

            foreach (GameObj o in Map.Curr.Objc.BackgroundObjects)
                o.Draw();

            foreach (GameObj o in Map.Curr.Objc.Objects)
                o.Draw();

            Map.Curr.Draw();
        }

        /// <summary>
        /// Physics runs before collisions so collisions see this frame's positions. When the time
        /// reaches 0, Kill is raised once; the exitmode check stops it from restarting the fade.
        /// </summary>
        private void UpdateAll()
        {
            UpdatePhysics();
            CheckCollisions();

            if (level.TimeToEnd == 0 && exitmode != EExitMode.Kill)
                EndGame(EExitMode.Kill);
            level.UpdateTime();

            newlevel = false;
        }

        /// <summary>
        /// Velocity is advanced with last frame's acceleration and position with the new velocity.
        /// Acceleration is then rebuilt: Acc.y gains gravity times frame time and is not reset
        /// here, while Acc.x is set to friction opposing the motion.
        /// </summary>
        private void UpdatePhysics()
        {
            // Update physics
            foreach (GameObj o in Map.Curr.Objc.Objects)
            {
                // Only animated objects move.
                if (!(o is AnimatedObj)) continue;
                AnimatedObj obj = o as AnimatedObj;

                // Animate object
                obj.Update();

                // The old horizontal speed is kept so an overshoot from friction can be detected.
                double vx = obj.Vel.x;

                obj.Vel += obj.Acc * Sys.GetFrameTime();

                // If friction reversed the horizontal direction, the object stops instead of
                // sliding back. Example: vx 0.5, Acc.x -10, frame 0.1 s gives -0.5, so Vel.x
                // becomes 0.
                if (Math.Sign(vx) != 0 && Math.Sign(vx) != Math.Sign(obj.Vel.x))
                    obj.Vel.x = 0;

                // Each axis is clamped to VMax separately, keeping its sign.
                if (Math.Abs(obj.Vel.x) > obj.VMax.x)
                    obj.Vel.x = Math.Sign(obj.Vel.x ) * obj.VMax.x;
                if (Math.Abs(obj.Vel.y) > obj.VMax.y)
                    obj.Vel.y = Math.Sign(obj.Vel.y) * obj.VMax.y;

                // PPos holds the position before the move; Rect.Intersect uses it to tell which
                // side a collision came from.
                obj.PPos = obj.Pos;
                obj.Pos += obj.Vel * Sys.GetFrameTime();

                obj.Acc.y += gravity.y * Sys.GetFrameTime();
                obj.Acc.x = -Math.Sign(obj.Vel.x) * obj.Friction;

                CheckBounds(obj);
            }
        }

        /// <summary>
        /// Every live object is tested against all others. A dead object bursts into ParticleCount
        /// times its area particles (truncated), except dummies and bonuses, and is removed. If the
        /// dead object is the followed one, the game ends.
        /// </summary>
        private void CheckCollisions()
        {
            // Check collisions
            foreach (GameObj mainObj in Map.Curr.Objc.Objects)
            {
                CheckCollision(mainObj);

                if (!mainObj.IsAlive){
                    if (!(mainObj is DummyObj || mainObj is BonusObj))
                        Particle.GenerateN(mainObj.Center, Map.Curr.Objc, (int)(Settings.Default.ParticleCount * mainObj.Area));
                    if (mainObj == Map.Curr.Objc.FollowedObj) EndGame(EExitMode.Kill);

                    Map.Curr.Objc.Del(mainObj);
                }
            }
            // Called after the loop, to apply the Del calls made while iterating.
            Map.Curr.Objc.Update();
        }

        /// <summary>
        /// A finished level adds its bonus only on frames where Fade is 1. After EndGame starts the
        /// fade, later frames add nothing while Fade differs from 1.
        /// </summary>
        private void CheckNextMap()
        {
            if (level.Finished){
                if (GSys.Fade == 1) gamepoints += LevelPoints(Settings.Default.FinishLevelPts);
                EndGame(EExitMode.EndLevel); return;
            }

            // A nonzero edge means the followed position is at a map border. If the level has a
            // map beyond that border, a fade starts once; at its second phase the map is switched.
            // The followed object's velocity and acceleration are then zeroed, so it carries no
            // momentum or built-up gravity into the new map.
            int edge = Map.Edge(Map.Curr.FollowedPos);
            if (edge != 0 && level.IsNextMap(edge)){
                if (!GSys.IsFading) GSys.StartFade(Settings.Default.ChangeMapFadeTime);
                if (GSys.IsFadingPhase2) {
                    ClearScr();
                    level.NextMap(edge);

                    AnimatedObj obj = Map.Curr.Objc.FollowedObj as AnimatedObj;
                    obj.Vel = new Vector(); obj.Acc = new Vector();
                }
            }
        }

        /// <summary>
        /// Dummy objects take no part in collisions, and the nocollision cheat turns off every
        /// object collision. Each overlapping pair is visited once from each side, so both objects
        /// get their own Collision call. The Rect.EDir value is cast to GameObj.EDir, so the two
        /// enums must keep matching values.
        /// </summary>
        private void CheckCollision(GameObj myobj)
        {
            if (myobj is DummyObj || nocollision) return;

            foreach (GameObj obj in Map.Curr.Objc.Objects)
            {
                if (obj != myobj && !(obj is DummyObj)){
                    if (myobj.Rectangle.IntersectsWith(obj.Rectangle))
                    {
                        Rect.EDir dir = myobj.Rect.Intersect(myobj.PPos, obj.Rect);
                        myobj.Collision((GameObj.EDir)dir, obj);
                    }
                }
            }
        }

        /// <summary>
        /// The flags are cleared first so that only this frame's tile contacts set them. The loop
        /// repeats because each push can reveal another overlapping tile.
        /// </summary>
        private void CheckBounds(AnimatedObj obj)
        {
            obj.IsOnGround = false;
            obj.IsCollision = false;

            while(ResolveTileCollision(obj)) ;
        }

        /// <summary>
        /// Walks the tiles under the object, from its top-left tile to its bottom-right tile, with
        /// both ends included. Moving left or up swaps the endpoints and makes the step -1, so the
        /// same tiles are walked in reverse. Example: tiles x 3..5 while moving left give i = 5, 4,
        /// 3.
        /// </summary>
        private bool ResolveTileCollision(AnimatedObj obj)
        {
            Point p1 = Map.Vec2MapCoord(obj.Pos);
            Point p2 = Map.Vec2MapCoord(obj.Rect.RBLocation);
            int msx = 1;
            int msy = 1;

            if ((obj.Pos - obj.PPos).x < 0) { msx = -1; int x = p1.X; p1.X = p2.X; p2.X = x; }
            if ((obj.Pos - obj.PPos).y < 0) { msy = -1; int y = p1.Y; p1.Y = p2.Y; p2.Y = y; }

            for (int j = p1.Y; j != p2.Y + msy; j += msy)
                for (int i = p1.X; i != p2.X + msx; i += msx)
                {
                    // Intersect returns the push direction, and r1's location afterwards becomes
                    // the object's position. Returning true makes CheckBounds rescan from that new
                    // position.
                    if (Map.Curr[i, j] != Map.EField.Free){
                        Rect r1 = obj.Rect;
                        Rect r2 = Map.Map2VecRect(new Point(i, j));
                        Rect.EDir dir = r1.Intersect(obj.PPos, r2);
                        if (dir != Rect.EDir.None)
                        {
                            obj.GCollision((GameObj.EDir)dir);
                            obj.Pos = r1.Location;
                            return true;
                        }
                        // If no push direction is found but the object still overlaps the tile on
                        // screen, a non-dummy object is marked dead.
                        if (!(obj is DummyObj) && 
                            obj.Rectangle.IntersectsWith(Map.Map2ScrRect(new Point(i,j))))
                            obj.IsAlive = false;
                    }
                }

            return false;
        }

        /// <summary>
        /// Pause and Escape toggle. A second Pause or Escape while paused resumes play, Escape
        /// while in the escape prompt resumes too, but Pause during the prompt is ignored. Kill
        /// fades over EndGameFadeTime; Exit and EndLevel fade over ExitGameFadeTime. Pause and
        /// Escape only dim the screen to PauseFade, and None restores full brightness.
        /// </summary>
        private void EndGame(EExitMode em)
        {
            if ((exitmode == EExitMode.Pause  || exitmode == EExitMode.Escape) && (em == EExitMode.Pause || em == EExitMode.Escape)){
                if (exitmode == EExitMode.Escape && exitmode != em) return;
                exitmode = EExitMode.None;
                GSys.Fade = 1;
                return;
            }

            exitmode = em;
            if (exitmode != EExitMode.None) {
                if (exitmode != EExitMode.Escape && exitmode != EExitMode.Pause) {
                    GSys.StartFade(exitmode == EExitMode.Kill ?
                                   Settings.Default.EndGameFadeTime : Settings.Default.ExitGameFadeTime);
                    return;
                }
                GSys.Fade = Settings.Default.PauseFade;
            } else GSys.Fade = 1;
        }

        private void BackToMenu()
        {
            GSys.StartFade(0);
            gameloop.Mode = new Menu(gameloop);
        }

        /// <summary>
        /// Allows types from this game's assembly, and from the core library only ArrayList,
        /// primitives, string and object[]. Any other type throws, which LoadGame's catch turns
        /// into a null result.
        /// </summary>
        private sealed class SaveGameBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Assemblies are compared by simple name only, so differences in version or key do
                // not matter.
                string asmName = new System.Reflection.AssemblyName(assemblyName).Name;
                System.Reflection.Assembly own = typeof(GameEngine).Assembly;
                System.Reflection.Assembly core = typeof(object).Assembly;
                Type t = null;
                if (asmName == own.GetName().Name)
                    t = own.GetType(typeName);
                else if (asmName == core.GetName().Name) {
                    t = core.GetType(typeName);
                    if (t != null && !(t == typeof(System.Collections.ArrayList) || t.IsPrimitive ||
                                       t == typeof(string) || t == typeof(object[])))
                        t = null;
                }
                if (t == null)
                    throw new System.Runtime.Serialization.SerializationException("Unexpected type in save file: " + typeName);
                return t;
            }
        }

        /// <summary>
        /// Builds the engine through the normal constructor, which loads the saved level fresh and
        /// resets Info. It then deletes every object and recreates each one from the save by type
        /// name on its saved map. The Player entry only gives a position: the player is rebuilt
        /// with its saved stats on the saved map, and SetMap restores the current map and time. Any
        /// exception returns null.
        /// </summary>
        public static GameEngine LoadGame(GameLoop gl)
        {
            GameSave gamesave;
            GameEngine ge;

            try {
                using (FileStream fs = new FileStream(Resources.GameSaveFileName, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new SaveGameBinder();
                    gamesave = (GameSave)bf.Deserialize(fs);
                }

                ge = new GameEngine(gl, gamesave.GameInf.PlayerName, gamesave.GameInf.IsPlayerMale,
                                          gamesave.GameInf.Level, gamesave.LevelNo);
                ge.gamepoints = gamesave.Points;
                ge.level.DeleteAllObjects();

                Vector v = new Vector();
                foreach (object o in gamesave.ObjInf){
                    GameSave.ObjInfo oi = (GameSave.ObjInfo)o;
                    if (oi.Type == typeof(Player).Name){
                        v = oi.Pos;
                        continue;
                    }

                    GameObj.ObjectFromString(oi.Type, oi.Pos, ge.level.Maps[oi.MapNo]);
                }

                Map m = ge.level.Maps[gamesave.MapNo];
                Player p = new Player(v, m.Objc, gamesave.Health, gamesave.Stones, gamesave.TimeToFly);
                ge.level.SetMap(gamesave.MapNo, gamesave.LevelTime);
            }
            catch (Exception){
                ge = null;
            }
            return ge;
        }

        /// <summary>
        /// The object list is an ArrayList so that the binder's core-type rules let it through.
        /// </summary>
        [Serializable]
        private struct GameSave
        {
            public int LevelNo;
            public int MapNo;
            public GameInfo GameInf;

            [Serializable]
            public struct ObjInfo
            {
                public String Type;
                public Vector Pos;
                public int MapNo;
            }
            public System.Collections.ArrayList ObjInf;

            public int Points;
            public double Health;
            public double LevelTime;
            public int Stones;
            public double TimeToFly;
        }

        /// <summary>
        /// Saves only when the followed object is a Player. Particles, stones and arrows are
        /// skipped. MapNo counts maps in level.Maps order, which is the same indexing LoadGame
        /// uses. Returns false if writing fails.
        /// </summary>
        private bool SaveGame()
        {
            if (!(Map.Curr.Objc.FollowedObj is Player)) return false;

            GameSave gamesave = new GameSave();
            gamesave.GameInf = Info;
            gamesave.LevelNo = levelno;
            gamesave.MapNo = level.MapNo;
            gamesave.Points = gamepoints;

            double health, timefly;
            int stones;
            (Map.Curr.Objc.FollowedObj as Player).GetInfo(out health, out timefly, out stones);
            gamesave.Health = health;
            gamesave.Stones = stones;
            gamesave.TimeToFly = timefly;
            gamesave.LevelTime = level.TimeToEnd;

            gamesave.ObjInf = new System.Collections.ArrayList();
            int mapn = 0;
            foreach(Map m in level.Maps){
                foreach(GameObj o in m.Objc.Objects)
                    if (!(o is Particle || o is Stone || o is Arrow)){
                        GameSave.ObjInfo gso = new GameSave.ObjInfo(); gso.Type = o.GetType().Name; gso.Pos = o.Pos; gso.MapNo = mapn;
                        gamesave.ObjInf.Add(gso);
                    }
                mapn++;
            }
            try
            {
                using (FileStream fs = new FileStream(Resources.GameSaveFileName, FileMode.Create))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fs, gamesave);
                }
                return true;
            }
            catch (Exception){ return false; }
        }

        private Size InfoStripSize()
        {
            int w = GSys.ScrWidth;
            int h = Settings.Default.InfoStripHeight;
            return new Size(w, h);
        }

        /// <summary>
        /// On every frame the followed object is a Player, its collected points are added to the
        /// score, scaled by LevelPoints.
        /// </summary>
        private void DrawInfo()
        {
            String tof;
            Player p = Map.Curr.Objc.FollowedObj as Player;
            if (p != null) {
                gamepoints += LevelPoints(p.CollectedPoints);

                Size ss = InfoStripSize();
                GSys.Rect(0, 0, ss.Width, ss.Height, Settings.Default.InfoStripColor);
                Text.Align = Text.EAlign.Left;
                Text.Size = Text.ESize.Medium;
                Text.ForeColor = Settings.Default.InfoStripTextColor1;

                double health, timetofly;
                int stones;
                p.GetInfo(out health, out timetofly, out stones);
                // Text y is centred in the strip and moved 2 pixels down.
                int ty = GSys.Align(Text.GetRect(Info.PlayerName), ss).Y + 2;

                // Draw health strip
                GSys.Rect(Settings.Default.HealthStripPosX,
                          GSys.Align(new Rectangle(0, 0, Settings.Default.HealthStripWidth, Settings.Default.HealthStripHeight),
                          ss).Y,
                          new Size(Settings.Default.HealthStripWidth, Settings.Default.HealthStripHeight), Settings.Default.HealthStripColor);
                // The inner bar is inset by the margin on each side. It is drawn full width in
                // HealthStripRColor, then overdrawn in HealthStripLColor to the health fraction.
                // Example: width 100, margin 2 gives 96; health 0.5 gives 48.
                int m = Settings.Default.HealthStripMargin;
                int wh = Settings.Default.HealthStripWidth - m * 2;
                int h = Settings.Default.HealthStripHeight - m * 2;
                int wl = (int)(health * wh);
                int hx = Settings.Default.HealthStripPosX + m;
                int hy = GSys.Align(new Rectangle(0, 0, wh, h), ss).Y;
                GSys.Rect(hx, hy, new Size(wh, h), Settings.Default.HealthStripRColor);
                GSys.Rect(hx, hy, new Size(wl, h), Settings.Default.HealthStripLColor);

                // Draw stones
                Img stone = new Img(Dravano.Resources.StoneInfoPic);
                stone.Draw(new Point(Settings.Default.StonesInfoPosX, GSys.Align(new Rectangle(new Point(0, 0), stone.Size),
                    ss).Y));

                // Draw text
                Text.ForeColor = Settings.Default.InfoStripTextColor1;
                Text.DoubleDraw(Settings.Default.StonesInfoPosX + stone.Width, ty, stones.ToString(), 64);
                Text.Align = Text.EAlign.Right;
                Text.DoubleDraw(ss.Width, ty, gamepoints.ToString(Settings.Default.PointsFormat), 64);
                // With under 5 seconds left, the time is drawn in the second colour and with -64
                // instead of 64.
                if (level.TimeToEnd < 5)
                    Text.ForeColor = Settings.Default.InfoStripTextColor2;
                Text.DoubleDraw(Settings.Default.TimeToEndInfoPosX, ty, Timer.Format(level.TimeToEnd), level.TimeToEnd < 5 ? -64 : 64);     // remaining time

                Text.ForeColor = Settings.Default.InfoStripTextColor1;
                Text.Align = Text.EAlign.Left;
                Text.Size = Text.ESize.Small;
                // Recomputed because the text size changed to Small.
                ty = GSys.Align(Text.GetRect(Info.PlayerName), ss).Y + 2;
                Text.DoubleDraw(Settings.Default.NameInfoPosX, ty, Info.PlayerName, 64);   // player name

                Player.Avatar(Info.IsPlayerMale).Draw(new Point(Settings.Default.PlayerAvatarInfoPosX, 0));       // player avatar

                // While flight time remains it is shown in the second colour; zero shows as ---.
                if (timetofly > 0) Text.ForeColor = Settings.Default.InfoStripTextColor2;
                if (timetofly == 0) tof = "---"; else tof = Timer.Format(timetofly);
                Text.DoubleDraw(Settings.Default.ToFlyInfoPosX, ty, tof, timetofly > 0 ? -64 : 64);  // time of beginning flight
            }
            DrawCenterInfo();
        }

        /// <summary>
        /// Shows at most one message, chosen in this order: pause, game over, escape prompt, then
        /// the level number only during a new level's second fade phase. Bold is reset at the end
        /// because Text settings are shared.
        /// </summary>
        private void DrawCenterInfo()
        {
            // Draw center info
            String centerinfo = null;

            Text.Align = Text.EAlign.Center;
            Text.ForeColor = Settings.Default.InfoStripTextColor2;
            Text.Size = Text.ESize.Large;

            if (exitmode == EExitMode.Pause)
                centerinfo = Resources.PauseText;
            else if (exitmode == EExitMode.Kill)
                centerinfo = Resources.GameOverText;
            else if (exitmode == EExitMode.Escape){
                Text.Bold = true;
                Text.Size = Text.ESize.Small;
                centerinfo = Resources.EscapeGameText;
            }
            else if (newlevel && GSys.IsFadingPhase2){
                Text.Bold = true;
                centerinfo = Resources.LevelNoInfo + " " + levelno;
            }

            if (centerinfo != null){
                int ty = GSys.Align(Text.GetRect(centerinfo), GSys.ScrSize).Y;
                Text.Draw(GSys.ScrWidth / 2, ty, centerinfo);
            }
            Text.Bold = false;
        }

        /// <summary>
        /// Easy keeps the points, Medium gives 3/2 (integer division), and anything else gives 4
        /// times. Example: 5 points become 5, 7 and 20.
        /// </summary>
        private int LevelPoints(int pts)
        {
            if (Info.Level == EnemyObj.ELevel.Easy) return pts;
            if (Info.Level == EnemyObj.ELevel.Medium) return pts * 3 / 2;
            return pts * 4;
        }
    }
}
