using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Game;

namespace DravanoEd
{
    public partial class MainWindow : Form
    {
        /// <summary>Edytowany poziom</summary>
        Level edLevel = null;

        /// <summary>Edytowana mapa</summary>
        Map edMap = null;

        /// <summary>Silnik obiektowy wyświetlający mapy</summary>
        GameEngine en = null;

        /// <summary>Wiersz, w którym rysowane jest gniazdo</summary>
        int nestyd = -1;

        /// <summary>Aktualny rodzaj edytora</summary>
        enum ETypes { Objs = 0, Fields, Nest, LSRS }

        /// <summary>Utworzenie głównego okna programu.</summary>
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>Inicjacja okna.</summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            FormClosing += new FormClosingEventHandler(MainWindow_FormClosing);

            /* Ustawienia spinnery wyboru rodzaju edycji */
            EditType.SelectedIndex = 0;
            EditType.SelectedIndexChanged += new EventHandler(EditType_SelectedIndexChanged);

            /* Ustawienia panelu kolorów gradientu */
            panelGrad1.BackColor = Color.LightBlue;
            panelGrad2.BackColor = Color.White;
            panelGrad1.Click += new EventHandler(panelGrad_Click);
            panelGrad2.Click += new EventHandler(panelGrad_Click);

            /* Ustawienie obsługi zmiany rozmiaru panelu mapy */
            MapPanel.Resize += new EventHandler(MapPanel_Resize);

            /* Ustawienia panelu wyświetlania mapy */
            MapPanel.MouseClick += new MouseEventHandler(MapPanel_Draw);
            MapPanel.MouseDown += new MouseEventHandler(MapPanel_MouseDown);
            MapPanel.MouseMove += new MouseEventHandler(MapPanel_Draw);
            MapPanel.MouseUp += new MouseEventHandler(MapPanel_MouseUp);

            Aktualizuj();
            ListaObiektow();

            // Creates the drawing buffer for MapPanel; Resize refreshes it through GSys.Update.
            Graphics.GSys.Init(MapPanel);
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close, including Zakończ, asks for confirmation first; choosing No cancels it.
            if (MessageBox.Show(this, "Czy zakończyć?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
                e.Cancel = true;
        }

        /// <summary>Zdarzenie puszczenia klawisza myszy.</summary>
        private void MapPanel_MouseUp(object sender, MouseEventArgs e)
        {
            Sys.SetMouseKey(e.Button, false);
        }

        /// <summary>Zdarzenie wciśnięcia klawisza myszy.</summary>
        private void MapPanel_MouseDown(object sender, MouseEventArgs e)
        {
            Sys.SetMouseKey(e.Button, true);
        }

        /// <summary>Wyrownanie wspólrzędnej do siatki.</summary>
        /// <param name="pos">Współrzędna</param>
        /// <param name="r">Prostopadłościan do wyrównania</param>
        /// <returns>Wyrównana współrzędna</returns>
        private Vector Wyrownaj(Vector pos, Rect r)
        {
            Point p = Map.Vec2MapCoord(pos);          // pozycja na siatce 
            // Takes the cell below the one under pos and adds half a cell width, giving the
            // bottom-centre point of the cell pos falls in, in map units.
            Vector v = Map.Map2VecCoord(new Point(p.X, p.Y + 1)) + Map.Map2VecCoord(new Point(1, 0)) * 0.5; // środek dolnego pola
            // Shifts back by half the width and the full height, so the box stands centred on the
            // cell with its bottom on the cell's lower edge.
            return new Vector(v.x - r.Size.x / 2.0, v.y - r.Size.y);   // prostopadłościan po środku bloku przy dolnej powierzchni
        }

        /// <summary>Rozmiar avatara</summary>
        /// <returns>Wierzchołek przeciwległy względem (0,0) zajmowany przez bohatera</returns>
        private Vector AvatarSize()
        {
            Graphics.Img img = Player.Avatar(true);
            // The avatar bitmap size in pixels converted to map units, used as the extent of a box
            // starting at (0,0).
            return Map.Scr2VecCoord(new Point(img.Size));
        }

        /// <summary>Rysowanie obiektu na mapie.</summary>
        /// <param name="e">Pozycja myszy na ekranie i wciśnięte przyciski myszy.</param>
        private void MapPanel_Draw(object sender, MouseEventArgs e)
        {
            Point p = Map.Scr2MapCoord(e.Location); // pozycja na siatce 
            Vector v = Map.Scr2VecCoord(e.Location);

            // The "true" overload is used for the left-or-right test and for choosing the field;
            // the Objs branch checks the left button with "false" instead, so painting fields and
            // placing objects may react differently to a held button. Without a map there is
            // nothing to edit.
            if (edMap != null && (Sys.GetMouseKey(MouseButtons.Left, true) || Sys.GetMouseKey(MouseButtons.Right, true))) // lewy lub prawy przycisk myszy wciśnięty
            {
                if (EditType.SelectedIndex == (int)ETypes.Fields)  // pola
                {
                    if (Objects.SelectedItems.Count == 0)
                        return;
                    Map.EField f = Map.EField.Free;
                    if (Sys.GetMouseKey(MouseButtons.Left, true))
                        f = (Map.EField)(Objects.SelectedItems[0].Index);   // pole
                    // Right button leaves f as Free, which erases; a selected index equal to
                    // fieldpic.Length (the trailing Free item) also falls back to Free.
                    if ((int)f >= Map.fieldpic.Length)
                        f = Map.EField.Free;
                    edMap[p.X, p.Y] = f;     // rysowanie pola 
                }
                else if (EditType.SelectedIndex == (int)ETypes.Objs)       // obiekty
                {
                    if (Objects.SelectedItems.Count == 0)
                        return;
                    if (Sys.GetMouseKey(MouseButtons.Left, false))
                    {
                        GameObj.ObjectFromString(Objects.SelectedItems[0].Text, v, edMap); // obiekt
                        if (wyrownujMenuItem.Checked) // wyrownuj do siatki
                        {
                            // Alignment relies on ObjectFromString having added the new object to
                            // edMap, so LastAdded is the one just created.
                            GameObj obj = edMap.Objc.LastAdded;
                            obj.Pos = Wyrownaj(obj.Pos, obj.Rect);
                        }
                    }
                    else DelObjAt(e.Location);
                }
                else if (EditType.SelectedIndex == (int)ETypes.Nest)   // gniazdo
                {
                    if (Sys.GetMouseKey(MouseButtons.Right, true))
                    {
                        /* Drugi przycisk myszy kasuje gniazdo */
                        nestyd = -1;
                        // -1 in all three nest fields means the map has no nest.
                        edMap.nestStartX = -1;
                        edMap.nestEndX = -1;
                        edMap.nestY = -1;
                    }
                    else if (nestyd == p.Y)
                    {
                        /* Rysowanie gniazda */
                        if (edMap.nestStartX > p.X) edMap.nestStartX = p.X;
                        if (edMap.nestEndX < p.X) edMap.nestEndX = p.X;
                    }
                    else
                    {
                        edMap.nestStartX = edMap.nestEndX = p.X;
                        edMap.nestY = p.Y;
                        nestyd = p.Y;
                    }
                }
                else if (EditType.SelectedIndex == (int)ETypes.LSRS)   // początek
                {
                    if (Sys.GetMouseKey(MouseButtons.Left, true))
                    {
                        /* Lewy przycisk myszy: wspórzędne lewej dolnej granicy gry */
                        edMap.mapLStart = v;
                        if (wyrownujMenuItem.Checked) // wyrownuj do siatki
                            edMap.mapLStart = Wyrownaj(edMap.mapLStart, new Rect(new Vector(), AvatarSize()));
                    }
                    else if (EditType.SelectedIndex == (int)ETypes.LSRS)
                    {
                        /* Prawy przycisk myszy: wspórzędne prawej dolnej granicy gry */
                        edMap.mapRStart = v;
                        if (wyrownujMenuItem.Checked) // wyrownuj do siatki
                            edMap.mapRStart = Wyrownaj(edMap.mapRStart, new Rect(new Vector(), AvatarSize()));
                    }
                }

                // Called directly with null arguments, so MapPanel_Paint must never touch its
                // sender or PaintEventArgs; it redraws through the engine and GSys after every
                // edit.
                MapPanel_Paint(null, null); // to odświeża panel
            }
        }

        /// <summary>Usunięcie obiektu z wybranego miejsca.</summary>
        /// <param name="p">Pozycja na ekranie.</param>
        private void DelObjAt(Point p)
        {
            // Removal happens while iterating AllObjects; Update afterwards applies the changes to
            // the collection.
            foreach (GameObj obj in edMap.Objc.AllObjects)
            {
                Rectangle r = obj.Rectangle;
                // Every object whose screen rectangle contains the click is removed, not only the
                // topmost.
                if (r.Contains(p))
                    edMap.Objc.Del(obj);
            }
            edMap.Objc.Update();
        }

        /// <summary>Zdarzenie zmiany rozmiaru panelu mapy.</summary>
        private void MapPanel_Resize(object sender, EventArgs e)
        {
            Graphics.GSys.Update(MapPanel); // panel odświeżany na podstawie GSys, które tworzy bufor rysunkowy 
        }

        /// <summary>Zdarzenie zmiany jednego z kolorów gradientu.</summary>
        private void panelGrad_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                (sender as Panel).BackColor = colorDialog.Color;
                Aktualizuj();
            }
        }

        /// <summary>Zdarzenie zmiany rodzaju edycji.</summary>
        private void EditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListaObiektow();
        }

        /// <summary>Aktualizacja okna edytora.</summary>
        private void Aktualizuj()
        {
            LevelInfo.Enabled = edLevel != null;
            MapInfo.Enabled = edMap != null;

            AddMap.Enabled = edLevel != null;
            // Deleting needs at least one map; with no level the buttons stay off.
            DelMap.Enabled = edLevel != null ? edLevel.Maps.Count > 0 : false;
            InsertMap.Enabled = edLevel != null;
            PrevMap.Enabled = edMap != null;
            NextMap.Enabled = edMap != null;

            dodajMenuItem.Enabled = edLevel != null;
            usunMenuItem.Enabled = edLevel != null ? edLevel.Maps.Count > 0 : false;
            wstawMenuItem.Enabled = edLevel != null;
            poprzedniaMenuItem.Enabled = edMap != null;
            nastepnaMenuItem.Enabled = edMap != null;
            przetestujMenuItem.Enabled = edMap != null;

            zapiszMenuItem.Enabled = edMap != null;

            MapNo.Enabled = edMap != null;
            if (edLevel != null)
            {
                if (edLevel.Maps.Count > 0)
                    MapNo.Text = (edLevel.MapNo + 1).ToString() + "/" + edLevel.Maps.Count.ToString();
                else MapNo.Text = "";
                // edMap always follows the level's current map index, so navigation only needs to
                // change MapNo and call Aktualizuj.
                if (edLevel.Maps.Count > 0)
                    edMap = edLevel.Maps[edLevel.MapNo];
            }
            if (edMap != null)
            {
                nestyd = edMap.isNest ? edMap.nestY : -1;   // wiersz gniazda edytowanej mapy (mapa bez gniazda ma nestY 0)
                mapWidth.Text = edMap.width.ToString();
                mapHeight.Text = edMap.height.ToString();
                // Map.Curr is static and is set to the edited map before drawing; coordinate
                // conversions elsewhere run against it.
                Map.Curr = edMap;
                MapPanel.Update();

                /* Ustawienia gradientu */
                edLevel.gradientCol1 = panelGrad1.BackColor;
                edLevel.gradientCol2 = panelGrad2.BackColor;

                /* Zmiana rozmiaru panelu w stosunku do rozmiaru mapy */
                MapPanel.Size = new Size(edMap.AllWidth, edMap.AllHeight);
            }
            BackPanel.AutoScrollMinSize = MapPanel.Size;
            // Keeps keyboard focus off the map panel after every refresh.
            Objects.Focus();    // dla odbioru klawiszy

            /* na wszelki wypadek */
            MapPanel.Invalidate();
        }

        /// <summary>Tworzenie listy obiektów na zakładce edycji</summary>
        private void ListaObiektow()
        {
            try
            {

            Objects.Clear();
            Objects.LargeImageList = new ImageList();
            Objects.LargeImageList.ImageSize = Graphics.Img.DefSize;
            Objects.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            Objects.Enabled = true;

            if (EditType.SelectedIndex == (int)ETypes.Objs)       // obiekty
            {
                // A throwaway 10x10 map only collects one instance of each object type for the
                // palette.
                Map m = new Map(10, 10, new Vector(), new Vector());    // utworzenie dowolnej mapy
                Assembly myAssembly = Assembly.GetExecutingAssembly();  // uzyskanie atrybutu-zespołu    
                Type[] types = myAssembly.GetTypes();
                // Every type in this assembly is offered to ObjectFromString by name; only the
                // names it recognises produce an object, and those fill the list in the order
                // AllObjects returns.
                foreach (Type t in types)
                    GameObj.ObjectFromString(t.Name, new Vector(), m);
                int index = 0;
                foreach (GameObj obj in m.Objc.AllObjects)
                {
                    Objects.LargeImageList.Images.Add(obj.pic.Bmp);
                    // The list item text is the type name, which placing an object passes back to
                    // ObjectFromString.
                    Objects.Items.Add(new ListViewItem(obj.GetType().Name, index++));
                }
            }
            else if (EditType.SelectedIndex == (int)ETypes.Fields)        // pola
            {
                int index = 0;
                foreach (Graphics.Img im in Map.fieldpic)       // bitmapy z bitmapery
                {
                    Objects.LargeImageList.Images.Add(im.Bmp);
                    // Item text is the enum name for the index, so fieldpic order must match
                    // Map.EField.
                    Objects.Items.Add(new ListViewItem(((Map.EField)index).ToString(), index++));
                }
                // Image index -1 shows the Free item with no picture.
                Objects.Items.Add(new ListViewItem(Map.EField.Free.ToString(), -1));
            }
            else Objects.Enabled = false;
            }
            catch (Exception)
            {
                // Any failure while building the palette ends the process with exit code 0 and no
                // message.
                Environment.Exit(0);    // zgłoszenie bez informowania...
            }
        }

        /// <summary>Zakończenie dalszej pracy z edytorem.</summary>
        private void zakonczMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Utworzenie nowego poziomu.</summary>
        private void nowyMenuItem_Click(object sender, EventArgs e)
        {
            edLevel = new Level();
            en = new GameEngine(edLevel);
            edMap = null;
            Aktualizuj();
        }

        /// <summary>Dodanie (wstawienie) nowej mapy do poziomu.</summary>
        /// <param name="p">Miejsce w tablicy map.</param>
        private void AddMapAt(int p)
        {
            NewMap nm = new NewMap();
            if (nm.ShowDialog() == DialogResult.OK)
            {
                // Default start points lie half a cell in from the bottom-left and from the
                // bottom-right edges; for W = 20 the right one is at x = 18.5.
                edMap = new Map(nm.W, nm.H, new Vector(0.5, 0.5), new Vector(nm.W - 1.5, 0.5));
                edLevel.Maps.Insert(p, edMap);      // dodanie nowej mapy w dowolne miejsce
                // Making the new map current is needed before editing, since maps here start with
                // empty rects.
                edLevel.SetMap(p, edLevel.TimeToEnd);     // ustawienie rozpoczęcia od tej mapy (bez tego elementu nie da się edytować puki mapy mają puste rect)
            }
            Aktualizuj();
        }

        /// <summary>Dodanie nowej mapy do poziomu na miejscu za aktualnie wyświetlaną.</summary>
        private void AddMap_Click(object sender, EventArgs e)
        {
            // Appends after the last map, not right after the displayed one.
            AddMapAt(edLevel.Maps.Count);
        }

        /// <summary>Dodanie nowej mapy do poziomu przed aktualnie wyświetlaną.</summary>
        private void InsertMap_Click(object sender, EventArgs e)
        {
            // Inserts at the current index, pushing the displayed map one place on.
            AddMapAt(edLevel.MapNo);
        }

        /// <summary>Usunięcie mapy z poziomu.</summary>
        private void DelMap_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Czy na pewno chcesz usunąć mapę?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                // After removal the editor always returns to the first map.
                edLevel.Maps.RemoveAt(edLevel.MapNo);
                if (edLevel.Maps.Count > 0)
                {
                    edMap = edLevel.Maps[0];
                    edLevel.SetMap(0, edLevel.TimeToEnd);
                }
                else edMap = null;
            }
            Aktualizuj();
        }

        /// <summary>Dodanie mapy.</summary>
        private void dodajMenuItem_Click(object sender, EventArgs e)
        {
            AddMap.PerformClick();
        }

        /// <summary>Wstawienie mapy.</summary>
        private void wstawMenuItem_Click(object sender, EventArgs e)
        {
            InsertMap.PerformClick();
        }

        /// <summary>Usunięcie mapy.</summary>
        private void usunMenuItem_Click(object sender, EventArgs e)
        {
            DelMap.PerformClick();
        }

        /// <summary>Przerysowanie panelu.</summary>
        private void MapPanel_Paint(object sender, PaintEventArgs e)
        {
            if (en != null && edMap != null)
            {
                en.DrawAll();
                Graphics.GSys.Draw();
            }
        }

        /// <summary>Wczytanie poziomu.</summary>
        private void wczytajMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Pliki map (*.xml)|*.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                edLevel = Level.Load(openFileDialog.FileName);
                if (edLevel != null)
                {
                    panelGrad1.BackColor = edLevel.gradientCol1;
                    panelGrad2.BackColor = edLevel.gradientCol2;
                    // The loaded time must lie within LevelTime's 0–10000 range, or setting Value
                    // throws.
                    LevelTime.Value = (decimal)edLevel.TimeToEnd;
                    // A loaded level is assumed to hold at least one map.
                    edMap = edLevel.Maps[0];
                    en = new GameEngine(edLevel);
                    Aktualizuj();
                }
                else
                {
                    edMap = null;
                    en = null;
                    Aktualizuj();
                }
            }
        }

        /// <summary>Zapis poziomu.</summary>
        private void zapiszMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "Pliki map (*.xml)|*.xml";
            saveFileDialog.DefaultExt = "*.xml";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The time limit is taken from the control only when saving or testing, not while
                // editing.
                edLevel.TimeToEnd = (double)LevelTime.Value;
                edLevel.Save(saveFileDialog.FileName);
            }
        }

        /// <summary>Przejście do poprzedniej mapy.</summary>
        private void PrevMap_Click(object sender, EventArgs e)
        {
            if (edLevel != null && edLevel.NextMap(-1)) Aktualizuj();
        }

        /// <summary>Przejście do następnej mapy.</summary>
        private void NextMap_Click(object sender, EventArgs e)
        {
            if (edLevel != null && edLevel.NextMap(1)) Aktualizuj();
        }

        /// <summary>Przejście do poprzedniej mapy.</summary>
        private void poprzedniaMenuItem_Click(object sender, EventArgs e)
        {
            PrevMap.PerformClick();
        }

        /// <summary>Przejście do następnej mapy.</summary>
        private void nastepnaMenuItem_Click(object sender, EventArgs e)
        {
            NextMap.PerformClick();
        }

        /// <summary>Włączenie/wyłączenie siatki w mapie.</summary>
        private void siatkaMenuItem_Click(object sender, EventArgs e)
        {
            Map.Grid = !Map.Grid;
            siatkaMenuItem.Checked = Map.Grid;
            Aktualizuj();
        }

        /// <summary>Odznaczenie/zaznaczenie opcji wyrównania położenia obiektów do siatki.</summary>
        private void wyrownujMenuItem_Click(object sender, EventArgs e)
        {
            wyrownujMenuItem.Checked = !wyrownujMenuItem.Checked;
        }

        /// <summary>Informacja o tym programie.</summary>
        private void oProgramieMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("DravanoEd.exe.\nEdytor map gry \"Nieznośna Dravano\".\nProgram napisał Jan Nowak",
                Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>Przetestowanie aktualnego poziomu przy pomocy załadowania gry do kolejnego procesu i gry w poziom</summary>
        private void przetestujMenuItem_Click(object sender, EventArgs e)
        {
            if (edLevel != null && edLevel.Maps.Count > 0)
            {
                // Same as on save: the level file gets the time currently in the control.
                edLevel.TimeToEnd = (double)LevelTime.Value; // żeby ustawił na podany czas wyczerpania limitu czasu
                // Written to the working directory under a fixed name and deleted after the game
                // exits, even when the game fails to start.
                edLevel.Save("$tmp.xml");
                try
                {
                    // The editor is blocked until the test game closes.
                    using (Process p = Process.Start("Dravano.exe", "$tmp.xml"))
                        p.WaitForExit();
                }
                catch (Exception) { } // ew. brak gry
                File.Delete("$tmp.xml");
            }
        }
    }
}
