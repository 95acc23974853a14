/*
 * Builds the front view ("Ansicht vorne") of one wall as drawing elements added to
 * allDrawElements. DrawAnsicht is the entry point: it calls DrawWandAnsicht for the outline,
 * openings, slots, slabs, mats and connections, then adds dimensions, section arrows, any laying
 * area being edited, an optional coordinate system and, last, a two-line heading. The four
 * wall-side methods share one technique: they collect the edge intervals blocked by openings and
 * draw only the stretches in between. DrawWandAussparungRechteck does the reverse and skips each
 * opening edge that lies on the wall boundary, so shared edges are not drawn twice.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using norreRio;

namespace valsaNo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Draws the complete front view of the given wall. Order matters: the heading is placed
        /// from GetMaxYFromAllDrawElements, so it must be added after every other element of the
        /// view exists, or it could overlap them.
        /// </summary>
        private void DrawAnsicht(alraNor.Wand wand)
        {
            DrawWandAnsicht(wand);
            DrawBemassungAnsicht(wand);
            foreach (alraNor.WandSchnitt wandSchnitt in wand.WandSchnitte)
                DrawSchnittPfeil(wandSchnitt);
            // The laying-area helpers only run while the laying area is being edited and at least
            // one mat is queued in zuVerlegendeMatten. They read the current wall and mat from
            // projectStatus, not from the wand parameter.
            if (bearbeitungsKnoten == GridStatus.VerlegeBereich && zuVerlegendeMatten.Count > 0)
            {
                DrawBereichVonLinie(projectStatus.CurrentWand, projectStatus.CurrentMatte);
                DrawBereichBisLinie(projectStatus.CurrentWand, projectStatus.CurrentMatte);
                DrawMattenBereichInBearbeitung();
            }
            // The coordinate system is skipped for a wall whose length and height are both zero,
            // and whenever the ShowCoordSystems setting is off.
            if (wand != null && ((double)wand.Laenge != 0.0 || (double)wand.Hoehe != 0.0) && Properties.Settings.Default.ShowCoordSystems)
                DrawCoordSystemAnsicht();
            if (wand != null)
            {
                // Stored in the field yPositionUeberschrift, so the heading's height depends on
                // everything drawn so far in this view.
                yPositionUeberschrift = GetMaxYFromAllDrawElements();
                if ((double)wand.Laenge != 0.0 || (double)wand.Hoehe != 0.0)
                {
                    clsEleText e1 = allDrawElements.AddText();
                    e1.x0 = 0.0;
                    // The heading sits two text gaps (abst_text_schnitt) above the highest
                    // element. For example, with a maximum Y of 3.0 and a gap of 0.25 it lands at
                    // 3.5.
                    e1.y0 = yPositionUeberschrift + 2.0 * abst_text_schnitt;
                    e1.Text = "Ansicht vorne";
                    e1.Ausrichtung = 0;
                    e1.Texthoehe = 0.15;
                    e1.Stift = Properties.Settings.Default.StiftWand;
                    e1.StiftHintergrund = Properties.Settings.Default.StiftBG;
                    e1.StiftUmrandung = Properties.Settings.Default.StiftBG;
                    e1.Unterstrichen = true;
                    e1.tag = 1000;
                    clsEleText e2 = allDrawElements.AddText();
                    e2.x0 = 0.0;
                    // The subtitle uses a smaller text height and sits 0.3 below the heading, so
                    // with the numbers above it would be at 3.2.
                    e2.y0 = yPositionUeberschrift + 2.0 * abst_text_schnitt - 0.3;
                    e2.Text = "Längsdraht in Richtung der Wandhöhe";
                    e2.Ausrichtung = 0;
                    e2.Texthoehe = 0.1;
                    e2.Stift = Properties.Settings.Default.StiftWand;
                    e2.StiftHintergrund = Properties.Settings.Default.StiftBG;
                    e2.StiftUmrandung = Properties.Settings.Default.StiftBG;
                    e2.tag = 1000;
                }
            }
        }

        /// <summary>
        /// Adds the wall's own geometry to the drawing in a fixed order. Openings, slots and
        /// adjoining walls come first, then any slabs and the four outline sides, then the front
        /// mats with their overlap dimensions, then mats still being laid, and finally the
        /// connection areas and the slab connection.
        /// </summary>
        private void DrawWandAnsicht(alraNor.Wand wand)
        {
            foreach (alraNor.WandAussparung wandAussparung in wand.WandAussparungen)
                DrawWandAussparung(wandAussparung);
            foreach (alraNor.WandSchlitz wandSchlitz in wand.WandSchlitze)
                DrawWandSchlitz(wandSchlitz);
            foreach (alraNor.AbgehendeWand abgehendeWaende in wand.AbgehendeWaende)
                DrawAbgehendeWand(abgehendeWaende);
            // A slab thickness of zero means there is no slab on that side, so nothing is drawn
            // for it.
            if ((double)wand.DeckenDickeOben != 0.0)
                DrawDeckeOben(wand);
            if ((double)wand.DeckenDickeUnten != 0.0)
                DrawDeckeUnten(wand);
            DrawLinkeWandSeite(wand);
            DrawRechteWandSeite(wand);
            DrawUntereWandSeite(wand);
            DrawObereWandSeite(wand);
            alraNor.Matte previousMatte = null;

            // The list is sorted in place, so the new X order stays on the wall's MattenVorne list
            // after drawing. The sort is needed because overlap dimensions below are only drawn
            // between neighbours in list order.
            wand.MattenVorne.Sort(new alraNor.Utils.SortMattenByXPos());

            foreach (alraNor.Matte mattenVorne in wand.MattenVorne)
            {
                // Bar details are drawn only when ShowDetails is set and the mat actually has
                // bars. The mat itself is drawn in all three branches.
                if (mattenVorne.ShowDetails)
                {
                    if (mattenVorne.MattenStaebe.Count > 0)
                    {
                        DrawMattenDetailsAnsichtVorne(mattenVorne, 0.0, 0.0);
                        DrawMattenInAnsichtVorne(mattenVorne, 0.0, 0.0);
                    }
                    else
                        DrawMattenInAnsichtVorne(mattenVorne, 0.0, 0.0);
                }
                else
                    DrawMattenInAnsichtVorne(mattenVorne, 0.0, 0.0);
                DrawMattenEFP(mattenVorne, (double)mattenVorne.X, (double)mattenVorne.Y);
                // previousMatte is null for the first mat, so a wall with n mats gets n-1 overlap
                // dimensions, one between each X-adjacent pair.
                if (previousMatte != null)
                    DrawUebergreifungBemassung(previousMatte, mattenVorne, 0.0);
                previousMatte = mattenVorne;
            }
            // Mats being laid keep their own overlap chain. matte2 starts null, so no overlap is
            // dimensioned between the last placed mat and the first mat being laid.
            alraNor.Matte matte2 = null;
            if (bearbeitungsKnoten == GridStatus.VerlegeBereich)
            {
                foreach (alraNor.Matte matte3 in zuVerlegendeMatten)
                {
                    // Only queued mats with a non-negative Z are shown in this view. The others
                    // are skipped and do not break the overlap chain.
                    if ((double)matte3.Z >= 0.0)
                    {
                        DrawMattenInAnsichtVorne(matte3, 0.0, 0.0);
                        DrawMattenEFP(matte3, (double)matte3.X, (double)matte3.Y);
                        if (matte2 != null)
                            DrawUebergreifungBemassung(matte2, matte3, 0.0);
                        matte2 = matte3;
                    }
                }
            }

            foreach (alraNor.AnschlussBereich anschlussBereich in wand.WandAnschlussBereiche)
            {
                foreach (alraNor.Anschluesse.Anschluss anschluss in anschlussBereich.Anschluesse)
                {
                    // For a mat connection, the area label is drawn only when that connection has
                    // elements. The call is made once for each such connection in the area.
                    if (anschluss is alraNor.Anschluesse.MattenAnschluss && anschluss.AnschlussElemente.Count > 0)
                        DrawAnschlussText(anschlussBereich);
                    if (anschluss is alraNor.Anschluesse.BewehrungsAnschluss)
                    {
                        DrawBewehrungsAnschlussAnsicht((alraNor.Anschluesse.BewehrungsAnschluss)anschluss);
                        DrawBewehrungsAnschlussTextAnsicht((alraNor.Anschluesse.BewehrungsAnschluss)anschluss);
                    }
                }
            }
            // The slab connection is optional. Without one the method simply ends here.
            if (wand.DeckenAnschluss == null)
                return;
            DrawDeckenAnschluss(wand.DeckenAnschluss);
        }
        /// <summary>
        /// Draws the left wall edge at x = 0 as a run of solid segments, leaving gaps where
        /// openings touch this edge.
        /// </summary>
        private void DrawLinkeWandSeite(alraNor.Wand wand)
        {
            if (wand.AnzahlWandAussparungen > 0)
            {
                ArrayList arrayList = new ArrayList();
                // The list always starts with 0, ends with the wall height and gains two values
                // per touching opening, so its count is even and the loop can step in pairs
                // (start, end). For example, with height 3.0 and one opening from Y 1.0 to 2.0,
                // the sorted list is [0, 1, 2, 3], which gives segments 0–1 and 2–3 with a gap for
                // the opening.
                arrayList.Add((object)0.0);
                foreach (alraNor.WandAussparung wandAussparung in wand.WandAussparungen)
                {
                    // An opening counts as touching the left edge when its MinX is within
                    // TOLERANCE of zero.
                    if ((double)wandAussparung.MinX < TOLERANCE)
                    {
                        arrayList.Add((object)wandAussparung.MinY);
                        arrayList.Add((object)wandAussparung.MaxY);
                    }
                }
                arrayList.Add((object)wand.Hoehe);
                arrayList.Sort();
                for (int index = 0; index < arrayList.Count; index += 2)
                {
                    clsEleLinie clsEleLinie = new clsEleLinie()
                    {
                        x0 = 0.0,
                        y0 = (double)arrayList[index],
                        x1 = 0.0,
                        y1 = (double)arrayList[index + 1],
                        Stift = Properties.Settings.Default.StiftWand,
                        LinienTyp = Properties.Settings.Default.LineTypeDurchgehend,
                        tag = 1000
                    };
                    // Drops zero-length pieces. For example, an opening starting at Y 0 gives the
                    // pair (0, 0), which is not drawn.
                    if (Math.Abs(clsEleLinie.y1 - clsEleLinie.y0) > TOLERANCE)
                        allDrawElements.AddLinie(clsEleLinie);
                }
            }
            else
            {
                // Without any openings, the whole left edge is a single line from 0 to the wall
                // height.
                clsEleLinie clsEleLinie = allDrawElements.AddLinie();
                clsEleLinie.x0 = 0.0;
                clsEleLinie.y0 = 0.0;
                clsEleLinie.x1 = 0.0;
                clsEleLinie.y1 = (double)wand.Hoehe;
                clsEleLinie.Stift = Properties.Settings.Default.StiftWand;
                clsEleLinie.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleLinie.tag = 1000;
            }
        }

        /// <summary>
        /// Mirrors DrawLinkeWandSeite for the right edge at x = Laenge. Openings count as touching
        /// when their MaxX is within TOLERANCE of the wall length.
        /// </summary>
        private void DrawRechteWandSeite(alraNor.Wand wand)
        {
            if (wand.AnzahlWandAussparungen > 0)
            {
                ArrayList arrayList = new ArrayList();
                // Same even-count pairing as on the left side: 0, the (MinY, MaxY) pairs, then the
                // height, sorted and drawn two at a time.
                arrayList.Add((object)0.0);
                foreach (alraNor.WandAussparung wandAussparung in wand.WandAussparungen)
                {
                    if (Math.Abs((double)wandAussparung.MaxX - (double)wand.Laenge) < TOLERANCE)
                    {
                        arrayList.Add((object)wandAussparung.MinY);
                        arrayList.Add((object)wandAussparung.MaxY);
                    }
                }
                arrayList.Add((object)wand.Hoehe);
                arrayList.Sort();
                for (int index = 0; index < arrayList.Count; index += 2)
                {
                    clsEleLinie clsEleLinie = new clsEleLinie()
                    {
                        x0 = (double)wand.Laenge,
                        y0 = (double)arrayList[index],
                        x1 = (double)wand.Laenge,
                        y1 = (double)arrayList[index + 1],
                        Stift = Properties.Settings.Default.StiftWand,
                        LinienTyp = Properties.Settings.Default.LineTypeDurchgehend,
                        tag = 1000
                    };
                    // Skips degenerate segments, which occur when an opening reaches the bottom or
                    // top of the wall.
                    if (Math.Abs(clsEleLinie.y1 - clsEleLinie.y0) > TOLERANCE)
                        allDrawElements.AddLinie(clsEleLinie);
                }
            }
            else
            {
                clsEleLinie clsEleLinie = allDrawElements.AddLinie();
                clsEleLinie.x0 = (double)wand.Laenge;
                clsEleLinie.y0 = (double)wand.Hoehe;
                clsEleLinie.x1 = (double)wand.Laenge;
                clsEleLinie.y1 = 0.0;
                clsEleLinie.Stift = Properties.Settings.Default.StiftWand;
                clsEleLinie.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleLinie.tag = 1000;
            }
        }

        /// <summary>
        /// Draws the bottom edge at y = 0, leaving gaps for openings whose MinY is within TOLERANCE
        /// of zero. Here the intervals run along X, from 0 to the wall length.
        /// </summary>
        private void DrawUntereWandSeite(alraNor.Wand wand)
        {
            if (wand.AnzahlWandAussparungen > 0)
            {
                ArrayList arrayList = new ArrayList();
                // For example, with length 5.0 and a door from X 1.0 to 2.0 at the floor, the
                // sorted list [0, 1, 2, 5] gives segments 0–1 and 2–5.
                arrayList.Add((object)0.0);
                foreach (alraNor.WandAussparung wandAussparung in wand.WandAussparungen)
                {
                    if ((double)wandAussparung.MinY < TOLERANCE)
                    {
                        arrayList.Add((object)wandAussparung.MinX);
                        arrayList.Add((object)wandAussparung.MaxX);
                    }
                }
                arrayList.Add((object)wand.Laenge);
                arrayList.Sort();
                for (int index = 0; index < arrayList.Count; index += 2)
                {
                    clsEleLinie clsEleLinie = new clsEleLinie()
                    {
                        x0 = (double)arrayList[index],
                        y0 = 0.0,
                        x1 = (double)arrayList[index + 1],
                        y1 = 0.0,
                        Stift = Properties.Settings.Default.StiftWand,
                        LinienTyp = Properties.Settings.Default.LineTypeDurchgehend,
                        tag = 1000
                    };
                    if (Math.Abs(clsEleLinie.x1 - clsEleLinie.x0) > TOLERANCE)
                        allDrawElements.AddLinie(clsEleLinie);
                }
            }
            else
            {
                clsEleLinie clsEleLinie = allDrawElements.AddLinie();
                clsEleLinie.x0 = (double)wand.Laenge;
                clsEleLinie.y0 = 0.0;
                clsEleLinie.x1 = 0.0;
                clsEleLinie.y1 = 0.0;
                clsEleLinie.Stift = Properties.Settings.Default.StiftWand;
                clsEleLinie.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleLinie.tag = 1000;
            }
        }

        /// <summary>
        /// Draws the top edge at y = Hoehe, leaving gaps for openings whose MaxY is within
        /// TOLERANCE of the wall height.
        /// </summary>
        private void DrawObereWandSeite(alraNor.Wand wand)
        {
            if (wand.AnzahlWandAussparungen > 0)
            {
                ArrayList arrayList = new ArrayList();
                arrayList.Add((object)0.0);
                foreach (alraNor.WandAussparung wandAussparung in wand.WandAussparungen)
                {
                    if (Math.Abs((double)wandAussparung.MaxY - (double)wand.Hoehe) < TOLERANCE)
                    {
                        arrayList.Add((object)wandAussparung.MinX);
                        arrayList.Add((object)wandAussparung.MaxX);
                    }
                }
                arrayList.Add((object)wand.Laenge);
                arrayList.Sort();
                for (int index = 0; index < arrayList.Count; index += 2)
                {
                    clsEleLinie clsEleLinie = new clsEleLinie()
                    {
                        x0 = (double)arrayList[index],
                        y0 = (double)wand.Hoehe,
                        x1 = (double)arrayList[index + 1],
                        y1 = (double)wand.Hoehe,
                        Stift = Properties.Settings.Default.StiftWand,
                        LinienTyp = Properties.Settings.Default.LineTypeDurchgehend,
                        tag = 1000
                    };
                    if (Math.Abs(clsEleLinie.x1 - clsEleLinie.x0) > TOLERANCE)
                        allDrawElements.AddLinie(clsEleLinie);
                }
            }
            else
            {
                clsEleLinie clsEleLinie = allDrawElements.AddLinie();
                clsEleLinie.x0 = 0.0;
                clsEleLinie.y0 = (double)wand.Hoehe;
                clsEleLinie.x1 = (double)wand.Laenge;
                clsEleLinie.y1 = (double)wand.Hoehe;
                clsEleLinie.Stift = Properties.Settings.Default.StiftWand;
                clsEleLinie.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleLinie.tag = 1000;
            }
        }

        /// <summary>
        /// Draws the upper slab as an outline open at the bottom: up the left side, across the top,
        /// then down the right side. The closing bottom line is the wall's top edge, which
        /// DrawObereWandSeite draws.
        /// </summary>
        private void DrawDeckeOben(alraNor.Wand wand)
        {
            clsEleLinie clsEleLinie1 = allDrawElements.AddLinie();
            clsEleLinie1.x0 = 0.0;
            clsEleLinie1.y0 = (double)wand.Hoehe;
            clsEleLinie1.x1 = 0.0;
            // For example, with height 2.5 and slab thickness 0.2, the slab outline reaches y =
            // 2.7.
            clsEleLinie1.y1 = (double)wand.Hoehe + (double)wand.DeckenDickeOben;
            clsEleLinie1.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie1.tag = 1000;
            clsEleLinie clsEleLinie2 = allDrawElements.AddLinie();
            // Each line starts where the previous one ended, so the three pieces form one
            // connected outline.
            clsEleLinie2.x0 = clsEleLinie1.x1;
            clsEleLinie2.y0 = clsEleLinie1.y1;
            clsEleLinie2.x1 = (double)wand.Laenge;
            clsEleLinie2.y1 = clsEleLinie1.y1;
            clsEleLinie2.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie2.tag = 1000;
            clsEleLinie clsEleLinie3 = allDrawElements.AddLinie();
            clsEleLinie3.x0 = clsEleLinie2.x1;
            clsEleLinie3.y0 = clsEleLinie2.y1;
            clsEleLinie3.x1 = clsEleLinie2.x1;
            clsEleLinie3.y1 = clsEleLinie1.y0;
            clsEleLinie3.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie3.tag = 1000;
        }

        /// <summary>
        /// Draws the lower slab as two horizontal lines below the wall, widened by ueberstand_seite
        /// on each side. Dashed vertical ends then extend num1 past both lines.
        /// </summary>
        private void DrawDeckeUnten(alraNor.Wand wand)
        {
            // The dashed ends stick out by this amount above y = 0 and below the slab's underside.
            double num1 = 0.075;
            clsEleLinie clsEleLinie1 = allDrawElements.AddLinie();
            clsEleLinie1.x0 = -ueberstand_seite;
            clsEleLinie1.y0 = 0.0;
            clsEleLinie1.x1 = (double)wand.Laenge + ueberstand_seite;
            clsEleLinie1.y1 = 0.0;
            clsEleLinie1.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie1.tag = 1000;
            clsEleLinie clsEleLinie2 = allDrawElements.AddLinie();
            clsEleLinie2.x0 = clsEleLinie1.x0;
            // The slab lies below the wall, so its underside is at the negative thickness.
            clsEleLinie2.y0 = -(double)wand.DeckenDickeUnten;
            clsEleLinie2.x1 = clsEleLinie1.x1;
            clsEleLinie2.y1 = -(double)wand.DeckenDickeUnten;
            clsEleLinie2.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie2.tag = 1000;
            clsEleLinie clsEleLinie3 = allDrawElements.AddLinie();
            clsEleLinie3.x0 = clsEleLinie1.x0;
            clsEleLinie3.y0 = num1;
            clsEleLinie3.x1 = clsEleLinie1.x0;
            // For example, with thickness 0.2 the dashed end runs from y = 0.075 down to y =
            // -0.275.
            clsEleLinie3.y1 = -(double)wand.DeckenDickeUnten - num1;
            clsEleLinie3.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie3.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
            clsEleLinie3.tag = 1000;
            clsEleLinie clsEleLinie4 = allDrawElements.AddLinie();
            clsEleLinie4.x0 = clsEleLinie1.x1;
            clsEleLinie4.y0 = num1;
            clsEleLinie4.x1 = clsEleLinie1.x1;
            clsEleLinie4.y1 = -(double)wand.DeckenDickeUnten - num1;
            clsEleLinie4.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie4.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
            clsEleLinie4.tag = 1000;
        }

        /// <summary>
        /// Dispatches on the opening type. Only RECHTECK and KREIS produce any drawing; other types
        /// are silently skipped.
        /// </summary>
        private void DrawWandAussparung(alraNor.WandAussparung wa)
        {
            if (wa.AussparungsTyp == alraNor.WandAussparung.Typ.RECHTECK)
                DrawWandAussparungRechteck(wa);
            if (wa.AussparungsTyp != alraNor.WandAussparung.Typ.KREIS)
                return;
            DrawWandAussparungKreis(wa);
        }

        /// <summary>
        /// Draws an opening's four edges separately. Each edge is left out when it lies on the wall
        /// boundary, because the wall-side methods already leave a gap there and no line belongs on
        /// that stretch.
        /// </summary>
        private void DrawWandAussparungRechteck(alraNor.WandAussparung wa)
        {
            // The left edge is drawn only when the opening starts more than TOLERANCE inside the
            // wall.
            if ((double)wa.X > TOLERANCE)
            {
                clsEleLinie clsEleLinie = allDrawElements.AddLinie();
                clsEleLinie.x0 = (double)wa.X;
                clsEleLinie.y0 = (double)wa.Y;
                clsEleLinie.x1 = clsEleLinie.x0;
                clsEleLinie.y1 = (double)wa.Y + (double)wa.Hoehe;
                clsEleLinie.Stift = Properties.Settings.Default.StiftWand;
                clsEleLinie.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleLinie.tag = 1000;
            }
            // The top edge is omitted when the opening reaches the wall top within TOLERANCE.
            if (Math.Abs((double)wa.MaxY - (double)wa.Wand.Hoehe) > TOLERANCE)
            {
                clsEleLinie clsEleLinie = allDrawElements.AddLinie();
                clsEleLinie.x0 = (double)wa.X;
                clsEleLinie.y0 = (double)wa.Y + (double)wa.Hoehe;
                clsEleLinie.x1 = (double)wa.X + (double)wa.Breite;
                clsEleLinie.y1 = (double)wa.Y + (double)wa.Hoehe;
                clsEleLinie.Stift = Properties.Settings.Default.StiftWand;
                clsEleLinie.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleLinie.tag = 1000;
            }
            // The right edge is omitted when the opening reaches the wall's right end.
            if (Math.Abs((double)wa.MaxX - (double)wa.Wand.Laenge) > TOLERANCE)
            {
                clsEleLinie clsEleLinie = allDrawElements.AddLinie();
                clsEleLinie.x0 = (double)wa.X + (double)wa.Breite;
                clsEleLinie.y0 = (double)wa.Y + (double)wa.Hoehe;
                clsEleLinie.x1 = (double)wa.X + (double)wa.Breite;
                clsEleLinie.y1 = (double)wa.Y;
                clsEleLinie.Stift = Properties.Settings.Default.StiftWand;
                clsEleLinie.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleLinie.tag = 1000;
            }
            // The bottom edge is omitted for openings starting at the floor, such as doors.
            if ((double)wa.Y <= TOLERANCE)
                return;
            clsEleLinie clsEleLinie1 = allDrawElements.AddLinie();
            clsEleLinie1.x0 = (double)wa.X + (double)wa.Breite;
            clsEleLinie1.y0 = (double)wa.Y;
            clsEleLinie1.x1 = (double)wa.X;
            clsEleLinie1.y1 = (double)wa.Y;
            clsEleLinie1.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie1.tag = 1000;
        }

        /// <summary>
        /// Draws a round opening as one circle. Breite is the diameter, and X/Y is the lower-left
        /// corner of its bounding square. For example, Breite 0.4 at (1.0, 0.5) gives centre (1.2,
        /// 0.7) and radius 0.2. Hoehe is not used.
        /// </summary>
        private void DrawWandAussparungKreis(alraNor.WandAussparung wa)
        {
            double num1 = (double)wa.Breite * 0.5;
            clsEleKreis clsEleKreis = allDrawElements.AddKreis();
            clsEleKreis.x0 = (double)wa.X + num1;
            clsEleKreis.y0 = (double)wa.Y + num1;
            clsEleKreis.Radius = num1;
            clsEleKreis.Stift = Properties.Settings.Default.StiftWand;
            clsEleKreis.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleKreis.tag = 1000;
        }

        /// <summary>
        /// Draws a slot as a closed four-line rectangle, dashed when it lies on the inner side and
        /// solid otherwise. It is then labelled with its depth.
        /// </summary>
        private void DrawWandSchlitz(alraNor.WandSchlitz ws)
        {
            clsEleLinie clsEleLinie1 = allDrawElements.AddLinie();
            clsEleLinie1.x0 = (double)ws.X;
            clsEleLinie1.y0 = (double)ws.Y;
            clsEleLinie1.x1 = (double)ws.X;
            clsEleLinie1.y1 = (double)ws.Y + (double)ws.Hoehe;
            clsEleLinie1.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie1.tag = 1000;
            clsEleLinie1.LinienTyp = ws.Seite != alraNor.WandSeite.Innen ? Properties.Settings.Default.LineTypeDurchgehend : Properties.Settings.Default.LineTypeGestrichelt;
            clsEleLinie clsEleLinie2 = allDrawElements.AddLinie();
            clsEleLinie2.x0 = (double)ws.X;
            clsEleLinie2.y0 = (double)ws.Y + (double)ws.Hoehe;
            clsEleLinie2.x1 = (double)ws.X + (double)ws.Breite;
            clsEleLinie2.y1 = (double)ws.Y + (double)ws.Hoehe;
            clsEleLinie2.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie2.tag = 1000;
            clsEleLinie2.LinienTyp = ws.Seite != alraNor.WandSeite.Innen ? Properties.Settings.Default.LineTypeDurchgehend : Properties.Settings.Default.LineTypeGestrichelt;
            clsEleLinie clsEleLinie3 = allDrawElements.AddLinie();
            clsEleLinie3.x0 = (double)ws.X + (double)ws.Breite;
            clsEleLinie3.y0 = (double)ws.Y + (double)ws.Hoehe;
            clsEleLinie3.x1 = (double)ws.X + (double)ws.Breite;
            clsEleLinie3.y1 = (double)ws.Y;
            clsEleLinie3.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie3.tag = 1000;
            clsEleLinie3.LinienTyp = ws.Seite != alraNor.WandSeite.Innen ? Properties.Settings.Default.LineTypeDurchgehend : Properties.Settings.Default.LineTypeGestrichelt;
            clsEleLinie clsEleLinie4 = allDrawElements.AddLinie();
            clsEleLinie4.x0 = (double)ws.X + (double)ws.Breite;
            clsEleLinie4.y0 = (double)ws.Y;
            clsEleLinie4.x1 = (double)ws.X;
            clsEleLinie4.y1 = (double)ws.Y;
            clsEleLinie4.Stift = Properties.Settings.Default.StiftWand;
            clsEleLinie4.tag = 1000;
            clsEleLinie4.LinienTyp = ws.Seite != alraNor.WandSeite.Innen ? Properties.Settings.Default.LineTypeDurchgehend : Properties.Settings.Default.LineTypeGestrichelt;
            // The depth label is added only when the slot has a real width and height. A
            // degenerate slot still gets its four lines.
            if ((double)ws.Hoehe <= TOLERANCE || (double)ws.Breite <= TOLERANCE)
                return;
            clsEleText clsEleText = allDrawElements.AddText();
            // The depth is printed with two decimals, for example a Tiefe of 0.05 prints as "t =
            // 0.05m".
            clsEleText.Text = "t = " + ws.Tiefe.ToString("0.00") + "m";
            clsEleText.Texthoehe = 0.04;
            // The label is anchored just inside the slot's top-left corner, offset 0.02 right and
            // 0.02 down.
            clsEleText.x0 = ws.X + 0.02;
            clsEleText.y0 = ws.Y + ws.Hoehe - 0.02;
            // Wide slots get horizontal text. Tall or square slots get text rotated by -90 degrees
            // so it runs down along the slot.
            if ((double)ws.Breite > (double)ws.Hoehe)
            {
                clsEleText.Ausrichtung = 6;
                clsEleText.Winkel = 0.0;
            }
            else
            {
                clsEleText.Ausrichtung = 0;
                clsEleText.Winkel = -90.0;
            }
            clsEleText.Stift = Properties.Settings.Default.StiftWand;
            clsEleText.StiftHintergrund = Properties.Settings.Default.StiftBG;
            clsEleText.StiftUmrandung = Properties.Settings.Default.StiftBG;
            clsEleText.tag = 1000;
        }
    }
}
