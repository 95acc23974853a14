/*
 * Validates a drawing's element list and derives facts from it. InitElemente scans the list, where
 * each block header is followed by AnzElemente member elements. It fills the
 * block-number-to-header table Ptr2EleBlock, records the range of elements outside blocks, and
 * collects the highest font, pen, line type and layer numbers into a ResultInitElemente with an
 * error code. IsBlockInsertOK walks inserts recursively to find chains through which a block
 * reaches itself again. HoleEleMinMax walks the same structure with combined matrices to grow a 2D
 * bounding box. Both read Ptr2EleBlock and by default the stored range, so InitElemente must
 * succeed first.
 */
using norreRio;
using calveLio;

namespace drariBex
{
    public struct ResultInitElemente
    {
        public int MaxFont;       //, -1 = keine Font verwendet
        public int MaxStift;      //, -1 = kein Stift verwendet
        public int MaxLinienTyp;  //, -1 = nicht verwendet
        public int MaxFolie;      //, -1 = nicht verwendet
        public int InitError;     //, 0 = OK, sonst ein bestimmter Fehler (fortlaufend nummeriert)
        public int StartElement;  //, Anfangsindex des eigentlichen Zeichnungsinhaltes (Bei Fehler 0)
        public int EndeElement;   //, Endindex des eigentlichen Zeichnungsinhaltes (Bei Fehler -1)

        /// <summary>
        /// Every error return is built here, so it carries -1 maxima and the empty range 0..-1; the
        /// success result also starts here with code 0.
        /// </summary>
        public ResultInitElemente(int ErrorInit)
        {
            InitError = ErrorInit;
            MaxStift = -1;
            MaxLinienTyp = -1;
            MaxFolie = -1;
            MaxFont = -1;
            StartElement = 0;
            EndeElement = -1;
        }
    }

    public class clsToolsElemente
    {
        #region "InitElemente()"

        /// <summary>
        /// Raises each maximum only if the new number is larger; since maxima start at -1, a first
        /// element with pen 0 moves MaxStift to 0.
        /// </summary>
        private void CheckProperties(ref ResultInitElemente rst, int StiftNr, int LinienTypNr, int FolieNr)
        {
            if (StiftNr > rst.MaxStift)
            {
                rst.MaxStift = StiftNr;
            }
            if (LinienTypNr > rst.MaxLinienTyp)
            {
                rst.MaxLinienTyp = LinienTypNr;
            }
            if (FolieNr > rst.MaxFolie)
            {
                rst.MaxFolie = FolieNr;
            }
        }

        /// <summary>
        /// Only text elements count here: the font number feeds MaxFont, and the background and
        /// border pens feed MaxStift alongside the ordinary pen handled by CheckProperties.
        /// </summary>
        private void CheckTextFont(ref ResultInitElemente rst, clsElement e)
        {
            if (ElementTyp.Text == e.lw)
            {
                int idx;
                idx = ((clsEleText)e).Fontnummer;
                if (idx > rst.MaxFont)
                {
                    rst.MaxFont = idx;
                }
                idx = ((clsEleText)e).StiftHintergrund;
                if (idx > rst.MaxStift)
                {
                    rst.MaxStift = idx;
                }
                idx = ((clsEleText)e).StiftUmrandung;
                if (idx > rst.MaxStift)
                {
                    rst.MaxStift = idx;
                }
            }
        }

        /// <summary>
        /// The first pass finds the first element outside any block and the highest block number,
        /// skipping block members. The second pass fills Ptr2EleBlock, rejects nested blocks and
        /// blocks that insert themselves directly, and gathers maxima from every element, members
        /// included. Codes: 1 nothing outside blocks, 4 block count mismatch, 2 self insert, 3
        /// nested block, 5 empty range, 6 any exception, such as a member count running past the
        /// list end.
        /// </summary>
        public ResultInitElemente InitElemente(clsElemente Ele)
        {
            try
            {
                ResultInitElemente rst = new ResultInitElemente(0);

                int MaxZae;
                int StartEle;
                int EndeEle;
                int i;
                clsElement e;
                clsEleBlock b;

                MaxZae = Ele.EleModell.Count;

                //Wie viele Blöcke sind vorhanden?
                int MaxPtl1EleBlock;					//Zähler der Blöckeanzahl

                MaxPtl1EleBlock = 0;
                StartEle = -1;
                EndeEle = -1;
                for (i = 0; i < MaxZae; i++)
                {
                    e = (clsElement)Ele.EleModell[i];
                    if (ElementTyp.Block == e.lw)
                    {
                        b = (clsEleBlock)e;
                        // Block numbers are 1-based, so the highest one also sizes the table:
                        // blocks 1, 2 and 3 give 3.
                        if (MaxPtl1EleBlock <= b.PtrBlock)
                        {
                            MaxPtl1EleBlock = b.PtrBlock;
                        }
                        // With the loop's i++, a header at index 4 with 3 members resumes at index
                        // 8.
                        i += b.AnzElemente;			//Block-Elemente nicht testen
                    }
                    else
                    {
                        if (-1 == StartEle)
                        {
                            StartEle = i;
                        }
                    }
                }

                if (-1 == StartEle)
                {
                    return new ResultInitElemente(1);	//Fehler Gültigkeit der Zeichnung
                }

                // The table is sized by the highest block number, and this ties that size to
                // MaxBlockCount, which IsBlockInsertOK uses to size its path array.
                if (MaxPtl1EleBlock != Ele.MaxBlockCount)
                {
                    return new ResultInitElemente(4);		//Fehler Anzahl der Blöcke stimmt nicht
                }

                Ele.Ptr2EleBlock = new int[MaxPtl1EleBlock];
                //Blockanfang mit deren Indizenummern merken
                //und Prüfung ob im Block verschachtelte INSERTs (bzw. Blöcke) stehen
                int Idx = 0;
                for (i = 0; i < MaxZae; i++)
                {
                    e = (clsElement)Ele.EleModell[i];
                    if (ElementTyp.Block == e.lw)
                    {
                        b = (clsEleBlock)e;
                        // Stores PtrArray plus one in slot PtrBlock minus one; readers subtract
                        // one again, e.g. block 2 with PtrArray 5 stores 6 in slot 1 and is read
                        // back as EleModell[5].
                        Ele.Ptr2EleBlock[b.PtrBlock - 1] = b.PtrArray + 1;
                        Idx = b.AnzElemente;

                        CheckProperties(ref rst, e.Stift, e.LinienTyp, e.Folie);
                        while (Idx > 0)	//Überprüfung, das im Block kein INSERT oder ein Block vorkommt
                        {
                            // This inner loop advances the outer index, so the outer i++
                            // afterwards continues past the block's last member.
                            i++;
                            Idx--;
                            e = (clsElement)Ele.EleModell[i];
                            if (ElementTyp.Insert == e.lw)
                            {
                                // Only an insert of the enclosing block is caught here; longer
                                // cycles through other blocks are left to IsBlockInsertOK.
                                if (((clsEleInsert)e).BlockNmr == b.PtrBlock)
                                {
                                    return new ResultInitElemente(2);			//Fehler: rekursiver INSERT
                                }
                            }
                            else if (ElementTyp.Block == e.lw)
                            {
                                return new ResultInitElemente(3);			//Fehler: Block in Block
                            }
                            CheckProperties(ref rst, e.Stift, e.LinienTyp, e.Folie);
                            CheckTextFont(ref rst, e);
                        }

                    }
                    else
                    {
                        CheckProperties(ref rst, e.Stift, e.LinienTyp, e.Folie);
                        CheckTextFont(ref rst, e);
                        // EndeEle is the last element outside all blocks, so block definitions
                        // placed between drawing elements fall inside the range; the walkers below
                        // skip them at depth 0.
                        EndeEle = i;
                    }
                }

                if (EndeEle < StartEle)
                {
                    return new ResultInitElemente(5);			//Fehler: keine gültigen Zeichnungselemente gefunden (Keine Blöcke)
                }

                Ele.StartElement = StartEle;
                Ele.EndeElement = EndeEle;
                rst.StartElement = StartEle;
                rst.EndeElement = EndeEle;
                return rst;
            }
            catch
            {
                return new ResultInitElemente(6);	//Unerwarteter Fehler
            }

        }
        #endregion InitElemente()

        #region "IsBlockInsertOK()"

        /// <summary>
        /// Returns true if an insert chain leads back to a block already on the current path, or on
        /// any exception, and false if Start..MaxEle (inclusive) has no such cycle.
        /// NmrB[0..ZaeNmr-1] holds the block numbers from the top level down to this call. Block is
        /// the depth, and only at depth 0 are definitions skipped. Example: block 1 inserts 2 and
        /// block 2 inserts 1; a top-level insert of 1 stores NmrB[0]=1, then NmrB[1]=2, then finds
        /// 1 in NmrB.
        /// </summary>
        private bool CheckInsert(clsElemente Ele, int Block, int ZaeNmr, int[] NmrB, int Start, int MaxEle)
        {
            try
            {
                for (; Start <= MaxEle; Start++)
                {
                    clsElement e;
                    e = (clsElement)Ele.EleModell[Start];
                    int i, PtrBlock;
                    if (ElementTyp.Insert == e.lw)
                    {
                        PtrBlock = ((clsEleInsert)e).BlockNmr;
                        //Ist der Block bereits behandelt worden? Wenn ja dann exit()
                        for (i = 0; i < ZaeNmr; i++)
                        {
                            if (NmrB[i] == PtrBlock)
                            {
                                return true;
                            }
                        }
                        //Block wird nun bearbeitet
                        NmrB[ZaeNmr] = PtrBlock;
                        clsEleBlock b;
                        // Subtracting one from the table entry yields the header; the recursion
                        // scans its members PtrArray+1 through PtrArray+AnzElemente.
                        b = (clsEleBlock)Ele.EleModell[Ele.Ptr2EleBlock[PtrBlock - 1] - 1];
                        if (CheckInsert(Ele, Block + 1, ZaeNmr + 1, NmrB, b.PtrArray + 1,
                                                    b.PtrArray + b.AnzElemente))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        int Ptr;
                        if ((ElementTyp.Block == e.lw) && (0 == Block))
                        {
                            // Block einfach überspringen, da Kopf uninteressant ist
                            Ptr = Ele.Ptr2EleBlock[((clsEleBlock)e).PtrBlock - 1];
                            // Start jumps by the member count, and the loop's Start++ then steps
                            // past the last member, since members are only reached through
                            // inserts.
                            Start += ((clsEleBlock)Ele.EleModell[Ptr - 1]).AnzElemente;
                            continue;
                        }
                    }
                }
                return false;
            }
            catch
            {
                // Any failure, such as a block number with no table entry, counts as a cycle, so
                // the public overloads report the drawing as not OK.
                return true;
            }
        }

        public bool IsBlockInsertOK(clsElemente Ele)
        {
            return IsBlockInsertOK(Ele, Ele.StartElement, Ele.EndeElement);
        }

        public bool IsBlockInsertOK(clsElemente Ele, int Start)
        {
            return IsBlockInsertOK(Ele, Start, Start);
        }

        public bool IsBlockInsertOK(clsElemente Ele, ResultInitElemente rst)
        {
            return IsBlockInsertOK(Ele, rst.StartElement, rst.EndeElement);
        }

        /// <summary>
        /// The result inverts CheckInsert, so true means no cyclic insert was found, and false
        /// means a cycle or an exception.
        /// </summary>
        public bool IsBlockInsertOK(clsElemente Ele, int Start, int Ende)
        {
            try
            {
                int[] BlockNmr;

                BlockNmr = new int[Ele.MaxBlockCount];
                return !CheckInsert(Ele, 0, 0, BlockNmr, Start, Ende);
            }
            catch
            {
                return false;
            }
        }
        #endregion IsBlockInsertOK()

        #region "HoleEleMinMax()"

        private void CheckPunktMinMax(double xP, double yP, ref double xMin, ref double yMin,
                                                   ref double xMax, ref double yMax)
        {
            if (xP < xMin)
            {
                xMin = xP;
            }
            if (yP < yMin)
            {
                yMin = yP;
            }
            if (xP > xMax)
            {
                xMax = xP;
            }
            if (yP > yMax)
            {
                yMax = yP;
            }
        }

        /// <summary>
        /// Walks Start..MaxEle inclusive, transforming element points by mtx and widening the box.
        /// An insert recurses into its block's members with a matrix combining mtx and the insert's
        /// placement, so nested inserts stack their transformations. An exception ends the walk
        /// silently and keeps the bounds gathered so far.
        /// </summary>
        private void CheckMinMax(clsElemente Ele, DMatrix mtx, int Block, int Start, int MaxEle,
                                       ref double xMin, ref double yMin, ref double xMax, ref double yMax)
        {
            // These scratch matrices serve every insert in this loop; each recursion level
            // allocates its own.
            DMatrix m1 = new DMatrix(4);
            DMatrix m2 = new DMatrix(4);
            try
            {
                for (; Start <= MaxEle; Start++)
                {
                    double xP, yP, zP;
                    double xP1, yP1, zP1;
                    int i;
                    clsElement e = (clsElement)Ele.EleModell[Start];
                    xP = e.x0;
                    yP = e.y0;
                    zP = e.z0;
                    xP1 = e.x1;
                    yP1 = e.y1;
                    zP1 = e.z1;
                    if (ElementTyp.Insert == e.lw)
                    {
                        i = ((clsEleInsert)e).BlockNmr;
                        // A block number of 0 or less adds nothing to the box.
                        if (i > 0)
                        {
                            i = Ele.Ptr2EleBlock[i - 1];
                            clsEleBlock b = (clsEleBlock)Ele.EleModell[i - 1];
                            // The header's x0,y0,z0 replace x1,y1,z1 as the block's base point.
                            xP1 = b.x0;
                            yP1 = b.y0;
                            zP1 = b.z0;
                            m1.Neu(e.mtx);
                            m2.Neu(mtx);

                            // Sets the translation so the linear part maps the base point onto the
                            // insert point: with an identity linear part, base (1,2,0) and insert
                            // point (10,10,0) give translation (9,8,0).
                            m1.mtx[0, 3] = xP - (m1.mtx[0, 0] * xP1 + m1.mtx[0, 1] * yP1 + m1.mtx[0, 2] * zP1);
                            m1.mtx[1, 3] = yP - (m1.mtx[1, 0] * xP1 + m1.mtx[1, 1] * yP1 + m1.mtx[1, 2] * zP1);
                            m1.mtx[2, 3] = zP - (m1.mtx[2, 0] * xP1 + m1.mtx[2, 1] * yP1 + m1.mtx[2, 2] * zP1);

                            // m2 starts as the incoming transformation and gets this insert's
                            // placement combined in before it becomes the members' transformation.
                            m2.Produkt(m1);
                            CheckMinMax(Ele, m2, Block + 1, b.PtrArray + 1, b.PtrArray + b.AnzElemente,
                                                                        ref xMin, ref yMin, ref xMax, ref yMax);
                        }
                    }
                    else if (ElementTyp.Block == e.lw)
                    {
                        if (0 == Block)
                        {
                            i = Ele.Ptr2EleBlock[((clsEleBlock)e).PtrBlock - 1];
                            Start += ((clsEleBlock)Ele.EleModell[i - 1]).AnzElemente;
                            continue;                      // Block einfach überspringen, da Kopf uninteressant ist
                        }
                    }
                    else if (ElementTyp.Linie == e.lw)
                    {
                        // Both line end points are transformed; z passes through the 4x4
                        // transform, but only x and y reach the box.
                        clsVektor2D.Matrix2Punkt44(ref xP, ref yP, ref zP, mtx);
                        clsVektor2D.Matrix2Punkt44(ref xP1, ref yP1, ref zP1, mtx);
                        CheckPunktMinMax(xP, yP, ref xMin, ref yMin, ref xMax, ref yMax);
                        CheckPunktMinMax(xP1, yP1, ref xMin, ref yMin, ref xMax, ref yMax);
                    }
                    else if (ElementTyp.Kreis == e.lw)
                    {
                        clsVektor2D.Matrix2Punkt44(ref xP, ref yP, ref zP, mtx);
                        // x1 acts as the radius around the transformed centre, giving the four
                        // axis extremes; centre (5,5) with radius 2 adds (7,5), (3,5), (5,7) and
                        // (5,3).
                        CheckPunktMinMax(xP + xP1, yP, ref xMin, ref yMin, ref xMax, ref yMax);
                        CheckPunktMinMax(xP - xP1, yP, ref xMin, ref yMin, ref xMax, ref yMax);
                        CheckPunktMinMax(xP, yP + xP1, ref xMin, ref yMin, ref xMax, ref yMax);
                        CheckPunktMinMax(xP, yP - xP1, ref xMin, ref yMin, ref xMax, ref yMax);
                    }
                    else if (ElementTyp.Bogen == e.lw)
                    {
                        clsVektor2D.Matrix2Punkt44(ref xP, ref yP, ref zP, mtx);
                        // Only the centre is transformed; x1, y1 and z1 go to Bogen2MinMax as
                        // stored, and that call widens the box itself.
                        clsVektor2D.Bogen2MinMax(xP, yP, xP1, yP1, zP1, ref xMin, ref yMin, ref xMax, ref yMax);
                    }
                    else if (ElementTyp.Punkt == e.lw)
                    {
                        clsVektor2D.Matrix2Punkt44(ref xP, ref yP, ref zP, mtx);
                        CheckPunktMinMax(xP, yP, ref xMin, ref yMin, ref xMax, ref yMax);
                    }
                    else if (ElementTyp.Text == e.lw)
                    {
                        // Text adds only its transformed reference point, not the extent of its
                        // characters.
                        clsVektor2D.Matrix2Punkt44(ref xP, ref yP, ref zP, mtx);
                        CheckPunktMinMax(xP, yP, ref xMin, ref yMin, ref xMax, ref yMax);
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Starts at depth 0 so top-level block definitions are skipped. The caller must preset the
        /// bounds, e.g. minima large and maxima small, because they are only ever widened.
        /// </summary>
        public void HoleEleMinMax(clsElemente Ele, DMatrix mtx, int Start, int MaxEle,
                                      ref double xMin, ref double yMin, ref double xMax, ref double yMax)
        {
            CheckMinMax(Ele, mtx, 0, Start, MaxEle, ref xMin, ref yMin, ref xMax, ref yMax);
        }
        #endregion HoleEleMinMax()
    }
}
