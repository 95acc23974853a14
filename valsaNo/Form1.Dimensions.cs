/*
 * Draws dimension chains and helper lines for wall views, openings, mat overlaps and sections.
 * Each method is a private member of the partial Form1 and uses its shared state: TOLERANCE,
 * ueberstand_seite, abg_wand_ueberstand_schnitt, the mat dimension styles, bvgc and the
 * allDrawElements list. Most methods build MassLinie objects from a start point, an end point and
 * a dimension-line point p, then pass them to DrawMassLinie. The HCut methods and the Bereich
 * lines instead add text and line elements straight to allDrawElements. The opening chains run
 * from 0 to the wall's length or height, and the bool first decides where their definition points
 * sit.
 */
using isbBemassung;
using norreRio;
using alraNor;
using alraNor.Utils;

namespace valsaNo
{
    public partial class Form1
    {
        /** Temp Ansicht vorne Bemassung aller abgehenden Wände rechts an der Hauptwand **/
        private void DrawAbgehendeWaendeBemassung(Wand w, double abstand)
        {
            // Builds one horizontal chain along the wall's lower edge: 0 to the first wall, then
            // each branching wall's thickness and the gap to the next, then the rest up to
            // w.Laenge. Example: Laenge 5, walls at Lage 1 (Dicke 0.2) and Lage 3 (Dicke 0.25)
            // give the segments 0–1, 1–1.2, 1.2–3, 3–3.25 and 3.25–5.
            var abw = w.AbgehendeWaende;
            // The chain below only works if Lage rises from one entry to the next, because each
            // segment starts where the previous one ended.
            abw.Sort(new SortAbgehendeWandByLage());

            // The reference line is the underside of the lower slab. Each dimension line is placed
            // abstand below it, at afY - abstand.
            double afY = -w.DeckenDickeUnten;
            Point3D StartP = new Point3D(0.0, afY);
            // abw[0] is read before the loop, so the method needs at least one branching wall.
            Point3D EndP = new Point3D(abw[0].Lage, afY);
            Point3D p = new Point3D(abw[0].Lage, afY - abstand);

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            // A branching wall that starts at x = 0 leaves a first segment shorter than TOLERANCE,
            // and that segment is skipped.
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            for (int i = 0; i < w.AnzahlAbgehendeWaende; i++)
            {
                // StartP.x here equals Lage of wall i, so this segment spans exactly its
                // thickness. It is drawn without the tolerance check.
                StartP = EndP;
                EndP = new Point3D(StartP.x + abw[i].Dicke, afY);
                p = new Point3D(StartP.x + abw[i].Dicke, afY - abstand);

                m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
                DrawMassLinie(m);

                // The gap segment is only drawn between two walls. After the last wall the closing
                // segment below takes over.
                if (i < w.AnzahlAbgehendeWaende - 1)
                {
                    StartP = EndP;
                    EndP = new Point3D(abw[i + 1].Lage, afY);
                    p = new Point3D(abw[i + 1].Lage, afY - abstand);

                    m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
                    DrawMassLinie(m);
                }
            }

            // This closing segment runs from the end of the last wall to the wall end. It is
            // dropped when the last wall ends flush with Laenge.
            StartP = EndP;
            EndP = new Point3D(w.Laenge, afY);
            p = new Point3D(w.Laenge, afY - abstand);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }

        /** Schlitz Unten **/
        private void DrawWandSchlitzBemassungUnten(WandSchlitz ws, double abstand, bool first)
        {
            // Dimensions a slot along the lower edge in three segments: 0 to X, the slot width,
            // and X + Breite to Laenge. For the first chain, the inner points lie on the slab edge
            // afY. For later chains they lie DIMDLI short of the dimension line. Example: afY =
            // -0.2, abstand = 0.5, DIMDLI = 0.1 puts EndP at y -0.6 and p at y -0.7.
            double afY = -ws.Wand.DeckenDickeUnten;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            // The start point stays on the reference line in both cases. Only the point at X
            // moves, and that changes how far its extension line reaches.
            if (first == true)
            {
                StartP = new Point3D(0.0, afY);
                EndP = new Point3D(ws.X, afY);
                p = new Point3D(ws.X, afY - abstand);
            }
            else
            {
                StartP = new Point3D(0.0, afY);
                EndP = new Point3D(ws.X, afY - abstand + DimensionStyle.DIMDLI);
                p = new Point3D(ws.X, afY - abstand);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            // A slot at x = 0 makes this first segment shorter than TOLERANCE, so it is skipped.
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            if (first == true)
            {
                StartP = EndP;
                EndP = new Point3D(ws.X + ws.Breite, afY);
                p = new Point3D(ws.X + ws.Breite, afY - abstand);
            }
            else if (ws.X > TOLERANCE)
            {
                StartP = EndP;
                EndP = new Point3D(ws.X + ws.Breite, afY - abstand + DimensionStyle.DIMDLI);
                p = new Point3D(ws.X + ws.Breite, afY - abstand);
            }
            else
            {
                // This runs when X is within TOLERANCE of 0. Adding abstand - DIMDLI moves the
                // offset point back to afY, so the width segment starts on the reference line.
                // With the values above, -0.6 + 0.5 - 0.1 = -0.2.
                EndP.y = EndP.y + abstand - DimensionStyle.DIMDLI; ;
                StartP = EndP;
                EndP = new Point3D(ws.X + ws.Breite, afY - abstand + DimensionStyle.DIMDLI);
                p = new Point3D(ws.X + ws.Breite, afY - abstand);
            }

            // The width segment is always drawn, even for a very narrow slot.
            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);

            // The last segment ends back on the reference line at Laenge and is skipped if the
            // slot reaches the wall end.
            StartP = EndP;
            EndP = new Point3D(ws.Wand.Laenge, afY);
            p = new Point3D(ws.Wand.Laenge, afY - abstand);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }

        /** Schlitz Oben **/
        private void DrawWandSchlitzBemassungOben(WandSchlitz ws, double abstand, bool first)
        {
            // Mirrors the lower variant above the wall. The reference line is the top of the upper
            // slab, Hoehe + DeckenDickeOben, and every offset is added instead of subtracted.
            double afY = ws.Wand.Hoehe + ws.Wand.DeckenDickeOben;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            if (first == true)
            {
                StartP = new Point3D(0.0, afY);
                EndP = new Point3D(ws.X, afY);
                p = new Point3D(ws.X, afY + abstand);
            }
            else
            {
                StartP = new Point3D(0.0, afY);
                // For non-first chains the point sits DIMDLI below the dimension line at afY +
                // abstand.
                EndP = new Point3D(ws.X, afY + abstand - DimensionStyle.DIMDLI);
                p = new Point3D(ws.X, afY + abstand);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            if (first == true)
            {
                StartP = EndP;
                EndP = new Point3D(ws.X + ws.Breite, afY);
                p = new Point3D(ws.X + ws.Breite, afY + abstand);
            }
            else if (ws.X > TOLERANCE)
            {
                StartP = EndP;
                EndP = new Point3D(ws.X + ws.Breite, afY + abstand - DimensionStyle.DIMDLI);
                p = new Point3D(ws.X + ws.Breite, afY + abstand);
            }
            else
            {
                // When X is about 0, subtracting abstand - DIMDLI returns the point to afY, so the
                // width segment starts on the slab edge.
                EndP.y = EndP.y - abstand + DimensionStyle.DIMDLI; ;
                StartP = EndP;
                EndP = new Point3D(ws.X + ws.Breite, afY + abstand - DimensionStyle.DIMDLI);
                p = new Point3D(ws.X + ws.Breite, afY + abstand);
            }
            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);

            StartP = EndP;
            EndP = new Point3D(ws.Wand.Laenge, afY);
            p = new Point3D(ws.Wand.Laenge, afY + abstand);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }

        /** Schlitz Links **/
        private void DrawWandSchlitzBemassungLinks(WandSchlitz ws, double abstand, bool first)
        {
            // Vertical counterpart on the left side. The reference line is at x =
            // -ueberstand_seite and the dimension line lies abstand further left. The chain runs 0
            // to Y, then Y + Hoehe, then up to the wall height.
            double afX = -ueberstand_seite;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            if (first == true)
            {
                StartP = new Point3D(afX, 0.0);
                EndP = new Point3D(afX, ws.Y);
                p = new Point3D(afX -  abstand, ws.Y);
            }
            else
            {
                StartP = new Point3D(afX, 0.0);
                // For non-first chains the definition point sits DIMDLI to the right of the
                // dimension line, not on the reference line.
                EndP = new Point3D(afX - abstand + DimensionStyle.DIMDLI, ws.Y);
                p = new Point3D(afX - abstand, ws.Y);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            if (first == true)
            {
                StartP = EndP;
                EndP = new Point3D(afX, ws.Y + ws.Hoehe);
                p = new Point3D(afX - abstand, ws.Y + ws.Hoehe);
            }
            else if (ws.Y > TOLERANCE)
            {
                StartP = EndP;
                EndP = new Point3D(afX - abstand + DimensionStyle.DIMDLI, ws.Y + ws.Hoehe);
                p = new Point3D(afX - abstand, ws.Y + ws.Hoehe);
            }
            else
            {
                // When Y is within TOLERANCE of 0, adding abstand - DIMDLI puts x back at afX, so
                // the height segment starts on the reference line.
                EndP.x = EndP.x + abstand - DimensionStyle.DIMDLI; ;
                StartP = EndP;
                EndP = new Point3D(afX - abstand + DimensionStyle.DIMDLI, ws.Y + ws.Hoehe);
                p = new Point3D(afX - abstand, ws.Y + ws.Hoehe);
            }

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);

            StartP = EndP;
            // The closing segment ends at the wall's Hoehe on the reference line and is skipped if
            // the slot reaches the top.
            EndP = new Point3D(afX, ws.Wand.Hoehe);
            p = new Point3D(afX - abstand, ws.Wand.Hoehe);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }

        /** Schlitz Rechts **/
        private void DrawWandSchlitzBemassungRechts(WandSchlitz ws, double abstand, bool first)
        {
            // Right-side mirror of the left variant. The reference line is at Laenge +
            // ueberstand_seite and the dimension line lies abstand further right.
            double afX = ws.Wand.Laenge + ueberstand_seite;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            if (first == true)
            {
                StartP = new Point3D(afX, 0.0);
                EndP = new Point3D(afX, ws.Y);
                p = new Point3D(afX + abstand, ws.Y);
            }
            else
            {
                StartP = new Point3D(afX, 0.0);
                EndP = new Point3D(afX + abstand - DimensionStyle.DIMDLI, ws.Y);
                p = new Point3D(afX + abstand, ws.Y);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            if (first == true)
            {
                StartP = EndP;
                EndP = new Point3D(afX, ws.Y + ws.Hoehe);
                p = new Point3D(afX + abstand, ws.Y + ws.Hoehe);
            }
            else if (ws.Y > TOLERANCE)
            {
                StartP = EndP;
                EndP = new Point3D(afX + abstand - DimensionStyle.DIMDLI, ws.Y + ws.Hoehe);
                p = new Point3D(afX + abstand, ws.Y + ws.Hoehe);
            }
            else
            {
                // For a slot starting at y ≈ 0, subtracting abstand - DIMDLI moves the point back
                // to afX.
                EndP.x = EndP.x - abstand + DimensionStyle.DIMDLI; ;
                StartP = EndP;
                EndP = new Point3D(afX + abstand - DimensionStyle.DIMDLI, ws.Y + ws.Hoehe);
                p = new Point3D(afX + abstand, ws.Y + ws.Hoehe);
            }
            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);

            StartP = EndP;
            EndP = new Point3D(afX, ws.Wand.Hoehe);
            p = new Point3D(afX + abstand, ws.Wand.Hoehe);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }

        /** Aussparung Unten **/
        private void DrawWandAussparungBemassungUnten(WandAussparung wa, double abstand, bool first)
        {

            // Same three-segment chain along the lower slab edge as for slots, here for an opening
            // using X and Breite. The rules for first and for X near 0 are the same.
            double afY = -wa.Wand.DeckenDickeUnten;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            if (first == true)
            {
                StartP = new Point3D(0.0, afY);
                EndP = new Point3D(wa.X, afY);
                p = new Point3D(wa.X, afY - abstand);
            }
            else
            {
                StartP = new Point3D(0.0, afY);
                EndP = new Point3D(wa.X, afY - abstand + DimensionStyle.DIMDLI);
                p = new Point3D(wa.X, afY - abstand);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            if (first == true)
            {
                StartP = EndP;
                EndP = new Point3D(wa.X + wa.Breite, afY);
                p = new Point3D(wa.X + wa.Breite, afY - abstand);
            }
            else if (wa.X > TOLERANCE)
            {
                StartP = EndP;
                EndP = new Point3D(wa.X + wa.Breite, afY - abstand + DimensionStyle.DIMDLI);
                p = new Point3D(wa.X + wa.Breite, afY - abstand);
            }
            else
            {
                // When X is about 0, the end point is moved back to afY so the width segment
                // starts on the slab edge.
                EndP.y = EndP.y + abstand - DimensionStyle.DIMDLI; ;
                StartP = EndP;
                EndP = new Point3D(wa.X + wa.Breite, afY - abstand + DimensionStyle.DIMDLI);
                p = new Point3D(wa.X + wa.Breite, afY - abstand);
            }
            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);

            StartP = EndP;
            EndP = new Point3D(wa.Wand.Laenge, afY);
            p = new Point3D(wa.Wand.Laenge, afY - abstand);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }

        /** Aussparung Oben **/
        private void DrawWandAussparungBemassungOben(WandAussparung wa, double abstand, bool first)
        {
            // Opening chain along the top of the upper slab. It is built like the lower one, with
            // offsets added above afY.
            double afY = wa.Wand.Hoehe + wa.Wand.DeckenDickeOben;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            if (first == true)
            {
                StartP = new Point3D(0.0, afY);
                EndP = new Point3D(wa.X, afY);
                p = new Point3D(wa.X, afY + abstand);
            }
            else
            {
                StartP = new Point3D(0.0, afY);
                EndP = new Point3D(wa.X, afY + abstand - DimensionStyle.DIMDLI);
                p = new Point3D(wa.X, afY + abstand);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            if (first == true)
            {
                StartP = EndP;
                EndP = new Point3D(wa.X + wa.Breite, afY);
                p = new Point3D(wa.X + wa.Breite, afY + abstand);
            }
            else if (wa.X > TOLERANCE)
            {
                StartP = EndP;
                EndP = new Point3D(wa.X + wa.Breite, afY + abstand - DimensionStyle.DIMDLI);
                p = new Point3D(wa.X + wa.Breite, afY + abstand);
            }
            else
            {
                // When X is about 0, the point returns to afY, mirroring the lower case.
                EndP.y = EndP.y - abstand + DimensionStyle.DIMDLI; ;
                StartP = EndP;
                EndP = new Point3D(wa.X + wa.Breite, afY + abstand - DimensionStyle.DIMDLI);
                p = new Point3D(wa.X + wa.Breite, afY + abstand);
            }
            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);

            StartP = EndP;
            EndP = new Point3D(wa.Wand.Laenge, afY);
            p = new Point3D(wa.Wand.Laenge, afY + abstand);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }

        /** Aussparung Links **/
        private void DrawWandAussparungBemassungLinks(WandAussparung wa, double abstand, bool first)
        {
            // Vertical opening chain on the left at x = -ueberstand_seite, running 0 to Y, then Y
            // + breite, then the wall height.
            double afX = -ueberstand_seite;
            double breite = 0;
            // The vertical extent is Breite for the RECHTECK type and Hoehe for every other type.
            if (wa.AussparungsTyp == WandAussparung.Typ.RECHTECK) breite = wa.Breite;
            else breite = wa.Hoehe;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            if (first == true)
            {
                StartP = new Point3D(afX, 0.0);
                EndP = new Point3D(afX, wa.Y);
                p = new Point3D(afX - abstand, wa.Y);
            }
            else
            {
                StartP = new Point3D(afX, 0.0);
                EndP = new Point3D(afX - abstand + DimensionStyle.DIMDLI, wa.Y);
                p = new Point3D(afX - abstand, wa.Y);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            if (first == true)
            {
                StartP = EndP;
                EndP = new Point3D(afX, wa.Y + breite);
                p = new Point3D(afX - abstand, wa.Y + breite);
            }
            else if (wa.Y > TOLERANCE)
            {
                StartP = EndP;
                EndP = new Point3D(afX - abstand + DimensionStyle.DIMDLI, wa.Y + breite);
                p = new Point3D(afX - abstand, wa.Y + breite);
            }
            else
            {
                // When Y is about 0, adding abstand - DIMDLI moves the point back to afX.
                EndP.x = EndP.x + abstand - DimensionStyle.DIMDLI; ;
                StartP = EndP;
                EndP = new Point3D(afX - abstand + DimensionStyle.DIMDLI, wa.Y + breite);
                p = new Point3D(afX - abstand, wa.Y + breite);
            }

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);

            StartP = EndP;
            EndP = new Point3D(afX, wa.Wand.Hoehe);
            p = new Point3D(afX - abstand, wa.Wand.Hoehe);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }

        /** Aussparung Rechts **/
        private void DrawWandAussparungBemassungRechts(WandAussparung wa, double abstand, bool first)
        {
            // Right-side opening chain at Laenge + ueberstand_seite, with the dimension line
            // abstand further right.
            double afX = wa.Wand.Laenge + ueberstand_seite;

            double breite = 0;
            // As on the left, RECHTECK uses Breite as the vertical extent and every other type
            // uses Hoehe.
            if (wa.AussparungsTyp == WandAussparung.Typ.RECHTECK) breite = wa.Breite;
            else breite = wa.Hoehe;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            if (first == true)
            {
                StartP = new Point3D(afX, 0.0);
                EndP = new Point3D(afX, wa.Y);
                p = new Point3D(afX + abstand, wa.Y);
            }
            else
            {
                StartP = new Point3D(afX, 0.0);
                EndP = new Point3D(afX + abstand - DimensionStyle.DIMDLI, wa.Y);
                p = new Point3D(afX + abstand, wa.Y);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);

            if (first == true)
            {
                StartP = EndP;
                EndP = new Point3D(afX, wa.Y + breite);
                p = new Point3D(afX + abstand, wa.Y + breite);
            }
            else if (wa.Y > TOLERANCE)
            {
                StartP = EndP;
                EndP = new Point3D(afX + abstand - DimensionStyle.DIMDLI, wa.Y + breite);
                p = new Point3D(afX + abstand, wa.Y + breite);
            }
            else
            {
                // When Y is about 0, the point is moved back to afX before the extent segment
                // starts.
                EndP.x = EndP.x - abstand + DimensionStyle.DIMDLI; ;
                StartP = EndP;
                EndP = new Point3D(afX + abstand - DimensionStyle.DIMDLI, wa.Y + breite);
                p = new Point3D(afX + abstand, wa.Y + breite);
            }
            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);

            StartP = EndP;
            EndP = new Point3D(afX, wa.Wand.Hoehe);
            p = new Point3D(afX + abstand, wa.Wand.Hoehe);

            m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            if (m.Laenge >= TOLERANCE) DrawMassLinie(m);
        }


        /** Uebergreifung zwischen den Matten **/
        private void DrawUebergreifungBemassung(Matte vorgaenger, Matte aktuell, double y)
        {
            // Dimensions the distance between two neighbouring mats at half the predecessor's
            // MaxY, shifted by y and vorgaenger.Y. The dimension line sits 0.02 above.
            Point3D StartP;
            Point3D EndP;
            Point3D p;

            // The start always gets the smaller x. A gap runs from vorgaenger.MaxX to
            // aktuell.MinX. An overlap runs from aktuell.MinX to vorgaenger.MaxX, for example from
            // 2.0 to 2.5 when MaxX is 2.5 and MinX is 2.0.
            if (aktuell.MinX > vorgaenger.MaxX)
            {
                StartP = new Point3D(vorgaenger.MaxX, y + vorgaenger.Y + vorgaenger.MaxY * 0.5);
                EndP = new Point3D(aktuell.MinX, y + vorgaenger.Y + vorgaenger.MaxY * 0.5);
                p = new Point3D(aktuell.MinX, y + vorgaenger.Y + vorgaenger.MaxY * 0.5 + 0.02);
            }
            else
            {
                StartP = new Point3D(aktuell.MinX, y + vorgaenger.Y + vorgaenger.MaxY * 0.5);
                EndP = new Point3D(vorgaenger.MaxX, y + vorgaenger.Y + vorgaenger.MaxY * 0.5);
                p = new Point3D(vorgaenger.MaxX, y + vorgaenger.Y + vorgaenger.MaxY * 0.5 + 0.02);
            }

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            // The style is assigned and UpdateMassLinie is called before drawing, so the dimension
            // appears in the mat view style.
            m.Style = this.mattenDimStyleAnsicht;
            m.UpdateMassLinie();
            DrawMassLinie(m);
        }

        /** Uebergreifung zwischen den Matten HINTEN **/
        private void DrawUebergreifungBemassungAnsichtHinten(Matte vorgaenger, Matte aktuell, double x, double y)
        {
            // Rear view of the mat overlap. X values are mirrored as x minus the mat coordinate.
            // Example: with x = 6, MaxX 2.5 becomes 3.5 and MinX 2.0 becomes 4.0.
            double afY = y + vorgaenger.Y + vorgaenger.MaxY * 0.5;

            // There is no gap/overlap ordering here. The chain always runs from the mirrored
            // predecessor end to the mirrored start of the current mat.
            Point3D StartP = new Point3D(x - vorgaenger.MaxX, afY);
            Point3D EndP = new Point3D(x - aktuell.MinX, afY);
            Point3D p = new Point3D(x - aktuell.MinX, afY + 0.02);

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            m.Style = this.mattenDimStyleAnsicht;
            m.UpdateMassLinie();
            DrawMassLinie(m);
        }

        /** HCut Uebergreifung zwischen den Matten vorne **/
        private void DrawUebergreifungBemassungHCutVorne(Matte pm, Matte m, double y)
        {
            // For a horizontal section, measures from the current mat's MinX to the previous mat's
            // MaxX at height y. Only the text of the dimension is emitted, together with two short
            // diagonal ticks.
            double currentX = m.MinX;
            double currentY = y;
            double prevX = pm.MaxX;
            double prevY = y;

            Point3D StartP = new Point3D(currentX, currentY);
            Point3D EndP = new Point3D(prevX, prevY);
            // p equals EndP, so the dimension has no offset. The MassLinie is only used to compute
            // the text, its position and its angle, and is never passed to DrawMassLinie.
            Point3D p = new Point3D(prevX, prevY);

            MassLinie ml = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            ml.Style = this.mattenDimStyleHCut;
            ml.UpdateMassLinie();

            // The text takes its position, content, height, pen and angle from the updated
            // MassLinie. It uses the background pen for fill and border, and is flagged as a
            // dimension.
            clsEleText T = allDrawElements.AddText();
            T.x0 = ml.TxtP.x;
            T.y0 = ml.TxtP.y;
            T.Text = ml.Text;
            T.Ausrichtung = 1;
            T.Texthoehe = ml.Style.DIMTXT;
            T.Stift = ml.Style.DIMCLRT;
            T.Winkel = ml.TextWinkel;
            T.StiftHintergrund = Properties.Settings.Default.StiftBG;
            T.StiftUmrandung = Properties.Settings.Default.StiftBG;
            T.IstBemassung = true;

            // The ticks are 0.05 long in x and y. The one at the current mat leans up-left and the
            // one at the previous mat leans up-right. Each uses its own mat's section pen.
            clsEleLinie L = allDrawElements.AddLinie();
            L.x0 = currentX;
            L.y0 = currentY;
            L.x1 = currentX - 0.05;
            L.y1 = currentY + 0.05;
            L.Stift = GetStiftMattenSchnitt(m);
            L.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

            clsEleLinie L2 = allDrawElements.AddLinie();
            L2.x0 = prevX;
            L2.y0 = prevY;
            L2.x1 = prevX + 0.05;
            L2.y1 = prevY + 0.05;
            L2.Stift = GetStiftMattenSchnitt(pm);
            L2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
        }

        /** HCut Uebergreifung zwischen den Matten hinten **/
        private void DrawUebergreifungBemassungHCutHinten(Matte pm, Matte m, double y)
        {
            // Rear counterpart of the front variant. It builds the text the same way, but both
            // ticks point downward instead of upward.
            double currentX = m.MinX;
            double currentY = y;
            double prevX = pm.MaxX;
            double prevY = y;

            Point3D StartP = new Point3D(currentX, currentY);
            Point3D EndP = new Point3D(prevX, prevY);
            Point3D p = new Point3D(prevX, prevY);

            MassLinie ml = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            ml.Style = this.mattenDimStyleHCut;
            ml.UpdateMassLinie();

            clsEleText T = allDrawElements.AddText();
            T.x0 = ml.TxtP.x;
            T.y0 = ml.TxtP.y;
            T.Text = ml.Text;
            T.Ausrichtung = 1;
            T.Texthoehe = ml.Style.DIMTXT;
            T.Stift = ml.Style.DIMCLRT;
            T.Winkel = ml.TextWinkel;
            T.StiftHintergrund = Properties.Settings.Default.StiftBG;
            T.StiftUmrandung = Properties.Settings.Default.StiftBG;
            T.IstBemassung = true;

            // The ticks run down-left at the current mat and down-right at the previous mat, 0.05
            // in each direction.
            clsEleLinie L = allDrawElements.AddLinie();
            L.x0 = currentX;
            L.y0 = currentY;
            L.x1 = currentX - 0.05;
            L.y1 = currentY - 0.05;
            L.Stift = GetStiftMattenSchnitt(m);
            L.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

            clsEleLinie L2 = allDrawElements.AddLinie();
            L2.x0 = prevX;
            L2.y0 = prevY;
            L2.x1 = prevX + 0.05;
            L2.y1 = prevY - 0.05;
            L2.Stift = GetStiftMattenSchnitt(pm);
            L2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
        }

        private void DrawBemassungVerticalSchnitt(Wand w)
        {

        }

        /** Bemassung ander Wand in Ansicht vorne **/
        private void DrawWandSchnittBemassungRechts(Wand w, double y, double abstand)
        {
            // Dimensions the wall thickness at its end x = Laenge, centred on y from y - Dicke/2
            // to y + Dicke/2. The dimension line sits abstand to the right. It is drawn without a
            // tolerance check.
            Point3D StartP = new Point3D(w.Laenge, y - 0.5 * w.Dicke);
            Point3D EndP = new Point3D(w.Laenge, y + 0.5 * w.Dicke);
            Point3D p = new Point3D(w.Laenge + abstand, y + 0.5 * w.Dicke);

            MassLinie m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m);
        }

        /** Bemassung ander Wand vertikal Schnitt **/
        private void DrawWandVerticalSchnittBemassungRechts(Wand w, double x, double abstand)
        {
            // Stacks up to three vertical dimensions beside a wall in vertical section: lower
            // slab, wall height and upper slab. They are placed at x + Dicke +
            // abg_wand_ueberstand_schnitt, with the dimension line abstand further right.
            double afX = x + w.Dicke + abg_wand_ueberstand_schnitt;

            Point3D StartP;
            Point3D EndP;
            Point3D p;

            MassLinie m;

            // The lower slab segment from -DeckenDickeUnten to 0 is only drawn when the slab is
            // thicker than TOLERANCE.
            if (w.DeckenDickeUnten > TOLERANCE)
            {
                StartP = new Point3D(afX, -w.DeckenDickeUnten);
                EndP = new Point3D(afX, 0.0);
                p = new Point3D(afX + abstand, 0.0);

                m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
                DrawMassLinie(m);
            }

            // The wall height segment from 0 to Hoehe is always drawn.
            StartP = new Point3D(afX, 0.0);
            EndP = new Point3D(afX, w.Hoehe);
            p = new Point3D(afX + abstand, w.Hoehe);

            MassLinie m2 = new MassLinie(StartP, EndP, p, DimensionType.Linear);
            DrawMassLinie(m2);


            // The upper slab segment from Hoehe to Hoehe + DeckenDickeOben is only drawn when that
            // thickness exceeds TOLERANCE.
            if (w.DeckenDickeOben > TOLERANCE)
            {
                StartP = new Point3D(afX, w.Hoehe);
                EndP = new Point3D(afX, w.Hoehe + w.DeckenDickeOben);
                p = new Point3D(afX + abstand, w.Hoehe + w.DeckenDickeOben);

                m = new MassLinie(StartP, EndP, p, DimensionType.Linear);
                DrawMassLinie(m);
            }
        }

        /// <summary>
        /// Draws a dashed vertical line at bvgc.XVon with the StiftBiegePosition pen. The wall and
        /// the mat only set its vertical extent.
        /// </summary>
        private void DrawBereichVonLinie(Wand w, Matte m)
        {
            // The line reaches 0.3 above the mat's MaxY and starts 0.1 below the underside of the
            // lower slab.
            double y2 = m.MaxY + 0.3;

            clsEleLinie L2 = this.allDrawElements.AddLinie();
            L2.x0 = this.bvgc.XVon;
            L2.y0 = -w.DeckenDickeUnten - 0.1;
            L2.x1 = this.bvgc.XVon;
            L2.y1 = y2;
            L2.Stift = Properties.Settings.Default.StiftBiegePosition;
            L2.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

        }

        /// <summary>
        /// Same dashed vertical line as the Von variant, placed at bvgc.XBis instead.
        /// </summary>
        private void DrawBereichBisLinie(Wand w, Matte m)
        {
            // It spans from 0.1 below the lower slab to 0.3 above the mat's MaxY, the same range
            // as the Von line.
            double y2 = m.MaxY + 0.3;

            clsEleLinie L2 = this.allDrawElements.AddLinie();
            L2.x0 = this.bvgc.XBis;
            L2.y0 = -w.DeckenDickeUnten - 0.1;
            L2.x1 = this.bvgc.XBis;
            L2.y1 = y2;
            L2.Stift = Properties.Settings.Default.StiftBiegePosition;
            L2.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

        }
    }
}
