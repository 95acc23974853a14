/*
 * Draws a vertical cross-section through a wall at a chosen position along its length, appending
 * every line and text to the shared drawing list allDrawElements. DrawVertikalWand is the entry
 * point. It places the wall centre at posX and uses the wall base as y = 0. It adds the
 * dimensioning, the openings and slots hit by the cut, slabs above and below, the wall outline
 * with its closing lines or joints, the title, the concrete cover, the meshes on both faces, any
 * meshes being placed, and the slab connection elements. The helper methods each append horizontal
 * and vertical lines relative to the same centre x. Pens and line types come from the application
 * settings.
 */
using System;

using norreRio;
using alraNor;

namespace valsaNo
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// ws.Lage is the position along the wall where the cut is taken. Openings, slots and
        /// meshes are drawn only when their MinX..MaxX range strictly contains Lage, so an item
        /// whose edge lies exactly on the cut is skipped. The non-short-circuit &amp; evaluates
        /// both comparisons, which only read values.
        /// </summary>
        private void DrawVertikalWand(WandSchnitt pWSchnitt, double posX)
        {
            if (valsaNo.Properties.Settings.Default.ShowCoordSystems == true)
                this.DrawCoordSystemVCut(posX);

            WandSchnitt ws = pWSchnitt;
            double mX = posX;

            DrawWandVerticalSchnittBemassungRechts(ws.Wand, mX, 0.6);

            foreach (WandAussparung wa1 in ws.Wand.WandAussparungen)
            {
                if ((ws.Lage > wa1.MinX) & (ws.Lage < wa1.MaxX))
                    this.DrawWandAussparungVertikal(wa1, mX, ws.Lage);
            }

            foreach (WandSchlitz ws1 in ws.Wand.WandSchlitze)
            {
                if ((ws.Lage > ws1.MinX) & (ws.Lage < ws1.MaxX))
                    this.DrawWandSchlitzVertikal(ws1, mX);
            }

            // Upper slab lines are drawn only for a positive slab thickness. Even then, a
            // DeckenLagerung other than the three listed cases draws no slab at the top.
            if (ws.Wand.DeckenDickeOben > 0)
            {
                if (ws.Wand.DeckenLagerung == DeckenLager.Durchlaufend)
                    DrawDeckeObenVertikalDurchgehend(ws.Wand, mX);
                else if (ws.Wand.DeckenLagerung == DeckenLager.EndLagerVorne)
                    DrawDeckeObenVertikalVorne(ws.Wand, mX);
                else if (ws.Wand.DeckenLagerung == DeckenLager.EndLagerHinten)
                    DrawDeckeObenVertikalHinten(ws.Wand, mX);
            }

            if (ws.Wand.DeckenDickeUnten > 0)
                DrawDeckeUntenVertikal(ws.Wand, mX);

            // Left face line from the base (0) to Hoehe. It is kept as linksLinie so the right
            // face can reuse its endpoints.
            norreRio.clsEleLinie r;
            r = allDrawElements.AddLinie();
            r.x0 = mX - 0.5 * ws.Wand.Dicke;
            r.y0 = 0;
            r.x1 = mX - 0.5 * ws.Wand.Dicke;
            r.y1 = ws.Wand.Hoehe;
            r.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            r.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
            norreRio.clsEleLinie linksLinie = r;
            // The top edge is closed with a solid line only when there is no slab bearing. For any
            // other bearing a construction joint is drawn at height Hoehe instead, independent of
            // DeckenDickeOben.
            if (ws.Wand.DeckenLagerung == DeckenLager.None)
            {
                r = allDrawElements.AddLinie();
                r.x0 = mX - 0.5 * ws.Wand.Dicke;
                r.y0 = ws.Wand.Hoehe;
                r.x1 = mX + 0.5 * ws.Wand.Dicke;
                r.y1 = ws.Wand.Hoehe;
                r.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
                r.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
            }
            else
            {
                DrawArbeitsFugeVSchnitt(ws.Wand, mX, ws.Wand.Hoehe);
            }

            // The right face runs from top to bottom by swapping the left line's endpoints. Left
            // face, top, right face and bottom therefore trace the outline in one direction.
            r = allDrawElements.AddLinie();
            r.x0 = mX + 0.5 * ws.Wand.Dicke;
            r.y0 = linksLinie.y1;
            r.x1 = mX + 0.5 * ws.Wand.Dicke;
            r.y1 = linksLinie.y0;
            r.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            r.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;


            // Unlike the top, the bottom depends only on the lower slab thickness. A positive
            // DeckenDickeUnten draws a joint at y = 0, otherwise a solid closing line across the
            // full wall thickness.
            if (ws.Wand.DeckenDickeUnten > 0)
            {
                DrawArbeitsFugeVSchnitt(ws.Wand, mX, 0);
            }
            else
            {
                r = allDrawElements.AddLinie();
                r.x0 = mX - 0.5 * ws.Wand.Dicke;
                r.y0 = 0;
                r.x1 = mX + 0.5 * ws.Wand.Dicke;
                r.y1 = 0;
                r.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
                r.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
            }


            // Bezeichnung des Schnitts:
            norreRio.clsEleText t;
            // The title sits above the section at yPositionUeberschrift plus twice
            // abst_text_schnitt, centred on mX. The designation appears on both sides, so
            // Bezeichnung "A" gives "Schnitt A - A".
            t = allDrawElements.AddText();
            t.x0 = mX;
            t.y0 = this.yPositionUeberschrift + 2 * this.abst_text_schnitt;
            t.Text = "Schnitt " + ws.Bezeichnung + " - " + ws.Bezeichnung;
            t.Ausrichtung = 1;
            t.Texthoehe = 0.15;
            t.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            t.StiftHintergrund = valsaNo.Properties.Settings.Default.StiftBG;
            t.StiftUmrandung = valsaNo.Properties.Settings.Default.StiftBG;
            t.Unterstrichen = true;

            // Betondeckung
            DrawBetondeckungVCut(ws.Wand, mX);

            // Matten Vorne
            foreach (Matte ma in ws.Wand.MattenVorne)
            {
                // Front meshes are offset to mX - ma.Z, so a positive Z moves the mesh left of the
                // centre. Special meshes without bar data are drawn symbolically. All others are
                // cut at the local position ws.Lage - ma.X: for example, Lage 2.5 and X 1.0 give
                // 1.5.
                if ((ws.Lage > ma.MinX) & (ws.Lage < ma.MaxX))
                {
                    if (ma.MattenArt == MattenArt.SPEZIALMATTE && ma.MattenStaebe.Count <= 0)
                    {
                        DrawMattenLaengsSchnittSymbolisch(ma, mX - ma.Z, ma.Y, ma.XRotation, false, false);
                    }
                    else
                    {
                        DrawMattenLaengsSchnitt(ma, mX - ma.Z, ma.Y, ws.Lage - ma.X, ma.XRotation, false, false);
                    }
                    DrawMattenPositionVorneVS(ma, mX - ma.Z);
                }
            }

            // Matten Hinten
            foreach (Matte ma in ws.Wand.MattenHinten)
            {
                // Rear meshes use the reversed local position ma.X - ws.Lage (with Lage 2.5 and X
                // 1.0 this gives -1.5) and pass true as the first flag, where front meshes pass
                // false.
                if ((ws.Lage > ma.MinX) & (ws.Lage < ma.MaxX))
                {
                    if (ma.MattenArt == MattenArt.SPEZIALMATTE && ma.MattenStaebe.Count <= 0)
                    {
                        DrawMattenLaengsSchnittSymbolisch(ma, mX - ma.Z, ma.Y, ma.XRotation, true, false);
                    }
                    else
                    {
                        DrawMattenLaengsSchnitt(ma, mX - ma.Z, ma.Y, ma.X - ws.Lage, ma.XRotation, true, false);
                    }
                    DrawMattenPositionHintenVS(ma, mX - ma.Z);
                }
            }

            // Meshes still to be placed are previewed only while the placement area is being
            // edited, and without position labels. The selected index of grid column 10 picks the
            // face: 0 uses the front-style arguments, 1 the rear-style ones, and any other index
            // draws nothing.
            if (this.bearbeitungsKnoten == GridStatus.VerlegeBereich)
            {
                foreach (Matte ma in zuVerlegendeMatten)
                {
                    if ((ws.Lage > ma.MinX) & (ws.Lage < ma.MaxX))
                    {
                        if (bereichsGrid.GetSelectedIndex(10) == 0)
                        {
                            if (ma.MattenArt == MattenArt.SPEZIALMATTE && ma.MattenStaebe.Count <= 0)
                            {
                                DrawMattenLaengsSchnittSymbolisch(ma, mX - ma.Z, ma.Y, ma.XRotation, false, false);
                            }
                            else
                            {
                                DrawMattenLaengsSchnitt(ma, mX - ma.Z, ma.Y, ws.Lage - ma.X, ma.XRotation, false, false);
                            }
                        }
                        if (bereichsGrid.GetSelectedIndex(10) == 1)
                        {
                            if (ma.MattenArt == MattenArt.SPEZIALMATTE && ma.MattenStaebe.Count <= 0)
                            {
                                DrawMattenLaengsSchnittSymbolisch(ma, mX - ma.Z, ma.Y, ma.XRotation, true, false);
                            }
                            else
                            {
                                DrawMattenLaengsSchnitt(ma, mX - ma.Z, ma.Y, ma.X - ws.Lage, ma.XRotation, true, false);
                            }
                        }
                    }
                }
            }

            // Connection elements come from projectStatus.CurrentWand rather than ws.Wand. They
            // are drawn without any Lage range check.
            if (this.projectStatus.CurrentWand.DeckenAnschluss != null)
            {
                foreach (Matte ma in this.projectStatus.CurrentWand.DeckenAnschluss.AnschlussElemente)
                {
                    // A ZRotation of exactly 180 sets the first flag to true. Every other rotation
                    // draws with false.
                    if (ma.ZRotation == 180)
                    {
                        DrawMattenQuerSchnitt(ma, mX - ma.Z, ma.Y, ws.Lage, ma.XRotation, true, false);
                    }
                    else
                    {
                        DrawMattenQuerSchnitt(ma, mX - ma.Z, ma.Y, ws.Lage, ma.XRotation, false, false);
                    }
                    DrawMattenEFP(ma, mX - ma.Z, ma.Y);
                    // The label side follows Z: Z <= 0 gets a rear position label, a positive Z a
                    // front one.
                    if (ma.Z <= 0)
                        DrawMattenPositionHintenVS(ma, mX - ma.Z);
                    else
                        DrawMattenPositionVorneVS(ma, mX - ma.Z);
                }
            }

        }

        /// <summary>
        /// Draws the two horizontal lines where the cut crosses an opening's lower and upper edges,
        /// each spanning the full wall thickness. xSchnitt is used only for circular openings.
        /// </summary>
        private void DrawWandAussparungVertikal(WandAussparung wa, double x, double xSchnitt)
        {
            if (wa.AussparungsTyp == WandAussparung.Typ.KREIS)
            {
                // For a circle, Breite is the diameter and the circle spans Y to Y + Breite
                // vertically. b is the cut's distance from the centre, a is half the chord height
                // at the cut, and c is the gap between the circle's extreme and the chord end.
                double zx = wa.MinX + wa.Breite * 0.5;
                double b = zx - xSchnitt;
                double halbeBreite = wa.Breite * 0.5;
                // Worked example: MinX 2.0, Breite 1.0, cut at 2.3. This gives zx 2.5, b -0.2,
                // radius 0.5 and a = sqrt(0.21) ≈ 0.458, so c ≈ 0.042 and the lines lie at Y +
                // 0.042 and Y + 0.958. The cut must lie within the circle's width, because for |b|
                // above the radius Math.Sqrt returns NaN.
                double a = Math.Sqrt(halbeBreite * halbeBreite - b * b);
                double c = halbeBreite - a;
                clsEleLinie li;
                li = allDrawElements.AddLinie();
                li.x0 = x - 0.5 * wa.Wand.Dicke;
                li.y0 = wa.Y + wa.Breite - c;
                li.x1 = x + 0.5 * wa.Wand.Dicke;
                li.y1 = li.y0;
                li.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                li.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

                li = allDrawElements.AddLinie();
                li.x0 = x - 0.5 * wa.Wand.Dicke;
                li.y0 = wa.Y + c;
                li.x1 = x + 0.5 * wa.Wand.Dicke;
                li.y1 = li.y0;
                li.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                li.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
            }
            else
            {
                // Rectangular and other openings draw their top edge at Y + Hoehe and their bottom
                // edge at Y, regardless of where the cut lies.
                clsEleLinie l;
                l = allDrawElements.AddLinie();
                l.x0 = x - 0.5 * wa.Wand.Dicke;
                l.y0 = wa.Y + wa.Hoehe;
                l.x1 = x + 0.5 * wa.Wand.Dicke;
                l.y1 = wa.Y + wa.Hoehe;
                l.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                l.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
                l = allDrawElements.AddLinie();
                l.x0 = x - 0.5 * wa.Wand.Dicke;
                l.y0 = wa.Y;
                l.x1 = x + 0.5 * wa.Wand.Dicke;
                l.y1 = wa.Y;
                l.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                l.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
            }
        }

        /// <summary>
        /// Draws a slot as three lines forming a recess of depth Tiefe: two horizontals at Y and Y
        /// + Hoehe going inward from one face, joined by a vertical at the recess bottom.
        /// </summary>
        private void DrawWandSchlitzVertikal(WandSchlitz ws, double x)
        {
            // An inner slot is cut from the right face (x + half thickness) toward the centre; any
            // other side is cut from the left face. Example: Dicke 0.3, Tiefe 0.05, x 10 gives an
            // inner slot running from 10.15 to 10.10.
            if (ws.Seite == WandSeite.Innen)
            {
                norreRio.clsEleLinie li0 = allDrawElements.AddLinie();
                li0.x0 = x + 0.5 * ws.Wand.Dicke;
                li0.y0 = ws.Y;
                li0.x1 = x + 0.5 * ws.Wand.Dicke - ws.Tiefe;
                li0.y1 = li0.y0;
                li0.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                li0.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
                norreRio.clsEleLinie li1 = allDrawElements.AddLinie();
                li1.x0 = x + 0.5 * ws.Wand.Dicke;
                li1.y0 = ws.Y + ws.Hoehe;
                li1.x1 = x + 0.5 * ws.Wand.Dicke - ws.Tiefe;
                li1.y1 = li1.y0;
                li1.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                li1.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
                norreRio.clsEleLinie li = allDrawElements.AddLinie();
                // The closing line joins the inner ends of the two horizontals, so it always has
                // the same x as the recess bottom.
                li.x0 = li0.x1;
                li.y0 = li0.y1;
                li.x1 = li1.x1;
                li.y1 = li1.y1;
                li.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                li.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
            }
            else
            {
                clsEleLinie li0 = allDrawElements.AddLinie();
                li0.x0 = x - 0.5 * ws.Wand.Dicke;
                li0.y0 = ws.Y;
                li0.x1 = x - 0.5 * ws.Wand.Dicke + ws.Tiefe;
                li0.y1 = li0.y0;
                li0.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                li0.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
                clsEleLinie li1 = allDrawElements.AddLinie();
                li1.x0 = x - 0.5 * ws.Wand.Dicke;
                li1.y0 = ws.Y + ws.Hoehe;
                li1.x1 = x - 0.5 * ws.Wand.Dicke + ws.Tiefe;
                li1.y1 = li1.y0;
                li1.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                li1.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
                norreRio.clsEleLinie li = allDrawElements.AddLinie();
                li.x0 = li0.x1;
                li.y0 = li0.y1;
                li.x1 = li1.x1;
                li.y1 = li1.y1;
                li.Stift = valsaNo.Properties.Settings.Default.StiftWand;
                li.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;
            }
        }

        /// <summary>
        /// Draws a slab resting on the wall top and continuing past both faces. Each side gets a
        /// stub of length abg_wand_ueberstand_schnitt at height Hoehe, and the slab top spans both
        /// stub ends at Hoehe + DeckenDickeOben. Dashed vertical break lines mark both cut ends.
        /// The wall's own top edge is left to the caller.
        /// </summary>
        private void DrawDeckeObenVertikalDurchgehend(Wand w, double x)
        {
            double y;
            // y is how far the dashed break lines overshoot the slab, both below its underside and
            // above its top.
            y = 0.075;
            // Links

            norreRio.clsEleLinie li0 =  allDrawElements.AddLinie();
            li0.x0 = x - 0.5 * w.Dicke;
            li0.y0 = w.Hoehe;
            li0.x1 = x - 0.5 * w.Dicke - abg_wand_ueberstand_schnitt;
            li0.y1 = li0.y0;
            li0.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li0.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li1 = allDrawElements.AddLinie();
            li1.x0 = x + 0.5 * w.Dicke;
            li1.y0 = w.Hoehe;
            li1.x1 = x + 0.5 * w.Dicke + abg_wand_ueberstand_schnitt;
            li1.y1 = li1.y0;
            li1.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li1.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li2 = allDrawElements.AddLinie();
            li2.x0 = li0.x1;
            li2.y0 = w.Hoehe + w.DeckenDickeOben;
            li2.x1 = li1.x1;
            li2.y1 = w.Hoehe + w.DeckenDickeOben;
            li2.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li2.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            // The dashed breaks reuse the stub ends, li0.x1 and li2.x1 (which equals li1.x1). The
            // top line and the breaks therefore stay aligned if the overhang changes.
            norreRio.clsEleLinie li3 = allDrawElements.AddLinie();
            li3.x0 = li0.x1;
            li3.y0 = w.Hoehe - y;
            li3.x1 = li0.x1;
            li3.y1 = w.Hoehe + w.DeckenDickeOben + y;
            li3.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            li3.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeGestrichelt;

            norreRio.clsEleLinie li4 = allDrawElements.AddLinie();
            li4.x0 = li2.x1;
            li4.y0 = w.Hoehe - y;
            li4.x1 = li2.x1;
            li4.y1 = w.Hoehe + w.DeckenDickeOben + y;
            li4.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            li4.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeGestrichelt;

        }

        /// <summary>
        /// A slab that ends at the wall's right face and extends only to the left. The underside
        /// stub is drawn on the left only, and the slab top runs from the right face to the left
        /// stub end.
        /// </summary>
        private void DrawDeckeObenVertikalVorne(Wand w, double x)
        {
            double y;
            y = 0.075;
            // Links
            norreRio.clsEleLinie li0 = allDrawElements.AddLinie();
            li0.x0 = x - 0.5 * w.Dicke;
            li0.y0 = w.Hoehe;
            li0.x1 = x - 0.5 * w.Dicke - abg_wand_ueberstand_schnitt;
            li0.y1 = li0.y0;
            li0.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li0.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li1 = allDrawElements.AddLinie();
            li1.x0 = x + 0.5 * w.Dicke;
            li1.y0 = w.Hoehe + w.DeckenDickeOben;
            li1.x1 = li0.x1;
            li1.y1 = w.Hoehe + w.DeckenDickeOben;
            li1.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li1.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            // The slab's right end is closed by a solid vertical line flush with the right wall
            // face, from Hoehe to the slab top. Only the left end gets a dashed break.
            norreRio.clsEleLinie li2 = allDrawElements.AddLinie();
            li2.x0 = li1.x0;
            li2.y0 = w.Hoehe;
            li2.x1 = li1.x0;
            li2.y1 = w.Hoehe + w.DeckenDickeOben;
            li2.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            li2.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li3 = allDrawElements.AddLinie();
            li3.x0 = li1.x1;
            li3.y0 = w.Hoehe - y;
            li3.x1 = li1.x1;
            li3.y1 = w.Hoehe + w.DeckenDickeOben + y;
            li3.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            li3.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeGestrichelt;
        }

        /// <summary>
        /// Mirror image of DrawDeckeObenVertikalVorne. The slab extends only to the right, is
        /// closed with a solid line flush with the left face, and gets its dashed break on the
        /// right.
        /// </summary>
        private void DrawDeckeObenVertikalHinten(Wand w, double x)
        {
            double y;
            y = 0.075;
            norreRio.clsEleLinie li0 = allDrawElements.AddLinie();
            li0.x0 = x + 0.5 * w.Dicke;
            li0.y0 = w.Hoehe;
            li0.x1 = x + 0.5 * w.Dicke + abg_wand_ueberstand_schnitt;
            li0.y1 = li0.y0;
            li0.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li0.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li1 = allDrawElements.AddLinie();
            li1.x0 = x - 0.5 * w.Dicke;
            li1.y0 = w.Hoehe + w.DeckenDickeOben;
            li1.x1 = li0.x1;
            li1.y1 = w.Hoehe + w.DeckenDickeOben;
            li1.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li1.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li2 = allDrawElements.AddLinie();
            li2.x0 = li1.x0;
            li2.y0 = w.Hoehe;
            li2.x1 = li1.x0;
            li2.y1 = w.Hoehe + w.DeckenDickeOben;
            li2.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            li2.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li3 = allDrawElements.AddLinie();
            li3.x0 = li1.x1;
            li3.y0 = w.Hoehe - y;
            li3.x1 = li1.x1;
            li3.y1 = w.Hoehe + w.DeckenDickeOben + y;
            li3.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            li3.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeGestrichelt;
        }

        /// <summary>
        /// Draws a slab under the wall base, the downward counterpart of
        /// DrawDeckeObenVertikalDurchgehend. Stubs lie at y = 0, the underside at
        /// -DeckenDickeUnten, and dashed breaks run from 0.075 above the base to 0.075 below the
        /// underside.
        /// </summary>
        private void DrawDeckeUntenVertikal(Wand w, double x)
        {
            double y;
            y = 0.075;
            // Links
            norreRio.clsEleLinie li0 = allDrawElements.AddLinie();
            li0.x0 = x - 0.5 * w.Dicke;
            li0.y0 = 0;
            li0.x1 = x - 0.5 * w.Dicke - abg_wand_ueberstand_schnitt;
            li0.y1 = li0.y0;
            li0.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li0.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li1 = allDrawElements.AddLinie();
            li1.x0 = x + 0.5 * w.Dicke;
            li1.y0 = 0;
            li1.x1 = x + 0.5 * w.Dicke + abg_wand_ueberstand_schnitt;
            li1.y1 = li1.y0;
            li1.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li1.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li2 = allDrawElements.AddLinie();
            li2.x0 = li0.x1;
            li2.y0 = -w.DeckenDickeUnten;
            li2.x1 = li1.x1;
            li2.y1 = -w.DeckenDickeUnten;
            li2.Stift = valsaNo.Properties.Settings.Default.StiftWandSchnitt;
            li2.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeDurchgehend;

            norreRio.clsEleLinie li3 = allDrawElements.AddLinie();
            li3.x0 = li0.x1;
            li3.y0 = y;
            li3.x1 = li0.x1;
            li3.y1 = -w.DeckenDickeUnten - y;
            li3.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            li3.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeGestrichelt;

            norreRio.clsEleLinie li4 = allDrawElements.AddLinie();
            li4.x0 = li1.x1;
            li4.y0 = y;
            li4.x1 = li1.x1;
            li4.y1 = -w.DeckenDickeUnten - y;
            li4.Stift = valsaNo.Properties.Settings.Default.StiftWand;
            li4.LinienTyp = valsaNo.Properties.Settings.Default.LineTypeGestrichelt;
        }
    }
}
