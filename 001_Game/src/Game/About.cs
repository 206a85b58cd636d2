/*
 * Game mode that, on every Update, clears the screen, draws the centred about text and the two
 * player avatars side by side, then switches back to the menu once any key is pressed.
 */
namespace Game
{
    /// <summary>
    /// About:
    /// informacje o grze
    /// </summary>
    class About : GameMode
    {
        /// <summary>
        /// Konstruktor:
        /// konstruktor nadrzedny
        /// </summary>
        /// <param name="gl"></param>
        public About(GameLoop gl)
            : base(gl) { }

        /// <summary>
        /// Aktualizacja:
        /// wyswietla informacje o grze i postaci
        /// </summary>
        public override void Update()
        {
            ClearScr();

            Graphics.Text.ForeColor = Dravano.Settings.Default.MenuTextColor1;
            Graphics.Text.Size = Graphics.Text.ESize.Small;
            Graphics.Text.Align = Graphics.Text.EAlign.Center;
            Graphics.Text.Bold = true;
            Graphics.Text.Draw(
                Graphics.GSys.ScrWidth / 2,
                Graphics.GSys.ScrHeight / 3,
                Dravano.Resources.AboutText);
            // Bold is switched off again because the Graphics.Text settings set above are shared
            // with later text drawing.
            Graphics.Text.Bold = false;
            
            Graphics.Animation a1 = Player.Avatar(true);
            Graphics.Animation a2 = Player.Avatar(false);
            // Avatar(false) goes at 40% of screen width and Avatar(true) at 60%, both at half
            // height; a width of 800 gives x 320 and 480.
            a2.Draw(new System.Drawing.Point(4 * Graphics.GSys.ScrWidth / 10, Graphics.GSys.ScrHeight / 2)); 
            a1.Draw(new System.Drawing.Point(6 * Graphics.GSys.ScrWidth / 10, Graphics.GSys.ScrHeight / 2));
            
            if (Sys.AnyKey()) gameloop.Mode = new Menu(gameloop);
        }
    }
}
