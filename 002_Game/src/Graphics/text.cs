/*
 * Static text drawing onto the GSys back buffer. Size, Align, Bold and ForeColor are shared
 * settings that apply to every later call until changed. Draw and DoubleDraw place the string in
 * the rectangle GetRect measures. GSys.Init must have run first, since measuring and drawing use
 * GSys.GD.
 */
namespace Graphics
{
    public static class Text
    {
        public enum EAlign{Left, Center, Right}
        /// <summary>
        /// Each value is passed as the font size, in points, the Font constructor's default unit.
        /// </summary>
        public enum ESize{ Tiny = 12, Small = 20, Medium = 32, Large = 48, Huge = 72 }

        private static ESize size = ESize.Medium;
        private static EAlign align = EAlign.Left;
        private static bool bold = false;

        public static ESize Size
        {
            get { return size; }
            set { size = value; }
        }

        public static EAlign Align
        {
            get { return align; }
            set { align = value; }
        }


        private static System.Drawing.Color col = System.Drawing.Color.White;
        public static System.Drawing.Color ForeColor
        {
            get { return col; }
            set { col = value; }
        }

        public static bool Bold
        {
            get { return bold; }
            set { bold = value; }
        }

        /// <summary>
        /// Builds a new font on every use from the current size and bold settings; the caller
        /// disposes it.
        /// </summary>
        static System.Drawing.Font font
        {
            get { return new System.Drawing.Font(Dravano.Settings.Default.TextFont, (float)Size, bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular); }
        }

        public static System.Drawing.Rectangle GetRect( int x, int y, string str)
        {
            System.Drawing.SizeF sf;
            using (System.Drawing.Font f = font) sf = GSys.GD.MeasureString( str, f );
            // Width and height are truncated and then padded by 1, so 50.7 becomes 51 and the text
            // still fits.
            System.Drawing.Size s = new System.Drawing.Size((int)sf.Width + 1, (int)sf.Height + 1);
            // x is the left edge, center or right edge depending on Align, and y is always the
            // top. Centered at x 400 with width 101, the left edge is 350.
            switch (Align)
            {
                case EAlign.Left:
                    return new System.Drawing.Rectangle(new System.Drawing.Point(x, y), s);
                case EAlign.Center:
                    return new System.Drawing.Rectangle(new System.Drawing.Point(x - s.Width/2, y), s);
                case EAlign.Right:
                    return new System.Drawing.Rectangle(new System.Drawing.Point(x - s.Width, y), s);
            }
            // Any other Align value yields an empty rectangle at the origin.
            return new System.Drawing.Rectangle();
        }
        /// <summary>
        /// Measures only; the location follows Align around 0, so centered or right-aligned text
        /// gets a negative X.
        /// </summary>
        public static System.Drawing.Rectangle GetRect(string str)
        { 
            return GetRect(0, 0, str); 
        }

        public static void Draw(int x, int y, string str)
        {
            System.Drawing.Rectangle rct = GetRect( x, y, str);
            using (System.Drawing.Font f = font)
            using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush( ForeColor))
                GSys.GD.DrawString( str , f , b, new System.Drawing.RectangleF( rct.X, rct.Y, rct.Width, rct.Height));
        }

        public static void DoubleDraw(int x, int y, string str, int coloffset)
        {
            System.Drawing.Rectangle rct = GetRect(x, y, str);
            using (System.Drawing.Font f = font)
            {
                // Three passes: first offset by 2 with the colour from OffsetRGB at coloffset,
                // then by 1 at half of it (integer division, so 5 gives 2), then plain ForeColor.
                // The plain text is drawn last, so it covers the earlier strings.
                using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush( (System.Drawing.ColorExtender.OffsetRGB(ForeColor, coloffset))))
                    GSys.GD.DrawString(str, f, b, new System.Drawing.RectangleF(rct.X + 2, rct.Y + 2, rct.Width, rct.Height));
                using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush((System.Drawing.ColorExtender.OffsetRGB(ForeColor, coloffset / 2))))
                    GSys.GD.DrawString(str, f, b, new System.Drawing.RectangleF(rct.X + 1, rct.Y + 1, rct.Width, rct.Height));
                using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(ForeColor))
                    GSys.GD.DrawString(str, f, b, new System.Drawing.RectangleF(rct.X, rct.Y, rct.Width, rct.Height));
            }
        }
    }
}
