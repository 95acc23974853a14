/*
 * Lays out reinforcement mats and connection form mats on the main form and handles the dialogs
 * that edit them. VerlegeFormMatten builds a new connection distribution along the current edge
 * marker: it places the mats on a horizontal line, rotates them about the marker start and copies
 * their drawing elements into a preview list. The width, row and connection dialogs take an undo
 * memento before they open and restore it on Cancel. On Apply or OK they read the text boxes,
 * write the values into pmgc, amgc or the selected row, lay the mats out again and refresh the
 * view. PolygonClose closes the current outline inside the box held in the eleMinMax field, which
 * SetPlotFlaecheToElemBounds overwrites. NewProject compares the current state with a stored copy
 * and asks whether to save before it resets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using calveLio;
using norreRio;
using zenviTix;
using zenlalixToolBox7;
using drariBex;
using raltaVia.Utilities;
using norviTec;
using raltaVia.Dialoge;
using raltaVia.Exceptions;
using raltaVia.Undo;

/// <summary>
/// Namensraum der WelleVik, unterster Namensraum
/// </summary>
namespace raltaVia
{
    public partial class MainFrame : System.Windows.Forms.Form {
        #region public Methoden
        
        /// <summary>
        /// Parsen der formMatten aus AnschlussReihe auf CurrentVerteilung
        /// </summary>
        /// 
        public void VerlegeFormMatten(string bez,
                                    double aLaenge, double mLaenge, double eLaenge,
                                    double abstand, int anzahl, int diagonalLage)
        {
            // Clears the previous preview and replaces the distribution with a new object, so each
            // call rebuilds the layout from scratch rather than adding to the old one.
            tmpAnschlussDrawElements.ClearElemente();
            currentAnschlussVerteilung = new clsAnschlussVerteilung();
            // Angle of the edge marker from (X0,Y0) to (X1,Y1). It is stored on the distribution
            // and on each mat, and it is the angle the mats are rotated by below.
            currentAnschlussVerteilung.Winkel = calveLio.clsVektor2D.Punkt2Winkel(new calveLio.DDPoint(CurrentRandMarkierung.X0, CurrentRandMarkierung.Y0, CurrentRandMarkierung.X1, CurrentRandMarkierung.Y1));
            currentAnschlussVerteilung.Abstand = abstand;
            currentAnschlussVerteilung.Name = bez + CurrentAnschlussVerteilung.Name;
            currentAnschlussVerteilung.LaengeAnfang = aLaenge;
            currentAnschlussVerteilung.LaengeEnde = eLaenge;
            currentAnschlussVerteilung.Bauteilfaktor = amgc.Bauteilfaktor;
            currentAnschlussVerteilung.Verlegefaktor = amgc.Verlegefaktor;

            // Starting point in the unrotated frame: the marker start moved along x by
            // AbstandAnfang. Y stays at Y0 because all mats lie on one horizontal line until the
            // rotation step.
            double xz = CurrentRandMarkierung.X0 + CurrentRandMarkierung.AbstandAnfang;
            double yz = CurrentRandMarkierung.Y0;

            /* Form-Matten erzeugen und auf der View verteilen (ohne Lage und Winkel) */
            for(int iMatte = 0; iMatte < anzahl;iMatte++)
            {
                double laenge = 0;

                // The first mat gets aLaenge, the last gets eLaenge and all others get mLaenge.
                // With anzahl 1 the first branch wins, so the single mat uses aLaenge and eLaenge
                // is ignored. With anzahl 0 or less, no mats are created.
                if(iMatte == 0)
                    laenge = aLaenge;
                else if(iMatte == anzahl - 1)
                    laenge = eLaenge;
                else
                    laenge = mLaenge;

                clsFormMatte formMatte = new clsFormMatte(CurrentAnschlussElement);
                formMatte.MattenLaenge = laenge;
                formMatte.X = xz;
                formMatte.Y = yz;
                formMatte.Winkel = currentAnschlussVerteilung.Winkel;
                formMatte.DiagonalLage = diagonalLage;

                currentAnschlussVerteilung.AddFormMatte(formMatte);
                // The gap abstand follows every mat except the last. Example: X0 0, AbstandAnfang
                // 0.1, lengths 2 / 3 / 1.5, abstand 0.2, anzahl 3 gives mats at x 0.1, 2.3 and
                // 5.5, and xz ends at 7.0.
                if(iMatte == anzahl-1)
                    xz = xz + laenge;
                else
                    xz = xz + laenge + abstand;
            }
            /* die Lage und den Winkel festlegen */
            foreach (clsFormMatte formMatte in currentAnschlussVerteilung.FormMattenListe)
            {
                // Rotates each position about the marker start by the distribution angle, which
                // turns the horizontal row into a row along the edge. The property values go
                // through locals because properties cannot be passed by ref.
                double tmpX = formMatte.X;
                double tmpY = formMatte.Y;
                calveLio.clsVektor2D.DrehePunktXY(currentAnschlussVerteilung.Winkel, CurrentRandMarkierung.X0, CurrentRandMarkierung.Y0, ref tmpX, ref tmpY);
                formMatte.X = tmpX;
                formMatte.Y = tmpY;
                
                // The drawing is built only after the rotation, so its elements use the final
                // position.
                formMatte.ZeichnungsElemente = formMatte.DrawElements(formMatte.X, formMatte.Y);
                
                foreach (clsElement ele in formMatte.ZeichnungsElemente.EleModell)
                {
                    // Elements drawn with the perpendicular pen become dashed in the preview.
                    // Every element goes into tmpAnschlussDrawElements, whether it was changed or
                    // not.
                    if(ele.Stift == Configuration.StiftAnschlussSenkrechte)
                    {
                        ele.LinienTyp = Configuration.LineTypeGestrichelt;
                    }
                    tmpAnschlussDrawElements.AddElement(ele);
                }
            }
        }
        #endregion public Methoden

        #region private Methoden
        
        /// <summary>
        /// Prueft die Matten der Verteilung auf Unterschreitung der Mindestabmessung.
        /// </summary>
        private void CheckMindestAbmessung(clsVerteilung verteilung)
        {
            // The flag turns true as soon as any mat is too small and never turns back. An empty
            // mat list leaves it false.
            bool isWarningRequired = false;
            foreach (clsMatte mtte in verteilung.MattenListe)
            {
                if (raltaVia.Utilities.MindestAbmessungsCheck.IsTooSmall(mtte))
                {
                    isWarningRequired = true;
                }
            }

            // Both states are set explicitly, so a warning from an earlier check is cleared once
            // no mat is too small.
            if(isWarningRequired)
            {
                mattenHinweis.SetMindestAbmessungNotification(true);
            }
            else
            {
                mattenHinweis.SetMindestAbmessungNotification(false);
            }
        }
        
        /// <summary>
        /// Neues Projekt anlegen.
        /// </summary>
        /// 
        private void NewProject()
        {
            // Acts only when a comparison copy exists. While it is null the method does nothing
            // and the app is not reset.
            if (ruwaCompareCopy != null) //user hat schon etwas in app verlegt
            {
                // ruwaTec is passed to UpdateObvozoObject before the comparison, so IstGleich sees
                // the state after that update.
                UpdateObvozoObject(ruwaTec);
                if(!ruwaTec.IstGleich(ruwaCompareCopy))
                {
                    //dialog ueben ob er was speichern will.                                               
                    DialogResult dr = MessageBox.Show("Die Zeichnung wurde geändert. Möchten Sie die Änderungen speichern?", 
                                                      Application.ProductName,
                                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // Cancel keeps everything as it is. Yes saves and then resets. No resets
                    // without saving.
                    switch (dr)
                    {
                        case DialogResult.Cancel:
                            //do nothing
                            break;
                        case DialogResult.Yes:
                            SaveRuwaFile();
                            ResetApp();
                            break;
                        case DialogResult.No:
                            ResetApp();
                            break;
                    }
                }
                else //ausser Stiftzuordungen keine Aenderungen, Reset
                {
                    // If nothing differs, the app is reset without asking.
                    ResetApp();
                }
            }
        }
        

        /// <summary>
        /// Der aktuell erzeugte Reihenumriss soll geschlossen werden.
        /// </summary>
        private void PolygonClose()
        {            
            // Widens the stored bounding box by 0.5 on each side before it becomes the search
            // rectangle. The field changes in place: a box of (-0.3,-0.3)-(10.3,4.3) becomes
            // (-0.8,-0.8)-(10.8,4.8), and every further call widens it again.
            eleMinMax.x0 -= 0.5;
            eleMinMax.y0 -= 0.5;
            eleMinMax.x1 += 0.5;
            eleMinMax.y1 += 0.5;
            /* Polygon schließen */
            ((_clsPolygonSuchen)CurrentUmriss.Polygon).SetzeRechteck(eleMinMax.x0, eleMinMax.y0,
                                                           eleMinMax.x1, eleMinMax.y1);
            // If closing fails, the exception leaves the outline's drawing untouched, but the
            // widened eleMinMax and the rectangle already passed in stay as they are.
            bool isSuccess = ((_clsPolygonSuchen)CurrentUmriss.Polygon).PolygonSchliesse();
            
            if(!isSuccess)
            {
                throw new RuwaException("Das Polygon konnte nicht geschlossen werden!");
            }
            /* eigentlich umrisse ueber rechtsklick löschbar und danach neu erzeugen */
            CurrentUmriss.ZeichnungsElemente.ClearElemente();

            /* Ergebnis wandeln */
            CurrentUmriss.ZeichnungsElemente = CurrentUmriss.ErzeugeZeichnung();
            // The preview list refers to the same element collection as the outline, so later
            // changes to one are seen through the other.
            tmpUmrissDrawElements = CurrentUmriss.ZeichnungsElemente;
            // Xa and Ya carry values from the previous element into the next pass, where an arc
            // compares them with its computed point X3, Y3.
            double Xa = 0;
            double Ya = 0;
            
            /* Umriss trennen */
            for (int i = 0; i < CurrentUmriss.AnzahlUmrissElemente; i++)
            {
                UmrissObvozo uel = new UmrissObvozo();
                double X = 0, Y = 0, a = 0, xm = 0, ym = 0;

                // HoleElement fills X, Y, a, xm and ym by ref and returns a type code. Code 1 is
                // handled as a line and code 3 as an arc. Any other code leaves uel with its
                // default values, and it is still added below.
                int tmpulNr = ((_clsPolygonSuchen)CurrentUmriss.Polygon).HoleElement(i, ref X, ref Y, ref a,
                                                                          ref xm, ref ym);
                switch (tmpulNr)
                {
                    case 1: //linie
                        // A line stores only its point. uel.a keeps its default value.
                        uel.x = X;
                        uel.y = Y;
                        Xa = a;
                        Ya = xm;
                        break;
                    case 3: //bogen                            
                        double X1 = 0, Y1 = 0;

                        int richtung = ((_clsPolygonSuchen)CurrentUmriss.Polygon).HoleRichtung(i);

                        /* Bogen in Aus an Punktlage */
                        /* PkteLage */
                        double X3 = 0, Y3 = 0, X4 = 0, Y4 = 0, A = 0;
                        // This first call only computes X3 and Y3 for the comparison with Xa and
                        // Ya. The call that follows writes the first point and the value into
                        // uel.x, uel.y and uel.a. The second point goes into X1, Y1, which are not
                        // read again.
                        calveLio.clsVektor2D.Bogen2Ausbuchtung(X, Y, a, xm, ym, richtung,
                                                               ref X3, ref Y3, ref X4, ref Y4, ref A);
                        if(Xa == X3 && Ya == Y3)
                        {
                            calveLio.clsVektor2D.Bogen2Ausbuchtung(X, Y, a, xm, ym, richtung,
                                                            ref uel.x, ref uel.y,
                                                            ref X1, ref Y1, ref uel.a);   
                        }
                        else
                        {
                            calveLio.clsVektor2D.Bogen2Ausbuchtung(X, Y, a, xm, ym, richtung,
                                                            ref uel.x, ref uel.y,
                                                            ref X1, ref Y1, ref uel.a);                                   
                        }
                        // Remembers this element's values for the arc check of the next element.
                        Xa = a;
                        Ya = xm;
                        break;
                }

                // Every element is added, whatever its type code.
                CurrentUmriss.UmrissElement.AddUmrissElement(uel);
            }

            // The name is "MU", the current outline count and a suffix for the layer; for example,
            // three outlines and UNTEN_Y give "MU3_UY". If MattenLage matches none of the four
            // values, the name stays as it was.
            if (MattenLage == BewehrungsLage.OBEN_X)
            {
                CurrentUmriss.UmrissElement.UmrissName = "MU" + CurrentUmrissListe.Count + "_OX";
            }
            else if (MattenLage == BewehrungsLage.OBEN_Y)
            {
                CurrentUmriss.UmrissElement.UmrissName = "MU" + CurrentUmrissListe.Count + "_OY";
            }
            else if (MattenLage == BewehrungsLage.UNTEN_X)
            {
                CurrentUmriss.UmrissElement.UmrissName = "MU" + CurrentUmrissListe.Count + "_UX";
            }
            else if (MattenLage == BewehrungsLage.UNTEN_Y)
            {
                CurrentUmriss.UmrissElement.UmrissName = "MU" + CurrentUmrissListe.Count + "_UY";
            }
           
            // Leaves outline mode and drops the previous line, so the next outline starts without
            // a link to this one.
            umrissMode = UmrissMode.OFF;
            PrevUmrissLinie = null;         
        }

        /// <summary>
        /// Verteilung einer Reihe in geteilten und ungeteilten Matten, 
        /// also Verteilung einer Reihe, direkt in Breite.
        /// </summary>
        private void EditVerlegungInBreite()
        {
            /* VerlegeDialog */
            VerlegeDlg verlegeDlg = new VerlegeDlg(this);

            /* Init des Dialogs */
            verlegeDlg.Init(currentVerteilung.GetVerlegeBreite(),                                  
                            currentVerteilung.GetAnzahlReihen(), 
                            pmgc.Breite,
                            currentVerteilung.QUeb,
                            currentVerteilung.GetRowBreite(1),
                            currentVerteilung.GetRowBreite(currentVerteilung.GetAnzahlReihen()));

            // The optimisation checkbox is switched on only for mat type index 0. For other types
            // it keeps the state the dialog gives it.
            if (pmgc.SelectedMattenTypIndex.Equals(0))
            {
                verlegeDlg.CB_Optimierung.Enabled = true;
            }

            // Apply can change the layout while the modal dialog is still open. It runs the same
            // DoDialogBreiteResult that OK runs.
            verlegeDlg.Apply += new EventHandler(verlegeBreiteDlg_Apply);
                        
            /* Undo Objekt holen.*/
            TmpVerteilungsMemento memento = GetTmpVerteilungsMemento();
            PolyGridMemento polyMemento = GetPolyGridMemento();
            
            /* Dialogergebnis behandeln */
            switch (verlegeDlg.ShowDialog())
            {
                //apply*******************************
                case DialogResult.OK:
                    // OK applies the dialog values once more and disposes the dialog.
                    DoDialogBreiteResult(verlegeDlg);
                    verlegeDlg.Dispose();
                    break;

                //verwerfen***************************
                case DialogResult.Cancel:
                    // Cancel restores both mementos, takes the width back from pmgc.Breite, clears
                    // the temporary positions and lays the mats out again with those values, so
                    // the view matches the restored state.
                    SetTmpVerteilungsMemento(memento);
                    SetPolyGridMemento(polyMemento);
                    currentMattenElement.Breite = pmgc.Breite;

                    positionierung.ClearTempList();
                    VerlegeMatten(pmgc.BreiteAnfang, currentMattenElement.Breite, currentMattenElement.Laenge,
                                  pmgc.VerlegeWinkel, pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);
                    verlegeDlg.Dispose();
                    break;
            }
            // The grid mode is set whatever the dialog result was: list-mat entry or stock-mat
            // entry, depending on the current mat element.
            if (currentMattenElement.Listenmatte)
            {
                SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);
            }
            else
            {
                SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LAGERMATTE);
            }            
            UpdateMainView();
        }

        /// <summary>
        /// Uebernahme Dialoginformationen.
        /// </summary>
        private void verlegeBreiteDlg_Apply(object sender, EventArgs e)
        {
            // The Apply event is raised by the width dialog, so the sender is cast back to it.
            VerlegeDlg dlg = (VerlegeDlg)sender;

            /* Dialog Ergebniss verarbeiten nach Apply */
            DoDialogBreiteResult(dlg);
            // Resets the grid mode as EditVerlegungInBreite does at its end. The view refresh
            // itself happens inside DoDialogBreiteResult.
            if (currentMattenElement.Listenmatte)
            {
                SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);
            }
            else
            {
                SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LAGERMATTE);
            }
        }
        
        /// <summary>
        /// Behandlung des Ergebnisses zu "EditVerlegungInBreite".
        /// </summary>
        private void DoDialogBreiteResult(VerlegeDlg vDlg)
        {
            // Convert uses the current culture and throws if a text box holds no valid number.
            double newBreite = Convert.ToDouble(vDlg.TB_VerlegeBreite.Text);
            int newAnzahl = Convert.ToInt32(vDlg.TB_AnzahlReihen.Text);
            double newLUeb = Convert.ToDouble(vDlg.TB_Uebergreifung.Text);
            // n rows of width w that overlap by u cover n*w - (n-1)*u. Solving for w gives this
            // formula: width 10, 4 rows and overlap 0.5 give (10+1.5)/4 = 2.875. If the result
            // exceeds GetMaxSpezialMattenBreite, only a message is shown and nothing is changed.
            double maxBreite = (newBreite + (newAnzahl - 1) * newLUeb) / (double)newAnzahl;
            if (maxBreite > GetMaxSpezialMattenBreite())
            {
                MessageBox.Show("Die maximale Mattenbreite von 3.5 m wurde überschritten.");                
            }
            else
            {
                if(vDlg.GleicheMattenBreiten)
                {
                    double newBreite0 = Convert.ToDouble(vDlg.TB_VerlegeBreite.Text);
                    int zahlReihen = Convert.ToInt32(vDlg.TB_AnzahlReihen.Text);
                    // Distribution 5 with an even row count raises the count by one after a
                    // warning, for example 4 to 5. The width check above was done with the count
                    // as entered.
                    if(pmgc.Verteilung.Equals(5) && zahlReihen%2 == 0d)
                    {
                        MessageBox.Show("Eine Verteilung der Matten von der Mitte aus mit gleichen Mattenbreiten \n" +
                                        "ist nur mit einer ungeraden Anzahl von Reihen möglich. \n\n" +
                                        "Die von Ihnen gewählte Reihenanzahl wird um eine Reihe erweitert.", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        zahlReihen++;
                    }
                    // Same formula with the possibly raised count. Width 10, overlap 0.5 and 5
                    // rows give (2+10)/5 = 2.4.
                    double mattenBreite = (Convert.ToDouble(vDlg.TB_Uebergreifung.Text)*
                                          (zahlReihen - 1) + newBreite0)/
                                          (double) zahlReihen;
                                     
                    
                    currentMattenElement.Breite = mattenBreite;
                    // Writes the adjusted count and widths back to the dialog with three decimals,
                    // so the user sees what was applied.
                    vDlg.TB_AnzahlReihen.Text = zahlReihen.ToString();
                    vDlg.TB_Breite_Anfang.Text = mattenBreite.ToString("0.000");
                    vDlg.TB_Breite_Ende.Text = mattenBreite.ToString("0.000");

                    pmgc.QUeb = Convert.ToDouble(vDlg.TB_Uebergreifung.Text);
                    pmgc.AnzahlMattenInBreite = zahlReihen;
                    pmgc.VerlegeBreite = newBreite0;
                    pmgc.BreiteAnfang = mattenBreite;
                    pmgc.BreiteEnde = mattenBreite;
                    pmgc.Breite = mattenBreite;
                    // UpdateGrid runs after all pmgc values are set.
                    pmgc.UpdateGrid();

                    // The temporary positions are cleared before each new layout, so mats from the
                    // previous layout do not remain.
                    positionierung.ClearTempList();
                    VerlegeMatten(pmgc.BreiteAnfang, currentMattenElement.Breite, currentMattenElement.Laenge,
                                  pmgc.VerlegeWinkel, pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);                    
                    UpdateMainView();
                }
                else
                {
                    // The radio buttons choose which value the dialog derives from the others: the
                    // overlap, the first width or the last width. The derived value is stored in
                    // pmgc and written back to its text box with three decimals. These branches do
                    // not change currentMattenElement.Breite.
                    if (vDlg.RB_Uebergreifung.Checked)
                    {
                        // The overlap comes from the dialog's own calculation. The other values
                        // are read from the text boxes.
                        pmgc.QUeb = vDlg.BerechneUebergreifung();
                        pmgc.AnzahlMattenInBreite = Convert.ToInt32(vDlg.TB_AnzahlReihen.Text);
                        pmgc.VerlegeBreite = Convert.ToDouble(vDlg.TB_VerlegeBreite.Text);
                        pmgc.BreiteAnfang = Convert.ToDouble(vDlg.TB_Breite_Anfang.Text);
                        pmgc.BreiteEnde = Convert.ToDouble(vDlg.TB_Breite_Ende.Text);
                        pmgc.UpdateGrid();

                        vDlg.TB_Uebergreifung.Text = pmgc.QUeb.ToString("0.000");

                        positionierung.ClearTempList();
                        VerlegeMatten(pmgc.BreiteAnfang, currentMattenElement.Breite, currentMattenElement.Laenge,                                
                                     pmgc.VerlegeWinkel, pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);                        
                        UpdateMainView();
                    }
                    if (vDlg.RB_Breite_Anfang.Checked)
                    {
                        // The first row width is derived and the others are taken as entered.
                        pmgc.AnzahlMattenInBreite = Convert.ToInt32(vDlg.TB_AnzahlReihen.Text);
                        pmgc.VerlegeBreite = Convert.ToDouble(vDlg.TB_VerlegeBreite.Text);
                        pmgc.QUeb = Convert.ToDouble(vDlg.TB_Uebergreifung.Text);
                        pmgc.BreiteEnde = Convert.ToDouble(vDlg.TB_Breite_Ende.Text);
                        pmgc.BreiteAnfang = vDlg.BerechneBreiteAnfang();
                        pmgc.UpdateGrid();

                        vDlg.TB_Breite_Anfang.Text = pmgc.BreiteAnfang.ToString("0.000");

                        positionierung.ClearTempList();
                        VerlegeMatten(pmgc.BreiteAnfang, currentMattenElement.Breite, currentMattenElement.Laenge,                                      
                                     pmgc.VerlegeWinkel, pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);                        
                        UpdateMainView();
                    }

                    if (vDlg.RB_Breite_Ende.Checked)
                    {
                        // The last row width is derived and the others are taken as entered.
                        pmgc.AnzahlMattenInBreite = Convert.ToInt32(vDlg.TB_AnzahlReihen.Text);
                        pmgc.VerlegeBreite = Convert.ToDouble(vDlg.TB_VerlegeBreite.Text);
                        pmgc.QUeb = Convert.ToDouble(vDlg.TB_Uebergreifung.Text);
                        pmgc.BreiteAnfang = Convert.ToDouble(vDlg.TB_Breite_Anfang.Text);
                        pmgc.BreiteEnde = vDlg.BerechneBreiteEnde();
                        pmgc.UpdateGrid();

                        vDlg.TB_Breite_Ende.Text = pmgc.BreiteEnde.ToString("0.000");

                        positionierung.ClearTempList();
                        VerlegeMatten(pmgc.BreiteAnfang, currentMattenElement.Breite, currentMattenElement.Laenge,                                      
                                     pmgc.VerlegeWinkel, pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);                        
                        UpdateMainView();
                    }
                }
            }
        }
        
        /// <summary>
        /// Event ereilt, wenn im VerteilungReiheDlg der Learn-Button geklickt wird.
        /// </summary>
        private void vrDlg_Apply(object sender, EventArgs e)
        {
            // The Apply event is raised by the row dialog, so the sender is cast back to it.
            VerteilungReiheDlg dlg = (VerteilungReiheDlg)sender;
            DoDialogReiheResult(dlg);
        }
        
        /// <summary>
        /// Behandlung des Ergebnisses zu "EditReihe".
        /// </summary>
        private void DoDialogReiheResult( VerteilungReiheDlg dlg)
        {
            /* Bewehrung von alle Matten auf selectedReihe zwischenspeichern */
            List<GrundBewehrung> grundBewehrungsListe = new List<GrundBewehrung>();
            // Collects the base reinforcement of each mat in the selected row before anything
            // changes, so it can be reapplied after the row is rebuilt.
            foreach (clsMatte matte in selectedReihe.Matten)
            {
                GrundBewehrung gb = matte.GetGrundBewehrung();
                grundBewehrungsListe.Add(gb);
            }

      
            /* Grundbewehrung ist einheitlich und zugeordnet, wenn:
               - alle Listen Einträge einheitlich sind
               - ODER 
               - die Liste leer ist */
            bool hasNullEntries = false;
            // Two flags: is any entry null, and are all entries null. An empty list gives false
            // and true.
            foreach (GrundBewehrung gb in grundBewehrungsListe)
            {
                if (gb == null)
                {
                    hasNullEntries = true;
                }
            }

            bool isAllEntriesNull = true;
            foreach (GrundBewehrung gb in grundBewehrungsListe)
            {
                if (gb != null)
                {
                    isAllEntriesNull = false;
                }
            }

            bool isUniform;
            GrundBewehrung masterBewehrung = null;
            // All null counts as uniform with no master. Some null is not uniform. With none null,
            // each entry is compared with the first through Gleicht, and if all match the first
            // becomes the master. For example, [A, A, null] is not uniform.
            if (hasNullEntries)
            {
                if (isAllEntriesNull)
                {
                    isUniform = true;
                }
                else
                {
                    isUniform = false;
                }
            }
            else
            {
                // Reached only when no entry is null. Reading index 0 needs the row to hold at
                // least one mat.
                GrundBewehrung masterGb = grundBewehrungsListe[0];
                isUniform = true;
                for (int i = 1; i < grundBewehrungsListe.Count; i++ )
                {
                    if (!grundBewehrungsListe[i].Gleicht(masterGb))
                    {
                        isUniform = false;
                        break;
                    }
                }

                if (isUniform)
                {
                    masterBewehrung = masterGb;
                }
            }

            // The warning appears only for mixed reinforcement. The all-null case counts as
            // uniform and goes on silently.
            if ((masterBewehrung == null) && (!isUniform))
            {
                DialogResult dr = MessageBox.Show("Nach dieser Änderung ist die Bewehrung der Matten nicht mehr eindeutig zuordbar." +
                                                  " Die Bewehrungsstäbe werden gelöscht." +
                                                  "\n\n" +
                                                  "Wollen Sie trotzdem fortfahren?",
                                                  "Warnung",
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Warning);
                if (dr == DialogResult.No)
                {
                    // No marks the dialog as cancelled and returns before any mat is changed.
                    dlg.DoDialogCanceled = true;
                    return;
                }
            }

            /* delete all gridded objects because of change of grid orient    */                   
            foreach (clsMatte matte in selectedReihe.Matten)
            {
                // Every list mat in the row loses its elements and its detail display and becomes
                // undefined, even when the count and lengths stay the same. Stock mats are not
                // touched.
                if (matte.ListenMatte)
                {
                    matte.MattenElement.Clear();
                    matte.IsInDetailDarstellung = false;
                    matte.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT;
                    matte.UpdateZeichnungsElemente();
                }
            }

            /* Anzahl der Matten: neue Anzahl in Reihe einfuegen */
            if (selectedReihe.AnzahlMatten != Convert.ToInt32(dlg.TB_AnzahlMatten.Text))
            {
                // Too many mats: the last mat is removed, once per surplus mat, from both the row
                // and the distribution so the two lists stay in step. For example, 5 mats and an
                // entry of 3 remove the last two.
                if (selectedReihe.AnzahlMatten > Convert.ToInt32(dlg.TB_AnzahlMatten.Text))
                {
                    int anzahl = selectedReihe.AnzahlMatten - Convert.ToInt32(dlg.TB_AnzahlMatten.Text);
                    for (int i = 0; i < anzahl; i++)
                    {
                        clsMatte m = selectedReihe.Matten[selectedReihe.Matten.Count - 1];
                        selectedReihe.DeleteMatte(m);
                        CurrentVerteilung.DeleteMatte(m);                        
                    }
                }
                // Too few mats: each new mat is built from the row's current last mat, which after
                // the first addition is the previous copy. For example, 5 mats and an entry of 7
                // add two.
                if (selectedReihe.AnzahlMatten < Convert.ToInt32(dlg.TB_AnzahlMatten.Text))
                {
                    int anzahl = Convert.ToInt32(dlg.TB_AnzahlMatten.Text) -
                                     selectedReihe.AnzahlMatten;
                    for (int i = 0; i < anzahl; i++)
                    {
                        clsMatte m = selectedReihe.Matten[selectedReihe.Matten.Count - 1];
                        clsMatte mNeu = new clsMatte(m);
                        selectedReihe.AddMatte(mNeu);
                        CurrentVerteilung.AddMatte(mNeu);                        
                    }
                }
            }           
                
            /* Längen, Übergreifung, Eckbemassung */
            if (dlg.GleicheMattenLaengen)
            {
                // Equal lengths use the same overlap formula as the width dialog: total 12, 3 mats
                // and overlap 0.6 give (12+1.2)/3 = 4.4 for the first, last and middle length.
                // Only this path passes true to UpdateReihe.
                double gesamtlaenge = Convert.ToDouble(dlg.TB_Gesamtlaenge.Text);
                int anzahl = Convert.ToInt32(dlg.TB_AnzahlMatten.Text);
                double uebergreifung = Convert.ToDouble(dlg.TB_Uebergreifung.Text);
                double mattenLaenge = (gesamtlaenge + (anzahl - 1)*uebergreifung) / (double) anzahl;            
                selectedReihe.Laenge_Anfang = mattenLaenge;
                selectedReihe.Laenge_Ende = mattenLaenge;
                selectedReihe.MattenLaenge = mattenLaenge;
                selectedReihe.Uebergreifung = uebergreifung;
                selectedReihe.UpdateReihe(true);   
            }
            else
            {
                /* gleiche Längen sind noch nicht angehakt */
                if (dlg.RB_Uebergreifung.Checked)
                {
                    // The radio buttons choose which value is derived: the overlap, the first
                    // length or the last length. The others come from the text boxes, and the
                    // derived value is written back with three decimals. MattenLaenge is not set
                    // in these paths.
                    selectedReihe.Laenge_Anfang = Convert.ToDouble(dlg.TB_Laenge_Anfang.Text);
                    selectedReihe.Laenge_Ende = Convert.ToDouble(dlg.TB_Laenge_Ende.Text);
                    selectedReihe.Uebergreifung = dlg.BerechneUebergreifung();
                    selectedReihe.UpdateReihe(false);
                    dlg.TB_Uebergreifung.Text = selectedReihe.Uebergreifung.ToString("0.000");
                }

                if (dlg.RB_Laenge_Anfang.Checked)
                {
                    selectedReihe.Laenge_Anfang = dlg.BerechneLaengeAnfang();
                    selectedReihe.Laenge_Ende = Convert.ToDouble(dlg.TB_Laenge_Ende.Text);                
                    selectedReihe.Uebergreifung = Convert.ToDouble(dlg.TB_Uebergreifung.Text);
                    selectedReihe.UpdateReihe(false);
                    dlg.TB_Laenge_Anfang.Text = selectedReihe.Laenge_Anfang.ToString("0.000");
                }

                if (dlg.RB_Laenge_Ende.Checked)
                {
                    selectedReihe.Laenge_Anfang = Convert.ToDouble(dlg.TB_Laenge_Anfang.Text);
                    selectedReihe.Laenge_Ende = dlg.BerechneLaengeEnde();
                    selectedReihe.Uebergreifung = Convert.ToDouble(dlg.TB_Uebergreifung.Text);
                    selectedReihe.UpdateReihe(false);
                    dlg.TB_Laenge_Ende.Text = selectedReihe.Laenge_Ende.ToString("0.000");
                }
            }

            /* Matten Laenge setzen */
            double maximaleLaenge = 0;
            // Finds the largest MaxLaenge among all mats of the distribution, starting from 0.
            foreach (clsMatte m in CurrentVerteilung.MattenListe)
            {
                double mattenLaenge = m.MaxLaenge;
                if (mattenLaenge > maximaleLaenge)
                {
                    maximaleLaenge = mattenLaenge;
                }
            }

            // If the row's mat length exceeds that maximum, every mat in the distribution gets it
            // as MaxLaenge, so the limit never ends up below the row's length.
            if (selectedReihe.MattenLaenge > maximaleLaenge)
            {
                foreach (clsMatte m in CurrentVerteilung.MattenListe)
                {
                    m.MaxLaenge = selectedReihe.MattenLaenge;
                }
            }

            // With uniform reinforcement, each mat of the row gets its base reinforcement
            // generated again from the master's spacings, diameters and steel grade, using a new
            // generator for each mat.
            if (masterBewehrung != null)
            {
                foreach (clsMatte matte in selectedReihe.Matten)
                {
                    GrundBewehrungsGenerator gbg = new GrundBewehrungsGenerator(MaschinenDaten);
                    gbg.GeneriereGrundbewehrung(matte, masterBewehrung.AbstandQuer, masterBewehrung.DurchmesserQuer,
                                                        masterBewehrung.AbstandLaengs, masterBewehrung.DurchmesserLaengs,
                                                        masterBewehrung.StahlGuete);
                }
            }

            // The positions are recalculated for the rebuilt row before all mat drawings and the
            // view are refreshed.
            foreach (clsMatte matte in selectedReihe.Matten)
            {
                positionierung.SetPosition(matte);
            }

            UpdateAllMattenDrawings();
            UpdateMainView();
        }

        /// <summary>
        /// Erzeugung des Dialogs"AnschlussDlg" fuer die Reihe.
        /// </summary>
        public void EditAnschlussReihe()
        {
            AnschlussMattenVerteilungDlg anschlussDlg = new AnschlussMattenVerteilungDlg(this);
            // The dialog starts from the current connection distribution, and its Apply event
            // rebuilds the layout while the dialog stays open.
            anschlussDlg.Init(CurrentAnschlussVerteilung);            
            anschlussDlg.Apply += new EventHandler(AnschlussDlg_Apply);

            /* Undo Objekt holen. */
            TmpAnschlussMemento memento = GetTmpAnschlussMemento();            

            /* Dialogergebnis behandeln */
            switch (anschlussDlg.ShowDialog())
            {
                case DialogResult.Cancel:
                    // Cancel restores the memento taken before the dialog opened, which undoes
                    // every Apply.
                    SetTmpAnschlussMemento(memento);
                    anschlussDlg.Dispose();
                    break;
                // OK adds nothing itself. Changes take effect only through earlier Apply clicks.
                case DialogResult.OK:
                    //do nothing
                    break;
            }
            UpdateMainView();
        }
        
        /// <summary>
        /// Uebernahme Dialoginformationen.
        /// </summary>
        private void AnschlussDlg_Apply(object sender, EventArgs e)
        {
            AnschlussMattenVerteilungDlg dlg = (AnschlussMattenVerteilungDlg)sender;

            // The radio buttons choose the derived value: the spacing, the start length or the end
            // length. It is stored on the distribution and written back with three decimals. All
            // three text boxes are then copied into amgc, so amgc holds the rounded values; for
            // example, 0.12345 becomes "0.123" and then 0.123.
            if(dlg.RB_Abstand.Checked)
            {
                CurrentAnschlussVerteilung.Abstand = dlg.BerechneAbstand();

                dlg.TB_Abstand.Text = CurrentAnschlussVerteilung.Abstand.ToString("0.000");
                amgc.MattenAbstand = Convert.ToDouble(dlg.TB_Abstand.Text);
                amgc.MattenAnfang = Convert.ToDouble(dlg.TB_Laenge_Anfang.Text);
                amgc.MattenEnde = Convert.ToDouble(dlg.TB_Laenge_Ende.Text);
            }
            if (dlg.RB_Laenge_Anfang.Checked)
            {
                CurrentAnschlussVerteilung.LaengeAnfang = dlg.BerechneLaengeAnfang();

                dlg.TB_Laenge_Anfang.Text = CurrentAnschlussVerteilung.LaengeAnfang.ToString("0.000");
                amgc.MattenAbstand = Convert.ToDouble(dlg.TB_Abstand.Text);
                amgc.MattenAnfang = Convert.ToDouble(dlg.TB_Laenge_Anfang.Text);
                amgc.MattenEnde = Convert.ToDouble(dlg.TB_Laenge_Ende.Text);
            }
            if (dlg.RB_Laenge_Ende.Checked)
            {
                CurrentAnschlussVerteilung.LaengeEnde = dlg.BerechneLaengeEnde();

                dlg.TB_Laenge_Ende.Text = CurrentAnschlussVerteilung.LaengeEnde.ToString("0.000");
                amgc.MattenAbstand = Convert.ToDouble(dlg.TB_Abstand.Text);
                amgc.MattenAnfang = Convert.ToDouble(dlg.TB_Laenge_Anfang.Text);
                amgc.MattenEnde = Convert.ToDouble(dlg.TB_Laenge_Ende.Text);
            }

            amgc.UpdateGrid();
            // The name is read before the call. VerlegeFormMatten puts a new distribution into
            // currentAnschlussVerteilung, and the lengths and spacing reach it only through these
            // text box values, together with amgc.MattenLaenge as the middle length and a diagonal
            // position of 0.
            VerlegeFormMatten(CurrentAnschlussVerteilung.Name, Convert.ToDouble(dlg.TB_Laenge_Anfang.Text),
                              amgc.MattenLaenge, Convert.ToDouble(dlg.TB_Laenge_Ende.Text),
                              Convert.ToDouble(dlg.TB_Abstand.Text), Convert.ToInt32(dlg.TB_AnzahlMatten.Text), 0);
            UpdateMainView();
        }

        /// <summary>
        /// Auf der ArbeitsView werden alle Matten in Detail angezeigt.
        /// </summary>
        private void showAllMattenInDetail()
        {
            foreach (clsVerteilung verteil in CurrentVerteilungsListe)
            {
                foreach (clsMatte matte in verteil.MattenListe)
                {
                    // A mat not yet in detail gets a detail drawing only if it has mat elements.
                    // Mats already in detail are redrawn. Mats with no elements and no detail
                    // display are left as they are.
                    if (matte.IsInDetailDarstellung == false)
                    {
                        /* Einzeichnen der MattenElemente */
                        if (matte.MattenElement.GetAnzahlElemente() > 0)
                        {
                            matte.ZeichnungsElemente = matte.ZeichneDetailDarstellung();
                        }
                    }
                    else
                    {
                        matte.ReDrawMattenElemente();
                    }
                }
            }
            UpdateMainView();
        }

        /// <summary>
        /// Ermittelt die minimal/maximal Koordinaten der Elemente und 
        /// uebergibt die Elemente an die View.
        /// </summary>
        private void SetPlotFlaecheToElemBounds(uscEleView pView, clsElemente pElemente, 
                                               double pRand)
        {
            /* clsToolsElemente und MinMax Init */
            clsToolsElemente tos = new clsToolsElemente();
            // The init result is kept because the view is updated only when it reports no error.
            ResultInitElemente rue = tos.InitElemente(pElemente);

            /* MinMax holen */
            eleMinMax = new DDPoint(double.MaxValue, double.MaxValue, 
                                                   double.MinValue, double.MinValue);
            // The box starts inverted (MaxValue for the minimums, MinValue for the maximums), so
            // any element coordinate found narrows it to the real extent.
            tos.HoleEleMinMax(pElemente, new DMatrix(4),
                                pElemente.StartElement, pElemente.EndeElement,
                                ref eleMinMax.x0, ref eleMinMax.y0,
                                ref eleMinMax.x1, ref eleMinMax.y1);

            // Adds a 0.3 margin on each side and stores the result in the eleMinMax field. For
            // example, elements spanning (0,0)-(10,4) give (-0.3,-0.3)-(10.3,4.3), which
            // PolygonClose later widens further.
            eleMinMax.x0 -= 0.3;
            eleMinMax.y0 -= 0.3;
            eleMinMax.x1 += 0.3;
            eleMinMax.y1 += 0.3;

            /* uscEleView mit Ergebnis fuettern und Absolutanzeige setzen */
            if(rue.InitError == 0)
            {
                // Only an InitError of 0 hands the elements to the view and resets its zoom.
                // Otherwise the view keeps its old content, while eleMinMax has already been
                // overwritten.
                pView.SetElemente(pElemente);
                pView.SetZoomZurueck();
            }  
        }
        
        /// <summary>
        /// Erstellung der einberechneten MattenBounds in den Canvas aufs Grid.
        /// </summary>
        private void SetMattenViewFlaecheToElemBounds(uscEleView pView, clsElemente pElemente, 
                                                   double pRand)
        {
            /* clsToolsElemente und MinMax Init */
            clsToolsElemente tos = new clsToolsElemente();
            // Works like SetPlotFlaecheToElemBounds but keeps the box in a local variable, so the
            // eleMinMax field read by PolygonClose stays unchanged.
            ResultInitElemente rue = tos.InitElemente(pElemente);

            /* MinMax holen */
            DDPoint eleMinMax = new DDPoint(double.MaxValue, double.MaxValue, 
                                                   double.MinValue, double.MinValue);
            tos.HoleEleMinMax(pElemente, new DMatrix(4),
                                pElemente.StartElement, pElemente.EndeElement,
                                ref eleMinMax.x0, ref eleMinMax.y0,
                                ref eleMinMax.x1, ref eleMinMax.y1);

            eleMinMax.x0 -= 0.3;
            eleMinMax.y0 -= 0.3;
            eleMinMax.x1 += 0.3;
            eleMinMax.y1 += 0.3;
            

            /* uscEleView mit Ergebnis fuettern und Absolutanzeige setzen */
            if(rue.InitError == 0)
            {
                // As above, the view receives the elements and resets its zoom only when the init
                // reported no error.
                pView.SetElemente(pElemente);
                pView.SetZoomZurueck();
            }  
        }
        #endregion private Methoden
    }
}
