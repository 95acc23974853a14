/*
 * Handles the main form's selection work: it computes a snap point from the selected drawing
 * elements and the mouse position, assigns and queries mat position numbers, selects and deselects
 * mats and connection items, and switches which panels and grid rows are enabled. Each position
 * method starts with CollectAllMatten filling a fresh list, so every call rescans the model.
 * GetMattenPosNr builds on GetLastPosition, which combines mats and connection distributions.
 * Selection state lives in Selected flags on model objects, in Markiert flags on their drawing
 * elements, and in the SelectedMatten, SelectedAnschluesse and SelectedDistanzKoerbe lists;
 * DeselectAll resets the flags first and then empties all three lists.
 */
using System.Collections;
using norreRio;
using System.Collections.Generic;

using raltaVia.States.Selection;
using calveLio;

namespace raltaVia
{
    public partial class MainFrame : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the snap point nearest the mouse for the current element selection. With exactly
        /// one element it chooses among the ends and the middle of a line or arc. With two or more
        /// it intersects the first element with a later one. With an empty list, or when no branch
        /// matches the element types, the result is a DPoint left as constructed. Each list entry
        /// that is read is cast to clsElement, so an item of another type throws
        /// InvalidCastException.
        /// </summary>
        public DPoint GetFangPunkt(ArrayList selectedElements, DPoint mousePosition)
        {
            DPoint fangPunkt = new DPoint();
            // xm1 and ym1 receive the second intersection point from SchnittLinieBogen; they are
            // declared at method scope because they are passed by ref.
            double xm1 = 0, ym1 = 0;

            if (selectedElements.Count == 1)
            {
                // Only line and arc elements produce a point; any other element type leaves
                // fangPunkt as constructed.
                clsElement ele = (clsElement)selectedElements[0];

                if (ele.lw == ElementTyp.Linie)
                {
                    DPoint pl1 = new DPoint(ele.x0, ele.y0);
                    DPoint pl2 = new DPoint(ele.x1, ele.y1);
                    // Half the vector from start to end; adding it to the start gives the
                    // midpoint. Example: the line (0,0)-(10,0) gives dx=5, dy=0 and pm=(5,0).
                    double dx = (ele.x1 - ele.x0) * 0.5;
                    double dy = (ele.y1 - ele.y0) * 0.5;
                    DPoint pm = new DPoint(pl1.x0 + dx, pl1.y0 + dy);

                    double d1 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, pl1.x0, pl1.y0);
                    double d2 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, pl2.x0, pl2.y0);
                    double d3 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, pm.x0, pm.y0);

                    // A tie between the two ends goes to the end point pl2. Example with the line
                    // (0,0)-(10,0) and the mouse at (6,1): d1≈6.08 and d2≈4.12, so pl2 (10,0) is
                    // taken first.
                    if (d2 <= d1)
                    {
                        fangPunkt.x0 = pl2.x0;
                        fangPunkt.y0 = pl2.y0;
                    }
                    else
                    {
                        fangPunkt.x0 = pl1.x0;
                        fangPunkt.y0 = pl1.y0;
                    }

                    // The midpoint overrides either end when it is at least as close as both.
                    // Continuing the example, d3≈1.41, so (5,0) is returned.
                    if (d3 <= d2 && d3 <= d1)
                    {
                        fangPunkt.x0 = pm.x0;
                        fangPunkt.y0 = pm.y0;
                    }
                }

                if (ele.lw == ElementTyp.Bogen)
                {
                    DPoint pb1, pb2;
                    pb1 = new DPoint();
                    pb2 = new DPoint();

                    // Starts as the point offset by ele.x1 along x from (ele.x0, ele.y0);
                    // DrehePunktXY below rotates it about (ele.x0, ele.y0) by the middle angle.
                    DPoint pbm = new DPoint(ele.x0 + ele.x1, ele.y0);
                    double radius = 0;

                    // Fills pb1, pb2 and radius from the element's values; the two distances below
                    // are measured to pb1 and pb2.
                    clsVektor2D.Bogen2Ausbuchtung(ele.x0, ele.y0, ele.x1, ele.y1, ele.z1, 0, ref pb1.x0, ref pb1.y0, ref pb2.x0, ref pb2.y0, ref radius);

                    double d1 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, pb1.x0, pb1.y0);
                    double d2 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, pb2.x0, pb2.y0);

                    // Average of ele.y1 and ele.z1. For example, y1=10 and z1=50 give phiMid = 10
                    // + 40*0.5 = 30.
                    double phiMid = ele.y1 + (ele.z1 - ele.y1) * 0.5;
                    clsVektor2D.DrehePunktXY(phiMid, ele.x0, ele.y0, ref pbm.x0, ref pbm.y0);
                    double d3 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, pbm.x0, pbm.y0);

                    // Unlike the line case, a tie between the two points goes to the first point
                    // pb1. The middle point again wins when it is no farther from the mouse than
                    // both.
                    if (d1 <= d2)
                    {
                        fangPunkt.x0 = pb1.x0;
                        fangPunkt.y0 = pb1.y0;
                    }
                    else
                    {
                        fangPunkt.x0 = pb2.x0;
                        fangPunkt.y0 = pb2.y0;
                    }

                    if (d3 <= d2 && d3 <= d1)
                    {
                        fangPunkt.x0 = pbm.x0;
                        fangPunkt.y0 = pbm.y0;
                    }
                }
            }
            else if (selectedElements.Count >= 2)
            {
                // Only the first two entries are read up front; the loop below may replace ele2
                // with later entries, while ele1 stays the first selected element throughout.
                clsElement ele1 = (clsElement)selectedElements[0];
                clsElement ele2 = (clsElement)selectedElements[1];
                // i indexes the next candidate for ele2.
                int i = 2;
                // While both elements are lines, intersects ele1 with successive later elements
                // until SchnittLinieLinie returns non-zero or the list runs out. Example with [L1,
                // L2, L3]: L1×L2 is tried; on 0, ele2 becomes L3 and i becomes 3; L1×L3 is tried
                // and the loop stops because i equals Count. If a later element is an arc, ele2
                // becomes that arc and the loop ends at its condition.
                while (ele1.lw == ElementTyp.Linie && ele2.lw == ElementTyp.Linie)
                {
                    // Writes its result straight into fangPunkt, so after a run of zero results
                    // fangPunkt holds whatever the last call left there.
                    int sch = clsVektor2D.SchnittLinieLinie(new DDPoint(ele1.x0, ele1.y0, ele1.x1, ele1.y1), new DDPoint(ele2.x0, ele2.y0, ele2.x1, ele2.y1), ref fangPunkt.x0, ref fangPunkt.y0);
                    if (sch != 0 || i >= selectedElements.Count)
                        break;
                    ele2 = (clsElement)selectedElements[i];
                    i++;
                }

                // Uses the ele2 that the loop ended on. With [Line, Line, Arc], this branch is
                // reached with the arc as ele2 once the two lines give no intersection.
                if (ele1.lw == ElementTyp.Linie && ele2.lw == ElementTyp.Bogen)
                {
                    // Yields two candidate points, fangPunkt and (xm1, ym1). The one closer to the
                    // mouse is kept, and a tie keeps fangPunkt.
                    clsVektor2D.SchnittLinieBogen(new DDPoint(ele1.x0, ele1.y0, ele1.x1, ele1.y1), ele2.x0, ele2.y0, ele2.x1, ele2.y1, ele2.z1, ref fangPunkt.x0, ref fangPunkt.y0, ref xm1, ref ym1);
                    double d1 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, fangPunkt.x0, fangPunkt.y0);
                    double d2 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, xm1, ym1);
                    if (d2 < d1)
                    {
                        fangPunkt.x0 = xm1;
                        fangPunkt.y0 = ym1;
                    }
                }
                //und vice versa: Bogen ist Element 1
                else if (ele1.lw == ElementTyp.Bogen && ele2.lw == ElementTyp.Linie)
                {
                    // Same as the branch above with the roles swapped: the line comes from ele2
                    // and the arc from ele1. The while loop is skipped when ele1 is an arc, so
                    // ele2 here is always the second selected element.
                    clsVektor2D.SchnittLinieBogen(new DDPoint(ele2.x0, ele2.y0, ele2.x1, ele2.y1), ele1.x0, ele1.y0, ele1.x1, ele1.y1, ele1.z1, ref fangPunkt.x0, ref fangPunkt.y0, ref xm1, ref ym1);
                    double d1 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, fangPunkt.x0, fangPunkt.y0);
                    double d2 = clsVektor2D.Linie2Laenge(mousePosition.x0, mousePosition.y0, xm1, ym1);
                    if (d2 < d1)
                    {
                        fangPunkt.x0 = xm1;
                        fangPunkt.y0 = ym1;
                    }
                }
            }

            return fangPunkt;
        }

        private void BeendeEinzelVerteilung()
        {
            // Closes the current view edit mode object.
            viewEditMode.Close();
        }

        /// <summary>
        /// Smallest Position among all collected mats. With no mats the loop never runs and
        /// int.MaxValue is returned, so that value then stands for no mats at all.
        /// </summary>
        public int GetLowestMattenPos()
        {
            List<clsMatte> l = new List<clsMatte>();

            CollectAllMatten(l);

            int lowestPos = int.MaxValue;

            foreach (clsMatte matte in l)
            {
                if (matte.Position < lowestPos)
                    lowestPos = matte.Position;
            }

            return lowestPos;
        }

        /// <summary>
        /// Total piece count for one position: sums Bauteilfaktor × Verlegefaktor over each mat
        /// whose Position equals pos. Example: two mats at position 3 with factors 2×1 and 1×3 give
        /// 2 + 3 = 5. A position with no mats gives 0.
        /// </summary>
        public int GetPositionCount(int pos)
        {
            List<clsMatte> l = new List<clsMatte>();
            CollectAllMatten(l);

            int count = 0;
            foreach (clsMatte matte in l)
            {
                if (matte.Position.Equals(pos))
                    count += matte.Bauteilfaktor * matte.Verlegefaktor;
            }

            return count;
        }

        /// <summary>
        /// Berechnet die höchste vorkommende Position in der Bewehrung.
        /// </summary>
        /// <returns>Positionsnummer</returns>
        public int GetHighestMattenPos()
        {
            List<clsMatte> l = new List<clsMatte>();
            // Starting at 0 means the result is never below 0, and a model without mats returns 0.
            int highestPos = 0;

            CollectAllMatten(l);            

            foreach (clsMatte matte in l)
            {
                if (matte.Position > highestPos)
                    highestPos = matte.Position;
            }

            // Also counts the mats of currentVerteilung, so positions held there are included in
            // the maximum as well.
            foreach (clsMatte matte in currentVerteilung.MattenListe)
            {
                if (matte.Position > highestPos)
                    highestPos = matte.Position;
            }

            return highestPos;
        }

        /// <summary>
        /// Highest position number in use across mats and connection distributions, starting from
        /// 0. Unlike GetHighestMattenPos, it does not look at currentVerteilung. Example: mats
        /// numbered up to 7 and a connection distribution at 9 give 9.
        /// </summary>
        public int GetLastPosition()
        {
            int lastPos = 0;
            List<clsMatte> l = new List<clsMatte>();

            CollectAllMatten(l);

            foreach (clsMatte matte in l)
            {
                if (matte.Position > lastPos)
                    lastPos = matte.Position;
            }

            // Positions of connection distributions are included, so a new number from
            // GetMattenPosNr also lies above them.
            List<clsAnschlussVerteilung> anschlussVerteilungsListe = CollectAllAnschlussVerteilungen();

            foreach (clsAnschlussVerteilung anschlussVert in anschlussVerteilungsListe)
            {
                if (anschlussVert.Position > lastPos)
                    lastPos = anschlussVert.Position;
            }
            return lastPos;
        }

        /// <summary>
        /// Ermittelt die empfohlene Position fuer eine neu gewaehlte Matte
        /// </summary>
        /// <param name="matte">Neu gewaehlte Matte</param>
        /// <returns></returns>
        public int GetMattenPosNr(clsMatte matte)
        {
            int pos = 0;
            // Computed before any search so that both new-number exits use the same base. The
            // result there is lastPos + 1; for example, 9 gives 10.
            int lastPos = GetLastPosition();
            int lowestPos = GetLowestMattenPos();

            List<clsMatte> l = new List<clsMatte>();
            CollectAllMatten(l);

            int listCount = l.Count;

            // First pass: reuse the position of an equal mat elsewhere in the model. The ID check
            // skips the mat itself when it is already in the list. On a match, the new mat also
            // takes over that mat's MattenElement and MattenDarstellungsTyp, so it gets the
            // drawing data along with the number.
            foreach (clsMatte m in l)
            {
                if (matte.istGleich(m))
                {
                    if (!matte.ID.Equals(m.ID))
                    {
                        matte.MattenElement = m.MattenElement;
                        matte.MattenDarstellungsTyp = m.MattenDarstellungsTyp;
                        pos = m.Position;
                        return pos;
                    }
                }
            }

            // Second pass over the current distribution; it is reached only if the first pass
            // found no equal mat with another ID.
            foreach (clsMatte m in currentVerteilung.MattenListe)
            {
                if (matte.ID.Equals(m.ID))
                {
                    // An entry with the same ID that no longer compares equal makes the mat drop
                    // its element and take a display type set by ListenMatte, and it gets a fresh
                    // number lastPos + 1.
                    if (!matte.istGleich(m))
                    {
                        matte.ClearMattenElement();
                        if (matte.ListenMatte)
                            matte.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT;
                        else
                            matte.MattenDarstellungsTyp = clsMatte.MattenTyp.LAGERMATTE;
                        pos = lastPos + 1;
                        return pos;
                    }
                    // Same ID and still equal keeps the stored position.
                    pos = m.Position;
                    return pos;
                }
                else
                {
                    // A different mat that compares equal lends its position here, but unlike the
                    // first pass its drawing data is not taken over.
                    if (matte.istGleich(m))
                    {
                        pos = m.Position;
                        return pos;
                    }
                }
            }

            // No equal mat was found anywhere, so the result is one above the highest number in
            // use.
            pos = lastPos + 1;

            return pos;
        }

        /// <summary>
        /// Selects each mat of selMatte's distribution that lies in the same Reihe, marks its
        /// drawing elements, and redraws through UpdateMainView. The current selection is not
        /// cleared first, so mats already in SelectedMatten are added again.
        /// </summary>
        public void SelectRow(clsMatte selMatte)
        {
            int row = selMatte.Reihe;
            clsVerteilung v = GetVerteilung(selMatte);

            foreach (clsMatte matte in v.MattenListe)
            {
                if (matte.Reihe.Equals(row))
                {
                    matte.Selected = true;
                    SelectedMatten.Add(matte);
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                        ele.Markiert = true;
                }
            }
            UpdateMainView();
        }

        public void SelectPosition()
        {
            // Needs at least one entry in the selection. The position of the last selected mat is
            // read before ClearSelectedMattenList empties the list.
            int pos = SelectedMatten[selectedMatten.Count - 1].Position;
            ClearSelectedMattenList();

            List<clsMatte> l = new List<clsMatte>();
            CollectAllMatten(l);

            // Selects every collected mat with that position and marks its drawing elements; no
            // redraw is triggered here.
            foreach (clsMatte matte in l)
            {
                if (matte.Position.Equals(pos))
                {
                    matte.Selected = true;
                    SelectedMatten.Add(matte);
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                        ele.Markiert = true;
                }
            }
        }

        /// <summary>
        /// Adds all mats of v to the selection and marks their elements, without clearing the
        /// earlier selection or redrawing.
        /// </summary>
        public void SelectVerteilung(clsVerteilung v)
        {
            foreach (clsMatte matte in v.MattenListe)
            {
                matte.Selected = true;
                SelectedMatten.Add(matte);
                foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    ele.Markiert = true;
            }
        }

        /// <summary>
        /// Resets the selection for all four layer lists (ObenX, ObenY, UntenX, UntenY) of mat
        /// distributions, connection distributions and uKorb distributions. It clears Markiert on
        /// the drawing elements and the Selected flags, then empties the three selection lists and
        /// blanks the status label.
        /// </summary>
        public void DeselectAll()
        {
            foreach (clsVerteilung v in verteilungsListeObenX)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = false;
                    }
                    matte.Selected = false;
                }
            }
            foreach (clsVerteilung v in verteilungsListeObenY)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = false;
                    }
                    matte.Selected = false;
                }
            }

            foreach (clsVerteilung v in verteilungsListeUntenX)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = false;
                    }
                    matte.Selected = false;
                }
            }
            foreach (clsVerteilung v in verteilungsListeUntenY)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = false;
                    }
                    matte.Selected = false;
                }
            }
            foreach (clsAnschlussVerteilung anschlussV in anschlussListeObenX)
            {
                // For connection distributions only the form mats' element marks are reset;
                // Selected is cleared on the distribution itself, and its text elements are
                // unmarked as well.
                foreach (clsFormMatte matte in anschlussV.FormMattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = false;
                    }
                }

                foreach (clsElement ele in anschlussV.TextZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                }

                anschlussV.Selected = false;
            }
            foreach (clsAnschlussVerteilung anschlussV in anschlussListeObenY)
            {
                foreach (clsFormMatte matte in anschlussV.FormMattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = false;
                    }
                }

                foreach (clsElement ele in anschlussV.TextZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                }

                anschlussV.Selected = false;
            }
            foreach (clsAnschlussVerteilung anschlussV in anschlussListeUntenX)
            {
                foreach (clsFormMatte matte in anschlussV.FormMattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = false;
                    }
                }

                foreach (clsElement ele in anschlussV.TextZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                }

                anschlussV.Selected = false;
            }
            foreach (clsAnschlussVerteilung anschlussV in anschlussListeUntenY)
            {
                foreach (clsFormMatte matte in anschlussV.FormMattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = false;
                    }
                }

                foreach (clsElement ele in anschlussV.TextZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                }

                anschlussV.Selected = false;
            }
            // uKorb distributions have only text elements to unmark here, plus their own Selected
            // flag.
            foreach (clsUKorbVerteilung anschlussV in uKorbListeObenX)
            {
                foreach (clsElement ele in anschlussV.TextZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                }

                anschlussV.Selected = false;
            }
            foreach (clsUKorbVerteilung anschlussV in uKorbListeObenY)
            {
                foreach (clsElement ele in anschlussV.TextZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                }

                anschlussV.Selected = false;
            }
            foreach (clsUKorbVerteilung anschlussV in uKorbListeUntenX)
            {
                foreach (clsElement ele in anschlussV.TextZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                }

                anschlussV.Selected = false;
            }
            foreach (clsUKorbVerteilung anschlussV in uKorbListeUntenY)
            {
                foreach (clsElement ele in anschlussV.TextZeichnungsElemente.EleModell)
                {
                    ele.Markiert = false;
                }

                anschlussV.Selected = false;
            }

            // The lists are emptied after the flags are reset; ClearSelectedMattenList sets
            // Selected to false again on mats that already lost it above.
            ClearSelectedMattenList();
            ClearSelectedAnschlussList();
            ClearSelectedDistanzKorbList();
            StatusLabel.Text = "     ";
        }

        /// <summary>
        /// Clears Selected on each listed mat and then empties the list. The Markiert flags of the
        /// drawing elements are left as they are; DeselectAll resets those itself.
        /// </summary>
        public void ClearSelectedMattenList()
        {
            foreach (clsMatte m in SelectedMatten)
            {
                m.Selected = false;
            }
            SelectedMatten.Clear();
        }

        /// <summary>
        /// Löscht alle selektierten Anschluesse aus der Liste.
        /// </summary>
        public void ClearSelectedAnschlussList()
        {
            // Only empties the list; the Selected flags of the connection distributions are not
            // changed here.
            SelectedAnschluesse.Clear();
        }

        /// <summary>
        /// Löscht alle selektierten Distanzkoerbe aus der Liste.
        /// </summary>
        public void ClearSelectedDistanzKorbList()
        {
            SelectedDistanzKoerbe.Clear();
        }

        public void RefreshSelectedMatten()
        {
        }

        /// <summary>
        /// Shows the panel named by the panel argument and hides the other eight. A value with no
        /// matching case leaves all visibility unchanged. A new panel needs a line in every case,
        /// or it stays visible after switching away.
        /// </summary>
        public void ActivateGridPanel(ActiveGridPanel panel)
        {
            switch (panel)
            {
                case ActiveGridPanel.FEM_IMPORT:
                    FemImportPanel.Visible = true;
                    FemViewPanel.Visible = false;
                    EinzelMattenPanel.Visible = false;
                    PolyMattenPanel.Visible = false;
                    SelectionPanel.Visible = false;
                    AnschlussPanel.Visible = false;
                    UKorbPanel.Visible = false;
                    PositionierungsPanel.Visible = false;
                    MattenAttributePanel.Visible = false;
                    break;
                case ActiveGridPanel.FEM_VIEW:
                    FemImportPanel.Visible = false;
                    FemViewPanel.Visible = true;
                    EinzelMattenPanel.Visible = false;
                    PolyMattenPanel.Visible = false;
                    SelectionPanel.Visible = false;
                    AnschlussPanel.Visible = false;
                    UKorbPanel.Visible = false;
                    PositionierungsPanel.Visible = false;
                    MattenAttributePanel.Visible = false;
                    break;
                case ActiveGridPanel.EINZEL_MATTE:
                    FemImportPanel.Visible = false;
                    FemViewPanel.Visible = false;
                    EinzelMattenPanel.Visible = true;
                    PolyMattenPanel.Visible = false;
                    SelectionPanel.Visible = false;
                    AnschlussPanel.Visible = false;
                    UKorbPanel.Visible = false;
                    PositionierungsPanel.Visible = false;
                    MattenAttributePanel.Visible = false;
                    break;
                case ActiveGridPanel.POLY_MATTE:
                    FemImportPanel.Visible = false;
                    FemViewPanel.Visible = false;
                    EinzelMattenPanel.Visible = false;
                    PolyMattenPanel.Visible = true;
                    SelectionPanel.Visible = false;
                    AnschlussPanel.Visible = false;
                    UKorbPanel.Visible = false;
                    PositionierungsPanel.Visible = false;
                    MattenAttributePanel.Visible = false;
                    break;
                case ActiveGridPanel.SELECTION:
                    FemImportPanel.Visible = false;
                    FemViewPanel.Visible = false;
                    EinzelMattenPanel.Visible = false;
                    PolyMattenPanel.Visible = false;
                    SelectionPanel.Visible = true;
                    AnschlussPanel.Visible = false;
                    UKorbPanel.Visible = false;
                    PositionierungsPanel.Visible = false;
                    MattenAttributePanel.Visible = false;
                    break;
                case ActiveGridPanel.ANSCHLUSS_BEW:
                    FemImportPanel.Visible = false;
                    FemViewPanel.Visible = false;
                    EinzelMattenPanel.Visible = false;
                    PolyMattenPanel.Visible = false;
                    SelectionPanel.Visible = false;
                    AnschlussPanel.Visible = true;
                    UKorbPanel.Visible = false;
                    PositionierungsPanel.Visible = false;
                    MattenAttributePanel.Visible = false;
                    break;
                case ActiveGridPanel.UKORB:
                    FemImportPanel.Visible = false;
                    FemViewPanel.Visible = false;
                    EinzelMattenPanel.Visible = false;
                    PolyMattenPanel.Visible = false;
                    SelectionPanel.Visible = false;
                    AnschlussPanel.Visible = false;
                    UKorbPanel.Visible = true;
                    PositionierungsPanel.Visible = false;
                    MattenAttributePanel.Visible = false;
                    break;
                case ActiveGridPanel.POSITIONIERUNG:
                    FemImportPanel.Visible = false;
                    FemViewPanel.Visible = false;
                    EinzelMattenPanel.Visible = false;
                    PolyMattenPanel.Visible = false;
                    SelectionPanel.Visible = false;
                    AnschlussPanel.Visible = false;
                    UKorbPanel.Visible = false;
                    PositionierungsPanel.Visible = true;
                    MattenAttributePanel.Visible = false;
                    break;
                case ActiveGridPanel.MATTENATTRIBUTE:
                    FemImportPanel.Visible = false;
                    FemViewPanel.Visible = false;
                    EinzelMattenPanel.Visible = false;
                    PolyMattenPanel.Visible = false;
                    SelectionPanel.Visible = false;
                    AnschlussPanel.Visible = false;
                    UKorbPanel.Visible = false;
                    PositionierungsPanel.Visible = false;
                    MattenAttributePanel.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Enables or disables polyMattenGrid rows by index for each PolyMattenModus; SetEnabled
        /// takes the row index and 1 for enabled or 0 for disabled. Rows that a case does not
        /// mention keep the state an earlier call gave them, for example rows 18 to 22 in the
        /// MATTEN_EINGABE_LISTENMATTE case.
        /// </summary>
        public void SetPolyMattenGridStatus(PolyMattenModus status)
        {
            switch (status)
            {
                case PolyMattenModus.UMRISS_EINGABE:
                    // Outline input: only rows 1 and 3 are enabled. In the menu, übernehmen is
                    // disabled and schließen is enabled.
                    polyMattenGrid.SetEnabled(1, 1);
                    polyMattenGrid.SetEnabled(3, 1);
                    polyMattenGrid.SetEnabled(5, 0);
                    polyMattenGrid.SetEnabled(6, 0);
                    //Lagermatte
                    polyMattenGrid.SetEnabled(4, 0);
                    polyMattenGrid.SetEnabled(7, 0);
                    polyMattenGrid.SetEnabled(29, 0);
                    //Rohrausnehmungen
                    polyMattenGrid.SetEnabled(11, 0);
                    polyMattenGrid.SetEnabled(12, 0);
                    polyMattenGrid.SetEnabled(13, 0);
                    polyMattenGrid.SetEnabled(28, 0);
                    //Längsbewehrung
                    polyMattenGrid.SetEnabled(8, 0);
                    polyMattenGrid.SetEnabled(9, 0);
                    polyMattenGrid.SetEnabled(24, 0);
                    polyMattenGrid.SetEnabled(25, 0);
                    //Grundbewehrung
                    polyMattenGrid.SetEnabled(26, 0);
                    polyMattenGrid.SetEnabled(27, 0);
                    //Listenmatte
                    polyMattenGrid.SetEnabled(23, 0);
                    polyMattenGrid.SetEnabled(15, 0);
                    polyMattenGrid.SetEnabled(16, 0);
                    polyMattenGrid.SetEnabled(17, 0);
                    polyMattenGrid.SetEnabled(18, 0);
                    polyMattenGrid.SetEnabled(19, 0);
                    polyMattenGrid.SetEnabled(20, 0);
                    polyMattenGrid.SetEnabled(21, 0);
                    polyMattenGrid.SetEnabled(22, 0);
                    übernehmenToolStripMenuItem.Enabled = false;
                    schließenToolStripMenuItem.Enabled = true;
                    break;
                case PolyMattenModus.MATTEN_EINGABE_LAGERMATTE:
                    polyMattenGrid.SetEnabled(1, 0);
                    polyMattenGrid.SetEnabled(3, 0);
                    polyMattenGrid.SetEnabled(5, 0);
                    polyMattenGrid.SetEnabled(6, 1);
                    // Row 6 is enabled in this mode and filled with the names from
                    // GetLagerMattenNames.
                    polyMattenGrid.SetValue(6, GetLagerMattenNames());
                    //Lagermatte
                    polyMattenGrid.SetEnabled(4, 1);
                    polyMattenGrid.SetEnabled(7, 1);
                    polyMattenGrid.SetEnabled(29, 1);
                    //Rohrausnehmungen
                    polyMattenGrid.SetEnabled(11, 1);
                    polyMattenGrid.SetEnabled(12, 1);
                    polyMattenGrid.SetEnabled(13, 1);
                    polyMattenGrid.SetEnabled(28, 1);
                    //Längsbewehrung
                    polyMattenGrid.SetEnabled(8, 0);
                    polyMattenGrid.SetEnabled(9, 0);
                    polyMattenGrid.SetEnabled(15, 1);
                    polyMattenGrid.SetEnabled(16, 1);
                    //Grundbewehrung
                    polyMattenGrid.SetEnabled(17, 0);
                    polyMattenGrid.SetEnabled(18, 0);
                    polyMattenGrid.SetEnabled(19, 0);
                    //Listenmatte
                    polyMattenGrid.SetEnabled(20, 0);
                    polyMattenGrid.SetEnabled(21, 0);
                    polyMattenGrid.SetEnabled(22, 0);
                    polyMattenGrid.SetEnabled(23, 1);
                    polyMattenGrid.SetEnabled(24, 0);
                    polyMattenGrid.SetEnabled(25, 0);

                    polyMattenGrid.SetEnabled(26, 0);
                    polyMattenGrid.SetEnabled(27, 0);
                    // Moves the grid cursor to row 5 and focuses the grid, then swaps the menu
                    // items so that übernehmen is available and schließen is not.
                    polyMattenGrid.SetCurrentItem(5);
                    polyMattenGrid.Focus();
                    übernehmenToolStripMenuItem.Enabled = true;
                    schließenToolStripMenuItem.Enabled = false;
                    break;
                case PolyMattenModus.MATTEN_EINGABE_LISTENMATTE:
                    // Like the Lagermatte case, except that row 6 is disabled and rows 8, 9 and 17
                    // are enabled; rows 18 to 22 are not set here.
                    polyMattenGrid.SetEnabled(1, 0);
                    polyMattenGrid.SetEnabled(3, 0);
                    polyMattenGrid.SetEnabled(5, 0);
                    polyMattenGrid.SetEnabled(6, 0);
                    //Lagermatte
                    polyMattenGrid.SetEnabled(4, 1);
                    polyMattenGrid.SetEnabled(7, 1);
                    polyMattenGrid.SetEnabled(29, 1);
                    //Rohrausnehmungen
                    polyMattenGrid.SetEnabled(11, 1);
                    polyMattenGrid.SetEnabled(12, 1);
                    polyMattenGrid.SetEnabled(13, 1);
                    polyMattenGrid.SetEnabled(28, 1);
                    //Längsbewehrung
                    polyMattenGrid.SetEnabled(8, 1);
                    polyMattenGrid.SetEnabled(9, 1);
                    polyMattenGrid.SetEnabled(15, 1);
                    polyMattenGrid.SetEnabled(16, 1);
                    //Grundbewehrung
                    polyMattenGrid.SetEnabled(17, 1);
                    // Row 17's value must be a bool, or the cast throws. It switches the
                    // Grundbewehrung part of pmgc on or off to match.
                    if ((bool)polyMattenGrid.GetValue(17))
                        pmgc.EnableGrundBewehrung();
                    else
                        pmgc.DisableGrundBewehrung();
                    polyMattenGrid.SetEnabled(23, 1);

                    polyMattenGrid.SetEnabled(24, 0);
                    polyMattenGrid.SetEnabled(25, 0);

                    polyMattenGrid.SetEnabled(26, 0);
                    polyMattenGrid.SetEnabled(27, 0);
                    polyMattenGrid.SetCurrentItem(5);
                    polyMattenGrid.Focus();
                    übernehmenToolStripMenuItem.Enabled = true;
                    schließenToolStripMenuItem.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// OFF enables rows 1, 4 to 8, 10 to 12 and 20 and disables rows 16 and 19; TEXT disables
        /// all twelve. Other AnschlussMode values leave the grid unchanged.
        /// </summary>
        public void SetAnschlussMattenGridStatus(AnschlussMode aMode)
        {
            switch (aMode)
            {
                case AnschlussMode.OFF:
                    amgc.Grid.SetEnabled(1, 1);
                    amgc.Grid.SetEnabled(5, 1);
                    amgc.Grid.SetEnabled(4, 1);
                    amgc.Grid.SetEnabled(7, 1);
                    amgc.Grid.SetEnabled(6, 1);
                    amgc.Grid.SetEnabled(8, 1);
                    amgc.Grid.SetEnabled(20, 1);
                    amgc.Grid.SetEnabled(10, 1);
                    amgc.Grid.SetEnabled(11, 1);
                    amgc.Grid.SetEnabled(12, 1);
                    amgc.Grid.SetEnabled(16, 0);
                    amgc.Grid.SetEnabled(19, 0);
                    break;
                case AnschlussMode.TEXT:
                    amgc.Grid.SetEnabled(1, 0);
                    amgc.Grid.SetEnabled(5, 0);
                    amgc.Grid.SetEnabled(4, 0);
                    amgc.Grid.SetEnabled(7, 0);
                    amgc.Grid.SetEnabled(6, 0);
                    amgc.Grid.SetEnabled(8, 0);
                    amgc.Grid.SetEnabled(20, 0);
                    amgc.Grid.SetEnabled(10, 0);
                    amgc.Grid.SetEnabled(11, 0);
                    amgc.Grid.SetEnabled(12, 0);
                    amgc.Grid.SetEnabled(16, 0);
                    amgc.Grid.SetEnabled(19, 0);
                    break;
            }
        }

        /// <summary>
        /// Fills the attribute grid for the current selection and picks the list by the type of
        /// viewEditMode: SelectedAnschluesse, SelectedDistanzKoerbe, or selectedMatten otherwise.
        /// For each attribute, the first item's value is shown when all selected items agree, and
        /// the placeholder *variiert* is shown otherwise. Row 3 is enabled only when the positions
        /// agree. magc.UpdateGrid is called once all values are set.
        /// </summary>
        public void SetMattenAttributeGridStatus()
        {
            if (viewEditMode is AnschlussSelectionMode)
            {
                if (IsSelectedAnschlussPositionEqual(SelectedAnschluesse))
                {
                    mattenAttributeGrid.SetEnabled(3, 1);
                    magc.PositionsBezeichnung = SelectedAnschluesse[0].PositionsBezeichnung;
                }
                else
                {
                    mattenAttributeGrid.SetEnabled(3, 0);
                    magc.PositionsBezeichnung = "*variiert*";
                }
                if (IsErgaenzungsTextEqual(SelectedAnschluesse))
                {
                    magc.ErgaenzungsText = SelectedAnschluesse[0].ErgaenzungsText;
                }
                else
                {
                    magc.ErgaenzungsText = "*variiert*";
                }
                if (IsBauteilfaktorEqual(SelectedAnschluesse))
                {
                    magc.Bauteilfaktor = SelectedAnschluesse[0].Bauteilfaktor.ToString();
                }
                else
                {
                    magc.Bauteilfaktor = "*variiert*";
                }
                if (IsVerlegefaktorEqual(SelectedAnschluesse))
                {
                    magc.Verlegefaktor = SelectedAnschluesse[0].Verlegefaktor.ToString();
                }
                else
                {
                    magc.Verlegefaktor = "*variiert*";
                }
                // The bent-text and special-mat attributes are hidden for connection selections.
                magc.HideMatteGebogenAttribut();
                magc.HideSpezialMatteAttribut();
            }
            else if (viewEditMode is DKorbSelectionMode)
            {
                if (IsSelectedUKorbPositionEqual(SelectedDistanzKoerbe))
                {
                    mattenAttributeGrid.SetEnabled(3, 1);
                    magc.PositionsBezeichnung = SelectedDistanzKoerbe[0].PositionsBezeichnung;
                }
                else
                {
                    mattenAttributeGrid.SetEnabled(3, 0);
                    magc.PositionsBezeichnung = "*variiert*";
                }
                if (IsErgaenzungsTextEqual(SelectedDistanzKoerbe))
                {
                    magc.ErgaenzungsText = SelectedDistanzKoerbe[0].ErgaenzungsText;
                }
                else
                {
                    magc.ErgaenzungsText = "*variiert*";
                }
                if (IsBauteilfaktorEqual(SelectedDistanzKoerbe))
                {
                    magc.Bauteilfaktor = SelectedDistanzKoerbe[0].Bauteilfaktor.ToString();
                }
                else
                {
                    magc.Bauteilfaktor = "*variiert*";
                }
                if (IsVerlegefaktorEqual(SelectedDistanzKoerbe))
                {
                    magc.Verlegefaktor = SelectedDistanzKoerbe[0].Verlegefaktor.ToString();
                }
                else
                {
                    magc.Verlegefaktor = "*variiert*";
                }
                // The bent-text and special-mat attributes are hidden for DKorbSelectionMode
                // selections as well.
                magc.HideMatteGebogenAttribut();
                magc.HideSpezialMatteAttribut();
            }
            else
            {
                // Mat branch: besides the four shared attributes, the bent-text and special-mat
                // attributes are shown.
                if (IsSelectedMattenPositionEqual(selectedMatten))
                {
                    mattenAttributeGrid.SetEnabled(3, 1);
                    magc.PositionsBezeichnung = selectedMatten[0].PositionsBezeichnung;
                }
                else
                {
                    mattenAttributeGrid.SetEnabled(3, 0);
                    magc.PositionsBezeichnung = "*variiert*";
                }
                if (IsErgaenzungsTextEqual(selectedMatten))
                {
                    magc.ErgaenzungsText = selectedMatten[0].ErgaenzungsText;
                }
                else
                {
                    magc.ErgaenzungsText = "*variiert*";
                }
                if (IsBauteilfaktorEqual(selectedMatten))
                {
                    magc.Bauteilfaktor = selectedMatten[0].Bauteilfaktor.ToString();
                }
                else
                {
                    magc.Bauteilfaktor = "*variiert*";
                }
                if (IsVerlegefaktorEqual(selectedMatten))
                {
                    magc.Verlegefaktor = selectedMatten[0].Verlegefaktor.ToString();
                }
                else
                {
                    magc.Verlegefaktor = "*variiert*";
                }
                magc.ShowMatteGebogenAttribut();
                // This value is taken from the first mat whether or not the mats agree, so this
                // branch needs at least one selected mat. When the mats differ, a separate varies
                // text is enabled instead of a placeholder value.
                magc.ShowMatteGebogenText = selectedMatten[0].ShowMatteGebogenText;
                if (IsShowMatteGebogenTextEqual(selectedMatten))
                {
                    magc.DisableMatteGebogenVariiertText();
                }
                else
                {
                    magc.EnableMatteGebogenVariiertText();
                }
                magc.ShowSpezialMatteAttribut();
                // Handled the same way as the bent-text flag: the first mat's value is shown, and
                // the varies text is enabled only when the selected mats differ.
                magc.IsSpezialMatte = selectedMatten[0].IsSpezialMatte;
                if (IsSpezialMatteEqual(selectedMatten))
                {
                    magc.DisableSpezialMatteVariiertText();
                }
                else
                {
                    magc.EnableSpezialMatteVariiertText();
                }
            }
            magc.UpdateGrid();
        }

        /// <summary>
        /// Builds the status text for a count and uses the singular only for exactly 1. For
        /// example, 1 gives "1 Element gew.", while 0 and 3 give "0 Elemente gew." and "3 Elemente
        /// gew.".
        /// </summary>
        public string SetElemInfo(int anzElem)
        {
            string msg = "";
            if (anzElem == 1)
            {
                msg = anzElem + " Element gew.";
            }
            else
            {
                msg = anzElem + " Elemente gew.";
            }

            return msg;
        }

        /// <summary>
        /// Maps each of the four BewehrungsLage layers to its toolbar button set; any other value
        /// activates ALL.
        /// </summary>
        public void SetViewToolBarButtons(BewehrungsLage lage)
        {
            switch (lage)
            {
                case BewehrungsLage.OBEN_X:
                    SwitchViewToolBarButtons(ActivatedViewButtons.OX);
                    break;
                case BewehrungsLage.OBEN_Y:
                    SwitchViewToolBarButtons(ActivatedViewButtons.OY);
                    break;
                case BewehrungsLage.UNTEN_X:
                    SwitchViewToolBarButtons(ActivatedViewButtons.UX);
                    break;
                case BewehrungsLage.UNTEN_Y:
                    SwitchViewToolBarButtons(ActivatedViewButtons.UY);
                    break;
                default:
                    SwitchViewToolBarButtons(ActivatedViewButtons.ALL);
                    break;
            }
        }
    }
}
