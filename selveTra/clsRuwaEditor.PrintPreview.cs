/*
 * Builds the storage-mat listing page and shows print-preview pages. ZeichneDruckAusgabe reads the
 * plot and paper size from the selected printer, generates the output, then shows the page at
 * index ZeigeSeite in vorschauSeiten. The page kind picks which prebuilt element set goes to
 * uscAnzeige, and the pair's value indexes the weight-page arrays. Each Zeige method checks its
 * elements with InitElemente and hands them to the display only when InitError is 0.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using norreRio;
using zenviTix;
using AxFLPROPLIST_Ellelor;
using drariBex;
using System.Collections.Generic;
using norviTec;

namespace selveTra
{
	public partial class clsRuwaEditor : System.Windows.Forms.Form
	{
		#region Lagermatten
		/// <summary>
		/// Replaces EleLagermatten with a new element list: two titles, the project block, the
		/// footer, optional connector tables, then the mat listing. It reads xPlot, yPlot, xPapier
		/// and yPapier, so these must already be set, as HoleUserSize does.
		/// </summary>
		private void ZeichneLagermattenSeite(
			  clsLagermatte LagM
			, clsAnschluss ASys
			, clsDistanzkorbKUFU DKorbK
			, clsDistanzkorbSUNO DKorbS
			, clsAnschlussEBEA ASysEBEA
			)
		{
			double xError = 0.215;
			// xm and ym centre the plot area on the paper: paper 21 wide and plot 19 gives xm = 1.
			// The titles sit 2 below the plot top, and the listing starts 6.5 below that.
			double xm = (xPapier - xPlot) / 2.0;
			double ym = (yPapier - yPlot) / 2.0;
			double xPos0 = xm + VerschiebungRand;
			double yPos1 = ym + yPlot - 2;
			double yPos0 = yPos1 - 4 - 2.5;
			double xPunkt = 0.18;
			string nameFont = FontFamilie[(int)uscDrucken.GetSelectedIndex(idDruckenFont)].Name;
			// German culture, with a comma as decimal separator, and three decimal digits for
			// numeric formats that use the default precision.
			NumberFormatInfo format = new CultureInfo("de-DE", false).NumberFormat;
			format.NumberDecimalDigits = 3;

			EleLagermatten = new clsElemente();

			clsEleText EleText = EleLagermatten.AddText();
			// Bit 32 of MitTabelle picks the title.
			if ((MitTabelle & 32) != 0)
				EleText.Text = "Unternehmerliste";
			else
				EleText.Text = "Bestellliste";
			EleText.x0 = xPos0;
			EleText.y0 = yPos1;
			EleText.Fontnummer = 1;
			EleText.Stift = StiftDruckenBlau;
			EleText.Texthoehe = 0.35;
			// The width of the blue title is measured so the grey title starts 0.8 to its right.
			// The font name is passed with a trailing NUL character.
			double xLaengeBlau = RechneFontLaenge(EleText.Text, EleText.Text.Length, 0.35, 1, nameFont + '\x0', 400, 0);

			EleText = EleLagermatten.AddText();
			// The long heading is used only when there are neither ObvozoTec nor special mats.
			if (GetAnzahlObvozoTecMatten() <= 0 && GetAnzahlSpezialMatten() <= 0)
				EleText.Text = "Obvozo Anschlusssysteme - Körbe - Lagermatten";
			else
				EleText.Text = "Obvozo Lagermatten";
			EleText.x0 = xPos0 + xLaengeBlau + 0.8;
			EleText.y0 = yPos1;
			EleText.Fontnummer = 1;
			EleText.Stift = StiftDruckenGrau;
			EleText.Texthoehe = 0.35;

			ZeichneProjekt(EleLagermatten, xPos0, yPos1);
			ZeichneAnschriftUnten(xPos0, ym + 0.8, xError, EleLagermatten, NameTwrDatei, xm + xPlot, false);

			// Keeps the left column for the listing, separate from the xPos0 that the table
			// generator may shift.
			double xPos0Andere = xPos0;

			// Connector tables are drawn only on a page without ObvozoTec or special mats; they
			// move yPos0 down, so the listing starts below them.
			if ((MitTabelle & 0x4) != 0 && GetAnzahlObvozoTecMatten() <= 0 && GetAnzahlSpezialMatten() <= 0)
			{
				// The table generator moves xPos0 and yPos0 by ref. Only xPos0 is restored after
				// it, so the listing keeps the lowered yPos0.
				double xPos0Org = xPos0;

				GeneriereAnschlusssystemTabellen(
					  ASys
					, DKorbK
					, DKorbS
					, ASysEBEA
					, EleLagermatten, ref EleText, ref xPos0, ref yPos0
					);

				// Querschieben fuer spaeteren Gebrauch

				xPos0 = xPos0Org;
			}
			double yPosSeiteTemp = yPos0;
			double yPos0nachAnschluss = yPos0;
			double xPos1Lagermatte = xPos0Andere;
			// The distributor column starts 9.1 to the right of the mat column.
			double xPos1Verteiler  = xPos0Andere + 9.1;

			bool nachGoto5 = false;

			LagM.ErfasstNeu();

			ZeichneLagermattenAuflistung(
				  LagM
				, ref EleText
				, format
				, ref xPos0
				, ref yPos0
				, xPunkt
				, ref yPosSeiteTemp
				, ref yPos0nachAnschluss
				, xPos1Lagermatte
				, xPos1Verteiler
				, ref nachGoto5
				);
		}
		#endregion

		#region Document Printing
		//
		// Dokumentanforderung:
		//
		// - Ausgabe der erstellten Information in Tabellenform
		//
		private void ZeichneDruckAusgabe()
		{
			// These are zeroed and then filled by ref. The printer number passed is the selected
			// list index plus 1.
			xPlot = 0;
			yPlot = 0;

			Drucken.HoleUserSize(
				  uscDrucken.GetSelectedIndex(idDruckenDruckername) + 1
				, HochQuerFormat
				, ref xPlot
				, ref yPlot
				, ref xPapier
				, ref yPapier
				);

			// Uses the undo entry at IndexMattenUndo for the name, steel grade, bending flag and
			// mat kind.
			GeneriereDruckAusgabe(
				Staebe,
				EingRuwa,
				MaKantung,
				IndexMattenUndo,
				PosUndo[IndexMattenUndo].GetBezeichnung(),
				PosUndo[IndexMattenUndo].IndexStahlGuete,
				PosUndo[IndexMattenUndo].MatteGebogen,
				IsObvozoTecMatte(IndexMattenUndo)
				);

			ZeigeVorschau();
		}

		private void ZeigeVorschau()
		{
			if (vorschauSeiten.Count == 0)
			{
				ZeigeLeereSeite();
				return;
			}

			// When ZeigeSeite is past the end, for example after the page count shrinks, it steps
			// back one page at a time until it is a valid index.
			if (vorschauSeiten.Count <= ZeigeSeite)
			{
				ZeigeSeite--;
				ZeigeVorschau();
				return;
			}

			// The pair's Value is used only for the two weight page kinds, as the index into
			// EleGewicht or EleGewichtSpezial.
			KeyValuePair<PrintPreviewPage, int> kvp = vorschauSeiten[ZeigeSeite];

			switch (kvp.Key)
			{
				case PrintPreviewPage.MattenSkizze:
					ZeigeMattenSkizzeVorschau();
					break;
				case PrintPreviewPage.MattenTabelle:
					ZeigeMattenTabelleVorschau();
					break;
				case PrintPreviewPage.Gesamtgewicht:
					ZeigeObvozoTecGewichtVorschau(vorschauSeiten[ZeigeSeite].Value);
					break;
				case PrintPreviewPage.GesamtgewichtSpezial:
					ZeigeSpezialGewichtVorschau(vorschauSeiten[ZeigeSeite].Value);
					break;
				case PrintPreviewPage.Lagermatten:
					ZeigeLagermattenVorschau();
					break;
			}
		}

		private void ZeigeLagermattenVorschau()
		{
			clsToolsElemente tools = new clsToolsElemente();
			// When InitError is not 0, this call leaves the display as it was.
			if (tools.InitElemente(EleLagermatten).InitError == 0)
			{
				uscAnzeige.SetElemente(EleLagermatten);
				uscAnzeige.SetZoomZurueck();
			}
		}

		private void ZeigeSpezialGewichtVorschau(int seite)
		{
			clsToolsElemente tools = new clsToolsElemente();
			if (tools.InitElemente(EleGewichtSpezial[seite]).InitError == 0)
			{
				uscAnzeige.SetElemente(EleGewichtSpezial[seite]);
				uscAnzeige.SetZoomZurueck();
			}
		}

		private void ZeigeObvozoTecGewichtVorschau(int seite)
		{
			clsToolsElemente tools = new clsToolsElemente();
			if (tools.InitElemente(EleGewicht[seite]).InitError == 0)
			{
				uscAnzeige.SetElemente(EleGewicht[seite]);
				uscAnzeige.SetZoomZurueck();
			}
		}

		private void ZeigeMattenTabelleVorschau()
		{
			clsToolsElemente tools = new clsToolsElemente();
			if (tools.InitElemente(EleTabelle).InitError == 0)
			{
				uscAnzeige.SetElemente(EleTabelle);
				uscAnzeige.SetZoomZurueck();
			}
		}

		private void ZeigeMattenSkizzeVorschau()
		{
			clsToolsElemente tools = new clsToolsElemente();
			if (tools.InitElemente(EleDruck).InitError == 0)
			{
				uscAnzeige.SetElemente(EleDruck);
				uscAnzeige.SetZoomZurueck();
			}
		}
		private void ZeigeLeereSeite()
		{
			clsToolsElemente tools = new clsToolsElemente();
			clsElemente ele = new clsElemente();
			// Builds only the page frame, so an empty preview still shows a blank sheet.
			GeneriereSeitenTemplate(ele, "OBVOZO Drahtschweisswerk AG", true);
			if (tools.InitElemente(ele).InitError == 0)
			{
				uscAnzeige.SetElemente(ele);
				uscAnzeige.SetZoomZurueck();
			}
		}
		#endregion
	}
}
