using System;

namespace System.Drawing
{
	public static class ColorExtender
	{
		public static Color OffsetRGB(this Color c, int offset)
		{
			return Color.FromArgb(c.A, (c.R + offset).Saturate(0, 255), (c.G + offset).Saturate(0, 255), (c.B + offset).Saturate(0, 255));
		}

		public static Color Parse(this Color c, string s)
		{
			Color newc = Color.FromName(s);
			// An unknown name gives a transparent colour that is not a known one, so the text is
			// then parsed as "R;G;B".
			if (newc.A == 0 && !newc.IsKnownColor)
			{
				string[] par = s.Split(';');
				newc = Color.FromArgb(int.Parse(par[0]), int.Parse(par[1]), int.Parse(par[2]));
			}
			return newc;
		}

		public static string StringEq(this Color c)
		{
			string s =c.ToKnownColor().ToString();
			// An unnamed colour gives "0" here and falls back to the "R; G; B" form, which Parse
			// reads back.
			if (s == "0") s = c.R.ToString() + "; " + c.G.ToString() + "; " + c.B.ToString();
			return s;
		}
	}
}
