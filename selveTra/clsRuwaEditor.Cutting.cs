/*
 * Supports the editor's grid, range and cutting tools, all working on the shared Staebe array. Bit
 * 1 of Bits picks a bar's direction: when set, the bar runs along x at y = Distanz; when clear, it
 * runs along y at x = Distanz. Bit 2 marks a second segment on the same distance, held in AnfangD
 * and LaengeD. SuchePunkte and SucheBereiche use lstSortierung as a sort buffer to collect free
 * distances into FreierPunkt and free ranges into FreierBereich. The four SucheBereich helpers
 * then move a distance through the ranges that SucheBereiche wrote, so it must run before them.
 * InitSchneiden and InitSchneidenKreis give uscAnzeige a rectangle or circle as its mouse shape,
 * and the SchneideStaebe methods trim every bar against a clicked line, circle or arc and rebuild
 * Staebe from the pieces.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using norreRio;
using calveLio;
using norviTec;
using drariBex;

namespace selveTra
{
    public partial class clsRuwaEditor : System.Windows.Forms.Form
    {
        #region "Hilfsroutinen"

        /// <summary>
        /// Writes candidate distances for bars of orientation QuerStab into FreierPunkt in
        /// ascending order and returns their count. Candidates are grid steps of RasterAbstand
        /// before the first bar, after the last bar up to maxEndeDistanz, and inside each gap
        /// counted from the lower bar. Occupied distances also count when none of the bars there
        /// overlaps the span of bar PtrStab. If no bar has that orientation, nothing is written and
        /// 0 is returned.
        /// </summary>
        private int SuchePunkte(int QuerStab, int PtrStab, int RasterAbstand, int StartDistanz, int EndeDistanz, int MaxDistanz)
        {
            Int32 minStartDistanz = StartDistanz;
            // Steps back on the grid until below 25, then one step forward. The
            // result is the smallest grid value aligned with StartDistanz that is at least 25.
            // Example: start 260, spacing 100 gives 60, then 160, and so 60 is not kept. If
            // RasterAbstand is zero or negative, this loop never ends.
            while (minStartDistanz >= 25)
                minStartDistanz -= RasterAbstand;
            minStartDistanz += RasterAbstand;


            // Largest value reached from EndeDistanz in steps of RasterAbstand that stays at or
            // below MaxDistanz - 25. Example: EndeDistanz 500, MaxDistanz 1000 and spacing 100
            // climb to 900, stop at 1000 because it is above 975, and step back to 900. If
            // EndeDistanz already exceeds MaxDistanz - 25, the result is one step below it.
            Int32 maxEndeDistanz = EndeDistanz;
            while (maxEndeDistanz <= (MaxDistanz - 25))
                maxEndeDistanz += RasterAbstand;
            maxEndeDistanz -= RasterAbstand;


            int ZaePunkt = 0;

            // Each entry is the distance zero-padded to SortLae1 digits, then a space, then the
            // bar index. The code below reads item 0 as the lowest distance and walks the items as
            // ascending, so it relies on the list keeping its items sorted. The padding makes text
            // order match number order for non-negative distances that fit the width.
            this.lstSortierung.Items.Clear();
            for (int I = 0; I <= (this.Staebe.Length - 1); I++)
            {
                // QuerStab is compared with bit 1 of Bits, so only the values 0 and 1 can ever
                // match.
                if (QuerStab == (this.Staebe[I].Bits & 1))
                {
                    string TempStr = Staebe[I].Distanz.ToString();
                    this.lstSortierung.Items.Add(TempStr.PadLeft(SortLae1, '0') + " " + I.ToString());
                }
            }


            int ZaePtr = this.lstSortierung.Items.Count;
            if (ZaePtr > 0)
            {
                // TemPtr first holds the lowest occupied distance, and grid points from
                // minStartDistanz up to it, excluding it, are free. Example: minStartDistanz 60,
                // spacing 100 and a lowest bar at 300 give 60, 160 and 260.
                int TemPtr = Convert.ToInt32(((string)this.lstSortierung.Items[0]).Substring(0, this.SortLae1));
                for (int I = minStartDistanz; I < TemPtr; I += RasterAbstand)
                {
                    this.FreierPunkt[ZaePunkt] = I;
                    ZaePunkt = ZaePunkt + 1;
                }

                // Span of bar PtrStab along its own direction, widened to cover its second segment
                // when bit 2 is set. An occupied distance only counts as free when no bar at that
                // distance overlaps this span.
                int AkDist = Staebe[PtrStab].Distanz;
                int AkAnfa = Staebe[PtrStab].Anfang;
                int AkEnde = Staebe[PtrStab].Anfang + Staebe[PtrStab].Laenge;
                if ((Staebe[PtrStab].Bits & 2) != 0)
                {
                    if (Staebe[PtrStab].AnfangD < AkAnfa)
                        AkAnfa = Staebe[PtrStab].AnfangD;
                    TemPtr = Staebe[PtrStab].AnfangD + this.Staebe[PtrStab].LaengeD;
                    if (TemPtr > AkEnde)
                        AkEnde = TemPtr;
                }


                for (int I = 0; I < ZaePtr; ++I)
                {
                    // Reads the bar index after the space. Entries at the current bar's own
                    // distance are skipped, so this loop never adds that distance.
                    int PtrVgl = Convert.ToInt32(((string)this.lstSortierung.Items[I]).Substring(SortLae1 + 1));


                    if (AkDist != this.Staebe[PtrVgl].Distanz)
                    {
                        // Alle auf gleicher Distanz holen
                        int PtrAkt = 0;
                        int PtrMin = 0;
                        int[] Indi = new int[ZaePtr];
                        for (; I < ZaePtr; ++I)
                        {
                            PtrAkt = Convert.ToInt32(((string)this.lstSortierung.Items[I]).Substring(SortLae1 + 1));
                            if (this.Staebe[PtrVgl].Distanz != this.Staebe[PtrAkt].Distanz)
                            {
                                --I;
                                break;
                            }

                            Indi[PtrMin] = PtrAkt;
                            PtrMin = PtrMin + 1;
                        }

                        // Kreuzung?
                        PtrAkt = 0;

                        // Stops at the first bar at this distance whose span, widened by its
                        // second segment, overlaps the current span. The test is half-open, so
                        // spans that only touch end to end do not overlap. TemPtr is reused here
                        // as a scratch end value.
                        for (; PtrAkt < PtrMin; PtrAkt++)
                        {
                            int TempPtr = Indi[PtrAkt];
                            int Anfa1 = this.Staebe[TempPtr].Anfang;
                            int Ende1 = this.Staebe[TempPtr].Anfang + this.Staebe[TempPtr].Laenge;
                            if ((this.Staebe[TempPtr].Bits & 2) != 0)
                            {
                                if (this.Staebe[TempPtr].AnfangD < Anfa1)
                                    Anfa1 = this.Staebe[TempPtr].AnfangD;
                                TemPtr = this.Staebe[TempPtr].AnfangD + this.Staebe[TempPtr].LaengeD;
                                if (TemPtr > Ende1)
                                    Ende1 = TemPtr;
                            }
                            if (AkAnfa < Ende1 && AkEnde > Anfa1)
                                break;
                        }
                        // PtrAkt reaching PtrMin means no bar at this distance overlapped the
                        // current span, so the whole distance is free.
                        if (PtrAkt == PtrMin)
                        {
                            // Punkt gefunden!!!
                            this.FreierPunkt[ZaePunkt] = Staebe[PtrVgl].Distanz;
                            ZaePunkt = ZaePunkt + 1;
                        }
                    }
                }



                // ZaePtr now indexes the last entry. Between neighbouring bar distances, points
                // are counted from the lower one in steps of RasterAbstand and kept while below
                // the upper one, so they follow that bar, not the grid from minStartDistanz.
                // Example: bars at 130 and 420 with spacing 100 give 230 and 330, and two equal
                // neighbours give nothing.
                ZaePtr = ZaePtr - 1;
                for (int I = 0; I < ZaePtr; I++)
                {
                    TemPtr = Convert.ToInt32(((string)this.lstSortierung.Items[I]).Substring(0, this.SortLae1)) + RasterAbstand;
                    AkDist = Convert.ToInt32(((string)this.lstSortierung.Items[I + 1]).Substring(0, this.SortLae1));
                    for (; TemPtr < AkDist; TemPtr += RasterAbstand)
                    {
                        this.FreierPunkt[ZaePunkt] = TemPtr;
                        ZaePunkt = ZaePunkt + 1;
                    }
                }

                // After the highest bar distance, points run up to maxEndeDistanz inclusive, again
                // counted from that bar.
                TemPtr = Convert.ToInt32(((string)this.lstSortierung.Items[ZaePtr]).Substring(0, this.SortLae1)) + RasterAbstand;
                for (int I = TemPtr; I <= maxEndeDistanz; I += RasterAbstand)
                {
                    this.FreierPunkt[ZaePunkt] = I;
                    ZaePunkt = ZaePunkt + 1;
                }
            }

            // Sortieren
            this.lstSortierung.Items.Clear();
            for (int I = 0; I < ZaePunkt; ++I)
            {
                string TempStr = FreierPunkt[I].ToString();

                this.lstSortierung.Items.Add(TempStr.PadLeft(this.SortLae1, '0'));
            }
            for (int I = 0; I < ZaePunkt; ++I)
            {
                this.FreierPunkt[I] = Convert.ToInt32(((string)this.lstSortierung.Items[I]).Substring(0, this.SortLae1));
            }


            return ZaePunkt;
        }
        /// <summary>
        /// Fills FreierBereich with free distance ranges [X, Y] for bar PtrStab and returns their
        /// count. Only other bars of orientation QuerStab block a distance, and only when their
        /// span, with any second segment, overlaps the span of PtrStab. Each blocked distance keeps
        /// MinAbstand clear on both sides.
        /// </summary>
        private int SucheBereiche(int QuerStab, int PtrStab, int MinAbstand, int StartDistanz, int EndeDistanz, int MaxDistanz)
        {
            // The StartDistanz and EndeDistanz arguments are overwritten, so the search always
            // covers 25 up to MaxDistanz - 25.
            StartDistanz = 25;
            EndeDistanz = MaxDistanz - 25;


            int ZaeBereich = 0;

            this.lstSortierung.Items.Clear();
            int AkDist = Staebe[PtrStab].Distanz;
            int Anfa2 = Staebe[PtrStab].Anfang;
            int Ende2 = Staebe[PtrStab].Anfang + Staebe[PtrStab].Laenge;
            if ((Staebe[PtrStab].Bits & 2) != 0)
            {
                if (Staebe[PtrStab].AnfangD < Anfa2)
                    Anfa2 = Staebe[PtrStab].AnfangD;
                int TemPtr = Staebe[PtrStab].AnfangD + this.Staebe[PtrStab].LaengeD;
                if (TemPtr > Ende2)
                    Ende2 = TemPtr;
            }

            for (int I = 0; I < this.Staebe.Length; ++I)
            {
                if (QuerStab == (this.Staebe[I].Bits & 1) && PtrStab != I)
                {
                    int Anfa1 = Staebe[I].Anfang;
                    int Ende1 = Staebe[I].Anfang + Staebe[I].Laenge;
                    if ((Staebe[I].Bits & 2) != 0)
                    {
                        if (Staebe[I].AnfangD < Anfa1)
                            Anfa1 = Staebe[I].AnfangD;
                        int TemPtr = Staebe[I].AnfangD + Staebe[I].LaengeD;
                        if (TemPtr > Ende1)
                            Ende1 = TemPtr;
                    }

                    // Half-open overlap test: bars that only touch end to end do not block.
                    if (Anfa2 < Ende1 && Ende2 > Anfa1)
                    {
                        string TempStr = Staebe[I].Distanz.ToString();
                        // Only the padded distance is stored here, with no index, so
                        // Convert.ToInt32 below can read each item whole.
                        this.lstSortierung.Items.Add(TempStr.PadLeft(SortLae1, '0'));
                    }
                }
            }

            int ZaePtr = this.lstSortierung.Items.Count;
            // With no blocking bar the list stays empty, nothing is written and 0 is returned.
            if (ZaePtr > 0)
            {
                // Bereiche errechnen
                for (int I = 0; I < ZaePtr; I++)
                {
                    // A gap yields a range when the bar lies at least MinAbstand past the running
                    // start. The range ends MinAbstand before the bar, and the next start is
                    // MinAbstand after it. Example: MinAbstand 50, start 25, bars at 200 and 280.
                    // The bar at 200 gives [25, 150] and start 250; 280 is only 30 past that, so
                    // no range, and the start becomes 330. A bar at exactly start + MinAbstand
                    // gives a one-point range such as [25, 25].
                    int Distanz = Convert.ToInt32(this.lstSortierung.Items[I]);
                    if (Distanz - StartDistanz >= MinAbstand)
                    {
                        this.FreierBereich[ZaeBereich].X = StartDistanz;
                        this.FreierBereich[ZaeBereich].Y = Distanz - MinAbstand;
                        ZaeBereich = ZaeBereich + 1;
                    }
                    StartDistanz = Distanz + MinAbstand;
                }
                // Closing range from the last start to EndeDistanz, kept under the same MinAbstand
                // rule. With MaxDistanz 1000 and start 330 it is [330, 975].
                if (EndeDistanz - StartDistanz >= MinAbstand)
                {
                    this.FreierBereich[ZaeBereich].X = StartDistanz;
                    this.FreierBereich[ZaeBereich].Y = EndeDistanz;
                    ZaeBereich = ZaeBereich + 1;
                }
            }


            return ZaeBereich;
        }
        /// <summary>
        /// Moves DistanzAlt down by StepAbstand inside the first range of FreierBereich that
        /// contains it. If that leaves the range, the result jumps to the upper end of the previous
        /// range, and from the first range it wraps to the upper end of the last range. A value in
        /// no range, or ZaeBereich 0, comes back unchanged. Example with ranges [25, 150] and [330,
        /// 975] and step 20: 340 gives 320, which is below 330, so 150; 40 gives 975.
        /// </summary>
        private int SucheBereichMinus(int DistanzAlt, int ZaeBereich, int StepAbstand)
        {
            for (int I = 0; I < ZaeBereich; I++)
            {
                if (DistanzAlt >= this.FreierBereich[I].X && DistanzAlt <= this.FreierBereich[I].Y)
                {
                    int TemPtr = DistanzAlt - StepAbstand;
                    if (TemPtr >= this.FreierBereich[I].X)
                        return TemPtr;

                    --I;
                    if (I >= 0)
                        return this.FreierBereich[I].Y;
                    return this.FreierBereich[ZaeBereich - 1].Y;
                }
            }

            return DistanzAlt;
        }

        /// <summary>
        /// Upward mirror of SucheBereichMinus: steps up inside the range, or else jumps to the
        /// lower end of the next range, wrapping from the last range to the first. With the same
        /// ranges and step 20, 140 gives 160, which is above 150, so 330; 970 gives 25.
        /// </summary>
        private int SucheBereichPlus(int DistanzAlt, int ZaeBereich, int StepAbstand)
        {
            for (int I = 0; I < ZaeBereich; I++)
            {
                if (DistanzAlt >= this.FreierBereich[I].X && DistanzAlt <= this.FreierBereich[I].Y)
                {
                    int TemPtr = DistanzAlt + StepAbstand;
                    if (TemPtr <= this.FreierBereich[I].Y)
                        return TemPtr;

                    ++I;
                    if (I < ZaeBereich)
                        return this.FreierBereich[I].X;
                    return this.FreierBereich[0].X;
                }
            }

            return DistanzAlt;
        }
        /// <summary>
        /// Scans the ranges from the last down and returns the midpoint, by integer division, of
        /// the first range lying wholly below DistanzAlt. If none does, it wraps to the midpoint of
        /// the last range, so ZaeBereich must be at least 1. With ranges in ascending order, as
        /// SucheBereiche writes them, this is the nearest range below. Example: ranges [25, 150]
        /// and [330, 975] with DistanzAlt 300 give (25 + 150) / 2 = 87.
        /// </summary>
        private int SucheBereichMinusNeu(int DistanzAlt, int ZaeBereich)
        {
            for (int I = ZaeBereich - 1; I >= 0; --I)
            {
                if (DistanzAlt > this.FreierBereich[I].Y)
                    return (this.FreierBereich[I].X + this.FreierBereich[I].Y) / 2;
            }

            return (FreierBereich[ZaeBereich - 1].X + FreierBereich[ZaeBereich - 1].Y) / 2;
        }
        /// <summary>
        /// Returns the midpoint of the first range starting above DistanzAlt, or else wraps to the
        /// midpoint of the first range; the wrap needs ZaeBereich of at least 1. With the ranges
        /// above, 100 gives (330 + 975) / 2 = 652, and 700 wraps to 87.
        /// </summary>
        private int SucheBereichPlusNeu(int DistanzAlt, int ZaeBereich)
        {
            for (int I = 0; I < ZaeBereich; I++)
            {
                if (DistanzAlt < this.FreierBereich[I].X)
                    return (this.FreierBereich[I].X + this.FreierBereich[I].Y) / 2;
            }

            return (this.FreierBereich[0].X + this.FreierBereich[0].Y) / 2;
        }
        /// <summary>
        /// Prepares the circle cut tool as a one-element set holding a circle of radius
        /// SchneidenRadius / 1000, drawn with StiftSchneiden. All selections are cleared and the
        /// bars redrawn before uscAnzeige gets the set as its mouse shape and the focus.
        /// </summary>
        private void InitSchneidenKreis()
        {
            double Radius = Convert.ToDouble(this.SchneidenRadius / 1000.0);

            clsElemente CkEle1Element = new clsElemente();
            clsEleKreis CkKreis = null;
            CkKreis = CkEle1Element.AddKreis();
            CkKreis.Stift = this.StiftSchneiden;
            CkKreis.Radius = Radius;

            // StartElement 0 and EndeElement 0 match the single added element, just as 0 to 3
            // match the four lines in InitSchneiden.
            CkEle1Element.StartElement = 0;
            CkEle1Element.EndeElement = 0;

            this.AlleElementeDeMarkieren();
            this.ZeichneStaebe(this.Staebe, this.EingRuwa, this.MaKantung, false, false, this.IndexMattenUndo);
            this.uscAnzeige.SetMausElemente(CkEle1Element);
            this.uscAnzeige.Focus();
        }
        /// <summary>
        /// Prepares the rectangular cut tool: four lines form a rectangle of SchneidenBreite by
        /// SchneidenHoehe, both divided by 1000 and centred on the origin. Each end is turned by
        /// SchneidenWinkel about the origin, and the set then goes to uscAnzeige as in
        /// InitSchneidenKreis.
        /// </summary>
        private void InitSchneiden()
        {
            // Punkte berechnen
            double SchnBreiR = Convert.ToDouble(this.SchneidenBreite / 1000.0);
            double SchnHoehR = Convert.ToDouble(this.SchneidenHoehe / 1000.0);
            // The corners are (SchnBrei, SchnHoeh), (SchnZ, SchnHoeh), (SchnZ, SchnB) and
            // (SchnBrei, SchnB), that is, plus and minus half the width and height. Example: width
            // 200 and height 100 give x of -0.1 and 0.1 and y of -0.05 and 0.05.
            double SchnBrei = -SchnBreiR / 2;
            double SchnHoeh = -SchnHoehR / 2;
            double SchnZ = -SchnBrei;
            double SchnB = -SchnHoeh;
            clsElemente CkEle1Element = new clsElemente();
            clsEleLinie CkLinie = null;
            // Edges are added bottom, right, top, left, each joining two consecutive corners so
            // the outline closes. Both ends of every edge go through the same turn.
            CkLinie = CkEle1Element.AddLinie(new clsEleLinie(SchnBrei, SchnHoeh, SchnZ, SchnHoeh));
            CkLinie.Stift = this.StiftSchneiden;
            clsVektor2D.DrehePunktXY(this.SchneidenWinkel, 0.0, 0.0, ref CkLinie.x0, ref CkLinie.y0);
            clsVektor2D.DrehePunktXY(this.SchneidenWinkel, 0.0, 0.0, ref CkLinie.x1, ref CkLinie.y1);
            CkLinie = CkEle1Element.AddLinie(new clsEleLinie(SchnZ, SchnHoeh, SchnZ, SchnB));
            CkLinie.Stift = this.StiftSchneiden;
            clsVektor2D.DrehePunktXY(this.SchneidenWinkel, 0.0, 0.0, ref CkLinie.x0, ref CkLinie.y0);
            clsVektor2D.DrehePunktXY(this.SchneidenWinkel, 0.0, 0.0, ref CkLinie.x1, ref CkLinie.y1);
            CkLinie = CkEle1Element.AddLinie(new clsEleLinie(SchnZ, SchnB, SchnBrei, SchnB));
            CkLinie.Stift = this.StiftSchneiden;
            clsVektor2D.DrehePunktXY(this.SchneidenWinkel, 0.0, 0.0, ref CkLinie.x0, ref CkLinie.y0);
            clsVektor2D.DrehePunktXY(this.SchneidenWinkel, 0.0, 0.0, ref CkLinie.x1, ref CkLinie.y1);
            CkLinie = CkEle1Element.AddLinie(new clsEleLinie(SchnBrei, SchnB, SchnBrei, SchnHoeh));
            CkLinie.Stift = this.StiftSchneiden;
            clsVektor2D.DrehePunktXY(this.SchneidenWinkel, 0.0, 0.0, ref CkLinie.x0, ref CkLinie.y0);
            clsVektor2D.DrehePunktXY(this.SchneidenWinkel, 0.0, 0.0, ref CkLinie.x1, ref CkLinie.y1);

            // Element indices 0 to 3 span the four edges.
            CkEle1Element.StartElement = 0;
            CkEle1Element.EndeElement = 3;

            this.AlleElementeDeMarkieren();
            this.ZeichneStaebe(this.Staebe, this.EingRuwa, this.MaKantung, false, false, this.IndexMattenUndo);
            this.uscAnzeige.SetMausElemente(CkEle1Element);
            this.uscAnzeige.Focus();
        }

        /// <summary>
        /// Trims one wire A–E against a cut segment (x0, y0)–(x1, y1) that is horizontal at y0 in a
        /// frame turned by w about (xD, yD). A and E are turned by -w into that frame and
        /// intersected with the cut, and the end on the removed side is replaced by the
        /// intersection. With ObenWeg the part above y0 goes; otherwise the part below goes. The
        /// ends are then turned back. Flag is only set true, when a crossing leaves a piece longer
        /// than 0.0001. Without a crossing, p keeps its default values and Flag is untouched, so
        /// callers start it false.
        /// </summary>
        private DDPoint SchneideDraht(double x0, double y0,
                   double x1, double y1,
                   double xA, double yA,
                   double xE, double yE,
                   double w, double xD, double yD,
                   bool ObenWeg, ref bool Flag)
        {

            DDPoint p = new DDPoint();
            double x = 0.0, y = 0.0;


            // Drehen
            clsVektor2D.DrehePunktXY(-w, xD, yD, ref xA, ref yA);
            clsVektor2D.DrehePunktXY(-w, xD, yD, ref xE, ref yE);


            // Schnittpunkt ermitteln
            if (clsVektor2D.SchnittEchtLinieLinie(
                x0, y0, x1, y1, xA, yA, xE, yE, ref x, ref y) > 0)
            {
                // Je nach Seite Teilstrecke ermitteln
                if (ObenWeg)
                {
                    // With ObenWeg, A above the cut lies on the removed side, so A moves to the
                    // intersection and the lower part up to E remains.
                    if (yA > y0)
                    {
                        // derneue Startpunkt
                        xA = x;
                        yA = y;
                    }
                    else
                    {
                        // der neue Endpunkt
                        xE = x;
                        yE = y;
                    }
                }
                else
                {
                    // Mirror case: A below the cut lies on the removed side and moves to the
                    // intersection.
                    if (yA < y0)
                    {
                        // derneue Startpunkt
                        xA = x;
                        yA = y;
                    }
                    else
                    {
                        // der neue Endpunkt
                        xE = x;
                        yE = y;
                    }
                }
                // wieder zurückdrehen
                clsVektor2D.DrehePunktXY(w, xD, yD, ref xA, ref yA);
                clsVektor2D.DrehePunktXY(w, xD, yD, ref xE, ref yE);

                // in Structur speichern
                p.x0 = xA; p.y0 = yA; p.x1 = xE; p.y1 = yE;


                // Liniengrösse überprüfen
                if (clsVektor2D.Linie2Laenge(xA, yA, xE, yE) > 0.0001)
                    Flag = true; // wenn es kleiner ist, nicht in die Liste bzw in die Routine übernehmen
            }
            return p;
        }

        /// <summary>
        /// Cuts all bars against drawing element e, clicked at (xKl, yKl), replaces Staebe with the
        /// result and returns whether a bar was cut. For a line, the cut runs parallel to it at
        /// SchneidenAbstand / 1000 on the clicked side, and that side of each crossed bar is
        /// removed. Circles and arcs go to the arc overload, with the radius moved by the same
        /// distance toward the click.
        /// </summary>
        private bool SchneideStaebe(double xKl, double yKl, clsElement e)
        {
            bool Brueck = false;
            double Abstand = Convert.ToDouble(this.SchneidenAbstand / 1000.0);
            int ZaeStab = 0;
            Stabstahl[] NeueStaebe = new Stabstahl[0];

            if (ElementTyp.Linie == e.lw)
            {
                // alle Rundstäbe Hollen
                double Winkel = clsVektor2D.Punkt2Winkel(e.x0, e.y0, e.x1, e.y1);

                double X_Enda = e.x1, Y_Enda = e.y1;
                clsVektor2D.DrehePunktXY(-Winkel, e.x0, e.y0, ref X_Enda, ref Y_Enda);

                // The click is turned the same way. Lying below e.y0 in that frame picks the lower
                // side, otherwise the upper side, and the cut line is moved Abstand to that side.
                // ObenWeg tells SchneideDraht which side to remove.
                double Xtm = xKl, Ytm = yKl;
                clsVektor2D.DrehePunktXY(-Winkel, e.x0, e.y0, ref Xtm, ref Ytm);

                bool ObenWeg = false;
                if (Ytm < e.y0)
                {
                    Y_Enda = e.y0 - Abstand;
                }
                else
                {
                    ObenWeg = true;
                    Y_Enda = e.y0 + Abstand;
                }

                // Stab nach unten/oben verschieben, drehen und ermitteln
                Ytm = Y_Enda;
                Xtm = X_Enda;
                X_Enda = e.x0;
                double Anfa5, XX1, YY0, YY1;
                // Stored values are divided by 1000 for the geometry and scaled back with
                // Convert.ToInt32, which rounds to the nearest whole number. Each bar adds exactly
                // one entry to NeueStaebe in every branch below.
                for (int I = 0; I < this.Staebe.Length; I++)
                {
                    if ((Staebe[I].Bits & 1) != 0)
                    {
                        Anfa5 = Convert.ToDouble(Staebe[I].Anfang / 1000.0);
                        XX1 = Convert.ToDouble((Staebe[I].Anfang + Staebe[I].Laenge) / 1000.0);
                        YY0 = Convert.ToDouble(Staebe[I].Distanz / 1000.0);
                        YY1 = YY0;
                        bool Flag = false;
                        DDPoint p = SchneideDraht(X_Enda, Y_Enda, Xtm, Ytm, Anfa5, YY0, XX1, YY1, Winkel, e.x0, e.y0, ObenWeg, ref Flag);

                        bool Flag1 = false;
                        DDPoint y = new DDPoint();

                        // When bit 2 is set, the second segment is cut on its own, reporting
                        // through Flag1; without bit 2, Flag1 stays false.
                        if ((Staebe[I].Bits & 2) != 0)
                        {
                            Anfa5 = Convert.ToDouble(Staebe[I].AnfangD / 1000.0);
                            XX1 = Convert.ToDouble((Staebe[I].AnfangD + Staebe[I].LaengeD) / 1000.0);
                            YY0 = Convert.ToDouble(Staebe[I].Distanz / 1000.0);
                            YY1 = YY0;
                            y = SchneideDraht(X_Enda, Y_Enda, Xtm, Ytm, Anfa5, YY0, XX1, YY1, Winkel, e.x0, e.y0, ObenWeg, ref Flag1);
                        }
                        else
                        {
                            Flag1 = false;
                        }

                        // Both segments crossed: one entry keeps the bar's other fields and takes
                        // the trimmed main segment in Anfang/Laenge and the trimmed second segment
                        // in AnfangD/LaengeD.
                        if (Flag && (Flag1 != false))
                        {
                            // zwei Stäbe
                            Brueck = true;
                            int Anfa4 = Convert.ToInt32(p.x0 * 1000);
                            int Leng4 = Convert.ToInt32(p.x1 * 1000) - Anfa4;

                            Array.Resize(ref NeueStaebe, ZaeStab + 1);
                            NeueStaebe[ZaeStab] = Staebe[I];
                            NeueStaebe[ZaeStab].Laenge = Leng4;
                            NeueStaebe[ZaeStab].Anfang = Anfa4;

                            Anfa4 = Convert.ToInt32(y.x0 * 1000);
                            Leng4 = Convert.ToInt32(y.x1 * 1000) - Anfa4;
                            NeueStaebe[ZaeStab].LaengeD = Leng4;
                            NeueStaebe[ZaeStab].AnfangD = Anfa4;
                            ZaeStab++;
                        }
                        else if (Flag)
                        {
                            // nur linken auf
                            Brueck = true;
                            int Anfa4 = Convert.ToInt32(p.x0 * 1000);
                            int Leng4 = Convert.ToInt32(p.x1 * 1000) - Anfa4;


                            Array.Resize(ref NeueStaebe, ZaeStab + 1);
                            NeueStaebe[ZaeStab] = Staebe[I];
                            NeueStaebe[ZaeStab].Laenge = Leng4;
                            NeueStaebe[ZaeStab].Anfang = Anfa4;

                            // Only the main segment was crossed. Leng4 becomes the trimmed end,
                            // and an uncut second segment that shares no stretch with the trimmed
                            // main one is dropped by clearing bit 2. Example: main trimmed to
                            // 0–800 and a second segment at 900–1200 give 900 ≥ 800, so bit 2 is
                            // cleared.
                            if ((Staebe[I].Bits & 2) != 0)
                            {
                                Leng4 += Anfa4;
                                if (Staebe[I].AnfangD >= Leng4
                                    || (Staebe[I].AnfangD + Staebe[I].LaengeD) <= Anfa4)
                                {
                                    NeueStaebe[ZaeStab].Bits ^= 2;
                                }
                            }
                            ZaeStab++;
                        }
                        else if (Flag1)
                        {
                            // Only the second segment was crossed, so it is trimmed in place. If
                            // the untouched main segment shares no stretch with it, the trimmed
                            // second segment moves into Anfang/Laenge and bit 2 is cleared,
                            // leaving a single segment.
                            Brueck = true;

                            int Anfa4 = Convert.ToInt32(y.x0 * 1000);
                            int Leng4 = Convert.ToInt32(y.x1 * 1000) - Anfa4;
                            Array.Resize(ref NeueStaebe, ZaeStab + 1);
                            NeueStaebe[ZaeStab] = Staebe[I];
                            NeueStaebe[ZaeStab].LaengeD = Leng4;
                            NeueStaebe[ZaeStab].AnfangD = Anfa4;

                            Leng4 = Leng4 + Anfa4;

                            if (Staebe[I].Anfang >= Leng4
                                || (Staebe[I].Anfang + Staebe[I].Laenge) <= Anfa4)
                            {
                                NeueStaebe[ZaeStab].Laenge = NeueStaebe[ZaeStab].LaengeD;
                                NeueStaebe[ZaeStab].Anfang = NeueStaebe[ZaeStab].AnfangD;
                                NeueStaebe[ZaeStab].Bits ^= 2;
                            }
                            ZaeStab++;
                        }
                        else
                        {

                            // No crossing that leaves a piece longer than 0.0001: the bar is
                            // copied as it is.
                            Array.Resize(ref NeueStaebe, ZaeStab + 1);
                            NeueStaebe[ZaeStab] = Staebe[I];
                            ZaeStab++;
                        }
                    }
                    else
                    {
                        // nur Matte
                        YY0 = Convert.ToDouble(Staebe[I].Anfang / 1000.0);
                        // Bars without bit 1 follow the same four cases with x and y swapped. The
                        // wire is vertical at x = Distanz, and the trimmed positions come from the
                        // y values of the returned points.
                        YY1 = Convert.ToDouble((Staebe[I].Anfang + Staebe[I].Laenge) / 1000.0);
                        Anfa5 = Convert.ToDouble(Staebe[I].Distanz / 1000.0);
                        XX1 = Anfa5;
                        bool Flag = false;
                        DDPoint p = SchneideDraht(X_Enda, Y_Enda, Xtm, Ytm, Anfa5, YY0, XX1, YY1, Winkel, e.x0, e.y0, ObenWeg, ref Flag);

                        bool Flag1 = false;
                        DDPoint y = new DDPoint();
                        if ((Staebe[I].Bits & 2) != 0)
                        {
                            YY0 = Convert.ToDouble(Staebe[I].AnfangD / 1000.0);
                            YY1 = Convert.ToDouble((Staebe[I].AnfangD + Staebe[I].LaengeD) / 1000.0);
                            Anfa5 = Convert.ToDouble(Staebe[I].Distanz / 1000.0);
                            XX1 = Anfa5;
                            y = SchneideDraht(X_Enda, Y_Enda, Xtm, Ytm, Anfa5, YY0, XX1, YY1, Winkel, e.x0, e.y0, ObenWeg, ref Flag1);
                        }
                        else
                        {
                            Flag1 = false;
                        }

                        if (Flag && (Flag1 != false))
                        {
                            // zwei entstehen
                            Brueck = true;

                            int Anfa4 = Convert.ToInt32(p.y0 * 1000);
                            int Leng4 = Convert.ToInt32(p.y1 * 1000) - Anfa4;

                            Array.Resize(ref NeueStaebe, ZaeStab + 1);
                            NeueStaebe[ZaeStab] = Staebe[I];
                            NeueStaebe[ZaeStab].Laenge = Leng4;
                            NeueStaebe[ZaeStab].Anfang = Anfa4;

                            Anfa4 = Convert.ToInt32(y.y0 * 1000);
                            Leng4 = Convert.ToInt32(y.y1 * 1000) - Anfa4;
                            NeueStaebe[ZaeStab].LaengeD = Leng4;
                            NeueStaebe[ZaeStab].AnfangD = Anfa4;
                            ZaeStab++;
                        }
                        else if (Flag)
                        {
                            // nur der linke entsteht
                            Brueck = true;

                            int Anfa4 = Convert.ToInt32(p.y0 * 1000);
                            int Leng4 = Convert.ToInt32(p.y1 * 1000) - Anfa4;

                            Array.Resize(ref NeueStaebe, ZaeStab + 1);
                            NeueStaebe[ZaeStab] = Staebe[I];
                            NeueStaebe[ZaeStab].Laenge = Leng4;
                            NeueStaebe[ZaeStab].Anfang = Anfa4;

                            // Same overlap rule as in the bit 1 branch decides whether an uncut
                            // second segment survives.
                            if ((Staebe[I].Bits & 2) != 0)
                            {
                                Leng4 += Anfa4;
                                if (Staebe[I].AnfangD >= Leng4
                                    || (Staebe[I].AnfangD + Staebe[I].LaengeD) <= Anfa4)
                                {
                                    NeueStaebe[ZaeStab].Bits ^= 2;
                                }
                            }
                            ZaeStab++;
                        }
                        else if (Flag1)
                        {

                            Brueck = true;

                            int Anfa4 = Convert.ToInt32(y.y0 * 1000);
                            int Leng4 = Convert.ToInt32(y.y1 * 1000) - Anfa4;
                            Array.Resize(ref NeueStaebe, ZaeStab + 1);
                            NeueStaebe[ZaeStab] = Staebe[I];
                            NeueStaebe[ZaeStab].LaengeD = Leng4;
                            NeueStaebe[ZaeStab].AnfangD = Anfa4;

                            Leng4 = Leng4 + Anfa4;

                            if (Staebe[I].Anfang >= Leng4
                                || (Staebe[I].Anfang + Staebe[I].Laenge) <= Anfa4)
                            {
                                NeueStaebe[ZaeStab].Laenge = NeueStaebe[ZaeStab].LaengeD;
                                NeueStaebe[ZaeStab].Anfang = NeueStaebe[ZaeStab].AnfangD;
                                NeueStaebe[ZaeStab].Bits ^= 2;
                            }
                            ZaeStab++;
                        }
                        else
                        {
                            // nichts passiert
                            Array.Resize(ref NeueStaebe, ZaeStab + 1);
                            NeueStaebe[ZaeStab] = Staebe[I];
                            ZaeStab++;
                        }
                    }
                }
            }

            // Kreis
            if (ElementTyp.Kreis == e.lw)
            {
                bool InnenWeg = false;
                // Anfa3 is the click's distance from the centre, compared with e.x1, which this
                // code uses as the radius. A click inside gives a cut circle Abstand inside and
                // sets InnenWeg; otherwise the cut circle lies Abstand outside. Example: radius 1,
                // Abstand 0.05 and a click at distance 0.4 give radius 0.95 with InnenWeg true.
                double Anfa3 = clsVektor2D.Linie2Laenge(xKl, yKl, e.x0, e.y0);
                double Radius = e.x1 + Abstand;
                if (Anfa3 < e.x1)
                {
                    Radius = e.x1 - Abstand;
                    InnenWeg = true;
                }

                // A full circle is cut as an arc from 0 to 360.
                Brueck = SchneideStaebe(e.x0, e.y0, Radius, 0.0, 360.0, InnenWeg, ref NeueStaebe, ref ZaeStab);
            }

            if (ElementTyp.Bogen == e.lw)
            {
                bool InnenWeg = false;
                double Anfa3 = clsVektor2D.Linie2Laenge(xKl, yKl, e.x0, e.y0);
                double Radius = e.x1 + Abstand;
                if (Anfa3 < e.x1)
                {
                    Radius = e.x1 - Abstand;
                    InnenWeg = true;
                }

                // For an arc, e.y1 and e.z1 fill the angle slots that 0 and 360 fill for a circle.
                Brueck = SchneideStaebe(e.x0, e.y0, Radius, e.y1, e.z1, InnenWeg, ref NeueStaebe, ref ZaeStab);
            }

            // NeueStaebe grows exactly as entries are added, so copying its first ZaeStab entries
            // takes all of them.
            this.Staebe = new Stabstahl[ZaeStab];
            for (int I = 0; I < ZaeStab; ++I)
            {
                this.Staebe[I] = NeueStaebe[I];
            }

            return Brueck;
        }

        /// <summary>
        /// Cuts all bars against a full circle of radius SchneidenRadius / 1000 centred on the
        /// click itself, with InnenWeg set, and replaces Staebe with the result. Returns whether
        /// any bar was cut. Unlike the circle case of SchneideStaebe, no offset distance is added
        /// to the radius.
        /// </summary>
        private bool SchneideStaebeKreis(double xKl, double yKl)
        {
            bool Brueck = false;
            double Abstand = Convert.ToDouble(this.SchneidenRadius / 1000.0);
            int ZaeStab = 0;
            Stabstahl[] NeueStaebe = new Stabstahl[0];

            Brueck = SchneideStaebe(xKl, yKl, Abstand, 0.0, 360.0, true, ref NeueStaebe, ref ZaeStab);


            this.Staebe = new Stabstahl[ZaeStab];
            for (int I = 0; I < ZaeStab; ++I)
            {
                this.Staebe[I] = NeueStaebe[I];
            }

            return Brueck;
        }

        /// <summary>
        /// Appends the result of cutting every bar with an arc to stb and advances Zae. Bars whose
        /// distance lies outside the arc's bounding box are copied unchanged. A cut bar is replaced
        /// by one entry per piece from SchneideStab. These entries are written field by field, so
        /// only Bits, RundstahlName, Distanz, Anfang and Laenge are set; a second segment is cut
        /// as a bar of its own.
        /// </summary>
        private bool SchneideStaebe(double xKr,
                   double yKr, double rad,
                   double aw, double ew, bool InnenWeg,
                   ref Stabstahl[] stb, ref int Zae)
        {
            bool Brueck = false;

            // min und max von Bogen ermitteln
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;
            // Bounding box of the arc. Bars whose distance lies on or beyond its edges skip
            // SchneideStab.
            clsVektor2D.Bogen2MinMax(xKr, yKr, rad, aw, ew, ref minX, ref minY, ref maxX, ref maxY);

            // Alle Rundstäbe holen
            for (int I = 0; I < this.Staebe.Length; ++I)
            {
                // x - Wert
                double xxx = Convert.ToDouble(Staebe[I].Distanz / 1000.0);
                // A second segment within the arc's reach is cut as a bar of its own, appended to
                // the bars still to come.
                if ((Staebe[I].Bits & 2) != 0 && ((Staebe[I].Bits & 1) != 0 ? xxx > minY && xxx < maxY : xxx > minX && xxx < maxX))
                {
                    // Staebe.Length is read on every pass, so the segment appended here is visited
                    // later like any other bar, and with bit 2 cleared it is not split again. The
                    // original entry also loses bit 2, so only its Anfang and Laenge are cut.
                    // Array.Resize replaces the Staebe field with a longer array, and the writes
                    // that follow go to that array.
                    Stabstahl zweiter = Staebe[I];
                    zweiter.Bits ^= 2;
                    zweiter.Anfang = zweiter.AnfangD;
                    zweiter.Laenge = zweiter.LaengeD;
                    Array.Resize(ref Staebe, Staebe.Length + 1);
                    Staebe[I].Bits ^= 2;
                    Staebe[Staebe.Length - 1] = zweiter;
                }
                if ((Staebe[I].Bits & 1) != 0)
                {
                    // A bit 1 bar lies at y = xxx, so the box's y bounds apply to it.
                    if (xxx <= minY || xxx >= maxY)
                    {
                        Array.Resize(ref stb, Zae + 1);
                        stb[Zae] = Staebe[I];
                        Zae++;
                    }
                    else
                    {
                        DDPoint[] PP = SchneideStab(xKr, yKr, rad, aw, ew, InnenWeg,
                                Convert.ToDouble(Staebe[I].Anfang / 1000.0),
                                xxx,
                                Convert.ToDouble((Staebe[I].Anfang + Staebe[I].Laenge) / 1000.0),
                                xxx);
                        // Each returned piece becomes its own entry. The ends are swapped when
                        // needed so that Anfang is the lower end and Laenge is not negative.
                        // Example: a piece from x 1.5 back to 0.8 gives Anfang 800 and Laenge 700.
                        if (PP.Length > 0)
                        {
                            Brueck = true;
                            Array.Resize(ref stb, Zae + PP.Length);
                            int A5 = Zae;
                            int NN = PP.Length - 1;
                            for (int K = 0; K < PP.Length; ++K)
                            {
                                // Bits is set outright to 1, so other flag bits of the cut bar are
                                // not carried to its pieces.
                                stb[Zae].Bits = 1;// ERundstahl;
                                stb[Zae].RundstahlName = Staebe[I].RundstahlName;
                                stb[Zae].Distanz = Staebe[I].Distanz;
                                double X1 = PP[K].x0;
                                double X2 = PP[K].x1;
                                if (X2 < X1)
                                {
                                    X1 = PP[K].x1;
                                    X2 = PP[K].x0;
                                }
                                stb[Zae].Anfang = Convert.ToInt32(X1 * 1000);
                                stb[Zae].Laenge = Convert.ToInt32(X2 * 1000) - stb[Zae].Anfang;
                                Zae++;
                            }
                        }
                        else
                        {
                            // No piece returned: the bar is kept as it was.
                            Array.Resize(ref stb, Zae + 1);
                            stb[Zae] = Staebe[I];
                            Zae++;
                        }
                    }
                }
                else
                {
                    // Bars without bit 1 lie at x = xxx, so the box's x bounds apply, and their
                    // pieces take their ends from the y values.
                    if (xxx <= minX || xxx >= maxX)
                    {
                        Array.Resize(ref stb, Zae + 1);
                        stb[Zae] = Staebe[I];
                        Zae++;
                    }
                    else
                    {
                        DDPoint[] PP = SchneideStab(xKr, yKr, rad, aw, ew, InnenWeg,
                                xxx,
                                Convert.ToDouble(Staebe[I].Anfang / 1000.0),
                                xxx,
                                Convert.ToDouble((Staebe[I].Anfang + Staebe[I].Laenge) / 1000.0));
                        if (PP.Length > 0)
                        {
                            Brueck = true;
                            Array.Resize(ref stb, Zae + PP.Length);
                            int A5 = Zae;
                            int NN = PP.Length - 1;
                            for (int K = 0; K <= NN; ++K)
                            {
                                // Bits is set outright to 0, with the same lower-end-first
                                // ordering as above.
                                stb[Zae].Bits = 0; // EMatte;
                                stb[Zae].RundstahlName = Staebe[I].RundstahlName;
                                stb[Zae].Distanz = Staebe[I].Distanz;
                                double Y1 = PP[K].y0;
                                double Y2 = PP[K].y1;
                                if (Y2 < Y1)
                                {
                                    Y1 = PP[K].y1;
                                    Y2 = PP[K].y0;
                                }
                                stb[Zae].Anfang = Convert.ToInt32(Y1 * 1000);
                                stb[Zae].Laenge = Convert.ToInt32(Y2 * 1000) - stb[Zae].Anfang;
                                Zae++;
                            }
                        }
                        else
                        {
                            Array.Resize(ref stb, Zae + 1);
                            stb[Zae] = Staebe[I];
                            Zae++;
                        }
                    }
                }
            }

            // Brueck is true once any bar produced pieces, and Zae now holds the total number of
            // entries in stb.
            return Brueck;
        }


        #endregion
    }
}
