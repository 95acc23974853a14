/*
 * Builds the print and position property grids of the mesh editor form, and handles edits and
 * button clicks in its geometry, round-steel and miscellaneous grids. The Fuelle methods clear a
 * grid and rebuild all its rows from form state: the printer and font lists, the MitTabelle bit
 * flags, the project text fields and the PosUndo positions. Geometry edits are written into
 * EingRuwa. A change mask then decides whether Staebe is regenerated with GeneriereMatte, the
 * overhangs are written back to the grid and the mesh is redrawn. Pen and colour edits only redraw
 * through ZeichneStaebe. Limit edits discard the bars and clamp the mesh size. Each event handler
 * swallows exceptions, so a failed cast or a bad index silently ends that event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using norviTec;
using calveLio;
using zenviTix;

namespace selveTra
{
	public partial class clsRuwaEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the print grid from scratch, so it can be called again after settings change
		/// without leaving duplicate rows. Printer names are fetched 1-based from Drucken, while
		/// the combo is 0-based. The IdxDrucker conversion below bridges the two.
		/// </summary>
		void FuelleDruckenGrid()
		{
			int i;
			int AnzDrucker;
			string[] StrDrucker;
			int IdxDrucker = 0;
			bool EnableDrucker = true;
			bool EnableExemplare = true;
			bool EnableQuer = true;

			uscDrucken.Clear();
			AnzDrucker = Drucken.AnzahlDrucker();
			StrDrucker = new string[AnzDrucker];
			for (i = 0; i < AnzDrucker; i++) {
				StrDrucker[i] = Drucken.DruckerName(i + 1);
			}

			if (AnzDrucker > 0) {
				IdxDrucker = Drucken.DruckerDefault();
				// The saved printer name overrides the default. If several printers report the
				// same name, the last match wins. Example: with three printers and the saved name
				// matching the second, IdxDrucker becomes 2, the combo selects index 1, and
				// DruckEinstellungen receives 2.
				for (i = 1; i <= AnzDrucker; i++) {
					string DruckerName = Drucken.DruckerName(i);
					if (DruckerName.Equals(pSettings.DruckerName))
						IdxDrucker = i;
				}
				// A default of 0 or below falls back to the first printer. DruckEinstellungen gets
				// the 1-based number again and decides through its ref flags whether copies and
				// landscape can be edited.
				if (IdxDrucker > 0)
					IdxDrucker -= 1;
				else
					IdxDrucker = 0;
				DruckEinstellungen(IdxDrucker + 1, ref EnableExemplare, ref EnableQuer);
			} else {
				// With no printers the combo receives an empty list, and the printer, copies,
				// landscape and properties rows are disabled. The print buttons stay enabled.
				EnableDrucker = false;
				EnableExemplare = false;
				EnableQuer = false;
			}

			uscDrucken.AddPropertyCombobox(idDruckenDruckername, KategorieDrucken, "Druckername", StrDrucker, "", (short)IdxDrucker, eButtonType.ButtonNone, EnableDrucker );
			uscDrucken.AddPropertyCheckbox(idDruckenQuerformat, KategorieDrucken, "Querformat", HochQuerFormat == 2, "", false, eButtonType.ButtonNone, EnableQuer );
			uscDrucken.AddProperty(idDruckenExemplare, KategorieDrucken, "Exemplare", Exemplare, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonSpin, EnableExemplare );

			uscDrucken.AddProperty(idDruckenEigenschaften, KategorieDrucken, "Eigenschaften", "", "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonElipsis, EnableDrucker );
			uscDrucken.AddProperty(idDruckenListeDrucken, KategorieDrucken, "Aktuelle Position drucken", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true );
			uscDrucken.AddProperty(idDruckenAllesDrucken, KategorieDrucken, "Alle Positionen drucken", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true );

			// Each checkbox reads one bit of MitTabelle: 1 sketch, 2 table, 4 connection systems,
			// 8 total weight, 16 diameter, 32 contractor list, 64 linear dimensions, 128 position
			// dimensions, 256 file name and 512 faulty-status warning. Because bits are
			// independent, any combination can be shown.
			uscDrucken.AddPropertyCheckbox(idDruckenMitArtec, KategorieParameter, "Mattenskizze", (MitTabelle & 1) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenLineareVermassung, KategorieParameter, "Lineare Vermassung", (MitTabelle & 64) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenLageVermassung, KategorieParameter, "Lagevermassung", (MitTabelle & 128) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenMitTabelle, KategorieParameter, "Mattentabelle", (MitTabelle & 2) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenMitGewicht, KategorieParameter, "Gesamtgewicht", (MitTabelle & 8) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenMitForwa, KategorieParameter, "Anschlusssysteme", (MitTabelle & 4) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenAlsUnternehmerListe, KategorieParameter, "Als Unternehmerliste", (MitTabelle & 32) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenDateinameAusgeben, KategorieParameter, "Dateiname ausgeben", (MitTabelle & 256) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenMattenStatus, KategorieParameter, "Warnung Fehlerhaft ausgeben", (MitTabelle & 512) != 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenSeitenWechsel, KategorieParameter, "Seite wechseln", (int)0, "", (short)0, PropAlignment.AlignLeft, eButtonType.ButtonButton, true );
			
			uscDrucken.AddProperty(idDruckenRand, KategorieParameter, "Verschiebung Rand", VerschiebungRand, "", (short)3, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.SetUnit( idDruckenRand, "cm" );
			uscDrucken.AddProperty(idDruckenFaktor, KategorieParameter, "Zerrfaktor", (double)Zerrfaktor, "", (short)3, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddPropertyCheckbox(idDruckenMitDurchmesser, KategorieParameter, "Mit Durchmesser", (MitTabelle & 16) != 0, "", false, eButtonType.ButtonNone, true );

			// The printer variables i, AnzDrucker and StrDrucker are reused here for the font
			// list. The installed families are kept in FontFamilie in the same order as the combo
			// entries.
			i = -1;
			int ListPosArial = -1;
			System.Drawing.Text.InstalledFontCollection instFont = new System.Drawing.Text.InstalledFontCollection();
			FontFamilie = instFont.Families;
			AnzDrucker = FontFamilie.Length;
			StrDrucker = new string[AnzDrucker];
			for (int j = 0; j < AnzDrucker; j++) {
				StrDrucker[j] = FontFamilie[j].Name;
				string s = StrDrucker[j].ToUpper();
				// Preselection order: the last family whose upper-cased name starts with FRUTIGER,
				// otherwise a family named exactly ARIAL in any case, otherwise the first family.
				if (s.StartsWith("FRUTIGER")) {
					i = j;
				}
				if ("ARIAL" == s) {
					ListPosArial = j;
				}
			}
			if (i < 0) {
				if (ListPosArial < 0) {
					i = 0;
				} else {
					i = ListPosArial;
				}
			}
			uscDrucken.AddPropertyCombobox(idDruckenFont, KategorieParameter, "Font", StrDrucker, "", (Int16)i, eButtonType.ButtonNone, true);

			uscDrucken.AddProperty(idDruckenObjekt1, KategorieProjekt, "Objekt (1)", ProjektObjekt1, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenObjekt2, KategorieProjekt, "Objekt (2)", ProjektObjekt2, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenBauteil, KategorieProjekt, "Bauteil", ProjektBauteil, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenIngenieur1, KategorieProjekt, "Ingenieur (1)", ProjektIngenieur1, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenIngenieur2, KategorieProjekt, "Ingenieur (2)", ProjektIngenieur2, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenIngenieur3, KategorieProjekt, "Ingenieur (3)", ProjektIngenieur3, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenIngenieur4, KategorieProjekt, "Ingenieur (4)", ProjektIngenieur4, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );

			// Normalises the start page before display. An empty string, text that Convert.ToInt32
			// rejects, or a number below 1 all become "1". For example "0" and "abc" turn into
			// "1", while "5" is kept.
			try {
				if (ProjektSeite.Length == 0) {
					ProjektSeite = "1";
				}
				i = Convert.ToInt32(ProjektSeite);
				if (i < 1) {
					ProjektSeite = "1";
				}
			} catch {
				ProjektSeite = "1";
			}
			uscDrucken.AddProperty(idDruckenListeNr, KategorieProjekt, "Liste-Nr", ProjektListeNr, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenSeite, KategorieProjekt, "Startseite", ProjektSeite, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenVerlegeplan, KategorieProjekt, "Verlegeplan-Nr.", ProjektVerlegeplan, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenDatum, KategorieProjekt, "Datum", ProjektDatum, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenGez, KategorieProjekt, "Gezeichnet", ProjektGez, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenKontr, KategorieProjekt, "Kontrolliert", ProjektKontr, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenHaendler, KategorieProjekt, "Händler", ProjektHaendler, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenAuftragsNr, KategorieProjekt, "Auftrags-Nr.", ProjektAuftragsNr, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenUnternehmer1, KategorieProjekt, "Unternehmer (1)", ProjektUnternehmer1, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenUnternehmer2, KategorieProjekt, "Unternehmer (2)", ProjektUnternehmer2, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenUnternehmer3, KategorieProjekt, "Unternehmer (3)", ProjektUnternehmer3, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenLiefertermin, KategorieProjekt, "Liefertermin", ProjektLiefertermin, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
			// The crane checkbox is ticked whenever ProjektMitKranwagen holds any text, whatever
			// that text is.
			uscDrucken.AddPropertyCheckbox(idDruckenMitKranwagen, KategorieProjekt, "Mit Kranwagen", ProjektMitKranwagen.Length > 0, "", false, eButtonType.ButtonNone, true );
			uscDrucken.AddProperty(idDruckenBaustelle, KategorieProjekt, "Baustelle", ProjektBaustelle, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, true );
		}

		/// <summary>
		/// Rebuilds the position grid from PosUndo. IndexMattenUndo must be a valid index into
		/// PosUndo; otherwise the rows after the combo throw.
		/// </summary>
		void FuellePositionenGrid()
		{
			int i;
			int AnzPos;
			string[] StrPos;
			string Posbezeichnung;
			string[] SplitInfo;

			uscPositionen.Clear();
			AnzPos = PosUndo.Length;
			StrPos = new string[AnzPos];
			for (i = 0; i < AnzPos; i++) {
				Posbezeichnung = "";
				// The parts returned by GetBezeichnung are joined with commas, and an empty part
				// is replaced by the position number. Example: parts {"A", ""} with NummerPosition
				// 7 give "A,7".
				SplitInfo = PosUndo[i].GetBezeichnung();
				for (int s = 0; s < SplitInfo.Length; s++) {
					if (SplitInfo[s].Length == 0)
						SplitInfo[s] = PosUndo[i].NummerPosition.ToString();
					if (Posbezeichnung.Length > 0)
						Posbezeichnung += "," + SplitInfo[s];
					else
						Posbezeichnung = SplitInfo[s];
				}
				StrPos[i] = Posbezeichnung;
			}

			uscPositionen.AddPropertyCombobox(idPositionenListe, KategoriePositionen, "Position", StrPos, "", (Int16)IndexMattenUndo, eButtonType.ButtonNone, true );
			// The name, count and weight rows are read-only. The weight row is created with 0 and
			// the unit kg.
			uscPositionen.AddProperty(idPositionenBezeichnung, KategoriePositionen, "Bezeichnung", PosUndo[IndexMattenUndo].MattenName, "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, false );
			uscPositionen.AddProperty(idPositionenAnzahl, KategoriePositionen, "Anzahl", PosUndo[IndexMattenUndo].AnzahlMatten(), "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonNone, false );
			i = SucheListIndexGuete(PosUndo[IndexMattenUndo].IndexStahlGuete);
			uscPositionen.AddPropertyCombobox(idPositionenGuete, KategoriePositionen, "Stahlgüte", StahlGueteList, "", (Int16)i, eButtonType.ButtonNone, true );
			uscPositionen.AddProperty(idDrahtGewicht, KategoriePositionen, "Gewicht", (double)0, "", (Int16)1, PropAlignment.AlignLeft, eButtonType.ButtonNone, false );
			uscPositionen.SetUnit(idDrahtGewicht, "kg");
		}

		/// <summary>
		/// Maps a steel grade index to its row in StahlGueteList by looking up the grade text with
		/// HoleStahlGuete. The first entry containing that text is returned; if none does, row 0 is
		/// returned.
		/// </summary>
		int SucheListIndexGuete(int IdxGuete)
		{
			int ListIndex = 0;
			string Guete = HoleStahlGuete(IdxGuete);

			for (int g = 0; g < StahlGueteList.Length; g++) {
				if (StahlGueteList[g].Contains(Guete)) {
					ListIndex = g;
					break;
				}
			}
			return ListIndex;
		}

		/// <summary>
		/// Handles edits in the geometry grid. Change is a mask: bit 1 means the bars must be
		/// regenerated from EingRuwa, and a value of 2 (upper-layer switch) means only a redraw. An
		/// edit that leaves the stored value equal sets nothing, so nothing is regenerated.
		/// </summary>
		void uscMattenGeometrie_OnPropertyChangedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
		{
			int IdxData;
			string DrmQD;
			bool NeuUeberstand1 = false;
			bool NeuUeberstand2 = false;
			bool NeuUeberstand3 = false;
			bool NeuUeberstand4 = false;
			bool bData;
			bool NeuStabLD = false;
			bool NeuStabQD = false;
			int Change = 0;

			try {
				switch (e.id) {
					case idMattenObenliegend:
						{
							bData = (bool)e.value;
							if (EingRuwa.LDObenLiegend != bData) {
								EingRuwa.LDObenLiegend = bData;
								Change = 2;
							}
						}
						break;
					case idMattenUeberstand1:
						{
							IdxData = (int)e.value;
							if (EingRuwa.Ueberstand1 != IdxData) {
								EingRuwa.Ueberstand1 = IdxData;
								NeuUeberstand1 = true;
								Change = 1;
							}
						}
						break;
					case idMattenUeberstand2:
						{
							IdxData = (int)e.value;
							if (EingRuwa.Ueberstand2 != IdxData) {
								EingRuwa.Ueberstand2 = IdxData;
								NeuUeberstand2 = true;
								Change = 1;
							}
						}
						break;
					case idMattenUeberstand3:
						{
							IdxData = (int)e.value;
							if (EingRuwa.Ueberstand3 != IdxData) {
								EingRuwa.Ueberstand3 = IdxData;
								NeuUeberstand3 = true;
								Change = 1;
							}
						}
						break;
					case idMattenUeberstand4:
						{
							IdxData = (int)e.value;
							if (EingRuwa.Ueberstand4 != IdxData) {
								EingRuwa.Ueberstand4 = IdxData;
								NeuUeberstand4 = true;
								Change = 1;
							}
						}
						break;
					// Spacing edits are ignored while PruefeDuEingabeComboAktiv is set. Otherwise
					// text that ToInt cannot parse becomes 0 before snapping.
					case idDrahtTeilungLD:
						if (!PruefeDuEingabeComboAktiv)
						{
							IdxData = ToInt((string)e.value);
							// With a raster set, the spacing is rounded down to a multiple of it,
							// and a result of 0 becomes one raster step. Example: RasterLD 50
							// turns 130 into 100 and 30 into 50. With no raster, values below
							// RasterMinLD are raised to it.
							if( EingRuwa.RasterLD != 0)
							{
								IdxData = IdxData - (IdxData % EingRuwa.RasterLD);
								if(IdxData == 0)
								{
									IdxData = EingRuwa.RasterLD;
								}
							}	
							else if(IdxData < EingRuwa.RasterMinLD)
							{
								IdxData = EingRuwa.RasterMinLD;
							}						

							if (EingRuwa.TeilungLD != IdxData) {
								EingRuwa.TeilungLD = IdxData;
								Change = 1;
								NeuStabLD = true;
							}
							// The snapped value is written back even when it is unchanged, so the
							// grid never keeps showing the raw input.
							uscMattenGeometrie.SetValue(idDrahtTeilungLD, IdxData.ToString() );
						}
						break;
					case idDrahtDurchmesserLD:
						DrmQD = (string)e.value;
						if (EingRuwa.DurchmesserLD != DrmQD) {
							// The DuVariabel entry is never stored as a diameter. While
							// PruefeDuEingabeComboAktiv is set, a new diameter is stored without
							// triggering regeneration.
							if (DrmQD != DuVariabel) {
								EingRuwa.DurchmesserLD = DrmQD;
								if (!PruefeDuEingabeComboAktiv) {
									Change = 1;
								}
							}
						}
						break;
					case idDrahtTeilungQD:
						if (!PruefeDuEingabeComboAktiv)
						{
							IdxData = ToInt((string)e.value);
							if( EingRuwa.RasterQD != 0)
							{
								// Same snapping as for the longitudinal spacing, using RasterQD
								// and RasterMinQD.
								IdxData = IdxData - (IdxData % EingRuwa.RasterQD);
								if(IdxData == 0)
								{
									IdxData = EingRuwa.RasterQD;
								}
							}	
							else if(IdxData < EingRuwa.RasterMinQD)
							{
								IdxData = EingRuwa.RasterMinQD;
							}
								
							if (EingRuwa.TeilungQD != IdxData) {
								EingRuwa.TeilungQD = IdxData;
								Change = 1;
								NeuStabQD = true;
							}
							uscMattenGeometrie.SetValue(idDrahtTeilungQD, IdxData.ToString() );
						}
						break;
					case idDrahtDurchmesserQD:
						DrmQD = (string)e.value;
						if (EingRuwa.DurchmesserQD != DrmQD) {
							if (DrmQD != DuVariabel) {
								EingRuwa.DurchmesserQD = DrmQD;
								if (!PruefeDuEingabeComboAktiv) {
									Change = 1;
								}
							}
						}
						break;
					case idMattenKantungDraht:
						// Only redraws, passing true as the fourth argument, which the pen and
						// colour redraws pass as false.
						ZeichneStaebe(Staebe, EingRuwa, MaKantung, true, false, IndexMattenUndo);
						break;
				}

				// Regeneration must come before SchreibeUeberstand2Grid, because the overhang
				// values written to the grid come from the newly generated mesh. Only the overhang
				// whose own field changed gets its New flag set.
				if (Change != 0) {
					if ((Change & 1) != 0) {
						GeneriereMatte(ref Staebe, EingRuwa, NeuUeberstand1, NeuUeberstand2, NeuUeberstand3, NeuUeberstand4, NeuStabLD, NeuStabQD );
						SchreibeUeberstand2Grid(EingRuwa);
					}
					ZeichneStaebeNeu();
				}
			} catch {
			}
		}

		/// <summary>
		/// Returns 0 for text that Convert.ToInt32 cannot parse or that overflows an int. A caller
		/// cannot tell such text from a real "0".
		/// </summary>
		int ToInt(string Info)
		{
			int Ret = 0;
			try {
				Ret = Convert.ToInt32(Info);
			} catch {
			}
			return Ret;
		}

		void uscMattenGeometrie_ButtonClickedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEvent e)
		{
			string[] Teilung1 = new string[0];
			string[] Teilung2 = new string[0];
			int IdxLage;

			try {
				switch (e.id) {
					// TeilungStaebe.Zeige returns nonzero on acceptance and fills both division
					// arrays, plus EingabeLD and EingabeQD by ref. The mesh is then rebuilt from
					// those divisions with all overhang and new-bar flags false.
					case idDrahtGeneriere:
						if (TeilungStaebe.Zeige(EingRuwa, Rundstahl, ref Teilung1, ref Teilung2, ref EingabeLD, ref EingabeQD) != 0) {
							GeneriereMatteNeu(ref Staebe, EingRuwa, false, false, false, false, Teilung1, Teilung2, false, false );
							SchreibeUeberstand2Grid(EingRuwa);
							ZeichneStaebeNeu();
						}
						break;
					case idBerechnungAusfuehrenLD:
						// The FEM input takes the current spacing before the dialog opens. The
						// calculation runs only if the dialog returns nonzero and a FEM data row
						// is selected (index not below 0). The layer check only warns, so a
						// mismatch does not stop the calculation.
						FemEingabeLD.Grundabstand = EingRuwa.TeilungLD;
						IdxLage = PruefeFemLage(uscMattenGeometrie.GetSelectedIndex(idBerechnungDaten), 90);
						if (BerechnungFEM.Zeige(FemEingabeLD) != 0) {
							if (IdxLage >= 0) {
								BerechneFemStaebeLD(IdxLage, FemEingabeLD, EingRuwa, BerechnungFEM.MaxQuerschnittFEM);
							}
						}
						break;
					case idBerechnungAusfuehrenQD:
						FemEingabeQD.Grundabstand = EingRuwa.TeilungQD;
						IdxLage = PruefeFemLage(uscMattenGeometrie.GetSelectedIndex(idBerechnungDaten), 0);
						if (BerechnungFEM.Zeige(FemEingabeQD) != 0) {
							if (IdxLage >= 0) {
								BerechneFemStaebeQD(IdxLage, FemEingabeQD, EingRuwa, BerechnungFEM.MaxQuerschnittFEM);
							}
						}
						break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Checks that the FEM element at IdxLage fits the requested bar direction; Winkel is 90
		/// for longitudinal and 0 for cross bars. It returns IdxLage unchanged, so a negative index
		/// skips the check and is passed through.
		/// </summary>
		int PruefeFemLage(int IdxLage, double Winkel)
		{
			if (IdxLage >= 0) {
				double WklX = calveLio.clsVektor2D.Winkel2Normal(WklFemX);
				// Angles at 180 or above, within a tolerance of 1e-05, are shifted down by 180,
				// because a bar direction and its reverse count as the same.
				if (WklX + 1e-05 >= 180) {
					WklX -= 180;
				}
				double WklY = calveLio.clsVektor2D.Winkel2Normal(WklFemY);
				if (WklY + 1e-05 >= 180) {
					WklY -= 180;
				}

				norviTec.clsFemElement FemInfo = new norviTec.clsFemElement();
				RuwaDaten.GetFem(IdxLage, FemInfo);
				// The second character of FemName, upper-cased, is taken as the element's layer
				// letter. A name shorter than two characters throws, and the caller's catch ends
				// the click.
				string LageFEM = FemInfo.FemName.Substring(1, 1).ToUpper();
				string kenning = LageFEM;
				// The expected letter is X if the requested angle matches the X axis and Y if it
				// matches the Y axis; Y wins when both match. If neither matches, the expected
				// letter equals the element's own letter, so no warning appears. Example: WklX 90
				// with Winkel 90 expects X, and a name "AY…" shows the message.
				if (Math.Abs(Winkel - WklX) < 1e-05) {
					kenning = "X";
				}
				if (Math.Abs(Winkel - WklY) < 1e-05) {
					kenning = "Y";
				}
				if (LageFEM != kenning) {
					System.Windows.Forms.MessageBox.Show("Falsche FEM-Lage");
				}
			}
			return IdxLage;
		}

		/// <summary>
		/// Handles the round-steel and pen grid. Every pen change sets DatenGeaendert and causes a
		/// redraw with the current bars. Selecting a steel name only refreshes the display fields.
		/// </summary>
		void uscRundstahl_OnPropertyChangedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
		{
			int Idx;
			bool DatenGeaendert = false;

			try {
				switch (e.id) {
					case idRundStahlName:
						// The combo index is used directly into RundstahlAlle, so the combo
						// entries must stay in the same order as that array.
						Idx = uscRundstahl.GetSelectedIndex(e.id);
						uscRundstahl.SetValue(idRundStahlQuerschnitt, (double)RundstahlAlle[Idx].Querschnitt);
						uscRundstahl.SetValue(idRundStahlGewicht, (double)RundstahlAlle[Idx].Gewicht);
						uscRundstahl.SetSelectedIndex(idRundStahlStift, (short)RundstahlAlle[Idx].Stift);
						break;
					case idRundStahlStift:
						Idx = uscRundstahl.GetSelectedIndex(idRundStahlName);
						// The pen is stored on the steel currently selected in the name combo, not
						// on the one that raised the event. SetzeFarbe2Stift is then applied to
						// that entry.
						RundstahlAlle[Idx].Stift = uscRundstahl.GetSelectedIndex(idRundStahlStift);
						SetzeFarbe2Stift(RundstahlAlle[Idx]);
						DatenGeaendert = true;
						break;
					case idFarbenStiftMatte:
						StiftMatte = uscRundstahl.GetSelectedIndex(idFarbenStiftMatte);
						DatenGeaendert = true;
						break;
					case idFarbenStiftStoesse:
						StiftStoesse = uscRundstahl.GetSelectedIndex(idFarbenStiftStoesse);
						DatenGeaendert = true;
						break;
					case idFarbenStiftTextUe:
						StiftTextUe = uscRundstahl.GetSelectedIndex(idFarbenStiftTextUe);
						DatenGeaendert = true;
						break;
					case idFarbenStiftDistanz:
						StiftDistanz = uscRundstahl.GetSelectedIndex(idFarbenStiftDistanz);
						DatenGeaendert = true;
						break;
					case idFarbenStiftTextDistanz:
						StiftTextDistanz = uscRundstahl.GetSelectedIndex(idFarbenStiftTextDistanz);
						DatenGeaendert = true;
						break;
					case idFarbenStiftVermassungLD:
						StiftVermassungLD = uscRundstahl.GetSelectedIndex(idFarbenStiftVermassungLD);
						DatenGeaendert = true;
						break;
					case idFarbenStiftVermassungQD:
						StiftVermassungQD = uscRundstahl.GetSelectedIndex(idFarbenStiftVermassungQD);
						DatenGeaendert = true;
						break;
					case idFarbenStiftTextVermassung:
						StiftTextVermassung = uscRundstahl.GetSelectedIndex(idFarbenStiftTextVermassung);
						DatenGeaendert = true;
						break;
					case idFarbenStiftTabelle:
						StiftTabelle = uscRundstahl.GetSelectedIndex(idFarbenStiftTabelle);
						DatenGeaendert = true;
						break;
					case idFarbenStiftTextTabelle:
						StiftTextTabelle = uscRundstahl.GetSelectedIndex(idFarbenStiftTextTabelle);
						DatenGeaendert = true;
						break;
					case idFarbenStiftHoehenlinie:
						StiftHoehenLinie = uscRundstahl.GetSelectedIndex(idFarbenStiftHoehenlinie);
						DatenGeaendert = true;
						break;
					case idFarbenStiftGeometrie:
						StiftGeometrie = uscRundstahl.GetSelectedIndex(idFarbenStiftGeometrie);
						DatenGeaendert = true;
						break;
					case idFarbenStiftSchneiden:
						StiftSchneiden = uscRundstahl.GetSelectedIndex(idFarbenStiftSchneiden);
						DatenGeaendert = true;
						break;
					case idFarbenStiftMarkieren:
						StiftMarkieren = uscRundstahl.GetSelectedIndex(idFarbenStiftMarkieren);
						// The marking pen is also copied into tStifte, unlike the other pens.
						tStifte.StiftMarkieren = StiftMarkieren;
						DatenGeaendert = true;
						break;
					case idFarbenStiftHoehenFEM:
						StiftHoehenLinieFEM = uscRundstahl.GetSelectedIndex(idFarbenStiftHoehenFEM);
						DatenGeaendert = true;
						break;
					case idFarbenStiftKantung:
						StiftKantung = uscRundstahl.GetSelectedIndex(idFarbenStiftKantung);
						DatenGeaendert = true;
						break;
					case idFarbenStiftKantungSymbol:
						StiftKantungSymbol = uscRundstahl.GetSelectedIndex(idFarbenStiftKantungSymbol);
						DatenGeaendert = true;
						break;
					case idFarbenRechteck1:
						// The rectangle pens are stored shifted by 258, so combo index 0 is saved
						// as 258 and index 3 as 261.
						StiftPruefung1 = uscRundstahl.GetSelectedIndex(idFarbenRechteck1) + 258;
						DatenGeaendert = true;
						break;
					case idFarbenRechteck2:
						StiftPruefung2 = uscRundstahl.GetSelectedIndex(idFarbenRechteck2) + 258;
						DatenGeaendert = true;
						break;
					case idFarbenRechteck3:
						StiftPruefung3 = uscRundstahl.GetSelectedIndex(idFarbenRechteck3) + 258;
						DatenGeaendert = true;
						break;
					case idFarbenRechteck4:
						StiftPruefung4 = uscRundstahl.GetSelectedIndex(idFarbenRechteck4) + 258;
						DatenGeaendert = true;
						break;
					case idFarbenRechteck5:
						StiftPruefung5 = uscRundstahl.GetSelectedIndex(idFarbenRechteck5) + 258;
						DatenGeaendert = true;
						break;
					case idFarbenRechteck6:
						StiftPruefung6 = uscRundstahl.GetSelectedIndex(idFarbenRechteck6) + 258;
						DatenGeaendert = true;
						break;
				}
				if (DatenGeaendert) {
					ZeichneStaebe(Staebe, EingRuwa, MaKantung, false, false, IndexMattenUndo);
				}
			} catch {
			}
		}

		/// <summary>
		/// The pen button opens the colour dialog preset with the selected steel's pen. The second
		/// ref argument is a throwaway -1. Only when the dialog confirms are the pen, the grid and
		/// the drawing updated.
		/// </summary>
		void uscRundstahl_ButtonClickedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEvent e)
		{
			int Idx;
			int IdxStift;
			bool DatenGeaendert = false;

			try {
				switch (e.id) {
					case idRundStahlStift:
						Idx = uscRundstahl.GetSelectedIndex(idRundStahlName);
						IdxStift = RundstahlAlle[Idx].Stift;
						int IdxDummy = -1;
						zenviTix.frmFarbauswahl Farbauswahl = new zenviTix.frmFarbauswahl();
						if (Farbauswahl.Zeige(ref IdxStift, ref IdxDummy)) {
							RundstahlAlle[Idx].Stift = IdxStift;
							uscRundstahl.SetValue(idRundStahlStift, IdxStift);
							DatenGeaendert = true;
						}
						break;
				}
				if (DatenGeaendert) {
					ZeichneStaebe(Staebe, EingRuwa, MaKantung, false, false, IndexMattenUndo);
				}
			} catch {
			}
		}

		/// <summary>
		/// Handles the size and raster limits. Any real change discards all bars, resets the four
		/// overhangs to 0 and clamps the mesh size. Neither regeneration nor redraw is called from
		/// this handler.
		/// </summary>
		void uscSonstiges_OnPropertyChangedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
		{
			int SetWert;
			bool DatenGeaendert = false;

			try {
				switch (e.id) {
					case idSonstigesMinLaenge:
						SetWert = (int)e.value;
						if (EingRuwa.MinLaenge != SetWert) {
							EingRuwa.MinLaenge = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesMinBreite:
						SetWert = (int)e.value;
						if (EingRuwa.MinBreite != SetWert) {
							EingRuwa.MinBreite = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesMaxLaenge:
						SetWert = (int)e.value;
						if (EingRuwa.MaxLaenge != SetWert) {
							EingRuwa.MaxLaenge = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesMaxBreite:
						SetWert = (int)e.value;
						if (EingRuwa.MaxBreite != SetWert) {
							EingRuwa.MaxBreite = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesMinUeberstandLD:
						SetWert = (int)e.value;
						if (EingRuwa.MinUeberstandLD != SetWert) {
							EingRuwa.MinUeberstandLD = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesMinUeberstandQD:
						SetWert = (int)e.value;
						if (EingRuwa.MinUeberstandQD != SetWert) {
							EingRuwa.MinUeberstandQD = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesRasterLD:
						SetWert = (int)e.value;
						if (EingRuwa.RasterLD != SetWert) {
							EingRuwa.RasterLD = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesRasterMinLD:
						SetWert = (int)e.value;
						if (EingRuwa.RasterMinLD != SetWert) {
							EingRuwa.RasterMinLD = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesRasterQD:
						SetWert = (int)e.value;
						if (EingRuwa.RasterQD != SetWert) {
							EingRuwa.RasterQD = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesRasterMinQD:
						SetWert = (int)e.value;
						if (EingRuwa.RasterMinQD != SetWert) {
							EingRuwa.RasterMinQD = SetWert;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesLDDoppelstabVersetzt:
						bool VersetztQuer = (bool)e.value;
						if (EingRuwa.LDDoppelstabVersetzt != VersetztQuer) {
							EingRuwa.LDDoppelstabVersetzt = VersetztQuer;
							DatenGeaendert = true;
						}
						break;
					case idSonstigesQDDoppelstabVersetzt:
						VersetztQuer = (bool)e.value;
						if (EingRuwa.QDDoppelstabVersetzt != VersetztQuer) {
							EingRuwa.QDDoppelstabVersetzt = VersetztQuer;
							DatenGeaendert = true;
						}
						break;
				}
				if (DatenGeaendert) {
					Staebe = new Stabstahl[0];
					EingRuwa.Ueberstand1 = 0;
					EingRuwa.Ueberstand2 = 0;
					EingRuwa.Ueberstand3 = 0;
					EingRuwa.Ueberstand4 = 0;
					// The minimum is applied before the maximum, so when Min exceeds Max the
					// maximum wins. Example: MinLaenge 500, MaxLaenge 400 and Laenge 300 end at
					// 400.
					if (EingRuwa.Laenge < EingRuwa.MinLaenge) {
						EingRuwa.Laenge = EingRuwa.MinLaenge;
					}
					if (EingRuwa.Breite < EingRuwa.MinBreite) {
						EingRuwa.Breite = EingRuwa.MinBreite;
					}
					if (EingRuwa.Laenge > EingRuwa.MaxLaenge) {
						EingRuwa.Laenge = EingRuwa.MaxLaenge;
					}
					if (EingRuwa.Breite > EingRuwa.MaxBreite) {
						EingRuwa.Breite = EingRuwa.MaxBreite;
					}
				}
			} catch {
			}
		}

		/// <summary>
		/// Steps DistanzAlt down by StepAbstand and snaps to FreierPunkt, scanning from index
		/// ZaeBereich-1 down to 0. It returns the first point not above the target; if there is
		/// none, it returns the point at ZaeBereich-1. Example: points {0,100,200,300}, ZaeBereich
		/// 4, DistanzAlt 250 and step 20 give 200. ZaeBereich must be between 1 and the array
		/// length.
		/// </summary>
		int SuchePunktMinus(int DistanzAlt, int ZaeBereich, int StepAbstand)
		{
			int FreiIndex;
			int DistanzNeu;

			for (FreiIndex = ZaeBereich - 1; FreiIndex >= 0; FreiIndex--) {
				DistanzNeu = DistanzAlt - StepAbstand;
				if (DistanzNeu >= FreierPunkt[FreiIndex]) {
					return FreierPunkt[FreiIndex];
				}
			}
			if (-1 == FreiIndex) {
				return FreierPunkt[ZaeBereich - 1];
			}
			return DistanzAlt;
		}

		/// <summary>
		/// Steps DistanzAlt up by StepAbstand and returns the first FreierPunkt, from index 0
		/// upward, not below the target. If none is found it wraps to the first point. Example:
		/// with points {0,100,200,300}, 250+20 gives 300, while 290+20 finds nothing and gives 0.
		/// </summary>
		int SuchePunktPlus(int DistanzAlt, int ZaeBereich, int StepAbstand)
		{
			int FreiIndex;
			int DistanzNeu;

			for (FreiIndex = 0; FreiIndex < ZaeBereich; FreiIndex++) {
				DistanzNeu = DistanzAlt + StepAbstand;
				if (DistanzNeu <= FreierPunkt[FreiIndex]) {
					return FreierPunkt[FreiIndex];
				}
			}
			if (FreiIndex == ZaeBereich) {
				return FreierPunkt[0];
			}
			return DistanzAlt;
		}
	}
}
