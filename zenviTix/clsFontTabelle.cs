using System;
using System.Windows.Forms;

namespace zenviTix
{
	/// <summary>
	/// Speichert die Font-Daten
	/// </summary>
	public struct TabFont
	{
		/// <summary>
		/// RegelElemente-Nummer
		/// </summary>
		public int ErrorStift;
		/// <summary>
		/// True => ist Vektor-Font
		/// </summary>
		public bool IsVektorFont;
		/// <summary>
		/// True => ist .NET-Font
		/// </summary>
		public bool IsDotNetFont;
		/// <summary>
		/// Name des Font
		/// </summary>
		public string FontName;
		/// <summary>
		/// VektorFB-Index
		/// </summary>
		public int FontNummerVFB;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public TabFont(int StiftError)
		{
			ErrorStift = StiftError;
			FontName = null;
			IsVektorFont = false;
			IsDotNetFont = false;
			FontNummerVFB = 0;
		}
	}

	/// <summary>
	/// Verwaltet die Font-Tabelle.
	/// </summary>
	public class clsFontTabelle
	{
		/// <summary>
		/// Font-Tabelle
		/// </summary>
		public TabFont[] Fonts;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public clsFontTabelle(int MaxFont)
		{
			// The table is one longer, so MaxFont itself is a valid index; MaxFont=10 gives
			// entries 0..10.
			MaxFont++;
			Fonts = new TabFont[MaxFont];
			for (int i = 0; i < MaxFont; i++)
			{
				// Each entry starts with ErrorStift -1, no name and neither font flag set.
				Fonts[i] = new TabFont(-1);
			}
		}

		/// <summary>
		/// Vektor-Font in Tabelle speichern
		/// </summary>
		/// <param name="idx">VFB-Index</param>
		/// <param name="FontName">Name des Font</param>
		/// <param name="VektorFont">True => ist Vektor-Font</param>
		/// <param name="DotNetFont">True => ist .NET-Font</param>
		public void SetFont(int idx, string FontName, bool VektorFont, bool DotNetFont)
		{
			if (VektorFont)
			{
				// If both flags are true the vector font wins, so an entry is never both.
				DotNetFont = false;
				// The name is upper-cased before the lookup. A null FontName throws here when
				// VektorFont is true.
				Fonts[idx].FontNummerVFB = Win32Support.HoleFontIndexVFB(FontName.ToUpper(), FontName.Length);
			}
			if (DotNetFont) {VektorFont = false;}
			Fonts[idx].IsVektorFont = VektorFont;
			// idx is not range-checked; outside 0..MaxFont the array access throws
			// IndexOutOfRangeException, as it does in the getters below.
			Fonts[idx].FontName = FontName;
			Fonts[idx].IsDotNetFont = DotNetFont;
		}

		/// <summary>
		/// Prüfen ob Vektor-Font
		/// </summary>
		/// <param name="idx">Font-Index</param>
		/// <returns>True => ist Vektor-Font</returns>
		public bool IstVektorFont(int idx)
		{
			return Fonts[idx].IsVektorFont;
		}
		/// <summary>
		/// Prüfen ob .NET-Font
		/// </summary>
		/// <param name="idx">Font-Index</param>
		/// <returns>True => ist .NET-Font</returns>
		public bool IstDotNetFont(int idx)
		{
			return Fonts[idx].IsDotNetFont;
		}
		/// <summary>
		/// Font-Name
		/// </summary>
		/// <param name="idx">Font-Index</param>
		/// <returns>Name des Fonts</returns>
		public string HoleFontName(int idx)
		{
			return Fonts[idx].FontName;
		}
	}
}
