/*
 * Reads a binary file of single-precision records into points, each with a position, upper and
 * lower X and Y values, and an X and a Y angle, then groups the points into FEM elements. The
 * first three bytes choose between two record layouts. Grouping makes a key from a prefix and an
 * angle for each of the four values per point. It creates one element per distinct key and adds
 * each point to every element whose key matches. DatenFem is reset by each call to LeseFemDaten
 * and then handed to GetFemElementDaten.
 */
using System;
using System.IO;

namespace raltaVia
{
    class FemImport
    {
        public norviTec.clsFemElement[] LeseFemDaten(string Datei)
        {
            // Clears records left from an earlier call, since the field is kept on the instance.
            DatenFem = new FemImportRuwa[0];
            FileStream fs = null;
            BinaryReader br = null;
            double px, py;
            byte[] Header = new byte[3];

            try
            {
                fs = File.Open(Datei, FileMode.Open, FileAccess.Read, FileShare.None);
                if (fs != null)
                {
                    br = new BinaryReader(fs);
                    long lLaenge = fs.Length;
                    Header = br.ReadBytes(3);
                    // With this header the data starts at byte 52, and each record holds 13
                    // singles (52 bytes), five of them skipped. Otherwise records start at byte 0
                    // and hold 11 singles (44 bytes), three of them skipped, in a different field
                    // order.
                    if (Header[0] == 0x49 && Header[1] == 0x53 && Header[2] == 0x42)
                    {
                        fs.Seek(52, SeekOrigin.Begin);
                        // The loop has no exit condition and ends only when a read past the end
                        // throws EndOfStreamException, which is caught below.
                        while (true)
                        {
                            px = br.ReadSingle();
                            py = br.ReadSingle();

                            int i = DatenFem.Length;
                            // Grows the array by one element after x and y of the next record were
                            // read.
                            Array.Resize<FemImportRuwa>(ref DatenFem, i + 1);

                            DatenFem[i].x0 = px;
                            DatenFem[i].y0 = py;
                            br.ReadSingle();
                            br.ReadSingle();
                            br.ReadSingle();
                            br.ReadSingle();
                            br.ReadSingle();
                            DatenFem[i].xWinkel = br.ReadSingle();
                            DatenFem[i].yWinkel = br.ReadSingle();
                            DatenFem[i].xOben = br.ReadSingle();
                            DatenFem[i].yOben = br.ReadSingle();
                            DatenFem[i].xUnten = br.ReadSingle();
                            DatenFem[i].yUnten = br.ReadSingle();
                        }
                    }
                    else
                    {
                        fs.Seek(0, SeekOrigin.Begin);
                        while (true)
                        {
                            px = br.ReadSingle();
                            py = br.ReadSingle();

                            int i = DatenFem.Length;
                            Array.Resize<FemImportRuwa>(ref DatenFem, i + 1);
                            DatenFem[i].x0 = px;
                            DatenFem[i].y0 = py;

                            DatenFem[i].xOben = br.ReadSingle();
                            DatenFem[i].yOben = br.ReadSingle();
                            DatenFem[i].xUnten = br.ReadSingle();
                            DatenFem[i].yUnten = br.ReadSingle();
                            br.ReadSingle();
                            DatenFem[i].xWinkel = br.ReadSingle();
                            DatenFem[i].yWinkel = br.ReadSingle();
                            br.ReadSingle();
                            br.ReadSingle();
                        }
                    }
                }
            }
            catch (EndOfStreamException) { }
            finally
            {
                if (br != null) br.Close();
                if (fs != null) fs.Close();
            }

            return GetFemElementDaten(DatenFem);
        }

        private FemImportRuwa[] DatenFem = new FemImportRuwa[0];

        private struct FemImportRuwa
        {
            public double x0;
            public double y0;
            public double xOben;
            public double yOben;
            public double xUnten;
            public double yUnten;
            public double xWinkel;
            public double yWinkel;
        }

        /// <summary>
        /// Appends Info only if no equal string is present, so keys stay unique and in first-seen
        /// order; after the loop, i equals the length only when no match broke out early.
        /// </summary>
        private void PruefeFemWinkel(ref string[] FemGruppe, string Info)
        {
            int i = 0;
            for (i = 0; i < FemGruppe.Length; i++)
            {
                if (Info == FemGruppe[i]) break;
            }
            if (FemGruppe.Length == i)
            {
                Array.Resize<string>(ref FemGruppe, i + 1);
                FemGruppe[i] = Info;
            }
        }

        /// <summary>
        /// Adds fpkt to the element at the same index as the matching key, which relies on
        /// FemElement being built in FemGruppe's order; an unknown key adds nothing.
        /// </summary>
        private void FemPunkt2Gruppe(string[] FemGruppe, norviTec.clsFemElement[] FemElement,
             norviTec.FemObvozo fpkt, string Info)
        {
            for (int i = 0;  i < FemGruppe.Length; i++)
            {
                if (FemGruppe[i] == Info)
                {
                    FemElement[i].AddFemElement(fpkt);
                    return;
                }
            }
        }

        private norviTec.clsFemElement[] GetFemElementDaten(FemImportRuwa[] DatenFem)
        {
            string[] FemGruppe = new string[0];
            int i, j, k;
            for (i = 0; i < DatenFem.Length; i++)
            {
                // For xWinkel 30 and yWinkel 45 this yields keys OX30, OY45, UX30 and UY45, so
                // upper and lower groups stay apart through the prefix even with the same angle.
                PruefeFemWinkel(ref FemGruppe, "OX" + DatenFem[i].xWinkel.ToString());
                PruefeFemWinkel(ref FemGruppe, "OY" + DatenFem[i].yWinkel.ToString());
                PruefeFemWinkel(ref FemGruppe, "UX" + DatenFem[i].xWinkel.ToString());
                PruefeFemWinkel(ref FemGruppe, "UY" + DatenFem[i].yWinkel.ToString());
            }
            norviTec.FemObvozo fpkt;
            fpkt = new norviTec.FemObvozo();
            norviTec.clsFemElement[] FemElement = new norviTec.clsFemElement[FemGruppe.Length];
            for (j = 0; j < FemElement.Length; j++)
            {
                FemElement[j] = new norviTec.clsFemElement();
                FemElement[j].FemName = FemGruppe[j].ToString();
                FemElement[j].Winkel = Convert.ToDouble(FemGruppe[j].Substring(2));
            }
            for (int kk = 0; kk < DatenFem.Length; kk++)
            {
                // Each point goes to four elements: a is set in turn to the upper X, upper Y,
                // lower X and lower Y value, while x and y stay the same.
                fpkt.x = DatenFem[kk].x0;
                fpkt.y = DatenFem[kk].y0;
                fpkt.a = DatenFem[kk].xOben;
                FemPunkt2Gruppe(FemGruppe, FemElement, fpkt, "OX" + DatenFem[kk].xWinkel.ToString());
                fpkt.a = DatenFem[kk].yOben;
                FemPunkt2Gruppe(FemGruppe, FemElement, fpkt, "OY" + DatenFem[kk].yWinkel.ToString());
                fpkt.a = DatenFem[kk].xUnten;
                FemPunkt2Gruppe(FemGruppe, FemElement, fpkt, "UX" + DatenFem[kk].xWinkel.ToString());
                fpkt.a = DatenFem[kk].yUnten;
                FemPunkt2Gruppe(FemGruppe, FemElement, fpkt, "UY" + DatenFem[kk].yWinkel.ToString());
            }
            for (k = 0; k < FemElement.Length; k++)
            {
                // Runs only after every point has been added to its elements.
                FemElement[k].CheckFemElemente();
            }
            return FemElement;
        }
    }
}
