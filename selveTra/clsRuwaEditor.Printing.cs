using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using norreRio;
using norviTec;

namespace selveTra
{
	/// <summary>
	/// Print pages (cm on the paper, origin at its lower left corner), printing and the RTF list.
	/// </summary>
	public partial class clsRuwaEditor : System.Windows.Forms.Form
	{
		#region Druckausgabe

		/// <summary>
		/// Builds the preview pages of one position as the print settings ask for them: sketch
		/// and bar table of the position, then the total weights of the ruwatec and of the special
		/// mats, and the page of stock mats and connection systems. MaxZeigeSeite is their count.
		/// </summary>
		private void GeneriereDruckAusgabe(Stabstahl[] stb, clsEingabeObvozo er, Kantung[] mk, int Index, string[] Bezeichnung,
			int IndexStahlGuete, bool MatteGebogen, bool ObvozoTecMatte)
		{
			vorschauSeiten.Clear();
			if (stb.Length > 0)
			{
				SortiereStabNummer(0, stb, (UrsprungVermassung % 2) != 0);
				SortiereStabNummer(1, stb, (UrsprungVermassung / 2) >= 1);
				string[] posBez = new string[0];
				int[] anzahl = new int[0];
				HoleBezeichnungen(Index, ref posBez, ref anzahl);
				if ((MitTabelle & 1) != 0)
				{
					GeneriereMattenSkizze(stb, er, mk, anzahl, posBez, IndexStahlGuete, MatteGebogen, ObvozoTecMatte);
					if (EleDruck.EleModell.Count > 0)
						vorschauSeiten.Add(new KeyValuePair<PrintPreviewPage, int>(PrintPreviewPage.MattenSkizze, 0));
				}
				if ((MitTabelle & 2) != 0)
				{
					GeneriereMattenTabelle(stb, anzahl, posBez, MatteGebogen, ObvozoTecMatte);
					vorschauSeiten.Add(new KeyValuePair<PrintPreviewPage, int>(PrintPreviewPage.MattenTabelle, 0));
				}
			}
			if ((MitTabelle & 8) != 0)
			{
				EleGewicht = GeneriereGesamtgewicht(true);
				for (int i = 0; i < EleGewicht.Length; i++)
					vorschauSeiten.Add(new KeyValuePair<PrintPreviewPage, int>(PrintPreviewPage.Gesamtgewicht, i));
				EleGewichtSpezial = GeneriereGesamtgewicht(false);
				for (int i = 0; i < EleGewichtSpezial.Length; i++)
					vorschauSeiten.Add(new KeyValuePair<PrintPreviewPage, int>(PrintPreviewPage.GesamtgewichtSpezial, i));
			}
			bool anschluesse = (MitTabelle & 4) != 0 && GetAnzahlObvozoTecMatten() <= 0 && GetAnzahlSpezialMatten() <= 0
				&& AnschlussBew.AnzahlAnschluss() + DistKorbKUFU.AnzahlDistanzkorb() + DistKorbSUNO.AnzahlDistanzkorb() + AnschlussEBEA.AnzahlAnschluss() > 0;
			if (LagMatte.AnzahlLagermatte() > 0 || anschluesse)
			{
				ZeichneLagermattenSeite(LagMatte, AnschlussBew, DistKorbKUFU, DistKorbSUNO, AnschlussEBEA);
				vorschauSeiten.Add(new KeyValuePair<PrintPreviewPage, int>(PrintPreviewPage.Lagermatten, 0));
			}
			MaxZeigeSeite = Math.Max(1, vorschauSeiten.Count);
		}

		/// <summary>
		/// Designations and counts of a position; a position without designations counts once
		/// under its name or number.
		/// </summary>
		private void HoleBezeichnungen(int Index, ref string[] PosBez, ref int[] Anzahl)
		{
			int n = PosUndo[Index].GetGesamtAnzahlBezeichnung();
			if (n == 0)
			{
				PosBez = new string[] { PosUndo[Index].MattenName.Length > 0 ? PosUndo[Index].MattenName : PosUndo[Index].NummerPosition.ToString() };
				Anzahl = new int[] { 1 };
				return;
			}
			PosBez = new string[n];
			Anzahl = new int[n];
			for (int i = 0; i < n; i++)
			{
				PosBez[i] = PosUndo[Index].GetBezeichnung(i);
				Anzahl[i] = PosUndo[Index].GetAnzahlBezeichnung(i);
			}
		}

		private Stabstahl[] HoleStaebe(int Index)
		{
			Stabstahl[] stb = new Stabstahl[0];
			PosUndo[Index].GetResult(ref stb);
			return stb;
		}

		private bool IsObvozoTecMatte(int Index)
		{
			return !PosUndo[Index].IstSpezialmatte;
		}

		private int GetAnzahlObvozoTecMatten()
		{
			int n = 0;
			for (int i = 0; i < PosUndo.Length; i++)
			{
				if (IsObvozoTecMatte(i) && HoleStaebe(i).Length > 0)
					n++;
			}
			return n;
		}

		private int GetAnzahlSpezialMatten()
		{
			int n = 0;
			for (int i = 0; i < PosUndo.Length; i++)
			{
				if (!IsObvozoTecMatte(i) && HoleStaebe(i).Length > 0)
					n++;
			}
			return n;
		}

		/// <summary>
		/// Pages listing the ruwatec (or special) positions with their pieces and weights, closed
		/// by the total of pieces and weight.
		/// </summary>
		private clsElemente[] GeneriereGesamtgewicht(bool ObvozoTecMatten)
		{
			List<clsElemente> seiten = new List<clsElemente>();
			NumberFormatInfo nfi = new CultureInfo("de-DE", false).NumberFormat;
			nfi.NumberDecimalDigits = 2;
			string font = FontFamilie[uscDrucken.GetSelectedIndex(idDruckenFont)].Name;
			double xm = (xPapier - xPlot) / 2, ym = (yPapier - yPlot) / 2;
			double x = xm + VerschiebungRand, yTitel = ym + yPlot - 2, h = 0.18, zeile = 0.35;
			clsElemente ele = null;
			double y = 0, summe = 0;
			int stueckSumme = 0;
			for (int i = 0; i < PosUndo.Length; i++)
			{
				Stabstahl[] stb = HoleStaebe(i);
				if (IsObvozoTecMatte(i) != ObvozoTecMatten || stb.Length == 0)
					continue;
				if (ele == null || y < ym + 1.6)
				{
					ele = new clsElemente();
					seiten.Add(ele);
					ZeichneKopfGewicht(ele, font, x, yTitel, h, xm, ym, ObvozoTecMatten);
					y = yTitel - 6.5;
					GewichtZeile(ele, x, y, h, "Position", "Bezeichnung", "Stück", "kg je Matte", "Gewicht kg");
					Linie(ele, x, y - zeile * 0.4, x + 14.5, y - zeile * 0.4, StiftDruckenSchwarz, 0);
					y -= zeile * 1.3;
				}
				string[] posBez = new string[0];
				int[] anzahl = new int[0];
				HoleBezeichnungen(i, ref posBez, ref anzahl);
				int stueck = 0;
				foreach (int a in anzahl)
					stueck += a;
				double gewicht = 0;
				HoleGewichtsInfo(stb, ref gewicht);
				double gesamt = Math.Truncate(gewicht * stueck * 100.0 + 0.5) / 100.0;
				GewichtZeile(ele, x, y, h, string.Join(",", posBez), PosUndo[i].MattenName, stueck.ToString(), gewicht.ToString("N", nfi), gesamt.ToString("N", nfi));
				y -= zeile;
				stueckSumme += stueck;
				summe += gesamt;
			}
			if (ele != null)
			{
				Linie(ele, x, y + zeile * 0.5, x + 14.5, y + zeile * 0.5, StiftDruckenSchwarz, 0);
				GewichtZeile(ele, x, y - zeile * 0.3, h, "Gesamt", "", stueckSumme.ToString(), "", summe.ToString("N", nfi));
			}
			return seiten.ToArray();
		}

		private void GewichtZeile(clsElemente ele, double x, double y, double h, string Pos, string Name, string Stueck, string JeMatte, string Gewicht)
		{
			ZeichneText(ele, Pos, x, y, h, 0, 0, StiftDruckenSchwarz, 0);
			ZeichneText(ele, Name, x + 4.0, y, h, 0, 0, StiftDruckenSchwarz, 0);
			ZeichneText(ele, Stueck, x + 9.0, y, h, 0, 2, StiftDruckenSchwarz, 0);
			ZeichneText(ele, JeMatte, x + 11.8, y, h, 0, 2, StiftDruckenSchwarz, 0);
			ZeichneText(ele, Gewicht, x + 14.5, y, h, 0, 2, StiftDruckenSchwarz, 0);
		}

		/// <summary>
		/// The bar table: longitudinal then cross bars by number with diameter, position, start
		/// and length (measured from the dimension origin), a second row for a double bar's second
		/// piece. Below yMin a new column starts at the top; x and y end after the last row. For
		/// the view (Drucken false) the table is scaled to the mat and drawn on the table layer.
		/// </summary>
		private void GeneriereTabelle(Stabstahl[] stb, ref double x, ref double y, double yMin, bool Drucken, clsElemente Ele)
		{
			double f = Drucken ? 1.0 : Math.Max(EingRuwa.Laenge, EingRuwa.Breite) / 1000.0 * 0.012 / 0.18;
			double h = 0.18 * f, zeile = 0.32 * f, spalte = 5.5 * f;
			int stift = Drucken ? StiftDruckenSchwarz : StiftTabelle;
			int stiftText = Drucken ? StiftDruckenSchwarz : StiftTextTabelle;
			int folie = Drucken ? 0 : FolieTabelle;
			double yOben = y;
			for (int quer = 0; quer <= 1; quer++)
			{
				List<int> liste = new List<int>();
				for (int i = 0; i < stb.Length; i++)
				{
					if ((stb[i].Bits & 1) == quer)
						liste.Add(i);
				}
				if (liste.Count == 0)
					continue;
				liste.Sort((a, b) => stb[a].StabNummer.CompareTo(stb[b].StabNummer));
				ZeichneText(Ele, quer != 0 ? "Querdrähte" : "Längsdrähte", x, y, h * 1.2, 0, 0, stiftText, folie).Unterstrichen = true;
				y -= zeile * 1.2;
				bool kopf = true;
				foreach (int i in liste)
				{
					if (y - zeile < yMin)
					{
						x += spalte;
						y = yOben;
						kopf = true;
					}
					if (kopf)
					{
						TabellenZeile(Ele, x, y, h, f, "Nr.", "ø", "Lage", "Anfang", "Länge", stiftText, folie);
						Linie(Ele, x, y - zeile * 0.35, x + 5.1 * f, y - zeile * 0.35, stift, folie);
						y -= zeile * 1.2;
						kopf = false;
					}
					bool q = quer != 0;
					TabellenZeile(Ele, x, y, h, f, stb[i].StabNummer.ToString(), stb[i].RundstahlName, BerechneDistanzUrsprung(q, stb[i].Distanz).ToString(),
						BerechneAnfangUrsprung(q, stb[i].Anfang, stb[i].Laenge).ToString(), stb[i].Laenge.ToString(), stiftText, folie);
					y -= zeile;
					if ((stb[i].Bits & 2) != 0)
					{
						TabellenZeile(Ele, x, y, h, f, "", stb[i].RundstahlName, BerechneDistanzUrsprung(q, stb[i].Distanz).ToString(),
							BerechneAnfangUrsprung(q, stb[i].AnfangD, stb[i].LaengeD).ToString(), stb[i].LaengeD.ToString(), stiftText, folie);
						y -= zeile;
					}
				}
				y -= zeile * 0.5;
			}
		}

		private void TabellenZeile(clsElemente Ele, double x, double y, double h, double f, string Nr, string Du, string Lage, string Anfang, string Laenge,
			int Stift, int Folie)
		{
			ZeichneText(Ele, Nr, x, y, h, 0, 0, Stift, Folie);
			ZeichneText(Ele, Du, x + 0.8 * f, y, h, 0, 0, Stift, Folie);
			ZeichneText(Ele, Lage, x + 2.7 * f, y, h, 0, 2, Stift, Folie);
			ZeichneText(Ele, Anfang, x + 3.9 * f, y, h, 0, 2, Stift, Folie);
			ZeichneText(Ele, Laenge, x + 5.1 * f, y, h, 0, 2, Stift, Folie);
		}

		/// <summary>
		/// The project block below the title line y: three framed columns of project data, the
		/// page number slot (tag 11, filled when printing) in the third.
		/// </summary>
		private void ZeichneProjekt(clsElemente Ele, double x, double y)
		{
			double h = 0.18, zeile = 0.45;
			double breite = xPlot - VerschiebungRand - 0.5;
			double oben = y - 0.5, unten = oben - 8 * zeile - 0.2;
			Rechteck(Ele, x, unten, x + breite, oben, 0, StiftDruckenSchwarz, 0);
			Linie(Ele, x + breite / 3, unten, x + breite / 3, oben, StiftDruckenSchwarz, 0);
			Linie(Ele, x + breite * 2 / 3, unten, x + breite * 2 / 3, oben, StiftDruckenSchwarz, 0);
			string[][] spalten = {
				new[] { "Objekt", ProjektObjekt1, "", ProjektObjekt2, "Bauteil", ProjektBauteil, "Baustelle", ProjektBaustelle,
					"Ingenieur", ProjektIngenieur1, "", ProjektIngenieur2, "", ProjektIngenieur3, "", ProjektIngenieur4 },
				new[] { "Unternehmer", ProjektUnternehmer1, "", ProjektUnternehmer2, "", ProjektUnternehmer3, "Händler", ProjektHaendler,
					"Auftrags-Nr.", ProjektAuftragsNr, "Liefertermin", ProjektLiefertermin, "Kranwagen", ProjektMitKranwagen.Length > 0 ? "ja" : "" },
				new[] { "Liste-Nr.", ProjektListeNr, "Verlegeplan-Nr.", ProjektVerlegeplan, "Datum", ProjektDatum, "Gezeichnet", ProjektGez,
					"Kontrolliert", ProjektKontr, "Seite", "" } };
			for (int s = 0; s < spalten.Length; s++)
			{
				double xs = x + breite * s / 3 + 0.15;
				for (int z = 0; z * 2 < spalten[s].Length; z++)
				{
					double yz = oben - (z + 1) * zeile;
					if (spalten[s][z * 2].Length > 0)
						ZeichneText(Ele, spalten[s][z * 2] + ":", xs, yz, h, 0, 0, StiftDruckenGrau, 0);
					clsEleText wert = ZeichneText(Ele, spalten[s][z * 2 + 1], xs + 2.3, yz, h, 0, 0, StiftDruckenSchwarz, 0);
					if (s == 2 && z * 2 + 2 == spalten[s].Length)
					{
						wert.tag = 11;
						wert.NichtDarstellen = true;
					}
				}
			}
		}

		/// <summary>
		/// Footer at the height y: a rule, the maker's name at the left and, when the print
		/// settings ask for it, the project file name at the right edge xRechts.
		/// </summary>
		private void ZeichneAnschriftUnten(double x, double y, double h, clsElemente Ele, string Datei, double xRechts, bool ObvozoTecMatte)
		{
			Linie(Ele, x, y + h * 1.6, xRechts - 0.5, y + h * 1.6, StiftDruckenGrau, 0);
			ZeichneText(Ele, ObvozoTecMatte ? "OBVOZO Drahtschweisswerk AG  -  ruwatec®" : "OBVOZO Drahtschweisswerk AG", x, y, h, 0, 0, StiftDruckenGrau, 0);
			if ((MitTabelle & 256) != 0 && !string.IsNullOrEmpty(Datei))
				ZeichneText(Ele, Datei, xRechts - 0.5, y, h, 0, 2, StiftDruckenGrau, 0);
		}

		#endregion

		#region Drucken und Export

		private clsElemente HoleVorschauSeite(KeyValuePair<PrintPreviewPage, int> Seite)
		{
			switch (Seite.Key)
			{
				case PrintPreviewPage.MattenSkizze:
					return EleDruck;
				case PrintPreviewPage.MattenTabelle:
					return EleTabelle;
				case PrintPreviewPage.Gesamtgewicht:
					return EleGewicht[Seite.Value];
				case PrintPreviewPage.GesamtgewichtSpezial:
					return EleGewichtSpezial[Seite.Value];
				default:
					return EleLagermatten;
			}
		}

		/// <summary>
		/// Prints the pages of the current position.
		/// </summary>
		private void ListeDrucken()
		{
			ZeichneDruckAusgabe();
			clsElemente[] seiten = new clsElemente[vorschauSeiten.Count];
			for (int i = 0; i < seiten.Length; i++)
				seiten[i] = HoleVorschauSeite(vorschauSeiten[i]);
			DruckeSeiten(seiten);
		}

		/// <summary>
		/// Prints sketch and table of every position, then the project pages once; the current
		/// position is restored afterwards.
		/// </summary>
		private void ListenDrucken()
		{
			int aktuell = IndexMattenUndo;
			List<clsElemente> seiten = new List<clsElemente>();
			for (int i = 0; i < PosUndo.Length; i++)
			{
				IndexMattenUndo = i;
				PosUndo[i].GetResult(ref Staebe, EingRuwa, ref MaKantung);
				GeneriereDruckAusgabe(Staebe, EingRuwa, MaKantung, i, PosUndo[i].GetBezeichnung(), PosUndo[i].IndexStahlGuete,
					PosUndo[i].MatteGebogen, IsObvozoTecMatte(i));
				foreach (KeyValuePair<PrintPreviewPage, int> seite in vorschauSeiten)
				{
					if (seite.Key == PrintPreviewPage.MattenSkizze || seite.Key == PrintPreviewPage.MattenTabelle)
						seiten.Add(HoleVorschauSeite(seite));
				}
			}
			foreach (KeyValuePair<PrintPreviewPage, int> seite in vorschauSeiten)
			{
				if (seite.Key != PrintPreviewPage.MattenSkizze && seite.Key != PrintPreviewPage.MattenTabelle)
					seiten.Add(HoleVorschauSeite(seite));
			}
			IndexMattenUndo = aktuell;
			PosUndo[aktuell].GetResult(ref Staebe, EingRuwa, ref MaKantung);
			StaebeNeu = true;
			DruckeSeiten(seiten.ToArray());
			ZeichneDruckAusgabe();
		}

		/// <summary>
		/// Numbers the pages from the project's start page on and hands them to the chosen
		/// printer with the pen colours and the print font.
		/// </summary>
		private void DruckeSeiten(clsElemente[] Seiten)
		{
			int start = RechneStartSeite();
			for (int i = 0; i < Seiten.Length; i++)
			{
				foreach (clsElement e in Seiten[i].EleModell)
				{
					if (e.tag == 11 && e is clsEleText)
					{
						((clsEleText)e).Text = (start + i).ToString();
						e.NichtDarstellen = false;
					}
				}
			}
			int[] farben = new int[tStifte.Pens.Length];
			for (int i = 0; i < farben.Length; i++)
				farben[i] = tStifte.Pens[i].Farbe;
			Drucken.DruckeSeiten(uscDrucken.GetSelectedIndex(idDruckenDruckername) + 1, HochQuerFormat, Exemplare, NameTwrDatei, Seiten, farben,
				FontFamilie[uscDrucken.GetSelectedIndex(idDruckenFont)].Name);
		}

		/// <summary>
		/// Writes the current position, or all of them, as an RTF list: project, then per
		/// position its designations and pieces, size, weight and bar table.
		/// </summary>
		private void SchreibeRTF(string Datei, bool AllePositionen)
		{
			NumberFormatInfo nfi = new CultureInfo("de-DE", false).NumberFormat;
			nfi.NumberDecimalDigits = 2;
			StringBuilder rtf = new StringBuilder();
			rtf.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs20" + "\r\n");
			rtf.Append(@"{\b\fs28 " + RtfText((MitTabelle & 32) != 0 ? "Unternehmerliste" : "Bestellliste") + @"}\par" + "\r\n");
			rtf.Append(RtfText("Objekt: " + ProjektObjekt1 + " " + ProjektObjekt2) + @"\par" + RtfText("Bauteil: " + ProjektBauteil) + @"\par\par" + "\r\n");
			int von = AllePositionen ? 0 : IndexMattenUndo;
			int bis = AllePositionen ? PosUndo.Length - 1 : IndexMattenUndo;
			for (int p = von; p <= bis; p++)
			{
				Stabstahl[] stb = new Stabstahl[0];
				clsEingabeObvozo er = new clsEingabeObvozo();
				PosUndo[p].GetResult(ref stb, er);
				SortiereStabNummer(0, stb, (UrsprungVermassung % 2) != 0);
				SortiereStabNummer(1, stb, (UrsprungVermassung / 2) >= 1);
				string[] posBez = new string[0];
				int[] anzahl = new int[0];
				HoleBezeichnungen(p, ref posBez, ref anzahl);
				double gewicht = 0;
				HoleGewichtsInfo(stb, ref gewicht);
				rtf.Append(@"{\b " + RtfText("Position " + string.Join(", ", posBez) + "  " + PosUndo[p].MattenName) + @"}\par" + "\r\n");
				for (int i = 0; i < posBez.Length; i++)
					rtf.Append(RtfText(posBez[i] + ": " + anzahl[i] + " St.") + @"\par" + "\r\n");
				rtf.Append(RtfText("Länge x Breite: " + er.Laenge + " x " + er.Breite + " mm, Stahlgüte " + HoleStahlGuete(PosUndo[p].IndexStahlGuete)
					+ ", Gewicht je Matte " + gewicht.ToString("N", nfi) + " kg") + @"\par" + "\r\n");
				rtf.Append(@"\tx800\tx1600\tx3000\tx4400\tx5800 " + RtfText("Nr.\tØ\tArt\tLage\tAnfang\tLänge") + @"\par" + "\r\n");
				for (int quer = 0; quer <= 1; quer++)
				{
					Stabstahl[] richtung = Array.FindAll(stb, s => (s.Bits & 1) == quer);
					Array.Sort(richtung, (a, b) => a.StabNummer.CompareTo(b.StabNummer));
					foreach (Stabstahl s in richtung)
					{
						rtf.Append(RtfText(s.StabNummer + "\t" + s.RundstahlName + "\t" + (quer != 0 ? "Querdraht" : "Längsdraht") + "\t" + s.Distanz
							+ "\t" + s.Anfang + "\t" + s.Laenge) + @"\par" + "\r\n");
					}
				}
				rtf.Append(@"\pard\par" + "\r\n");
			}
			rtf.Append("}");
			File.WriteAllText(Datei, rtf.ToString(), Encoding.ASCII);
		}

		/// <summary>
		/// RTF escapes: braces and backslash, tabs, and characters beyond ASCII as \uN?.
		/// </summary>
		private static string RtfText(string Text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in Text)
			{
				if (c == '\\' || c == '{' || c == '}')
					sb.Append('\\').Append(c);
				else if (c == '\t')
					sb.Append(@"\tab ");
				else if (c > 127)
					sb.Append(@"\u").Append((int)c).Append('?');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		#endregion
	}
}
