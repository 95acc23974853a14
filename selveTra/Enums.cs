using System;

namespace selveTra
{
	#region Masszahlen Position
	//Achtung: Enum ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	public enum MasszahlPosition : int
	{
		normal=0,
		hochgestellt=1,
		tief=2
	}
	#endregion

	#region Print Preview Page
	//Achtung: Enum ist exakt so an enum an verwendende Methoden von PrintHelper-Tool ausgerichtet
	public enum PrintPreviewPage : int
	{
		None = 0,
		MattenSkizze = 1,
		MattenTabelle = 2,
		Gesamtgewicht = 3,
		GesamtgewichtSpezial = 4,
		Lagermatten = 5
	}
	#endregion
}
