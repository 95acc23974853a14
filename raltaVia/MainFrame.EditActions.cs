/*
 * Builds what the main view draws and carries out the steps that finish or change an edit.
 * RefreshAllElementsList fills allDrawElements from the geometry, FEM nodes, previews and helper
 * elements, plus the per-layer lists picked by the four layer toolbar buttons. UpdateMainView
 * hands that list to mainView and redraws, and nearly every method here ends with it. The accept
 * methods copy values from the grid controllers (amgc, ukgc, pmgc) into the current object and
 * name it from a prefix, the size of the matching list and a layer suffix. They then switch the
 * input mode, often attaching a label to the mouse. DeleteSelection and EditMatRow act on the
 * currently selected mats and keep positions, outlines and the selection lists consistent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using norreRio;
using raltaVia.Utilities;
using norviTec;
using calveLio;
using raltaVia.Dialoge;

namespace raltaVia
{
    public partial class MainFrame : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds allDrawElements from scratch on every call, appending elements in a fixed
        /// order. Most blocks depend on which layer button is checked. The if/else-if chains add
        /// only the first checked layer's list. The text block uses independent ifs, so with two
        /// buttons checked the texts of both layers are added.
        /// </summary>
        private void RefreshAllElementsList()
        {
            // Clearing first keeps repeated calls from adding the same elements twice.
            allDrawElements.ClearElemente();

            foreach (clsGeometrie g in geometrieListe)
            {
                foreach (clsElement ele in g.ZeichnungsElemente.EleModell)
                {
                    // Every rebuild overwrites each geometry element's pen with
                    // Configuration.StiftGeo, so a pen set elsewhere on these elements does not
                    // last past the next refresh.
                    ele.Stift = Configuration.StiftGeo;
                    allDrawElements.AddElement(ele);
                }
            }

            foreach (clsElement ele in femNodeDrawElements.EleModell)
            {
                // FEM node elements are forced back to line type 0 on every rebuild.
                ele.LinienTyp = 0;
                allDrawElements.AddElement(ele);
            }

            if (obenXToolBtn.Checked)
            {
                foreach (clsElemente eles in femLinienListeObenX)
                {
                    foreach (clsElement ele in eles.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (obenYToolBtn.Checked)
            {
                foreach (clsElemente eles in femLinienListeObenY)
                {
                    foreach (clsElement ele in eles.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (untenXToolBtn.Checked)
            {
                foreach (clsElemente eles in femLinienListeUntenX)
                {
                    foreach (clsElement ele in eles.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (untenYToolBtn.Checked)
            {
                foreach (clsElemente eles in femLinienListeUntenY)
                {
                    foreach (clsElement ele in eles.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }


            if (obenXToolBtn.Checked)
            {
                foreach (clsElement ele in femTextObenX.EleModell)
                {
                    allDrawElements.AddElement(ele);
                }
            }
            if (obenYToolBtn.Checked)
            {
                foreach (clsElement ele in femTextObenY.EleModell)
                {
                    allDrawElements.AddElement(ele);
                }
            }
            if (untenXToolBtn.Checked)
            {
                foreach (clsElement ele in femTextUntenX.EleModell)
                {
                    allDrawElements.AddElement(ele);
                }
            }
            if (untenYToolBtn.Checked)
            {
                foreach (clsElement ele in femTextUntenY.EleModell)
                {
                    allDrawElements.AddElement(ele);
                }
            }


            if (obenXToolBtn.Checked)
            {
                foreach (clsUmriss u in umrissListeObenX)
                {
                    foreach (clsElement ele in u.ZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (obenYToolBtn.Checked)
            {
                foreach (clsUmriss u in umrissListeObenY)
                {
                    foreach (clsElement ele in u.ZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (untenXToolBtn.Checked)
            {
                foreach (clsUmriss u in umrissListeUntenX)
                {
                    foreach (clsElement ele in u.ZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (untenYToolBtn.Checked)
            {
                foreach (clsUmriss u in umrissListeUntenY)
                {
                    foreach (clsElement ele in u.ZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }


            // The temporary mat preview is added only when the checked layer matches
            // tmpMattenDrawView, which UmrissSchliessen records. A preview made in the upper X
            // layer disappears while another layer is shown.
            if ((obenXToolBtn.Checked && tmpMattenDrawView == BewehrungsLage.OBEN_X) ||
                (obenYToolBtn.Checked && tmpMattenDrawView == BewehrungsLage.OBEN_Y) ||
                (untenXToolBtn.Checked && tmpMattenDrawView == BewehrungsLage.UNTEN_X) ||
                (untenYToolBtn.Checked && tmpMattenDrawView == BewehrungsLage.UNTEN_Y))
            {
                foreach (clsElement ele in tmpMattenDrawElements.EleModell)
                {
                    allDrawElements.AddElement(ele);
                }
            }

            if (obenXToolBtn.Checked)
            {
                foreach (clsVerteilung v in verteilungsListeObenX)
                {
                    foreach (clsMatte m in v.MattenListe)
                    {
                        foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                        {
                            allDrawElements.AddElement(ele);
                        }
                    }
                }
            }
            else if (obenYToolBtn.Checked)
            {
                foreach (clsVerteilung v in verteilungsListeObenY)
                {
                    foreach (clsMatte m in v.MattenListe)
                    {
                        foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                        {
                            allDrawElements.AddElement(ele);
                        }
                    }
                }
            }
            else if (untenXToolBtn.Checked)
            {
                foreach (clsVerteilung v in verteilungsListeUntenX)
                {
                    foreach (clsMatte m in v.MattenListe)
                    {
                        foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                        {
                            allDrawElements.AddElement(ele);
                        }
                    }
                }
            }
            else if (untenYToolBtn.Checked)
            {
                foreach (clsVerteilung v in verteilungsListeUntenY)
                {
                    foreach (clsMatte m in v.MattenListe)
                    {
                        foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                        {
                            allDrawElements.AddElement(ele);
                        }
                    }
                }
            }

            // The current edge marking and the temporary connection preview are added whatever
            // layer is checked.
            foreach (clsElement ele in CurrentRandMarkierung.ZeichnungsElemente.EleModell)
            {
                allDrawElements.AddElement(ele);
            }

            foreach (clsElement ele in tmpAnschlussDrawElements.EleModell)
            {
                allDrawElements.AddElement(ele);
            }


            if (obenXToolBtn.Checked)
            {
                foreach (clsAnschlussVerteilung av in anschlussListeObenX)
                {
                    foreach (clsFormMatte m in av.FormMattenListe)
                    {
                        foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                        {
                            allDrawElements.AddElement(ele);
                        }
                    }
                    foreach (clsElement ele in av.TextZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (obenYToolBtn.Checked)
            {
                foreach (clsAnschlussVerteilung av in anschlussListeObenY)
                {
                    foreach (clsFormMatte m in av.FormMattenListe)
                    {
                        foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                        {
                            allDrawElements.AddElement(ele);
                        }
                    }
                    foreach (clsElement ele in av.TextZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (untenXToolBtn.Checked)
            {
                foreach (clsAnschlussVerteilung av in anschlussListeUntenX)
                {
                    foreach (clsFormMatte m in av.FormMattenListe)
                    {
                        foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                        {
                            allDrawElements.AddElement(ele);
                        }
                    }
                    foreach (clsElement ele in av.TextZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (untenYToolBtn.Checked)
            {
                foreach (clsAnschlussVerteilung av in anschlussListeUntenY)
                {
                    foreach (clsFormMatte m in av.FormMattenListe)
                    {
                        foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                        {
                            allDrawElements.AddElement(ele);
                        }
                    }
                    foreach (clsElement ele in av.TextZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }

            if (obenXToolBtn.Checked)
            {
                foreach (clsUKorbVerteilung uverteilung in uKorbListeObenX)
                {
                    foreach (clsElement ele in uverteilung.TextZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (obenYToolBtn.Checked)
            {
                foreach (clsUKorbVerteilung uverteilung in uKorbListeObenY)
                {
                    foreach (clsElement ele in uverteilung.TextZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (untenXToolBtn.Checked)
            {
                foreach (clsUKorbVerteilung uverteilung in uKorbListeUntenX)
                {
                    foreach (clsElement ele in uverteilung.TextZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }
            else if (untenYToolBtn.Checked)
            {
                foreach (clsUKorbVerteilung uverteilung in uKorbListeUntenY)
                {
                    foreach (clsElement ele in uverteilung.TextZeichnungsElemente.EleModell)
                    {
                        allDrawElements.AddElement(ele);
                    }
                }
            }

            foreach (clsElement ele in hilfsElemente.EleModell)
            {
                // Helper elements always get pen 3, overriding any pen they carried.
                ele.Stift = 3;
                allDrawElements.AddElement(ele);
            }

            foreach (clsElement ele in tmpUmrissDrawElements.EleModell)
            {
                allDrawElements.AddElement(ele);
            }

            foreach (clsElement ele in tmpDrawElements.EleModell)
            {
                allDrawElements.AddElement(ele);
            }

            // The draw range covers the whole list. With no elements, EndeElement becomes -1.
            allDrawElements.StartElement = 0;
            allDrawElements.EndeElement = allDrawElements.EleModell.Count - 1;
        }

        /// <summary>
        /// The list must be rebuilt before SetElemente so the view receives the current state
        /// before ZeichneNeu redraws it.
        /// </summary>
        public void UpdateMainView()
        {
            RefreshAllElementsList();

            mainView.SetElemente(allDrawElements);
            mainView.ZeichneNeu();
        }

        /// <summary>
        /// Undo is enabled only when the command stack holds entries, and redo only when the undone
        /// stack does. The manager is stored after the buttons are set.
        /// </summary>
        private void ChangeCommandManager(raltaVia.Commands.CommandManager cm)
        {
            if (cm.GetCommandStackCount() == 0)
            {
                undoToolBtn.Enabled = false;
            }
            else if (cm.GetCommandStackCount() >= 0)
            {
                undoToolBtn.Enabled = true;
            }

            if (cm.GetUndoneStackCount() == 0)
            {
                redoToolBtn.Enabled = false;
            }
            else if (cm.GetUndoneStackCount() >= 0)
            {
                redoToolBtn.Enabled = true;
            }

            cmdManager = cm;
        }

        /// <summary>
        /// Lays out the shaped mats with the values entered in amgc and names the current
        /// connection distribution. The mode then switches to TEXT and the distribution's label is
        /// attached to the mouse for placing.
        /// </summary>
        public void UebernehmeAnschlussElement()
        {
            VerlegeFormMatten(amgc.MattenAuswahl, amgc.MattenAnfang, amgc.MattenLaenge, amgc.MattenEnde, amgc.MattenAbstand, amgc.MattenAnzahl, amgc.DiagonalLage);

            if (MattenLage == BewehrungsLage.OBEN_X)
            {
                // The name uses the list count, e.g. with 3 connection distributions in the list
                // and upper X active the name is "AV3_OX". No branch matches another layer value,
                // and the name is left unchanged.
                this.CurrentAnschlussVerteilung.Name = "AV" + CurrentAnschlussListe.Count + "_OX";
            }
            if (MattenLage == BewehrungsLage.OBEN_Y)
            {
                this.CurrentAnschlussVerteilung.Name = "AV" + CurrentAnschlussListe.Count + "_OY";
            }
            if (MattenLage == BewehrungsLage.UNTEN_X)
            {
                this.CurrentAnschlussVerteilung.Name = "AV" + CurrentAnschlussListe.Count + "_UX";
            }
            if (MattenLage == BewehrungsLage.UNTEN_Y)
            {
                this.CurrentAnschlussVerteilung.Name = "AV" + CurrentAnschlussListe.Count + "_UY";
            }

            positionierung.SetPosition(this.CurrentAnschlussVerteilung);
            currentAnschlussVerteilung.PositionsBezeichnung = amgc.PositionsBezeichnung;
            this.CurrentAnschlussVerteilung.Bauteilfaktor = amgc.Bauteilfaktor;
            this.CurrentAnschlussVerteilung.Verlegefaktor = amgc.Verlegefaktor;
            // In TEXT mode the next steps place the label built at (0, 0) that follows the mouse.
            this.mode = AnschlussMode.TEXT;
            this.MainView.SetMausElemente(CurrentAnschlussVerteilung.ErstelleAnschlussText(0.0, 0.0));

            SetAnschlussMattenGridStatus(mode);

            // A fresh edge marking replaces the old one, so RefreshAllElementsList no longer draws
            // the previous marking.
            this.CurrentRandMarkierung = new clsRandMarkierung();
            this.mattenStatusLabel.Text = "";
            this.UpdateMainView();
            MainView.Focus();
        }

        /// <summary>
        /// Closes the spacer outline, turns each outline element into start point and bulge data,
        /// and computes the enclosed area. From that area it derives count and weight of spacer
        /// cages in ukgc and names the outline.
        /// </summary>
        public void FlaecheSchliessen()
        {
            if (!CurrentUmriss.Polygon.PolygonSchliesse())
            {
                // When the polygon cannot be closed, the exception leaves the method before any
                // mode, drawing or grid value changes.
                throw new raltaVia.Exceptions.RuwaException("Polygon konnte nicht geschlossen werden!");
            }

            ukgc.Modus = raltaVia.Controller.GridController.UKorbGridController.AnzeigeModus.TYPE;
            CurrentUmriss.ZeichnungsElemente.ClearElemente();
            // The old drawing is cleared and rebuilt from the closed outline.
            // tmpUmrissDrawElements points at the same object, so the next refresh shows it.
            CurrentUmriss.ZeichnungsElemente = CurrentUmriss.ErzeugeZeichnung();
            this.tmpUmrissDrawElements = CurrentUmriss.ZeichnungsElemente;

            // The three arrays are sized to the outline element count and filled in step with the
            // loop. a[i] stays 0 for straight segments, which the area calculation treats as
            // straight edges.
            double[] x = new double[CurrentUmriss.AnzahlUmrissElemente];
            double[] y = new double[CurrentUmriss.AnzahlUmrissElemente];
            double[] a = new double[CurrentUmriss.AnzahlUmrissElemente];

            // One entry per outline element. Straight segments (kind 1) keep bulge 0; arcs (kind
            // 3) are converted to a bulge value that goes into both currentElement and a[i]. Any
            // other kind adds an element with default values. The element's start point
            // (currentElement.x/.y) feeds the area calculation for every kind.
            for (int i = 0; i < CurrentUmriss.AnzahlUmrissElemente; i++)
            {
                norviTec.UmrissObvozo currentElement = new norviTec.UmrissObvozo();

                double cx = 0, cy = 0, x0 = 0, y0 = 0, r = 0;
                a[i] = 0;
                // Reads element i's data through ref parameters. The returned kind selects how the
                // data is converted.
                int elemArt = CurrentUmriss.Polygon.HoleElement(i, ref cx, ref cy, ref x0, ref y0, ref r);
                switch (elemArt)
                {
                    // Strecke
                    case 1:
                        {
                            currentElement.x = cx;
                            currentElement.y = cy;
                            break;
                        }

                    // Kreisausschnitt
                    case 3:
                        {
                            double xs = 0, ys = 0;
                            //Ablauf: In einem ersten Schritt wird das Element in die Ausbuchtungs-Variablen "currentElement" umgerechnet,
                            //        anschließend wird dieses in die Liste des UmrissElements eingesetzt.
                            clsVektor2D.Bogen2Ausbuchtung(cx, cy, x0, y0, r, CurrentUmriss.Polygon.HoleRichtung(i), ref currentElement.x, ref currentElement.y, ref xs, ref ys, ref currentElement.a);
                            // The bulge of an arc is kept in a[i] so Polygon2Flaeche can account
                            // for the curved edge.
                            a[i] = currentElement.a;
                            break;
                        }
                }

                x[i] = currentElement.x;
                y[i] = currentElement.y;

                // Each element, including ones of unhandled kind, is appended to the outline's
                // element list.
                CurrentUmriss.UmrissElement.AddUmrissElement(currentElement);
            }

            // The height 2.5 is used both for the cage count and for the weight.
            double dkhoehe = 2.5;
            double flaeche = clsVektor2D.Polygon2Flaeche(CurrentUmriss.AnzahlUmrissElemente, x, y, a);
            // The absolute value keeps the stored area non-negative whatever sign the calculation
            // returns.
            ukgc.Flaeche = Math.Abs(flaeche);
            ukgc.Anzahl = BerechneUKorbAnzahl(dkhoehe);
            ukgc.Typ = this.CurrentDistanzKorb.Bezeichnung;
            // Weight is count times height times the cage type's weight, e.g. 4 cages, 2.5 and 1.2
            // give 4 * 2.5 * 1.2 = 12.
            ukgc.Gewicht = (ukgc.Anzahl * dkhoehe) * this.CurrentDistanzKorb.Gewicht;


            if (MattenLage == BewehrungsLage.OBEN_X)
            {
                // With 2 spacer distributions in the list and upper X active, the outline is named
                // "DU2_OX".
                CurrentUmriss.UmrissElement.UmrissName = "DU" + CurrentUKorbListe.Count + "_OX";
            }
            else if (MattenLage == BewehrungsLage.OBEN_Y)
            {
                CurrentUmriss.UmrissElement.UmrissName = "DU" + CurrentUKorbListe.Count + "_OY";
            }
            else if (MattenLage == BewehrungsLage.UNTEN_X)
            {
                CurrentUmriss.UmrissElement.UmrissName = "DU" + CurrentUKorbListe.Count + "_UX";
            }
            else if (MattenLage == BewehrungsLage.UNTEN_Y)
            {
                CurrentUmriss.UmrissElement.UmrissName = "DU" + CurrentUKorbListe.Count + "_UY";
            }

            // Outline input is switched off and the previous outline line cleared, so the next
            // click starts a new outline.
            umrissMode = UmrissMode.OFF;
            PrevUmrissLinie = null;
            ukgc.UpdateGrid();
            this.UpdateMainView();
        }

        /// <summary>
        /// Creates a spacer cage distribution for the current outline and copies every grid value
        /// from ukgc into it. It then switches to TEXT mode so the distribution's label follows the
        /// mouse for placing.
        /// </summary>
        public void UebernehmeDistanzKorbElement()
        {
            this.currentDistanzKorbVerteilung = new clsUKorbVerteilung(CurrentUmriss);
            if (MattenLage == BewehrungsLage.OBEN_X)
            {
                // The same count is used as in FlaecheSchliessen, so with the list unchanged the
                // distribution "DV2_OX" matches the outline "DU2_OX".
                this.currentDistanzKorbVerteilung.Name = "DV" + CurrentUKorbListe.Count + "_OX";
            }
            else if (MattenLage == BewehrungsLage.OBEN_Y)
            {
                this.currentDistanzKorbVerteilung.Name = "DV" + CurrentUKorbListe.Count + "_OY";
            }
            else if (MattenLage == BewehrungsLage.UNTEN_X)
            {
                this.currentDistanzKorbVerteilung.Name = "DV" + CurrentUKorbListe.Count + "_UX";
            }
            else if (MattenLage == BewehrungsLage.UNTEN_Y)
            {
                this.currentDistanzKorbVerteilung.Name = "DV" + CurrentUKorbListe.Count + "_UY";
            }
            this.currentDistanzKorbVerteilung.Flaeche = ukgc.Flaeche;
            this.currentDistanzKorbVerteilung.Faktor = ukgc.Faktor;
            this.currentDistanzKorbVerteilung.Anzahl = ukgc.Anzahl;
            this.currentDistanzKorbVerteilung.Typ = ukgc.Typ;
            this.currentDistanzKorbVerteilung.PositionsBezeichnung = ukgc.PositionsBezeichnung;
            this.currentDistanzKorbVerteilung.Bauteilfaktor = ukgc.Bauteilfaktor;
            this.currentDistanzKorbVerteilung.Verlegefaktor = ukgc.Verlegefaktor;

            // Only a temporary position is set here, unlike the connection distribution, which
            // gets SetPosition.
            Positionierung.SetTempPosition(this.currentDistanzKorbVerteilung);
            this.dKorbMode = DistanzkorbMode.TEXT;
            ukgc.Modus = raltaVia.Controller.GridController.UKorbGridController.AnzeigeModus.TEXT;
            MainView.SetMausElemente(this.currentDistanzKorbVerteilung.ErstelleDistanzKorbText(0.0, 0.0));

            // The outline's name is appended and selected as the last entry, so the grid shows the
            // newly closed area.
            ukgc.VorhandeneFlaechen.Add(CurrentUmriss.Name);
            ukgc.SelectedFlaechenIndex = ukgc.VorhandeneFlaechen.Count - 1;

            ukgc.UpdateGrid();

            this.UpdateMainView();
        }

        /// <summary>
        /// Closes the mat outline and starts a trial layout with the mat values from pmgc. It then
        /// fills the grid with the rows that result and switches the grid to list mat or stock mat
        /// input.
        /// </summary>
        public void UmrissSchliessen()
        {
            try
            {
                // A RuwaException from closing the polygon is shown to the user and ends the
                // method, leaving layer view, mat element and grid unchanged.
                this.PolygonClose();
            }
            catch (raltaVia.Exceptions.RuwaException eue)
            {
                MessageBox.Show(eue.Message);
                return;
            }

            // Records the checked layer so the mat preview is drawn only while that layer is
            // shown.
            if (obenXToolBtn.Checked)
            {
                this.tmpMattenDrawView = BewehrungsLage.OBEN_X;
            }
            else if (obenYToolBtn.Checked)
            {
                this.tmpMattenDrawView = BewehrungsLage.OBEN_Y;
            }
            else if (untenXToolBtn.Checked)
            {
                this.tmpMattenDrawView = BewehrungsLage.UNTEN_X;
            }
            else if (untenYToolBtn.Checked)
            {
                this.tmpMattenDrawView = BewehrungsLage.UNTEN_Y;
            }

            CurrentMattenElement = new clsMattenElement();

            // Index 0 marks a list mat and index 1 a stock mat. Any other index leaves both flags
            // unset.
            if (pmgc.SelectedMattenTypIndex == 0)
            {
                currentMattenElement.Listenmatte = true;
            }
            if (pmgc.SelectedMattenTypIndex == 1)
            {
                currentMattenElement.Lagermatte = true;
            }

            currentMattenElement.MattenName = pmgc.Bezeichnung;
            currentMattenElement.Laenge = pmgc.Laenge;
            currentMattenElement.Breite = pmgc.Breite;
            currentMattenElement.UeLaengs = pmgc.LUeb;
            currentMattenElement.UeQuer = pmgc.QUeb;



            VerlegeMatten(currentMattenElement.Breite, currentMattenElement.Breite, currentMattenElement.Laenge,
                                     pmgc.VerlegeWinkel, pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);
            // The grid's row count and laying width are read back from the distribution
            // VerlegeMatten just produced.
            pmgc.AnzahlMattenInBreite = currentVerteilung.GetAnzahlReihen();
            pmgc.VerlegeBreite = currentVerteilung.GetVerlegeBreite();
            pmgc.Breite = currentMattenElement.Breite;

            // Rows are numbered from 1 here, so the two calls read the width of the first and of
            // the last row.
            pmgc.BreiteAnfang = this.currentVerteilung.GetRowBreite(1);
            pmgc.BreiteEnde = this.currentVerteilung.GetRowBreite(currentVerteilung.GetAnzahlReihen());
            pmgc.UpdateGrid();

            // Every index other than 0 selects stock mat input, including ones that set neither
            // flag above.
            if (pmgc.SelectedMattenTypIndex.Equals(0)) // Listenmatte
            {
                SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);
            }
            else // Lagermatte
            {
                SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LAGERMATTE);
            }

            this.polyMattenGrid.SetValue(2, SetElemInfo(CurrentUmriss.AnzahlUmrissElemente));

            this.MattenStatusLabelShow();

            this.mainView.Focus();
            this.UpdateMainView();
        }

        /// <summary>
        /// Accepts the trial mat layout. It re-reads the mat values from pmgc and names the
        /// distribution, and a list mat not stored yet is registered. The previews are marked as
        /// final, the distribution is added to the current list, and the grid returns to outline
        /// input.
        /// </summary>
        public void UebernehmeVerteilungsElement()
        {
            // The grid values are read again, so edits made after UmrissSchliessen are taken into
            // the mat element.
            if (pmgc.SelectedMattenTypIndex == 0)
            {
                currentMattenElement.Listenmatte = true;
            }
            if (pmgc.SelectedMattenTypIndex == 1)
            {
                currentMattenElement.Lagermatte = true;
            }

            currentMattenElement.MattenName = pmgc.Bezeichnung;
            currentMattenElement.Laenge = pmgc.Laenge;
            currentMattenElement.Breite = pmgc.Breite;
            currentMattenElement.UeLaengs = pmgc.LUeb;
            currentMattenElement.UeQuer = pmgc.QUeb;

            if (MattenLage == BewehrungsLage.OBEN_X)
            {
                // The name uses the count before the Add call further down, so it is the new
                // entry's index, e.g. with 2 distributions the new one becomes "MV2_OX".
                currentVerteilung.Name = "MV" + CurrentVerteilungsListe.Count + "_OX";
            }
            if (MattenLage == BewehrungsLage.OBEN_Y)
            {
                currentVerteilung.Name = "MV" + CurrentVerteilungsListe.Count + "_OY";
            }
            if (MattenLage == BewehrungsLage.UNTEN_X)
            {
                currentVerteilung.Name = "MV" + CurrentVerteilungsListe.Count + "_UX";
            }
            if (MattenLage == BewehrungsLage.UNTEN_Y)
            {
                currentVerteilung.Name = "MV" + CurrentVerteilungsListe.Count + "_UY";
            }

            // Ties the distribution to its outline by name. DeleteSelection uses this name to
            // remove the outline together with an empty distribution.
            currentVerteilung.UmrissName = CurrentUmriss.Name;

            if (currentMattenElement.Listenmatte)
            {
                // The first list mat is stored without changing the selected index. Later new mats
                // select the last entry, which GetSpezialMattenNames is expected to put at the
                // end.
                if (listenMatten.Count == 0)
                {
                    listenMatten.Add(currentMattenElement);
                    pmgc.LagerMattenAuswahl = GetSpezialMattenNames();
                }
                else
                {
                    bool alreadyExists = false;

                    foreach (clsMattenElement me in listenMatten)
                    {
                        // The flag is set as soon as any stored list mat equals the current
                        // one, and only an unset flag adds the current mat.
                        if (currentMattenElement.IstGleich(me))
                        {
                            alreadyExists = true;
                        }
                    }

                    if (alreadyExists == false)
                    {
                        listenMatten.Add(currentMattenElement);
                        pmgc.LagerMattenAuswahl = GetSpezialMattenNames();
                        pmgc.SelectedMattenAuswahlIndex = pmgc.LagerMattenAuswahl.Length - 1;
                    }
                }

                pmgc.UpdateGrid();
            }

            // Clears the selection mark and sets a solid line on every mat drawing, turning the
            // preview style into the final one.
            foreach (clsMatte m in currentVerteilung.MattenListe)
            {
                foreach (clsElement ele in m.ZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                    ele.LinienTyp = Configuration.LineTypeDurchgehend;
                }
            }
            mattenHinweis.SetMindestAbmessungNotification(false);
            // The temporary position is added to the position list before the distribution joins
            // CurrentVerteilungsListe.
            positionierung.AddTempToList();
            CurrentVerteilungsListe.Add(currentVerteilung);
            SetPolyMattenGridStatus(PolyMattenModus.UMRISS_EINGABE);

            viewEditMode.Close();
            // The previews are emptied, so only the stored distribution is drawn after the
            // refresh.
            tmpMattenDrawElements.ClearElemente();
            tmpUmrissDrawElements.ClearElemente();
            this.MattenStatusLabelReset();
            this.UpdateMainView();
            MainView.Focus();
        }

        public void ChangeViewState(raltaVia.States.Views.ViewState vs)
        {
            viewState = vs;
        }

        /// <summary>
        /// Deletes the selected mats, connection distributions and spacer distributions. A mat's
        /// position is removed once no other mat uses it. A distribution left with no mats is
        /// removed together with the outline of the same name, and all selection lists are cleared
        /// at the end.
        /// </summary>
        public void DeleteSelection()
        {
            // An empty selection list is filled from the Selected flags of the mats in the current
            // distributions.
            if (selectedMatten.Count == 0)
            {
                foreach (clsVerteilung v in CurrentVerteilungsListe)
                {
                    foreach (clsMatte m in v.MattenListe)
                    {
                        if (m.Selected)
                        {
                            selectedMatten.Add(m);
                        }
                    }
                }
            }
            // Empty distributions are collected first and removed after the loops, because
            // removing entries from the list being enumerated would break the enumeration.
            List<clsVerteilung> deleteVertList = new List<clsVerteilung>();

            foreach (clsMatte m in selectedMatten)
            {
                foreach (clsVerteilung v in CurrentVerteilungsListe)
                {
                    if (v.MattenListe.Contains(m))
                    {
                        v.DeleteMatte(m);
                        // The mat's element is dropped from listenMatten as well, so a later
                        // accept adds it again.
                        listenMatten.Remove(m.MattenElement);
                        List<clsMatte> tempAll = new List<clsMatte>();
                        // All mats left after this deletion are gathered to check whether the
                        // position is still in use.
                        CollectAllMatten(tempAll);
                        bool positionStillUsed = false;

                        foreach (clsMatte mt in tempAll)
                        {
                            // E.g. two mats share position P1 and one is deleted: the other still
                            // has P1, so the position is kept. It is deleted only with the last
                            // mat that uses it.
                            if (mt.Position.Equals(m.Position))
                            {
                                positionStillUsed = true;
                            }
                        }

                        if (positionStillUsed == false)
                        {
                            positionierung.DeletePosition(m.Position);
                        }
                    }

                    // Every distribution whose mat list is empty at this point is queued, checked
                    // once per selected mat.
                    if (v.MattenListe.Count == 0)
                    {
                        deleteVertList.Add(v);
                    }
                }
            }

            List<clsUmriss> deleteUmrissList = new List<clsUmriss>();

            foreach (clsVerteilung v in deleteVertList)
            {
                foreach (clsUmriss u in CurrentUmrissListe)
                {
                    // Outlines are matched to the distribution by name. Each outline whose name
                    // equals UmrissName is queued for removal.
                    if (u.Name.Equals(v.UmrissName))
                    {
                        deleteUmrissList.Add(u);
                    }
                }
                CurrentVerteilungsListe.Remove(v);
            }

            foreach (clsUmriss u in deleteUmrissList)
            {
                CurrentUmrissListe.Remove(u);
            }

            foreach (clsAnschlussVerteilung av in SelectedAnschluesse)
            {
                CurrentAnschlussListe.Remove(av);
            }

            foreach (clsUKorbVerteilung d in SelectedDistanzKoerbe)
            {
                CurrentUKorbListe.Remove(d);
            }

            ClearSelectedMattenList();
            ClearSelectedAnschlussList();
            ClearSelectedDistanzKorbList();

            this.UpdateMainView();
        }

        /// <summary>
        /// Opens the row dialog for the selected mats, but only when they all lie in one row. The
        /// distribution state is saved first so Cancel can restore it. OK copies the row's mat
        /// count and overlap into sgc and applies the dialog result.
        /// </summary>
        public void EditMatRow()
        {
            bool rowIsOk = true;

            List<int> selectedRowIds = new List<int>();

            foreach (clsMatte m in SelectedMatten)
            {
                int currentMatRow = m.Reihe;
                // Only distinct row numbers are collected. E.g. rows 2, 2, 3 give {2, 3} at the
                // third mat, the count passes 1, and the loop stops with rowIsOk false.
                if (!selectedRowIds.Contains(currentMatRow))
                {
                    selectedRowIds.Add(currentMatRow);
                    if (selectedRowIds.Count > 1)
                    {
                        rowIsOk = false;
                        break;
                    }
                }
            }

            if (rowIsOk == true)
            {
                selectedReihe = new clsMattenReihe(this.SelectedMatten);
                VerteilungReiheDlg vrDlg = new VerteilungReiheDlg(this);
                vrDlg.Init(selectedReihe);

                // The first mat of the row decides whether the optimisation option is enabled, and
                // only list mats enable it.
                if (selectedReihe.Matten[0].ListenMatte == true)
                {
                    vrDlg.CB_Optimierung.Enabled = true;
                }

                // The Apply handler can change the distribution while the dialog is still open,
                // which is why the memento is taken before ShowDialog.
                vrDlg.Apply += new EventHandler(vrDlg_Apply);

                raltaVia.Undo.VerteilungsMemento rowDialogMemento = GetVerteilungsMemento();

                switch (vrDlg.ShowDialog())
                {
                    case DialogResult.OK:
                        {
                            sgc.AnzahlMattenInReihe = selectedReihe.AnzahlMatten;
                            sgc.LaengsUebergreifung = selectedReihe.Uebergreifung;
                            sgc.UpdateGrid();
                            this.DoDialogReiheResult(vrDlg);

                            break;
                        }

                    case DialogResult.Cancel:
                        {
                            // Cancel puts back the state saved before the dialog, undoing changes
                            // made through Apply.
                            this.SetVerteilungsMemento(rowDialogMemento);

                            // The selection is rebuilt from the Selected flags of the mats now in
                            // the distribution list, since the restore may have replaced them.
                            SelectedMatten.Clear();

                            foreach (clsVerteilung v in CurrentVerteilungsListe)
                            {
                                foreach (clsMatte m in v.MattenListe)
                                {
                                    if (m.Selected)
                                    {
                                        SelectedMatten.Add(m);
                                    }
                                }
                            }

                            selectedReihe = null;
                            vrDlg.Dispose();
                            break;
                        }
                }
                // Runs after every dialog result. Results other than OK and Cancel only redraw.
                this.UpdateMainView();
            }
            else
            {
                MessageBox.Show("Die selektierten Matten liegen in unterschiedlichen Reihen.\nDas gleichzeitige Bearbeiten verschiedener Reihen wird nicht unterstützt.", "Warnung",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
