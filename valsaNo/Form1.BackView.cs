/*
 * Builds the rear view of a wall ("Ansicht hinten") as line and text elements in allDrawElements.
 * The view is mirrored in x: a wall coordinate x is drawn at Laenge - x, the top edge lies at the
 * given y and the bottom at y - Hoehe. DrawAnsichtVonHinten drives the pass in this order: title,
 * outline through DrawWandAnsichtVonHinten and its edge and ceiling helpers, optional coordinate
 * system, section arrows, sorted mats, mats still being laid, and connection texts. Pens and line
 * types come from Properties.Settings.Default, and the editing state comes from bearbeitungsKnoten
 * and zuVerlegendeMatten. Two further helpers annotate reinforcement connections and ceiling
 * connections.
 */
using System;


using alraNor;
using alraNor.Utils;
using alraNor.Anschluesse;
using norreRio;
using zenviTix;


namespace valsaNo
{
	/// <summary>
	/// Main-Window des grafischen Editors namens Wand
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// zeichne NUR den TExt der Bewehrungsanschlüsse
		/// </summary>
		private void DrawBewehrungsAnschlussTextAnsicht(BewehrungsAnschluss ba)
		{
			// The first connection element must exist and be a BewehrungsAnschlussElement, because
			// its Profil places the arrow tick further down.
			BewehrungsAnschlussElement be = (BewehrungsAnschlussElement)ba.AnschlussElemente[0]; ;

			// cd serves as both the text height and the spacing unit. tx starts 3 * cd = 0.21
			// beyond the outer face of the branching wall, so Lage 1.0 and Dicke 0.24 give tx =
			// 1.45. ty lies 0.8 below the lower ceiling.
			double cd = 0.07;
			double tx = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke + 3 * cd;
			double ty = -ba.AbgehendeWand.Wand.DeckenDickeUnten - .8;

			clsEleText btext = allDrawElements.AddText();
			// The label sits 0.03 left of the leader line and is rotated 90 degrees, so it reads
			// upward along the line.
			btext.x0 = tx - .03; btext.y0 = ty; btext.Text = ba.Bezeichnung;
			btext.Ausrichtung = eAusrichtung.LinksUnten;
			btext.Texthoehe = cd;
			btext.Winkel = 90.0;
			btext.Freigestellt = true;
			btext.Stift = Properties.Settings.Default.StiftBewSystem;
			btext.StiftHintergrund = Properties.Settings.Default.StiftBG;
			btext.StiftUmrandung = Properties.Settings.Default.StiftBG;

			if (ba.NumberOf125erElements > 0)
			{
				// With both counts present and tx = 1.45, the 125er text goes to 1.48 and the 80er
				// text to 1.48 + 0.105 = 1.585. Without 125er elements, the 80er text lands at
				// 1.555.
				tx += .03;
				clsEleText btext125 = allDrawElements.AddText();
				btext125.x0 = tx;
				btext125.y0 = ty; btext125.Text = ba.StueckAngabe125er;
				btext125.Ausrichtung = eAusrichtung.LinksMitte;
				btext125.Texthoehe = cd;
				btext125.Winkel = 90.0;
				btext125.Freigestellt = true;
				btext125.Stift = Properties.Settings.Default.StiftBewSystem;
				btext125.StiftHintergrund = Properties.Settings.Default.StiftBG;
				btext125.StiftUmrandung = Properties.Settings.Default.StiftBG;
			}
			if (ba.NumberOf80erElements > 0)
			{
				tx += (3.0 / 2.0) * cd;
				clsEleText btext80 = allDrawElements.AddText();
				btext80.x0 = tx;
				btext80.y0 = ty;
				btext80.Text = ba.StueckAngabe80er;
				btext80.Ausrichtung = eAusrichtung.LinksMitte;
				btext80.Texthoehe = cd;
				btext80.Winkel = 90.0;
				btext80.Freigestellt = true;
				btext80.Stift = Properties.Settings.Default.StiftBewSystem;
				btext80.StiftHintergrund = Properties.Settings.Default.StiftBG;
				btext80.StiftUmrandung = Properties.Settings.Default.StiftBG;
			}
			
			// Hochziehende Linie
			clsEleLinie eleHoch = allDrawElements.AddLinie();
			// The leader x is recomputed from the wall rather than taken from tx, because tx was
			// shifted by the count texts above. The leader rises from the text baseline to a
			// quarter of the wall height.
			eleHoch.x0 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke + 3 * cd;
			eleHoch.y0 = ty;
			eleHoch.x1 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke + 3 * cd;
			eleHoch.y1 = ba.AbgehendeWand.Hoehe / 4;

			eleHoch.Stift = Properties.Settings.Default.StiftBewSystemTextLinie;
			eleHoch.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			// Linie zum PfeilStart
			clsEleLinie eleLinie = allDrawElements.AddLinie();
			// Lage + Dicke - 0.5 * (Dicke - Profil) equals Lage + 0.5 * (Dicke + Profil). With
			// Dicke 0.24 and Profil 0.04, that is Lage + 0.14, so this horizontal line starts 0.02
			// further left, at Lage + 0.12.
			eleLinie.x0 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke - 0.5 * (ba.AbgehendeWand.Dicke - be.Profil) - 0.020;
			eleLinie.y0 = ba.AbgehendeWand.Hoehe / 4;
			eleLinie.x1 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke + 3 * cd;
			eleLinie.y1 = ba.AbgehendeWand.Hoehe / 4;

			eleLinie.Stift = Properties.Settings.Default.StiftBewSystemTextLinie;
			eleLinie.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			// PfeilStart
			clsEleLinie elePfeil = allDrawElements.AddLinie();
			// A 0.02 by 0.02 diagonal tick centred on the same point marks the arrow start. The
			// horizontal line from above runs through it.
			elePfeil.x0 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke - 0.5 * (ba.AbgehendeWand.Dicke - be.Profil) - 0.010;
			elePfeil.y0 = ba.AbgehendeWand.Hoehe / 4 - 0.010;
			elePfeil.x1 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke - 0.5 * (ba.AbgehendeWand.Dicke - be.Profil) + 0.010;
			elePfeil.y1 = ba.AbgehendeWand.Hoehe / 4 + 0.010;
			elePfeil.Stift = Properties.Settings.Default.StiftBewSystemTextLinie;
			elePfeil.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
		}

		/// <summary>
		/// zeichnet den Deckenanschluss
		/// </summary>
		/// <param name="deckenanschluss"></param>
		private void DrawDeckenAnschluss(Anschluss deckenanschluss)
		{
			// enddreieck_hoehe is half the height of the vertical end ticks. mitte_toleranz is the
			// gap left on each side of the wall centre between the two text columns.
			double enddreieck_laenge = 0.05;
			double enddreieck_hoehe = 0.1;
			double mitte_toleranz = 0.05;
			double text_abstand = 0.1; double text_hoehe = 0.1;
			double mitte = deckenanschluss.Wand.Laenge * 0.5;
			// The connection line lies 0.05 above the top of the upper ceiling. With Hoehe 2.5 and
			// DeckenDickeOben 0.2, that gives oben = 2.75.
			double oben = deckenanschluss.Wand.Hoehe + deckenanschluss.Wand.DeckenDickeOben + enddreieck_laenge;

			//
			// linkes Anfangsdreieck
			//
			clsEleLinie eledadoleft = allDrawElements.AddLinie();
			// A vertical tick from oben + 0.1 to oben - 0.1 at x = 0 marks the start. The matching
			// tick at Laenge marks the end, and a horizontal line joins the two.
			eledadoleft.x0 = 0; eledadoleft.y0 = oben + enddreieck_hoehe;
			eledadoleft.x1 = 0; eledadoleft.y1 = oben - enddreieck_hoehe;
			eledadoleft.Stift = Properties.Settings.Default.StiftLagermatte;
			eledadoleft.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

			clsEleLinie eledadl = allDrawElements.AddLinie();
			eledadl.x0 = 0; eledadl.y0 = oben;
			eledadl.x1 = deckenanschluss.Wand.Laenge; eledadl.y1 = oben;
			eledadl.Stift = Properties.Settings.Default.StiftLagermatteSchnitt;
			eledadl.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

			//
			// rechtes Enddreieck
			// 
			clsEleLinie eledadoright = allDrawElements.AddLinie();
			eledadoright.x0 = deckenanschluss.Wand.Laenge; eledadoright.y0 = oben + enddreieck_hoehe;
			eledadoright.x1 = deckenanschluss.Wand.Laenge; eledadoright.y1 = oben - enddreieck_hoehe;
			eledadoright.Stift = Properties.Settings.Default.StiftLagermatte;
			eledadoright.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

			// Texte
			MattenAnschluss ma = (MattenAnschluss)deckenanschluss;
			// The cast requires the connection to be a MattenAnschluss. Each mat key of
			// VerlegteElemente produces one text row, and each new row is stacked 0.2 above the
			// previous one.
			Double text_zeilen_abstand = 0;
			foreach (Matte mv in ma.VerlegteElemente.Keys)
			{
				// The position number is the default label. A non-empty PositionsBezeichnung
				// replaces it and also triggers the star marker below.
				String positionsnummer = mv.PositionsNummer.ToString();
				if (mv.PositionsBezeichnung != "")
				{
					positionsnummer = (String)mv.PositionsBezeichnung;
				}
				// The mat count is formatted with one decimal in the current culture, for example
				// "2.5 x " followed by the mat's Bezeichnung.
				String matteninformation = ma.GetDecimalAnzahlMattenAtIndex(mv).ToString("0.0") + " x " + mv.Bezeichnung;

				//
				// 1. Text
				//
				clsEleText text = allDrawElements.AddText();
				// The position text is right-aligned and ends 0.05 left of the centre. The mat
				// information starts 0.05 right of it, so both columns flank a 0.1 gap around
				// mitte.
				text.x0 = mitte - mitte_toleranz; text.y0 = oben + text_abstand + text_zeilen_abstand;
				text.Text = positionsnummer.ToString(); text.Ausrichtung = eAusrichtung.RechtsMitte;
				text.Texthoehe = text_hoehe; text.Freigestellt = true;
				text.Stift = Properties.Settings.Default.StiftLagermatte;
				text.StiftHintergrund = Properties.Settings.Default.StiftBG;
				text.StiftUmrandung = Properties.Settings.Default.StiftLagermatte;
				//
				// 2. Text (Stern falls neue Bezeichnung)
				//
				if (mv.PositionsBezeichnung != "")
				{
					// The measured width of the position text, from RechneFontLaenge, pushes the
					// star a further 0.05 left of that text's start. The star goes on the helper
					// layer and gets no background box.
					double text_len = RechneFontLaenge(text.Text, text.Text.Length, text.Texthoehe, text.Breitenfaktor,
						"Arial", 400, 0);
					clsEleText text3 = allDrawElements.AddText();
					text3.x0 = mitte - mitte_toleranz - text_len - mitte_toleranz;
					text3.y0 = oben + text_abstand + text_zeilen_abstand;
					text3.Text = "*"; text3.Ausrichtung = eAusrichtung.RechtsMitte;
					text3.Texthoehe = text_hoehe; text3.Freigestellt = false;
					text3.Stift = Properties.Settings.Default.StiftLagermatte;
					text3.StiftHintergrund = Properties.Settings.Default.StiftBG;
					text3.StiftUmrandung = Properties.Settings.Default.StiftLagermatte;
					text3.Folie = HILFSELEMENT_FOLIE;
				}

				//
				// 3. Text
				//
				clsEleText text2 = allDrawElements.AddText();
				text2.x0 = mitte + mitte_toleranz; text2.y0 = oben + text_abstand + text_zeilen_abstand;
				text2.Text = matteninformation; text2.Ausrichtung = eAusrichtung.LinksUnten;
				text2.Texthoehe = text_hoehe; text2.Freigestellt = true;
				text2.Stift = Properties.Settings.Default.StiftLagermatte;
				text2.StiftHintergrund = Properties.Settings.Default.StiftBG;
				text2.StiftUmrandung = Properties.Settings.Default.StiftBG;
				// The factor text appears only when the wall's BauteilFaktor or the mat's
				// Verlegefaktor differs from 1. It is placed the measured information width plus
				// 0.1 right of centre and reads, for example, "(2 x 1)".
				if (mv.Wand.BauteilFaktor != 1 || mv.Verlegefaktor != 1)
				{
					//
					// 4. Text
					//
					double text_len = RechneFontLaenge(text2.Text, text2.Text.Length, text2.Texthoehe, text2.Breitenfaktor,
						"Arial", 400, 0);
					clsEleText text4 = allDrawElements.AddText();
					text4.x0 = mitte + mitte_toleranz + mitte_toleranz + text_len;
					text4.y0 = oben + text_abstand + text_zeilen_abstand;
					text4.Text = "(" + mv.Wand.BauteilFaktor + " x " + mv.Verlegefaktor + ")";
					text4.Ausrichtung = eAusrichtung.LinksUnten; text4.Texthoehe = text_hoehe;
					text4.Freigestellt = true;
					text4.Stift = Properties.Settings.Default.StiftLagermatte;
					text4.StiftHintergrund = Properties.Settings.Default.StiftBG;
					text4.StiftUmrandung = Properties.Settings.Default.StiftBG;
					text4.Folie = HILFSELEMENT_FOLIE;
				}

				// Two text heights (0.2) per row keeps the rows from overlapping.
				text_zeilen_abstand += 2 * text_hoehe;
			}
		}

		/// <summary>
		/// zeichnet die Ansicht von Hinten
		/// </summary>
		private void DrawAnsichtVonHinten(Wand wand, double y)
		{
			// The title is drawn only for a wall with a non-zero length or height. It sits 3 *
			// abst_text_schnitt above the top edge.
			if (wand != null)
			{
				if (wand.Laenge != 0 || wand.Hoehe != 0)
				{
					clsEleText type = allDrawElements.AddText();
					type.x0 = 0; type.y0 = y + 3 * this.abst_text_schnitt;
					type.Text = "Ansicht hinten";
					type.Ausrichtung = eAusrichtung.LinksUnten;
					type.Texthoehe = 0.15;
					type.Stift = Properties.Settings.Default.StiftWand;
					type.StiftHintergrund = Properties.Settings.Default.StiftBG;
					type.StiftUmrandung = Properties.Settings.Default.StiftBG;
					type.Unterstrichen = true;
				}
			}

			// The outline comes first, so that the coordinate system, arrows, mats and texts are
			// added after it in allDrawElements.
			DrawWandAnsichtVonHinten(wand, y);
			//
			// Hinten
			//
			// Koordinatensystem- kommt jetzt an diese Stelle--------
			if (wand != null)
			{
				if (wand.Laenge != 0 || wand.Hoehe != 0)
				{
					// The coordinate system is drawn only when the ShowCoordSystems setting is on
					// and the wall has a size.
					if (Properties.Settings.Default.ShowCoordSystems == true)
					{
						DrawCoordSystemAnsichtVonHinten(wand, y);
					}
				}
			}
			//----------------------------------------------------------


			foreach (WandSchnitt wsh in wand.WandSchnitte)
			{
				DrawSchnittPfeilVonHinten(wsh, y);
			}

			//--
			// Matten
			//-
			Matte previous_matte = null;
			// MattenHinten is sorted in place by x position, so each mat's predecessor in the loop
			// is its neighbour, and the overlap dimension is measured between adjacent mats.
			wand.MattenHinten.Sort(new SortMattenByXPos());
			foreach (Matte m2 in wand.MattenHinten)
			{
				// Bar details are drawn only for mats that have ShowDetails set and at least one
				// bar, and they are drawn before the mat itself. Every mat gets
				// DrawMatteInAnsichtHinten with the wall bottom y - Hoehe as its base.
				if (m2.ShowDetails == true)
				{
					if (m2.MattenStaebe.Count > 0)
					{
						DrawMattenDetailsAnsichtHinten(m2, wand.Laenge, y - wand.Hoehe);
						DrawMatteInAnsichtHinten(m2, wand.Laenge, y - wand.Hoehe);
					}
					else
						DrawMatteInAnsichtHinten(m2, wand.Laenge, y - wand.Hoehe);
				}
				else
					DrawMatteInAnsichtHinten(m2, wand.Laenge, y - wand.Hoehe);

				// The mat's EFP mark is placed at the mirrored x, Laenge - X, and at the mat's Y
				// above the wall bottom.
				DrawMattenEFP(m2, wand.Laenge - m2.X, y - wand.Hoehe + m2.Y);

				if (previous_matte != null)
				{
					DrawUebergreifungBemassungAnsichtHinten(previous_matte, m2, wand.Laenge, y - wand.Hoehe);
				}
				previous_matte = m2;
			}
			// In VerlegeBereich mode, the pending mats with negative Z are drawn as well.
			// previous_matte carries over from the loop above, so the first pending mat gets an
			// overlap dimension against the last existing rear mat.
			if (bearbeitungsKnoten == GridStatus.VerlegeBereich)
			{
				//
				// Wurde ein Verlegeereich aufgezogen verbleibt in
				// zuVerlegendeMatten ein Satz von zu veretztes
				// Matten, die es hier einzeichnet.
				//
				foreach (Matte m2 in zuVerlegendeMatten)
				{
					if (m2.Z < 0)
					{
						DrawMatteInAnsichtHinten(m2, wand.Laenge, y - wand.Hoehe);
						DrawMattenEFP(m2, wand.Laenge - m2.X, y - wand.Hoehe + m2.Y);

						if (previous_matte != null)
						{
							DrawUebergreifungBemassungAnsichtHinten(previous_matte, m2, wand.Laenge, y - wand.Hoehe);
						}
						previous_matte = m2;
					}
				}
			}

			//--
			// Anschläge
			//--
			foreach (AnschlussBereich ab in wand.WandAnschlussBereiche)
			{
				foreach (Anschluss ansch in ab.Anschluesse)
				{
					// The area text is drawn once for each Anschluss that is a MattenAnschluss
					// with elements, and each call passes the whole AnschlussBereich.
					if (ansch is MattenAnschluss && ansch.AnschlussElemente.Count > 0)
					{
						DrawAnschlussTextVonHinten(ab, y - wand.Hoehe);
					}
				}
			}

		}

		/// <summary>
		/// The four edges are drawn from projectStatus.CurrentWand, while the ceilings, openings,
		/// slots and branching walls use the wand argument. A ceiling is drawn only when its
		/// thickness is non-zero.
		/// </summary>
		private void DrawWandAnsichtVonHinten(Wand wand, double y)
		{
			//
			// linke Seite: Wand von innen
			//
			DrawLinkeWandSeiteVonHinten(projectStatus.CurrentWand, y);
			//
			// rechte Seite: Wand von innen
			//
			DrawRechteWandSeiteVonHinten(projectStatus.CurrentWand, y);
			//
			// untere Seite: Wand von innen
			//
			DrawUntereWandSeiteVonHinten(projectStatus.CurrentWand, y);
			//
			// obere Seite: Wand von innen
			//
			DrawObereWandSeiteVonHinten(projectStatus.CurrentWand, y);
			//
			// Decke oben
			//
			if (wand.DeckenDickeOben != 0)
			{
				DrawDeckeObenVonHinten(wand, y);
			}
			//
			// Decke unten
			//
			if (wand.DeckenDickeUnten != 0)
			{
				DrawDeckeUntenVonHinten(wand, y);
			}

			// Aussparungen
			foreach (WandAussparung wa in wand.WandAussparungen)
			{
				DrawWandAussparungVonHinten(wa, y);
			}

			// Schlitze
			foreach (WandSchlitz ws in wand.WandSchlitze)
			{
				DrawWandSchlitzVonHinten(ws, y);
			}

			// abgehende Wände
			foreach (AbgehendeWand aw in wand.AbgehendeWaende)
			{
				DrawAbgehendeWandVonHinten(aw, y);
			}
		}

		/// <summary>
		/// The wall's left side appears at x = Laenge in this mirrored view. The helper collects 0,
		/// the MinY and MaxY of each opening touching the left edge (MinX below TOLERANCE), and
		/// Hoehe. After sorting, the consecutive pairs are the solid stretches between openings.
		/// </summary>
		private void DrawLinkeWandSeiteVonHinten(Wand wand, double y)
		{
			if (wand.AnzahlWandAussparungen > 0)
			{
				//
				//	Linie in Quadraten zerlegen
				//
				System.Collections.ArrayList quader_list = new System.Collections.ArrayList();
				quader_list.Add(0.0);
				foreach (WandAussparung wa in wand.WandAussparungen)
				{
					if (wa.MinX < TOLERANCE)
					{
						quader_list.Add(wa.MinY);
						quader_list.Add(wa.MaxY);
					}
				}
				quader_list.Add(wand.Hoehe);
				//
				// aufsteigend sortieren
				//
				quader_list.Sort();
				// With Hoehe 2.5 and one opening from 1.0 to 2.0, the sorted list is [0, 1.0, 2.0,
				// 2.5], which gives the segments 0–1.0 and 2.0–2.5. The pairing matches only when
				// the edge openings do not overlap one another.
				for (int i = 0; i < quader_list.Count; i += 2)
				{
					// The line is built detached and added only when it is longer than TOLERANCE.
					// For example, an opening starting at 0 yields the pair (0, 0), which is
					// dropped. Every wall outline line is tagged 1000.
					clsEleLinie elel = new clsEleLinie();
					elel.x0 = wand.Laenge;
					elel.y0 = (y - wand.Hoehe) + (double)quader_list[i];

					elel.x1 = wand.Laenge;
					elel.y1 = (y - wand.Hoehe) + (double)quader_list[i + 1];

					elel.Stift = Properties.Settings.Default.StiftWand;
					elel.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
					elel.tag = 1000;
					if (Math.Abs(elel.y1 - elel.y0) > TOLERANCE)
					{
						allDrawElements.AddLinie(elel);
					}
				}
			}
			else
			{
				// Without openings, one full-height line is added directly through AddLinie().
				clsEleLinie elel = allDrawElements.AddLinie();
				elel.x0 = wand.Laenge;
				elel.y0 = y;
				elel.x1 = wand.Laenge;
				elel.y1 = y - wand.Hoehe;
				elel.Stift = Properties.Settings.Default.StiftWand;
				elel.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
				elel.tag = 1000;
			}
		}

		/// <summary>
		/// The right side appears at x = 0. It is split by openings whose MaxX equals Laenge within
		/// TOLERANCE, using the same pairing as the left side.
		/// </summary>
		private void DrawRechteWandSeiteVonHinten(Wand wand, double y)
		{
			if (wand.AnzahlWandAussparungen > 0)
			{
				//
				//	Linie in Quadraten zerlegen
				//
				System.Collections.ArrayList quader_list = new System.Collections.ArrayList();
				quader_list.Add(0.0);
				foreach (WandAussparung wa in wand.WandAussparungen)
				{
					if (Math.Abs(wa.MaxX - wand.Laenge) < TOLERANCE)
					{
						quader_list.Add(wa.MinY);
						quader_list.Add(wa.MaxY);
					}
				}
				quader_list.Add(wand.Hoehe);
				//
				// aufsteigend sortieren
				//
				quader_list.Sort();
				for (int i = 0; i < quader_list.Count; i += 2)
				{
					clsEleLinie elel = new clsEleLinie();
					elel.x0 = 0;
					elel.y0 = (y - wand.Hoehe) + (double)quader_list[i];
					elel.x1 = 0;
					elel.y1 = (y - wand.Hoehe) + (double)quader_list[i + 1];
					elel.Stift = Properties.Settings.Default.StiftWand;
					elel.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
					elel.tag = 1000;
					if (Math.Abs(elel.y1 - elel.y0) > TOLERANCE)
					{
						allDrawElements.AddLinie(elel);
					}
				}
			}
			else
			{
				clsEleLinie elel = allDrawElements.AddLinie();
				elel.x0 = 0;
				elel.y0 = (y - wand.Hoehe);
				elel.x1 = 0;
				elel.y1 = y;
				elel.Stift = Properties.Settings.Default.StiftWand;
				elel.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
				elel.tag = 1000;
			}
		}

		/// <summary>
		/// The bottom edge is split by openings with MinY below TOLERANCE. Each x is mirrored to
		/// Laenge - x, so with Laenge 5 an opening from 1 to 2 leaves segments from 5 to 4 and from
		/// 3 to 0.
		/// </summary>
		private void DrawUntereWandSeiteVonHinten(Wand wand, double y)
		{
			if (wand.AnzahlWandAussparungen > 0)
			{
				//
				//	Linie in Quadraten zerlegen
				//
				System.Collections.ArrayList quader_list = new System.Collections.ArrayList();
				quader_list.Add(0.0);
				foreach (WandAussparung wa in wand.WandAussparungen)
				{
					if (wa.MinY < TOLERANCE)
					{
						quader_list.Add(wa.MinX);
						quader_list.Add(wa.MaxX);
					}
				}
				quader_list.Add(wand.Laenge);
				//
				// aufsteigend sortieren
				//
				quader_list.Sort();
				for (int i = 0; i < quader_list.Count; i += 2)
				{
					clsEleLinie elel = new clsEleLinie();
					elel.x0 = wand.Laenge - (double)quader_list[i];
					elel.y0 = (y - wand.Hoehe);
					elel.x1 = wand.Laenge - (double)quader_list[i + 1];
					elel.y1 = (y - wand.Hoehe);
					elel.Stift = Properties.Settings.Default.StiftWand;
					elel.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
					elel.tag = 1000;
					if (Math.Abs(elel.x1 - elel.x0) > TOLERANCE)
					{
						allDrawElements.AddLinie(elel);
					}
				}
			}
			else
			{
				clsEleLinie elel = allDrawElements.AddLinie();
				elel.x0 = wand.Laenge;
				elel.y0 = (y - wand.Hoehe);
				elel.x1 = 0;
				elel.y1 = (y - wand.Hoehe);
				elel.Stift = Properties.Settings.Default.StiftWand;
				elel.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
				elel.tag = 1000;
			}
		}

		/// <summary>
		/// The top edge at y uses openings whose MaxY equals Hoehe within TOLERANCE, with the same
		/// mirroring as the bottom edge.
		/// </summary>
		private void DrawObereWandSeiteVonHinten(Wand wand, double y)
		{
			if (wand.AnzahlWandAussparungen > 0)
			{
				//
				//	Linie in Quadraten zerlegen
				//
				System.Collections.ArrayList quader_list = new System.Collections.ArrayList();
				quader_list.Add(0.0);
				foreach (WandAussparung wa in wand.WandAussparungen)
				{
					if (Math.Abs(wa.MaxY - wand.Hoehe) < TOLERANCE)
					{
						quader_list.Add(wa.MinX);
						quader_list.Add(wa.MaxX);
					}
				}
				quader_list.Add(wand.Laenge);
				//
				// aufsteigend sortieren
				//
				quader_list.Sort();
				for (int i = 0; i < quader_list.Count; i += 2)
				{
					clsEleLinie elel = new clsEleLinie();
					elel.x0 = wand.Laenge - (double)quader_list[i];
					elel.y0 = y;
					elel.x1 = wand.Laenge - (double)quader_list[i + 1];
					elel.y1 = y;
					elel.Stift = Properties.Settings.Default.StiftWand;
					elel.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
					elel.tag = 1000;
					if (Math.Abs(elel.x1 - elel.x0) > TOLERANCE)
					{
						allDrawElements.AddLinie(elel);
					}
				}
			}
			else
			{
				clsEleLinie elel = allDrawElements.AddLinie();
				elel.x0 = 0;
				elel.y0 = y;
				elel.x1 = wand.Laenge;
				elel.y1 = y;
				elel.Stift = Properties.Settings.Default.StiftWand;
				elel.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
				elel.tag = 1000;
			}
		}

		private void DrawDeckeObenVonHinten(Wand wand, double y)
		{
			// Three chained lines draw the upper ceiling: up the left side, across at height
			// DeckenDickeOben, and down the right side. The wall's top edge closes the rectangle.
			clsEleLinie eleLinie1 = allDrawElements.AddLinie();
			eleLinie1.x0 = 0;
			eleLinie1.y0 = y;
			eleLinie1.x1 = 0;
			eleLinie1.y1 = y + wand.DeckenDickeOben;
			eleLinie1.Stift = Properties.Settings.Default.StiftWand;
			eleLinie1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			eleLinie1.tag = 1000;

			clsEleLinie eleLinie2 = allDrawElements.AddLinie();
			eleLinie2.x0 = eleLinie1.x1;
			eleLinie2.y0 = eleLinie1.y1;
			eleLinie2.x1 = wand.Laenge;
			eleLinie2.y1 = eleLinie1.y1;
			eleLinie2.Stift = Properties.Settings.Default.StiftWand;
			eleLinie2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			eleLinie2.tag = 1000;

			clsEleLinie eleLinie3 = allDrawElements.AddLinie();
			eleLinie3.x0 = eleLinie2.x1;
			eleLinie3.y0 = eleLinie2.y1;
			eleLinie3.x1 = eleLinie2.x1;
			eleLinie3.y1 = eleLinie1.y0;
			eleLinie3.Stift = Properties.Settings.Default.StiftWand;
			eleLinie3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			eleLinie3.tag = 1000;
		}

		private void DrawDeckeUntenVonHinten(Wand wand, double y)
		{
			// The lower ceiling's two horizontal lines extend ueberstand_seite beyond both wall
			// ends. Dashed verticals at those ends overshoot both lines by 0.075.
			double oeverlength = 0.075; // Überstand der gestrichelten Linie
			clsEleLinie eleLinie1 = allDrawElements.AddLinie();
			eleLinie1.x0 = (-ueberstand_seite);
			eleLinie1.y0 = (y - wand.Hoehe);
			eleLinie1.x1 = wand.Laenge + ueberstand_seite;
			eleLinie1.y1 = (y - wand.Hoehe);
			eleLinie1.Stift = Properties.Settings.Default.StiftWand;
			eleLinie1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			eleLinie1.tag = 1000;


			clsEleLinie eleLinie2 = allDrawElements.AddLinie();
			eleLinie2.x0 = eleLinie1.x0;
			eleLinie2.y0 = (y - wand.Hoehe) - wand.DeckenDickeUnten;
			eleLinie2.x1 = eleLinie1.x1;
			eleLinie2.y1 = (y - wand.Hoehe) - wand.DeckenDickeUnten;
			eleLinie2.Stift = Properties.Settings.Default.StiftWand;
			eleLinie2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			eleLinie2.tag = 1000;

			//
			// gestrichelte Verlängerungslinien nach Unten
			//
			clsEleLinie eleLinie3 = allDrawElements.AddLinie();
			eleLinie3.x0 = eleLinie1.x0;
			eleLinie3.y0 = (y - wand.Hoehe) + oeverlength;
			eleLinie3.x1 = eleLinie1.x0;
			eleLinie3.y1 = ((y - wand.Hoehe) - wand.DeckenDickeUnten) - oeverlength;
			eleLinie3.Stift = Properties.Settings.Default.StiftWand;
			eleLinie3.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			eleLinie3.tag = 1000;

			clsEleLinie eleLinie4 = allDrawElements.AddLinie();
			eleLinie4.x0 = eleLinie1.x1;
			eleLinie4.y0 = ((y - wand.Hoehe) + oeverlength);
			eleLinie4.x1 = eleLinie1.x1;
			eleLinie4.y1 = ((y - wand.Hoehe) - wand.DeckenDickeUnten) - oeverlength;
			eleLinie4.Stift = Properties.Settings.Default.StiftWand;
			eleLinie4.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			eleLinie4.tag = 1000;
		}

		/// <summary>
		/// zeichnet die schon vorhandenen Aussparungen
		/// </summary>
		/// <param name="wa"></param>
		/// <param name="y"></param>
		private void DrawWandAussparungVonHinten(WandAussparung wa, double y)
		{
			// Only rectangular and circular openings are drawn. An opening of any other type adds
			// nothing.
			if (wa.AussparungsTyp == WandAussparung.Typ.RECHTECK)
			{
				DrawWandAussparungRechteckVonHinten(wa, y);
			}

			if (wa.AussparungsTyp == WandAussparung.Typ.KREIS)
			{
				DrawWandAussparungKreisVonHinten(wa, y);
			}
		}
	}
}
