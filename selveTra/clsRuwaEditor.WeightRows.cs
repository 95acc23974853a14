/*
 * Lays out rows of a printed weight list by appending text elements to a caller-supplied element
 * collection, one row per matching entry. Each Suche method walks one kind of record collection,
 * picks entries by name, height or prefix, and writes position, name, size, count and weight
 * columns at fixed x offsets from xP. Rows stack downward: the caller's yP is passed by ref and
 * lowered by 0.300 per row, so consecutive calls continue where the last one stopped. Most methods
 * set each printed entry's Erfasst flag and store it back, which lets a later call in rest mode
 * pick up only what is still unlisted. ZeichneKopfGewicht draws the list's header.
 */
using System;
using System.Windows.Forms;
using norviTec;
using zenviTix;
using calveLio;
using norreRio;
using drariBex;

namespace selveTra
{
	public partial class clsRuwaEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Prints entries whose name equals Info, or, when Info is empty, every entry not yet
		/// flagged as Erfasst. With an empty Info, an entry whose own name is empty also matches by
		/// name, whatever its flag. Each match gets a "Pos." header line followed by one sub-row
		/// per size with a positive count.
		/// </summary>
		private void SucheEBEA(string Info, clsAnschlussEBEA ebea, double xP, ref double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			clsEleText TxEl = null;
			int Anz = ebea.AnzahlAnschluss();
			for (int i = 0;i < Anz;i++)
			{
				bool IstRest = false;
				AnschlusssystemEBEA A = ebea.GetAnschluss(i);
				// Rest mode: an empty Info means list whatever earlier calls have not already
				// listed.
				if ((Info.Length == 0) && (!A.Erfasst))
				{
					IstRest = true;
				}
				if ((A.NameAnschluss == Info) || (IstRest))
				{
					// The record is changed locally and then stored back at index i, so the flag
					// is visible to later rest-mode calls on the same collection.
					A.Erfasst = true;
					ebea.SetAnschluss(i, A);
					TxEl = EleF.AddText();
					TxEl.Text = "Pos. " + A.NameAnschluss.ToString();
					TxEl.x0 = xP;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					bool IstText = false;
					// The first size row is printed at the header's own yP, sharing its line,
					// because yP is lowered only after each sub-row. Example: counts 80=2 and
					// 250=1 put the header and the 80 row at y, the 250 row at y-0.3, and leave yP
					// at y-0.6.
					if (A.Anzahl80 > 0)
					{
						IstText = true;
						PrintZeileEBEA("80", A.Anzahl80, A.Gewicht80, xP, yP, EleF, Hoe, nfi);
						yP -= 0.300;
					}
					if (A.Anzahl125 > 0)
					{
						IstText = true;
						PrintZeileEBEA("125", A.Anzahl125, A.Gewicht125, xP, yP, EleF, Hoe, nfi);
						yP -= 0.300;
					}
					if (A.Anzahl250 > 0)
					{
						IstText = true;
						PrintZeileEBEA("250", A.Anzahl250, A.Gewicht250, xP, yP, EleF, Hoe, nfi);
						yP -= 0.300;
					}
					// With no size counts the header still takes one line, so the next entry does
					// not overwrite it.
					if (!IstText)
					{
						yP -= 0.300;
					}
				}
			}
		}

		/// <summary>
		/// Writes one size sub-row: size label at xP+1.3, count at xP+3.40 and weight at xP+5.23.
		/// yP is taken by value, so the caller moves to the next line itself.
		/// </summary>
		private void PrintZeileEBEA(string sTyp, int Anzahl, double Gew, double xP, double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			clsEleText TxEl = null;
			TxEl = EleF.AddText();
			TxEl.Text = sTyp.ToString();
			TxEl.x0 = xP + 1.3;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			TxEl.Ausrichtung = 0;
			TxEl = EleF.AddText();
			TxEl.Text = Anzahl.ToString();
			TxEl.x0 = xP + 3.40;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			// Numeric columns use Ausrichtung 2, while label columns use 0.
			TxEl.Ausrichtung = 2;
			TxEl = EleF.AddText();
			// The "N" format adds group separators and uses nfi's decimal digits and separators;
			// with nfi set to '.' groups, ',' decimals and 2 digits, 1234.5 prints as "1.234,50".
			TxEl.Text = Gew.ToString("N", nfi);
			TxEl.x0 = xP + 5.23;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			TxEl.Ausrichtung = 2;
		}

		/// <summary>
		/// Writes exactly one row for a single record and always advances yP by one line. Unlike
		/// the other methods it filters nothing and sets no Erfasst flag.
		/// </summary>
		private void SucheLagermatte(Lagermatte m, double xP, ref double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			clsEleText TxEl = null;
			TxEl = EleF.AddText();
			// A non-empty PosBezeichnung replaces the numeric Position as the row label.
			if (m.PosBezeichnung.Length > 0)
			{
				TxEl.Text = m.PosBezeichnung.ToString();
			}
			else
			{
				TxEl.Text = m.Position.ToString();
			}
			TxEl.x0 = xP;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			TxEl.Ausrichtung = 0;
			TxEl = EleF.AddText();
			TxEl.Text = m.NameMatte.ToString();
			TxEl.x0 = xP + 1.3;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			TxEl.Ausrichtung = 0;
			// Length and width are scaled by 1000 and rounded to whole numbers, so 2.45 prints as
			// 2450. Convert.ToInt32 rounds halves to the even neighbour.
			int iL = Convert.ToInt32(m.Laenge * 1000.00);
			TxEl = EleF.AddText();
			TxEl.Text = iL.ToString();
			TxEl.x0 = xP + 2.7;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			TxEl.Ausrichtung = 0;
			iL = Convert.ToInt32(m.Breite * 1000.00);
			TxEl = EleF.AddText();
			TxEl.Text = iL.ToString();
			TxEl.x0 = xP + 3.80;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			TxEl.Ausrichtung = 0;
			TxEl = EleF.AddText();
			TxEl.Text = m.Anzahl.ToString();
			TxEl.x0 = xP + 5.65;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			TxEl.Ausrichtung = 2;
			// The weight column shows the total for the row, unit weight times count: 12.5 with
			// Anzahl 4 prints 50 in "N" format.
			double gResult = m.Gewicht * m.Anzahl;
			TxEl = EleF.AddText();
			TxEl.Text = gResult.ToString("N", nfi);
			TxEl.x0 = xP + 7.2;
			TxEl.y0 = yP;
			TxEl.Texthoehe = Hoe;
			TxEl.Fontnummer = 1;
			TxEl.Stift = this.StiftDruckenSchwarz;
			TxEl.StiftHintergrund = TxEl.Stift;
			TxEl.Winkel = 0;
			TxEl.Ausrichtung = 2;
			yP -= 0.300;
		}

		/// <summary>
		/// Prints entries whose Hoehe equals Typ, or, when Typ is 0, every entry not yet flagged as
		/// Erfasst. In that case an entry with Hoehe 0 also matches regardless of its flag. Each
		/// match takes one row and is flagged and stored back.
		/// </summary>
		private void SucheKUFU(int Typ, clsDistanzkorbKUFU DKorbK, double xP, ref double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			clsEleText TxEl = null;
			int Anz = DKorbK.AnzahlDistanzkorb();
			for (int i = 0;i < Anz;i++)
			{
				bool IstRest = false;
				Distanzkorb D = DKorbK.GetDistanzkorb(i);
				if ((Typ == 0) && (!D.Erfasst))
				{
					IstRest = true;
				}
				if ((D.Hoehe == Typ) || (IstRest))
				{
					D.Erfasst = true;
					DKorbK.SetDistanzkorb(i, D);
					TxEl = EleF.AddText();
					// IsNullOrEmpty makes a missing or empty designation fall back to the numeric
					// Position.
					TxEl.Text = string.IsNullOrEmpty(D.PositionsBezeichnung) ? D.Position.ToString() : D.PositionsBezeichnung;
					TxEl.x0 = xP;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = D.Hoehe.ToString();
					TxEl.x0 = xP + 1.30;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = D.Anzahl.ToString();
					TxEl.x0 = xP + 3.40;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					TxEl = EleF.AddText();
					TxEl.Text = D.Gewicht.ToString("N", nfi);
					TxEl.x0 = xP + 5.23;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					yP -= 0.300;
				}
			}
		}

		/// <summary>
		/// Same selection, flagging and column layout as SucheKUFU, applied to the other record
		/// collection type.
		/// </summary>
		private void SucheSUNO(int Typ, clsDistanzkorbSUNO DKorbS, double xP, ref double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			clsEleText TxEl = null;
			int Anz = DKorbS.AnzahlDistanzkorb();
			for (int i = 0;i < Anz;i++)
			{
				bool IstRest = false;
				Distanzkorb D = DKorbS.GetDistanzkorb(i);
				if ((Typ == 0) && (!D.Erfasst))
				{
					IstRest = true;
				}
				if ((D.Hoehe == Typ) || (IstRest))
				{
					D.Erfasst = true;
					DKorbS.SetDistanzkorb(i, D);
					TxEl = EleF.AddText();
					TxEl.Text = string.IsNullOrEmpty(D.PositionsBezeichnung) ? D.Position.ToString() : D.PositionsBezeichnung;
					TxEl.x0 = xP;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = D.Hoehe.ToString();
					TxEl.x0 = xP + 1.30;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = D.Anzahl.ToString();
					TxEl.x0 = xP + 3.40;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					TxEl = EleF.AddText();
					TxEl.Text = D.Gewicht.ToString("N", nfi);
					TxEl.x0 = xP + 5.23;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					yP -= 0.300;
				}
			}
		}
		/// <summary>
		/// Lists entries whose name starts with Info and that are not yet flagged; an empty Info
		/// matches every unflagged entry, since every string starts with "". It uses the wider
		/// layout with a bend column, so count and weight sit at xP+4.7 and xP+6.53.
		/// </summary>
		private void SucheForwaSystemErfasst(string Info, clsAnschluss ASys, double xP, ref double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			clsEleText TxEl = null;
			int Anz = ASys.AnzahlAnschluss();
			for (int i = 0;i < Anz;i++)
			{
				Anschlusssystem A = ASys.GetAnschluss(i);
				// The Erfasst check keeps an entry from printing twice when several prefixes
				// overlap, for example "A" and "AB".
				if (A.NameAnschluss.StartsWith(Info) && (!A.Erfasst))
				{
					A.Erfasst = true;
					ASys.SetAnschluss(i, A);
					TxEl = EleF.AddText();
					// This variant labels the row with the numeric Position only and never uses a
					// designation text.
					TxEl.Text = A.Position.ToString();
					TxEl.x0 = xP;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = A.NameAnschluss.ToString();
					TxEl.x0 = xP + 1.3;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					// The bend column at xP+2.8 stays blank when Biegung is 0 or less. The count
					// and weight columns keep their fixed positions either way.
					if (A.Biegung > 0)
					{
						TxEl = EleF.AddText();
						TxEl.Text = A.Biegung.ToString();
						TxEl.x0 = xP + 2.8;
						TxEl.y0 = yP;
						TxEl.Texthoehe = Hoe;
						TxEl.Fontnummer = 1;
						TxEl.Stift = this.StiftDruckenSchwarz;
						TxEl.StiftHintergrund = TxEl.Stift;
						TxEl.Winkel = 0;
						TxEl.Ausrichtung = 0;
					}
					TxEl = EleF.AddText();
					TxEl.Text = A.Anzahl.ToString();
					TxEl.x0 = xP + 4.7;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					TxEl = EleF.AddText();
					TxEl.Text = A.Gewicht.ToString("N", nfi);
					TxEl.x0 = xP + 6.53;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					yP -= 0.300;
				}
			}
		}
		/// <summary>
		/// Prefix and flag selection as in SucheForwaSystemErfasst, but with the narrower layout of
		/// SucheForwaKoerbe: no bend column, count at xP+3.4, weight at xP+5.23, and a designation
		/// label that falls back to Position.
		/// </summary>
		private void SucheForwaKoerbeErfasst(string Info, clsAnschluss ASys, double xP, ref double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			clsEleText TxEl = null;
			int Anz = ASys.AnzahlAnschluss();
			for (int i = 0;i < Anz;i++)
			{
				Anschlusssystem A = ASys.GetAnschluss(i);
				if (A.NameAnschluss.StartsWith(Info) && (!A.Erfasst))
				{
					A.Erfasst = true;
					ASys.SetAnschluss(i, A);
					TxEl = EleF.AddText();
					TxEl.Text = (string.IsNullOrEmpty(A.PositionsBezeichnung) ? A.Position.ToString() : A.PositionsBezeichnung);
					TxEl.x0 = xP;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = A.NameAnschluss.ToString();
					TxEl.x0 = xP + 1.3;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = A.Anzahl.ToString();
					TxEl.x0 = xP + 3.4;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					TxEl = EleF.AddText();
					TxEl.Text = A.Gewicht.ToString("N", nfi);
					TxEl.x0 = xP + 5.23;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					yP -= 0.300;
				}
			}
		}
		/// <summary>
		/// Lists every entry whose name equals Info exactly, whether or not it is already flagged,
		/// so an entry can print again if this is called twice with the same name. Matches are
		/// still flagged, which keeps them out of later rest-mode listings.
		/// </summary>
		private void SucheForwaKoerbe(string Info, clsAnschluss ASys, double xP, ref double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			// The collection is sorted in place before the scan, so rows come out in that order.
			// Indices used by later calls refer to the sorted order.
			ASys.SortAlphaNumeric();
			clsEleText TxEl = null;
			int Anz = ASys.AnzahlAnschluss();
			for (int i = 0;i < Anz;i++)
			{
				Anschlusssystem A = ASys.GetAnschluss(i);
				if (A.NameAnschluss == Info)
				{
					A.Erfasst = true;
					ASys.SetAnschluss(i, A);
					TxEl = EleF.AddText();
					TxEl.Text = string.IsNullOrEmpty(A.PositionsBezeichnung) ? A.Position.ToString() : A.PositionsBezeichnung;
					TxEl.x0 = xP;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					// The name column prints Info itself, which equals the entry name because of
					// the exact-match test.
					TxEl.Text = Info.ToString();
					TxEl.x0 = xP + 1.3;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = A.Anzahl.ToString();
					TxEl.x0 = xP + 3.40;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					TxEl = EleF.AddText();
					TxEl.Text = A.Gewicht.ToString("N", nfi);
					TxEl.x0 = xP + 5.23;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					yP -= 0.300;
				}
			}
		}
		/// <summary>
		/// Exact-name counterpart of SucheForwaSystemErfasst: sorts in place, matches regardless of
		/// the flag, and uses the wide layout with the optional bend column.
		/// </summary>
		private void SucheForwaSystem(string Info, clsAnschluss ASys, double xP, ref double yP, clsElemente EleF, double Hoe, System.Globalization.NumberFormatInfo nfi)
		{
			ASys.SortAlphaNumeric();
			clsEleText TxEl = null;
			int Anz = ASys.AnzahlAnschluss();
			for (int i = 0;i < Anz;i++)
			{
				Anschlusssystem A = ASys.GetAnschluss(i);
				if (A.NameAnschluss == Info)
				{
					A.Erfasst = true;
					ASys.SetAnschluss(i, A);
					TxEl = EleF.AddText();
					TxEl.Text = string.IsNullOrEmpty(A.PositionsBezeichnung) ? A.Position.ToString() : A.PositionsBezeichnung;
					TxEl.x0 = xP;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					TxEl = EleF.AddText();
					TxEl.Text = Info.ToString();
					TxEl.x0 = xP + 1.3;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 0;
					if (A.Biegung > 0)
					{
						TxEl = EleF.AddText();
						TxEl.Text = A.Biegung.ToString();
						TxEl.x0 = xP + 2.8;
						TxEl.y0 = yP;
						TxEl.Texthoehe = Hoe;
						TxEl.Fontnummer = 1;
						TxEl.Stift = this.StiftDruckenSchwarz;
						TxEl.StiftHintergrund = TxEl.Stift;
						TxEl.Winkel = 0;
						TxEl.Ausrichtung = 0;
					}
					TxEl = EleF.AddText();
					TxEl.Text = A.Anzahl.ToString();
					TxEl.x0 = xP + 4.7;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					TxEl = EleF.AddText();
					TxEl.Text = A.Gewicht.ToString("N", nfi);
					TxEl.x0 = xP + 6.53;
					TxEl.y0 = yP;
					TxEl.Texthoehe = Hoe;
					TxEl.Fontnummer = 1;
					TxEl.Stift = this.StiftDruckenSchwarz;
					TxEl.StiftHintergrund = TxEl.Stift;
					TxEl.Winkel = 0;
					TxEl.Ausrichtung = 2;
					yP -= 0.300;
				}
			}
		}
		/// <summary>
		/// Draws the header of the weight list: a title at (x, y), then a subtitle on the same line
		/// directly after it, then the project block and the bottom caption.
		/// </summary>
		private void ZeichneKopfGewicht(clsElemente EleGew, string FontName, double x, double y, double HoeText, double xOff, double yOff, bool ObvozoTecMatte)
		{
			clsEleText TxEl = null;
			TxEl = EleGew.AddText();
			// Bit 32 of MitTabelle chooses between the two title texts; other bits do not matter
			// here.
			if ((MitTabelle & 32) != 0)
			{
				TxEl.Text = "Unternehmerliste";
			}
			else
			{
				TxEl.Text = "Bestellliste";
			}
			TxEl.x0 = x;
			TxEl.y0 = y;
			TxEl.Fontnummer = 1;
			TxEl.Stift = StiftDruckenBlau;
			TxEl.Texthoehe = 0.35;
			// The title's width is measured with the same 0.35 height so the subtitle can start
			// just past it. The font name is passed with a trailing "\0".
			double dbl = RechneFontLaenge(TxEl.Text, TxEl.Text.Length, 0.35, 1, FontName + "\0", 400, 0);
			TxEl = EleGew.AddText();
			if (ObvozoTecMatte)
			{
				TxEl.Text = "ruwatec® das clevere Bewehrungssystem  (Gewicht)";
			}
			else
			{
				TxEl.Text = "Spezialmatte von Obvozo  (Gewicht)";
			}
			// The subtitle starts 0.8 after the measured title width: a title 3.1 wide at x puts
			// the subtitle at x+3.9.
			TxEl.x0 = x + dbl + 0.8;
			TxEl.y0 = y;
			TxEl.Fontnummer = 1;
			TxEl.Stift = StiftDruckenGrau;
			TxEl.Texthoehe = 0.35;
			ZeichneProjekt(EleGew, x, y);
			// The bottom caption is placed 0.8 above yOff, and its x position adds xPlot to the
			// given offset.
			ZeichneAnschriftUnten(x, yOff + 0.8, 0.215, EleGew, NameTwrDatei, xOff + xPlot, ObvozoTecMatte);
			return;
		}
	}
}
