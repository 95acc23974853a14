using System;
using System.Windows.Forms;
using FLPROPLIST_Ellelor;

namespace selveTra
{
	/// <summary>
	/// Property lists of the editor and the handlers the designer wires to its buttons, keys and
	/// view.
	/// </summary>
	public partial class clsRuwaEditor : System.Windows.Forms.Form
	{
		#region Property-Listen

		/// <summary>
		/// Mat size and overhangs come from the caller and are only shown; pitch, diameter,
		/// overhangs and the top-lying layer can be edited.
		/// </summary>
		void FuelleMattenGeometrie()
		{
			uscMattenGeometrie.Clear();
			// Length, width and both overlaps are passed with the last flag false, so they are
			// only shown.
			uscMattenGeometrie.AddProperty(idMattenLaenge, KategorieGeometrie, "Länge", EingRuwa.Laenge, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
			uscMattenGeometrie.AddProperty(idMattenBreite, KategorieGeometrie, "Breite", EingRuwa.Breite, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
			uscMattenGeometrie.AddProperty(idMattenUeLaengs, KategorieGeometrie, "Übergreifung längs", EingRuwa.TragLaengs, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
			uscMattenGeometrie.AddProperty(idMattenUeQuer, KategorieGeometrie, "Übergreifung quer", EingRuwa.TragQuer, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
			uscMattenGeometrie.AddPropertyCheckbox(idMattenObenliegend, KategorieGeometrie, "Längsdraht obenliegend", EingRuwa.LDObenLiegend, "", false, eButtonType.ButtonNone, true);

			uscMattenGeometrie.AddProperty(idDrahtTeilungLD, KategorieDraht, "Teilung Längsdraht", EingRuwa.TeilungLD.ToString(), "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			// +1 skips the DuVariabel entry at index 0.
			uscMattenGeometrie.AddPropertyCombobox(idDrahtDurchmesserLD, KategorieDraht, "Durchmesser Längsdraht", HoleDurchmesserListe(), "", (short)(SucheNameRundstahl(EingRuwa.DurchmesserLD) + 1), eButtonType.ButtonNone, true);
			uscMattenGeometrie.AddProperty(idDrahtTeilungQD, KategorieDraht, "Teilung Querdraht", EingRuwa.TeilungQD.ToString(), "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscMattenGeometrie.AddPropertyCombobox(idDrahtDurchmesserQD, KategorieDraht, "Durchmesser Querdraht", HoleDurchmesserListe(), "", (short)(SucheNameRundstahl(EingRuwa.DurchmesserQD) + 1), eButtonType.ButtonNone, true);
			uscMattenGeometrie.AddProperty(idDrahtGeneriere, KategorieDraht, "Teilung/Durchmesser variabel", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			// Read only, two decimals. It starts at 1.0 and PruefeDuEingabeCombo sets the real
			// value.
			uscMattenGeometrie.AddProperty(idDrahtVerhaeltnis, KategorieDraht, "Verhältnis Durchmesser", 1.0, "", (short)2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);

			uscMattenGeometrie.AddProperty(idMattenUeberstand1, KategorieUeberstand, "Überstand unten", EingRuwa.Ueberstand1, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscMattenGeometrie.AddProperty(idMattenUeberstand2, KategorieUeberstand, "Überstand oben", EingRuwa.Ueberstand2, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscMattenGeometrie.AddProperty(idMattenUeberstand3, KategorieUeberstand, "Überstand rechts", EingRuwa.Ueberstand3, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscMattenGeometrie.AddProperty(idMattenUeberstand4, KategorieUeberstand, "Überstand links", EingRuwa.Ueberstand4, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);

			// The FEM layer combo starts with an empty list.
			uscMattenGeometrie.AddPropertyCombobox(idBerechnungDaten, KategorieBerechnungFEM, "FEM-Lage", new string[0], "", (short)0, eButtonType.ButtonNone, true);
			uscMattenGeometrie.AddProperty(idBerechnungAusfuehrenLD, KategorieBerechnungFEM, "Längsdraht berechnen", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			uscMattenGeometrie.AddProperty(idBerechnungAusfuehrenQD, KategorieBerechnungFEM, "Querdraht berechnen", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			// Runs after all rows exist. It overrides the selections made from EingRuwa, for
			// example with DuVariabel when the bars mix diameters.
			PruefeDuEingabeCombo(Staebe);
		}

		/// <summary>
		/// Entry 0 of the diameter combos is DuVariabel, so combo index = table index + 1.
		/// </summary>
		private string[] HoleDurchmesserListe()
		{
			// One extra slot for DuVariabel. For example, 10 table diameters give 11 combo
			// entries.
			string[] liste = new string[Rundstahl.Length + 1];
			liste[0] = DuVariabel;
			for (int i = 0; i < Rundstahl.Length; i++)
				liste[i + 1] = Rundstahl[i].RundstahlName;
			return liste;
		}

		/// <summary>
		/// Shows in the diameter combos what the bars really have: one diameter, or DuVariabel
		/// when a direction mixes diameters. The flag keeps the change handler from regenerating
		/// the mat meanwhile.
		/// </summary>
		private void PruefeDuEingabeCombo(Stabstahl[] stb)
		{
			// Must be set before the first SetValue or SetSelectedIndex below, since those update
			// the combos the change handler watches.
			PruefeDuEingabeComboAktiv = true;
			// SucheDurchmesser works on a scratch object seeded with the stored diameters.
			// EingRuwa is not passed to it.
			clsEingabeObvozo er = new clsEingabeObvozo();
			er.DurchmesserLD = EingRuwa.DurchmesserLD;
			er.DurchmesserQD = EingRuwa.DurchmesserQD;
			SucheDurchmesser(stb, er);
			// The lists are set again because Rundstahl may have been swapped since the combos
			// were filled (FuelleRundstahlTabelleNeu calls this afterwards).
			uscMattenGeometrie.SetValue(idDrahtDurchmesserLD, HoleDurchmesserListe());
			// DuVariabel selects entry 0. Any other name selects its table index + 1.
			uscMattenGeometrie.SetSelectedIndex(idDrahtDurchmesserLD, (short)(er.DurchmesserLD == DuVariabel ? 0 : SucheNameRundstahl(er.DurchmesserLD) + 1));
			uscMattenGeometrie.SetValue(idDrahtDurchmesserQD, HoleDurchmesserListe());
			uscMattenGeometrie.SetSelectedIndex(idDrahtDurchmesserQD, (short)(er.DurchmesserQD == DuVariabel ? 0 : SucheNameRundstahl(er.DurchmesserQD) + 1));
			double verhaeltnis = PruefeVerhaeltnisRundstahl(stb);
			// A NaN ratio is shown as 1.0.
			uscMattenGeometrie.SetValue(idDrahtVerhaeltnis, double.IsNaN(verhaeltnis) ? 1.0 : verhaeltnis);
			PruefeDuEingabeComboAktiv = false;
		}

		/// <summary>
		/// Pen combos list the pen numbers; the marking rectangles use the pens from 258 on.
		/// </summary>
		void FuelleRundstahlGrid()
		{
			// Entry i is the text of i, so a pen number can be used directly as the selected index
			// (pens 0 to 255).
			string[] stifte = new string[256];
			for (int i = 0; i < stifte.Length; i++)
				stifte[i] = i.ToString();
			string[] namen = new string[RundstahlAlle.Length];
			for (int i = 0; i < namen.Length; i++)
				namen[i] = RundstahlAlle[i].RundstahlName;

			uscRundstahl.Clear();
			uscRundstahl.AddPropertyCombobox(idRundStahlName, KategorieRundstahl, "Durchmesser", namen, "", (short)0, eButtonType.ButtonNone, true);
			// Cross-section and weight start with the first diameter, which matches index 0 of the
			// name combo. RundstahlAlle must not be empty here.
			uscRundstahl.AddProperty(idRundStahlQuerschnitt, KategorieRundstahl, "Querschnitt", RundstahlAlle[0].Querschnitt, "", (short)3, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
			uscRundstahl.SetUnit(idRundStahlQuerschnitt, "cm²");
			uscRundstahl.AddProperty(idRundStahlGewicht, KategorieRundstahl, "Gewicht", RundstahlAlle[0].Gewicht, "", (short)3, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
			uscRundstahl.SetUnit(idRundStahlGewicht, "kg/m");
			uscRundstahl.AddPropertyCombobox(idRundStahlStift, KategorieRundstahl, "Stift", stifte, "", (short)RundstahlAlle[0].Stift, eButtonType.ButtonElipsis, true);

			// ids, texte and werte are parallel arrays of 17 entries each. An entry added to one
			// and not the others shifts every later label or pen, or throws when texte or werte is
			// shorter.
			int[] ids = { idFarbenStiftMatte, idFarbenStiftStoesse, idFarbenStiftTextUe, idFarbenStiftDistanz, idFarbenStiftTextDistanz,
				idFarbenStiftVermassungLD, idFarbenStiftVermassungQD, idFarbenStiftTextVermassung, idFarbenStiftTabelle, idFarbenStiftTextTabelle,
				idFarbenStiftGeometrie, idFarbenStiftHoehenlinie, idFarbenStiftSchneiden, idFarbenStiftMarkieren, idFarbenStiftHoehenFEM,
				idFarbenStiftKantung, idFarbenStiftKantungSymbol };
			string[] texte = { "Matte", "Stöße", "Text Übergreifung", "Distanz", "Text Distanz", "Vermassung Längsdraht", "Vermassung Querdraht",
				"Text Vermassung", "Tabelle", "Text Tabelle", "Geometrie", "Höhenlinie", "Schneiden", "Markieren", "Höhenlinie FEM",
				"Kantung", "Symbol Kantung" };
			int[] werte = { StiftMatte, StiftStoesse, StiftTextUe, StiftDistanz, StiftTextDistanz, StiftVermassungLD, StiftVermassungQD,
				StiftTextVermassung, StiftTabelle, StiftTextTabelle, StiftGeometrie, StiftHoehenLinie, StiftSchneiden, StiftMarkieren,
				StiftHoehenLinieFEM, StiftKantung, StiftKantungSymbol };
			for (int i = 0; i < ids.Length; i++)
				uscRundstahl.AddPropertyCombobox(ids[i], KategorieFarben, texte[i], stifte, "", (short)werte[i], eButtonType.ButtonNone, true);

			int[] pruefung = { StiftPruefung1, StiftPruefung2, StiftPruefung3, StiftPruefung4, StiftPruefung5, StiftPruefung6 };
			for (int i = 0; i < pruefung.Length; i++)
				uscRundstahl.AddPropertyCombobox(idFarbenRechteck1 + i, KategorieFarbenMarkierung, PruefungTexte[i], stifte, "", (short)(pruefung[i] - 258), eButtonType.ButtonNone, true);
		}

		void FuelleBearbeitenGrid()
		{
			string[] namen = new string[Rundstahl.Length];
			for (int i = 0; i < namen.Length; i++)
				namen[i] = Rundstahl[i].RundstahlName;

			uscBearbeiten.Clear();
			uscBearbeiten.AddPropertyCombobox(idBearbeitenDurchmesser, KategorieBearbeiten, "Durchmesser", namen, "", (short)0, eButtonType.ButtonNone, false);
			// Position, start and length start disabled.
			uscBearbeiten.AddProperty(idBearbeitenDistanz, KategorieBearbeiten, "Lage", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonSpin, false);
			uscBearbeiten.AddProperty(idBearbeitenAnfang, KategorieBearbeiten, "Anfang", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonSpin, false);
			uscBearbeiten.AddProperty(idBearbeitenLaenge, KategorieBearbeiten, "Länge", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonSpin, false);
			uscBearbeiten.AddProperty(idBearbeitenStabKopieren, KategorieBearbeiten, "Stab kopieren", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			uscBearbeiten.AddProperty(idBearbeitenStabLoeschen, KategorieBearbeiten, "Stab löschen", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			uscBearbeiten.AddProperty(idBearbeitenStabGleich, KategorieBearbeiten, "Gleiche Länge", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			uscBearbeiten.AddProperty(idBearbeitenStabBuendig, KategorieBearbeiten, "Bündig", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			uscBearbeiten.AddProperty(idBearbeitenMarkieren, KategorieBearbeiten, "Alle markieren/aufheben", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);

			uscBearbeiten.AddProperty(idBearbeitenSchneiden, KategorieBearbeiten, "Rechteck ausschneiden", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			uscBearbeiten.AddProperty(idBearbeitenSchneidenBreite, KategorieBearbeiten, "Breite", SchneidenBreite, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscBearbeiten.AddProperty(idBearbeitenSchneidenHoehe, KategorieBearbeiten, "Höhe", SchneidenHoehe, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscBearbeiten.AddProperty(idBearbeitenSchneidenWinkel, KategorieBearbeiten, "Winkel", SchneidenWinkel, "", (short)2, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscBearbeiten.AddProperty(idBearbeitenSchneidenKante, KategorieBearbeiten, "An Geometrie schneiden", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			uscBearbeiten.AddProperty(idBearbeitenSchneidenAbstand, KategorieBearbeiten, "Abstand", SchneidenAbstand, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscBearbeiten.AddProperty(idBearbeitenSchneidenKreis, KategorieBearbeiten, "Kreis ausschneiden", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			uscBearbeiten.AddProperty(idBearbeitenSchneidenRadius, KategorieBearbeiten, "Radius", SchneidenRadius, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);

			uscBearbeiten.AddProperty(idBearbeitenStabDuplizieren, KategorieBearbeiten, "Stab duplizieren", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			// The duplicate step starts at the longitudinal pitch, as a whole number.
			uscBearbeiten.AddProperty(idBearbeitenStabDuplizierenAbstand, KategorieBearbeiten, "Abstand (+/-)", (int)EingRuwa.TeilungLD, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscBearbeiten.AddPropertyCheckbox(idBearbeitenStabDuplizierenBisEnde, KategorieBearbeiten, "Bis zum Rand", false, "", false, eButtonType.ButtonNone, true);
			uscBearbeiten.AddProperty(idBearbeitenStabDuplizierenAnzahl, KategorieBearbeiten, "Anzahl", duplizierenAnzahl.ToString(), "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);

			string[] ursprung = { "links unten", "links oben", "rechts unten", "rechts oben" };
			// The order of these texts matches the values 0 to 3 of UrsprungVermassung.
			uscBearbeiten.AddPropertyCombobox(idVermassungUrsprung, KategorieVermassung, "Ursprung", ursprung, "", (short)UrsprungVermassung, eButtonType.ButtonNone, true);
		}

		void FuelleSonstigesGrid()
		{
			uscSonstiges.Clear();
			uscSonstiges.AddProperty(idSonstigesMinLaenge, KategorieSonstiges, "Min. Länge", EingRuwa.MinLaenge, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesMinBreite, KategorieSonstiges, "Min. Breite", EingRuwa.MinBreite, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesMaxLaenge, KategorieSonstiges, "Max. Länge", EingRuwa.MaxLaenge, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesMaxBreite, KategorieSonstiges, "Max. Breite", EingRuwa.MaxBreite, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesMinUeberstandLD, KategorieSonstiges, "Min. Überstand Längsdraht", EingRuwa.MinUeberstandLD, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesMinUeberstandQD, KategorieSonstiges, "Min. Überstand Querdraht", EingRuwa.MinUeberstandQD, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesRasterLD, KategorieSonstiges, "Raster Längsdraht", EingRuwa.RasterLD, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesRasterMinLD, KategorieSonstiges, "Min. Abstand Längsdraht", EingRuwa.RasterMinLD, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			// "Double bar allowed" is only shown. The staggered option below stays editable.
			uscSonstiges.AddPropertyCheckbox(idSonstigesLDDoppelstabErlaubt, KategorieSonstiges, "Doppelstab Längsdraht", EingRuwa.LDDoppelstabErlaubt, "", false, eButtonType.ButtonNone, false);
			uscSonstiges.AddPropertyCheckbox(idSonstigesLDDoppelstabVersetzt, KategorieSonstiges, "Doppelstab Längsdraht versetzt", EingRuwa.LDDoppelstabVersetzt, "", false, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesRasterQD, KategorieSonstiges, "Raster Querdraht", EingRuwa.RasterQD, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddProperty(idSonstigesRasterMinQD, KategorieSonstiges, "Min. Abstand Querdraht", EingRuwa.RasterMinQD, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
			uscSonstiges.AddPropertyCheckbox(idSonstigesQDDoppelstabErlaubt, KategorieSonstiges, "Doppelstab Querdraht", EingRuwa.QDDoppelstabErlaubt, "", false, eButtonType.ButtonNone, false);
			uscSonstiges.AddPropertyCheckbox(idSonstigesQDDoppelstabVersetzt, KategorieSonstiges, "Doppelstab Querdraht versetzt", EingRuwa.QDDoppelstabVersetzt, "", false, eButtonType.ButtonNone, true);
		}

		/// <summary>
		/// A ticked box means the layer is shown. Dimensions, geometry and contour lines start
		/// hidden (InitObvozoEditor hides their layers right after this).
		/// </summary>
		void FuelleDarstellungGrid()
		{
			uscDarstellung.Clear();
			uscDarstellung.AddPropertyCheckbox(idDarstellungHilfslinie, KategorieDarstellung, "Hilfslinien", !tFolie.Folie[FolieHilfslinie].Ausgeblendet, "", false, eButtonType.ButtonNone, true);
			uscDarstellung.AddPropertyCheckbox(idDarstellungLegende, KategorieDarstellung, "Legende", !tFolie.Folie[FolieLegende].Ausgeblendet, "", false, eButtonType.ButtonNone, true);
			uscDarstellung.AddPropertyCheckbox(idDarstellungLaengsstab, KategorieDarstellung, "Längsdrähte", !tFolie.Folie[FolieLD].Ausgeblendet, "", false, eButtonType.ButtonNone, true);
			uscDarstellung.AddPropertyCheckbox(idDarstellungQuerstab, KategorieDarstellung, "Querdrähte", !tFolie.Folie[FolieQD].Ausgeblendet, "", false, eButtonType.ButtonNone, true);
			// Geometry, dimensions and contour lines start unticked whatever their layer state.
			uscDarstellung.AddPropertyCheckbox(idDarstellungGeometrie, KategorieDarstellung, "Geometrie", false, "", false, eButtonType.ButtonNone, true);
			uscDarstellung.AddPropertyCheckbox(idDarstellungVermassung, KategorieDarstellung, "Vermassung", false, "", false, eButtonType.ButtonNone, true);
			uscDarstellung.AddPropertyCheckbox(idDarstellungTabelle, KategorieDarstellung, "Tabelle", !tFolie.Folie[FolieTabelle].Ausgeblendet, "", false, eButtonType.ButtonNone, true);
			uscDarstellung.AddPropertyCheckbox(idDarstellungHoehenlinie, KategorieDarstellung, "Höhenlinien", false, "", false, eButtonType.ButtonNone, true);
			// Not a layer. It mirrors DurchmesserAnschreiben.
			uscDarstellung.AddPropertyCheckbox(idDarstellungDurchmesser, KategorieDarstellung, "Durchmesser", DurchmesserAnschreiben, "", false, eButtonType.ButtonNone, true);
			uscDarstellung.AddPropertyCheckbox(idDarstellungKantung, KategorieDarstellung, "Kantung", !tFolie.Folie[FolieKantung].Ausgeblendet, "", false, eButtonType.ButtonNone, true);
		}

		/// <summary>
		/// Grade B500B (index 1) has no 6, 7, 9 and 11 mm bars, so its position gets the table
		/// without them; every other grade uses the whole table. The diameter lists follow.
		/// </summary>
		private void FuelleRundstahlTabelleNeu(int Index)
		{
			if (PosUndo[Index].IndexStahlGuete == 1)
			{
				// The filtered table is built in a new array, so RundstahlAlle keeps every
				// diameter for the Rundstahl grid.
				Rundstahl = new RundstahlTabelle[0];
				for (int i = 0; i < RundstahlAlle.Length; i++)
				{
					string name = RundstahlAlle[i].RundstahlName;
					if (name == "6" || name == "7" || name == "9" || name == "11")
						continue;
					// Grows one entry at a time, keeping the order of RundstahlAlle.
					Array.Resize(ref Rundstahl, Rundstahl.Length + 1);
					Rundstahl[Rundstahl.Length - 1] = RundstahlAlle[i];
				}
			}
			else
			{
				// Here Rundstahl and RundstahlAlle are the same array. In the B500B branch they
				// are separate arrays, which is why SetzeFarbe2Stift copies pens across.
				Rundstahl = RundstahlAlle;
			}
			string[] namen = new string[Rundstahl.Length];
			for (int i = 0; i < namen.Length; i++)
				namen[i] = Rundstahl[i].RundstahlName;
			// Only the edit combo gets the filtered names. The Rundstahl grid keeps listing
			// RundstahlAlle.
			uscBearbeiten.SetValue(idBearbeitenDurchmesser, namen);
			// The diameter combos and the ratio must be rebuilt against the new table. An index
			// into the old table would select the wrong name.
			PruefeDuEingabeCombo(Staebe);
			BerechnungFEM.InitDuParameterFEM(Rundstahl);
			// Weight is summed again from the bars, because the table they are looked up in may
			// have changed.
			double gewicht = 0;
			HoleGewichtsInfo(Staebe, ref gewicht);
			uscPositionen.SetValue(idDrahtGewicht, gewicht);
		}

		/// <summary>
		/// RundstahlAlle and Rundstahl may be two arrays (see FuelleRundstahlTabelleNeu), so a pen
		/// chosen for a diameter is copied into the working table too.
		/// </summary>
		private void SetzeFarbe2Stift(RundstahlTabelle rt)
		{
			for (int i = 0; i < Rundstahl.Length; i++)
			{
				// Matched by name, not by index. The B500B table leaves out four diameters, so the
				// same diameter sits at different positions in the two tables.
				if (Rundstahl[i].RundstahlName == rt.RundstahlName)
					Rundstahl[i].Stift = rt.Stift;
			}
		}

		private void SetUndoReduVisible(bool Flag)
		{
			cmdUndo.Visible = Flag;
			cmdRedu.Visible = Flag;
		}

		#endregion

		#region Schaltflaechen

		/// <summary>
		/// Shows one of the switchable property lists below the position list and hides the
		/// others; the view returns from the print preview to the bars.
		/// </summary>
		private void ZeigeGrid(Panel pan)
		{
			// panDarstellung is not in this list. It is shown with every list except the print
			// list.
			Panel[] alle = { panMattenGeometrie, panRundstahl, panBearbeiten, panSonstiges, panDrucken };
			foreach (Panel p in alle)
				p.Visible = p == pan;
			// The print list fills the rest of the column below the positions.
			if (pan == panDrucken)
			{
				// A docked panel ignores manual size and position, so docking is switched off
				// before Height, Width and Top are set. The anchors keep it resizing with panGrid.
				pan.Dock = DockStyle.None;
				pan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				// Takes the full height of panGrid left below the position list.
				pan.Height = panGrid.ClientSize.Height - panPositionen.Bottom;
				pan.Width = panGrid.ClientSize.Width;
			}
			pan.Top = panPositionen.Bottom;
			panDarstellung.Visible = pan != panDrucken;
			// Switching lists always ends a running cut mode, and the view's mouse elements are
			// reset to match.
			FlagSchneiden = 0;
			uscAnzeige.SetMausElemente();
			// Bars are only redrawn when leaving the print preview. Switching between the other
			// lists leaves the drawing as it is.
			if (DruckenAktiv && pan != panDrucken)
			{
				DruckenAktiv = false;
				ZeichneStaebe(Staebe, EingRuwa, MaKantung, true, false, IndexMattenUndo);
			}
		}

		private void cmdMatte_Click(object sender, EventArgs e)
		{
			// In positions-only mode the geometry list cannot be opened.
			if (!NurPositinen)
				ZeigeGrid(panMattenGeometrie);
		}

		private void cmdRundstahl_Click(object sender, EventArgs e)
		{
			ZeigeGrid(panRundstahl);
		}

		private void cmdEdit_Click(object sender, EventArgs e)
		{
			ZeigeGrid(panBearbeiten);
		}

		private void cmdSonstiges_Click(object sender, EventArgs e)
		{
			ZeigeGrid(panSonstiges);
		}

		private void cmdDrucken_Click(object sender, EventArgs e)
		{
			ZeigeGrid(panDrucken);
			DruckenAktiv = true;
			// The preview always starts on the first page.
			ZeigeSeite = 0;
			ZeichneDruckAusgabe();
		}

		private void cmdZoomZurueck_Click(object sender, EventArgs e)
		{
			uscAnzeige.SetZoomZurueck();
		}

		/// <summary>
		/// The view reports every hit under the cursor (pick bits 1 and 2); the free-place
		/// searches of the bar edits get their buffers. In positions-only mode the editor opens on
		/// the print preview.
		/// </summary>
		private void clsRuwaEditor_Load(object sender, EventArgs e)
		{
			uscAnzeige.FangModus = 3;
			// Fixed-size buffers. Their lengths bound what the free-place searches can hold.
			FreierPunkt = new int[16384];
			FreierBereich = new System.Drawing.Point[1024];
			FemEingabeLD = new EingabeFEM();
			FemEingabeQD = new EingabeFEM();
			// In positions-only mode the print list and preview are opened straight away, through
			// the same handler as the print button.
			if (NurPositinen)
				cmdDrucken_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Esc ends a cut mode and clears the selection; Del in the view deletes the selected bars.
		/// </summary>
		private void clsRuwaEditor_KeyDown(object sender, KeyEventArgs e)
		{
			// During the print preview Esc and Del do nothing.
			if (DruckenAktiv)
				return;
			if (e.KeyCode == Keys.Escape)
			{
				FlagSchneiden = 0;
				uscAnzeige.SetMausElemente();
				AlleElementeDeMarkieren();
				SetBearbeitenDisabled(0);
				// Redraw so the removed selection disappears from the view.
				ZeichneStaebe(Staebe, EingRuwa, MaKantung, false, false, IndexMattenUndo);
			}
			else if (e.KeyCode == Keys.Delete && panBearbeiten.Visible && uscAnzeige.ContainsFocus)
			{
				// Redrawn only when something was deleted.
				if (LoescheSelektierteStaebe())
					ZeichneStaebeNeu();
			}
		}

		private void taskbarNotifier_CloseButtonClicked()
		{
			taskbarNotifier.Hide();
		}

		#endregion
	}
}
