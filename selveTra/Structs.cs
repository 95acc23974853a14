using System.Text;

namespace selveTra
{
	#region Masszahl
	//Achtung: -Struktur ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	//		   -bnicht eindeutiger Definition von Stri255 als StringBuilder wird dieser verwendet
	//		   -Da StringBuilder letztendlich auch gemarshallt werden muss, 
	//				sollten prototypes Defintionen im normalen .NET CLR Typen verwendet werden
	public struct Masszahl
	{
		/// <summary>
		/// Position and alignment of a dimension text.
		/// </summary>
		public double xPos;
		public double yPos;
		/// <summary>
		/// The alignment values are not in visual order: 0 = left, 1 = centred, 2 = right.
		/// </summary>
		public int ausrichtung;//1 = zentriert, 0 = links, 2 = rechts
		public string text;
	}
	#endregion

	#region Anschlusssystem
	//Achtung: -Struktur ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	//		   -Da StringBuilder letztendlich auch gemarshallt werden muss, 
	//				sollten prototypes Defintionen im normalen .NET CLR Typen verwendet werden
	public struct Anschlusssystem
	{
		public string NameAnschluss;
		public int Position;
		public string PositionsBezeichnung;
		public int Biegung;
		public int Anzahl;
		public double  Laenge;
		public double  Gewicht;
		public bool Erfasst;
	}

	/// <summary>
	/// Connector counts and weights split by the 250, 125 and 80 variants.
	/// </summary>
	public struct AnschlusssystemEBEA
	{
		public string NameAnschluss;
		public int Anzahl250;
		public int Anzahl125;
		public int Anzahl80;
		public double  Gewicht250;
		public double  Gewicht125;
		public double  Gewicht80;
		public bool Erfasst;
	}
	#endregion

	#region Distanzkorb
	//Achtung: -Struktur ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	//		   -Da StringBuilder letztendlich auch gemarshallt werden muss, 
	//				sollten prototypes Defintionen im normalen .NET CLR Typen verwendet werden
	public struct Distanzkorb
	{
		public string NameKorb;
		public int Position;
		public string PositionsBezeichnung;
		public int Anzahl;
		public double  Laenge;
		public int Hoehe;
		public double  Gewicht;
		public bool Erfasst;
	}
	#endregion

	#region AnzahlPosBez
	//Achtung: -Struktur ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	//		   -Da StringBuilder letztendlich auch gemarshallt werden muss, 
	//				sollten prototypes Defintionen im normalen .NET CLR Typen verwendet werden
	public struct AnzahlPosBez
	{
		public int Anzahl;
		public string PosBez;
	}
	#endregion

	#region Lagermatte
	//Achtung: -Struktur ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	//		   -Da StringBuilder letztendlich auch gemarshallt werden muss, 
	//				sollten prototypes Defintionen im normalen .NET CLR Typen verwendet werden
	public struct Lagermatte
	{
		public string NameMatte;
		public int Position;
		public string PosBezeichnung;
		public int  Anzahl;
		public double  Laenge;
		public double  Breite;
		public double  Gewicht;
		public bool Erfasst;
	}
	#endregion

	#region ResultUndoRedu
	//Achtung: -Struktur ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	//		   -Da StringBuilder letztendlich auch gemarshallt werden muss, 
	//				sollten prototypes Defintionen im normalen .NET CLR Typen verwendet werden
	public  struct ResultUndoRedu
	{
		/// <summary>
		/// PtrUndoRedu is the current position in the undo/redo history.
		/// </summary>
		public  bool UndoEnabled;
		public bool ReduEnabled;
		public int PtrUndoRedu;
	}
	#endregion

	#region RundstahlTabelle
	//Achtung: -Struktur ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	//		   -Da StringBuilder letztendlich auch gemarshallt werden muss, 
	//				sollten prototypes Defintionen im normalen .NET CLR Typen verwendet werden
	public struct RundstahlTabelle
	{
		public string RundstahlName;
		public double Querschnitt;
		public double Gewicht;
		public int Stift;
	}
	#endregion

	#region Stabstahl
	//Achtung: -Struktur ist exakt so an isbset.h von zenlalixToolBox ausgerichtet
	//		   -Da StringBuilder letztendlich auch gemarshallt werden muss, 
	//				sollten prototypes Defintionen im normalen .NET CLR Typen verwendet werden
	public struct Stabstahl
	{
		public string RundstahlName;
		public int Distanz;
		public int Anfang;
		public int Laenge;
		public int AnfangD;
		public int LaengeD;
		/// <summary>
		/// Bit 0 marks the bar's orientation; StabPruefung compares only bars with the same bit.
		/// </summary>
		public int Bits;
		public int StabNummer;
		/// <summary>
		/// Field order and types must stay as they are so the layout keeps matching the shared
		/// header.
		/// </summary>
		public int ElePtr;
		public int ElePtrD;
		public bool Selektiert;
	}
	#endregion
}
