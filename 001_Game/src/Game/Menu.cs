/*
 * Runs the main menu as a game mode. A tree of menu nodes is built once, and every frame only the
 * current node's title and children are laid out into a flat list of screen rectangles, which is
 * then drawn and hit-tested against the mouse. Clicking a node runs a delegate that changes the
 * current node, the static new-game choices or the settings, or switches the game loop to another
 * mode. Update must call Draw before handling clicks, because Draw rebuilds the list and records
 * the hovered title that the level-number handlers parse. A new game starts with a fade, and the
 * game engine is created once the fade reaches its second phase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Graphics;
using Dravano;

namespace Game
{
    // Menu gry - główny tryb menu uruchamiany starcie
    public class Menu : GameMode
    {
        /// <summary>
        /// Returns whether a checkable node is currently selected; Draw calls it every frame to
        /// decide whether to paint the highlight rectangle.
        /// </summary>
        public delegate bool Checked();
        public delegate void MenuEvent();

        // węzeł menu
        class MenuNode
        {
            /// <summary>
            /// Holds the click handler; it may stay null, as for separator items.
            /// </summary>
            event MenuEvent OnClick;

            public string Title { 
                get; set; }
            public List<MenuNode> Items { 
                get; set; }
            public MenuNode Parent { get; set; }

            /// <summary>
            /// All properties start null. The Add helpers set Parent, and only for nodes that take
            /// children do they set a new Items list, so nodes made by AddCheckableItem, AddImgItem
            /// or AddEditItem have no child list.
            /// </summary>
            public MenuNode()
            {
                Title = null;
                Parent = null;
                Items = null;
                
                OnClick = null;
            }

            public MenuNode(MenuEvent e)
                : this()
            {
                OnClick += e;
            }

            /// <summary>
            /// Runs the handler only when one is attached, so clicking a separator added with a
            /// null handler has no effect.
            /// </summary>
            public void Click()
            {
                if (OnClick != null)
                    OnClick();
            }

            // zwraca obszar ekranu tego elementu dodaje go do listy elementów menu
            public virtual Size AddMenuView(List<MenuView> mv, Point pos)
            {
                // Text.Size is shared state set by the caller. Separators switch it to Tiny before
                // measuring, and the size is stored in the view so Draw can draw the label at the
                // size it was measured with.
                if (Title == Resources.SeparatorMI)
                    Text.Size = Text.ESize.Tiny;

                // rysuje etykietę
                Rectangle r = Text.GetRect(pos.X, pos.Y, Title);

                // dodaje ją do listy elementów menu
                mv.Add(new MenuView() {Node = this, Rect = r, Size = Text.Size });

                // The caller uses the measured size to advance its layout position.
                return r.Size;
            }
        }

        // węzeł zaznaczalny
        class CheckableMenuNode : MenuNode
        {
            event Checked OnCheck;

            public CheckableMenuNode(MenuEvent e, Checked c)
                : base(e)
            {
                OnCheck = c;
            }

            /// <summary>
            /// With no check delegate the node is never drawn as selected.
            /// </summary>
            public bool Check()
            {
                if (OnCheck != null)
                    return OnCheck();
                else return false;
            }

            public override Size AddMenuView(List<MenuView> mv, Point pos)
            {
                return base.AddMenuView(mv, pos);
            }
        }

        // pozycja menu z listą opcji
        class ListMenuNode : MenuNode
        {
            public ListMenuNode() { }

            /// <summary>
            /// Lays the list title out on one row and its items side by side on the row below,
            /// shifted right by listItemsMargin.
            /// </summary>
            public override Size AddMenuView(List<MenuView> mv, Point pos)
            {
                // A title longer than 128 characters, such as long help text, is measured with the
                // small item size instead of the medium one.
                if (Title.Length > 128)
                    Text.Size = listItemItemSize;
                else
                    Text.Size = listItemSize;

                Text.Align = Text.EAlign.Left;
                Size s = base.AddMenuView(mv, pos);
                pos.Y += s.Height;
                pos.X += listItemsMargin;

                Text.Size = listItemItemSize;
                Text.Align = Text.EAlign.Left;
                int topmargin = 0;
                foreach (MenuNode m in Items)
                {
                    Size ss = m.AddMenuView(mv, pos);

                    // Each item starts listItemsMargin (32) pixels after the previous item's right
                    // edge.
                    pos.X += ss.Width + listItemsMargin;

                    if (ss.Height > topmargin)
                        topmargin = ss.Height;
                }

                // Only the height matters to the caller: the title row plus the tallest item. For
                // example, a 30-pixel title with items 20 and 48 high gives 78. The width is 0.
                return new Size(0, s.Height + topmargin);
            }
        }

        // przycisk-obrazek z możliwością zaznaczania lub bez
        class ImgMenuNode : CheckableMenuNode
        {
            public Img Pic { get; set; }

            public ImgMenuNode(MenuEvent e, Checked c, Img p)
                : base(e, c)
            {
                Pic = p;
            }

            /// <summary>
            /// Image nodes skip text measuring. The rectangle is the picture size at pos, and the
            /// view's Size is left at its default.
            /// </summary>
            public override Size AddMenuView(List<MenuView> mv, Point pos)
            {
                // dodaje ją do listy elementów menu
                mv.Add(new MenuView() { Node = this, Rect = new Rectangle(pos, Pic.Size) });

                return Pic.Size;
            }
        }

        // edycyjna pozycja menu
        class EditMenuNode : MenuNode
        {
            /// <summary>
            /// Interval for the cursor timer; each time the timer reports finished, the underscore
            /// is shown or hidden.
            /// </summary>
            const double cursorTickTime = 1.0;

            int maxchars;
            string editstr;
            Timer cursortick = new Timer(cursorTickTime);
            bool iscursor = true;

            public string Text
            {
                get 
                {
                    // The blink state flips whenever the timer reports finished at the moment Text
                    // is read, so the blinking advances as Draw reads this property.
                    if (cursortick.IsFinished)
                        iscursor = !iscursor;

                    return editstr + (iscursor ? "_" : "");
                }
            }

            public string EditString { get { return editstr; } }

            public EditMenuNode(string defaulttxt, int maxc)
            {
                maxchars = maxc;
                editstr = defaulttxt;
                // This title is never shown. It is a run of maxchars+2 'W' characters that
                // base.AddMenuView measures, so the box size depends only on the limit; for
                // example, a limit of 10 measures 12 characters.
                Title = new string('W', maxchars + 2);
            }

            public void PutChar(char c)
            {
                // Only ASCII letters are accepted, and only while the length before appending is
                // at most maxchars; any other character is ignored.
                if (editstr.Length <= maxchars && 
                    ((c>='A' && c <= 'Z') || (c>='a' && c<='z')))
                    editstr += c;                
            }

            public void DelChar()
            {
                // Backspace on an empty string does nothing.
                if (editstr.Length > 0)
                    editstr = editstr.Substring(0, editstr.Length - 1);
            }

            public override Size AddMenuView(List<MenuView> mv, Point pos)
            {
                return base.AddMenuView(mv, pos);
            }
        }

        /// <summary>
        /// One laid-out element of the current screen: the node, the rectangle used for both
        /// drawing and mouse hits, and the text size it was measured with.
        /// </summary>
        struct MenuView
        {
            public MenuNode Node;
            public Rectangle Rect;
            public Text.ESize Size;
        }

        const Text.EAlign titleAllign = Text.EAlign.Center;
        const Text.EAlign itemAllign = Text.EAlign.Left;
        const int listItemsMargin = 32;
        const int itemsMargin = 5;

        /// <summary>
        /// Draw treats a view whose Size equals titleSize as the screen title and never highlights
        /// it.
        /// </summary>
        static Text.ESize titleSize = Text.ESize.Huge;
        static Text.ESize itemSize = Text.ESize.Large;
        static Text.ESize listItemSize = Text.ESize.Medium;
        static Text.ESize listItemItemSize = Text.ESize.Small;

        // domyślne parametry gry
        static bool isPlayerMale=Settings.Default.DefaultPlayerGender;
        /// <summary>
        /// The new-game choices are static, so every Menu instance shares them and keeps the values
        /// picked earlier. The first three start from the saved settings and are written back in
        /// ExitGame; startLevel always starts at 1.
        /// </summary>
        static EnemyObj.ELevel level = (EnemyObj.ELevel)Settings.Default.DefaultLevel;
        static string playerName= Settings.Default.DefaultPlayerName;
        static int startLevel = 1;

        /// <summary>
        /// root is built once. curr is the node whose children are on screen, and click handlers
        /// and Back items move it, the Back items through Parent.
        /// </summary>
        MenuNode root;
        MenuNode curr;

        /// <summary>
        /// selectingTitle is the label under the mouse during the last Draw. drawingTitle is the
        /// label of the view being drawn, and the level-number check delegates read it.
        /// </summary>
        List<MenuView> menuView;
        string selectingTitle;
        string drawingTitle;

        /// <summary>
        /// Set only when the new-game screen is entered; while it is set, UpdateEditText feeds
        /// keyboard input into it.
        /// </summary>
        EditMenuNode focusedEdit;

        Img cursor = new Img(Resources.CursorPic);

        public Menu(GameLoop gl)
            : base(gl)
        {
            // BuildMenu must run first, because curr is set to the root it creates.
            BuildMenu();
            curr = root;
            menuView = new List<MenuView>();
        }

        #region Początkowe menu
        // tworzy drzewo menu
        void BuildMenu()
        {
            // pozycje głównego menu
            root = new MenuNode()
            {
                Title = Resources.MainMenuMI,
                Items = new List<MenuNode>()
            };

            // nowa pozycja, bez rozwijania
            AddItem(root, Resources.LoadMI,
                new MenuEvent(() =>
                {
                    // A null result leaves the menu active.
                    GameMode gm=GameEngine.LoadGame(gameloop);

                    if (gm != null)
                        gameloop.Mode = gm;
                }));

            // nowa pozycja, deklaracja zdarzenia
            AddItem(root, Resources.NewGameMI,
                new MenuEvent(() => 
                {
                    // Fixed indexes tie this handler to the build order: New Game is root item 1,
                    // its item 1 is the player-name list, and that list's item 0 is the edit
                    // field.
                    curr = root.Items[1];
                    focusedEdit = root.Items[1].Items[1].Items[0] as EditMenuNode;
                    // The returned character is thrown away before typing starts.
                    Sys.GetKeyChar();
                }));

            // menu nowy gra
            AddNewGameMenuItems();
            // Root items are added in the order Load (0), New Game (1), Options (2). Each submenu
            // builder runs only after its parent node exists, because both builders look their
            // parent up by index.
            AddItem(root, Resources.OptionsMI,
                new MenuEvent(() =>
                {
                    curr = root.Items[2];
                }));

            // menu opcje
            AddOptionsMenuItems();
            AddItem(root, Resources.Top10MI,
                new MenuEvent(() => { gameloop.Mode = new Top10(gameloop); }));

            AddItem(root, Resources.AboutMI,
                new MenuEvent(() => { gameloop.Mode = new About(gameloop); }));
            
            // Quit goes through ExitGame, which saves settings and ends the application thread.
            AddItem(root, Resources.QuitMI,
                new MenuEvent(() => { ExitGame(); }));
        }

        // dodaje elementu menu dotyczace gry bez uratowania jej
        void AddNewGameMenuItems()
        {
            // pozycja dotycząca nowej gry
            MenuNode m = root.Items[1];
            // The list indexes used below (0 gender, 1 name, 2 difficulty, 3 start level) follow
            // the order in which these lists are added.
            AddListItem(m, Resources.PlayerGenderMI);
            // The female avatar comes first and the male second. Each one writes isPlayerMale and
            // is shown checked when the flag matches.
            AddImgItem(m.Items[0], Player.Avatar(false),           // nie!
                new MenuEvent(() => {isPlayerMale = false;}),
                new Checked(() => {return isPlayerMale==false;}));

            AddImgItem(m.Items[0], Player.Avatar(true),         // tak!
                new MenuEvent(() => { isPlayerMale = true; }),
                new Checked(() => { return isPlayerMale==true; }));

            AddListItem(m, Resources.PlayerNameMI);
            // The edit field starts with the saved player name and is capped by the
            // PlayerNameMaxLen setting.
            AddEditItem(m.Items[1], playerName, Settings.Default.PlayerNameMaxLen);

            AddListItem(m, Resources.GameLevelMI);
            AddCheckableItem(m.Items[2], Resources.EasyMI,
                    new MenuEvent(() =>
                    {
                        level = EnemyObj.ELevel.Easy;
                    }),
                        new Checked(() => { return level == EnemyObj.ELevel.Easy; }));
            AddCheckableItem(m.Items[2], Resources.MediumMI,
                    new MenuEvent(() =>
                    {
                        level = EnemyObj.ELevel.Medium;
                    }),
                        new Checked(() => { return level == EnemyObj.ELevel.Medium; }));
            AddCheckableItem(m.Items[2], Resources.HardMI,
                    new MenuEvent(() =>
                    {
                        level = EnemyObj.ELevel.Hard;
                    }),
                        new Checked(() => { return level == EnemyObj.ELevel.Hard; }));


            AddListItem(m, Resources.SelectLevelNoMI);
            // Adds one checkable item per level, titled "1" up to Level.Count().
            for (int i = 0; i < Level.Count(); i++)
                AddCheckableItem(m.Items[3], (i+1).ToString(), 
                    new MenuEvent(() =>
                        {
                            // The handlers do not capture i. The clicked item's number is parsed
                            // from selectingTitle, which Draw set to the hovered label earlier in
                            // the same Update; for example, hovering "3" and clicking sets
                            // startLevel to 3.
                            startLevel = int.Parse(selectingTitle);
                        }),
                    new Checked(() =>
                        {
                            try
                            {
                                // Draw sets drawingTitle to the node being drawn before calling
                                // Check, so each item compares startLevel with its own title. A
                                // title that is not a number makes the parse throw, and the item
                                // shows unchecked.
                                return startLevel == int.Parse(drawingTitle);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }));

            AddItem(m, Resources.GameStartMI,
                new MenuEvent(() => 
                {
                    // This only starts the fade; Update creates the game when the fade reaches
                    // phase two.
                    NewGame();        
                }));
            // A separator has no handler, so clicking it does nothing.
            AddItem(m, Resources.SeparatorMI, null);
            AddItem(m, Resources.BackMI, 
                new MenuEvent(() => 
                {
                    // Back returns to the parent screen and drops keyboard focus, so typing no
                    // longer changes the name.
                    curr = curr.Parent;
                    focusedEdit = null;
                }));
        }

        void AddOptionsMenuItems()
        {
            // Options children by index: 0 full screen, 1 cheats, 2 FPS, 3 separator, 4 help.
            MenuNode options = root.Items[2];

            AddListItem(options, Resources.FullScrMI);
            AddCheckableItem(options.Items[0], Resources.YesMI,
                new MenuEvent(() =>
                {
                    // Each Yes/No pair below is checked against a single bool setting, so exactly
                    // one item of each pair is highlighted.
                    GSys.SetWindow(true);
                }),
                new Checked(() => { return Settings.Default.FullScreen == true; }) );

            AddCheckableItem(options.Items[0], Resources.NoMI,
                new MenuEvent(() =>
                {
                    GSys.SetWindow(false);
                }),
                new Checked(() => { return Settings.Default.FullScreen == false; }));

            AddListItem(options, Resources.CheatsMI);
            AddCheckableItem(options.Items[1], Resources.YesMI,
                new MenuEvent(() => { Settings.Default.CheatsOn = true; }),
                new Checked(() => { return Settings.Default.CheatsOn == true; }));

            AddCheckableItem(options.Items[1], Resources.NoMI,
                new MenuEvent(() => { Settings.Default.CheatsOn = false; }),
                new Checked(() => { return Settings.Default.CheatsOn == false; }));


            AddListItem(options, Resources.ShowFpsMI);
            AddCheckableItem(options.Items[2], Resources.YesMI,
                new MenuEvent(() => { Settings.Default.DrawFps = true; }),
                new Checked(() => { return Settings.Default.DrawFps == true; }));

            AddCheckableItem(options.Items[2], Resources.NoMI,
                new MenuEvent(() => { Settings.Default.DrawFps = false; }),
                new Checked(() => { return Settings.Default.DrawFps == false; }));

            AddItem(options, Resources.SeparatorMI, null);

            AddItem(options, Resources.HelpMI, new MenuEvent(() =>
                    { curr = options.Items[4]; }));

            // The help screen holds the help text list (0), the cheat-help item (1) and Back (2).
            // The cheat-help screen holds its own text list and Back.
            AddListItem(options.Items[4], Resources.HelpContent);

            AddItem(options.Items[4], Resources.CheatsHelpMI,
                new MenuEvent(() =>
                {
                    curr = options.Items[4].Items[1];
                }));
            AddListItem(options.Items[4].Items[1], Resources.CheatsContent);
            AddItem(options.Items[4].Items[1], Resources.BackMI,
                new MenuEvent(() =>
                {
                    // Every Back handler uses curr.Parent, which at that moment is the parent of
                    // the screen holding the Back item.
                    curr = curr.Parent;
                }));


            AddItem(options.Items[4], Resources.BackMI,
                new MenuEvent(() =>
                {
                    curr = curr.Parent;
                }));

            AddItem(options, Resources.BackMI,
                new MenuEvent(() =>
                {
                    curr = curr.Parent;
                }));

        }

        // wywoływana gdy parametry nowej gry ustawione
        void NewGame()
        {
            // The fade duration comes from settings.
            GSys.StartFade(Settings.Default.NewGameFadeTime);
        }

        // wywoływana gdy wychodzimy z gry
        void ExitGame()
        {
            // The current new-game choices become the defaults for the next run before the
            // settings are saved.
            Settings.Default.DefaultPlayerName = playerName;
            Settings.Default.DefaultPlayerGender = isPlayerMale;
            Settings.Default.DefaultLevel = (int)level;
            // Mono writes a setting not assigned in this run as empty, so each is assigned first.
            foreach (System.Configuration.SettingsProperty p in Settings.Default.Properties)
                Settings.Default[p.Name] = Settings.Default[p.Name];
            Settings.Default.Save();

            // ExitThread ends the message loop of the calling thread and closes its windows.
            System.Windows.Forms.Application.ExitThread();
        }

        // główna pętla menu
        public override void Update()
        {
            // Draw runs first. It rebuilds menuView for the current node and updates
            // selectingTitle, and the click handling below depends on both.
            Draw();

            Point mpos = Sys.GetMousePos();

            // wykrywanie czy dla pozycji menu został wykonany kliek myszą
            if (Sys.GetMouseKey(System.Windows.Forms.MouseButtons.Left))
            {
                // dla wszystkich elementów widocznych drzewa menu
                foreach (MenuView mv in menuView)
                {
                    // Every view under the mouse is clicked, including the title view, which
                    // clicks the current node itself. Handlers may change curr, but menuView is
                    // rebuilt only in the next Draw, so the list being iterated is not modified.
                    if (mv.Rect.Contains(mpos))
                        mv.Node.Click();
                }
            }

            // Runs every frame but does nothing unless an edit field has focus.
            UpdateEditText();
            
            // jeśli gra gotowa - przejdź do niej
            if (GSys.IsFadingPhase2)
            {
                // The new mode receives the static choices as they stand in this frame.
                gameloop.Mode = new GameEngine(gameloop,
                    playerName, isPlayerMale, level, startLevel);
            }
        }

        // obsługuje wpisywanie tekstów z klawiatury
        void UpdateEditText()
        {
            if (focusedEdit != null)
            {
                // Backspace takes priority over a typed character in the same frame.
                if (Sys.GetAndReleaseKey(System.Windows.Forms.Keys.Back))
                    focusedEdit.DelChar();
                else
                    focusedEdit.PutChar(Sys.GetKeyChar());

                // playerName follows the field every frame, so both ExitGame and the new game see
                // what was typed.
                playerName = focusedEdit.EditString;
            }
        }

        // rysuje cały ekran
        void Draw()
        {
            ClearScr();
            BuildMenuView();

            // The Text settings are shared, so each view's size is restored from mv.Size before it
            // is drawn.
            Text.Align = Text.EAlign.Left;
            Point mpos = Sys.GetMousePos();
            
            // Rysuje wszystkie elementy aktualnego poddrzewa menu
            foreach (MenuView mv in menuView)
            {
                // Set before any Check call so the level-number check delegates can read it.
                drawingTitle = mv.Node.Title;
                Text.ForeColor = Settings.Default.MenuTextColor1;
                Text.Size = mv.Size;

                // jeśli element to obrazek
                if (mv.Node is ImgMenuNode)
                {
                    // A checked image gets a background rectangle first, then the picture is drawn
                    // on top.
                    ImgMenuNode inm = mv.Node as ImgMenuNode;

                    // kolor jeśli zaznaczony
                    if (inm.Check())
                        GSys.Rect(mv.Rect.X, mv.Rect.Y, mv.Rect.Size,
                            Settings.Default.InfoStripTextColor2);
                    // obrazek
                    inm.Pic.Draw(mv.Rect.Location);

                }
                // jeśli element to pozycja z edycją 
                else if (mv.Node is EditMenuNode)
                {
                    // An edit field always gets a background, and its text includes the blinking
                    // underscore.
                    EditMenuNode emn = mv.Node as EditMenuNode;

                    // tło pod edycją
                    GSys.Rect(mv.Rect.X, mv.Rect.Y, mv.Rect.Size,
                        Settings.Default.InfoStripTextColor2);
                    // etykieta podkładu towarzyszącego
                    Text.Draw(mv.Rect.X, mv.Rect.Y, emn.Text);
                }
                else
                {
                    // jeśli wybrana etykieta (najechał kursorem)
                    // i nie jest tytułem
                    if (mv.Node is ListMenuNode == false && 
                        mv.Rect.Contains(mpos) &&
                        mv.Size != titleSize)
                    {
                        // The hover colour and selectingTitle apply only to plain and checkable
                        // items; list titles and the screen title (recognised by titleSize) are
                        // skipped.
                        Text.ForeColor = Settings.Default.MenuTextColor2;
                        selectingTitle = drawingTitle;
                    }

                    if (mv.Node is CheckableMenuNode)
                    {
                        // tło jeśli zaznaczony
                        CheckableMenuNode cmn = mv.Node as CheckableMenuNode;
                        // The selection background must be drawn before Text.Draw so that it lies
                        // under the label.
                        if (cmn.Check())
                            GSys.Rect(mv.Rect.X, mv.Rect.Y, mv.Rect.Size,
                                Settings.Default.InfoStripTextColor2);
                    }

                    // etykieta
                    Text.Draw(mv.Rect.X, mv.Rect.Y, mv.Node.Title);
                }
            }

            // The cursor is drawn last so it appears over all menu items.
            DrawCursor();
        }

        // dodaje pozycję menu
        void AddItem(MenuNode parentnode, string title, MenuEvent e)
        {
            // Plain items get an empty child list so they can serve as submenus.
            parentnode.Items.Add(
                new MenuNode(e)
                {
                    Title = title,
                    Parent = parentnode,
                    Items = new List<MenuNode>()
                });
        }

        void AddCheckableItem(MenuNode parentnode, string title, 
            MenuEvent e, Checked c)
        {
            // Checkable items get no Items list, so they cannot hold children.
            parentnode.Items.Add(
                new CheckableMenuNode(e, c)
                {
                    Title = title,
                    Parent = parentnode
                });
        }

        // dodaje listę
        void AddListItem(MenuNode parentnode, string title)
        {
            // Lists need an Items list because ListMenuNode.AddMenuView iterates over it.
            parentnode.Items.Add(
                new ListMenuNode()
                {
                    Title = title,
                    Parent = parentnode,
                    Items = new List<MenuNode>()
                });
        }

        void AddImgItem(MenuNode parentnode, Img pic, MenuEvent e, Checked c)
        {
            // The title is empty; the image's check delegate does not use drawingTitle, and image
            // views are never highlighted as hovered.
            parentnode.Items.Add(
                new ImgMenuNode(e, c, pic)
                {
                    Title="",
                    Parent = parentnode
                });
        }

        void AddEditItem(MenuNode parentnode, string def, int maxlen)
        {
            // EditMenuNode sets its own title in its constructor.
            parentnode.Items.Add(
                new EditMenuNode(def, maxlen) 
                {
                    Parent = parentnode
                });
        }

        // skaca elementy menu pojawiajace się na ekranie
        void BuildMenuView()
        {
            // Cleared and rebuilt every frame from curr, so a change to curr shows on the next
            // frame.
            menuView.Clear();

            // The title is centred at half the screen width and one twenty-fourth of the height
            // down; for example, a 1024x768 screen puts it at (512, 32).
            Point p = new Point(GSys.ScrWidth / 2, GSys.ScrHeight / 24);
            Text.Align = Text.EAlign.Center;
            Text.Size = titleSize;
            menuView.Add(new MenuView()
            {
                Node = curr,
                Rect = Text.GetRect(p.X, p.Y, curr.Title),
                Size = Text.Size
            });

            // Items start at a quarter of the width and a fifth of the height (256, 153 on
            // 1024x768), and each row moves down by its height plus itemsMargin (5).
            p.X = GSys.ScrWidth / 4;
            int top = GSys.ScrHeight / 5;
            foreach (MenuNode node in curr.Items)
            {
                // Reset for each item, because list nodes change Text.Align and Text.Size while
                // laying themselves out.
                Text.Align = Text.EAlign.Left;
                Text.Size = Menu.itemSize;
                top += node.AddMenuView(menuView,
                    new Point(p.X, top)).Height + Menu.itemsMargin;
            }
        }

        // rysuje kursor
        void DrawCursor()
        {
            Point p = Sys.GetMousePos();
            // Half-transparent cursor.
            cursor.Alpha = 0.5;
            // Offsets the image by half its size so the cursor is centred on the mouse.
            cursor.Draw(new Point(p.X - cursor.Width / 2,
                p.Y - cursor.Height / 2));
        }
        #endregion

    }
}
