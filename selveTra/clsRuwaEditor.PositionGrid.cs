/*
 * Handles the position property grid on the ruwa editor form and draws dimension arrows. Choosing
 * another entry in the position list loads that entry's bars and edge data from its undo history
 * and then redraws the form. Name and steel-grade edits are written back to the current undo
 * entry, which is found through IndexMattenUndo. The current bar array Staebe is shared by the
 * grade check, the redraw and the input filling, so a list switch must load it before those run.
 */
using AxFLPROPLIST_Ellelor;
using norreRio;
using selveTra;
using norviTec;
using calveLio;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace selveTra
{
	public partial class clsRuwaEditor : Form
	{
		private void uscPositionen_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
		{
			// Any exception in this handler is swallowed, so a failed update leaves the grid and
			// the undo entry as they were at the moment of failure.
			try
			{
				if (e.id == idPositionenBezeichnung)
				{
					string strName = (string)RuntimeHelpers.GetObjectValue(e.value);
					if (strName != PosUndo[IndexMattenUndo].MattenName)
					{
						PosUndo[IndexMattenUndo].MattenName = strName;
					}
				}
				else if (e.id == idPositionenListe)
				{
					int IndexMattenUndoNeu = uscPositionen.GetSelectedIndex(e.id);
					// Re-selecting the same entry skips the reload, so the undo state and drawing
					// are not rebuilt without need.
					if (IndexMattenUndoNeu != IndexMattenUndo)
					{
						IndexMattenUndo = IndexMattenUndoNeu;
						// GetResult fills Staebe and MaKantung by reference from the chosen entry.
						// Every refresh call below reads these fields, so it must run first.
						ResultUndoRedu resultUndoRedu = PosUndo[IndexMattenUndo].GetResult(ref Staebe, EingRuwa, ref MaKantung);
						cmdUndo.Enabled = resultUndoRedu.UndoEnabled;
						cmdRedu.Enabled = resultUndoRedu.ReduEnabled;
						// Setting StaebeNeu marks the bar set as freshly loaded for code elsewhere
						// in the class.
						StaebeNeu = true;
						uscPositionen.SetValue(idPositionenBezeichnung, RuntimeHelpers.GetObjectValue(PosUndo[IndexMattenUndo].MattenName));
						uscPositionen.SetValue(idPositionenAnzahl, RuntimeHelpers.GetObjectValue(PosUndo[IndexMattenUndo].AnzahlMatten()));
						uscPositionen.SetSelectedIndex(idPositionenGuete, (short)SucheListIndexGuete(PosUndo[IndexMattenUndo].IndexStahlGuete));
						FuelleRundstahlTabelleNeu(IndexMattenUndo);
						ZeichneStaebe(Staebe, EingRuwa, MaKantung, bIndexUndo: true, WinkelAusgleich: false, IndexMattenUndo);
						FuelleEingabe(Staebe);
						bool hatStaebe = Staebe.Length > 0;
						SetSonstigesDisabled(hatStaebe);
					}
				}
				else if (e.id == idPositionenGuete)
				{
					int selectIndex = uscPositionen.GetSelectedIndex(e.id);
					// The grid gives a position in its own list. StahlGueteList maps that position
					// back to the grade index that PosUndo stores.
					selectIndex = HoleIndexStahlGuete(StahlGueteList[selectIndex]);
					// Grade index 1 is refused while any bar fails PruefeDuAufGuete. The grid is
					// then reset to the entry's stored grade, and nothing is changed.
					if (selectIndex == 1 && !PruefeDuAufGuete())
					{
						selectIndex = SucheListIndexGuete(PosUndo[IndexMattenUndo].IndexStahlGuete);
						uscPositionen.SetSelectedIndex(idPositionenGuete, (short)selectIndex);
					}
					else if (selectIndex != PosUndo[IndexMattenUndo].IndexStahlGuete)
					{
						PosUndo[IndexMattenUndo].IndexStahlGuete = selectIndex;
						FuelleRundstahlTabelleNeu(IndexMattenUndo);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns false as soon as any bar in Staebe has one of the names "6", "7", "9" or "11".
		/// An empty Staebe yields true.
		/// </summary>
		private bool PruefeDuAufGuete()
		{
			int num = Staebe.Length - 1;
			for (int i = 0; i <= num; i++)
			{
				if (Staebe[i].RundstahlName == "6")
				{
					return false;
				}
				if (Staebe[i].RundstahlName == "7")
				{
					return false;
				}
				if (Staebe[i].RundstahlName == "9")
				{
					return false;
				}
				if (Staebe[i].RundstahlName == "11")
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Numbers the bars whose lowest Bits flag equals QuerStab, so only 0 or 1 can match. Keys
		/// are Distanz then Anfang, each zero-padded to SortLae1, then a space and the array index.
		/// Numbering follows the order of lstSortierung's items. Richtung true counts from the last
		/// item, so with three items the item at j=2 gets 1 and j=0 gets 3. With false, j=0 gets 1.
		/// </summary>
		private void SortiereStabNummer(int QuerStab, Stabstahl[] stb, bool Richtung)
		{
			lstSortierung.Items.Clear();
			int num = stb.Length - 1;
			for (int i = 0; i <= num; i++)
			{
				if (QuerStab == (stb[i].Bits & 1))
				{
					string text = stb[i].Distanz.ToString();
					string text2 = stb[i].Anfang.ToString();
					lstSortierung.Items.Add(text.PadLeft(SortLae1, '0') + text2.PadLeft(SortLae1, '0') + " " + i.ToString());
				}
			}
			int num2 = lstSortierung.Items.Count - 1;
			int num3 = 0;
			for (int j = num2; j >= num3; j += -1)
			{
				// The array index is read after offset SortLae2, so SortLae2 must end exactly at
				// the space after both padded fields.
				int num4 = Convert.ToInt32(lstSortierung.Items[j].ToString().Substring(SortLae2 + 1));
				if (Richtung)
				{
					stb[num4].StabNummer = num2 - j + 1;
				}
				else
				{
					stb[num4].StabNummer = j + 1;
				}
			}
		}

		/// <summary>
		/// Draws an arrow from (xA,yA) toward (xE,yE). Each part is first laid out horizontally
		/// from the start point and then rotated about it by the computed angle.
		/// </summary>
		private void ZeichneDistanz(double xA, double yA, double xE, double yE, string Info1, string Info2)
		{
			clsEleLinie LineDistX = null;
			clsEleText TextDistX = null;
			clsEleText TextDistY = null;
			double winkel = clsVektor2D.Punkt2Winkel(xA, yA, xE, yE);
			double laenge = clsVektor2D.Linie2Laenge(xA, yA, xE, yE);
			LineDistX = EleRuwa.AddLinie();
			LineDistX.x0 = xA;
			LineDistX.y0 = yA;
			LineDistX.x1 = xA + laenge;
			LineDistX.y1 = yA;
			LineDistX.Stift = StiftDistanz;
			LineDistX.Folie = FolieLegende;
			// The arrow tip sits 0.05 past the line end in the unrotated layout. It is captured
			// before x1 is rotated.
			double xPfeil = LineDistX.x1 + 0.05;
			double yPfeil = LineDistX.y1;
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref LineDistX.x1, ref LineDistX.y1);
			LineDistX = EleRuwa.AddLinie();
			LineDistX.x0 = xPfeil;
			LineDistX.y0 = yPfeil;
			LineDistX.x1 = xPfeil - 0.05;
			LineDistX.y1 = yPfeil + 0.01;
			LineDistX.Stift = StiftDistanz;
			LineDistX.Folie = FolieLegende;
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref LineDistX.x0, ref LineDistX.y0);
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref LineDistX.x1, ref LineDistX.y1);
			LineDistX = EleRuwa.AddLinie();
			LineDistX.x0 = xPfeil;
			LineDistX.y0 = yPfeil;
			LineDistX.x1 = xPfeil - 0.05;
			LineDistX.y1 = yPfeil - 0.01;
			LineDistX.Stift = StiftDistanz;
			LineDistX.Folie = FolieLegende;
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref LineDistX.x0, ref LineDistX.y0);
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref LineDistX.x1, ref LineDistX.y1);
			LineDistX = EleRuwa.AddLinie();
			LineDistX.x0 = xPfeil - 0.05;
			LineDistX.y0 = yPfeil + 0.01;
			LineDistX.x1 = LineDistX.x0;
			LineDistX.y1 = yPfeil - 0.01;
			LineDistX.Stift = StiftDistanz;
			LineDistX.Folie = FolieLegende;
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref LineDistX.x0, ref LineDistX.y0);
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref LineDistX.x1, ref LineDistX.y1);
			TextDistX = EleRuwa.AddText();
			TextDistX.Text = Info1;
			TextDistX.Texthoehe = 0.075;
			TextDistX.Stift = StiftTextDistanz;
			TextDistX.StiftHintergrund = TextDistX.Stift;
			TextDistX.Folie = FolieLegende;
			TextDistY = EleRuwa.AddText();
			TextDistY.Text = Info2;
			TextDistY.Texthoehe = 0.075;
			TextDistY.Stift = StiftTextDistanz;
			TextDistY.StiftHintergrund = TextDistY.Stift;
			TextDistY.Folie = FolieLegende;
			// Text is placed only for angles within 0.0001 of 0, 90, 180 or 270. At other angles
			// neither position nor alignment is set here before rotation.
			if (Math.Abs(winkel) < 0.0001)
			{
				TextDistX.x0 = xPfeil;
				TextDistX.y0 = yPfeil - 0.05;
				TextDistX.Ausrichtung = 8;
				TextDistX.Winkel = 0.0;
				TextDistY.x0 = xPfeil;
				TextDistY.y0 = yPfeil - 0.15;
				TextDistY.Ausrichtung = 8;
				TextDistY.Winkel = 0.0;
			}
			else if (Math.Abs(winkel - 90.0) < 0.0001)
			{
				TextDistX.x0 = xPfeil;
				TextDistX.y0 = yPfeil + 0.05;
				TextDistX.Ausrichtung = 2;
				TextDistX.Winkel = 90.0;
				TextDistY.x0 = xPfeil;
				TextDistY.y0 = yPfeil + 0.15;
				TextDistY.Ausrichtung = 2;
				TextDistY.Winkel = 90.0;
			}
			else if (Math.Abs(winkel - 180.0) < 0.0001)
			{
				TextDistX.x0 = xPfeil;
				TextDistX.y0 = yPfeil + 0.05;
				TextDistX.Ausrichtung = 6;
				TextDistX.Winkel = 0.0;
				TextDistY.x0 = xPfeil;
				TextDistY.y0 = yPfeil + 0.15;
				TextDistY.Ausrichtung = 6;
				TextDistY.Winkel = 0.0;
			}
			else if (Math.Abs(winkel - 270.0) < 0.0001)
			{
				TextDistX.x0 = xPfeil;
				TextDistX.y0 = yPfeil - 0.05;
				TextDistX.Ausrichtung = 0;
				TextDistX.Winkel = 90.0;
				TextDistY.x0 = xPfeil;
				TextDistY.y0 = yPfeil - 0.15;
				TextDistY.Ausrichtung = 0;
				TextDistY.Winkel = 90.0;
			}
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref TextDistX.x0, ref TextDistX.y0);
			clsVektor2D.DrehePunktXY(winkel, xA, yA, ref TextDistY.x0, ref TextDistY.y0);
		}
	}
}
