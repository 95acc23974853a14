namespace zenviTix
{
	/// <summary>
	/// Textausrichtung eines clsEleText, wie uscEleView sie auswertet: waagrecht + 3 * senkrecht
	/// (waagrecht 0 links, 1 Mitte, 2 rechts; senkrecht 0 unten, 1 Mitte, 2 oben).
	/// </summary>
	public static class eAusrichtung
	{
		public const int LinksUnten = 0;
		public const int RechtsUnten = 2;
		public const int LinksMitte = 3;
		public const int RechtsMitte = 5;
		public const int RechtsOben = 8;
	}
}
