using System;
using System.Drawing;
using System.Windows.Forms;
using calveLio;
using norreRio;
using norviTec;
using selveTra.EditorUtils;

namespace selveTra
{
	/// <summary>
	/// Bar editing: selection in the view, the edit buttons, cutting, and the generation of the
	/// mesh from pitch, diameter and overhangs (all lengths in mm).
	/// </summary>
	public partial class clsRuwaEditor : System.Windows.Forms.Form
	{
		#region Stäbe bearbeiten

		/// <summary>
		/// 1-based index of the selected bar, 0 when none or more than one bar is selected.
		/// </summary>
		private int SucheIndexSelektiert()
		{
			int index = 0;
			for (int i = 0; i < Staebe.Length; i++)
			{
				if (Staebe[i].Selektiert)
				{
					if (index != 0)
						return 0;
					index = i + 1;
				}
			}
			return index;
		}

		/// <summary>
		/// Gives every selected bar the diameter Wert if it is one of the table; true when a bar
		/// changed.
		/// </summary>
		private bool StaebeDurchmesserNeu(string Wert)
		{
			bool neu = false;
			if (Wert != Rundstahl[SucheNameRundstahl(Wert)].RundstahlName)
				return false;
			for (int i = 0; i < Staebe.Length; i++)
			{
				if (Staebe[i].Selektiert && Staebe[i].RundstahlName != Wert)
				{
					Staebe[i].RundstahlName = Wert;
					neu = true;
				}
			}
			return neu;
		}

		private bool LoescheSelektierteStaebe()
		{
			int n = 0;
			for (int i = 0; i < Staebe.Length; i++)
			{
				if (!Staebe[i].Selektiert)
					Staebe[n++] = Staebe[i];
			}
			bool geloescht = n != Staebe.Length;
			Array.Resize(ref Staebe, n);
			SetBearbeitenDisabled(0);
			return geloescht;
		}

		/// <summary>
		/// Writes the values of the single selected bar into the edit list, in the coordinates of
		/// the chosen dimension origin.
		/// </summary>
		private void ZeigeSelektierteStaebe()
		{
			int i = SucheIndexSelektiert();
			if (i > 0)
			{
				i -= 1;
				bool quer = (Staebe[i].Bits & 1) != 0;
				uscBearbeiten.SetSelectedIndex(idBearbeitenDurchmesser, (short)SucheNameRundstahl(Staebe[i].RundstahlName));
				uscBearbeiten.SetValue(idBearbeitenDistanz, BerechneDistanzUrsprung(quer, Staebe[i].Distanz));
				uscBearbeiten.SetValue(idBearbeitenLaenge, Staebe[i].Laenge);
				uscBearbeiten.SetValue(idBearbeitenAnfang, BerechneAnfangUrsprung(quer, Staebe[i].Anfang, Staebe[i].Laenge));
				SetBearbeitenDisabled(1);
			}
			else
			{
				SetBearbeitenDisabled(0);
			}
		}

		private void uscBearbeiten_ButtonClickedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEvent e)
		{
			try
			{
				bool neu = false;
				switch (e.id)
				{
					case idBearbeitenStabKopieren:
						neu = KopiereStab();
						break;
					case idBearbeitenStabLoeschen:
						neu = LoescheSelektierteStaebe();
						break;
					case idBearbeitenStabGleich:
						neu = RichteStaebeAus(true);
						break;
					case idBearbeitenStabBuendig:
						neu = RichteStaebeAus(false);
						break;
					case idBearbeitenMarkieren:
					{
						bool alle = !Array.Exists(Staebe, s => s.Selektiert);
						for (int i = 0; i < Staebe.Length; i++)
							Staebe[i].Selektiert = alle;
						PosUndo[IndexMattenUndo].SetStaebe(Staebe);
						ZeichneStaebe(Staebe, EingRuwa, MaKantung, false, false, IndexMattenUndo);
						ZeigeSelektierteStaebe();
						break;
					}
					case idBearbeitenSchneiden:
						FlagSchneiden = 1;
						InitSchneiden();
						break;
					case idBearbeitenSchneidenKante:
						FlagSchneiden = 2;
						AlleElementeDeMarkieren();
						uscAnzeige.SetMausElemente();
						tFolie.Folie[FolieGeometrie].Ausgeblendet = false;
						uscDarstellung.SetValue(idDarstellungGeometrie, true);
						ZeichneStaebe(Staebe, EingRuwa, MaKantung, false, false, IndexMattenUndo);
						break;
					case idBearbeitenSchneidenKreis:
						FlagSchneiden = 3;
						InitSchneidenKreis();
						break;
					case idBearbeitenStabDuplizieren:
						neu = DupliziereStab();
						break;
				}
				if (neu)
					ZeichneStaebeNeu();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies the selected bar to the next free place above it: the next free raster point,
		/// or the middle of the next free range. The copy becomes the selected bar.
		/// </summary>
		private bool KopiereStab()
		{
			int i = SucheIndexSelektiert();
			if (i <= 0)
				return false;
			i -= 1;
			int quer = Staebe[i].Bits & 1;
			int raster = quer != 0 ? EingRuwa.RasterQD : EingRuwa.RasterLD;
			int minAbstand = quer != 0 ? EingRuwa.RasterMinQD : EingRuwa.RasterMinLD;
			int ueA = quer != 0 ? EingRuwa.Ueberstand1 : EingRuwa.Ueberstand4;
			int gesamt = quer != 0 ? EingRuwa.Laenge : EingRuwa.Breite;
			int ueB = quer != 0 ? EingRuwa.Ueberstand2 : EingRuwa.Ueberstand3;
			int distanz;
			if (raster != 0)
			{
				int ix = SuchePunkte(quer, i, raster, ueA, gesamt - ueB, gesamt);
				if (ix <= 0)
					return false;
				distanz = SuchePunktPlus(Staebe[i].Distanz, ix, 1);
			}
			else
			{
				int ix = SucheBereiche(quer, i, minAbstand, ueA, gesamt - ueB, gesamt);
				if (ix <= 0)
					return false;
				distanz = SucheBereichPlusNeu(Staebe[i].Distanz, ix);
			}
			Array.Resize(ref Staebe, Staebe.Length + 1);
			Staebe[Staebe.Length - 1] = Staebe[i];
			Staebe[Staebe.Length - 1].Distanz = distanz;
			Staebe[i].Selektiert = false;
			ZeigeSelektierteStaebe();
			return true;
		}

		/// <summary>
		/// Works on the selected bars of the first selected bar's direction. Gleich gives them the
		/// length of the longest one, kept at the start (1, below/left), at the end (2, above/right)
		/// or centred (3). Bündig lines up their starts (1) and/or ends (2) with the outermost one.
		/// </summary>
		private bool RichteStaebeAus(bool Gleich)
		{
			int erster = Array.FindIndex(Staebe, s => s.Selektiert);
			if (erster < 0)
				return false;
			int quer = Staebe[erster].Bits & 1;
			int seite;
			if (Gleich)
				seite = quer != 0 ? StabBearbeiten.ZeigeGleicheLaengeQD() : StabBearbeiten.ZeigeGleicheLaengeLD();
			else
				seite = quer != 0 ? StabBearbeiten.ZeigeBuendigQD() : StabBearbeiten.ZeigeBuendigLD();
			if (seite == 0)
				return false;
			int minAnfang = int.MaxValue, maxEnde = int.MinValue, maxLaenge = 0;
			for (int i = 0; i < Staebe.Length; i++)
			{
				if (Staebe[i].Selektiert && (Staebe[i].Bits & 1) == quer)
				{
					minAnfang = Math.Min(minAnfang, Staebe[i].Anfang);
					maxEnde = Math.Max(maxEnde, Staebe[i].Anfang + Staebe[i].Laenge);
					maxLaenge = Math.Max(maxLaenge, Staebe[i].Laenge);
				}
			}
			bool neu = false;
			for (int i = 0; i < Staebe.Length; i++)
			{
				if (!Staebe[i].Selektiert || (Staebe[i].Bits & 1) != quer)
					continue;
				int anfang = Staebe[i].Anfang;
				int ende = anfang + Staebe[i].Laenge;
				if (Gleich)
				{
					if (seite == 1)
						ende = anfang + maxLaenge;
					else if (seite == 2)
						anfang = ende - maxLaenge;
					else
					{
						anfang = (anfang + ende - maxLaenge) / 2;
						ende = anfang + maxLaenge;
					}
				}
				else
				{
					if ((seite & 1) != 0)
						anfang = minAnfang;
					if ((seite & 2) != 0)
						ende = maxEnde;
				}
				if (anfang != Staebe[i].Anfang || ende - anfang != Staebe[i].Laenge)
				{
					Staebe[i].Anfang = anfang;
					Staebe[i].Laenge = ende - anfang;
					neu = true;
				}
			}
			ZeigeSelektierteStaebe();
			return neu;
		}

		/// <summary>
		/// The sign of the spacing gives the direction; "to the edge" fills the free space.
		/// </summary>
		private bool DupliziereStab()
		{
			int i = SucheIndexSelektiert();
			if (i <= 0)
				return false;
			i -= 1;
			int abstand = Convert.ToInt32(uscBearbeiten.GetValue(idBearbeitenStabDuplizierenAbstand));
			if (abstand == 0)
				return false;
			bool bisEnde = (bool)uscBearbeiten.GetValue(idBearbeitenStabDuplizierenBisEnde);
			int anzahl = Staebe.Length;
			StabDuplizierer duplizierer = new StabDuplizierer(EingRuwa);
			duplizierer.Notifier = taskbarNotifier;
			if (bisEnde)
				duplizierer.DupliziereStabDurchlaufend(ref Staebe, i, Math.Abs(abstand), abstand > 0);
			else
				duplizierer.DupliziereStabNachAnzahl(ref Staebe, i, Math.Abs(abstand), duplizierenAnzahl, abstand > 0);
			for (int k = anzahl; k < Staebe.Length; k++)
				Staebe[k].Selektiert = false;
			return Staebe.Length != anzahl;
		}

		/// <summary>
		/// A left click selects the bar under the cursor (with Ctrl it is added to or taken from
		/// the selection) or, in a cut mode, cuts at the click. A right click on a bar shows which
		/// checks it fails.
		/// </summary>
		private void uscAnzeige_MausMsg(object sender, MouseEventArgs mea, zenviTix.uscEleView.MausEventArgs args)
		{
			try
			{
				if (DruckenAktiv)
					return;
				if (mea.Button == MouseButtons.Left && FlagSchneiden != 0)
				{
					bool neu = false;
					if (FlagSchneiden == 1)
						neu = SchneideStaebeRechteck(args.xKlick, args.yKlick);
					else if (FlagSchneiden == 3)
						neu = SchneideStaebeKreis(args.xKlick, args.yKlick);
					else if (args.Elemente != null)
					{
						foreach (clsElement el in args.Elemente)
						{
							if (el.Folie == FolieGeometrie)
							{
								neu = SchneideStaebe(args.xKlick, args.yKlick, el);
								break;
							}
						}
					}
					if (neu)
					{
						ZeichneStaebeNeu();
						if (FlagSchneiden == 1)
							InitSchneiden();
						else if (FlagSchneiden == 3)
							InitSchneidenKreis();
					}
					return;
				}
				int stab = -1;
				if (args.Elemente != null)
				{
					foreach (clsElement el in args.Elemente)
					{
						for (int i = 0; i < Staebe.Length && stab < 0; i++)
						{
							if (el.PtrArray == Staebe[i].ElePtr || el.PtrArray == Staebe[i].ElePtrD)
								stab = i;
						}
						if (stab >= 0)
							break;
					}
				}
				if (mea.Button == MouseButtons.Right)
				{
					if (stab >= 0 && PruefungStaebe != null && stab < PruefungStaebe.Length && PruefungStaebe[stab] != 0)
					{
						int[] stifte = { StiftPruefung1, StiftPruefung2, StiftPruefung3, StiftPruefung4, StiftPruefung5, StiftPruefung6 };
						Color[] farben = new Color[stifte.Length];
						for (int k = 0; k < stifte.Length; k++)
						{
							int rgb = tStifte.Pens[stifte[k]].Farbe;
							farben[k] = Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
						}
						StabInfo.ZeigeInfo(uscAnzeige.PointToScreen(mea.Location), PruefungStaebe[stab], farben, PruefungTexte);
					}
					return;
				}
				bool mitStrg = GetAsyncKeyState(17) != 0;
				for (int i = 0; i < Staebe.Length; i++)
				{
					if (i == stab)
						Staebe[i].Selektiert = mitStrg ? !Staebe[i].Selektiert : true;
					else if (!mitStrg)
						Staebe[i].Selektiert = false;
					((clsElement)EleRuwa.EleModell[Staebe[i].ElePtr]).Markiert = Staebe[i].Selektiert;
					((clsElement)EleRuwa.EleModell[Staebe[i].ElePtrD]).Markiert = Staebe[i].Selektiert;
				}
				PosUndo[IndexMattenUndo].SetStaebe(Staebe);
				uscAnzeige.ZeichneNeu();
				ZeigeSelektierteStaebe();
				if (Array.Exists(Staebe, s => s.Selektiert))
					uscBearbeiten.SetEnabled(idBearbeitenDurchmesser, 1);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Cuts a rectangle of SchneidenBreite x SchneidenHoehe, turned by SchneidenWinkel, out of
		/// the bars around the click point; a bar crossing it keeps the pieces outside.
		/// </summary>
		private bool SchneideStaebeRechteck(double xKl, double yKl)
		{
			bool brueck = false;
			double b = SchneidenBreite / 1000.0 / 2, h = SchneidenHoehe / 1000.0 / 2;
			Stabstahl[] neue = new Stabstahl[0];
			for (int i = 0; i < Staebe.Length; i++)
			{
				bool quer = (Staebe[i].Bits & 1) != 0;
				double d = Staebe[i].Distanz / 1000.0, a = Staebe[i].Anfang / 1000.0, e = (Staebe[i].Anfang + Staebe[i].Laenge) / 1000.0;
				double x0 = quer ? a : d, y0 = quer ? d : a, x1 = quer ? e : d, y1 = quer ? d : e;
				clsVektor2D.DrehePunktXY(-SchneidenWinkel, xKl, yKl, ref x0, ref y0);
				clsVektor2D.DrehePunktXY(-SchneidenWinkel, xKl, yKl, ref x1, ref y1);
				double cx0 = x0, cy0 = y0, cx1 = x1, cy1 = y1;
				double laenge = clsVektor2D.Linie2Laenge(x0, y0, x1, y1);
				if ((Staebe[i].Bits & 2) != 0 || laenge <= 0
					|| clsVektor2D.ClipLinie2Rechteck(xKl - b, yKl - h, xKl + b, yKl + h, ref cx0, ref cy0, ref cx1, ref cy1) == 0)
				{
					Array.Resize(ref neue, neue.Length + 1);
					neue[neue.Length - 1] = Staebe[i];
					continue;
				}
				brueck = true;
				// The clipped part lies between t0 and t1 along the bar; the rest stays.
				double t0 = clsVektor2D.Linie2Laenge(x0, y0, cx0, cy0) / laenge;
				double t1 = clsVektor2D.Linie2Laenge(x0, y0, cx1, cy1) / laenge;
				if (t1 < t0) { double t = t0; t0 = t1; t1 = t; }
				int anfang = Staebe[i].Anfang, ende = Staebe[i].Anfang + Staebe[i].Laenge;
				int schnitt0 = anfang + Convert.ToInt32(t0 * (ende - anfang));
				int schnitt1 = anfang + Convert.ToInt32(t1 * (ende - anfang));
				if (schnitt0 > anfang)
				{
					Array.Resize(ref neue, neue.Length + 1);
					neue[neue.Length - 1] = Staebe[i];
					neue[neue.Length - 1].Laenge = schnitt0 - anfang;
				}
				if (schnitt1 < ende)
				{
					Array.Resize(ref neue, neue.Length + 1);
					neue[neue.Length - 1] = Staebe[i];
					neue[neue.Length - 1].Anfang = schnitt1;
					neue[neue.Length - 1].Laenge = ende - schnitt1;
				}
			}
			Staebe = neue;
			return brueck;
		}

		/// <summary>
		/// Cuts the bar from (x0, y0) to (x1, y1) with the circle or arc round (xKr, yKr) of radius
		/// rad from angle aw to ew. InnenWeg removes the part inside, otherwise the part outside is
		/// removed. Returns the pieces that stay, or no piece when the bar is not cut.
		/// </summary>
		private DDPoint[] SchneideStab(double xKr, double yKr, double rad, double aw, double ew, bool InnenWeg,
			double x0, double y0, double x1, double y1)
		{
			double xs1 = 0, ys1 = 0, xs2 = 0, ys2 = 0;
			if (clsVektor2D.SchnittLinieKreis(x0, y0, x1, y1, xKr, yKr, rad, ref xs1, ref ys1, ref xs2, ref ys2) != 2)
				return new DDPoint[0];
			double laenge = clsVektor2D.Linie2Laenge(x0, y0, x1, y1);
			double t1 = ((xs1 - x0) * (x1 - x0) + (ys1 - y0) * (y1 - y0)) / (laenge * laenge);
			double t2 = ((xs2 - x0) * (x1 - x0) + (ys2 - y0) * (y1 - y0)) / (laenge * laenge);
			if (t2 < t1) { double t = t1; t1 = t2; t2 = t; }
			bool vollkreis = Math.Abs(ew - aw) >= 360.0 - 1e-7;
			bool auf1 = t1 > 0 && t1 < 1 && (vollkreis || clsVektor2D.IstWinkelImBogen(aw, ew, clsVektor2D.Winkel2Normal(clsVektor2D.Punkt2Winkel(xKr, yKr, x0 + t1 * (x1 - x0), y0 + t1 * (y1 - y0)))) != 0);
			bool auf2 = t2 > 0 && t2 < 1 && (vollkreis || clsVektor2D.IstWinkelImBogen(aw, ew, clsVektor2D.Winkel2Normal(clsVektor2D.Punkt2Winkel(xKr, yKr, x0 + t2 * (x1 - x0), y0 + t2 * (y1 - y0)))) != 0);
			if (!auf1 && !auf2)
				return new DDPoint[0];
			// The inner part of the bar runs from t1 to t2; where the arc leaves a gap the cut
			// runs on to the bar's end.
			double innen0 = auf1 ? t1 : 0, innen1 = auf2 ? t2 : 1;
			double[] teile = InnenWeg ? new double[] { 0, innen0, innen1, 1 } : new double[] { innen0, innen1 };
			DDPoint[] stuecke = new DDPoint[0];
			for (int k = 0; k < teile.Length; k += 2)
			{
				if ((teile[k + 1] - teile[k]) * laenge <= 0.0001)
					continue;
				Array.Resize(ref stuecke, stuecke.Length + 1);
				stuecke[stuecke.Length - 1] = new DDPoint(x0 + teile[k] * (x1 - x0), y0 + teile[k] * (y1 - y0),
					x0 + teile[k + 1] * (x1 - x0), y0 + teile[k + 1] * (y1 - y0));
			}
			return stuecke;
		}

		#endregion

		#region Matte generieren

		/// <summary>
		/// Lays the bars of a plain mesh: longitudinal bars (Bits 0) across the width from
		/// Ueberstand4 to Breite - Ueberstand3, cross bars (Bits 1) along the length from
		/// Ueberstand1 to Laenge - Ueberstand2, each at its pitch over the whole mat.
		/// </summary>
		private void GeneriereMatte(ref Stabstahl[] stb, clsEingabeObvozo er, bool Ue1, bool Ue2, bool Ue3, bool Ue4, bool NeuLD, bool NeuQD)
		{
			GeneriereMatteNeu(ref stb, er, Ue1, Ue2, Ue3, Ue4, HoleDurchmesserFolge(stb, 0, er.DurchmesserLD), HoleDurchmesserFolge(stb, 1, er.DurchmesserQD), NeuLD, NeuQD);
		}

		/// <summary>
		/// The diameter of a direction; where it is DuVariabel, the diameters of its bars in the
		/// order of their position, so a regenerated mesh keeps the sequence.
		/// </summary>
		private string[] HoleDurchmesserFolge(Stabstahl[] stb, int Quer, string Durchmesser)
		{
			if (Durchmesser != DuVariabel)
				return new string[] { Durchmesser };
			Stabstahl[] richtung = Array.FindAll(stb, s => (s.Bits & 1) == Quer);
			Array.Sort(richtung, (a, b) => a.Distanz.CompareTo(b.Distanz));
			string[] folge = Array.ConvertAll(richtung, s => s.RundstahlName);
			return folge.Length > 0 ? folge : new string[] { Rundstahl[0].RundstahlName };
		}

		/// <summary>
		/// As GeneriereMatte, with the diameters of each direction taken in turn from Teilung1
		/// (longitudinal) and Teilung2 (cross). Only the direction whose pitch or overhangs
		/// changed is laid anew; with no such change both are. The pitch leaves a remainder that
		/// goes to the overhang not edited, or half to each side.
		/// </summary>
		private void GeneriereMatteNeu(ref Stabstahl[] stb, clsEingabeObvozo er, bool Ue1, bool Ue2, bool Ue3, bool Ue4,
			string[] Teilung1, string[] Teilung2, bool NeuLD, bool NeuQD)
		{
			bool keine = !(Ue1 || Ue2 || Ue3 || Ue4 || NeuLD || NeuQD);
			bool neuLD = keine || NeuLD || Ue3 || Ue4;
			bool neuQD = keine || NeuQD || Ue1 || Ue2;
			Stabstahl[] neue = new Stabstahl[0];
			for (int i = 0; i < stb.Length; i++)
			{
				bool quer = (stb[i].Bits & 1) != 0;
				if ((quer && !neuQD) || (!quer && !neuLD))
				{
					Array.Resize(ref neue, neue.Length + 1);
					neue[neue.Length - 1] = stb[i];
				}
			}
			if (neuLD)
			{
				int[] lagen = VerteileStaebe(er.Breite, er.TeilungLD, er.MinUeberstandQD, ref er.Ueberstand4, ref er.Ueberstand3, Ue4, Ue3);
				FuegeStaebeHinzu(ref neue, lagen, 0, er.Laenge, Teilung1);
			}
			if (neuQD)
			{
				int[] lagen = VerteileStaebe(er.Laenge, er.TeilungQD, er.MinUeberstandLD, ref er.Ueberstand1, ref er.Ueberstand2, Ue1, Ue2);
				FuegeStaebeHinzu(ref neue, lagen, 1, er.Breite, Teilung2);
			}
			stb = neue;
		}

		/// <summary>
		/// Positions from UeA on at the pitch up to Gesamt - UeB; both overhangs are kept at least
		/// MinUe. Example: 800 wide, pitch 100, overhangs 0 and min 15 gives 50, 150, ... 750.
		/// </summary>
		private int[] VerteileStaebe(int Gesamt, int Teilung, int MinUe, ref int UeA, ref int UeB, bool AGeaendert, bool BGeaendert)
		{
			if (Teilung <= 0)
				Teilung = 1;
			if (UeA < MinUe) UeA = MinUe;
			if (UeB < MinUe) UeB = MinUe;
			int spanne = Gesamt - UeA - UeB;
			if (spanne < 0)
			{
				UeA = Gesamt / 2;
				UeB = Gesamt - UeA;
				spanne = 0;
			}
			int n = spanne / Teilung;
			int rest = spanne - n * Teilung;
			if (AGeaendert && !BGeaendert)
				UeB += rest;
			else if (BGeaendert && !AGeaendert)
				UeA += rest;
			else
			{
				UeA += rest / 2;
				UeB += rest - rest / 2;
			}
			int[] lagen = new int[n + 1];
			for (int k = 0; k <= n; k++)
				lagen[k] = UeA + k * Teilung;
			return lagen;
		}

		private void FuegeStaebeHinzu(ref Stabstahl[] stb, int[] Lagen, int Bits, int Laenge, string[] Durchmesser)
		{
			int n = stb.Length;
			Array.Resize(ref stb, n + Lagen.Length);
			for (int k = 0; k < Lagen.Length; k++)
			{
				stb[n + k] = new Stabstahl();
				stb[n + k].Bits = Bits;
				stb[n + k].RundstahlName = Durchmesser[k % Durchmesser.Length];
				stb[n + k].Distanz = Lagen[k];
				stb[n + k].Anfang = 0;
				stb[n + k].Laenge = Laenge;
			}
		}

		private void BerechneFemStaebeLD(int IdxLage, EingabeFEM ef, clsEingabeObvozo er, double MaxQuerschnitt)
		{
			BerechneFemStaebe(IdxLage, ef, er, MaxQuerschnitt, 0);
		}

		private void BerechneFemStaebeQD(int IdxLage, EingabeFEM ef, clsEingabeObvozo er, double MaxQuerschnitt)
		{
			BerechneFemStaebe(IdxLage, ef, er, MaxQuerschnitt, 1);
		}

		/// <summary>
		/// Lays the bars of one direction from the required steel (cm²/m) of the FEM layer: the
		/// base bars at the base spacing with the smallest chosen diameter, then for each extra
		/// layer bars at its spacing, half a spacing off, wherever the demand in their strip
		/// exceeds what the layers before carry, lengthened by the anchorage length at both ends. The FEM points are taken
		/// into mat coordinates through the placement of this position in the layout.
		/// </summary>
		private void BerechneFemStaebe(int IdxLage, EingabeFEM ef, clsEingabeObvozo er, double MaxQuerschnitt, int Quer)
		{
			clsFemElement fe = new clsFemElement();
			RuwaDaten.GetFem(IdxLage, fe);
			double xMatte = 0, yMatte = 0, winkel = 0;
			SucheLageMatte(ref xMatte, ref yMatte, ref winkel);
			int n = fe.GetAnzahlElemente();
			double[] u = new double[n], v = new double[n], bedarf = new double[n];
			for (int k = 0; k < n; k++)
			{
				FemObvozo p = fe.GetFemElement(k);
				double x = p.x, y = p.y;
				clsVektor2D.DrehePunktXY(-winkel, xMatte, yMatte, ref x, ref y);
				x = (x - xMatte) * 1000.0;
				y = (y - yMatte) * 1000.0;
				// v across the bars, u along them
				u[k] = Quer != 0 ? x : y;
				v[k] = Quer != 0 ? y : x;
				bedarf[k] = p.a;
			}
			int gesamt = Quer != 0 ? er.Laenge : er.Breite;
			int stabLaenge = Quer != 0 ? er.Breite : er.Laenge;
			int ueA = Quer != 0 ? er.Ueberstand1 : er.Ueberstand4;
			int ueB = Quer != 0 ? er.Ueberstand2 : er.Ueberstand3;
			int minUe = Quer != 0 ? er.MinUeberstandLD : er.MinUeberstandQD;

			Stabstahl[] neue = Array.FindAll(Staebe, s => (s.Bits & 1) != Quer);
			int lagen = ef.AnzahlZulagen + 1;
			double[] traegt = new double[lagen];
			for (int lage = 0; lage < lagen; lage++)
			{
				int du = SucheFemDurchmesser(ef, lage, lage == 0 ? (Quer != 0 ? er.DurchmesserQD : er.DurchmesserLD) : null);
				if (du < 0)
					continue;
				int abstand = lage == 0 ? ef.Grundabstand : ef.GetAbstandZulagen(lage - 1);
				if (abstand <= 0)
					continue;
				traegt[lage] = Rundstahl[du].Querschnitt * 1000.0 / abstand;
				double vorher = 0;
				for (int k = 0; k < lage; k++)
					vorher += traegt[k];
				int a = ueA, b = ueB;
				int[] lagenStaebe = VerteileStaebe(gesamt, abstand, minUe, ref a, ref b, false, false);
				double verankerung = clsVerankerung.Verankerung((clsVerankerung.Stahl_LandesNorm)ef.LandesNorm, (clsVerankerung.Stahl_Verbund)ef.Verbund,
					ef.Betonguete, ef.Stahlguete, Convert.ToDouble(Rundstahl[du].RundstahlName), abstand / 1000.0, MaxQuerschnitt) * 1000.0;
				foreach (int lageStab in lagenStaebe)
				{
					int d = lageStab;
					int anfang = 0, ende = stabLaenge;
					if (lage > 0)
					{
						// extra bars lie half a spacing off, between the bars laid before
						d += abstand / 2;
						if (d > gesamt - minUe)
							continue;
						double uMin = double.MaxValue, uMax = double.MinValue;
						for (int k = 0; k < n; k++)
						{
							if (Math.Abs(v[k] - d) <= abstand / 2.0 && u[k] >= 0 && u[k] <= stabLaenge && bedarf[k] > vorher)
							{
								uMin = Math.Min(uMin, u[k]);
								uMax = Math.Max(uMax, u[k]);
							}
						}
						if (uMin > uMax)
							continue;
						anfang = Math.Max(0, Convert.ToInt32(uMin - verankerung));
						ende = Math.Min(stabLaenge, Convert.ToInt32(uMax + verankerung));
					}
					Array.Resize(ref neue, neue.Length + 1);
					neue[neue.Length - 1].Bits = Quer;
					neue[neue.Length - 1].RundstahlName = Rundstahl[du].RundstahlName;
					neue[neue.Length - 1].Distanz = d;
					neue[neue.Length - 1].Anfang = anfang;
					neue[neue.Length - 1].Laenge = ende - anfang;
				}
			}
			Staebe = neue;
			SucheUeberstaende(Staebe, er);
			SchreibeUeberstand2Grid(er);
			ZeichneStaebeNeu();
		}

		/// <summary>
		/// Smallest diameter chosen for the layer; for the base layer without a choice the given
		/// diameter. -1 when there is none.
		/// </summary>
		private int SucheFemDurchmesser(EingabeFEM ef, int Lage, string Vorgabe)
		{
			for (int du = 0; du < Rundstahl.Length; du++)
			{
				if (ef.GetAuswahlDu(Lage, du))
					return du;
			}
			if (Vorgabe != null)
				return SucheNameRundstahl(Vorgabe);
			return -1;
		}

		/// <summary>
		/// Placement (m, degrees) of the current position in the layout: the first element of a
		/// distribution with this position number.
		/// </summary>
		private void SucheLageMatte(ref double x, ref double y, ref double winkel)
		{
			for (int o = 0; o < RuwaDaten.AnzahlVerteilung(); o++)
			{
				clsVerteilungsElement ve = new clsVerteilungsElement();
				RuwaDaten.GetVerteilung(o, ve);
				for (int j = 0; j < ve.GetAnzahlElemente(); j++)
				{
					VerteilungObvozo vr = ve.GetVerteilungsElement(j);
					if (vr.Position == PosUndo[IndexMattenUndo].NummerPosition)
					{
						x = vr.x;
						y = vr.y;
						winkel = ve.Winkel <= -360.0 ? 0.0 : ve.Winkel;
						return;
					}
				}
			}
		}

		#endregion
	}
}
