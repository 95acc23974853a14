using System;
using calveLio;
using norreRio;
using norviTec;

namespace selveTra
{
	/// <summary>
	/// Drawing of the mat: the view works in metres with the origin at the mat's lower left
	/// corner; the print sketch works in centimetres on the paper and hands its origin and scale
	/// (cm per metre) to the dimension routines.
	/// </summary>
	public partial class clsRuwaEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// A bar number with its distance, for the numbering columns of the print sketch.
		/// </summary>
		public class AbstandStabNummer
		{
			public int Distanz;
			public int Nummer;
		}

		/// <summary>
		/// Texts of the six bar checks; bit k of a check result stands for text k and marking
		/// colour StiftPruefung(k+1).
		/// </summary>
		private string[] PruefungTexte = { "Stab zu kurz", "Abstand zu klein", "Überstand zu klein",
			"Stab ausserhalb der Matte", "Stab nicht im Raster", "Stab ohne Kreuzung" };

		private int[] PruefungStaebe = new int[0];

		/// <summary>
		/// Sorts the first Anzahl entries by distance, then by bar number.
		/// </summary>
		private void SortiereAbstandStabnummer(AbstandStabNummer[] asn, int Anzahl)
		{
			Array.Sort(asn, 0, Anzahl, new AbstandStabNummerVergleich());
		}

		private class AbstandStabNummerVergleich : System.Collections.Generic.IComparer<AbstandStabNummer>
		{
			public int Compare(AbstandStabNummer a, AbstandStabNummer b)
			{
				if (a.Distanz != b.Distanz)
					return a.Distanz.CompareTo(b.Distanz);
				return a.Nummer.CompareTo(b.Nummer);
			}
		}

		/// <summary>
		/// Draws the mat into EleRuwa and shows it: outline, overlaps, bars in the pen of their
		/// diameter (selected bars marked), diameters, bends, dimensions, bar table, the slab
		/// geometry and contour lines around the mat, the distance of a single selected bar and the
		/// markings of failed bar checks, each on its own layer. bIndexUndo zooms to the whole
		/// drawing (a new position or state); otherwise the zoom stays.
		/// </summary>
		private void ZeichneStaebe(Stabstahl[] stb, clsEingabeObvozo er, Kantung[] mk, bool bIndexUndo, bool WinkelAusgleich, int idxUndo)
		{
			EleRuwa = new clsElemente();
			double L = er.Laenge / 1000.0, B = er.Breite / 1000.0;
			double groesse = Math.Max(L, B);
			double hText = groesse * 0.012;

			Rechteck(EleRuwa, 0, 0, B, L, 0, StiftMatte, FolieHilfslinie);
			if (er.TragLaengs > 0)
			{
				Linie(EleRuwa, 0, er.TragLaengs / 1000.0, B, er.TragLaengs / 1000.0, StiftStoesse, FolieUebergreifung);
				ZeichneText(EleRuwa, "Ü " + er.TragLaengs, B / 2, er.TragLaengs / 2000.0, hText, 0, 4, StiftTextUe, FolieUebergreifung);
			}
			if (er.TragQuer > 0)
			{
				Linie(EleRuwa, er.TragQuer / 1000.0, 0, er.TragQuer / 1000.0, L, StiftStoesse, FolieUebergreifung);
				ZeichneText(EleRuwa, "Ü " + er.TragQuer, er.TragQuer / 2000.0, L / 2, hText, 90, 4, StiftTextUe, FolieUebergreifung);
			}

			SortiereStabNummer(0, stb, (UrsprungVermassung % 2) != 0);
			SortiereStabNummer(1, stb, (UrsprungVermassung / 2) >= 1);
			for (int i = 0; i < stb.Length; i++)
			{
				bool quer = (stb[i].Bits & 1) != 0;
				int folie = quer ? FolieQD : FolieLD;
				int stift = SucheStiftRundstahl(stb[i].RundstahlName);
				double d = stb[i].Distanz / 1000.0;
				double dd = (stb[i].Bits & 2) != 0 ? Convert.ToDouble(stb[i].RundstahlName) / 1000.0 : 0;
				clsEleLinie linie = StabLinie(EleRuwa, quer, d - dd / 2, stb[i].Anfang, stb[i].Laenge, stift, folie);
				linie.Markiert = stb[i].Selektiert;
				stb[i].ElePtr = linie.PtrArray;
				stb[i].ElePtrD = linie.PtrArray;
				if ((stb[i].Bits & 2) != 0)
				{
					linie = StabLinie(EleRuwa, quer, d + dd / 2, stb[i].AnfangD, stb[i].LaengeD, stift, folie);
					linie.Markiert = stb[i].Selektiert;
					stb[i].ElePtrD = linie.PtrArray;
				}
				if (DurchmesserAnschreiben)
				{
					double m = (stb[i].Anfang + stb[i].Laenge / 2.0) / 1000.0;
					ZeichneText(EleRuwa, stb[i].RundstahlName, quer ? m : d, quer ? d : m, hText, quer ? 0 : 90, 1, stift, folie);
				}
			}

			int[] abstPos = new int[0], abstPos2 = new int[0];
			for (int k = 0; k < mk.Length; k++)
			{
				double laenge = mk[k].Laenge != 0 ? mk[k].Laenge : (mk[k].BiegungLD ? B : L);
				string winkel = (Math.Truncate(Math.Abs(mk[k].Winkel) * 10) / 10) + "°";
				if (mk[k].BiegungLD)
				{
					Array.Resize(ref abstPos, abstPos.Length + 1);
					abstPos[abstPos.Length - 1] = Convert.ToInt32(mk[k].Distanz * 1000);
					ZeichneStriche(EleRuwa, mk[k].Anfang, mk[k].Distanz, mk[k].Anfang + laenge, mk[k].Distanz, true);
					ZeichneText(EleRuwa, winkel, -hText, mk[k].Distanz, hText, 0, 5, StiftKantungSymbol, FolieKantung);
				}
				else
				{
					Array.Resize(ref abstPos2, abstPos2.Length + 1);
					abstPos2[abstPos2.Length - 1] = Convert.ToInt32(mk[k].Distanz * 1000);
					ZeichneStriche(EleRuwa, mk[k].Distanz, mk[k].Anfang, mk[k].Distanz, mk[k].Anfang + laenge, false);
					ZeichneText(EleRuwa, winkel, mk[k].Distanz, -hText, hText, 0, 7, StiftKantungSymbol, FolieKantung);
				}
			}

			int start = EleRuwa.EleModell.Count;
			ZeichneVermassung(EleRuwa, 0, 0, 1.0, er, stb, abstPos, abstPos2, false);
			for (int k = start; k < EleRuwa.EleModell.Count; k++)
				((clsElement)EleRuwa.EleModell[k]).Folie = FolieVermassung;

			double xTab = B + groesse * 0.15, yTab = L;
			GeneriereTabelle(stb, ref xTab, ref yTab, double.MinValue, false, EleRuwa);

			foreach (clsElement e in HoleGeometrie(false).EleModell)
				EleRuwa.AddElement(e);
			foreach (clsElement e in HoleGeometrie(true).EleModell)
				EleRuwa.AddElement(e);

			int sel = SucheIndexSelektiert() - 1;
			if (sel >= 0 && sel < stb.Length)
			{
				bool quer = (stb[sel].Bits & 1) != 0;
				double d = stb[sel].Distanz / 1000.0;
				string info = "Lage " + BerechneDistanzUrsprung(quer, stb[sel].Distanz);
				if (quer)
				{
					double x = (stb[sel].Anfang + stb[sel].Laenge / 2.0) / 1000.0;
					ZeichneDistanz(x, (UrsprungVermassung / 2) >= 1 ? L : 0, x, d, info, "Nr. " + stb[sel].StabNummer);
				}
				else
				{
					double y = (stb[sel].Anfang + stb[sel].Laenge / 2.0) / 1000.0;
					ZeichneDistanz((UrsprungVermassung % 2) != 0 ? B : 0, y, d, y, info, "Nr. " + stb[sel].StabNummer);
				}
			}

			PruefungStaebe = PruefeStaebe(stb, er);
			int[] pruefStifte = { StiftPruefung1, StiftPruefung2, StiftPruefung3, StiftPruefung4, StiftPruefung5, StiftPruefung6 };
			for (int i = 0; i < stb.Length; i++)
			{
				for (int k = 0; k < pruefStifte.Length; k++)
				{
					if ((PruefungStaebe[i] & (1 << k)) == 0)
						continue;
					bool quer = (stb[i].Bits & 1) != 0;
					double r = groesse * 0.004 * (k + 1);
					double d = stb[i].Distanz / 1000.0, a = stb[i].Anfang / 1000.0, e = (stb[i].Anfang + stb[i].Laenge) / 1000.0;
					if (quer)
						Rechteck(EleRuwa, a, d, e, d, r, pruefStifte[k], FoliePruefung);
					else
						Rechteck(EleRuwa, d, a, d, e, r, pruefStifte[k], FoliePruefung);
				}
			}

			uscAnzeige.SetElemente(EleRuwa);
			if (bIndexUndo)
				uscAnzeige.SetZoomZurueck();
			else
				uscAnzeige.ZeichneNeu();
			StaebeNeu = false;

			double gewicht = 0;
			HoleGewichtsInfo(stb, ref gewicht);
			uscPositionen.SetValue(idDrahtGewicht, gewicht);
		}

		/// <summary>
		/// Checks every bar against the machine data; bit k of the result is set when check k
		/// (see PruefungTexte) fails. Longitudinal bars (Bits 0) lie across the width, cross bars
		/// (Bits 1) along the length.
		/// </summary>
		private int[] PruefeStaebe(Stabstahl[] stb, clsEingabeObvozo er)
		{
			int[] ergebnis = new int[stb.Length];
			for (int i = 0; i < stb.Length; i++)
			{
				int quer = stb[i].Bits & 1;
				int gesamt = quer != 0 ? er.Laenge : er.Breite;
				int stabMax = quer != 0 ? er.Breite : er.Laenge;
				int minLaenge = quer != 0 ? er.MinBreite : er.MinLaenge;
				int minAbstand = quer != 0 ? er.RasterMinQD : er.RasterMinLD;
				int raster = quer != 0 ? er.RasterQD : er.RasterLD;
				int ueA = quer != 0 ? er.Ueberstand1 : er.Ueberstand4;
				int minUe = quer != 0 ? er.MinUeberstandQD : er.MinUeberstandLD;
				int anfang = stb[i].Anfang, ende = stb[i].Anfang + stb[i].Laenge;

				if (stb[i].Laenge < minLaenge)
					ergebnis[i] |= 1;
				int kreuzMin = int.MaxValue, kreuzMax = int.MinValue;
				for (int j = 0; j < stb.Length; j++)
				{
					if (j == i)
						continue;
					int andereAnfang = stb[j].Anfang, andereEnde = stb[j].Anfang + stb[j].Laenge;
					if ((stb[j].Bits & 1) == quer)
					{
						if (Math.Abs(stb[j].Distanz - stb[i].Distanz) < minAbstand && anfang < andereEnde && ende > andereAnfang)
							ergebnis[i] |= 2;
					}
					else if (stb[j].Distanz >= anfang && stb[j].Distanz <= ende && stb[i].Distanz >= andereAnfang && stb[i].Distanz <= andereEnde)
					{
						kreuzMin = Math.Min(kreuzMin, stb[j].Distanz);
						kreuzMax = Math.Max(kreuzMax, stb[j].Distanz);
					}
				}
				if (kreuzMin <= kreuzMax && (kreuzMin - anfang < minUe || ende - kreuzMax < minUe))
					ergebnis[i] |= 4;
				if (anfang < 0 || ende > stabMax || stb[i].Distanz < 0 || stb[i].Distanz > gesamt)
					ergebnis[i] |= 8;
				if (raster != 0 && (stb[i].Distanz - ueA) % raster != 0)
					ergebnis[i] |= 16;
				if (kreuzMin > kreuzMax)
					ergebnis[i] |= 32;
			}
			return ergebnis;
		}

		/// <summary>
		/// Slab geometry (or, with Hoehenlinien, the contour lines) of the project around the
		/// mat, taken into mat coordinates through the mat's placement in the layout.
		/// </summary>
		private clsElemente HoleGeometrie(bool Hoehenlinien)
		{
			clsElemente ele = new clsElemente();
			double xMatte = 0, yMatte = 0, winkel = 0;
			if (RuwaDaten == null || PosUndo.Length == 0)
				return ele;
			SucheLageMatte(ref xMatte, ref yMatte, ref winkel);
			int n = Hoehenlinien ? RuwaDaten.AnzahlHoehenlinie() : RuwaDaten.AnzahlGeometrie();
			for (int i = 0; i < n; i++)
			{
				if (Hoehenlinien)
				{
					clsHoehenlinienElement he = new clsHoehenlinienElement();
					RuwaDaten.GetHoehenlinie(i, he);
					for (int k = 0; k < he.GetAnzahlElemente(); k++)
					{
						HoehenlinieObvozo h = he.GetHoehenlinienElement(k);
						clsEleLinie l = Linie(ele, h.x0, h.y0, h.x1, h.y1, StiftHoehenLinie, FolieHoehenLinie);
						InMatte(ref l.x0, ref l.y0, xMatte, yMatte, winkel);
						InMatte(ref l.x1, ref l.y1, xMatte, yMatte, winkel);
					}
					continue;
				}
				clsGeometrieElement ge = new clsGeometrieElement();
				RuwaDaten.GetGeometrie(i, ge);
				for (int k = 0; k < ge.GetAnzahlElemente(); k++)
				{
					GeometrieObvozo g = ge.GetGeometrieElement(k);
					clsElement el;
					if (!string.IsNullOrEmpty(g.txt))
						el = ZeichneText(ele, g.txt, g.x0, g.y0, g.hoe, g.wkl - winkel, g.ausr, StiftGeometrie, FolieGeometrie);
					else if (Math.Abs(g.a) > 1e-9)
					{
						double xM = 0, yM = 0, rad = 0, aw = 0, ew = 0;
						int richtung = 0;
						clsVektor2D.Ausbuchtung2Bogen(g.x0, g.y0, g.x1, g.y1, g.a, ref xM, ref yM, ref rad, ref aw, ref ew, ref richtung);
						el = ele.AddBogen(new clsEleBogen(xM, yM, rad, aw - winkel, ew - winkel));
						el.Stift = StiftGeometrie;
						el.Folie = FolieGeometrie;
					}
					else
					{
						el = Linie(ele, g.x0, g.y0, g.x1, g.y1, StiftGeometrie, FolieGeometrie);
						InMatte(ref el.x1, ref el.y1, xMatte, yMatte, winkel);
					}
					InMatte(ref el.x0, ref el.y0, xMatte, yMatte, winkel);
				}
			}
			return ele;
		}

		private static void InMatte(ref double x, ref double y, double xMatte, double yMatte, double winkel)
		{
			clsVektor2D.DrehePunktXY(-winkel, xMatte, yMatte, ref x, ref y);
			x -= xMatte;
			y -= yMatte;
		}

		/// <summary>
		/// Dimensions the bar positions of the print sketch (or, for the view, of EleRuwa): the
		/// longitudinal bars and cross bends in a chain below the mat, the cross bars and
		/// longitudinal bends in a chain left of it, each with the overall size outside. Linear
		/// writes every position measured from the dimension origin instead of the steps between
		/// them.
		/// </summary>
		private void ZeichneVermassung(clsElemente Ele, double x0, double y0, double fak, clsEingabeObvozo er, Stabstahl[] stb,
			int[] AbstPos, int[] AbstPos2, bool Linear)
		{
			bool druck = Ele != EleRuwa;
			double zerr = druck ? Zerrfaktor : 1.0;
			double groesse = Math.Max(er.Laenge, er.Breite) / 1000.0;
			double h = druck ? 0.12 : groesse * 0.012;
			double abstand = druck ? 1.1 : groesse * 0.06;
			int stiftText = druck ? StiftDruckenSchwarz : StiftTextVermassung;

			System.Collections.Generic.SortedSet<int> punkteLD = new System.Collections.Generic.SortedSet<int> { 0, er.Breite };
			System.Collections.Generic.SortedSet<int> punkteQD = new System.Collections.Generic.SortedSet<int> { 0, er.Laenge };
			foreach (Stabstahl s in stb)
			{
				if ((s.Bits & 1) != 0)
					punkteQD.Add(s.Distanz);
				else
					punkteLD.Add(s.Distanz);
			}
			foreach (int p in AbstPos)
				punkteQD.Add(p);
			foreach (int p in AbstPos2)
				punkteLD.Add(p);

			bool rechts = (UrsprungVermassung % 2) != 0, oben = (UrsprungVermassung / 2) >= 1;
			int[] ld = new int[punkteLD.Count];
			punkteLD.CopyTo(ld);
			double y = y0 - abstand;
			for (int k = 0; k + 1 < ld.Length; k++)
			{
				int wert = Linear ? (rechts ? er.Breite - ld[k] : ld[k + 1]) : ld[k + 1] - ld[k];
				ZeichneMass(Ele, x0 + ld[k] / 1000.0 * fak * zerr, y, x0 + ld[k + 1] / 1000.0 * fak * zerr, y,
					Linear ? (rechts ? ld[k] : ld[k + 1]) / 1000.0 * fak * zerr + x0 : double.NaN, wert.ToString(), h,
					druck ? StiftDruckenSchwarz : StiftVermassungLD, stiftText);
			}
			ZeichneMass(Ele, x0, y - abstand * 0.6, x0 + er.Breite / 1000.0 * fak * zerr, y - abstand * 0.6, double.NaN,
				er.Breite.ToString(), h, druck ? StiftDruckenSchwarz : StiftVermassungLD, stiftText);

			int[] qd = new int[punkteQD.Count];
			punkteQD.CopyTo(qd);
			double x = x0 - abstand * (druck ? 1.2 : 1.0);
			for (int k = 0; k + 1 < qd.Length; k++)
			{
				int wert = Linear ? (oben ? er.Laenge - qd[k] : qd[k + 1]) : qd[k + 1] - qd[k];
				ZeichneMass(Ele, x, y0 + qd[k] / 1000.0 * fak, x, y0 + qd[k + 1] / 1000.0 * fak,
					Linear ? (oben ? qd[k] : qd[k + 1]) / 1000.0 * fak + y0 : double.NaN, wert.ToString(), h,
					druck ? StiftDruckenSchwarz : StiftVermassungQD, stiftText);
			}
			ZeichneMass(Ele, x - abstand * 0.6, y0, x - abstand * 0.6, y0 + er.Laenge / 1000.0 * fak, double.NaN,
				er.Laenge.ToString(), h, druck ? StiftDruckenSchwarz : StiftVermassungQD, stiftText);
		}

		/// <summary>
		/// Position dimensions of the print sketch: the overall width above the mat and the
		/// overall length right of it, outside the bar number columns (SkS2B above, SkS1B at the
		/// right), and for every bar that does not run over the whole mat its start and length
		/// beside it.
		/// </summary>
		private void ZeichneLagenVermassung(clsElemente Ele, double x0, double y0, double fak, clsEingabeObvozo er, Stabstahl[] stb,
			double SkS1B, double SkS2B)
		{
			double h = 0.12;
			double b = er.Breite / 1000.0 * fak * Zerrfaktor, l = er.Laenge / 1000.0 * fak;
			ZeichneMass(Ele, x0, y0 + l + SkS2B + 0.5, x0 + b, y0 + l + SkS2B + 0.5, double.NaN, er.Breite.ToString(), h, StiftDruckenSchwarz, StiftDruckenSchwarz);
			ZeichneMass(Ele, x0 + b + SkS1B + 0.5, y0, x0 + b + SkS1B + 0.5, y0 + l, double.NaN, er.Laenge.ToString(), h, StiftDruckenSchwarz, StiftDruckenSchwarz);
			double versatz = 0.15;
			foreach (Stabstahl s in stb)
			{
				bool quer = (s.Bits & 1) != 0;
				int voll = quer ? er.Breite : er.Laenge;
				if (s.Anfang == 0 && s.Laenge == voll)
					continue;
				double d = s.Distanz / 1000.0 * fak, a = s.Anfang / 1000.0 * fak, e = (s.Anfang + s.Laenge) / 1000.0 * fak;
				int vorn = BerechneAnfangUrsprung(quer, s.Anfang, s.Laenge);
				if (quer)
				{
					if (vorn > 0)
						ZeichneMass(Ele, x0 + ((UrsprungVermassung % 2) != 0 ? e * Zerrfaktor : 0), y0 + d + versatz,
							x0 + ((UrsprungVermassung % 2) != 0 ? b : a * Zerrfaktor), y0 + d + versatz, double.NaN, vorn.ToString(), h * 0.8, StiftDruckenGrau, StiftDruckenSchwarz);
					ZeichneMass(Ele, x0 + a * Zerrfaktor, y0 + d - versatz, x0 + e * Zerrfaktor, y0 + d - versatz, double.NaN, s.Laenge.ToString(), h * 0.8, StiftDruckenGrau, StiftDruckenSchwarz);
				}
				else
				{
					if (vorn > 0)
						ZeichneMass(Ele, x0 + d * Zerrfaktor - versatz, y0 + ((UrsprungVermassung / 2) >= 1 ? e : 0),
							x0 + d * Zerrfaktor - versatz, y0 + ((UrsprungVermassung / 2) >= 1 ? l : a), double.NaN, vorn.ToString(), h * 0.8, StiftDruckenGrau, StiftDruckenSchwarz);
					ZeichneMass(Ele, x0 + d * Zerrfaktor + versatz, y0 + a, x0 + d * Zerrfaktor + versatz, y0 + e, double.NaN, s.Laenge.ToString(), h * 0.8, StiftDruckenGrau, StiftDruckenSchwarz);
				}
			}
		}

		/// <summary>
		/// A dimension line from A to E with slanted ticks at both ends and its text over the
		/// middle; with a given Textpos (along the line) the text stands there across the line,
		/// as in running dimensions.
		/// </summary>
		private void ZeichneMass(clsElemente Ele, double xA, double yA, double xE, double yE, double Textpos, string Wert, double h,
			int Stift, int StiftText)
		{
			if (Math.Abs(xE - xA) < 1e-9 && Math.Abs(yE - yA) < 1e-9)
				return;
			bool senkrecht = Math.Abs(xE - xA) < 1e-9;
			Linie(Ele, xA, yA, xE, yE, Stift, 0);
			double t = h * 0.4;
			Linie(Ele, xA - t, yA - t, xA + t, yA + t, Stift, 0);
			Linie(Ele, xE - t, yE - t, xE + t, yE + t, Stift, 0);
			if (double.IsNaN(Textpos))
			{
				if (senkrecht)
					ZeichneText(Ele, Wert, xA - h * 0.3, (yA + yE) / 2, h, 90, 1, StiftText, 0);
				else
					ZeichneText(Ele, Wert, (xA + xE) / 2, yA + h * 0.3, h, 0, 1, StiftText, 0);
			}
			else if (senkrecht)
				ZeichneText(Ele, Wert, xA - h * 0.3, Textpos, h, 0, 5, StiftText, 0);
			else
				ZeichneText(Ele, Wert, Textpos, yA + h * 0.3, h, 90, 3, StiftText, 0);
		}

		/// <summary>
		/// A bend line drawn dashed from (x0, y0) to (x1, y1); Waagerecht steps along x, else
		/// along y.
		/// </summary>
		private void ZeichneStriche(clsElemente Ele, double x0, double y0, double x1, double y1, bool Waagerecht)
		{
			bool druck = Ele != EleRuwa;
			double von = Waagerecht ? Math.Min(x0, x1) : Math.Min(y0, y1);
			double bis = Waagerecht ? Math.Max(x0, x1) : Math.Max(y0, y1);
			double strich = druck ? 0.2 : (bis - von) / 40.0;
			if (strich <= 0)
				return;
			for (double p = von; p < bis; p += strich * 1.5)
			{
				double q = Math.Min(p + strich, bis);
				if (Waagerecht)
					Linie(Ele, p, y0, q, y1, druck ? StiftDruckenSchwarz : StiftKantung, FolieKantung);
				else
					Linie(Ele, x0, p, x1, q, druck ? StiftDruckenSchwarz : StiftKantung, FolieKantung);
			}
		}

		/// <summary>
		/// A small circle at (x, y), turned by alpha about (x0, y0) (bend symbol).
		/// </summary>
		private void ZeichneKreis(clsElemente Ele, double x, double y, double r, double x0, double y0, double alpha)
		{
			clsVektor2D.DrehePunktXY(alpha, x0, y0, ref x, ref y);
			clsEleKreis kreis = Ele.AddKreis(new clsEleKreis(x, y, r));
			kreis.Stift = Ele != EleRuwa ? StiftDruckenSchwarz : StiftKantungSymbol;
			kreis.Folie = FolieKantung;
		}

		/// <summary>
		/// An arrow head into the print sketch with its tip at (x, y), pointing towards Winkel.
		/// </summary>
		private void ZeichnePfeil(double x, double y, double Winkel, int Stift)
		{
			for (int seite = -1; seite <= 1; seite += 2)
			{
				double xe = x - 0.15, ye = y + seite * 0.05;
				clsVektor2D.DrehePunktXY(Winkel, x, y, ref xe, ref ye);
				Linie(EleDruck, x, y, xe, ye, Stift, 0);
			}
		}

		private clsEleLinie StabLinie(clsElemente Ele, bool Quer, double d, int Anfang, int Laenge, int Stift, int Folie)
		{
			double a = Anfang / 1000.0, e = (Anfang + Laenge) / 1000.0;
			return Quer ? Linie(Ele, a, d, e, d, Stift, Folie) : Linie(Ele, d, a, d, e, Stift, Folie);
		}

		private clsEleLinie Linie(clsElemente Ele, double x0, double y0, double x1, double y1, int Stift, int Folie)
		{
			clsEleLinie l = Ele.AddLinie(new clsEleLinie(x0, y0, x1, y1));
			l.Stift = Stift;
			l.Folie = Folie;
			return l;
		}

		/// <summary>
		/// The rectangle (x0, y0)-(x1, y1) widened by Rand on every side.
		/// </summary>
		private void Rechteck(clsElemente Ele, double x0, double y0, double x1, double y1, double Rand, int Stift, int Folie)
		{
			x0 -= Rand; y0 -= Rand; x1 += Rand; y1 += Rand;
			Linie(Ele, x0, y0, x1, y0, Stift, Folie);
			Linie(Ele, x1, y0, x1, y1, Stift, Folie);
			Linie(Ele, x1, y1, x0, y1, Stift, Folie);
			Linie(Ele, x0, y1, x0, y0, Stift, Folie);
		}

		private clsEleText ZeichneText(clsElemente Ele, string Inhalt, double x, double y, double Hoehe, double Winkel, int Ausrichtung, int Stift, int Folie)
		{
			clsEleText t = Ele.AddText(new clsEleText(x, y, Hoehe, Inhalt));
			t.Winkel = Winkel;
			t.Ausrichtung = Ausrichtung;
			t.Fontnummer = Ele != EleRuwa ? 1 : 0;
			t.Stift = Stift;
			t.StiftHintergrund = Stift;
			t.Folie = Folie;
			return t;
		}
	}
}
