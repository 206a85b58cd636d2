namespace DravanoEd
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.plikMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nowyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.wczytajMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.zakonczMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wstawMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usunMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.poprzedniaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastepnaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opcjeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siatkaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.wyrownujMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MapPanel = new System.Windows.Forms.Panel();
            this.Buttons = new System.Windows.Forms.ToolStrip();
            this.AddMap = new System.Windows.Forms.ToolStripButton();
            this.InsertMap = new System.Windows.Forms.ToolStripButton();
            this.DelMap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PrevMap = new System.Windows.Forms.ToolStripButton();
            this.MapNo = new System.Windows.Forms.ToolStripTextBox();
            this.NextMap = new System.Windows.Forms.ToolStripButton();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.EditType = new System.Windows.Forms.ComboBox();
            this.labelEditType = new System.Windows.Forms.Label();
            this.Objects = new System.Windows.Forms.ListView();
            this.mapWidth = new System.Windows.Forms.TextBox();
            this.mapHeight = new System.Windows.Forms.TextBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.MapInfo = new System.Windows.Forms.GroupBox();
            this.labelGrad1 = new System.Windows.Forms.Label();
            this.labelGrad2 = new System.Windows.Forms.Label();
            this.panelGrad1 = new System.Windows.Forms.Panel();
            this.panelGrad2 = new System.Windows.Forms.Panel();
            this.labelTime = new System.Windows.Forms.Label();
            this.LevelTime = new System.Windows.Forms.NumericUpDown();
            this.LevelInfo = new System.Windows.Forms.GroupBox();
            this.BackPanel = new System.Windows.Forms.Panel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.przetestujMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.MainMenu.SuspendLayout();
            this.Buttons.SuspendLayout();
            this.MapInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LevelTime)).BeginInit();
            this.LevelInfo.SuspendLayout();
            this.BackPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikMenuItem,
            this.mapaMenuItem,
            this.opcjeMenuItem,
            this.pomocMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(867, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // plikMenuItem
            // 
            this.plikMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nowyMenuItem,
            this.toolStripMenuItem1,
            this.wczytajMenuItem,
            this.zapiszMenuItem,
            this.toolStripMenuItem2,
            this.przetestujMenuItem,
            this.toolStripMenuItem5,
            this.zakonczMenuItem});
            this.plikMenuItem.Name = "plikMenuItem";
            this.plikMenuItem.Size = new System.Drawing.Size(34, 20);
            this.plikMenuItem.Text = "&Plik";
            // 
            // nowyMenuItem
            // 
            this.nowyMenuItem.Name = "nowyMenuItem";
            this.nowyMenuItem.Size = new System.Drawing.Size(152, 22);
            this.nowyMenuItem.Text = "&Nowy poziom";
            this.nowyMenuItem.Click += new System.EventHandler(this.nowyMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // wczytajMenuItem
            // 
            this.wczytajMenuItem.Name = "wczytajMenuItem";
            this.wczytajMenuItem.Size = new System.Drawing.Size(152, 22);
            this.wczytajMenuItem.Text = "&Wczytaj...";
            this.wczytajMenuItem.Click += new System.EventHandler(this.wczytajMenuItem_Click);
            // 
            // zapiszMenuItem
            // 
            this.zapiszMenuItem.Name = "zapiszMenuItem";
            this.zapiszMenuItem.Size = new System.Drawing.Size(152, 22);
            this.zapiszMenuItem.Text = "&Zapisz...";
            this.zapiszMenuItem.Click += new System.EventHandler(this.zapiszMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // zakonczMenuItem
            // 
            this.zakonczMenuItem.Name = "zakonczMenuItem";
            this.zakonczMenuItem.Size = new System.Drawing.Size(152, 22);
            this.zakonczMenuItem.Text = "&Zakończ";
            this.zakonczMenuItem.Click += new System.EventHandler(this.zakonczMenuItem_Click);
            // 
            // mapaMenuItem
            // 
            this.mapaMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajMenuItem,
            this.wstawMenuItem,
            this.usunMenuItem,
            this.toolStripMenuItem3,
            this.poprzedniaMenuItem,
            this.nastepnaMenuItem});
            this.mapaMenuItem.Name = "mapaMenuItem";
            this.mapaMenuItem.Size = new System.Drawing.Size(45, 20);
            this.mapaMenuItem.Text = "&Mapa";
            // 
            // dodajMenuItem
            // 
            this.dodajMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dodajMenuItem.Image")));
            this.dodajMenuItem.Name = "dodajMenuItem";
            this.dodajMenuItem.Size = new System.Drawing.Size(152, 22);
            this.dodajMenuItem.Text = "&Dodaj...";
            this.dodajMenuItem.Click += new System.EventHandler(this.dodajMenuItem_Click);
            // 
            // wstawMenuItem
            // 
            this.wstawMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("wstawMenuItem.Image")));
            this.wstawMenuItem.Name = "wstawMenuItem";
            this.wstawMenuItem.Size = new System.Drawing.Size(152, 22);
            this.wstawMenuItem.Text = "&Wstaw...";
            this.wstawMenuItem.Click += new System.EventHandler(this.wstawMenuItem_Click);
            // 
            // usunMenuItem
            // 
            this.usunMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("usunMenuItem.Image")));
            this.usunMenuItem.Name = "usunMenuItem";
            this.usunMenuItem.Size = new System.Drawing.Size(152, 22);
            this.usunMenuItem.Text = "&Usuń";
            this.usunMenuItem.Click += new System.EventHandler(this.usunMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(149, 6);
            // 
            // poprzedniaMenuItem
            // 
            this.poprzedniaMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("poprzedniaMenuItem.Image")));
            this.poprzedniaMenuItem.Name = "poprzedniaMenuItem";
            this.poprzedniaMenuItem.Size = new System.Drawing.Size(152, 22);
            this.poprzedniaMenuItem.Text = "&Poprzednia";
            this.poprzedniaMenuItem.Click += new System.EventHandler(this.poprzedniaMenuItem_Click);
            // 
            // nastepnaMenuItem
            // 
            this.nastepnaMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nastepnaMenuItem.Image")));
            this.nastepnaMenuItem.Name = "nastepnaMenuItem";
            this.nastepnaMenuItem.Size = new System.Drawing.Size(152, 22);
            this.nastepnaMenuItem.Text = "&Następna";
            this.nastepnaMenuItem.Click += new System.EventHandler(this.nastepnaMenuItem_Click);
            // 
            // opcjeMenuItem
            // 
            this.opcjeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siatkaMenuItem,
            this.toolStripMenuItem4,
            this.wyrownujMenuItem});
            this.opcjeMenuItem.Name = "opcjeMenuItem";
            this.opcjeMenuItem.Size = new System.Drawing.Size(47, 20);
            this.opcjeMenuItem.Text = "&Opcje";
            // 
            // siatkaMenuItem
            // 
            this.siatkaMenuItem.Name = "siatkaMenuItem";
            this.siatkaMenuItem.Size = new System.Drawing.Size(176, 22);
            this.siatkaMenuItem.Text = "&Siatka";
            this.siatkaMenuItem.Click += new System.EventHandler(this.siatkaMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(173, 6);
            // 
            // wyrownujMenuItem
            // 
            this.wyrownujMenuItem.Name = "wyrownujMenuItem";
            this.wyrownujMenuItem.Size = new System.Drawing.Size(176, 22);
            this.wyrownujMenuItem.Text = "Wyrównuj do siatki";
            this.wyrownujMenuItem.Click += new System.EventHandler(this.wyrownujMenuItem_Click);
            // 
            // pomocMenuItem
            // 
            this.pomocMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oProgramieMenuItem});
            this.pomocMenuItem.Name = "pomocMenuItem";
            this.pomocMenuItem.Size = new System.Drawing.Size(50, 20);
            this.pomocMenuItem.Text = "&Pomoc";
            // 
            // oProgramieMenuItem
            // 
            this.oProgramieMenuItem.Name = "oProgramieMenuItem";
            this.oProgramieMenuItem.Size = new System.Drawing.Size(144, 22);
            this.oProgramieMenuItem.Text = "&O programie";
            this.oProgramieMenuItem.Click += new System.EventHandler(this.oProgramieMenuItem_Click);
            // 
            // MapPanel
            // 
            this.MapPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.MapPanel.Location = new System.Drawing.Point(3, 3);
            this.MapPanel.Name = "MapPanel";
            this.MapPanel.Size = new System.Drawing.Size(251, 204);
            this.MapPanel.TabIndex = 1;
            this.MapPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MapPanel_Paint);
            // 
            // Buttons
            // 
            this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddMap,
            this.InsertMap,
            this.DelMap,
            this.toolStripSeparator1,
            this.PrevMap,
            this.MapNo,
            this.NextMap});
            this.Buttons.Location = new System.Drawing.Point(0, 24);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new System.Drawing.Size(867, 25);
            this.Buttons.TabIndex = 8;
            this.Buttons.Text = "toolStrip1";
            // 
            // AddMap
            // 
            this.AddMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddMap.Image = ((System.Drawing.Image)(resources.GetObject("AddMap.Image")));
            this.AddMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddMap.Name = "AddMap";
            this.AddMap.Size = new System.Drawing.Size(23, 22);
            this.AddMap.Text = "Dodaj";
            this.AddMap.Click += new System.EventHandler(this.AddMap_Click);
            // 
            // InsertMap
            // 
            this.InsertMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsertMap.Image = ((System.Drawing.Image)(resources.GetObject("InsertMap.Image")));
            this.InsertMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InsertMap.Name = "InsertMap";
            this.InsertMap.Size = new System.Drawing.Size(23, 22);
            this.InsertMap.Text = "Wstaw";
            this.InsertMap.Click += new System.EventHandler(this.InsertMap_Click);
            // 
            // DelMap
            // 
            this.DelMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelMap.Image = ((System.Drawing.Image)(resources.GetObject("DelMap.Image")));
            this.DelMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelMap.Name = "DelMap";
            this.DelMap.Size = new System.Drawing.Size(23, 22);
            this.DelMap.Text = "Usuń";
            this.DelMap.Click += new System.EventHandler(this.DelMap_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PrevMap
            // 
            this.PrevMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PrevMap.Image = ((System.Drawing.Image)(resources.GetObject("PrevMap.Image")));
            this.PrevMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrevMap.Name = "PrevMap";
            this.PrevMap.Size = new System.Drawing.Size(23, 22);
            this.PrevMap.Text = "Poprzednia";
            this.PrevMap.Click += new System.EventHandler(this.PrevMap_Click);
            // 
            // MapNo
            // 
            this.MapNo.Name = "MapNo";
            this.MapNo.ReadOnly = true;
            this.MapNo.Size = new System.Drawing.Size(100, 25);
            // 
            // NextMap
            // 
            this.NextMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NextMap.Image = ((System.Drawing.Image)(resources.GetObject("NextMap.Image")));
            this.NextMap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NextMap.Name = "NextMap";
            this.NextMap.Size = new System.Drawing.Size(23, 22);
            this.NextMap.Text = "Następna";
            this.NextMap.Click += new System.EventHandler(this.NextMap_Click);
            // 
            // EditType
            // 
            this.EditType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EditType.FormattingEnabled = true;
            this.EditType.Items.AddRange(new object[] {
            "Obiekty",
            "Pola",
            "Gniazdo",
            "Początek"});
            this.EditType.Location = new System.Drawing.Point(86, 68);
            this.EditType.Name = "EditType";
            this.EditType.Size = new System.Drawing.Size(145, 21);
            this.EditType.TabIndex = 2;
            // 
            // labelEditType
            // 
            this.labelEditType.AutoSize = true;
            this.labelEditType.Location = new System.Drawing.Point(12, 71);
            this.labelEditType.Name = "labelEditType";
            this.labelEditType.Size = new System.Drawing.Size(73, 13);
            this.labelEditType.TabIndex = 3;
            this.labelEditType.Text = "Rodzaj edycji:";
            // 
            // Objects
            // 
            this.Objects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Objects.Location = new System.Drawing.Point(12, 106);
            this.Objects.Name = "Objects";
            this.Objects.Size = new System.Drawing.Size(218, 319);
            this.Objects.TabIndex = 4;
            this.Objects.UseCompatibleStateImageBehavior = false;
            // 
            // mapWidth
            // 
            this.mapWidth.Location = new System.Drawing.Point(109, 19);
            this.mapWidth.Name = "mapWidth";
            this.mapWidth.ReadOnly = true;
            this.mapWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mapWidth.Size = new System.Drawing.Size(100, 20);
            this.mapWidth.TabIndex = 0;
            this.mapWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mapHeight
            // 
            this.mapHeight.Location = new System.Drawing.Point(109, 45);
            this.mapHeight.Name = "mapHeight";
            this.mapHeight.ReadOnly = true;
            this.mapHeight.Size = new System.Drawing.Size(100, 20);
            this.mapHeight.TabIndex = 1;
            this.mapHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(14, 23);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(57, 13);
            this.labelWidth.TabIndex = 2;
            this.labelWidth.Text = "Szerokość";
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(14, 48);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(57, 13);
            this.labelHeight.TabIndex = 3;
            this.labelHeight.Text = "Wysokość";
            // 
            // MapInfo
            // 
            this.MapInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MapInfo.Controls.Add(this.labelHeight);
            this.MapInfo.Controls.Add(this.labelWidth);
            this.MapInfo.Controls.Add(this.mapHeight);
            this.MapInfo.Controls.Add(this.mapWidth);
            this.MapInfo.Location = new System.Drawing.Point(12, 431);
            this.MapInfo.Name = "MapInfo";
            this.MapInfo.Size = new System.Drawing.Size(219, 77);
            this.MapInfo.TabIndex = 6;
            this.MapInfo.TabStop = false;
            this.MapInfo.Text = "Mapa";
            // 
            // labelGrad1
            // 
            this.labelGrad1.AutoSize = true;
            this.labelGrad1.Location = new System.Drawing.Point(14, 27);
            this.labelGrad1.Name = "labelGrad1";
            this.labelGrad1.Size = new System.Drawing.Size(87, 13);
            this.labelGrad1.TabIndex = 0;
            this.labelGrad1.Text = "Kolor gradientu 1";
            // 
            // labelGrad2
            // 
            this.labelGrad2.AutoSize = true;
            this.labelGrad2.Location = new System.Drawing.Point(14, 54);
            this.labelGrad2.Name = "labelGrad2";
            this.labelGrad2.Size = new System.Drawing.Size(87, 13);
            this.labelGrad2.TabIndex = 1;
            this.labelGrad2.Text = "Kolor gradientu 2";
            // 
            // panelGrad1
            // 
            this.panelGrad1.BackColor = System.Drawing.SystemColors.Control;
            this.panelGrad1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelGrad1.Location = new System.Drawing.Point(126, 19);
            this.panelGrad1.Name = "panelGrad1";
            this.panelGrad1.Size = new System.Drawing.Size(83, 21);
            this.panelGrad1.TabIndex = 2;
            // 
            // panelGrad2
            // 
            this.panelGrad2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelGrad2.Location = new System.Drawing.Point(126, 46);
            this.panelGrad2.Name = "panelGrad2";
            this.panelGrad2.Size = new System.Drawing.Size(83, 21);
            this.panelGrad2.TabIndex = 3;
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(14, 87);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(110, 13);
            this.labelTime.TabIndex = 4;
            this.labelTime.Text = "Czas na poziom (sek.)";
            // 
            // LevelTime
            // 
            this.LevelTime.Location = new System.Drawing.Point(126, 85);
            this.LevelTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.LevelTime.Name = "LevelTime";
            this.LevelTime.Size = new System.Drawing.Size(83, 20);
            this.LevelTime.TabIndex = 5;
            this.LevelTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // LevelInfo
            // 
            this.LevelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LevelInfo.Controls.Add(this.LevelTime);
            this.LevelInfo.Controls.Add(this.labelTime);
            this.LevelInfo.Controls.Add(this.panelGrad2);
            this.LevelInfo.Controls.Add(this.panelGrad1);
            this.LevelInfo.Controls.Add(this.labelGrad2);
            this.LevelInfo.Controls.Add(this.labelGrad1);
            this.LevelInfo.Location = new System.Drawing.Point(12, 516);
            this.LevelInfo.Name = "LevelInfo";
            this.LevelInfo.Size = new System.Drawing.Size(218, 114);
            this.LevelInfo.TabIndex = 7;
            this.LevelInfo.TabStop = false;
            this.LevelInfo.Text = "Poziom";
            // 
            // BackPanel
            // 
            this.BackPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BackPanel.AutoScroll = true;
            this.BackPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BackPanel.Controls.Add(this.MapPanel);
            this.BackPanel.Location = new System.Drawing.Point(242, 71);
            this.BackPanel.Name = "BackPanel";
            this.BackPanel.Size = new System.Drawing.Size(613, 560);
            this.BackPanel.TabIndex = 9;
            // 
            // przetestujMenuItem
            // 
            this.przetestujMenuItem.Name = "przetestujMenuItem";
            this.przetestujMenuItem.Size = new System.Drawing.Size(152, 22);
            this.przetestujMenuItem.Text = "Przetestuj...";
            this.przetestujMenuItem.Click += new System.EventHandler(this.przetestujMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(149, 6);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 643);
            this.Controls.Add(this.BackPanel);
            this.Controls.Add(this.Buttons);
            this.Controls.Add(this.LevelInfo);
            this.Controls.Add(this.MapInfo);
            this.Controls.Add(this.Objects);
            this.Controls.Add(this.labelEditType);
            this.Controls.Add(this.EditType);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainWindow";
            this.Text = "DravanoEd";
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.MapInfo.ResumeLayout(false);
            this.MapInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LevelTime)).EndInit();
            this.LevelInfo.ResumeLayout(false);
            this.LevelInfo.PerformLayout();
            this.BackPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.Panel MapPanel;
        private System.Windows.Forms.ToolStripMenuItem plikMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nowyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem wczytajMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opcjeMenuItem;
        private System.Windows.Forms.ToolStrip Buttons;
        private System.Windows.Forms.ToolStripButton AddMap;
        private System.Windows.Forms.ToolStripButton InsertMap;
        private System.Windows.Forms.ToolStripButton DelMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton PrevMap;
        private System.Windows.Forms.ToolStripTextBox MapNo;
        private System.Windows.Forms.ToolStripButton NextMap;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem zakonczMenuItem;
        private System.Windows.Forms.ComboBox EditType;
        private System.Windows.Forms.Label labelEditType;
        private System.Windows.Forms.ListView Objects;
        private System.Windows.Forms.TextBox mapWidth;
        private System.Windows.Forms.TextBox mapHeight;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.GroupBox MapInfo;
        private System.Windows.Forms.Label labelGrad1;
        private System.Windows.Forms.Label labelGrad2;
        private System.Windows.Forms.Panel panelGrad1;
        private System.Windows.Forms.Panel panelGrad2;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.NumericUpDown LevelTime;
        private System.Windows.Forms.GroupBox LevelInfo;
        private System.Windows.Forms.Panel BackPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem zapiszMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wstawMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usunMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem poprzedniaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nastepnaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siatkaMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem wyrownujMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oProgramieMenuItem;
        private System.Windows.Forms.ToolStripMenuItem przetestujMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
    }
}
