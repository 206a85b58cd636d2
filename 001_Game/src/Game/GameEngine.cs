/*
 * Runs one game session as a GameMode. Each Update draws the current map and the info strip and
 * reads keys. While the screen is fully faded in, or after the player has died, it also advances
 * physics, collisions and the level timer. Exit requests go through EndGame, which sets exitmode
 * and starts or sets a fade. Once that fade reaches its second phase, Update moves on to the next
 * level, the menu or the Top10 table. SaveGame and LoadGame write and rebuild a GameSave snapshot
 * of the level, the player's stats and the object positions using binary serialization.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Graphics;
using Dravano;

namespace Game
{
	public class GameEngine : GameMode
	{
		[Serializable]
		public struct GameInfo
		{
			public bool IsPlayerMale;
			public EnemyObj.ELevel Level;
			public string PlayerName;
		}
		
		/// <summary>
		/// Static, so it is shared by all engines; every constructor overwrites it, and
		/// LevelPoints, DrawInfo and ShowTop10 read it through Info.
		/// </summary>
		private static GameInfo gameinfo;
		public static GameInfo Info { get { return gameinfo; } }
		
		/// <summary>
		/// None means normal play. Escape and Pause only dim the screen and can be toggled off,
		/// while Exit, Kill and EndLevel start a fade after which Update leaves the level.
		/// </summary>
		private enum EExitMode { None,
									Escape, Exit, Kill, Pause, EndLevel }
		private EExitMode exitmode = EExitMode.None;
		
		/// <summary>
		/// Never reset by SelectLevel, so it keeps accumulating across levels; every addition goes
		/// through LevelPoints.
		/// </summary>
		private int gamepoints = 0;
		
		//Fizyka
		private Vector gravity = new Vector(0, Settings.Default.Gravity);
		//Poziom
		private Level level;
		//Stałe sterowania
		private bool nocollision = false;
		private int levelno = 0;
		/// <summary>
		/// Stays true until the first UpdateAll of a level; DrawCenterInfo uses it to show the
		/// level number while the level fades in.
		/// </summary>
		private bool newlevel = true;
		
		/// <summary>
		/// One serialized snapshot; ObjInf holds boxed ObjInfo values, and each ObjInfo.MapNo
		/// indexes level.Maps in the order SaveGame enumerated them.
		/// </summary>
		[Serializable]
		private struct GameSave
		{
			public int LevelNo;
			public int MapNo;
			public GameInfo GameInf;
			public System.Collections.ArrayList ObjInf;
			public int Points;
			public double Health;
			public double LevelTime;
			public int Stones;
			public double TimeToFly;
			
			[Serializable]
			public struct ObjInfo
			{
				public string Type;
				public Vector Pos;
				public int MapNo;
			}
		}
		
		/// <summary>
		/// Used by LoadGame during deserialization. It resolves only types from the game's own
		/// assembly, ArrayList, object[], string and primitive types, and throws for any other type
		/// or an unknown name.
		/// </summary>
		private sealed class SaveBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// The false argument makes GetType return null for an unknown type instead of
				// throwing, so the null check below handles it.
				Type t = Type.GetType(typeName + ", " + assemblyName, false);
				if (t != null && (t.Assembly == typeof(GameEngine).Assembly ||
					t == typeof(System.Collections.ArrayList) || t == typeof(object[]) ||
					t == typeof(string) || t.IsPrimitive))
					return t;
				throw new System.Runtime.Serialization.SerializationException(typeName);
			}
		}
		
		/// <summary>
		/// Leaves level null; if no other constructor loads one, the first Update goes straight to
		/// the Top10 table.
		/// </summary>
		public GameEngine(GameLoop gl, string playername, bool isplayermale, EnemyObj.ELevel lev) : base(gl)
		{
			gameinfo = new GameInfo() {  IsPlayerMale = isplayermale,
										Level = lev,
										PlayerName = playername };
		}
		
		public GameEngine(GameLoop gl, string levname) :
			this(gl, Settings.Default.DefaultPlayerName, Settings.Default.DefaultPlayerGender,
					(EnemyObj.ELevel)Settings.Default.DefaultLevel)
		{
			// Loads a named level as number 0. EndGame(None) then clears exitmode and sets Fade to
			// 1.
			level = Level.Load(levname);
			levelno = 0;
			newlevel = true;
			EndGame(EExitMode.None);
		}
		
		public GameEngine(GameLoop gl, string playername, bool isplayermale, EnemyObj.ELevel lev, int startlevel) :
			this(gl, playername, isplayermale, lev)
		{
			SelectLevel(startlevel);
		}
		
		public override void Update()
		{
			// A null level means Level.Load found no level, for example after stepping past the
			// last one, so the session ends in the Top10 table.
			if (level == null)
			{
				GSys.StartFade(0);
				ShowTop10();
			}
			else
			{
				DrawAll();
				CheckKeys();
				// Pause and Escape set Fade to PauseFade instead of 1, so the world stands still
				// while they are active. Kill is exempt so objects keep moving during the
				// game-over fade.
				if ((!GSys.IsFading && GSys.Fade == 1) || exitmode == EExitMode.Kill)
					UpdateAll();
				
				// The exit is applied only in the second fade phase: EndLevel loads the next
				// number, and every other mode returns to the menu or Top10.
				if (exitmode != EExitMode.None && GSys.IsFadingPhase2)
				{
					if (exitmode == EExitMode.EndLevel)
						SelectLevel(levelno + 1);
					else BackToMenu();
				}
				else CheckNextMap();
			}
		}
		
		protected void ClearScr()
		{
			GSys.ClearScr(Settings.Default.BackGroundColor);
		}
		
		private void ShowTop10()
		{
			gameloop.Mode = new Top10(gameloop, new Top10.TopNode(Info.PlayerName, Info.IsPlayerMale, gamepoints));
		}
		
		/// <summary>
		/// Level.Load may return null, and the cheat keys below rely on that to undo a step past
		/// the first or last level.
		/// </summary>
		private void SelectLevel(int lev)
		{
			ClearScr();
			level = Level.Load(lev);
			levelno = lev;
			newlevel = true;
			EndGame(EExitMode.None);
		}
		
		private void CheckKeys()
		{
			if (!GSys.IsFading)
			{
				// Pressing Escape or P a second time toggles the overlay off inside EndGame. While
				// the Escape prompt is shown, P is ignored.
				if (Sys.GetAndReleaseKey(Keys.Escape)) EndGame(EExitMode.Escape);
				if (Sys.GetAndReleaseKey(Keys.P)) EndGame(EExitMode.Pause);
				if (Sys.GetAndReleaseKey(Keys.S)) SaveGame();
				if (exitmode == EExitMode.Escape)
				{
					// Y confirms the exit and starts the exit fade; N resumes play.
					if (Sys.GetAndReleaseKey(Keys.Y)) EndGame(EExitMode.Exit);
					else if (Sys.GetAndReleaseKey(Keys.N)) EndGame(EExitMode.None);
				}
			}
			// Checked even while fading, unlike the keys above.
			if (Settings.Default.CheatsOn) CheatKeys();
		}

		private void CheatKeys()
		{
			if (Sys.GetKey(Keys.ShiftKey))
			{
				if (Sys.GetAndReleaseKey(Keys.C))
					nocollision = !nocollision;
				if (Sys.GetAndReleaseKey(Keys.Add))
				{
					// Steps forward and reverts if no such level loads; the Subtract branch
					// mirrors this backwards.
					SelectLevel(levelno + 1);
					if (level == null) SelectLevel(levelno - 1);
				}
				if (Sys.GetAndReleaseKey(Keys.Subtract))
				{
					SelectLevel(levelno - 1);
					if (level == null) SelectLevel(levelno + 1);
				}
				if (Sys.GetAndReleaseKey(Keys.Multiply))
				{
					ClearScr();
					level.NextMap(1);
				}
				if (Sys.GetAndReleaseKey(Keys.Divide))
				{
					ClearScr();
					level.NextMap(-1);
				}
				// GetKey is not released, so holding Shift+E spawns one random enemy per frame at
				// a random map position with a random difficulty.
				if (Sys.GetKey(Keys.E))
				{
					Vector pos = new Vector(Sys.Rand(0.0, Game.Map.Width),
											Sys.Rand(0.0, Game.Map.Height));
					EnemyObj.ELevel lev = (EnemyObj.ELevel)Sys.Rand(3);
					switch (Sys.Rand(3))
					{
						// The objects are not stored here; each constructor is handed the current
						// map's object container.
						case 0: new Poacher(pos, Map.Curr.Objc, lev); break;
						case 1: new Fox(pos, Map.Curr.Objc, lev); break;
						case 2: new Hawk(pos, Map.Curr.Objc, lev); break;
					}
				}
			}
		}

		private void DrawAll()
		{
			Size infosize = InfoStripSize();
			GSys.Rect(0, 0, infosize.Width, infosize.Height, Color.Black);
			// Moves the followed position first, so every Draw below uses this frame's position.
			// Map tiles are drawn after all objects, so they cover them.
			Map.UpdateFollowedPos(Map.Curr.Objc.FollowedObj);
			level.DrawBackground();
			foreach (GameObj obj in Map.Curr.Objc.BackgroundObjects)
			{
				obj.Draw();
			}
			foreach (GameObj obj in Map.Curr.Objc.Objects)
			{
				obj.Draw();
			}
			Map.Curr.Draw();
			DrawInfo();
		}
		
		private void UpdateAll()
		{
			UpdatePhysics();
			CheckCollisions();
			// The exitmode check stops the Kill fade from being restarted on each frame, since
			// UpdateAll keeps running while Kill is active.
			if (level.TimeToEnd == 0 && exitmode != EExitMode.Kill)
				EndGame(EExitMode.Kill);
			level.UpdateTime();
			newlevel = false;
		}
		
		private void UpdatePhysics()
		{
			foreach (GameObj obj in Map.Curr.Objc.Objects)
			{
				if (obj is AnimatedObj)
				{
					AnimatedObj aobj = obj as AnimatedObj;
					// aobj.Update runs before integration, so any Acc it sets takes effect in this
					// frame; Acc.x is then replaced by friction for the next frame.
					aobj.Update();
					double oldxvel = aobj.Vel.x;
					aobj.Vel += aobj.Acc * Sys.GetFrameTime();
					// Friction stops an object rather than reversing it. For example, Vel.x 0.3
					// with Acc.x -5 over a 0.1 s frame would become -0.2, so it is set to 0.
					if (Math.Sign(oldxvel) != 0 &&
						Math.Sign(oldxvel) != Math.Sign(aobj.Vel.x)) aobj.Vel.x = 0;
					// Clamps the magnitude and keeps the sign; with Vel.y -12 and VMax.y 10, the
					// result is -10.
					if (Math.Abs(aobj.Vel.x) > aobj.VMax.x)
						aobj.Vel.x = Math.Sign(aobj.Vel.x) * aobj.VMax.x;
					if (Math.Abs(aobj.Vel.y) > aobj.VMax.y)
						aobj.Vel.y = Math.Sign(aobj.Vel.y) * aobj.VMax.y;
					// PPos keeps the pre-move position; tile and object collision use it to find
					// the side of impact.
					aobj.PPos = aobj.Pos;
					aobj.Pos += aobj.Vel * Sys.GetFrameTime();
					// Gravity is added onto Acc.y each frame rather than assigned, while Acc.x is
					// rebuilt from the current velocity and is 0 when Vel.x is 0.
					aobj.Acc.y += gravity.y * Sys.GetFrameTime();
					aobj.Acc.x = -Math.Sign(aobj.Vel.x) * aobj.Friction;
					CheckBounds(aobj);
				}
			}
		}

		private void CheckCollisions()
		{
			foreach (GameObj obj in Map.Curr.Objc.Objects)
			{
				CheckCollision(obj);
				if (obj.IsAlive == false)
				{
					if (!(obj is DummyObj) && !(obj is BonusObj))
					{
						// Dead objects other than dummies and bonuses burst into particles; the
						// count is ParticleCount times Area, truncated to an int.
						Game.Particle.GenerateN(obj.Center, Map.Curr.Objc,
							(int)(Settings.Default.ParticleCount * obj.Area));
					}
					// Losing the followed object ends the game via Kill.
					if (obj == Map.Curr.Objc.FollowedObj) EndGame(EExitMode.Kill);
					Map.Curr.Objc.Del(obj);
				}
			}
			Map.Curr.Objc.Update();
		}
		
		private void CheckNextMap()
		{
			if (level.Finished)
			{
				// CheckNextMap keeps being called on each frame of the exit fade, so the finish
				// award is gated on Fade being 1.
				if (GSys.Fade == 1)
					gamepoints += LevelPoints(Settings.Default.FinishLevelPts);
				EndGame(EExitMode.EndLevel);
			}
			else
			{
				// A nonzero edge code is passed unchanged as the step to IsNextMap and NextMap.
				int e = Map.Edge(Map.Curr.FollowedPos);
				if (e != 0 && level.IsNextMap(e))
				{
					if (!GSys.IsFading)
						GSys.StartFade(Settings.Default.ChangeMapFadeTime);
					// The map is swapped only at the fade's midpoint, and the followed object's
					// velocity and acceleration are zeroed so it does not carry speed into the new
					// map.
					if (GSys.IsFadingPhase2)
					{
						ClearScr();
						level.NextMap(e);
						AnimatedObj aobj = Map.Curr.Objc.FollowedObj as AnimatedObj;
						aobj.Vel = new Vector();
						aobj.Acc = new Vector();
					}
				}
			}
		}
		
		/// <summary>
		/// Each object is notified only for itself; because CheckCollisions visits every object,
		/// each side of a touching pair gets its own Collision call. The screen Rectangle test is a
		/// quick filter before Rect.Intersect works out the direction from PPos.
		/// </summary>
		private void CheckCollision(GameObj myobj)
		{
			if (myobj is DummyObj || nocollision) return;	// obiekt duch nie koliduje
			foreach (GameObj obj in Map.Curr.Objc.Objects)
			{
				if (obj == myobj || obj is DummyObj) continue;	// nie kolidować z siebie samym
				Rectangle r = myobj.Rectangle;
				if (r.IntersectsWith(obj.Rectangle))
				{
					Rect r1 = myobj.Rect;
					Rect.EDir dir = r1.Intersect(myobj.PPos, obj.Rect);
					myobj.Collision((GameObj.EDir)dir, obj);
				}
			}
		}
		
		private void CheckBounds(AnimatedObj obj)
		{
			// Both flags are cleared before the tile checks in this frame.
			obj.IsOnGround = false;
			obj.IsCollision = false;

			//Trzeba sprawdzać kolizję aż do skutku, bo odsuwanie na inne fo pole może
			//spowodować nowe kolizje
			while (ResolveTileCollision(obj)) ;
		}
		
		private bool ResolveTileCollision(AnimatedObj obj)
		{
			// Vertical lift applied when the object is rewound to PPos without a direction; dummy
			// objects use 0.
			double allowerr = 0.01;	// dokadnosc maksymalnej wichajster kolizji
			Point bl = Map.Vec2MapCoord(obj.Pos);
			Point tr = Map.Vec2MapCoord(obj.Rect.RBLocation);
			int dx = 1, dy = 1;
			// The swaps make the loops run in the direction of motion. For example, moving left
			// over columns 5 to 7 scans x = 7, 6, 5, and the end test tr.X + dx stops after the
			// last column.
			if ((obj.Pos - obj.PPos).x < 0)
			{
				dx = -1;
				int temp = bl.X; bl.X = tr.X; tr.X = temp;
			}
			if ((obj.Pos - obj.PPos).y < 0)
			{
				dy = -1;
				int temp = bl.Y; bl.Y = tr.Y; tr.Y = temp;
			}
			for (int y = bl.Y; y != tr.Y + dy; y += dy)
			{
				for (int x = bl.X; x != tr.X + dx; x += dx)
				{
					if (Game.Map.Curr[x, y] != Map.EField.Free)
					{
						Rect or = obj.Rect;
						Rect pr = Map.Map2VecRect(new Point(x, y));
						Rect.EDir dir = or.Intersect(obj.PPos, pr);
						if (dir != Rect.EDir.None)
						{
							// Pos is taken from the copy or that Intersect was called on.
							// Returning true makes CheckBounds rescan all tiles from the new
							// position.
							obj.GCollision((GameObj.EDir)dir);
							obj.Pos = or.Location;
							return true;
						}
						// An overlap with no direction: if the previous frame's rectangle already
						// overlapped the tile, the object was inside it and dies unless it is a
						// dummy; otherwise it is moved back to PPos. This branch does not return,
						// so scanning continues.
						Rectangle scrrect = obj.Rectangle;
						if (scrrect.IntersectsWith(Map.Map2ScrRect(new Point(x, y))))
						{
							Rectangle oldrect = obj.PrevRectangle;
							if (oldrect.IntersectsWith(Map.Map2ScrRect(new Point(x, y))))
							{	//Obiekt przedar sie przez scianę
								if (!(obj is DummyObj)) obj.IsAlive = false;
							}
							else {
								//Zapobieganie obcinania rogu ramki 1 pikselowej
								if (obj is DummyObj) allowerr = 0;
								obj.Pos = obj.PPos - new Vector(0, allowerr);
							}
						}
					}
				}
			}
			return false;
		}
		
		private void EndGame(EExitMode em)
		{
			// Toggle rules: from Pause, either P or Escape resumes, and from Escape only Escape
			// resumes. Any other combination sets the new mode; Kill uses EndGameFadeTime, while
			// Exit and EndLevel use ExitGameFadeTime.
			if ((exitmode == EExitMode.Pause || exitmode == EExitMode.Escape) &&
				(em == EExitMode.Pause || em == EExitMode.Escape)) // przełączenie pauzy
			{
				if (exitmode == EExitMode.Escape && exitmode != em) return;
				exitmode = EExitMode.None;
				GSys.Fade = 1;
			}
			else
			{
				exitmode = em;
				if (exitmode != EExitMode.None)
					if (exitmode != EExitMode.Escape && exitmode != EExitMode.Pause)
						GSys.StartFade(exitmode == EExitMode.Kill ?
							Settings.Default.EndGameFadeTime : Settings.Default.ExitGameFadeTime);
					else GSys.Fade = Settings.Default.PauseFade;
				else GSys.Fade = 1;
			}
		}
		
		private void BackToMenu()
		{
			GSys.StartFade(0);
			// A death leads to the Top10 table; Escape-Exit and other exits lead to the menu.
			if (exitmode == EExitMode.Kill) ShowTop10();
			else gameloop.Mode = new Menu(gameloop);
		}
		
		private Size InfoStripSize()
		{
			int w = GSys.ScrWidth;
			int h = Settings.Default.InfoStripHeight;
			return new Size(w, h);
		}
		
		private void DrawInfo()
		{
			Player p = (Map.Curr.Objc.FollowedObj as Player);
			if (p != null)
			{
				//wyliczanie i wypisywanie informacji
				gamepoints += LevelPoints(p.CollectedPoints);
				Size infosize = InfoStripSize();
				GSys.Rect(0, 0, infosize.Width, infosize.Height, Settings.Default.InfoStripColor);
				double health;
				double time;
				int stones;
				p.GetInfo(out health, out time, out stones);
				Text.Align = Text.EAlign.Left;
				Text.Size = Text.ESize.Medium;
				Text.ForeColor = Settings.Default.InfoStripTextColor1;
				// Vertically centres a medium text line in the strip, then moves it down 2 px.
				int ypos = GSys.Align(Text.GetRect("XXX"), infosize).Y + 2;
				//info na pasku
				GSys.Rect(Settings.Default.HealthStripPosX,
					GSys.Align(new Rectangle(0, 0, Settings.Default.HealthStripWidth,
					Settings.Default.HealthStripHeight), infosize).Y, new Size(
					Settings.Default.HealthStripWidth, Settings.Default.HealthStripHeight),
					Settings.Default.HealthStripColor);
				int margin = Settings.Default.HealthStripMargin;
				int width = Settings.Default.HealthStripWidth - margin * 2;
				int height = Settings.Default.HealthStripHeight - margin * 2;
				// Health is used as a fraction of the bar's inner width; for a 100 px bar with a 2
				// px margin and health 0.5, width is 96 and the filled part is 48.
				int lwidth = (int)(health * width);
				int xpos = Settings.Default.HealthStripPosX + margin;
				int ypos2 = GSys.Align(new Rectangle(0, 0, width, height), infosize).Y;
				GSys.Rect(xpos, ypos2, new Size(width, height),
					Settings.Default.HealthStripRColor);
				GSys.Rect(xpos, ypos2, new Size(lwidth, height),
					Settings.Default.HealthStripLColor);
				// ile kamieni
				Img img = new Img(Resources.StoneInfoPic);
				img.Draw(new Point(Settings.Default.StonesInfoPosX,
					GSys.Align(new Rectangle(new Point(0, 0), img.Size),
					infosize).Y));
				Text.ForeColor = Settings.Default.InfoStripTextColor1;
				Text.DoubleDraw(Settings.Default.StonesInfoPosX + img.Width, ypos,
								stones.ToString(), 64);
				// punkty
				Text.Align = Text.EAlign.Right;
				Text.DoubleDraw(infosize.Width, ypos,
								gamepoints.ToString(Settings.Default.PointsFormat), 64);
				// czas do końca levela
				if (level.TimeToEnd < 5)
					Text.ForeColor = Settings.Default.InfoStripTextColor2;
				Text.DoubleDraw(Settings.Default.TimeToEndInfoPosX, ypos,
								Timer.Format(level.TimeToEnd), level.TimeToEnd < 5 ? -64 : 64);
				// Imię postaci
				Text.ForeColor = Settings.Default.InfoStripTextColor1;
				Text.Align = Text.EAlign.Left;
				Text.Size = Text.ESize.Small;
				ypos = GSys.Align(Text.GetRect("XXX"), infosize).Y + 2;
				Text.DoubleDraw(Settings.Default.NameInfoPosX, ypos, Info.PlayerName, 64);
				Player.Avatar(Info.IsPlayerMale).Draw(
					new Point(Settings.Default.PlayerAvatarInfoPosX, 0));
				//czas do startu
				if(time > 0) Text.ForeColor = Settings.Default.InfoStripTextColor2;
				string str;
				// A zero time shows dashes instead of 0.
				if (time == 0) str = "---";
				else str = Timer.Format(time);
				Text.DoubleDraw(Settings.Default.ToFlyInfoPosX, ypos, str, time > 0 ? -64 : 64);
			}
			DrawCenterInfo();
		}
		
		private void DrawCenterInfo()
		{
			string str = null;
			Text.Align = Text.EAlign.Center;
			Text.ForeColor = Settings.Default.InfoStripTextColor2;
			Text.Size = Text.ESize.Large;
			// Priority is Pause, then Kill, then Escape, then the level number, which shows only
			// while a new level is in the second fade phase.
			if (exitmode == EExitMode.Pause) str = Resources.PauseText;
			else if (exitmode == EExitMode.Kill) str = Resources.GameOverText;
			else if (exitmode == EExitMode.Escape)
			{
				Text.Bold = true;
				Text.Size = Text.ESize.Small;
				str = Resources.EscapeGameText;
			}
			else if (newlevel && GSys.IsFadingPhase2)
			{
				Text.Bold = true;
				str = Resources.LevelNoInfo + " " + levelno;
			}
			if(str != null)
			{
				int ypos = GSys.Align(Text.GetRect(str), GSys.ScrSize).Y;
				Text.Draw(GSys.ScrWidth / 2, ypos, str);
			}
			// Reset so bold does not carry over into other text drawing.
			Text.Bold = false;
		}
		
		/// <summary>
		/// Integer scaling: 5 points stay 5 on Easy, become 15 / 2 = 7 on Medium, and become 20 on
		/// any other level.
		/// </summary>
		private int LevelPoints(int pts)
		{
			if (Info.Level == EnemyObj.ELevel.Easy) return pts;
			else if (Info.Level == EnemyObj.ELevel.Medium) return pts * 3 / 2;
			else return pts * 4;
		}
		
		/// <summary>
		/// Zapis stanu gry do pliku
		/// </summary>
		private bool SaveGame()
		{
			// Returns false when the followed object is not a Player, since its stats are needed.
			if (!(Map.Curr.Objc.FollowedObj is Player)) return false;
			GameSave save = new GameSave();
			save.GameInf = Info;
			save.LevelNo = levelno;
			save.MapNo = level.MapNo;
			save.Points = gamepoints;
			double health, time;
			int stones;
			(Map.Curr.Objc.FollowedObj as Player).GetInfo(out health, out time, out stones);
			save.Health = health;
			save.Stones = stones;
			save.TimeToFly = time;
			save.LevelTime = level.TimeToEnd;
			save.ObjInf = new System.Collections.ArrayList();
			int i = 0;
			GameSave.ObjInfo o;
			foreach (Map map in level.Maps)
			{
				foreach (GameObj obj in map.Objc.Objects)
				{
					// Particles, stones and arrows are not saved, so they are absent after
					// loading; every other object is stored by its short type name for
					// GameObj.ObjectFromString.
					if (obj is Game.Particle || obj is Game.Stone
						|| obj is Game.Arrow) continue;
					o = new GameSave.ObjInfo();
					o.Type = obj.GetType().Name;
					// An anchored BabyDuck is saved at the followed object's position instead of
					// its own.
					if (obj is BabyDuck && (obj as BabyDuck).Anchored)
					{
						o.Pos = Map.Curr.Objc.FollowedObj.Pos;
					}
					else o.Pos = obj.Pos;
					// i counts maps in level.Maps order, matching the ge.level.Maps[oi.MapNo]
					// lookup in LoadGame.
					o.MapNo = i;
					save.ObjInf.Add(o);
				}
				i++;
			}
			// FileMode.Create replaces any previous save; any I/O or serialization exception gives
			// false.
			try
			{
				using (System.IO.FileStream fs = new System.IO.FileStream(
					Resources.GameSaveFileName, System.IO.FileMode.Create))
				{
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binf = new
						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binf.Serialize(fs, save);
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Odczyt stanu gry z pliku
		/// </summary>
		public static GameEngine LoadGame(GameLoop gl)
		{
			GameSave save;
			GameEngine ge;
			try
			{
				using (System.IO.FileStream fs = new System.IO.FileStream(
					Resources.GameSaveFileName, System.IO.FileMode.Open))
				{
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binf = new
						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binf.Binder = new SaveBinder();
					save = (GameSave)binf.Deserialize(fs);
				}
				ge = new GameEngine(gl, save.GameInf.PlayerName,
									save.GameInf.IsPlayerMale,
									save.GameInf.Level, save.LevelNo);
				ge.gamepoints = save.Points;
				ge.level.DeleteAllObjects();
				Vector pos = new Vector();
				foreach (object o in save.ObjInf)
				{
					GameSave.ObjInfo oi = (GameSave.ObjInfo)o;
					if (oi.Type == typeof(Player).Name)
					{
						// Player entries only supply a position, so the last one wins; with none,
						// the player starts at the zero vector.
						pos = oi.Pos;
					}
					else GameObj.ObjectFromString(oi.Type, oi.Pos, ge.level.Maps[oi.MapNo]);
				}
				Map m = ge.level.Maps[save.MapNo];
				Player p = new Player(pos, m.Objc, save.Health, save.Stones, save.TimeToFly);
				// Runs after all objects exist, switching to the saved map with the saved
				// remaining time.
				ge.level.SetMap(save.MapNo, save.LevelTime);
			}
			catch (Exception)
			{
				ge = null;
			}
			return ge;
		}
	}
}
