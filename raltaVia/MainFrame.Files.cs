/*
 * Builds the schematic preview of a single mat and drives the main form's file handling: opening
 * ruwatec or FEM files, saving, temporary copies, and storing project header data as XML. After a
 * ruwatec file is read, its geometry, FEM data, contour lines, outlines, mats and distributions
 * are drawn, in that order, into allDrawElements. That list is then handed to mainView. Loading
 * and every save refresh ruwaCompareCopy from ruwaTec. Every save first calls UpdateObvozoObject
 * so that the object on disk holds the current edits. Project header fields go to project.xml
 * under the company folder in local application data, and are read back from the same place.
 */
using System;
using System.Windows.Forms;

using norreRio;
using norviTec;


namespace raltaVia
{
	public partial class MainFrame: System.Windows.Forms.Form
	{
        #region Mattenlegeplan aktualisieren

        /// <summary>
        /// Returns the elements of the preview: the outer frame, two hard partial lines in each
        /// direction, a centre cross extending past the edges, a 5x5 grid of small circles, and one
        /// larger circle at the grid point selected by pos. Every coordinate is built relative to
        /// the origin (x, y) and then passed by ref, with winkel, to DrehePunktXY. As a side
        /// effect, the 25 grid points are written to EfpMattenViewPoints, so that array needs at
        /// least 25 slots.
        /// </summary>
        clsElemente ErstelleVorschauMattenElemente(clsMattenElement mattenElement, int pos, double winkel)
        {
            clsElemente eles = new clsElemente();

            // x and y are fixed at 0, so the mat is always drawn with one corner at the origin,
            // and that corner is also the point handed to DrehePunktXY.
            double x = 0;
            double y = 0;
            double refX = 0;
            double refY = 0;

            // pos numbers the grid points row by row: col = pos % 5 gives refX = col * 0.25 *
            // Laenge, and row = pos / 5 gives refY = row * 0.25 * Breite. For example, pos 13 is
            // row 2, col 3, so refX = 0.75 * Laenge and refY = 0.5 * Breite. Case 0, or any value
            // outside 0 to 24, leaves the reference point at the origin.
            switch (pos)
            {
                case 0:
                    break;
                case 1:
                    refX = refX + 0.25 * mattenElement.Laenge;
                    break;
                case 2:
                    refX = refX + 0.5 * mattenElement.Laenge;
                    break;
                case 3:
                    refX = refX + 0.75 * mattenElement.Laenge;
                    break;
                case 4:
                    refX = refX + 1.0 * mattenElement.Laenge;
                    break;
                case 5:
                    refY = refY + 0.25 * mattenElement.Breite;
                    break;
                case 6:
                    refX = refX + 0.25 * mattenElement.Laenge;
                    refY = refY + 0.25 * mattenElement.Breite;
                    break;
                case 7:
                    refX = refX + 0.5 * mattenElement.Laenge;
                    refY = refY + 0.25 * mattenElement.Breite;
                    break;
                case 8:
                    refX = refX + 0.75 * mattenElement.Laenge;
                    refY = refY + 0.25 * mattenElement.Breite;
                    break;
                case 9:
                    refX = refX + 1.0 * mattenElement.Laenge;
                    refY = refY + 0.25 * mattenElement.Breite;
                    break;
                case 10:
                    refY = refY + 0.5 * mattenElement.Breite;
                    break;
                case 11:
                    refX = refX + 0.25 * mattenElement.Laenge;
                    refY = refY + 0.5 * mattenElement.Breite;
                    break;
                case 12:
                    refX = refX + 0.5 * mattenElement.Laenge;
                    refY = refY + 0.5 * mattenElement.Breite;
                    break;
                case 13:
                    refX = refX + 0.75 * mattenElement.Laenge;
                    refY = refY + 0.5 * mattenElement.Breite;
                    break;
                case 14:
                    refX = refX + 1.0 * mattenElement.Laenge;
                    refY = refY + 0.5 * mattenElement.Breite;
                    break;
                case 15:
                    refY = refY + 0.75 * mattenElement.Breite;
                    break;
                case 16:
                    refX = refX + 0.25 * mattenElement.Laenge;
                    refY = refY + 0.75 * mattenElement.Breite;
                    break;
                case 17:
                    refX = refX + 0.5 * mattenElement.Laenge;
                    refY = refY + 0.75 * mattenElement.Breite;
                    break;
                case 18:
                    refX = refX + 0.75 * mattenElement.Laenge;
                    refY = refY + 0.75 * mattenElement.Breite;
                    break;
                case 19:
                    refX = refX + 1.0 * mattenElement.Laenge;
                    refY = refY + 0.75 * mattenElement.Breite;
                    break;
                case 20:
                    refY = refY + 1.0 * mattenElement.Breite;
                    break;
                case 21:
                    refX = refX + 0.25 * mattenElement.Laenge;
                    refY = refY + 1.0 * mattenElement.Breite;
                    break;
                case 22:
                    refX = refX + 0.5 * mattenElement.Laenge;
                    refY = refY + 1.0 * mattenElement.Breite;
                    break;
                case 23:
                    refX = refX + 0.75 * mattenElement.Laenge;
                    refY = refY + 1.0 * mattenElement.Breite;
                    break;
                case 24:
                    refX = refX + 1.0 * mattenElement.Laenge;
                    refY = refY + 1.0 * mattenElement.Breite;
                    break;
            };

            // Äußerer Rahmen
            norreRio.clsElement Matte1a = eles.AddLinie();
            // The frame edges use LinienTyp 0 and Stift 0, which sets them apart from the partial
            // lines (LinienTyp 1) and the cross (Stift 2, LinienTyp 2).
            Matte1a.x0 = x;
            Matte1a.y0 = y;
            Matte1a.x1 = x + mattenElement.Laenge;
            Matte1a.y1 = y;
            Matte1a.Stift = 0;
            Matte1a.LinienTyp = 0;
            Matte1a.Folie = 0;

            // Both endpoints of each line go through DrehePunktXY with the same winkel and origin.
            // This keeps the line's endpoints consistent, so the frame stays closed at any angle.
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref Matte1a.x0, ref Matte1a.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref Matte1a.x1, ref Matte1a.y1);

            norreRio.clsElement Matte1b = eles.AddLinie();
            Matte1b.x0 = x;
            Matte1b.y0 = y + mattenElement.Breite;
            Matte1b.x1 = x + mattenElement.Laenge;
            Matte1b.y1 = y + mattenElement.Breite;
            Matte1b.Stift = 0;
            Matte1b.LinienTyp = 0;
            Matte1b.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref Matte1b.x0, ref Matte1b.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref Matte1b.x1, ref Matte1b.y1);

            norreRio.clsElement Matte1c = eles.AddLinie();
            Matte1c.x0 = x;
            Matte1c.y0 = y;
            Matte1c.x1 = x;
            Matte1c.y1 = y + mattenElement.Breite;
            Matte1c.Stift = 0;
            Matte1c.LinienTyp = 0;
            Matte1c.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref Matte1c.x0, ref Matte1c.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref Matte1c.x1, ref Matte1c.y1);

            norreRio.clsElement Matte1d = eles.AddLinie();
            Matte1d.x0 = x + mattenElement.Laenge;
            Matte1d.y0 = y;
            Matte1d.x1 = x + mattenElement.Laenge;
            Matte1d.y1 = y + mattenElement.Breite;
            Matte1d.Stift = 0;
            Matte1d.LinienTyp = 0;
            Matte1d.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref Matte1d.x0, ref Matte1d.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref Matte1d.x1, ref Matte1d.y1);

            // harte Teillinien
            norreRio.clsElement harteTeillinieQuer1 = eles.AddLinie();
            harteTeillinieQuer1.x0 = x;
            // The transverse partial lines sit at a quarter and three quarters of Breite. With
            // Breite 2.0, they lie at y = 0.5 and y = 1.5.
            harteTeillinieQuer1.y0 = y + 0.25 * mattenElement.Breite;
            harteTeillinieQuer1.x1 = x + mattenElement.Laenge;
            harteTeillinieQuer1.y1 = y + 0.25 * mattenElement.Breite;
            harteTeillinieQuer1.Stift = 0;
            harteTeillinieQuer1.LinienTyp = 1;
            harteTeillinieQuer1.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref harteTeillinieQuer1.x0, ref harteTeillinieQuer1.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref harteTeillinieQuer1.x1, ref harteTeillinieQuer1.y1);

            norreRio.clsElement harteTeillinieQuer2 = eles.AddLinie();
            harteTeillinieQuer2.x0 = x;
            harteTeillinieQuer2.y0 = y + 0.75 * mattenElement.Breite;
            harteTeillinieQuer2.x1 = x + mattenElement.Laenge;
            harteTeillinieQuer2.y1 = y + 0.75 * mattenElement.Breite;
            harteTeillinieQuer2.Stift = 0;
            harteTeillinieQuer2.LinienTyp = 1;
            harteTeillinieQuer2.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref harteTeillinieQuer2.x0, ref harteTeillinieQuer2.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref harteTeillinieQuer2.x1, ref harteTeillinieQuer2.y1);
            
            norreRio.clsElement harteTeillinieLaengs1 = eles.AddLinie();
            // The longitudinal partial lines sit at a quarter and three quarters of Laenge, on the
            // same grid as the reference positions in the switch above.
            harteTeillinieLaengs1.x0 = x + 0.25 * mattenElement.Laenge;
            harteTeillinieLaengs1.y0 = y;
            harteTeillinieLaengs1.x1 = x + 0.25 * mattenElement.Laenge;
            harteTeillinieLaengs1.y1 = y + mattenElement.Breite;
            harteTeillinieLaengs1.Stift = 0;
            harteTeillinieLaengs1.LinienTyp = 1;
            harteTeillinieLaengs1.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref harteTeillinieLaengs1.x0, ref harteTeillinieLaengs1.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref harteTeillinieLaengs1.x1, ref harteTeillinieLaengs1.y1);

            norreRio.clsElement harteTeillinieLaengs2 = eles.AddLinie();
            harteTeillinieLaengs2.x0 = x + 0.75 * mattenElement.Laenge;
            harteTeillinieLaengs2.y0 = y;
            harteTeillinieLaengs2.x1 = x + 0.75 * mattenElement.Laenge;
            harteTeillinieLaengs2.y1 = y + mattenElement.Breite;
            harteTeillinieLaengs2.Stift = 0;
            harteTeillinieLaengs2.LinienTyp = 1;
            harteTeillinieLaengs2.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref harteTeillinieLaengs2.x0, ref harteTeillinieLaengs2.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref harteTeillinieLaengs2.x1, ref harteTeillinieLaengs2.y1);

            // Kreuz in der Mitte
            norreRio.clsElement kreuzlinie1 = eles.AddLinie();
            // The cross lines run 5 % past the mat on both sides. With Breite 2.0, the vertical
            // line spans y = -0.1 to 2.1, so the centre cross stays visible beyond the frame.
            kreuzlinie1.x0 = x + 0.5 * mattenElement.Laenge;
            kreuzlinie1.y0 = y - 0.05 * mattenElement.Breite;
            kreuzlinie1.x1 = x + 0.5 * mattenElement.Laenge;
            kreuzlinie1.y1 = y + 1.05 * mattenElement.Breite;
            kreuzlinie1.Stift = 2;
            kreuzlinie1.LinienTyp = 2;
            kreuzlinie1.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref kreuzlinie1.x0, ref kreuzlinie1.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref kreuzlinie1.x1, ref kreuzlinie1.y1);

            norreRio.clsElement kreuzlinie2 = eles.AddLinie();
            kreuzlinie2.x0 = x - 0.05 * mattenElement.Laenge;
            kreuzlinie2.y0 = y + 0.5 * mattenElement.Breite;
            kreuzlinie2.x1 = x + 1.05 * mattenElement.Laenge;
            kreuzlinie2.y1 = y + 0.5 * mattenElement.Breite;
            kreuzlinie2.Stift = 2;
            kreuzlinie2.LinienTyp = 2;
            kreuzlinie2.Folie = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref kreuzlinie2.x0, ref kreuzlinie2.y0);
            calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref kreuzlinie2.x1, ref kreuzlinie2.y1);

            // nr counts the grid points in the same row-by-row order as pos (nr = i * 5 + j), so
            // EfpMattenViewPoints[pos] is the drawn position of the point that pos selects.
            int nr = 0;
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    norreRio.clsElement kreis = eles.AddKreis();
                    // j steps along Laenge and i along Breite in quarters. Five steps (0 to 4)
                    // reach both edges, which gives 25 points including the corners.
                    kreis.x0 = x + j * 0.25 * mattenElement.Laenge;
                    kreis.y0 = y + i * 0.25 * mattenElement.Breite;
                    // For circles, x1 holds the radius: 0.5 % of Breite, so Breite 2.0 gives 0.01.
                    // The reference circle below uses 5 %, which is ten times larger.
                    kreis.x1 = 0.005 * mattenElement.Breite;
                    kreis.Stift = 0;
                    kreis.LinienTyp = 0;
                    kreis.Folie = 1;
                    kreis.tag = nr;

                    calveLio.clsVektor2D.DrehePunktXY(winkel, x, y, ref kreis.x0, ref kreis.y0);

                    // The point is stored after DrehePunktXY, so the array holds the final drawn
                    // coordinates, not the unturned grid positions.
                    EfpMattenViewPoints[nr] = new calveLio.DPoint(kreis.x0, kreis.y0);
                    nr++;
                }
            }

            // MittelKreis
            norreRio.clsElement referenzPunkt = eles.AddKreis();
            // The reference circle is placed at (refX, refY) from the switch. It is drawn with
            // Stift 1 and a radius of 0.05 * Breite, making it stand out from the grid circles.
            referenzPunkt.x0 = refX;
            referenzPunkt.y0 = refY;
            referenzPunkt.x1 = 0.05 * mattenElement.Breite;
            referenzPunkt.Stift = 1;
            referenzPunkt.LinienTyp = 0;

            calveLio.clsVektor2D.DrehePunktXY(winkel, x, x, ref referenzPunkt.x0, ref referenzPunkt.y0);

            // The range runs from the first to the last element in EleModell. With the 36 elements
            // added here in an initially empty collection, EndeElement would be 35.
            eles.StartElement = 0;
            eles.EndeElement = eles.EleModell.Count - 1;

            return eles;
        }

        #endregion

        /// <summary>
        /// Shows the open dialog and branches on the chosen filter: index 1 loads a .twr file,
        /// index 2 imports FEM data and switches to FEM import mode, and index 3 (all files) does
        /// nothing. Cancelling the dialog switches to the normal edit mode instead.
        /// </summary>
        private void OpenRuwaFile()
        {
            // Config openFileDialog
            openTWRFileDialog.Filter = "ruwatec-Datei (*.twr)|*.twr|FEM-Daten (*.fem)|*.fem|Alle Dateien (*.*)|*.*";
            openTWRFileDialog.FileName = "";
            openTWRFileDialog.RestoreDirectory = true;

            if (openTWRFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex counts from 1 in the filter string, so 1 is the .twr entry and 2 the
                // .fem entry.
                if (1 == openTWRFileDialog.FilterIndex)
                {                   
                    LeseTwrDateiEin(openTWRFileDialog.FileName);                    
                }
                else if (2 == openTWRFileDialog.FilterIndex)
                {
                    // The wait cursor is reset in both the error path and the success path. If it
                    // were not, a failed import would leave the form showing the busy cursor.
                    this.Cursor = Cursors.WaitCursor;

                    FemImport femImporter = new FemImport();
                    try
                    {
                        importFemElemente = femImporter.LeseFemDaten(openTWRFileDialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        // On a read error the method returns before any mode change or list reset,
                        // so the previous view and contour values stay as they were.
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    this.Cursor = Cursors.Default;
                    ChangeViewEditMode(new States.Edit.FemImportMode(this));
                    
                    verticalSplit.Panel1Collapsed = false;

                    // The four value lists are cleared before filling, so a second import replaces
                    // the earlier values instead of adding to them.
                    hlWerteObenX.Clear();
                    hlWerteObenY.Clear();
                    hlWerteUntenX.Clear();
                    hlWerteUntenY.Clear();
                    for (int i = 0; i < importFemElemente.Length; i++)
                    {
                        // Each imported element is added to ruwaTec. Its name is then checked
                        // separately for each of OX, OY, UX and UY, so a name that contains more
                        // than one tag feeds more than one list.
                        ruwaTec.AddFem(importFemElemente[i]);

                        if (importFemElemente[i].FemName.Contains("OX"))
                            for (int j = 0; j < fvgc.AnzahlHoehenlinien; j++)
                            {
                                // Contour values split asMax into equal steps ending at asMax. For
                                // example, asMax 10.0 with 4 contour lines gives 2.5, 5.0, 7.5 and
                                // 10.0. If AnzahlHoehenlinien is 0, no values are added.
                                hlWerteObenX.Add(importFemElemente[i].asMax / fvgc.AnzahlHoehenlinien * (j + 1));
                            }
                        if (importFemElemente[i].FemName.Contains("OY"))
                            for (int j = 0; j < fvgc.AnzahlHoehenlinien; j++)
                            {
                                hlWerteObenY.Add(importFemElemente[i].asMax / fvgc.AnzahlHoehenlinien * (j + 1));
                            }
                        if (importFemElemente[i].FemName.Contains("UX"))
                            for (int j = 0; j < fvgc.AnzahlHoehenlinien; j++)
                            {
                                hlWerteUntenX.Add(importFemElemente[i].asMax / fvgc.AnzahlHoehenlinien * (j + 1));
                            }
                        if (importFemElemente[i].FemName.Contains("UY"))
                            for (int j = 0; j < fvgc.AnzahlHoehenlinien; j++)
                            {
                                hlWerteUntenY.Add(importFemElemente[i].asMax / fvgc.AnzahlHoehenlinien * (j + 1));
                            }
                    }

                    // The element at index 2 becomes the current one, so the import needs at least
                    // three elements. The UX values are the first set shown in the grid and in
                    // hlTmpVals.
                    currentFemElement = importFemElemente[2];
                    fvgc.HlWerte = hlWerteUntenX;
                    hlTmpVals = fvgc.HlWerte;
                    lgc.FemChecked(true);

                    // The mouse elements are built from the current FEM element, so hovering and
                    // picking refer to that element only.
                    mainView.SetMausElemente(ErstelleMouseFemElemente(currentFemElement));
                    mainView.Focus();
                }
            }
            else
            {
                ChangeViewEditMode(new States.Edit.NormalEditModus(this));
            }
        }

        /// <summary>
        /// Clears the application, reads the .twr file into a new clsObvozoTec, and draws
        /// everything it holds only if ErrorLesen is 0. filePath is set before the read result is
        /// checked.
        /// </summary>
        private void LeseTwrDateiEin(string fileName)
        {
            this.Cursor = Cursors.WaitCursor;
            ResetApp();

            filePath = fileName;

            ruwaTec = new clsObvozoTec();
            rl = ruwaTec.LeseObvozoTec(fileName);

            #region Datei erfolgreich gelesen
            if (rl.ErrorLesen == 0)
            {
                // Both draw lists are emptied before drawing starts, because each Zeichne call
                // below adds to them.
                tmpMattenDrawElements.ClearElemente();
                allDrawElements.ClearElemente();

                ruwaTec.GetProjekt(project);

                #region Zeichne Geometrie
                ZeichneGeometrie(ruwaTec);
                #endregion

                #region Zeichne FEM-Daten
                // FEM data is drawn, and the FEM tool button enabled, only when the file holds at
                // least one FEM element.
                if (ruwaTec.AnzahlFem() > 0)
                {
                    ZeichneFemDaten(ruwaTec);

                    femToolBtn.Enabled = true;
                }
                #endregion

                #region Zeichne IsoLinien
                if (ruwaTec.AnzahlHoehenlinie() > 0)
                {
                    int anzahlHoehenlinien = ruwaTec.AnzahlHoehenlinie();                    

                    layerGrid.SetValue(4, true);
                    ZeichneIsoLinien(ruwaTec);
                    hlTmpVals = CurrentHoehenLinienWerte;
                    // The stored contour-line count is divided by 4 with integer division. For
                    // example, 20 stored lines give 5, and 22 also give 5.
                    fvgc.AnzahlHoehenlinien = ruwaTec.AnzahlHoehenlinie() / 4;
                    fvgc.UpdateGrid();
                }
                #endregion

                #region Zeichne Matten
                int anzahlMatten = rl.AnzahlMatte;
                // Outlines are drawn before the mats are read. The mats are only loaded into
                // dateiMatten here, with their state set from maschinenDaten, and are not drawn in
                // this loop.
                this.ZeichneUmrisse(rl.AnzahlUmriss);
                dateiMatten = new clsMattenElement[anzahlMatten];
                // Each mat gets its own new clsMattenElement, which GetMatte fills by index from 0
                // to AnzahlMatte - 1.
                for (int i = 0; i < anzahlMatten; i++)
                {
                    dateiMatten[i] = new clsMattenElement();
                    ruwaTec.GetMatte(i, dateiMatten[i]);
                    MattenZustandChecker.SetMattenZustand(dateiMatten[i], maschinenDaten);
                }
                #endregion

                #region Panel1 anzeigen
                verticalSplit.Panel1Collapsed = false;
                #endregion

                #region Zeichne Verteilung
                ZeichneMattenVerteilung(rl.AnzahlVerteilung);
                ZeichneAnschlussVerteilung(ruwaTec);
                ZeichneDistanzkorbVerteilung(ruwaTec);
                #endregion

                // The element list is refreshed before it is handed to mainView. The plot area is
                // then fitted to the bounds of those same elements, with 0.3 passed as the margin.
                RefreshAllElementsList();
                mainView.SetElemente(allDrawElements);
                this.SetPlotFlaecheToElemBounds(mainView, allDrawElements, 0.3);

                imPolygonVerlegenToolStripMenuItem.Enabled = true;
                einzelnVerlegenToolStripMenuItem.Enabled = true;

                // The file name is appended to the current window title.
                titleZusatzText = " - " + fileName;
                this.Text += titleZusatzText;

                // The compare copy is taken after everything is drawn, so it matches the file as
                // loaded.
                ruwaCompareCopy = ruwaTec.GetCopy();

                // Loading ends in mat selection mode, with the default cursor restored only on
                // this success path.
                ChangeViewEditMode(new States.Selection.MatteSelectionMode(this));
                
                this.Cursor = Cursors.Default;
                MainView.Focus();
            }
            #endregion
        }

        /// <summary>
        /// Saves ruwaTec under a new name when the .twr filter is chosen. The FEM filter returns
        /// without writing anything. Cancelling the dialog sets isApplicationExitCanceled.
        /// </summary>
        private void SaveRuwaFileAs()
        {
            saveTWRFileDialog.Filter = "ruwatec-Datei (*.twr)|*.twr|FEM-Daten (*.fem)|*.fem|Alle Dateien (*.*)|*.*";
            saveTWRFileDialog.FileName = "";
            saveTWRFileDialog.RestoreDirectory = true;
            if (saveTWRFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (1 == saveTWRFileDialog.FilterIndex)
                {
                    // The object is updated before the compare copy and the write, so the snapshot
                    // and the file both include the current edits.
                    UpdateObvozoObject(ruwaTec);
                    ruwaCompareCopy = ruwaTec.GetCopy();
                    ruwaTec.SpeichernObvozoTec(saveTWRFileDialog.FileName);

                    filePath = saveTWRFileDialog.FileName;
                    // The title is reset to titleText before the new suffix is appended. This way,
                    // the new file name replaces the old one in the title rather than being added
                    // after it.
                    this.Text = titleText;
                    titleZusatzText = " - " + filePath;
                    this.Text += titleZusatzText;
                }
                else if (2 == saveTWRFileDialog.FilterIndex)
                {
                    return;
                }
            }
            else
            {
                // Cancelling here sets isApplicationExitCanceled, so a caller that is closing the
                // application can stop the exit when the user declines to pick a file.
                isApplicationExitCanceled = true;
            }
        }

        /// <summary>
        /// Writes to the known filePath when there is one. When no file has been opened or saved
        /// yet, filePath is null and the method falls back to the save-as dialog.
        /// </summary>
        private void SaveRuwaFile()
        {
            if (filePath != null)
            {
                UpdateObvozoObject(ruwaTec);
                ruwaCompareCopy = ruwaTec.GetCopy();
                ruwaTec.SpeichernObvozoTec(filePath);
            }
            else
            {
                SaveRuwaFileAs();
            }
        }

        /// <summary>
        /// Writes the current state to tmpRuwa.twr in the machine-level TMP folder and records the
        /// path for DeleteTmpRuwaFileFromDisk. Each call uses the same name, so the file is
        /// overwritten and the list can hold the path more than once.
        /// </summary>
        private void SaveTmpRuwaFileToDisk()
        {
            tmpFilePath = Environment.GetEnvironmentVariable("TMP", EnvironmentVariableTarget.Machine) + "\\tmpRuwa.twr";
            // The path is recorded before the write, so it is listed for deletion even if the
            // write throws.
            tmpFilePathList.Add(tmpFilePath);
            UpdateObvozoObject(ruwaTec);
            ruwaCompareCopy = ruwaTec.GetCopy();
            ruwaTec.SpeichernObvozoTec(tmpFilePath);
        }

        private void DeleteTmpRuwaFileFromDisk()
        {
            // Each listed file is deleted on its own, so one failure is shown and the loop goes
            // on. File.Delete does not throw for a path that no longer exists, so repeated entries
            // are harmless.
            foreach (string tmp in tmpFilePathList)
            {
                try
                {
                    System.IO.File.Delete(tmp);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes the project header fields as child elements of a Projekt root, with the project
        /// name as the bezeichnung attribute. The file is project.xml in the company-name folder
        /// under local application data, and ReadProjectDataFromXml reads the same path.
        /// </summary>
        private void SaveProjectDataAsXml(clsProjekt projectToSave)
        {
            string senderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string companyPath = System.IO.Path.Combine(senderPath, System.Windows.Forms.Application.CompanyName);
            string senderFileName = "project.xml";
            string pathFileName = System.IO.Path.Combine(companyPath, senderFileName);

            System.Xml.XmlTextWriter xmlTextWriter;
            
            try
            {                
                // Creating the writer fails if the file cannot be created there, for example when
                // the company folder does not exist. The error is reported and nothing is written.
                xmlTextWriter = new System.Xml.XmlTextWriter(pathFileName, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Fehler beim Schreiben der XML-Datei: " + ex.Message,
                    System.Windows.Forms.Application.ProductName,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
            xmlTextWriter.Indentation = 3;
            xmlTextWriter.IndentChar = ' ';
            // Passing true writes standalone="yes" in the XML declaration.
            xmlTextWriter.WriteStartDocument(true);
            

            // The element names written here must match the names ReadProjectDataFromXml checks
            // for. A renamed element would leave its field unfilled on the next read.
            xmlTextWriter.WriteStartElement("Projekt");
            xmlTextWriter.WriteAttributeString("bezeichnung", projectToSave.ProjektName);
            xmlTextWriter.WriteElementString("Objekt1", projectToSave.ProjektObjekt1);
            xmlTextWriter.WriteElementString("Objekt2", projectToSave.ProjektObjekt2);
            xmlTextWriter.WriteElementString("Bauteil", projectToSave.ProjektBauteil);
            xmlTextWriter.WriteElementString("Ingenieur1", projectToSave.ProjektIngenieur1);
            xmlTextWriter.WriteElementString("Ingenieur2", projectToSave.ProjektIngenieur2);
            xmlTextWriter.WriteElementString("Ingenieur3", projectToSave.ProjektIngenieur3);
            xmlTextWriter.WriteElementString("Ingenieur4", projectToSave.ProjektIngenieur4);
            xmlTextWriter.WriteElementString("ListeNr", projectToSave.ProjektListeNr);
            xmlTextWriter.WriteElementString("Seite", projectToSave.ProjektSeite);
            xmlTextWriter.WriteElementString("Verlegeplan", projectToSave.ProjektVerlegeplan);
            xmlTextWriter.WriteElementString("Datum", projectToSave.ProjektDatum);
            xmlTextWriter.WriteElementString("Gez", projectToSave.ProjektGez);
            xmlTextWriter.WriteElementString("Kontr", projectToSave.ProjektKontr);
            xmlTextWriter.WriteElementString("Haendler", projectToSave.ProjektHaendler);
            xmlTextWriter.WriteElementString("AuftragsNr", projectToSave.ProjektAuftragsNr);
            xmlTextWriter.WriteElementString("Unternehmer1", projectToSave.ProjektUnternehmer1);
            xmlTextWriter.WriteElementString("Unternehmer2", projectToSave.ProjektUnternehmer2);
            xmlTextWriter.WriteElementString("Unternehmer3", projectToSave.ProjektUnternehmer3);
            xmlTextWriter.WriteElementString("Liefertermin", projectToSave.ProjektLiefertermin);
            xmlTextWriter.WriteElementString("Kranwagen", projectToSave.ProjektMitKranwagen);
            xmlTextWriter.WriteElementString("Baustelle", projectToSave.ProjektBaustelle);
            xmlTextWriter.WriteEndElement();

            xmlTextWriter.WriteEndDocument();
            xmlTextWriter.Close();
        }

        /// <summary>
        /// Fills projektToFill from project.xml in the company folder under local application data.
        /// Before that, it moves or removes a file found at the per-user application data path.
        /// Fields whose elements are absent in the file keep their current values.
        /// </summary>
        private void ReadProjectDataFromXml(clsProjekt projektToFill)
        {
            string senderFileName = "project.xml";
            string senderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string companyPath = System.IO.Path.Combine(senderPath, System.Windows.Forms.Application.CompanyName);
            string pathFileName = System.IO.Path.Combine(companyPath, senderFileName);

            // an old file in the user's application data path is moved to the new path,
            // or deleted if the new path already holds one
            string senderFileName2 = "project.xml";
            string senderPath2 = System.Windows.Forms.Application.LocalUserAppDataPath;
            string pathFileName2 = System.IO.Path.Combine(senderPath2, senderFileName2);
            // An older file at LocalUserAppDataPath is moved to the company path only if no file
            // is there yet. Otherwise it is deleted, so the file already at the company path takes
            // precedence.
            if (System.IO.File.Exists(pathFileName2))
            {
                if (System.IO.File.Exists(pathFileName))
                {
                    System.IO.File.Delete(pathFileName2);
                }
                else
                {
                    System.IO.File.Move(pathFileName2, pathFileName);
                }
            }

            if (System.IO.File.Exists(pathFileName))
            {
                System.Xml.XmlTextReader xmlTextReader = null;
                try
                {
                    xmlTextReader = new System.Xml.XmlTextReader(pathFileName);
                    // XmlResolver is set to null, so the reader does not resolve external
                    // resources referenced by the file.
                    xmlTextReader.XmlResolver = null;
                }
                catch
                {
                    // If the reader cannot be created, the method returns quietly and leaves
                    // projektToFill unchanged.
                    return;
                }
                try
                {
                    // Read walks the document node by node. Only element nodes are matched by
                    // name, and elements with other names are skipped.
                    while (xmlTextReader.Read())
                    {
                        if (xmlTextReader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            if (xmlTextReader.Name == "Projekt")
                            {
                                // The project name is taken from the bezeichnung attribute of the
                                // root element, not from element text.
                                projektToFill.ProjektName = xmlTextReader.GetAttribute("bezeichnung");
                            }
                            else if (xmlTextReader.Name == "Objekt1" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                // ReadString returns the text content of the current element, or
                                // an empty string when the element has none.
                                projektToFill.ProjektObjekt1 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Objekt2" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektObjekt2 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Bauteil" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektBauteil = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Ingenieur1" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektIngenieur1 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Ingenieur2" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektIngenieur2 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Ingenieur3" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektIngenieur3 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Ingenieur4" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektIngenieur4 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "ListeNr" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektListeNr = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Seite" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektSeite = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Verlegeplan" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektVerlegeplan = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Datum" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektDatum = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Gez" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektGez = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Kontr" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektKontr = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Haendler" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektHaendler = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "AuftragsNr" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektAuftragsNr = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Unternehmer1" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektUnternehmer1 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Unternehmer2" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektUnternehmer2 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Unternehmer3" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektUnternehmer3 = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Liefertermin" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektLiefertermin = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Kranwagen" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektMitKranwagen = xmlTextReader.ReadString();
                            }
                            else if (xmlTextReader.Name == "Baustelle" && xmlTextReader.MoveToContent() != System.Xml.XmlNodeType.None)
                            {
                                projektToFill.ProjektBaustelle = xmlTextReader.ReadString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On a parse error, fields read before the fault remain set in projektToFill.
                    // The reader is closed before returning.
                    System.Windows.Forms.MessageBox.Show(
                        "Fehler beim Einlesen der XML-Datei '" + pathFileName + "': " + ex.Message,
                        System.Windows.Forms.Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    xmlTextReader.Close();
                    return;
                }
                xmlTextReader.Close();
            }
        }
	}
}
