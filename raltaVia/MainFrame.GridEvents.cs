/*
 * Turns the events of the main form's property-list grids into changes of form state and redraws
 * of the main view. Each handler switches on the event id and reads the new value from the event
 * or back from the grid. It writes that value into the matching grid controller (fvgc, amgc, ukgc,
 * sgc), the Configuration pen settings or the visibility flags of layers and elements, and most
 * handlers end with UpdateMainView. The FEM text layer is shown only while both the FEM layer and
 * the show-values option are on, and both the FEM view and layer handlers keep that rule. The
 * Anschluss handlers compute the mat count and end piece along the usable edge length and pass the
 * result to VerlegeFormMatten.
 */
#region Referencies / Benutzte Namensräume                                       |

using System.Drawing;
using norreRio;
using raltaVia.Commands;
using raltaVia.Controller.GridController;
using raltaVia.States.Selection;
using raltaVia.States.Tmp;
using raltaVia.Dialoge;
using AxFLPROPLIST_Ellelor;
using zenviTix;
using System.Windows.Forms;

#endregion

namespace raltaVia
{
    public partial class MainFrame : Form
    {
        #region Variablen / Attribute
        #region Code für FemViewGrid
        /// <summary>
        /// Handles value edits in the FEM view grid. Each case copies the edited value into fvgc,
        /// view state or Configuration, and sets aktualisieren when the picture must change. The
        /// main view is redrawn and focused once at the end, and only when that flag is set, so the
        /// Raster and line-count cases change controller state without a redraw here. Values arrive
        /// boxed in e.value, so the casts to double, int or bool throw InvalidCastException if the
        /// control delivers a different boxed type.
        /// </summary>
        private void femViewGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            bool aktualisieren = false;
            switch (e.id)
            {
                // The grid spacing is only stored on the controller; this case neither rebuilds
                // the controller grid nor redraws.
                case FemViewGridController.idRaster:
                    fvgc.Raster = (double)e.value;
                    break;
                case FemViewGridController.idAnzLines:
                    // femGridAnzHL holds the count last applied, so the controller grid is rebuilt
                    // only on a real change. For example, 10 after 10 does nothing, while 12 after
                    // 10 sets AnzahlHoehenlinien, calls UpdateGrid and then records 12.
                    if (femGridAnzHL != (int)e.value)
                    {
                        fvgc.AnzahlHoehenlinien = (int)e.value;
                        fvgc.UpdateGrid();
                        femGridAnzHL = (int)e.value;
                    }
                    break;
                case FemViewGridController.idShowWerte:
                    {
                        // The checkbox state is read back from the grid rather than taken from
                        // e.value. Turning the option on unhides the text layer only if the FEM
                        // layer is also checked in layerGrid; turning it off hides the text layer
                        // whatever the layer grid says. ShowWerte is set on the
                        // FemViewGridController type itself, so every user of that static value
                        // sees the change.
                        if ((bool)femViewGrid.GetValue(FemViewGridController.idShowWerte))
                        {
                            if ((bool)layerGrid.GetValue(LayerGridController.idFem))
                            {
                                this.mainViewFolien.Folie[Configuration.FolieFemText].Ausgeblendet = false;
                            }
                            FemViewGridController.ShowWerte = true;
                        }
                        else
                        {
                            this.mainViewFolien.Folie[Configuration.FolieFemText].Ausgeblendet = true;
                            FemViewGridController.ShowWerte = false;
                        }
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL1:
                    {
                        // hlTmpVals caches the value last applied to each isoline, at index n-1
                        // for idHLn. Comparing with double.Equals skips events that repeat the
                        // current value, so view state, the grid cell and the isoline are only
                        // touched on a real change.
                        if (!((double)this.hlTmpVals[0]).Equals((double)e.value))
                        {
                            // Order of steps: view state, then the grid cell is written back, then
                            // the isoline is rebuilt, and the cache is updated last. If an earlier
                            // step throws, the cache keeps the old value and the same value is
                            // applied again on the next event.
                            viewState.SetFemViewGridControllerHlWerte(0, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL1, (double)e.value);
                            // The first isoline takes its pen from
                            // Configuration.StifteFemIsoLinien[0]; the cases for the second to
                            // eleventh lines pass fvgc.stifte at the same index instead.
                            ChangeIsoLine(0, (double)e.value, Configuration.StifteFemIsoLinien[0]);
                            hlTmpVals[0] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL1Stift:
                    {
                        // Each Stift case reads the chosen entry of the combo cell as an index and
                        // stores it as the pen number in Configuration.StifteFemIsoLinien. It then
                        // rebuilds that isoline at its current height from fvgc.HlWerte, not from
                        // hlTmpVals. There is no equality check, so picking the same pen again
                        // still rebuilds the line and redraws.
                        int stift = femViewGrid.GetSelectedIndex(FemViewGridController.idHL1Stift);
                        Configuration.StifteFemIsoLinien[0] = stift;
                        ChangeIsoLine(0, (double)fvgc.HlWerte[0], Configuration.StifteFemIsoLinien[0]);
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL2:
                    {
                        if (!((double)this.hlTmpVals[1]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(1, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL2, (double)e.value);
                            ChangeIsoLine(1, (double)e.value, fvgc.stifte[1]);
                            hlTmpVals[1] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL2Stift:
                    {
                        int stift2 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL2Stift);
                        Configuration.StifteFemIsoLinien[1] = stift2;
                        ChangeIsoLine(1, (double)fvgc.HlWerte[1], Configuration.StifteFemIsoLinien[1]);
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL3:
                    {
                        if (!((double)this.hlTmpVals[2]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(2, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL3, (double)e.value);
                            ChangeIsoLine(2, (double)e.value, fvgc.stifte[2]);
                            hlTmpVals[2] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL3Stift:
                    {
                        int stift3 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL3Stift);
                        Configuration.StifteFemIsoLinien[2] = stift3;
                        ChangeIsoLine(2, (double)fvgc.HlWerte[2], Configuration.StifteFemIsoLinien[2]);
                        aktualisieren = true;
                        break;
                    }
                // The index mapping is the same in every value case. For example, idHL4 writes
                // hlTmpVals[3], view state entry 3 and isoline 3, and draws with fvgc.stifte[3].
                case FemViewGridController.idHL4:
                    {
                        if (!((double)this.hlTmpVals[3]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(3, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL4, (double)e.value);
                            ChangeIsoLine(3, (double)e.value, fvgc.stifte[3]);
                            hlTmpVals[3] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL4Stift:
                    {
                        int stift4 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL4Stift);
                        Configuration.StifteFemIsoLinien[3] = stift4;
                        ChangeIsoLine(3, (double)fvgc.HlWerte[3], Configuration.StifteFemIsoLinien[3]);
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL5:
                    {
                        if (!((double)this.hlTmpVals[4]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(4, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL5, (double)e.value);
                            ChangeIsoLine(4, (double)e.value, fvgc.stifte[4]);
                            hlTmpVals[4] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL5Stift:
                    {
                        int stift5 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL5Stift);
                        Configuration.StifteFemIsoLinien[4] = stift5;
                        ChangeIsoLine(4, (double)fvgc.HlWerte[4], Configuration.StifteFemIsoLinien[4]);
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL6:
                    {
                        if (!((double)this.hlTmpVals[5]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(5, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL6, (double)e.value);
                            ChangeIsoLine(5, (double)e.value, fvgc.stifte[5]);
                            hlTmpVals[5] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL6Stift:
                    {
                        int stift6 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL6Stift);
                        Configuration.StifteFemIsoLinien[5] = stift6;
                        ChangeIsoLine(5, (double)fvgc.HlWerte[5], Configuration.StifteFemIsoLinien[5]);
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL7:
                    {
                        if (!((double)this.hlTmpVals[6]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(6, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL7, (double)e.value);
                            ChangeIsoLine(6, (double)e.value, fvgc.stifte[6]);
                            hlTmpVals[6] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL7Stift:
                    {
                        int stift7 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL7Stift);
                        Configuration.StifteFemIsoLinien[6] = stift7;
                        ChangeIsoLine(6, (double)fvgc.HlWerte[6], Configuration.StifteFemIsoLinien[6]);
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL8:
                    {
                        if (!((double)this.hlTmpVals[7]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(7, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL8, (double)e.value);
                            ChangeIsoLine(7, (double)e.value, fvgc.stifte[7]);
                            hlTmpVals[7] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL8Stift:
                    {
                        int stift8 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL8Stift);
                        Configuration.StifteFemIsoLinien[7] = stift8;
                        ChangeIsoLine(7, (double)fvgc.HlWerte[7], Configuration.StifteFemIsoLinien[7]);
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL9:
                    {
                        if (!((double)this.hlTmpVals[8]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(8, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL9, (double)e.value);
                            ChangeIsoLine(8, (double)e.value, fvgc.stifte[8]);
                            hlTmpVals[8] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL9Stift:
                    {
                        int stift9 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL9Stift);
                        Configuration.StifteFemIsoLinien[8] = stift9;
                        ChangeIsoLine(8, (double)fvgc.HlWerte[8], Configuration.StifteFemIsoLinien[8]);
                        aktualisieren = true;
                        break;
                    }
                case FemViewGridController.idHL10:
                    {
                        if (!((double)this.hlTmpVals[9]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(9, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL10, (double)e.value);
                            ChangeIsoLine(9, (double)e.value, fvgc.stifte[9]);
                            hlTmpVals[9] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                case FemViewGridController.idHL10Stift:
                    {
                        int stift10 = femViewGrid.GetSelectedIndex(FemViewGridController.idHL10Stift);
                        Configuration.StifteFemIsoLinien[9] = stift10;
                        ChangeIsoLine(9, (double)fvgc.HlWerte[9], Configuration.StifteFemIsoLinien[9]);
                        aktualisieren = true;
                        break;
                    }
                // idHL11 is the last value case and uses index 10. The switch has no Stift case
                // for this line, so its pen is only ever taken from fvgc.stifte[10] here.
                case FemViewGridController.idHL11:
                    {
                        if (!((double)this.hlTmpVals[10]).Equals((double)e.value))
                        {
                            viewState.SetFemViewGridControllerHlWerte(10, (double)e.value);
                            femViewGrid.SetValue(FemViewGridController.idHL11, (double)e.value);
                            ChangeIsoLine(10, (double)e.value, fvgc.stifte[10]);
                            hlTmpVals[10] = (double)e.value;
                            aktualisieren = true;
                        }
                        break;
                    }
                // Any other id leaves aktualisieren false, so the event causes no redraw and no
                // focus change.
                default:
                    break;
            }
            if (aktualisieren)
            {
                UpdateMainView();
                // Focus is handed back to the main view after the redraw, so keyboard input goes
                // to the drawing instead of staying in the grid cell that was just edited.
                this.MainView.Focus();
            }
        }

        /// <summary>
        /// Handles the buttons of the FEM view grid. The calculate button regenerates all isolines
        /// through view state and redraws at once. A pen button opens the colour dialog preset to
        /// that line's current pen. Only when Zeige returns true is the new pen stored in
        /// Configuration, the isoline rebuilt at its current height and the pen number written into
        /// the grid cell. After an accepted choice, the value text is rebuilt before a single
        /// redraw at the end.
        /// </summary>
        private void femViewGrid_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e)
        {
            int farbe;
            // farbPal is passed by reference to Zeige together with the colour and starts at -1 on
            // every click.
            int farbPal = -1;
            bool aktualisieren = false;

            // This check is separate from the pen checks below. After regenerating, the method
            // carries on, and aktualisieren stays false unless a pen id also matches, so the text
            // rebuild at the end is not run for this button.
            if (FemViewGridController.idCalcBtn == e.id)
            {
                viewState.RegeneriereIsoLinien();
                UpdateMainView();
            }
            
            //Öffne Farbauswahl
            frmFarbauswahl stiftAuswahl = new frmFarbauswahl();

            // Each pen button repeats these steps for its own index: idHL1Stift to idHL10Stift map
            // to entries 0 to 9 of the pen table. When the dialog is cancelled nothing is written,
            // so the stored pen, the isoline and the grid cell keep their old values.
            if (FemViewGridController.idHL1Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[0];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[0] = farbe;
                    ChangeIsoLine(0, (double)fvgc.HlWerte[0], Configuration.StifteFemIsoLinien[0]);
                    // The grid cell is written after Configuration, so the grid shows the pen
                    // number that was actually stored.
                    femViewGrid.SetValue(FemViewGridController.idHL1Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            if (FemViewGridController.idHL2Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[1];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[1] = farbe;
                    ChangeIsoLine(1, (double)fvgc.HlWerte[1], Configuration.StifteFemIsoLinien[1]);
                    femViewGrid.SetValue(FemViewGridController.idHL2Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            if (FemViewGridController.idHL3Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[2];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[2] = farbe;
                    ChangeIsoLine(2, (double)fvgc.HlWerte[2], Configuration.StifteFemIsoLinien[2]);
                    femViewGrid.SetValue(FemViewGridController.idHL3Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            if (FemViewGridController.idHL4Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[3];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[3] = farbe;
                    ChangeIsoLine(3, (double)fvgc.HlWerte[3], Configuration.StifteFemIsoLinien[3]);
                    femViewGrid.SetValue(FemViewGridController.idHL4Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            if (FemViewGridController.idHL5Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[4];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[4] = farbe;
                    ChangeIsoLine(4, (double)fvgc.HlWerte[4], Configuration.StifteFemIsoLinien[4]);
                    femViewGrid.SetValue(FemViewGridController.idHL5Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            if (FemViewGridController.idHL6Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[5];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[5] = farbe;
                    ChangeIsoLine(5, (double)fvgc.HlWerte[5], Configuration.StifteFemIsoLinien[5]);
                    femViewGrid.SetValue(FemViewGridController.idHL6Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            if (FemViewGridController.idHL7Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[6];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[6] = farbe;
                    ChangeIsoLine(6, (double)fvgc.HlWerte[6], Configuration.StifteFemIsoLinien[6]);
                    femViewGrid.SetValue(FemViewGridController.idHL7Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            if (FemViewGridController.idHL8Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[7];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[7] = farbe;
                    ChangeIsoLine(7, (double)fvgc.HlWerte[7], Configuration.StifteFemIsoLinien[7]);
                    femViewGrid.SetValue(FemViewGridController.idHL8Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            if (FemViewGridController.idHL9Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[8];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[8] = farbe;
                    ChangeIsoLine(8, (double)fvgc.HlWerte[8], Configuration.StifteFemIsoLinien[8]);
                    femViewGrid.SetValue(FemViewGridController.idHL9Stift, farbe);
                    aktualisieren = true;
                }
            }
            
            // The chain of pen buttons ends with the tenth line; this handler has no pen button
            // for idHL11.
            if (FemViewGridController.idHL10Stift == e.id)
            {
                farbe = Configuration.StifteFemIsoLinien[9];
                if (stiftAuswahl.Zeige(ref farbe, ref farbPal))
                {
                    Configuration.StifteFemIsoLinien[9] = farbe;
                    ChangeIsoLine(9, (double)fvgc.HlWerte[9], Configuration.StifteFemIsoLinien[9]);
                    femViewGrid.SetValue(FemViewGridController.idHL10Stift, farbe);
                    aktualisieren = true;
                }
            }

            // Only an accepted pen choice reaches this point. The value labels are regenerated
            // from CurrentFemTextElemente, CurrentFemElement and CurrentHoehenLinienWerte before
            // the view is redrawn.
            if (aktualisieren)
            {
                //Neuerstellung der Ziffern
                this.ErstelleFemText(this.CurrentFemTextElemente, this.CurrentFemElement, this.CurrentHoehenLinienWerte);
                UpdateMainView();
            }        
        }
        #endregion

        #region LayerGrid
        /// <summary>
        /// Shows or hides parts of the drawing from the checkboxes of the layer grid. Each case
        /// reads its checkbox back from the grid and sets the matching layer's Ausgeblendet to the
        /// opposite value. The geometry case instead flags each drawing element. The main view is
        /// redrawn after every event, even for an id that no case handles.
        /// </summary>
        private void layerGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            switch (e.id)
            {
                case LayerGridController.idGeo:
                    {
                        // Geometry has no single layer here: every element in EleModell of every
                        // geometry in geometrieListe gets NichtDarstellen set. The work grows with
                        // the number of elements, and an empty geometrieListe changes nothing.
                        if ((bool)layerGrid.GetValue(LayerGridController.idGeo))
                        {
                            foreach (clsGeometrie geometrie in geometrieListe)
                            {
                                foreach (clsElement element in geometrie.ZeichnungsElemente.EleModell)
                                {
                                    element.NichtDarstellen = false;
                                }
                            }
                        }
                        else
                        {
                            foreach (clsGeometrie geometrie in geometrieListe)
                            {
                                foreach (clsElement element in geometrie.ZeichnungsElemente.EleModell)
                                {
                                    element.NichtDarstellen = true;
                                }
                            }
                        }
                        break;
                    }
                // From here on each case maps one checkbox to one Folie entry of mainViewFolien:
                // checked clears Ausgeblendet and unchecked sets it.
                case LayerGridController.idUmriss:
                    {
                        if ((bool)layerGrid.GetValue(LayerGridController.idUmriss))
                        {
                            mainViewFolien.Folie[Configuration.FolieUmriss].Ausgeblendet = false;
                        }
                        else
                        {
                            mainViewFolien.Folie[Configuration.FolieUmriss].Ausgeblendet = true;
                        }
                        break;
                    }
                case LayerGridController.idMatten:
                    {
                        if ((bool)layerGrid.GetValue(LayerGridController.idMatten))
                        {
                            mainViewFolien.Folie[Configuration.FolieMatten].Ausgeblendet = false;
                        }
                        else
                        {
                            mainViewFolien.Folie[Configuration.FolieMatten].Ausgeblendet = true;
                        }
                        break;
                    }
                case LayerGridController.idFem:
                    {
                        // The FEM text layer depends on both switches. Turning the FEM layer on
                        // unhides the text only when the value option in femViewGrid is checked.
                        // Turning it off hides both layers. With the layer on and values off, the
                        // text layer keeps the hidden state that femViewGrid_OnPropertyChangedEx
                        // gives it whenever the option is cleared.
                        if ((bool)layerGrid.GetValue(LayerGridController.idFem))
                        {
                            mainViewFolien.Folie[Configuration.FolieFem].Ausgeblendet = false;
                            if ((bool)femViewGrid.GetValue(FemViewGridController.idShowWerte))
                            {
                                mainViewFolien.Folie[Configuration.FolieFemText].Ausgeblendet = false;
                            }
                        }
                        else
                        {
                            mainViewFolien.Folie[Configuration.FolieFem].Ausgeblendet = true;
                            mainViewFolien.Folie[Configuration.FolieFemText].Ausgeblendet = true;
                        }
                        break;
                    }
                case LayerGridController.idUKorb:
                    {
                        if ((bool)layerGrid.GetValue(LayerGridController.idUKorb))
                        {
                            mainViewFolien.Folie[Configuration.FolieUKorb].Ausgeblendet = false;
                        }
                        else
                        {
                            mainViewFolien.Folie[Configuration.FolieUKorb].Ausgeblendet = true;
                        }
                        break;
                    }
                case LayerGridController.idAnschluss:
                    {
                        if ((bool)layerGrid.GetValue(LayerGridController.idAnschluss))
                        {
                            mainViewFolien.Folie[Configuration.FolieAnschlussMatten].Ausgeblendet = false;
                        }
                        else
                        {
                            mainViewFolien.Folie[Configuration.FolieAnschlussMatten].Ausgeblendet = true;
                        }
                        break;
                    }
                case LayerGridController.idHilfen:
                    {
                        if ((bool)layerGrid.GetValue(LayerGridController.idHilfen))
                        {
                            mainViewFolien.Folie[Configuration.HILFSELEMENTE_FOLIE].Ausgeblendet = false;
                        }
                        else
                        {
                            mainViewFolien.Folie[Configuration.HILFSELEMENTE_FOLIE].Ausgeblendet = true;
                        }
                        break;
                    }
                default:
                    break;
            }
            UpdateMainView();
        }
        #endregion

        #region PropertyGrid
        /// <summary>
        /// Lets the user pick the pens for geometry, outline and mats from the property grid's
        /// buttons. Each case presets the colour dialog with the current Configuration pen and
        /// writes back only when Zeige returns true. The view is redrawn after every click, whether
        /// the choice was accepted or not.
        /// </summary>
        private void propertyGrid_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e)
        {
            //Öffne Farbauswahl
            frmFarbauswahl stiftWahl = new frmFarbauswahl();
            // The dialog's position is propertyGrid.Location passed through PointToScreen and then
            // moved right by SplitterDistance pixels. For example, a converted point of (100, 200)
            // with a splitter distance of 250 becomes (350, 200).
            Point pnt = propertyGrid.PointToScreen(propertyGrid.Location);
            pnt.Offset(verticalSplit.SplitterDistance, 0);
            stiftWahl.Location = pnt;

            int farbeX;
            int farbPal = -1;

            switch (e.id)
            {
                case PropertyGridController.idGeoColor:
                    farbeX = Configuration.StiftGeo;
                    if (stiftWahl.Zeige(ref farbeX, ref farbPal))
                    {
                        Configuration.StiftGeo = farbeX;
                        propertyGrid.SetValue(PropertyGridController.idGeoColor, farbeX);
                        // An accepted geometry pen is written into the Stift of each element
                        // across all geometries in geometrieListe, in addition to
                        // Configuration.StiftGeo.
                        foreach (clsGeometrie geometrie in geometrieListe)
                        {
                            foreach (clsElement element in geometrie.ZeichnungsElemente.EleModell)
                            {
                                element.Stift = Configuration.StiftGeo;
                            }
                        }
                    }
                    break;
                case PropertyGridController.idUmrissColor:
                    farbeX = Configuration.StiftUmriss;
                    // The outline pen goes through the pen table tStifte. Before the dialog opens,
                    // the current pen's entry is set to its colour from clsFarbauswahl.GetFarbeAC
                    // with width 1. On acceptance, the new pen number's entry is set with width 3.
                    // The table is handed to mainView on both paths, so after a cancel the view
                    // receives the table with the current pen at width 1.
                    tStifte.SetPen(farbeX, clsFarbauswahl.GetFarbeAC(farbeX), 1);
                    if (stiftWahl.Zeige(ref farbeX, ref farbPal))
                    {
                        Configuration.StiftUmriss = farbeX;
                        tStifte.SetPen(farbeX, clsFarbauswahl.GetFarbeAC(farbeX), 3);
                        propertyGrid.SetValue(PropertyGridController.idUmrissColor, farbeX);
                    }
                    mainView.SetStiftTabelle(tStifte);
                    break;
                case PropertyGridController.idMattenColor:
                    // The mat pen is only stored in Configuration and shown in the grid; this case
                    // updates no element and no pen table.
                    farbeX = Configuration.StiftLagerMatte;
                    if (stiftWahl.Zeige(ref farbeX, ref farbPal))
                    {
                        Configuration.StiftLagerMatte = farbeX;
                        propertyGrid.SetValue(PropertyGridController.idMattenColor, farbeX);
                    }
                    break;
                default:
                    break;
            }
            UpdateMainView();
        }
        #endregion

        #region Code für SelectionGrid
        /// <summary>
        /// Keeps one selection kind active in sgc, driven by the options of the selection grid.
        /// When an option reports checked, the edit mode switches to a new selection mode object of
        /// the matching kind, and the sgc flags are set so that only that kind is true. When it
        /// reports unchecked, the flags are set the same way but the edit mode is left unchanged.
        /// sgc.UpdateGrid runs once after the switch, also for ids that no case handles.
        /// </summary>
        private void selectionGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            switch (e.id)
            {
                case SelectionGridController.idMatte:
                    if ((bool)selectionGrid.GetValue(SelectionGridController.idMatte))
                    {
                        // ChangeViewEditMode runs before the flags are set, so sgc still holds the
                        // previous selection kind while the mode changes.
                        this.ChangeViewEditMode(new MatteSelectionMode(this));
                        this.sgc.SelectMatte = true;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = false;
                    }
                    else
                    {
                        this.sgc.SelectMatte = true;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = false;
                    }
                    break;
                case SelectionGridController.idReihe:
                    // The remaining cases, for Reihe, Position, Verteilung, Anschluss and DKorb,
                    // follow the same pattern, each with its own selection mode class.
                    if ((bool)selectionGrid.GetValue(SelectionGridController.idReihe))
                    {
                        this.ChangeViewEditMode(new ReiheSelectionMode(this));
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = true;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = false;
                    }
                    else
                    {
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = true;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = false;
                    }
                    break;
                case SelectionGridController.idPosition:
                    if ((bool)selectionGrid.GetValue(SelectionGridController.idPosition))
                    {
                        this.ChangeViewEditMode(new PositionSelectionMode(this));
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = true;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = false;
                    }
                    else
                    {
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = true;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = false;
                    }
                    break;
                case SelectionGridController.idVerteilung:
                    if ((bool)selectionGrid.GetValue(SelectionGridController.idVerteilung))
                    {
                        this.ChangeViewEditMode(new VerteilungSelectionMode(this));
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = true;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = false;
                    }
                    else
                    {
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = true;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = false;
                    }
                    break;
                case SelectionGridController.idAnschluss:
                    if ((bool)selectionGrid.GetValue(SelectionGridController.idAnschluss))
                    {
                        this.ChangeViewEditMode(new AnschlussSelectionMode(this));
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = true;
                        this.sgc.SelectDKorb = false;
                    }
                    else
                    {
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = true;
                        this.sgc.SelectDKorb = false;
                    }
                    break;
                case SelectionGridController.idDKorb:
                    if ((bool)selectionGrid.GetValue(SelectionGridController.idDKorb))
                    {
                        this.ChangeViewEditMode(new DKorbSelectionMode(this));
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = true;
                    }
                    else
                    {
                        this.sgc.SelectMatte = false;
                        this.sgc.SelectReihe = false;
                        this.sgc.SelectPosition = false;
                        this.sgc.SelectVerteilung = false;
                        this.sgc.SelectAnschluss = false;
                        this.sgc.SelectDKorb = true;
                    }
                    break;
                default:
                    break;
            }
            this.sgc.UpdateGrid();
        }

        /// <summary>
        /// Handles the delete and reference buttons of the selection grid; any other id does
        /// nothing.
        /// </summary>
        private void selectionGrid_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e)
        {
            switch (e.id)
            {
                case SelectionGridController.idDelBtn:
                    // Deletion runs through cmdManager as a CmdDeleteSelection command object
                    // instead of changing the model here.
                    this.cmdManager.ExecuteCommand(new CmdDeleteSelection(this));
                    break;
                case SelectionGridController.idRefBtn:
                    selectionGrid.GetEnabled(SelectionGridController.idRefBtn);
                    // A reference can only be chosen for mats or rows. The grid is checked for
                    // idMatte first and then for idReihe, and the temporary state switches to the
                    // matching reference mode. With any other selection kind active, the button
                    // has no effect. This uses ChangeTmpState rather than ChangeViewEditMode.
                    if ((bool)this.selectionGrid.GetValue(SelectionGridController.idMatte))
                    {
                        this.ChangeTmpState(new ChooseMatReferenceMode(this));
                    }
                    else if ((bool)this.selectionGrid.GetValue(SelectionGridController.idReihe))
                    {
                        this.ChangeTmpState(new ChooseRowReferenceMode(this));
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Code für Anschluss-Grid
        /// <summary>
        /// Recomputes the mat layout along the current edge marker after edits in the Anschluss
        /// grid. Each case stores the edited value in amgc and sets rechnen when the layout depends
        /// on it. Only then is the usable length derived from CurrentRandMarkierung, the mat count
        /// and end piece recomputed, the mats laid out through VerlegeFormMatten and the view
        /// redrawn and focused. An edit of idAbstand only stores the value.
        /// </summary>
        private void anschlussGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            // rechnen works as a flag: 0 means no new layout, and any other value triggers one
            // after the switch.
            int rechnen = 0;
            double x = CurrentRandMarkierung.X0;
            double y = CurrentRandMarkierung.Y0;
            double alpha = CurrentRandMarkierung.GesamtLaenge;

            switch (e.id)
            {
                case AnschlussMattenGridController.idPosBez:
                    // A new layout follows a name edit only if the text differs from the stored
                    // name. Strings are compared by value, so typing the same text again changes
                    // nothing.
                    if (amgc.PositionsBezeichnung != (string)e.value)
                    {
                        amgc.PositionsBezeichnung = (string)e.value;
                        rechnen = 1;
                    }
                    break;
                case AnschlussMattenGridController.idAbstand:
                    amgc.Abstand = (double)e.value;
                    break;
                // The corner offsets are copied into the marker, and the marker is redrawn, before
                // the layout. The usable length below is computed from the marker's own
                // AbstandAnfang and AbstandEnde, not from amgc.
                case AnschlussMattenGridController.idEck1:
                    amgc.AbstandAnfang = (double)e.value;
                    CurrentRandMarkierung.AbstandAnfang = amgc.AbstandAnfang;
                    CurrentRandMarkierung.ZeichneMarkierung();
                    rechnen = 1;
                    break;
                case AnschlussMattenGridController.idEck2:
                    amgc.AbstandEnde = (double)e.value;
                    CurrentRandMarkierung.AbstandEnde = amgc.AbstandEnde;
                    CurrentRandMarkierung.ZeichneMarkierung();
                    rechnen = 1;
                    break;
                case AnschlussMattenGridController.idMattenAbstand:
                    // A spacing that takes back a whole mat length or more would never reach the
                    // end of the edge; the layout then keeps the spacing it had.
                    if (amgc.MattenLaenge + (double)e.value > 0)
                        amgc.MattenAbstand = (double)e.value;
                    rechnen = 1;
                    break;
                case AnschlussMattenGridController.idMattenEnde:
                    amgc.MattenEnde = (double)e.value;
                    // Derives the spacing that fits the entered end length with the current count.
                    // Four mats of 2.5 over 10 with an end of 2 give (10 - 7.5 - 2) / 3 = 0.1667.
                    // The divisor is the count minus one, so this needs an earlier layout with
                    // more than one mat, and an end shorter than the edge. Otherwise the spacing
                    // stays. It uses GesamtLaenge as stored before the recomputation from the
                    // marker below. The layout then recomputes MattenEnde from this spacing, and
                    // for the example it comes back as 2.
                    if (amgc.MattenAnzahl > 1 && amgc.MattenEnde < amgc.GesamtLaenge)
                        amgc.MattenAbstand = (amgc.GesamtLaenge - ((amgc.MattenAnzahl - 1) * amgc.MattenLaenge) - amgc.MattenEnde) / (amgc.MattenAnzahl - 1);
                    rechnen = 1;
                    break;
                case AnschlussMattenGridController.idDiagonaleCB:
                    // The diagonal setting is the selected index of the combo cell, read from the
                    // grid rather than taken from e.value.
                    amgc.DiagonalLage = this.AnschlussMattenGridController.Grid.GetSelectedIndex(AnschlussMattenGridController.idDiagonaleCB);
                    rechnen = 1;
                    break;
                case AnschlussMattenGridController.idBauteilFaktor:
                    // The two factors are stored on amgc and trigger a new layout, but the layout
                    // arithmetic below does not read them.
                    amgc.Bauteilfaktor = (int)e.value;
                    rechnen = 1;
                    break;
                case AnschlussMattenGridController.idVerlegeFaktor:
                    amgc.Verlegefaktor = (int)e.value;
                    rechnen = 1;
                    break;
                default:
                    break;
            }
            if (0 != rechnen)
            {
                // The usable length is the marker's total length minus both corner offsets; for
                // example 12 - 1 - 1 = 10. It is pushed to the grid before the count is known.
                // UpdateGrid runs again after the layout, so the grid also shows the new count and
                // end piece.
                amgc.GesamtLaenge = CurrentRandMarkierung.GesamtLaenge - CurrentRandMarkierung.AbstandAnfang - CurrentRandMarkierung.AbstandEnde;
                amgc.UpdateGrid();

                //Rest muss an der Verlegung angehängt werden!
                double verlegeLaenge = 0;
                int anzahlmatten = 0;
                double rest = 0;
                // An edge longer than one mat is split into steps of MattenLaenge + MattenAbstand.
                // With 10, mats of 2.5 and spacing -0.35, each step is 2.15 and the sum runs 2.15,
                // 4.30, 6.45, 8.60, 10.75. That gives 5 mats and a rest of -0.75, so the end piece
                // is 2.5 - 0.75 - 0.35 = 1.4, the length left after four full steps. With spacing
                // 0 the sum stops exactly at 10, giving 4 mats and a full end piece of 2.5.
                if (amgc.GesamtLaenge > amgc.MattenLaenge)
                {
                    // In this branch the first piece is always a full mat.
                    amgc.MattenAnfang = amgc.MattenLaenge;
                    // MattenLaenge plus MattenAbstand stays positive, so the loop ends. Each pass
                    // adds one mat and one step, so the count includes the shortened last mat.
                    while (amgc.GesamtLaenge > verlegeLaenge)
                    {
                        verlegeLaenge += amgc.MattenLaenge + amgc.MattenAbstand;
                        rest = amgc.GesamtLaenge - verlegeLaenge;
                        anzahlmatten++;
                    }
                    amgc.MattenEnde = amgc.MattenLaenge + rest + amgc.MattenAbstand;
                    amgc.MattenAnzahl = anzahlmatten;
                }
                else
                {
                    // An edge no longer than one mat, including one exactly as long, gets a single
                    // piece cut to the edge length, for example 2.0 for a 2.5 mat, and no end
                    // piece.
                    amgc.MattenAnfang = amgc.GesamtLaenge;
                    amgc.MattenEnde = 0;
                    amgc.MattenAnzahl = 1;
                }
                amgc.UpdateGrid();
                // The selected mat type, the freshly computed start, end and count, and the
                // diagonal setting are passed explicitly from amgc.
                VerlegeFormMatten(amgc.MattenAuswahl, amgc.MattenAnfang, amgc.MattenLaenge, amgc.MattenEnde, amgc.MattenAbstand, amgc.MattenAnzahl, amgc.DiagonalLage);
                UpdateMainView();
                this.MainView.Focus();
            }
        }

        /// <summary>
        /// Handles the buttons of the Anschluss grid: mat selection, picking the two corner points,
        /// laying out, taking over the result and the display combo. amgc.UpdateGrid runs and the
        /// main view gets focus after every button, whichever case matched.
        /// </summary>
        private void anschlussGrid_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e)
        {
            switch (e.id)
            {
                case AnschlussMattenGridController.idMattenAuswahl:
                    {
                        // The selection dialog is built from formMatten. Only OK changes anything;
                        // Cancel and any other dialog result leave the current element and layout
                        // as they were.
                        AnschlussMattenAuswahlDlg dlg = new AnschlussMattenAuswahlDlg(this.formMatten);
                        switch (dlg.ShowDialog())
                        {
                            case DialogResult.Cancel:
                                break;
                            case DialogResult.OK:
                                CurrentAnschlussElement = dlg.MattenElement;
                                // The chosen element becomes CurrentAnschlussElement, which
                                // idUebernehmenBtn later stamps with the mat name. Its length is
                                // read through a clsFormMatte built from it.
                                clsFormMatte form = new clsFormMatte(CurrentAnschlussElement);
                                amgc.MattenAuswahl = dlg.SelectedTyp;
                                amgc.MattenLaenge = form.MattenLaenge;
                                amgc.MattenAnfang = amgc.MattenLaenge;
                                // The default spacing depends on the name. Names starting with
                                // "AU" get spacing 0, all others -0.35, which makes each step 0.35
                                // shorter than a mat, for example 2.15 for a 2.5 mat. StartsWith
                                // with a string argument compares using the current culture.
                                if (form.Bezeichnung.StartsWith("AU"))
                                {
                                    amgc.MattenAbstand = 0;
                                }
                                else
                                {
                                    amgc.MattenAbstand = -0.35;
                                }
                                //Rest muss an der Verlegung angehängt werden!
                                double verlegeLaenge = 0;
                                int anzahlmatten = 0;
                                double rest = 0;
                                // This layout is the same as in anschlussGrid_OnPropertyChangedEx,
                                // but it uses amgc.GesamtLaenge as already stored, without
                                // deriving it from the marker again.
                                if (amgc.GesamtLaenge > amgc.MattenLaenge)
                                {
                                    amgc.MattenAnfang = amgc.MattenLaenge;
                                    while (amgc.GesamtLaenge > verlegeLaenge)
                                    {
                                        verlegeLaenge += amgc.MattenLaenge + amgc.MattenAbstand;
                                        rest = amgc.GesamtLaenge - verlegeLaenge;
                                        anzahlmatten++;
                                    }
                                    amgc.MattenEnde = amgc.MattenLaenge + rest + amgc.MattenAbstand;
                                    amgc.MattenAnzahl = anzahlmatten;
                                }
                                else
                                {
                                    amgc.MattenAnfang = amgc.GesamtLaenge;
                                    amgc.MattenEnde = 0;
                                    amgc.MattenAnzahl = 1;
                                }
                                amgc.UpdateGrid();
                                VerlegeFormMatten(amgc.MattenAuswahl, amgc.MattenAnfang, amgc.MattenLaenge, amgc.MattenEnde, amgc.MattenAbstand, amgc.MattenAnzahl, amgc.DiagonalLage);
                                UpdateMainView();
                                break;
                        }
                    }
                    break;
                case AnschlussMattenGridController.idEck1PickBtn:
                    // GetEnabled returns an int here. A nonzero value means the button is enabled,
                    // and only then does the pick start.
                    int anfang = amgc.Grid.GetEnabled(AnschlussMattenGridController.idEck1PickBtn);
                    if (!anfang.Equals(0))
                    {
                        // The offset is cleared on both the marker and amgc so they agree. The
                        // view switches to grid-projection snapping with a square and cross cursor
                        // and no arrow, and mode records that the start point is being picked; the
                        // end-point case mirrors this.
                        CurrentRandMarkierung.AbstandAnfang = 0;
                        amgc.AbstandAnfang = 0;
                        this.MainView.FangModus = ModusAnsichtView.FANG_EP_GRID_PROJEKTION;
                        this.MainView.SetMausCursorQuadrat = true;
                        this.MainView.SetMausCursorKreuz = true;
                        this.MainView.SetMausCursorPfeil = false;
                        mode = AnschlussMode.STARTPUNKT;
                    }
                    break;
                case AnschlussMattenGridController.idEck2PickBtn:
                    int ende = amgc.Grid.GetEnabled(AnschlussMattenGridController.idEck2PickBtn);
                    if (!ende.Equals(0))
                    {
                        CurrentRandMarkierung.AbstandEnde = 0;
                        amgc.AbstandEnde = 0;
                        this.MainView.FangModus = ModusAnsichtView.FANG_EP_GRID_PROJEKTION;
                        this.MainView.SetMausCursorQuadrat = true;
                        this.MainView.SetMausCursorKreuz = true;
                        this.MainView.SetMausCursorPfeil = false;
                        mode = AnschlussMode.ENDPUNKT;
                    }
                    break;
                case AnschlussMattenGridController.idVerlegeBtn:
                    // Laying out from this button goes through EditAnschlussReihe instead of the
                    // inline layout used by the edit events.
                    this.EditAnschlussReihe();
                    break;
                case AnschlussMattenGridController.idUebernehmenBtn:
                    int uebernehmen = amgc.Grid.GetEnabled(AnschlussMattenGridController.idUebernehmenBtn);
                    // Runs only while the button is enabled. The selected mat name is written to
                    // CurrentAnschlussElement before the command runs, so CmdAnschlussUebernehmen
                    // sees the current choice.
                    if (!uebernehmen.Equals(0))
                    {
                        CurrentAnschlussElement.MattenName = amgc.MattenAuswahl;
                        CommandManager.ExecuteCommand(new CmdAnschlussUebernehmen(this));
                    }
                    break;
                // The display combo triggers nothing here beyond the grid update and focus change
                // that follow every button.
                case AnschlussMattenGridController.idDarstellungCB:
                    break;
                default:
                    break;
            }
            amgc.UpdateGrid();
            this.mainView.Focus();
        }
        #endregion

        #region Code für uKorb-Grid
        /// <summary>
        /// Keeps the derived values of the uKorb grid in step. The mat length is fixed at 2.5 in
        /// this handler. Faktor and Lfm describe the same quantity, Lfm = 2.5 × Faktor: a factor of
        /// 3 gives 7.5, and a length of 5 gives a factor of 2. Whenever one of them changes, the
        /// count is recomputed by BerechneUKorbAnzahl with that length, and the weight is
        /// recalculated after every event.
        /// </summary>
        private void uKorbGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            double matteLaenge = 2.5;
            switch (e.id)
            {
                case UKorbGridController.idAbstand:
                    ukgc.Abstand = (double)e.value;
                    // The spacing is also copied to CurrentUmrissAbstand on the form, so the form
                    // holds it outside the controller.
                    CurrentUmrissAbstand = ukgc.Abstand;
                    break;
                case UKorbGridController.idFaktor:
                    ukgc.Faktor = (double)e.value;
                    ukgc.Lfm = matteLaenge * ukgc.Faktor;
                    ukgc.Anzahl = BerechneUKorbAnzahl(matteLaenge);
                    break;
                    
                case UKorbGridController.idLfm:
                    ukgc.Lfm = (double)e.value;
                    // The divisor is the fixed mat length, never a user value, so an Lfm of 0
                    // simply gives a factor of 0.
                    ukgc.Faktor = ukgc.Lfm / matteLaenge;
                    ukgc.Anzahl = BerechneUKorbAnzahl(matteLaenge);
                    break;
                case UKorbGridController.idBauteilFaktor:
                    // The two int factors and the position name are stored without recomputing the
                    // count; the weight below still uses the existing count.
                    ukgc.Bauteilfaktor = (int)e.value;
                    break;
                case UKorbGridController.idVerlegeFaktor:
                    ukgc.Verlegefaktor = (int)e.value;
                    break;
                case UKorbGridController.idPosBez:
                    ukgc.PositionsBezeichnung = (string)e.value;
                    break;
                default:
                    break;
            }

            //Gewicht in kg
            ukgc.Gewicht = ukgc.Anzahl * matteLaenge * this.CurrentDistanzKorb.Gewicht;
            ukgc.UpdateGrid();
        }
        #endregion

        #endregion
    }
}
