/*
 * Event handlers for the two mat input grids, the FEM import grid and the single-mat preview live
 * here. Each change is copied from the grid into its controller (pmgc for the polygon laying grid,
 * emgc for the single-mat grid, figc for the FEM import) and into currentMattenElement, and then
 * the affected drawing is rebuilt. The polygon grid re-lays the whole area through VerlegeMatten.
 * The single-mat grid rebuilds the preview and the mouse-following elements of mainView. A
 * mat-type switch in either grid writes the new index into both controllers and lastMattenTypIndex
 * and re-initialises both grids, which keeps the two type selections equal.
 */
using System;
using System.Windows.Forms;
using norviTec;
using calveLio;
using zenviTix;
using AxFLPROPLIST_Ellelor;
using raltaVia.Commands;
using raltaVia.Controller.GridController;

namespace raltaVia
{
    public partial class MainFrame : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a mouse message from the single-mat preview. A left click selects the preview
        /// point nearest the click, stores its index in einzelMattenViewPos, and rebuilds both the
        /// preview and the mouse-following elements around that point, using the current offsets
        /// and angle from the single-mat grid controller.
        /// </summary>
        private void einzelMattenView_MausMsg(object sender, MouseEventArgs mea, uscEleView.MausEventArgs args)
        {
            // Right and middle clicks are ignored, so the stored point index and the preview stay
            // unchanged.
            if (mea.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Starting at Double.MaxValue makes the first point always win the first
                // comparison. If EfpMattenViewPoints is empty, the loop does not run and
                // einzelMattenViewPos keeps its previous value.
                double minDist = Double.MaxValue;
                for (int i = 0; i < EfpMattenViewPoints.Length; i++)
                {
                    // Each point is compared by the Linie2Laenge value between the click and that
                    // point. For example, if the values for indexes 0, 1 and 2 come back as 1.4,
                    // 0.6 and 2.0, index 1 ends up in einzelMattenViewPos.
                    double currDist = clsVektor2D.Linie2Laenge(
                        args.xKlick, args.yKlick,
                        EfpMattenViewPoints[i].x0, EfpMattenViewPoints[i].y0
                        );
                    // The comparison is strict, so when two points give the same value the earlier
                    // index is kept.
                    if (currDist < minDist)
                    {
                        minDist = currDist;
                        einzelMattenViewPos = i;
                    }
                }

                // The preview is redrawn with the newly chosen point before the mouse elements are
                // rebuilt from the same index, so both show the same reference point.
                ErstelleEinzelMattenView(
                    currentMattenElement,     
                    einzelMattenViewPos,
                    emgc.Winkel
                    );
                // The mouse elements follow the same element, point index and angle as the
                // preview, shifted by the DeltaX and DeltaY currently held by the single-mat grid
                // controller.
                mainView.SetMausElemente(ErstelleMouseMattenElemente(
                    currentMattenElement,
                    EinzelMattenGridController.DeltaX,
                    EinzelMattenGridController.DeltaY,
                    einzelMattenViewPos, emgc.Winkel));
            }
        }

        private void einzelMattenView_Resize(object sender, EventArgs e)
        {
            // Resize events can arrive before the form has finished setting up. Until
            // isInitialized is true, the preview is not rebuilt, so it never draws from fields
            // that are not yet filled.
            if (isInitialized == true)
            {
                ErstelleEinzelMattenView(
                    currentMattenElement,     
                    einzelMattenViewPos,
                    emgc.Winkel
                    );
            }
        }

        #region *** Methoden Events aus GridControll ********************************

        /// <summary>
        /// Handles a value change in the polygon mat grid (polyMattenGrid). Each case checks
        /// whether the new value differs from pmgc, copies it into pmgc and, where relevant, into
        /// currentMattenElement, and marks a refresh. A refresh clears the temporary placement,
        /// lays the mats twice, reads the row data back into pmgc, redraws the grid in the mode for
        /// the current mat type, and repaints the main view.
        /// </summary>
        private void propList_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            int refreshState = 0; //0...noRefresh  1...Refresh
            // The list choice in column 4 is read before the switch. The list-selection case uses
            // it to decide which mat list its index refers to.
            int lastSelectedListe = polyMattenGrid.GetSelectedIndex(4);//Listenauswahl

            // Most cases compare the incoming value with pmgc first. An unchanged value leaves
            // refreshState at 0, so the costly re-layout at the end is skipped.
            switch (e.id)
            {
                //AuflagerTiefe, abhängig von Bauteilform
                case 1:
                    // The support depth is stored and mirrored into CurrentUmrissAbstand, but
                    // refreshState stays 0, so no re-layout follows this change.
                    if (pmgc.AuflagerTiefe != (double)e.value)
                    {
                        pmgc.AuflagerTiefe = (double)e.value;
                        CurrentUmrissAbstand = pmgc.AuflagerTiefe;
                    }
                    break;

                //VerlegeWinkel, abhängig von allen == 0
                case 7:
                    if (pmgc.VerlegeWinkel != (double)e.value)
                    {
                        pmgc.VerlegeWinkel = (double)e.value;
                        refreshState = 1;
                    }
                    break;

                //MattenTyp, Listenmatten(0) oder Lagermatten(1)
                case 4:
                    // The type is compared against the grid's selected index in column 4 rather
                    // than e.value. A new type is written to pmgc, emgc and lastMattenTypIndex
                    // together, so the single-mat grid follows the polygon grid.
                    if (pmgc.SelectedMattenTypIndex != polyMattenGrid.GetSelectedIndex(4))
                    {
                        int newSelectedTyp = polyMattenGrid.GetSelectedIndex(4);
                        pmgc.SelectedMattenTypIndex = newSelectedTyp;
                        emgc.SelectedTypIndex = newSelectedTyp;
                        lastMattenTypIndex = newSelectedTyp;

                        // Both grids are re-initialised before any values are written back. The
                        // fields filled below therefore land on grids already set up for the new
                        // type.
                        pmgc.InitGrid();
                        emgc.InitGrid();

                        if (newSelectedTyp == 0)
                        {
                            // Type 0 starts from a fresh element with fixed defaults: longitudinal
                            // overlap 0.25, transverse overlap 0.2, length 9.0 and width 2.5.
                            currentMattenElement = new clsMattenElement();
                            currentMattenElement.UeLaengs = 0.25;
                            currentMattenElement.UeQuer = 0.2;
                            currentMattenElement.Laenge = 9.0;
                            currentMattenElement.Breite = 2.5;
                            CurrentMattenElement.Lagermatte = false;
                            CurrentMattenElement.Listenmatte = true;

                            //Grids füllen
                            pmgc.LagerMattenAuswahl = GetSpezialMattenNames();
                            // The grid fields are filled from the element just built, so pmgc and
                            // currentMattenElement start out with identical values.
                            pmgc.LUeb = currentMattenElement.UeLaengs;
                            pmgc.QUeb = currentMattenElement.UeQuer;
                            pmgc.Laenge = currentMattenElement.Laenge;
                            pmgc.Breite = currentMattenElement.Breite;
                            pmgc.Bezeichnung = currentMattenElement.MattenName;

                            // The first row width starts at the full mat width. The re-layout at
                            // the end of the handler later replaces it with the width of row 1.
                            pmgc.BreiteAnfang = currentMattenElement.Breite;

                            // The grid is redrawn and switched to the list-mat input mode before
                            // the re-layout that refreshState triggers.
                            pmgc.UpdateGrid();
                            SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);

                            refreshState = 1;
                        }
                        else if (newSelectedTyp == 1)
                        {
                            //gridfüllen
                            pmgc.LagerMattenAuswahl = GetLagerMattenNames();
                            // For type 1 the element is the stock mat at the index selected in
                            // column 6. The lagerMatten index therefore has to match the names put
                            // into LagerMattenAuswahl just before.
                            currentMattenElement = lagerMatten[(int)polyMattenGrid.GetSelectedIndex(6)];
                            pmgc.SelectedMattenAuswahlIndex = (int)polyMattenGrid.GetSelectedIndex(6);
                            pmgc.LUeb = currentMattenElement.UeLaengs;
                            pmgc.QUeb = currentMattenElement.UeQuer;
                            pmgc.Laenge = currentMattenElement.Laenge;
                            pmgc.Breite = currentMattenElement.Breite;
                            pmgc.Bezeichnung = currentMattenElement.MattenName;
                            //VerlegeBreite wird auf AktuelleBreite gesetzt
                            pmgc.BreiteAnfang = currentMattenElement.Breite;   
                            
                            pmgc.UpdateGrid();
                            SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LAGERMATTE);

                            refreshState = 1;
                        }
                    }
                    break;

                //BezeichnerEingabe bei Listenmatte
                case 5:
                    // The name is copied into both pmgc and the current element, so it appears in
                    // the drawing after the refresh.
                    if (pmgc.Bezeichnung != (string)e.value)
                    {
                        pmgc.Bezeichnung = (string)e.value;
                        CurrentMattenElement.MattenName = pmgc.Bezeichnung;
                        refreshState = 1;
                    }
                    break;

                //auswahl in einer von beiden Listen
                case 6:
                    //Listenmatte
                    if (lastSelectedListe == 0)
                    {
                        // The selected index from column 6 picks from listenMatten or lagerMatten,
                        // depending on the list choice read before the switch. If that choice is
                        // neither 0 nor 1, currentMattenElement stays as it was and its values are
                        // still copied into pmgc.
                        currentMattenElement = listenMatten[(int)polyMattenGrid.GetSelectedIndex(6)];
                    }
                    //Lagermatte
                    if (lastSelectedListe == 1)
                    {
                        currentMattenElement = lagerMatten[(int)polyMattenGrid.GetSelectedIndex(6)];
                    }

                    // Every dimension in pmgc is reloaded from the chosen element. The first row
                    // width is set to the full width so that the next layout starts from whole
                    // mats.
                    pmgc.SelectedMattenAuswahlIndex = (int)polyMattenGrid.GetSelectedIndex(6);
                    pmgc.LUeb = currentMattenElement.UeLaengs;
                    pmgc.QUeb = currentMattenElement.UeQuer;
                    pmgc.Laenge = currentMattenElement.Laenge;
                    pmgc.Breite = currentMattenElement.Breite;
                    pmgc.Bezeichnung = currentMattenElement.MattenName;
                    //VerlegeBreite wird auf AktuelleBreite gesetzt
                    pmgc.BreiteAnfang = pmgc.Breite;
              
                    pmgc.UpdateGrid();
                    SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LAGERMATTE);
                    refreshState = 1;
                    break;
      
                //LüLaengs Eingabe bei Listenmatte
                case 29:
                    // A longitudinal overlap is accepted only if it is shorter than the mat
                    // length. For example, with Laenge 9.0 an input of 0.3 is stored in pmgc and
                    // in the element, while 9.5 restores the previous value. refreshState is set
                    // in both branches, so the layout and grid are rebuilt either way.
                    double LUebTemp = pmgc.LUeb;
                    if (pmgc.LUeb != (double)e.value)
                    {
                        if (((double)e.value) < pmgc.Laenge)
                        {
                            pmgc.LUeb = (double)e.value;
                            currentMattenElement.UeLaengs = pmgc.LUeb;
                            refreshState = 1;
                        }
                        else
                        {
                            pmgc.LUeb = LUebTemp;
                            refreshState = 1;
                        }
                    }
                    break;
     
                //LüQuer Eingabe bei Listenmatte
                case 11:
                    // The transverse overlap follows the same rule, measured against the mat
                    // width. With Breite 2.5 an input of 0.2 is accepted and 3.0 restores the
                    // previous value; the refresh runs in both cases.
                    double QUebTemp = pmgc.QUeb;
                    if (pmgc.QUeb != (double)e.value)
                    {
                        if (((double)e.value) < pmgc.Breite)
                        {
                            pmgc.QUeb = (double)e.value;
                            currentMattenElement.UeQuer = pmgc.QUeb;
                            refreshState = 1;
                        }
                        else
                        {
                            pmgc.QUeb = QUebTemp;
                            refreshState = 1;
                        }
                    }
                    break;

                //Laenge Eingabe bei Listenmatte
                case 8:
                    // Unlike the overlaps, the length is clamped rather than rejected. With limits
                    // of 1.0 and 12.0, for example, an input of 0.5 becomes 1.0, 15.0 becomes
                    // 12.0, and 7.0 is taken as given. Each branch also writes the result into
                    // currentMattenElement.
                    double tempLaenge = pmgc.Laenge;
                    if (pmgc.Laenge != (double)e.value)
                    {
                        if (((double)e.value >= minimaleMattenLaenge) && ((double)e.value <= maximaleMattenLaenge))
                        {
                            pmgc.Laenge = (double)e.value;
                            currentMattenElement.Laenge = pmgc.Laenge;
                            refreshState = 1;
                        }
                        else if (((double)e.value < minimaleMattenLaenge))
                        {
                            pmgc.Laenge = minimaleMattenLaenge;
                            currentMattenElement.Laenge = pmgc.Laenge;
                            refreshState = 1;
                        }
                        else if (((double)e.value > maximaleMattenLaenge))
                        {
                            pmgc.Laenge = maximaleMattenLaenge;
                            currentMattenElement.Laenge = pmgc.Laenge;
                            refreshState = 1;
                        }
                        else
                        { 
                            pmgc.Laenge = tempLaenge;
                            refreshState = 1;
                        }
                    }
                    break;

                //Breite Eingabe bei Listenmatte
                case 9:
                    // The width is clamped to minimaleMattenBreite and maximaleMattenBreite in the
                    // same way as the length. The in-range and upper branches also reset the first
                    // row width to the full width.
                    double tempBreite = pmgc.Breite;
                    if (pmgc.Breite != (double)e.value)
                    {
                        if (((double)e.value >= minimaleMattenBreite) && ((double)e.value <= maximaleMattenBreite))
                        {
                            pmgc.Breite = (double)e.value;
                            currentMattenElement.Breite = pmgc.Breite;
                            //VerlegeBreite = AktuelleBreite
                            pmgc.BreiteAnfang = pmgc.Breite;
                            refreshState = 1;
                        }
                        else if ((double)e.value < minimaleMattenBreite)
                        {
                            pmgc.Breite = minimaleMattenBreite;
                            currentMattenElement.Breite = pmgc.Breite;
                            refreshState = 1;

                            // After clamping to the minimum, the first and last row widths are
                            // capped so that neither exceeds the new mat width. For example, with
                            // a minimum of 1.0, an input of 0.5 and BreiteAnfang 2.5, both Breite
                            // and BreiteAnfang end up as 1.0.
                            if (pmgc.Breite < pmgc.BreiteAnfang)
                            {
                                pmgc.BreiteAnfang = pmgc.Breite;
                            }

                            if (pmgc.Breite < pmgc.BreiteEnde)
                            {
                                pmgc.BreiteEnde = pmgc.Breite;
                            }
                        }
                        else if ((double)e.value > maximaleMattenBreite)
                        {
                            pmgc.Breite = maximaleMattenBreite;
                            currentMattenElement.Breite = pmgc.Breite;
                            //VerlegeBreite = AktuelleBreite
                            pmgc.BreiteAnfang = pmgc.Breite;
                            refreshState = 1;
                        }
                        else
                        {
                            pmgc.Breite = tempBreite;
                            refreshState = 1;
                        }
                    }
                    break;

                //geometrische Diagonale umkehren, abhängig von allen anderen !=0 !
                case 12:
                    // The new flag is read from the grid's column 12 rather than from e.value.
                    if (pmgc.DiagonaleUmkehren != (bool)polyMattenGrid.GetValue(12))
                    {
                        pmgc.DiagonaleUmkehren = (bool)polyMattenGrid.GetValue(12);
                        refreshState = 1;
                    }
                    break;

                //Verteilung in Breite, abhängig von allen
                case 13:
                    // The distribution stored in pmgc is one higher than the grid's zero-based
                    // selection, so selection 0 is stored as 1. It is passed to VerlegeMatten as
                    // an int.
                    if (pmgc.Verteilung != (polyMattenGrid.GetSelectedIndex(13)) + 1)
                    {
                        pmgc.Verteilung = (polyMattenGrid.GetSelectedIndex(13) + 1);
                        refreshState = 1;
                    }
                    break;

                // Bauteilfaktor, abhängig von allen
                case 15:
                    // Bauteilfaktor and Verlegefaktor arrive as integers. Each is written to pmgc
                    // only when it differs, and then triggers a re-layout.
                    if (pmgc.Bauteilfaktor != (int)e.value)
                    {
                        pmgc.Bauteilfaktor = (int)e.value;
                        refreshState = 1;
                    }
                    break;
                // Verlegefaktor, abhängig von allen
                case 16:
                    if (pmgc.Verlegefaktor != (int)e.value)
                    {
                        pmgc.Verlegefaktor = (int)e.value;
                        refreshState = 1;
                    }
                    break;
                    
                //Grundbewehrung, abhängig von allen
                case 17: 
                    if (pmgc.GrundBewehrung != (bool)e.value)
                    {
                        pmgc.GrundBewehrung = (bool)e.value;
                        refreshState = 1;
                    }
                    break;
                    
                // Stahlsorte Längsbewehrung
                case 18:
                    // The selection cases (steel grade, longitudinal diameter, transverse
                    // diameter) compare pmgc with the grid's selected index in their own column.
                    // They do not read e.value.
                    if (pmgc.SelectedStahlguetenIndex != polyMattenGrid.GetSelectedIndex(18))
                    {
                        pmgc.SelectedStahlguetenIndex = polyMattenGrid.GetSelectedIndex(18);
                        refreshState = 1;
                    }
                    break;

                // Längsdurchmesser
                case 19:
                    if (pmgc.SelectedLangsDurchmesserIndex != polyMattenGrid.GetSelectedIndex(19))
                    {
                        pmgc.SelectedLangsDurchmesserIndex = polyMattenGrid.GetSelectedIndex(19);
                        refreshState = 1;
                    }
                    break;

                // Länge des Grundbewehrungsabstands
                case 20:
                    // The spacing values AbstandLaengs and AbstandQuer are cast to int before the
                    // comparison and the assignment.
                    if (pmgc.AbstandLaengs != (int)e.value)
                    {
                        pmgc.AbstandLaengs = (int)e.value;
                        refreshState = 1;
                    }
                    break;

                // Stahlsorte Querbewehrung
                case 21:
                    if (pmgc.SelectedQuerDurchmesserIndex != polyMattenGrid.GetSelectedIndex(21))
                    {
                        pmgc.SelectedQuerDurchmesserIndex = polyMattenGrid.GetSelectedIndex(21);
                        refreshState = 1;
                    }
                    break;

                // Abstand des Grundbewehrungsabstands
                case 22:
                    if (pmgc.AbstandQuer != (int)e.value)
                    {
                        pmgc.AbstandQuer = (int)e.value;
                        refreshState = 1;
                    }
                    break;
                
                // Any other id only rewrites column 2 with the number of outline elements and
                // leaves refreshState at 0, so nothing is re-laid.
                default:
                    polyMattenGrid.SetValue(2, currentUmriss.AnzahlUmrissElemente + " Elemente gew.");
                    break;
            }

            // The refresh block runs for every accepted change and also for the rejected overlap
            // and length inputs that set refreshState.
            if (refreshState != 0)
            {
                // The temporary placement is cleared before each VerlegeMatten call, so the mats
                // from the previous layout are not drawn alongside the new ones.
                positionierung.ClearTempList();
                VerlegeMatten(
                    pmgc.BreiteAnfang, 
                    currentMattenElement.Breite, 
                    currentMattenElement.Laenge, 
                    pmgc.VerlegeWinkel, 
                    pmgc.LUeb, 
                    pmgc.QUeb, 
                    (int)pmgc.Verteilung);

                // After the first layout, pmgc takes its row count, first and last row widths and
                // laying width from currentVerteilung. Rows are addressed from 1 to
                // GetAnzahlReihen().
                pmgc.AnzahlMattenInBreite = currentVerteilung.GetAnzahlReihen();
                pmgc.BreiteAnfang = currentVerteilung.GetRowBreite(1);
                pmgc.Breite = currentMattenElement.Breite;
                pmgc.BreiteEnde = currentVerteilung.GetRowBreite(currentVerteilung.GetAnzahlReihen());
                pmgc.VerlegeBreite = currentVerteilung.GetVerlegeBreite();

                // The grid is redrawn with the values read back, and then switched to the list-mat
                // or stock-mat mode according to the type stored in pmgc.
                pmgc.UpdateGrid();

                if (pmgc.SelectedMattenTypIndex.Equals(0))
                {
                    SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);
                }
                else
                {
                    SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LAGERMATTE);
                }

                // The second layout passes the BreiteAnfang just read from row 1 of
                // currentVerteilung, so the mats on screen are laid with the row widths now shown
                // in the grid.
                positionierung.ClearTempList();
                VerlegeMatten(
                    pmgc.BreiteAnfang,
                    currentMattenElement.Breite,
                    currentMattenElement.Laenge,
                    pmgc.VerlegeWinkel, 
                    pmgc.LUeb, 
                    pmgc.QUeb, 
                    (int)pmgc.Verteilung);

                // The status label and main view are refreshed last, and focus returns to MainView
                // so that the next input goes to the drawing.
                MattenStatusLabelShow();
                UpdateMainView();
                MainView.Focus();
            }
        }

        /// <summary>
        /// Handles button clicks in the polygon mat grid. Closing the polygon and taking over the
        /// layout go through cmdManager as command objects, and only while their buttons are
        /// enabled. The overlap buttons call their routines directly without that check.
        /// </summary>
        private void propList_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e)
        {
            switch (e.id)
            {
                // Polygon
                case 3:
                    // GetEnabled is cast to int, and any non-zero value counts as enabled. A click
                    // on a disabled polygon button does nothing.
                    if (((int)polyMattenGrid.GetEnabled(3)) != 0)
                    {
                        cmdManager.ExecuteCommand(new CmdPolygonSchliessen(this));
                    }
                    break;

                // Button LüLaengs
                case 29:
                    // The overlap buttons in columns 29 and 11 share their ids with the overlap
                    // value cases of the property handler, but they run separate routines.
                    BestimmeLaengsUebergreifung();

                                break;

                // Button LüQuer
                case 11:
                    BestimmeQuerUebergreifung();

                                break;
                    
                //Verlegung in Breite
                case 23:
                    // Editing the width layout is likewise allowed only while the button in column
                    // 23 is enabled.
                    if (((int)polyMattenGrid.GetEnabled(23)) != 0)
                    {
                         EditVerlegungInBreite();
                    }

                    break;

                //Verlegung übernehmen
                case 28:

                    if (((int)polyMattenGrid.GetEnabled(28)) != 0)
                    {
                        // Taking over the layout is issued as a command through cmdManager, like
                        // closing the polygon.
                        cmdManager.ExecuteCommand(new CmdVerlegungUebernehmen(this));
                    }

                    break;

                default:
                            break;
            }
            // Focus returns to mainView after every click, including ids the switch ignores.
            mainView.Focus();
        }

        /// <summary>
        /// Handles a value change in the single-mat grid (einzelMattenGrid). Changes are written to
        /// emgc and, for a type or list selection, to currentMattenElement. Any refresh redraws the
        /// grid, the single-mat preview and the mouse-following elements.
        /// </summary>
        private void einzelMattenGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            bool refresh = false;
            // The mat type is read from column 1 before the switch. The cases for name, list
            // selection, length, width and overlaps check their input against this type.
            int selMattenTyp = einzelMattenGrid.GetSelectedIndex(1);
           
            switch (e.id)
            {
                // Mattentyp
                case 1:
                    // A type change is mirrored into pmgc and lastMattenTypIndex. Both grids are
                    // re-initialised, so the polygon grid shows the same type afterwards.
                    if (emgc.SelectedTypIndex != einzelMattenGrid.GetSelectedIndex(1))
                    {
                        int newValue = einzelMattenGrid.GetSelectedIndex(1);
                        emgc.SelectedTypIndex = newValue;
                        pmgc.SelectedMattenTypIndex = newValue;
                        lastMattenTypIndex = newValue;
                        emgc.InitGrid();
                        pmgc.InitGrid();

                        // Spezialmatte ausgewählt
                        if (newValue == 0)
                        {
                            // Type 0 builds a fresh element with the same defaults as in the
                            // polygon grid: overlaps 0.25 and 0.2, length 9.0, width 2.5.
                            currentMattenElement = new clsMattenElement();
                            currentMattenElement.UeLaengs = 0.25;
                            currentMattenElement.UeQuer = 0.2;
                            currentMattenElement.Laenge = 9.0;
                            currentMattenElement.Breite = 2.5;

                            emgc.MattenAuswahl = GetSpezialMattenNames();
                            emgc.LUeb = currentMattenElement.UeLaengs;
                            emgc.QUeb = currentMattenElement.UeQuer;
                            emgc.Laenge = currentMattenElement.Laenge;
                            emgc.Breite = currentMattenElement.Breite;
                            emgc.Bezeichnung = currentMattenElement.MattenName;

                            emgc.UpdateGrid();
                            refresh = true;
                        }
                        // Lagermatte ausgewählt
                        else if (newValue == 1)
                        {
                            // Type 1 takes the stock mat at the index selected in column 3. This
                            // happens before column 3's choices are replaced with the stock mat
                            // names.
                            currentMattenElement = lagerMatten[(int)einzelMattenGrid.GetSelectedIndex(3)];
                            
                            emgc.MattenAuswahl = GetLagerMattenNames();
                            emgc.LUeb = currentMattenElement.UeLaengs;
                            emgc.QUeb = currentMattenElement.UeQuer;
                            emgc.Laenge = currentMattenElement.Laenge;
                            emgc.Breite = currentMattenElement.Breite;
                            emgc.Bezeichnung = currentMattenElement.MattenName;

                            emgc.UpdateGrid();
                            refresh = true;
                        }
                            
                    }
                    break;

                // Bezeichnung
                case 2 :
                    // For a stock mat (type 1) the typed name is discarded and the stored name
                    // stays. Every other type takes the typed string.
                    string tempBezeichnung = emgc.Bezeichnung;
                    if ((int)selMattenTyp == 1)
                    {                    
                        emgc.Bezeichnung = tempBezeichnung;
                        refresh = true;
                     }
                    else
                    {   
                        emgc.Bezeichnung = (string)e.value;
                        refresh = true;
                    }
                    break;

                //Auswahl in einer von beiden Listen
                case 3:
                    //Liste
                    if (selMattenTyp == 0)
                    {
                        // The index in column 3 picks from the list or the stock mats, depending
                        // on the type read before the switch. Every emgc dimension and the name
                        // are then reloaded from the chosen element.
                        currentMattenElement = listenMatten[(int)einzelMattenGrid.GetSelectedIndex(3)];
                    }
                    //Lagermatte
                    if (selMattenTyp == 1)
                    {
                        currentMattenElement = lagerMatten[(int)einzelMattenGrid.GetSelectedIndex(3)];
                    }

                    emgc.SelectedAuswahlIndex = einzelMattenGrid.GetSelectedIndex(3);
                    emgc.Laenge = currentMattenElement.Laenge;
                    emgc.Breite = currentMattenElement.Breite;
                    emgc.LUeb = currentMattenElement.UeLaengs;
                    emgc.QUeb = currentMattenElement.UeQuer;
                    emgc.Bezeichnung = currentMattenElement.MattenName;

                    refresh = true;
                    break;
                
                // Positionsbezeichnung
                case 19:
                    // The position label, angle, factors, spacings and the X and Y shifts are each
                    // written to emgc only when they differ from the stored value.
                    if (emgc.Positionsbezeichnung != (string)e.value)
                    {
                        emgc.Positionsbezeichnung = (string)e.value;
                        refresh = true;
                    }
                    break;

                // Winkel
                case 5:
                    if (emgc.Winkel != (double)e.value)
                    {
                        emgc.Winkel = (double)e.value;
                        refresh = true;
                    }
                    break;

                // Länge
                case 6:
                    // mattenHinweis.CheckLaenge receives the raw input before any validation,
                    // whatever the mat type.
                    double lastLaenge = emgc.Laenge;
                    if (emgc.Laenge != (double)e.value)
                    {
                        mattenHinweis.CheckLaenge((double)e.value);

                        //Spezialmatte
                        if (selMattenTyp == 0)
                        {
                            // A special mat accepts a length only within minimaleMattenLaenge and
                            // maximaleMattenLaenge. Any other input restores the previous value.
                            if ((((double)e.value >= minimaleMattenLaenge) && ((double)e.value <= maximaleMattenLaenge)))
                            {
                                emgc.Laenge = (double)e.value;
                                refresh = true;
                            }
                            else
                            {
                                emgc.Laenge = lastLaenge;
                                refresh = true;
                            }
                        }

                        //Lagermatte
                        if (selMattenTyp == 1)
                        {
                            // A stock mat can only be shortened. The length must be above 0 and at
                            // most the element's own length, so with an element of length 5.0 an
                            // input of 4.2 is accepted and 5.5 is rejected.
                            if ((((double)e.value > 0.0) && ((double)e.value <= currentMattenElement.Laenge)))
                            {
                                emgc.Laenge = (double)e.value;
                                refresh = true;
                            }
                            else
                            {
                                emgc.Laenge = lastLaenge;
                                refresh = true;
                            }
                        }
                    }
                    break;

                // Breite
                case 7:
                    double lastBreite = emgc.Breite;
                    if (emgc.Breite != (double)e.value)
                    {
                        // The width follows the length rules. The raw value goes to CheckBreite, a
                        // special mat must lie within the width limits, and a stock mat may be
                        // narrowed only, down to just above 0.
                        mattenHinweis.CheckBreite((double)e.value);

                        //Spezialmatte
                        if (selMattenTyp == 0)
                        {
                            if ((((double)e.value >= minimaleMattenBreite) && ((double)e.value <= maximaleMattenBreite)))
                            {
                                emgc.Breite = (double)e.value;
                                refresh = true;
                            }
                            else
                            {
                                emgc.Breite = lastBreite;
                                refresh = true;
                            }
                        }


                        //Lagermatte
                        if (selMattenTyp == 1)
                        {
                            if ((((double)e.value > 0.0) && ((double)e.value <= currentMattenElement.Breite)))
                            {
                                emgc.Breite = (double)e.value;
                                refresh = true;
                            }
                            else
                            {
                                emgc.Breite = lastBreite;
                                refresh = true;
                            }
                        }
                    }
                    break;
                
                // LüLaengs
                case 8:
                    // A special mat takes any new longitudinal overlap. For a stock mat, a value
                    // below the element's own UeLaengs restores the previous one, so the overlap
                    // can only grow. With UeLaengs 0.25, an input of 0.3 is kept and 0.2 is
                    // undone.
                    double lastLUebLaengs = emgc.LUeb;
                    if (emgc.LUeb != (double)e.value)
                    {
                        //Spezialmatte
                        if (selMattenTyp == 0)
                        {
                            emgc.LUeb = (double)e.value;
                            refresh = true;
                        }

                        //Lagermatte
                        if (selMattenTyp == 1)
                        {
                            if ((double)e.value < currentMattenElement.UeLaengs)
                            {
                                emgc.LUeb = lastLUebLaengs; 
                                refresh = true;
                            }
                            else
                            {
                                emgc.LUeb = (double)e.value;
                                refresh = true;
                            }
                        }
                    }
                    break;
                
                // LüQuer
                case 9:
                    // The transverse overlap applies the same rule against the element's UeQuer.
                    double lastLUebQuer = emgc.QUeb;
                    if (emgc.QUeb != (double)e.value)
                    {
                        //Spezialmatte
                        if (selMattenTyp == 0)
                        {
                            emgc.QUeb = (double)e.value;
                            refresh = true;
                        }

                        //Lagermatte
                        if (selMattenTyp == 1)
                        {
                            if ((double)e.value < currentMattenElement.UeQuer)
                            {
                                emgc.QUeb = lastLUebQuer; 
                                refresh = true;
                            }
                            else
                            {
                                emgc.QUeb = (double)e.value;
                                refresh = true;
                            }

                        }
                    }
                    break;
                
                // diagonale Umkehr
                case 10:
                    // The diagonal flag is read from column 10 and always triggers a refresh, even
                    // when it has not changed.
                    emgc.DiagonaleUmkehren = (bool)einzelMattenGrid.GetValue(10);
                    refresh = true;
                    break;
                
                // Bauteilfaktor
                case 11:
                    if (emgc.Bauteilfaktor != (int)e.value)
                    {
                        emgc.Bauteilfaktor = (int)e.value;
                        refresh = true;
                    }
                    break;

                // Verlegefaktor
                case 12:
                    if (emgc.Verlegefaktor != (int)e.value)
                    {
                        emgc.Verlegefaktor = (int)e.value;
                        refresh = true;
                    }
                    break;
              
                // Grundbewehrung
                case 13:
                    if (emgc.GrundBewehrung != (bool)e.value)
                    {
                        emgc.GrundBewehrung = (bool)e.value;
                        refresh = true;
                    }
                    break;

                // Stahlsorte Längsbewehrung
                case 14:
                    if (emgc.SelectedStahlguetenIndex != einzelMattenGrid.GetSelectedIndex(14))
                    {
                        emgc.SelectedStahlguetenIndex = einzelMattenGrid.GetSelectedIndex(14);
                        refresh = true;
                    }
                    break;
                
                // Längsdurchmesser
                case 15:
                    if (emgc.SelectedLangsDurchmesserIndex != einzelMattenGrid.GetSelectedIndex(15))
                    {
                        emgc.SelectedLangsDurchmesserIndex = einzelMattenGrid.GetSelectedIndex(15);
                        refresh = true;
                    }
                    break;

                // Länge des Grundbewehrungsabstands
                case 16:
                    if (emgc.AbstandLaengs != (int)e.value)
                    {
                        emgc.AbstandLaengs = (int)e.value;
                        refresh = true;
                    }
                    break;

                // Stahlsorte Querbewehrung
                case 17:
                    if (emgc.SelectedQuerDurchmesserIndex != einzelMattenGrid.GetSelectedIndex(17))
                    {
                        emgc.SelectedQuerDurchmesserIndex = einzelMattenGrid.GetSelectedIndex(17);
                        refresh = true;
                    }
                    break;

                // Abstand des Grundbewehrungsabstands
                case 18:
                    if (emgc.AbstandQuer != (int)e.value)
                    {
                        emgc.AbstandQuer = (int)e.value;
                        refresh = true;
                    }
                    break;

                // Spinbutton x-Verschiebung
                case 20:
                    if (emgc.DeltaX != (double)e.value)
                    {
                        emgc.DeltaX = (double)e.value;
                        refresh = true;
                    }
                    break;

                // Spinbutton y-Verschiebung
                case 21:
                    if (emgc.DeltaY != (double)e.value)
                    {
                        emgc.DeltaY = (double)e.value;
                        refresh = true;
                    }
                    break;

            }

            // One redraw covers all cases. emgc is written back to the grid first, and then the
            // preview and mouse elements are rebuilt from currentMattenElement with emgc's angle.
            if (refresh != false)
            {
                emgc.UpdateGrid();

                ErstelleEinzelMattenView(
                    currentMattenElement,     
                    einzelMattenViewPos,
                    emgc.Winkel   
                    );
                
                // The mouse elements take their X and Y shifts and their angle from
                // EinzelMattenGridController, so the cases 20 and 21 above take effect here.
                mainView.SetMausElemente(ErstelleMouseMattenElemente(
                    CurrentMattenElement,           //Refresh: Variable in Abhängigkeit des Listen/Lagermattentyps
                    EinzelMattenGridController.DeltaX,
                    EinzelMattenGridController.DeltaY,
                    MattenEFP, EinzelMattenGridController.Winkel));

                MainView.Focus();
            }
        }

        /// <summary>
        /// Handles the spin buttons for the X and Y shift of the single mat. Each click changes the
        /// value by a fixed 0.01 in code instead of using the control's own step. The result is
        /// stored in emgc and the mouse-following elements are rebuilt.
        /// </summary>
        private void einzelMattenGrid_SpinButtonClicked(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEvent e)
        {
            /* Schrittweite der Spinbuttons kann nicht beeinflusst werden.
             * Schrittweite wird fix im OwnerControl hardgecoded
             * Bug vom Hersteller der Property.
             */

            //0...Down  1...Up
            switch (e.id)
            {
                // A non-zero lSpin raises the value and zero lowers it. For example, a DeltaX of
                // 0.10 becomes 0.11 after an up click or 0.09 after a down click. The result is
                // written back to e.value and then stored in emgc.
                case 20:            // DeltaX
                    if ((long)e.lSpin != 0)
                        e.value = (double)e.value + 0.01;
                    else
                        e.value = (double)e.value - 0.01;

                    emgc.DeltaX = (double)e.value;
                    break;

                case 21:            // DeltaY
                    if ((long)e.lSpin != 0)
                        e.value = (double)e.value + 0.01;
                    else
                        e.value = (double)e.value - 0.01;

                    emgc.DeltaY = (double)e.value;
                    break;
            }
            // The mouse elements are rebuilt for every id, even ones the switch does not handle.
            // The grid and the preview are not redrawn here.
            mainView.SetMausElemente(
                    ErstelleMouseMattenElemente(
                    CurrentMattenElement,      //Refresh: Variable in Abhängigkeit des Listen/Lagermattentyps
                    EinzelMattenGridController.DeltaX,
                    EinzelMattenGridController.DeltaY,
                    MattenEFP,
                    EinzelMattenGridController.Winkel));

        }

        /// <summary>
        /// Handles button clicks in the single-mat grid. The details button opens the mat editor,
        /// and the preview and mouse elements are rebuilt after any click.
        /// </summary>
        private void einzelMattenGrid_ButtonClickedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEvent e)
        {
            switch (e.id)
            {
                // Details
                case 4:
                    // The editor's result replaces currentMattenElement and is passed to
                    // ruwaTec.AddMatte, so the edited mat is stored again.
                    currentMattenElement = OpenMattenEditor(currentMattenElement);
                    //matte nochmal abspeichern
                    ruwaTec.AddMatte(currentMattenElement);

                    // Only the dimensions and overlaps are copied back into emgc. The name and the
                    // type selection keep their grid values.
                    emgc.Laenge = currentMattenElement.Laenge;
                    emgc.Breite = currentMattenElement.Breite;
                    emgc.LUeb = currentMattenElement.UeLaengs;
                    emgc.QUeb = currentMattenElement.UeQuer;
                    emgc.UpdateGrid();
                    break;
            }

            // The rebuild runs for every button id, using the stored point index
            // einzelMattenViewPos and emgc's angle.
            ErstelleEinzelMattenView(
                    currentMattenElement,
                    einzelMattenViewPos,
                    emgc.Winkel
                    );
               
            mainView.SetMausElemente(
                    ErstelleMouseMattenElemente(
                    currentMattenElement,      //Refresh: Variable in Abhängigkeit des Listen/Lagermattentyps
                    EinzelMattenGridController.DeltaX,
                    EinzelMattenGridController.DeltaY,
                    einzelMattenViewPos,
                    emgc.Winkel));
        }

        /// <summary>
        /// Handles a change in the FEM import grid. Id 1 sets figc.Faktor and id 2 sets
        /// figc.Winkel; other ids change nothing in figc.
        /// </summary>
        private void femImportGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            switch (e.id)
            {
                case 1:
                    figc.Faktor = (double)e.value;
                    break;
                case 2:
                    figc.Winkel = (double)e.value;
                    break;
            }

            // The mouse elements are rebuilt from the first imported FEM element for every id, so
            // importFemElemente must hold at least one entry when this event fires.
            mainView.SetMausElemente(ErstelleMouseFemElemente(importFemElemente[0]));
        }
        #endregion
    }
}
