/// <summary>
/// Clamps an int into the inclusive range a to b, so 300 in 0..255 gives 255.
/// </summary>
public static class intExtender
{
	public static int Saturate(this int v, int a, int b)
	{
		if (v < a) return a;
		else if (v > b) return b;
		else return v;
	}
}
