/*
 * Builds the horizontal wall-section drawing by appending line and text elements to
 * allDrawElements, styled with pens and line types from Settings.Default. DrawHorizontalWand is
 * the main path for a cut at wall height ws.Lage centred on drawing coordinate y. It draws the
 * wall outline, splitting the faces where branching walls meet, then branching-wall stubs,
 * openings, front and rear mats, mats still being laid, overlap dimensions between neighbouring
 * mats, and connection mats and rebar. DrawAnschlussTextVonHinten separately labels the mats of a
 * connection area, with x mirrored along the wall length for the rear view. The code reads form
 * state (bearbeitungsKnoten, zuVerlegendeMatten, bereichsGrid, projectStatus) and sorts each
 * wall's mat lists in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;


using norreRio;
using alraNor;
using alraNor.Anschluesse;
using alraNor.Utils;
using valsaNo.Properties;

namespace valsaNo
{
    /// <summary>
    /// Summary description for Form1.Drawing.
    /// </summary>
    public partial class Form1 : Form
    {
        #region Anschlussbereich: Wand, Folie, Schnitthoehe

        /// <summary>
        /// For every MattenAnschluss in the area, writes one rotated label group per laid mat: its
        /// position, an optional "*" marker, its count and name, and any non-unit factors. The
        /// groups are spread side by side around the middle of the area's Von–Bis range. Each x is
        /// taken as Wand.Laenge minus the front-view x, so the labels read correctly from behind; y
        /// is measured from the wall's mid-height.
        /// </summary>
        private void DrawAnschlussTextVonHinten(AnschlussBereich ab, double y)
        {
            foreach (Anschluss anschluss in ab.Anschluesse)
            {
                if (anschluss is MattenAnschluss)
                {
                    MattenAnschluss matAnschluss = (MattenAnschluss)anschluss;

                    // These sizes are in drawing centimetres: 0.02 is the gap between groups, 0.07
                    // the text height and 0.05 the vertical offset of the texts from mid-height.
                    double abstMattenInCM = 0.02;
                    double tHoeheInCM = 0.07;
                    double yMattenTextOffsetInCM = 0.05;

                    int anzMatten = matAnschluss.VerlegteElemente.Count;
                    // This is the width the groups occupy, with a step of 1.8 text heights between
                    // neighbours. For 3 mats it is 0.07 * 1.8 * 2 = 0.252, and half of it is
                    // subtracted below so the row starts left of the centre.
                    double MarkiereRechts = tHoeheInCM * 1.8 * (anzMatten - 1);

                    int index = 0;
                    // Enumerates the keys of VerlegteElemente, so each mat gets one group in the
                    // collection's key order, and index counts up from 0.
                    foreach (Matte matte in matAnschluss.VerlegteElemente.Keys)
                    {
                        double xMitte = ab.Von + (ab.Bis - ab.Von) * 0.5;
                        // Example with 3 mats, xMitte 2.0 and Laenge 5.0. Index 0 lands at 5.0 -
                        // (2.0 - 0.126) = 3.126, index 1 at 5.0 - 2.146 = 2.854, and index 2 at
                        // 2.708. The step per index is 0.126 + 0.02 = 0.146.
                        double xVonRechts = ab.Wand.Laenge - (xMitte - MarkiereRechts * 0.5 + (tHoeheInCM * 1.8 + abstMattenInCM) * index);

                        // The count can be fractional. Because it is formatted with "0.0" below,
                        // 2.5 prints as "2.5", or as "2,5" under a culture whose decimal separator
                        // is a comma.
                        double anzMattenDezimal = matAnschluss.GetDecimalAnzahlMattenAtIndex(matte);

                        string strMatName = matte.Bezeichnung;
                        string strPosNr = matte.PositionsNummer.ToString();

                        // A non-empty PositionsBezeichnung replaces the numeric PositionsNummer.
                        // This same condition also adds the "*" marker further down.
                        if (matte.PositionsBezeichnung != "")
                            strPosNr = matte.PositionsBezeichnung;

                        // Ausgabe Position rechts oben -> vertikal
                        clsEleText eleTextPosNr = this.allDrawElements.AddText();
                        eleTextPosNr.x0 = xVonRechts;
                        // The position text sits just below mid-height (minus 0.05) and is rotated
                        // 90 degrees, while the count text sits just above it (plus 0.05), so the
                        // two meet at mid-height.
                        eleTextPosNr.y0 = y + ab.Wand.Hoehe * 0.5 - yMattenTextOffsetInCM;
                        eleTextPosNr.Text = strPosNr;
                        eleTextPosNr.Ausrichtung = 5;
                        eleTextPosNr.Texthoehe = tHoeheInCM;
                        eleTextPosNr.Winkel = 90;
                        eleTextPosNr.Freigestellt = true;
                        eleTextPosNr.Stift = Settings.Default.StiftLagermatte;
                        eleTextPosNr.StiftHintergrund = Settings.Default.StiftBG;
                        eleTextPosNr.StiftUmrandung = Settings.Default.StiftLagermatte;

                        if (matte.PositionsBezeichnung != "")
                        {
                            // Markierung als Alternativposition (*) rechts vor der Positionsnummer
                            double posNrTextLaenge = Form1.RechneFontLaenge(eleTextPosNr.Text, eleTextPosNr.Text.Length, eleTextPosNr.Texthoehe, eleTextPosNr.Breitenfaktor, "Arial", 400, 0);  // wichtig fuer das naechste Element
                            clsEleText eleTextPosSign = this.allDrawElements.AddText();
                            eleTextPosSign.x0 = xVonRechts;
                            // The "*" is pushed further down by the measured length of the
                            // position text plus one more 0.05 gap, so it follows the rotated
                            // position text without overlapping it. The length comes from
                            // RechneFontLaenge with Arial at weight 400, using the text's own
                            // height and width factor.
                            eleTextPosSign.y0 = y + ab.Wand.Hoehe * 0.5 - yMattenTextOffsetInCM - posNrTextLaenge - yMattenTextOffsetInCM;
                            eleTextPosSign.Text = "*";
                            eleTextPosSign.Ausrichtung = 5;
                            eleTextPosSign.Texthoehe = tHoeheInCM;
                            eleTextPosSign.Winkel = 90;
                            eleTextPosSign.Freigestellt = false;
                            eleTextPosSign.Stift = Settings.Default.StiftLagermatte;
                            eleTextPosSign.StiftHintergrund = Settings.Default.StiftBG;
                            eleTextPosSign.StiftUmrandung = Settings.Default.StiftLagermatte;
                            eleTextPosSign.Folie = Form1.HILFSELEMENT_FOLIE;
                        }


                        // horizontal mit Anzahl
                        clsEleText eleTextAnz = this.allDrawElements.AddText();
                        eleTextAnz.x0 = xVonRechts;
                        eleTextAnz.y0 = y + ab.Wand.Hoehe * 0.5 + yMattenTextOffsetInCM;
                        // Example: a decimal count of 2.5 for a mat whose Bezeichnung is N gives
                        // "2.5 x N".
                        eleTextAnz.Text = anzMattenDezimal.ToString("0.0") + " x " + strMatName;
                        eleTextAnz.Ausrichtung = 3;
                        eleTextAnz.Texthoehe = tHoeheInCM;
                        eleTextAnz.Winkel = 90;
                        eleTextAnz.Freigestellt = true;
                        eleTextAnz.Stift = Settings.Default.StiftLagermatte;
                        eleTextAnz.StiftHintergrund = Settings.Default.StiftBG;
                        eleTextAnz.StiftUmrandung = Settings.Default.StiftBG;

                        // The factor line appears only when either factor differs from exactly 1.
                        // It prints as "(BauteilFaktor x Verlegefaktor)" using each value's
                        // default ToString.
                        if ((matte.Wand.BauteilFaktor != 1) || (matte.Verlegefaktor != 1))
                        {
                            // horizontal mit Faktoren darunter
                            clsEleText eleTextFaktor = this.allDrawElements.AddText();
                            // The factor text is moved by one count-text height in x, so it runs
                            // beside the rotated count text. Its size comes from
                            // MattenFaktorenTextSize rather than the fixed 0.07.
                            eleTextFaktor.x0 = xVonRechts + eleTextAnz.Texthoehe;
                            eleTextFaktor.y0 = y + ab.Wand.Hoehe * 0.5 + yMattenTextOffsetInCM;
                            eleTextFaktor.Text = "(" + matte.Wand.BauteilFaktor.ToString() + " x " + matte.Verlegefaktor.ToString() + ")";
                            eleTextFaktor.Ausrichtung = 6;
                            eleTextFaktor.Texthoehe = Settings.Default.MattenFaktorenTextSize;
                            eleTextFaktor.Winkel = 90;
                            eleTextFaktor.Freigestellt = true;
                            eleTextFaktor.Stift = Settings.Default.StiftLagermatte;
                            eleTextFaktor.StiftHintergrund = Settings.Default.StiftBG;
                            eleTextFaktor.StiftUmrandung = Settings.Default.StiftBG;
                            eleTextFaktor.Folie = Form1.HILFSELEMENT_FOLIE;
                        }

                        ++index;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the section at height ws.Lage, with the wall's mid-plane on drawing coordinate y
        /// and its faces at y ± Dicke/2. Openings, slots, mats being laid and the overlap
        /// dimensions are included only when the cut height lies strictly between their MinY and
        /// MaxY. A cut exactly on such a limit leaves the item out.
        /// </summary>
        private void DrawHorizontalWand(WandSchnitt ws, double y)
        {
            if (Settings.Default.ShowCoordSystems)
                this.DrawCoordSystemHCut(y);

            if (ws.Wand.ZeigeHinteransicht)
                DrawAnsichtPfeil(ws.Wand, y);

            this.DrawWandSchnittBemassungRechts(ws.Wand, y, 0.6);

            foreach (AbgehendeWand aw in ws.Wand.AbgehendeWaende)
            {
                DrawAbgehendeWandHorizontal(aw, y);
            }

            foreach (WandAussparung wa in ws.Wand.WandAussparungen)
            {
                // Only openings that the cut passes through are drawn. Lage is passed on because a
                // circular opening's width depends on where the cut meets it.
                if (ws.Lage > wa.MinY && ws.Lage < wa.MaxY)
                    DrawWandAussparungHorizontal(wa, y, ws.Lage);
            }

            foreach (WandSchlitz wa in ws.Wand.WandSchlitze)
            {
                if (ws.Lage > wa.MinY && ws.Lage < wa.MaxY)
                    DrawWandSchnlitzHorizontal(wa, y);
            }

            // Rechte -> Details machen die Zerlegung der Waende schwierig, ausserdem sieht es besser aus:
            clsEleLinie ewr = this.allDrawElements.AddLinie();
            // The two end lines close the outline at x = 0 and x = Laenge across the full
            // thickness. The faces themselves are drawn by the two helpers below.
            ewr.x0 = 0;
            ewr.y0 = y + 0.5 * ws.Wand.Dicke;
            ewr.x1 = 0;
            ewr.y1 = y - 0.5 * ws.Wand.Dicke;
            ewr.Stift = Settings.Default.StiftWand;
            ewr.LinienTyp = Settings.Default.LineTypeDurchgehend;

            clsEleLinie ewl = this.allDrawElements.AddLinie();
            ewl.x0 = ws.Wand.Laenge;
            ewl.y0 = y - 0.5 * ws.Wand.Dicke;
            ewl.x1 = ws.Wand.Laenge;
            ewl.y1 = y + 0.5 * ws.Wand.Dicke;
            ewl.Stift = Settings.Default.StiftWand;
            ewl.LinienTyp = Settings.Default.LineTypeDurchgehend;

            DrawWandLinieOben(ws.Wand, y);
            DrawWandLinieUnten(ws.Wand, y);

            DrawBetondeckungHCut(ws.Wand, y);

            clsEleText tex = this.allDrawElements.AddText();
            tex.x0 = 0;
            // The title "Schnitt <Bezeichnung> - <Bezeichnung>" is placed above the outer face, 3
            // * abst_text_schnitt clear of it, in 0.15-high underlined text.
            tex.y0 = y + 0.5 * ws.Wand.Dicke + 3 * this.abst_text_schnitt;
            tex.Text = "Schnitt " + ws.Bezeichnung + " - " + ws.Bezeichnung;
            tex.Ausrichtung = 0;
            tex.Texthoehe = 0.15;
            tex.Stift = Settings.Default.StiftWand;
            tex.StiftHintergrund = Settings.Default.StiftBG;
            tex.StiftUmrandung = Settings.Default.StiftBG;
            tex.Unterstrichen = true;

            // A SPEZIALMATTE with no MattenStaebe has no bars to cut, so it gets the symbolic
            // cross-section instead. Every other mat is cut at ws.Lage - matte.Y, which is the cut
            // height relative to the mat.
            foreach (Matte matte in ws.Wand.MattenVorne)
            {
                if (matte.MattenArt == MattenArt.SPEZIALMATTE &&
                matte.MattenStaebe.Count <= 0)
                    this.DrawMattenQuerschnittSymbolisch(matte, matte.X, y - matte.Z, matte.YRotation, false, false);
                else
                    this.DrawMattenQuerSchnitt(matte, matte.X, y - matte.Z, ws.Lage - matte.Y, matte.YRotation, false, false);

                this.DrawMattenPositionVorneHS(matte, y - matte.Z);
                this.DrawMattenEFPInHCut(matte, y);
            }

            // Rear mats follow the same choice as front mats. The only difference is the rear
            // position label.
            foreach (Matte matte in ws.Wand.MattenHinten)
            {
                if (matte.MattenArt == MattenArt.SPEZIALMATTE &&
                matte.MattenStaebe.Count <= 0)
                    this.DrawMattenQuerschnittSymbolisch(matte, matte.X, y - matte.Z, matte.YRotation, false, false);
                else
                    this.DrawMattenQuerSchnitt(matte, matte.X, y - matte.Z, ws.Lage - matte.Y, matte.YRotation, false, false);

                this.DrawMattenPositionHintenHS(matte, y - matte.Z);
                this.DrawMattenEFPInHCut(matte, y);
            }

            // In the VerlegeBereich state, the mats still being laid are drawn too. They appear
            // only when bereichsGrid.GetSelectedIndex(10) is 0 or 1; any other value draws none of
            // them. Both branches currently draw the same cross-section.
            if (this.bearbeitungsKnoten == GridStatus.VerlegeBereich)
            {
                foreach (Matte matte in this.zuVerlegendeMatten)
                {
                    if (ws.Lage > matte.MinY && ws.Lage < matte.MaxY)
                    {
                        if (bereichsGrid.GetSelectedIndex(10) == 0)
                        {
                            if (matte.MattenArt == MattenArt.SPEZIALMATTE &&
                             matte.MattenStaebe.Count <= 0)
                                this.DrawMattenQuerschnittSymbolisch(matte, matte.X, y - matte.Z, matte.YRotation, false, false);
                            else
                                this.DrawMattenQuerSchnitt(matte, matte.X, y - matte.Z, ws.Lage - matte.Y, matte.YRotation, false, false);
                        }

                        if (bereichsGrid.GetSelectedIndex(10) == 1)
                        {
                            if (matte.MattenArt == MattenArt.SPEZIALMATTE &&
                             matte.MattenStaebe.Count <= 0)
                                this.DrawMattenQuerschnittSymbolisch(matte, matte.X, y - matte.Z, matte.YRotation, false, false);
                            else
                                this.DrawMattenQuerSchnitt(matte, matte.X, y - matte.Z, ws.Lage - matte.Y, matte.YRotation, false, false);
                        }
                    }
                }
            }

            {
                // Ausgabe Verlegerichtung und Ueberlappungsbemassung Matten vorne 
                Matte aMatte = null;

                // Sorting MattenVorne in place changes the wall's own list order, and that order
                // persists after this method. Because of the sort, neighbours in the list are
                // neighbours along x.
                ws.Wand.MattenVorne.Sort(new SortMattenByXPos());
                foreach (Matte matte in ws.Wand.MattenVorne)
                {
                    if (ws.Lage > matte.MinY && ws.Lage < matte.MaxY)
                    {
                        // aMatte holds the previous mat that the cut passes through. Mats outside
                        // the cut height are skipped without resetting it. So for mats A, B and C
                        // where only B misses the cut, one dimension is drawn between A and C.
                        if (aMatte != null)
                        {
                            this.DrawUebergreifungBemassungHCutVorne(aMatte, matte, y - matte.Z);
                        }
                        aMatte = matte;
                    }
                }

                // Ausgabe Verlegerichtung und Ueberlappungsbemassung Matten hinten
                aMatte = null;

                // Rear mats are sorted by x in place as well, so neighbouring entries are neighbours along x.
                ws.Wand.MattenHinten.Sort(new SortMattenByXPos());
                foreach (Matte matte in ws.Wand.MattenHinten)
                {
                    if (ws.Lage > matte.MinY && ws.Lage < matte.MaxY)
                    {
                        if (aMatte != null)
                        {
                            this.DrawUebergreifungBemassungHCutHinten(aMatte, matte, y - matte.Z);
                        }
                        aMatte = matte;
                    }
                }

                // Ausgabe Verlegerichtung und Ueberlappungsbemassung Matten vorne im Verlegebereich
                aMatte = null;
                // zuVerlegendeMatten is not sorted here, so the overlap dimensions pair mats in
                // list order.
                if (this.bearbeitungsKnoten == GridStatus.VerlegeBereich)
                {
                    foreach (Matte matte in this.zuVerlegendeMatten)
                    {
                        if (ws.Lage > matte.MinY && ws.Lage < matte.MaxY)
                        {
                            if (aMatte != null)
                            {
                                // The selected index picks the front or the rear overlap dimension
                                // for every pair, using the same 0/1 values as the drawing branch
                                // above.
                                if (bereichsGrid.GetSelectedIndex(10) == 0)
                                    this.DrawUebergreifungBemassungHCutVorne(aMatte, matte, y - matte.Z);

                                if (bereichsGrid.GetSelectedIndex(10) == 1)
                                    this.DrawUebergreifungBemassungHCutHinten(aMatte, matte, y - matte.Z);
                            }
                            aMatte = matte;
                        }
                    }
                }
            }


            // Connection mats are drawn for every connection area of the wall, whatever the cut
            // height.
            foreach (AnschlussBereich ab in ws.Wand.WandAnschlussBereiche)
            {
                foreach (Anschluss a in ab.Anschluesse)
                {
                    if (a is MattenAnschluss)
                    {
                        // AnschlussElemente is cast to List<object>, and each entry is cast to
                        // Matte by the foreach. An entry that is not a Matte throws
                        // InvalidCastException.
                        foreach (Matte matte in (List<object>)a.AnschlussElemente)
                        {
                            // A mat with XRotation of exactly 180 passes true as the fifth
                            // argument. Every other rotation passes false.
                            if (matte.XRotation == 180)
                            {
                                if (matte.MattenArt == MattenArt.SPEZIALMATTE &&
                                 matte.MattenStaebe.Count <= 0)
                                    this.DrawMattenQuerschnittSymbolisch(matte, matte.X, y - matte.Z, matte.YRotation, true, false);
                                else
                                    this.DrawMattenQuerSchnitt(matte, matte.X, y - matte.Z, ws.Lage - matte.Y, matte.YRotation, true, false);
                            }
                            else
                            {
                                if (matte.MattenArt == MattenArt.SPEZIALMATTE &&
                                 matte.MattenStaebe.Count <= 0)
                                    this.DrawMattenQuerschnittSymbolisch(matte, matte.X, y - matte.Z, matte.YRotation, false, false);
                                else
                                    this.DrawMattenQuerSchnitt(matte, matte.X, y - matte.Z, ws.Lage - matte.Y, matte.YRotation, false, false);
                            }

                            this.DrawMattenEFPInHCut(matte, y);
                            this.DrawAnschlussPositionHS(matte, y);
                        }
                    }
                }
            }

            // In the Anschluss state, the current connection area from projectStatus is drawn on
            // top of the section.
            if (this.bearbeitungsKnoten == GridStatus.Anschluss)
            {
                this.DrawAnschlussBereich(projectStatus.CurrentAnschlussBereich, y);
            }

            // BewehrungsAnschluss entries get both a horizontal drawing and its text. Other
            // connection types are skipped in this loop.
            foreach (AnschlussBereich ab in ws.Wand.WandAnschlussBereiche)
            {
                foreach (Anschluss a in ab.Anschluesse)
                {
                    if (a is BewehrungsAnschluss)
                    {
                        this.DrawBewehrungsAnschlussHorizontal((BewehrungsAnschluss)a, y);
                        this.DrawBewehrungsAnschlussTextHorizontal((BewehrungsAnschluss)a, y);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the outer face at y + Dicke/2 as segments that leave gaps where Aussen branching
        /// walls join. Example: Laenge 5 with a branch at Lage 2 and Dicke 0.3 gives breakpoints
        /// [0, 2, 2.3, 5] and segments 0–2 and 2.3–5.
        /// </summary>
        private void DrawWandLinieOben(Wand wand, double y)
        {
            if (wand.AnzahlAbgehendeWaende > 0)
            {
                // The list always holds 0, Laenge and two values per Aussen branch, so its count
                // is even. Stepping by 2 therefore pairs each segment start with its end.
                ArrayList ay = new ArrayList();
                ay.Add(0.0);
                foreach (AbgehendeWand aw in wand.AbgehendeWaende)
                {
                    if (aw.Seite == WandSeite.Aussen)
                    {
                        ay.Add(aw.Lage);
                        ay.Add(aw.Lage + aw.Dicke);
                    }
                }
                ay.Add(wand.Laenge);
                // The ArrayList holds boxed doubles, so Sort orders them numerically. A wall that
                // has branches but none on the Aussen side yields [0, Laenge], which is one full
                // line.
                ay.Sort();

                for (int i = 0; i < ay.Count; i = i + 2)
                {
                    // Each segment is built unattached and added only if it is longer than
                    // TOLERANCE. For example, a branch at Lage 0 gives a 0–0 pair that is dropped.
                    clsEleLinie ele = new clsEleLinie();
                    ele.x0 = (double)ay[i];
                    ele.y0 = y + 0.5 * wand.Dicke;
                    ele.x1 = (double)ay[i + 1];
                    ele.y1 = y + 0.5 * wand.Dicke;
                    ele.Stift = Settings.Default.StiftWand;
                    ele.LinienTyp = Settings.Default.LineTypeDurchgehend;

                    // keine Nullmasslinie ausgeben
                    if (Math.Abs(ele.x1 - ele.x0) > TOLERANCE)
                        this.allDrawElements.AddLinie(ele);
                }
            }
            else
            {
                // Without branching walls, the whole face is one line from 0 to Laenge, created
                // directly through the collection.
                clsEleLinie e = this.allDrawElements.AddLinie();
                e.x0 = 0;
                e.y0 = y + 0.5 * wand.Dicke;
                e.x1 = wand.Laenge;
                e.y1 = y + 0.5 * wand.Dicke;
                e.Stift = Settings.Default.StiftWand;
                e.LinienTyp = Settings.Default.LineTypeDurchgehend;
            }
        }

        /// <summary>
        /// Mirrors DrawWandLinieOben for the inner face at y - Dicke/2, leaving gaps only where
        /// Innen branches join.
        /// </summary>
        private void DrawWandLinieUnten(Wand wand, double y)
        {
            if (wand.AnzahlAbgehendeWaende > 0)
            {
                ArrayList ay = new ArrayList();
                ay.Add(0.0);
                foreach (AbgehendeWand aw in wand.AbgehendeWaende)
                {
                    // Only Innen branches split this face. The Aussen ones are handled by the top
                    // line.
                    if (aw.Seite == WandSeite.Innen)
                    {
                        ay.Add(aw.Lage);
                        ay.Add(aw.Lage + aw.Dicke);
                    }
                }
                ay.Add(wand.Laenge);
                ay.Sort();
                for (int i = 0; i < ay.Count; i = i + 2)
                {
                    clsEleLinie ele = new clsEleLinie();
                    ele.x0 = (double)ay[i];
                    ele.y0 = y - 0.5 * wand.Dicke;
                    ele.x1 = (double)ay[i + 1];
                    ele.y1 = y - 0.5 * wand.Dicke;
                    ele.Stift = Settings.Default.StiftWand;
                    ele.LinienTyp = Settings.Default.LineTypeDurchgehend;

                    // keine Nullmasslinie ausgeben
                    if (Math.Abs(ele.x1 - ele.x0) > TOLERANCE)
                        this.allDrawElements.AddLinie(ele);
                }
            }
            else
            {
                clsEleLinie e = this.allDrawElements.AddLinie();
                e.x0 = 0;
                e.y0 = y - 0.5 * wand.Dicke;
                e.x1 = wand.Laenge;
                e.y1 = y - 0.5 * wand.Dicke;
                e.Stift = Settings.Default.StiftWand;
                e.LinienTyp = Settings.Default.LineTypeDurchgehend;
            }
        }

        /// <summary>
        /// Draws a branching wall as two stubs rising from the host wall's face, followed by a
        /// dashed cross line at their tips. Aussen branches go above the section and every other
        /// side goes below it, each by abg_wand_ueberstand_schnitt.
        /// </summary>
        private void DrawAbgehendeWandHorizontal(AbgehendeWand aw, double y)
        {
            // The dashed cross line overhangs each stub by this 0.075 on both sides.
            double bogen = 0.075;
            if (aw.Seite == WandSeite.Aussen)
            {
                // letztes Segment links
                clsEleLinie le = this.allDrawElements.AddLinie();
                le.x0 = aw.Lage;
                le.y0 = y + 0.5 * aw.Wand.Dicke;
                le.x1 = aw.Lage;
                le.y1 = y + 0.5 * aw.Wand.Dicke + this.abg_wand_ueberstand_schnitt;
                le.Stift = Settings.Default.StiftWand;
                le.LinienTyp = Settings.Default.LineTypeDurchgehend;

                // letztes Segment rechts
                clsEleLinie re = this.allDrawElements.AddLinie();
                re.x0 = aw.Lage + aw.Dicke;
                re.y0 = y + 0.5 * aw.Wand.Dicke;
                re.x1 = aw.Lage + aw.Dicke;
                re.y1 = y + 0.5 * aw.Wand.Dicke + this.abg_wand_ueberstand_schnitt;
                re.Stift = Settings.Default.StiftWand;
                re.LinienTyp = Settings.Default.LineTypeDurchgehend;

                // Linie oben
                clsEleLinie o = this.allDrawElements.AddLinie();
                // The cross line runs at the stub tips, from Lage - 0.075 to Lage + Dicke + 0.075.
                o.x0 = le.x0 - bogen;
                o.y0 = le.y1;
                o.x1 = re.x0 + bogen;
                o.y1 = le.y1;
                o.Stift = Settings.Default.StiftWand;
                o.LinienTyp = Settings.Default.LineTypeGestrichelt;

                // Arbeitsfuge
                if (aw.HasArbeitsFuge)
                    this.DrawArbeitsFuge(aw, y + 0.5 * aw.Wand.Dicke);

            }
            else // hinten
            {
                // letztes Segment links
                clsEleLinie le = this.allDrawElements.AddLinie();
                // This is the same construction mirrored downward from the inner face. The working
                // joint is drawn at y - Dicke/2.
                le.x0 = aw.Lage;
                le.y0 = y - 0.5 * aw.Wand.Dicke;
                le.x1 = aw.Lage;
                le.y1 = y - 0.5 * aw.Wand.Dicke - this.abg_wand_ueberstand_schnitt;
                le.Stift = Settings.Default.StiftWand;
                le.LinienTyp = Settings.Default.LineTypeDurchgehend;

                // letztes Segment rechts
                clsEleLinie re = this.allDrawElements.AddLinie();
                re.x0 = aw.Lage + aw.Dicke;
                re.y0 = y - 0.5 * aw.Wand.Dicke;
                re.x1 = aw.Lage + aw.Dicke;
                re.y1 = y - 0.5 * aw.Wand.Dicke - this.abg_wand_ueberstand_schnitt;
                re.Stift = Settings.Default.StiftWand;
                re.LinienTyp = Settings.Default.LineTypeDurchgehend;

                // Linie unten
                clsEleLinie o = this.allDrawElements.AddLinie();
                o.x0 = le.x0 - bogen;
                o.y0 = le.y1;
                o.x1 = re.x0 + bogen;
                o.y1 = le.y1;
                o.Stift = Settings.Default.StiftWand;
                o.LinienTyp = Settings.Default.LineTypeGestrichelt;

                // Arbeitsfuge
                if (aw.HasArbeitsFuge)
                    this.DrawArbeitsFuge(aw, y - 0.5 * aw.Wand.Dicke);

            }
        }

        /// <summary>
        /// Draws the two side edges of an opening as full-thickness lines. ySchnitt is the cut
        /// height, and the caller ensures it lies strictly between the opening's MinY and MaxY.
        /// </summary>
        private void DrawWandAussparungHorizontal(WandAussparung wa, double y, double ySchnitt)
        {
            if (wa.AussparungsTyp == WandAussparung.Typ.KREIS)
            {
                // The value stored in radius is the height of the circle's centre, MinY +
                // Breite/2. z is the cut's distance from that centre.
                double radius = wa.MinY + wa.Breite * 0.5;

                double z = radius - ySchnitt;
                double r = wa.Breite * 0.5;
                // x is half the chord at the cut. If the cut were farther than r from the centre,
                // Math.Sqrt would return NaN, so this relies on the caller's height filter.
                double x = Math.Sqrt(r * r - z * z);

                // dx insets both edges from the bounding square. Example: Breite 0.4, MinY 1.0 and
                // cut 1.1 give centre 1.2, z = -0.1 and x = sqrt(0.04 - 0.01) ≈ 0.173. That makes
                // dx ≈ 0.027, so the edges fall at X + 0.027 and X + 0.373.
                double dx = r - x;

                clsEleLinie le = this.allDrawElements.AddLinie();
                le.x0 = wa.X + dx;
                le.y0 = y + 0.5 * wa.Wand.Dicke;
                le.x1 = wa.X + dx;
                le.y1 = y - 0.5 * wa.Wand.Dicke;
                le.Stift = Settings.Default.StiftWand;
                le.LinienTyp = Settings.Default.LineTypeDurchgehend;

                clsEleLinie ri = this.allDrawElements.AddLinie();
                ri.x0 = wa.X + wa.Breite - dx;
                ri.y0 = y + 0.5 * wa.Wand.Dicke;
                ri.x1 = wa.X + wa.Breite - dx;
                ri.y1 = y - 0.5 * wa.Wand.Dicke;
                ri.Stift = Settings.Default.StiftWand;
                ri.LinienTyp = Settings.Default.LineTypeDurchgehend;
            }
            else // Rechteck
            {
                // A rectangular opening has the same width at every height, so its edges are
                // simply at X and X + Breite.
                clsEleLinie l = this.allDrawElements.AddLinie();
                l.x0 = wa.X;
                l.y0 = y + 0.5 * wa.Wand.Dicke;
                l.x1 = wa.X;
                l.y1 = y - 0.5 * wa.Wand.Dicke;
                l.Stift = Settings.Default.StiftWand;
                l.LinienTyp = Settings.Default.LineTypeDurchgehend;

                clsEleLinie r = this.allDrawElements.AddLinie();
                r.x0 = wa.X + wa.Breite;
                r.y0 = y + 0.5 * wa.Wand.Dicke;
                r.x1 = wa.X + wa.Breite;
                r.y1 = y - 0.5 * wa.Wand.Dicke;
                r.Stift = Settings.Default.StiftWand;
                r.LinienTyp = Settings.Default.LineTypeDurchgehend;
            }
        }

        #endregion


    }
}
