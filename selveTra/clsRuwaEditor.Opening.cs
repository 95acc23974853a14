/*
 * Opens the mat editor dialog in three modes: positions-only on the caller's model, full editing
 * on a copy of it, or a single mat. It moves data between the stored model (clsObvozoTec) and the
 * editor's working state in PosUndo, EingRuwa and Staebe. Sizes held as doubles in the model
 * become integers scaled by 1000 in the editor, and are scaled back on return. The same file packs
 * print settings into the MitTabelle bitmask, reads and saves .twr/.rtf files, and computes
 * overhangs, diameters and origin-mirrored positions for the bars.
 */
using System;
using System.Windows.Forms;
using System.IO;

using AxFLPROPLIST_Ellelor;
using norviTec;
using norreRio;
using zenlalixPrinting;

namespace selveTra
{
	public partial class clsRuwaEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Divides the editor's integer limits, held scaled by 1000, back to doubles; e.g.
		/// MinLaenge 2500 yields 2.5.
		/// </summary>
		public void HoleMattenMinMax(ref double MinLaenge, ref double MinBreite, 
			ref double MaxLaenge, ref double MaxBreite)
		{
			MinLaenge = Convert.ToDouble(EingRuwa.MinLaenge) / 1000.0;
			MinBreite = Convert.ToDouble(EingRuwa.MinBreite) / 1000.0;
			MaxLaenge = Convert.ToDouble(EingRuwa.MaxLaenge) / 1000.0;
			MaxBreite = Convert.ToDouble(EingRuwa.MaxBreite) / 1000.0;
		}

		/// <summary>
		/// Copies the two minimum overhangs as they are, with no scaling, unlike HoleMattenMinMax.
		/// </summary>
		public void HoleMinUeberstand(ref int minUebL, ref int minUebQ)
		{
			minUebL = EingRuwa.MinUeberstandLD;
			minUebQ = EingRuwa.MinUeberstandQD;
		}


// Allgemeine Methoden
		private void SetEnabledPositionen(bool Flag)
		{
			// NurPositinen is read by InitPosUndo to choose between working on a copy of the model
			// and working on it directly. Only true changes visibility; false leaves the panels as
			// they were.
			NurPositinen = Flag;
			if (Flag == true)
			{
				uscMattenGeometrie.Visible = !Flag;
				panMattenGeometrie.Visible = !Flag;
				cmdSonstiges.Visible = !Flag;

				SetUndoReduVisible(false);
			}
		}
		
		/// <summary>
		/// Positions-only entry: the mode flag must be set before InitPosUndo, which then edits rt
		/// itself. After the modal dialog closes, print settings and the file name are handed back
		/// and the flag is reset.
		/// </summary>
		public void ZeigePositionen(clsObvozoTec rt, ref string Dateiname, string FemLage,
			PrintSettings ps)
		{
			ActivatePrintSettings(ps);
			SetEnabledPositionen(true);
			InitProjekt(rt);
			InitObvozoEditor();
			InitPosUndo(rt, FemLage);
			BerechnungFEM.InitParameterFEM(Rundstahl);
			NameTwrDatei = Dateiname;
			// ShowDialog blocks; every line after it reads what the user left in the form.
			this.ShowDialog();
			HolePrintSettings(ps);
			Dateiname = NameTwrDatei;
			NurPositinen = false;

			rt.AddProjekt(HoleProjekt());
			SchreibeKonfiguration(DateiNameKonfiguration);
		}

		/// <summary>
		/// Full editing: with NurPositinen false, InitPosUndo works on rt.GetCopy(), so rt is not
		/// modified. After the dialog closes, a new model is built and returned.
		/// </summary>
		public clsObvozoTec Zeige(clsObvozoTec rt, ref string Dateiname, string FemLage,
			PrintSettings ps)
		{
			ActivatePrintSettings(ps);
			SetEnabledPositionen(false);
			InitProjekt(rt);
			InitObvozoEditor();
			InitPosUndo(rt, FemLage);
			BerechnungFEM.InitParameterFEM(Rundstahl);
			NameTwrDatei = Dateiname;
			this.ShowDialog();
			HolePrintSettings(ps);
			Dateiname = NameTwrDatei;

			SchreibeKonfiguration(DateiNameKonfiguration);

			// Mats come from the PosUndo entries, one per entry, while distributions, outlines,
			// FEM, contour and geometry elements are copied from the working data RuwaDaten.
			clsObvozoTec RuwaTec = new clsObvozoTec();
			int i, n = PosUndo.Length;
			for (i = 0; i < n; i++)
			{
				clsMattenElement me = InitMattenElement(i);
				RuwaTec.AddMatte(me);
			}
			n = RuwaDaten.AnzahlVerteilung();
			for (i = 0; i < n; i++)
			{
				clsVerteilungsElement ve = new clsVerteilungsElement();
				RuwaDaten.GetVerteilung(i, ve);
				RuwaTec.AddVerteilung(ve);
			}
			n = RuwaDaten.AnzahlUmriss();
			for (i = 0; i < n; i++)
			{
				clsUmrissElement ue = new clsUmrissElement();
				RuwaDaten.GetUmriss(i, ue);
				RuwaTec.AddUmriss(ue);
			}
			n = RuwaDaten.AnzahlFem();
			for (i = 0; i < n; i++)
			{
				clsFemElement fe = new clsFemElement();
				RuwaDaten.GetFem(i, fe);
				RuwaTec.AddFem(fe);
			}
			n = RuwaDaten.AnzahlHoehenlinie();
			for (i = 0; i < n; i++)
			{
				clsHoehenlinienElement he = new clsHoehenlinienElement();
				RuwaDaten.GetHoehenlinie(i, he);
				RuwaTec.AddHoehenlinie(he);
			}
			n = RuwaDaten.AnzahlGeometrie();
			for (i = 0; i < n; i++)
			{
				clsGeometrieElement ge = new clsGeometrieElement();
				RuwaDaten.GetGeometrie(i, ge);
				RuwaTec.AddGeometrie(ge);
			}
			RuwaTec.AddProjekt(HoleProjekt());
			return RuwaTec;
		}

		public clsMattenElement Zeige(clsMattenElement MatteRuwa, ref string Dateiname,
			PrintSettings ps)
		{
			// Convert.ToInt32 rounds to the nearest integer, so 2.4996 becomes 2499.6 and then
			// 2500. A non-positive result falls back to the minimum size.
			EingRuwa.Laenge = Convert.ToInt32(MatteRuwa.Laenge * 1000.0);
			if (EingRuwa.Laenge <= 0)
			{
				EingRuwa.Laenge = EingRuwa.MinLaenge;
			}
			EingRuwa.Breite = Convert.ToInt32(MatteRuwa.Breite * 1000.0);
			if (EingRuwa.Breite <= 0)
			{
				EingRuwa.Breite = EingRuwa.MinBreite;
			}
			EingRuwa.TragLaengs = Convert.ToInt32(MatteRuwa.UeLaengs * 1000.0);
			EingRuwa.TragQuer = Convert.ToInt32(MatteRuwa.UeQuer * 1000.0);
			EingRuwa.LDObenLiegend = MatteRuwa.ObenliegendLD;

			MaschinenDaten2Eingabe(MatteRuwa.MaschinenDaten, EingRuwa);
			// InitStaebe must run before the two searches, which read the Staebe array it fills.
			InitStaebe(MatteRuwa);
			SucheUeberstaende(Staebe, EingRuwa);
			SucheDurchmesser(Staebe, EingRuwa);
			return ZeigeEditor(true, 1, MatteRuwa.MattenName, ref Dateiname, ps);
		}
		
		/// <summary>
		/// Calls neither InitProjekt nor InitPosUndo, so PosUndo must already hold an entry at
		/// IndexMattenUndo. The result is the mat built from that entry once the dialog closes.
		/// </summary>
		private clsMattenElement ZeigeEditor(bool MitMatte, int Position, string Bezeichnung, 
			ref string Dateiname, PrintSettings ps)
		{
			ActivatePrintSettings(ps);
			SetEnabledPositionen(false);
			InitObvozoEditor();

			PosUndo[IndexMattenUndo].NummerPosition = Position;
			PosUndo[IndexMattenUndo].MattenName = Bezeichnung;
			
			SetSonstigesDisabled(MitMatte);
			BerechnungFEM.InitParameterFEM(Rundstahl);
			NameTwrDatei = Dateiname;
			this.ShowDialog();
			HolePrintSettings(ps);
			Dateiname = NameTwrDatei;

			SchreibeKonfiguration(DateiNameKonfiguration);

			return InitMattenElement(IndexMattenUndo);
		}


		/// <summary>
		/// Packs the ten print flags into MitTabelle, which the form works on while open; e.g. only
		/// MattenSkizze and MattenTabelle set gives 1|2 = 3. HolePrintSettings reverses the mapping
		/// bit for bit.
		/// </summary>
		private void ActivatePrintSettings(PrintSettings ps)
		{
			pSettings = ps;
			
			// Resetting to zero first keeps bits from an earlier call from surviving.
			MitTabelle = 0;
			if (ps.MattenSkizze)
				MitTabelle |= 1;
			if (ps.LineareBemassung)
				MitTabelle |= 64;
			if (ps.LageBemassung)
				MitTabelle |= 128;
			if (ps.MattenTabelle)
				MitTabelle |= 2;
			if (ps.GesamtGewicht)
				MitTabelle |= 8;
			if (ps.AnschlussSysteme)
				MitTabelle |= 4;
			if (ps.UnternehmerListe)
				MitTabelle |= 32;
			if (ps.MitDurchmesser)
				MitTabelle |= 16;
			if (ps.DateinameAusgeben)
				MitTabelle |= 256;
			if (ps.StatusAusgeben)
				MitTabelle |= 512;
		}

		private void HolePrintSettings(PrintSettings ps)
		{
			// The selected list index is shifted by one before the printer name is looked up.
			int PrtIndex = uscDrucken.GetSelectedIndex(idDruckenDruckername) + 1;

			ps.DruckerName = Drucken.DruckerName(PrtIndex);

			// Each line tests one bit of the same layout used in ActivatePrintSettings; e.g.
			// MitTabelle 3 sets MattenSkizze and MattenTabelle and clears the other eight.
			ps.MattenSkizze = ((MitTabelle & 1) == 0) ? false : true;
			ps.LineareBemassung = ((MitTabelle & 64) == 0) ? false : true;
			ps.LageBemassung = ((MitTabelle & 128) == 0) ? false : true;
			ps.MattenTabelle = ((MitTabelle & 2) == 0) ? false : true;
			ps.GesamtGewicht = ((MitTabelle & 8) == 0) ? false : true;
			ps.AnschlussSysteme = ((MitTabelle & 4) == 0) ? false : true;
			ps.UnternehmerListe = ((MitTabelle & 32) == 0) ? false : true;
			ps.MitDurchmesser = ((MitTabelle & 16) == 0) ? false : true;
			ps.DateinameAusgeben = ((MitTabelle & 256) == 0) ? false : true;
			ps.StatusAusgeben = ((MitTabelle & 512) == 0) ? false : true;
		}

		/// <summary>
		/// Replaces stb with a new array, one bar per mat element, with positions scaled by 1000 to
		/// integers. The bars are sorted per direction and er is filled from the mat.
		/// </summary>
		private void FuellePosUndoIndex(clsMattenElement me, clsEingabeObvozo er, ref Stabstahl[] stb)
		{
			int k, n;

			n = me.GetAnzahlElemente();
			stb = new Stabstahl[n];
			for (k = 0; k < n; k++)
			{
				MatteObvozo ruwa = me.GetMattenElement(k);

				stb[k].RundstahlName = ruwa.d;
				stb[k].Bits = ruwa.Bits;
				stb[k].Distanz = Convert.ToInt32(ruwa.a * 1000.0);
				stb[k].Anfang = Convert.ToInt32(ruwa.i * 1000.0);
				stb[k].Laenge = Convert.ToInt32(ruwa.j * 1000.0);
				stb[k].AnfangD = Convert.ToInt32(ruwa.u * 1000.0);
				stb[k].LaengeD = Convert.ToInt32(ruwa.v * 1000.0);
			}
			// Bit 0 of UrsprungVermassung picks the sort order for direction 0, and a value of 2
			// or more picks it for direction 1. For example, 3 sorts both with true, and 2 sorts
			// only direction 1 with true.
			if ((UrsprungVermassung % 2) != 0)
				SortiereStabNummer(0, stb, true);
			else
				SortiereStabNummer(0, stb, false);
			if ((UrsprungVermassung / 2) >= 1)
				SortiereStabNummer(1, stb, true);
			else
				SortiereStabNummer(1, stb, false);

			er.Laenge = Convert.ToInt32(me.Laenge * 1000.0);
			er.Breite = Convert.ToInt32(me.Breite * 1000.0);
			er.TragLaengs = Convert.ToInt32(me.UeLaengs * 1000.0);
			er.TragQuer = Convert.ToInt32(me.UeQuer * 1000.0);
			er.LDObenLiegend = me.ObenliegendLD;
			// The overhang search uses er.Laenge and er.Breite as its starting bounds, so they
			// must be set first.
			SucheUeberstaende(stb, er);
			SucheDurchmesser(stb, er);
			MaschinenDaten2Eingabe(me.MaschinenDaten, er);
		}
		
		/// <summary>
		/// Writes fourteen machine fields as a comma-separated string in fixed order, with booleans
		/// as "1" or "0" and no trailing comma. The field order is what a reader of this string
		/// depends on.
		/// </summary>
		private string Eingabe2MaschinenDaten(clsEingabeObvozo er)
		{
			string szInfo;
			
			szInfo = er.MinLaenge + ",";
			szInfo += er.MinBreite + ",";
			szInfo += er.MaxLaenge + ",";
			szInfo += er.MaxBreite + ",";
			szInfo += er.MinUeberstandLD + ",";
			szInfo += er.MinUeberstandQD + ",";
			szInfo += er.RasterLD + ",";
			szInfo += er.RasterMinLD + ",";
			if (er.LDDoppelstabErlaubt == true)
				szInfo += "1,";
			else
				szInfo += "0,";
			if (er.LDDoppelstabVersetzt == true)
				szInfo += "1,";
			else
				szInfo += "0,";
			szInfo += er.RasterQD + ",";
			szInfo += er.RasterMinQD + ",";
			if (er.QDDoppelstabErlaubt == true)
				szInfo += "1,";
			else
				szInfo += "0,";
			if (er.QDDoppelstabVersetzt == true)
				szInfo += "1";
			else
				szInfo += "0";
			
			return szInfo;
		}

		private void MaschinenDaten2Eingabe(string Info, clsEingabeObvozo er)
		{
			string[] szInfo = Info.Split(new char[] {','});
		}

		private void InitPosUndo(clsObvozoTec rt, string FemLage)
		{
			int i, j, n = 0;
			int k, aL;
			int m, o, anz;
			int p;

			// Clears the working state and selects entry 0, which the loops below test to decide
			// which entry loads its bars into Staebe.
			EleGeometrie = null;
			EleHoehen = null;
			IndexMattenUndo = 0;

			RuwaDaten = null;
			
			// Built once from the current EingRuwa, before EingRuwa may be replaced further down,
			// so every new entry receives the same machine string.
			string Info = Eingabe2MaschinenDaten(EingRuwa);

			if (NurPositinen == false)
			{
				// A copy is used, so edits in this mode do not touch the caller's rt until Zeige
				// builds a new model.
				RuwaDaten = rt.GetCopy();

				n = 0;
				PosUndo = new clsPosUndo[n];
				// Only list mats whose position appears in a marked distribution element become
				// entries.
				for (i = 0; i < RuwaDaten.AnzahlVerteilung(); i++)
				{
					clsVerteilungsElement ve = new clsVerteilungsElement();

					RuwaDaten.GetVerteilung(i, ve);
					m = ve.GetAnzahlElemente();
					
					for (o = 0; o < m; o++)
					{
						VerteilungObvozo vr = ve.GetVerteilungsElement(o);

						if (vr.Markiert == true)
						{
							for (j = 0; j < RuwaDaten.AnzahlMatte(); j++)
							{
								clsMattenElement me = new clsMattenElement();
								RuwaDaten.GetMatte(j, me);
								if (me.Position == vr.Position && me.Listenmatte == true)
								{
									aL = PosUndo.Length;
									for (p = 0; p < aL; p++)
									{
										if (PosUndo[p].NummerPosition == me.Position)
											break;
									}
									// p equals aL only when the search found no entry with this
									// position. A position used by two marked elements therefore
									// gets one entry.
									if (p == aL)
									{
										Array.Resize(ref PosUndo, aL + 1);

										PosUndo[aL] = new clsPosUndo();

										clsEingabeObvozo er = new clsEingabeObvozo();

										MaschinenDaten2Eingabe(Info, er);
										Stabstahl[] stb = new Stabstahl[0];

										FuellePosUndoIndex(me, er, ref stb);

										PosUndo[aL].Listenmatte = me.Listenmatte;
										PosUndo[aL].MattenName = me.MattenName;
										PosUndo[aL].NummerPosition = me.Position;
										PosUndo[aL].IndexStahlGuete = HoleIndexStahlGuete(me.StahlGuete);
										PosUndo[aL].IstSpezialmatte = me.IstSpezialmatte;
										PosUndo[aL].MatteGebogen = me.MatteGebogen;

										PosUndo[aL].InitUndo(stb, er, me);
										// IndexMattenUndo is 0 here, so only the first entry added
										// loads its bars into Staebe and sets the undo/redo
										// buttons.
										if (IndexMattenUndo == aL)
										{
											ResultUndoRedu  res = PosUndo[aL].GetResult(ref Staebe, EingRuwa, ref MaKantung);

											cmdUndo.Enabled = res.UndoEnabled;
											cmdRedu.Enabled = res.ReduEnabled;

											StaebeNeu = true;
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// Positions-only works on rt itself and takes every list mat in model order,
				// without checking markings. FuellePosUndoIndex runs for non-list mats too, and
				// its result is dropped for them.
				RuwaDaten = rt;

				k = RuwaDaten.AnzahlMatte();
				PosUndo = new clsPosUndo[0];
				n = 0;
				for (aL = 0; aL < k; aL++)
				{

					clsMattenElement me = new clsMattenElement();
					clsEingabeObvozo er = new clsEingabeObvozo();

					MaschinenDaten2Eingabe(Info, er);
					Stabstahl[] stb = new Stabstahl[0];

					RuwaDaten.GetMatte(aL, me);
					
					FuellePosUndoIndex(me, er, ref stb);

					if (me.Listenmatte == true)
					{
						Array.Resize(ref PosUndo, n + 1);

						PosUndo[n] = new clsPosUndo();

						PosUndo[n].Listenmatte = me.Listenmatte;
						PosUndo[n].MattenName = me.MattenName;
						PosUndo[n].NummerPosition = me.Position;
						PosUndo[n].IndexStahlGuete = HoleIndexStahlGuete(me.StahlGuete);
						PosUndo[n].IstSpezialmatte = me.IstSpezialmatte;
						PosUndo[n].MatteGebogen = me.MatteGebogen;

						PosUndo[n].InitUndo(stb, er, me);
						if (IndexMattenUndo == n)
						{
							ResultUndoRedu  res = PosUndo[n].GetResult(ref Staebe, EingRuwa, ref MaKantung);

							cmdUndo.Enabled = res.UndoEnabled;
							cmdRedu.Enabled = res.ReduEnabled;

							StaebeNeu = true;
						}
						n++;
					}
				}
			}
			// Feeds the side lists by mat type. The else-if chain puts a mat into at most one
			// list, with the first true flag winning. Each matching distribution element adds its
			// own entry, so a position used in three elements adds three.
			k = RuwaDaten.AnzahlMatte();
			for (i = 0; i < k; i++)
			{
				clsMattenElement me = new clsMattenElement();

				RuwaDaten.GetMatte(i, me);
				if (me.Anschlusssystem == true)
				{
					for (o = 0; o < RuwaDaten.AnzahlVerteilung(); o++)
					{
						clsVerteilungsElement ve = new clsVerteilungsElement();

						RuwaDaten.GetVerteilung(o, ve);
						anz = ve.GetAnzahlElemente();
						for (j = 0; j < anz; j++)
						{
							VerteilungObvozo vr = ve.GetVerteilungsElement(j);

							if (me.Position == vr.Position)
							{
								// The quantity passed is element length times count; e.g. length 4
								// and Anzahl 3 give 12.
								AnschlussBew.AddSystem(me.MattenName, me.Position, vr.PosBezeichnung, 
									Convert.ToInt32(me.Biegung * 1000.0), vr.Laenge * vr.Anzahl());
							}
						}
					}
				}
				else if (me.Lagermatte == true)
				{
					for (o = 0; o < RuwaDaten.AnzahlVerteilung(); o++)
					{
						clsVerteilungsElement ve = new clsVerteilungsElement();

						RuwaDaten.GetVerteilung(o, ve);
						anz = ve.GetAnzahlElemente();
						for (j = 0; j < anz; j++)
						{
							VerteilungObvozo vr = ve.GetVerteilungsElement(j);

							if (me.Position == vr.Position)
							{
								LagMatte.AddLagermatte(me.MattenName, me.Position, vr.PosBezeichnung, 
									me.Breite, me.Laenge, vr.Anzahl());
							}
						}
					}
				}
				else if (me.DistanzkorbKUFU == true)
				{
					for (o = 0; o < RuwaDaten.AnzahlVerteilung(); o++)
					{
						clsVerteilungsElement ve = new clsVerteilungsElement();

						RuwaDaten.GetVerteilung(o, ve);
						anz = ve.GetAnzahlElemente();
						for (j = 0; j < anz; j++)
						{
							VerteilungObvozo vr = ve.GetVerteilungsElement(j);

							if (me.Position == vr.Position)
							{
								DistKorbKUFU.AddDistanzkorb(me.MattenName, me.Position, vr.PosBezeichnung, 
									Convert.ToInt32(me.Hoehe * 1000.0), vr.Laenge * vr.Anzahl());
							}
						}
					}
				}
				else if (me.DistanzkorbSUNO == true)
				{
					for (o = 0; o < RuwaDaten.AnzahlVerteilung(); o++)
					{
						clsVerteilungsElement ve = new clsVerteilungsElement();

						RuwaDaten.GetVerteilung(o, ve);
						anz = ve.GetAnzahlElemente();
						for (j = 0; j < anz; j++)
						{
							VerteilungObvozo vr = ve.GetVerteilungsElement(j);

							if (me.Position == vr.Position)
							{
								DistKorbSUNO.AddDistanzkorb(me.MattenName, me.Position, vr.PosBezeichnung, 
									Convert.ToInt32(me.Hoehe * 1000.0), vr.Laenge * vr.Anzahl());
							}
						}
					}
				}
				else if (me.AnschlussEBEA == true)
				{
					// Added once per mat, independent of any distribution.
					AnschlussEBEA.AddSystem(me.MattenName, me.Laenge, me.Breite, me.Hoehe);
				}
			}
			// Weights are computed only after all entries have been added.
			AnschlussBew.RechneGewicht();
			LagMatte.RechneGewicht();
			DistKorbKUFU.RechneGewicht();
			DistKorbSUNO.RechneGewicht();
			AnschlussEBEA.RechneGewicht();
			// With no FEM name matching FemLage case-insensitively, index 0 is selected. If
			// several match, the last one wins.
			p = 0;
			k = RuwaDaten.AnzahlFem();
			string[] szListe = new string[k];
			for (i = 0; i < k; i++)
			{
				clsFemElement fe = new clsFemElement();
				RuwaDaten.GetFem(i, fe);
				szListe[i] = fe.FemName;
				if (szListe[i].ToUpper() == FemLage.ToUpper())
				{
					p = i;
				}
			}
			uscMattenGeometrie.SetValue(idBerechnungDaten, szListe);
			uscMattenGeometrie.SetSelectedIndex(idBerechnungDaten, Convert.ToInt16(p));
			
			// Attaches each distribution element's name and count to the first entry with the same
			// position number. Elements with no such entry are skipped.
			k = PosUndo.Length;
			if (k > 0)
			{
				for (o = 0; o < RuwaDaten.AnzahlVerteilung(); o++)
				{
					clsVerteilungsElement ve = new clsVerteilungsElement();

					RuwaDaten.GetVerteilung(o, ve);
					anz = ve.GetAnzahlElemente();
					for (j = 0; j < anz; j++)
					{
						VerteilungObvozo vr = ve.GetVerteilungsElement(j);

						for (p = 0; p < k; p++)
						{
							if (vr.Position == PosUndo[p].NummerPosition)
							{
								PosUndo[p].AddBezeichnung(vr.PosBezeichnung, vr.Anzahl());
								break;
							}
						}
					}
				}
			}
			else
			{
				// With no positions, one fresh entry with empty bars, position 1 and steel index 0
				// is created. After this method, PosUndo therefore always holds at least one
				// entry.
				IndexMattenUndo = 0;
				PosUndo = new clsPosUndo[1];

				PosUndo[IndexMattenUndo] = new clsPosUndo();
				EingRuwa = new clsEingabeObvozo();

				MaschinenDaten2Eingabe(Info, EingRuwa);
				Staebe = new Stabstahl[0];

				PosUndo[IndexMattenUndo].InitUndo(Staebe, EingRuwa, MaKantung);

				PosUndo[IndexMattenUndo].NummerPosition = 1;
				PosUndo[IndexMattenUndo].IndexStahlGuete = 0;
			}						
			
			// Refreshes the grid, the drawing, the input fields and the steel table from the state
			// built above.
			FuellePositionenGrid();
			ZeichneStaebe(Staebe, EingRuwa, MaKantung, true, false, IndexMattenUndo);
			FuelleEingabe(Staebe);
			SetSonstigesDisabled(Staebe.Length > 0);
			FuelleRundstahlTabelleNeu(IndexMattenUndo);
		}

		private void FuellePosUndo(string Datei, string FemLage)
		{
			// RuwaDatenAlt is replaced even if reading fails, but the editor state is rebuilt only
			// when ErrorLesen is 0. InitPosUndo then follows whatever mode NurPositinen currently
			// holds.
			RuwaDatenAlt = new clsObvozoTec();
			
			if (RuwaDatenAlt.LeseObvozoTec(Datei).ErrorLesen == 0)
			{
				InitProjekt(RuwaDatenAlt);
				InitPosUndo(RuwaDatenAlt, FemLage);
			}
		}


		/// <summary>
		/// Splits a path into extension, name and folder, and makes the folder end with a
		/// separator. For example, a file in a subfolder gets the separator appended, while for a
		/// root folder GetDirectoryName already ends in one and nothing is added. Exceptions are
		/// swallowed, leaving the fields as far as they were set.
		/// </summary>
		public void DateiName(string StartInfo)
		{
			try
			{
				sExt = Path.GetExtension(StartInfo);
				sDatei = Path.GetFileNameWithoutExtension(StartInfo);
				sPfad = Path.GetDirectoryName(StartInfo);
				if (sPfad != null)
				{
					// The separator is appended only when the last character is not already one.
					if (sPfad.Length != sPfad.LastIndexOf(Path.DirectorySeparatorChar) + 1)
					{
						sPfad = sPfad + Path.DirectorySeparatorChar;
					}
				}
			}
			catch
			{
			}
		}

		private void cmdLesen_Click(object sender, System.EventArgs e)
		{
			// Offers to save only when loaded data exist and differ from the working data. Cancel
			// aborts loading, and Yes runs the save handler before loading continues.
			if (RuwaDatenAlt.IstLeer() == false && RuwaDatenAlt.IstGleich(RuwaDaten) == false)
			{
				DialogResult Antwort = MessageBox.Show("Speichern?", this.Text, MessageBoxButtons.YesNoCancel);
				if (Antwort == DialogResult.Cancel)
					return;
				if (Antwort == DialogResult.Yes)
					cmdSpeichern_Click(sender, e);
			}
			dlgLesen.Filter = "RuwaTec-Matte (*.twr)|*.twr|" + 
				"Alle Dateien (*.*)|*.*";
			dlgLesen.FileName = "";
			dlgLesen.RestoreDirectory = true;
			
			if (dlgLesen.ShowDialog() == DialogResult.OK)
			{
				FuellePosUndo(dlgLesen.FileName, "");
			}
		}
		/// <summary>
		/// FilterIndex is 1-based in filter order. 1 saves the current position and 2 saves all
		/// positions as .twr, 3 and 4 write RTF, and "all files" does nothing.
		/// </summary>
		private void cmdSpeichern_Click(object sender, System.EventArgs e)
		{
			dlgSpeichern.Filter = "RuwaTec - Aktuelle Position (*.twr)|*.twr|" + 
				"RuwaTec - Alle Positionen (*.twr)|*.twr|" +
				"Richtext - Aktuelle Position (*.rtf)|*.rtf|" +
				"Richtext - Alle Positionen (*.rtf)|*.rtf|" +
				"Alle Dateien (*.*)|*.*";
			if (NameTwrDatei != null)
			{
				DateiName(NameTwrDatei);
				// Proposes the last folder and file name without extension.
				dlgSpeichern.FileName = sPfad + sDatei;
			}
			else
				dlgSpeichern.FileName = "";

			dlgSpeichern.RestoreDirectory = true;
			
			if (dlgSpeichern.ShowDialog() == DialogResult.OK)
			{
				if (dlgSpeichern.FilterIndex == 1)
				{
					clsMattenElement Matte = InitMattenElement(IndexMattenUndo);
					clsObvozoTec RuwaTec = new clsObvozoTec();
					RuwaTec.AddProjekt(HoleProjekt());
					RuwaTec.AddMatte(Matte);
					// Only .twr saves update NameTwrDatei, which the Zeige methods pass back to
					// the caller through Dateiname.
					NameTwrDatei = dlgSpeichern.FileName;
					RuwaTec.SpeichernObvozoTec(NameTwrDatei);
					if (DruckenAktiv == true)
					{
						ZeichneDruckAusgabe();
					}
				}
				else if (dlgSpeichern.FilterIndex == 2)
				{
					clsObvozoTec RuwaTec = new clsObvozoTec();
					int i, n = PosUndo.Length;
					for (i = 0; i < n; i++)
					{
						clsMattenElement Matte = InitMattenElement(i);
						RuwaTec.AddMatte(Matte);
					}
					RuwaTec.AddProjekt(HoleProjekt());
					NameTwrDatei = dlgSpeichern.FileName;
					RuwaTec.SpeichernObvozoTec(NameTwrDatei);
					if (DruckenAktiv == true)
					{
						ZeichneDruckAusgabe();
					}
				}
				else if (dlgSpeichern.FilterIndex == 3)
				{
					SchreibeRTF(dlgSpeichern.FileName, false);
				}
				else if (dlgSpeichern.FilterIndex == 4)
				{
					SchreibeRTF(dlgSpeichern.FileName, true);
				}
			}
		}

		/// <summary>
		/// Loads the printer's settings into fields. bExemplar is false when at most one copy is
		/// allowed, which forces Exemplare to 1, and bFormat is false when HatHochQuerFormat is not
		/// positive.
		/// </summary>
		private void DruckEinstellungen(int Index, ref bool bExemplar, ref bool bFormat)
		{
			bExemplar = true;
			bFormat = true;

			Drucken.HoleEinstellungen(Index, ref xPlot, ref yPlot, ref Exemplare, 
				ref HochQuerFormat, ref PrinterPort, ref xPapier, ref yPapier, 
				ref MaxExemplare, ref HatHochQuerFormat);
			if (MaxExemplare <= 1)
			{
				bExemplar = false;
				Exemplare = 1;
			}
			if (HatHochQuerFormat <= 0)
			{
				bFormat = false;
			}
		}

		/// <summary>
		/// Parses ProjektSeite as the start page. An empty value is written back as "1", and a
		/// non-numeric, null or below-1 value gives 1; e.g. "0" gives 1 and "7" gives 7.
		/// </summary>
		private int RechneStartSeite()
		{
			int i = 1;

			try
			{
				if (ProjektSeite.Length == 0)
				{
					ProjektSeite = "1";
				}
				i = Convert.ToInt32(ProjektSeite);
				if (i < 1)
				{
					i = 1;
				}
			}
			catch
			{
				i = 1;
			}
			return i;
		}

		/// <summary>
		/// Bit 0 of Bits splits the bars into two groups. For bars with the bit set, the smallest
		/// Distanz gives Ueberstand1 and Laenge minus the largest gives Ueberstand2; e.g. Laenge
		/// 5000 with bars at 100, 2500 and 4850 gives 100 and 150. The other group uses Breite for
		/// Ueberstand4 and Ueberstand3. An empty array leaves er unchanged.
		/// </summary>
		private void SucheUeberstaende(Stabstahl[] stb, clsEingabeObvozo er)
		{
			int i, m;
			int minAbstand1 = er.Laenge, minAbstand2 = 0;
			int minAbstand3 = 0, minAbstand4 = er.Breite;

			m = stb.Length;
			if (m > 0)
			{
				for (i = 0; i < m; i++)
				{
					if ((stb[i].Bits & 1) != 0)
					{
						if (stb[i].Distanz < minAbstand1)
							minAbstand1 = stb[i].Distanz;
						if (stb[i].Distanz > minAbstand2)
							minAbstand2 = stb[i].Distanz;
					}
					else
					{
						if (stb[i].Distanz < minAbstand4)
							minAbstand4 = stb[i].Distanz;
						if (stb[i].Distanz > minAbstand3)
							minAbstand3 = stb[i].Distanz;
					}
				}

				minAbstand2 = er.Laenge - minAbstand2;
				minAbstand3 = er.Breite - minAbstand3;

				er.Ueberstand1 = minAbstand1;
				er.Ueberstand2 = minAbstand2;
				er.Ueberstand3 = minAbstand3;
				er.Ueberstand4 = minAbstand4;
			}
		}

		/// <summary>
		/// Collects the distinct steel names per group, separated by spaces. More than one name,
		/// such as "8 10", is replaced by DuVariabel. Contains is a substring test on the joined
		/// names.
		/// </summary>
		private void SucheDurchmesser(Stabstahl[] stb, clsEingabeObvozo er)
		{
			int i, m;
			string ld = string.Empty;
			string qd = string.Empty;

			m = stb.Length;
			if (m > 0)
			{
				for (i = 0; i < m; i++)
				{
					if ((stb[i].Bits & 1) != 0)
					{
						if (ld.Contains(stb[i].RundstahlName) == false)
						{
							ld += stb[i].RundstahlName + " ";
						}
					}
					else
					{
						if (qd.Contains(stb[i].RundstahlName) == false)
						{
							qd += stb[i].RundstahlName + " ";
						}
					}
				}
				ld = ld.Trim();
				qd = qd.Trim();

				if (ld.Contains(" "))
				{
					ld = DuVariabel;
				}
				if (qd.Contains(" "))
				{
					qd = DuVariabel;
				}
				er.DurchmesserQD = ld;
				er.DurchmesserLD = qd;
			}
		}

		/// <summary>
		/// Returns 1.0 for no bars. Otherwise it compares the square root of each group's smallest
		/// cross-section with the other group's largest, folds each ratio to at most 1 and returns
		/// the smaller. For example, bit-set values 64 and 100 with others 49 give 7/8 and 7/10, so
		/// the result is 0.7.
		/// </summary>
		private double PruefeVerhaeltnisRundstahl(Stabstahl[] stb)
		{
			double minLaengs, maxLaengs, minQuer, maxQuer;
			double verhLaengs, verhQuer;
			double verhaeltnis;
			int i, n, k;
			double Quer;

			minLaengs = double.MaxValue;
			minQuer = double.MaxValue;
			maxLaengs = double.MinValue;
			maxQuer = double.MinValue;

			n = stb.Length;
			if (n == 0)
				return 1.0;

			for (i = 0; i < n; i++)
			{
				// The returned index is used directly into Rundstahl, so every name must be found
				// there.
				k = SucheNameRundstahl(stb[i].RundstahlName);
				Quer = Rundstahl[k].Querschnitt;
				if ((stb[i].Bits & 1) != 0)
				{
					if (Quer > maxLaengs)
						maxLaengs = Quer;
					if (Quer < minLaengs)
						minLaengs = Quer;
				}
				else
				{
					if (Quer > maxQuer)
						maxQuer = Quer;
					if (Quer < minQuer)
						minQuer = Quer;
				}
			}

			minLaengs = Math.Sqrt(minLaengs);
			minQuer = Math.Sqrt(minQuer);
			maxLaengs = Math.Sqrt(maxLaengs);
			maxQuer = Math.Sqrt(maxQuer);

			verhLaengs = minLaengs / maxQuer;
			if (verhLaengs > 1.0)
				verhLaengs = 1.0 / verhLaengs;
			verhQuer = minQuer / maxLaengs;
			if (verhQuer > 1.0)
				verhQuer = 1.0 / verhQuer;
			if (verhQuer < verhLaengs)
				verhaeltnis = verhQuer;
			else
				verhaeltnis = verhLaengs;
			return verhaeltnis;
		}

		/// <summary>
		/// Mirrors a start so it is measured from the opposite edge. With bit 0 set, a cross bar
		/// becomes Breite − start − length; e.g. 2000 − 300 − 500 = 1200. Other bars use Laenge
		/// when UrsprungVermassung is 2 or more.
		/// </summary>
		private int BerechneAnfangUrsprung(bool QuerDraht, int Info, int Laenge)
		{
			if (QuerDraht == true)
			{
				if ((UrsprungVermassung % 2) != 0)
					Info = EingRuwa.Breite - Info - Laenge;
			}
			else
			{
				if ((UrsprungVermassung / 2) >= 1)
					Info = EingRuwa.Laenge - Info - Laenge;
			}
			return Info;
		}

		/// <summary>
		/// Mirrors a distance with no length subtracted. The flag and dimension for each direction
		/// are the reverse of BerechneAnfangUrsprung; e.g. Laenge 5000 and distance 1200 give 3800.
		/// </summary>
		private int BerechneDistanzUrsprung(bool QuerDraht, int Info)
		{
			if (QuerDraht == true)
			{
				if ((UrsprungVermassung / 2) >= 1)
					Info = EingRuwa.Laenge - Info;
			}
			else
			{
				if ((UrsprungVermassung % 2) != 0)
					Info = EingRuwa.Breite - Info;
			}
			return Info;
		}
	}
}
