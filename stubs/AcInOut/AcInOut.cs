// Stand-in for the export half of the native AcInOut.dll (DXF/DWG export over a CAD library), which
// both OpenDWGWrapper classes (raltaVia, valsaNo) P/Invoke and which cannot load here. Written from
// those callers: DxfStart opens the file, the Dxf* calls collect the entities, DxfEnde writes an
// ASCII DXF in the R12 layout (every later AutoCAD version reads it) and closes the file. DWG is the
// CAD library's own format: DxfStart refuses it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace AcInOut
{
    public static partial class AcInOut
    {
        // DXF bis R2004 ist ANSI-Text (Codepage 1252), wie die Wrapper ihre Strings übergeben.
        private static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        // Fett und Kursiv eines Textes wählen den Textstil; Index = Fett + 2 * Kursiv.
        private static readonly string[] TextStile = { "STANDARD", "FETT", "KURSIV", "FETTKURSIV" };
        private static readonly string[] Schriften = { "arial.ttf", "arialbd.ttf", "ariali.ttf", "arialbi.ttf" };

        private class DimStil
        {
            public string DIMBLK1 = "", DIMBLK2 = "";
            public int DIMCLRT, DIMCLRD, DIMCLRE;
            public double DIMTXT = 0.18, DIMASZ = 0.18, DIMTVP, DIMGAP = 0.09, DIMDLE, DIMEXE = 0.18, DIMEXO = 0.0625;
        }

        // Zustand zwischen DxfStart und DxfEnde
        private static FileStream datei;
        private static StringBuilder entities, bloecke;
        private static List<string> layer, linientypen, pfeile;
        private static Dictionary<string, DimStil> dimStile;
        private static int anzahlDimBloecke;

        /// <summary>
        /// Opens pStrFileName + ".dxf" (the callers cut the extension off). nFormat 0 = DXF;
        /// 1 = DWG is refused. nVersion (14, 2000..2008) needs nothing: they all read R12.
        /// Returns 1 on success, 0 otherwise.
        /// </summary>
        public static int DxfStart(string pStrFileName, int nFormat, int nVersion)
        {
            if (nFormat != 0)
                return 0;
            datei?.Dispose();
            try
            {
                datei = new FileStream(pStrFileName + ".dxf", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                datei = null;
                return 0;
            }
            entities = new StringBuilder();
            bloecke = new StringBuilder();
            layer = new List<string> { "0" };
            linientypen = new List<string> { "CONTINUOUS" };
            pfeile = new List<string>();
            dimStile = new Dictionary<string, DimStil>(StringComparer.OrdinalIgnoreCase);
            anzahlDimBloecke = 0;
            return 1;
        }

        /// <summary>
        /// Writes header, tables, blocks and entities to the file opened by DxfStart and closes it.
        /// Returns 0 when no file is open.
        /// </summary>
        public static int DxfEnde()
        {
            if (datei == null)
                return 0;
            StringBuilder sb = new StringBuilder();
            Abschnitt(sb, "HEADER");
            G(sb, 9, "$ACADVER"); G(sb, 1, "AC1009");
            G(sb, 9, "$DWGCODEPAGE"); G(sb, 3, "ANSI_1252");
            G(sb, 0, "ENDSEC");

            Abschnitt(sb, "TABLES");
            Tabelle(sb, "LTYPE", linientypen.Count);
            foreach (string lt in linientypen)
            {
                double[] muster = Muster(lt);
                double laenge = 0;
                foreach (double m in muster) laenge += Math.Abs(m);
                G(sb, 0, "LTYPE"); G(sb, 2, lt); G(sb, 70, 0); G(sb, 3, ""); G(sb, 72, 65); G(sb, 73, muster.Length); G(sb, 40, laenge);
                foreach (double m in muster) G(sb, 49, m);
            }
            G(sb, 0, "ENDTAB");
            Tabelle(sb, "LAYER", layer.Count);
            foreach (string l in layer)
            {
                G(sb, 0, "LAYER"); G(sb, 2, l); G(sb, 70, 0); G(sb, 62, 7); G(sb, 6, "CONTINUOUS");
            }
            G(sb, 0, "ENDTAB");
            Tabelle(sb, "STYLE", TextStile.Length);
            for (int i = 0; i < TextStile.Length; i++)
            {
                G(sb, 0, "STYLE"); G(sb, 2, TextStile[i]); G(sb, 70, 0); G(sb, 40, 0.0); G(sb, 41, 1.0); G(sb, 50, 0.0); G(sb, 71, 0); G(sb, 42, 0.2); G(sb, 3, Schriften[i]); G(sb, 4, "");
            }
            G(sb, 0, "ENDTAB");
            // DIMDEC and the text style of DxfPutDimStyle have no group in an R12 DIMSTYLE; the
            // dimension texts come written by the callers.
            Tabelle(sb, "DIMSTYLE", dimStile.Count);
            foreach (KeyValuePair<string, DimStil> d in dimStile)
            {
                DimStil s = d.Value;
                G(sb, 0, "DIMSTYLE"); G(sb, 2, d.Key); G(sb, 70, 0); G(sb, 6, s.DIMBLK1); G(sb, 7, s.DIMBLK2);
                G(sb, 41, s.DIMASZ); G(sb, 42, s.DIMEXO); G(sb, 44, s.DIMEXE); G(sb, 46, s.DIMDLE); G(sb, 140, s.DIMTXT); G(sb, 145, s.DIMTVP); G(sb, 147, s.DIMGAP);
                G(sb, 173, s.DIMBLK1.Length + s.DIMBLK2.Length > 0 ? 1 : 0); G(sb, 176, s.DIMCLRD); G(sb, 177, s.DIMCLRE); G(sb, 178, s.DIMCLRT);
            }
            G(sb, 0, "ENDTAB");
            G(sb, 0, "ENDSEC");

            Abschnitt(sb, "BLOCKS");
            // The only arrow block the callers name is _OBLIQUE: every named arrow is that tick of
            // unit size, scaled by DIMASZ where it is inserted.
            foreach (string p in pfeile)
            {
                Block(sb, p, 0);
                G(sb, 0, "LINE"); G(sb, 8, "0"); G(sb, 62, 0); P(sb, 10, -0.5, -0.5, 0); P(sb, 11, 0.5, 0.5, 0);
                G(sb, 0, "ENDBLK"); G(sb, 8, "0");
            }
            sb.Append(bloecke);
            G(sb, 0, "ENDSEC");

            Abschnitt(sb, "ENTITIES");
            sb.Append(entities);
            G(sb, 0, "ENDSEC");
            G(sb, 0, "EOF");

            byte[] inhalt = Ansi.GetBytes(sb.ToString());
            datei.Write(inhalt, 0, inhalt.Length);
            datei.Dispose();
            datei = null;
            return 1;
        }

        /// <summary>
        /// stift is written as the colour number. dLtScale has no place in an R12 entity; every
        /// caller passes 1.
        /// </summary>
        public static int DxfLinie2D(double x1, double y1, double x2, double y2, string pStrLayer, string pStrLtyp, int stift, double dLtScale)
        {
            return DxfLinie3D(x1, y1, 0, x2, y2, 0, pStrLayer, pStrLtyp, stift, dLtScale);
        }

        public static int DxfLinie3D(double x1, double y1, double z1, double x2, double y2, double z2, string pStrLayer, string pStrLtyp, int stift, double dLtScale)
        {
            if (datei == null)
                return 0;
            StringBuilder sb = Entity("LINE", pStrLayer, pStrLtyp, stift);
            P(sb, 10, x1, y1, z1);
            P(sb, 11, x2, y2, z2);
            return 1;
        }

        public static int DxfCircle2D(double x, double y, double radius, string pStrLayer, string pStrLtyp, int stift, double dLtScale)
        {
            if (datei == null)
                return 0;
            StringBuilder sb = Entity("CIRCLE", pStrLayer, pStrLtyp, stift);
            P(sb, 10, x, y, 0);
            G(sb, 40, radius);
            return 1;
        }

        /// <summary>
        /// The angles come in radians and are written in degrees, as DXF keeps them.
        /// </summary>
        public static int DxfArc2D(double x, double y, double radius, double startAngle, double endAngle, string pStrLayer, string pStrLtyp, int stift, double dLtScale)
        {
            if (datei == null)
                return 0;
            StringBuilder sb = Entity("ARC", pStrLayer, pStrLtyp, stift);
            P(sb, 10, x, y, 0);
            G(sb, 40, radius);
            G(sb, 50, startAngle * 180 / Math.PI);
            G(sb, 51, endAngle * 180 / Math.PI);
            return 1;
        }

        /// <summary>
        /// angle in radians. hMode and vMode are the DXF text justifications (72: 0 left, 1 centre,
        /// 2 right; 73: 0 baseline, 1 bottom, 2 middle, 3 top) with (x, y) as their point. Fett and
        /// Kursiv choose the text style, Unterstrichen writes %%u. A DXF text has no length, no
        /// strike-through and no masked background: width, Durchgestrichen and Freigestellt have
        /// no place in it.
        /// </summary>
        public static int DxfText2D(double x, double y, string text, int Fett, int Kursiv, int Unterstrichen, int Durchgestrichen, int Freigestellt,
                                    double angle, double height, double width, int hMode, int vMode, string pStrLayer, int stift)
        {
            if (datei == null)
                return 0;
            StringBuilder sb = Entity("TEXT", pStrLayer, null, stift);
            Text(sb, x, y, height, (Unterstrichen != 0 ? "%%u" : "") + text, angle * 180 / Math.PI, TextStile[(Fett != 0 ? 1 : 0) + (Kursiv != 0 ? 2 : 0)], hMode, vMode);
            return 1;
        }

        /// <summary>
        /// Keeps the named dimension style for the DIMSTYLE table; a later call with the same name
        /// replaces it.
        /// </summary>
        public static int DxfPutDimStyle(string pStrName, string pStrBlockName1, string pStrBlockName2, int nTxtColor, string pStrTxtStyle, double dTxtHeight,
                                         double dDimasz, double dDimtvp, double dDimgap, int nDimclrd, int nDimclre, double dDimdle, double dDimexe, double dDimexo, int nDimdec)
        {
            if (datei == null)
                return 0;
            dimStile[pStrName] = new DimStil
            {
                DIMBLK1 = pStrBlockName1 ?? "", DIMBLK2 = pStrBlockName2 ?? "", DIMCLRT = nTxtColor, DIMTXT = dTxtHeight, DIMASZ = dDimasz, DIMTVP = dDimtvp,
                DIMGAP = dDimgap, DIMCLRD = nDimclrd, DIMCLRE = nDimclre, DIMDLE = dDimdle, DIMEXE = dDimexe, DIMEXO = dDimexo
            };
            return 1;
        }

        /// <summary>
        /// The dimension line is parallel to p13-p14.
        /// </summary>
        public static int DxfAlignedDim2D(double p10x, double p10y, double p13x, double p13y, double p14x, double p14y, double ptxtx, double ptxty,
                                          string pStrTxt, string pStrLayer, string pStrDimStyle)
        {
            return Bemassung(1, p10x, p10y, p13x, p13y, p14x, p14y, ptxtx, ptxty, pStrTxt, pStrLayer, pStrDimStyle, Math.Atan2(p14y - p13y, p14x - p13x));
        }

        /// <summary>
        /// dRotation (radians) is the direction of the dimension line.
        /// </summary>
        public static int DxfRotatedDim2D(double p10x, double p10y, double p13x, double p13y, double p14x, double p14y, double ptxtx, double ptxty,
                                          string pStrTxt, string pStrLayer, string pStrDimStyle, double dRotation)
        {
            return Bemassung(0, p10x, p10y, p13x, p13y, p14x, p14y, ptxtx, ptxty, pStrTxt, pStrLayer, pStrDimStyle, dRotation);
        }

        // DIMENSION mit seinem Bild als anonymem Block (*Dn): Maßlinie durch p10 in Richtung winkel,
        // Hilfslinien von p13 und p14 bis dorthin, Pfeile an beiden Enden, Text mittig an ptxt.
        private static int Bemassung(int typ, double p10x, double p10y, double p13x, double p13y, double p14x, double p14y, double ptxtx, double ptxty,
                                     string text, string pStrLayer, string pStrDimStyle, double winkel)
        {
            if (datei == null)
                return 0;
            string stil = string.IsNullOrEmpty(pStrDimStyle) ? "STANDARD" : pStrDimStyle;
            DimStil s;
            if (!dimStile.TryGetValue(stil, out s))
                dimStile[stil] = s = new DimStil();

            double dx = Math.Cos(winkel), dy = Math.Sin(winkel);
            double a = (p13x - p10x) * dx + (p13y - p10y) * dy;
            double b = (p14x - p10x) * dx + (p14y - p10y) * dy;
            double q13x = p10x + a * dx, q13y = p10y + a * dy, q14x = p10x + b * dx, q14y = p10y + b * dy;
            double r = Math.Sign(b - a) * s.DIMDLE;
            string block = "*D" + (++anzahlDimBloecke);

            Block(bloecke, block, 1);
            G(bloecke, 0, "LINE"); G(bloecke, 8, "0"); G(bloecke, 62, s.DIMCLRD);
            P(bloecke, 10, q13x - r * dx, q13y - r * dy, 0); P(bloecke, 11, q14x + r * dx, q14y + r * dy, 0);
            Hilfslinie(p13x, p13y, q13x, q13y, s);
            Hilfslinie(p14x, p14y, q14x, q14y, s);
            Pfeil(s.DIMBLK1, q13x, q13y, winkel, s);
            Pfeil(s.DIMBLK2, q14x, q14y, winkel, s);
            G(bloecke, 0, "TEXT"); G(bloecke, 8, "0"); G(bloecke, 62, s.DIMCLRT);
            Text(bloecke, ptxtx, ptxty, s.DIMTXT, text, winkel * 180 / Math.PI, TextStile[0], 1, 2);
            G(bloecke, 0, "ENDBLK"); G(bloecke, 8, "0");

            StringBuilder sb = Entity("DIMENSION", pStrLayer, null, 256);
            G(sb, 2, block);
            P(sb, 10, p10x, p10y, 0);
            P(sb, 11, ptxtx, ptxty, 0);
            G(sb, 70, typ + 128);   // 128: text at a point of its own
            G(sb, 1, text ?? "");
            G(sb, 3, stil);
            P(sb, 13, p13x, p13y, 0);
            P(sb, 14, p14x, p14y, 0);
            if (typ == 0)
                G(sb, 50, winkel * 180 / Math.PI);
            return 1;
        }

        private static void Hilfslinie(double px, double py, double qx, double qy, DimStil s)
        {
            double l = Math.Sqrt((qx - px) * (qx - px) + (qy - py) * (qy - py));
            if (l == 0)
                return;
            double ux = (qx - px) / l, uy = (qy - py) / l;
            G(bloecke, 0, "LINE"); G(bloecke, 8, "0"); G(bloecke, 62, s.DIMCLRE);
            P(bloecke, 10, px + s.DIMEXO * ux, py + s.DIMEXO * uy, 0);
            P(bloecke, 11, qx + s.DIMEXE * ux, qy + s.DIMEXE * uy, 0);
        }

        private static void Pfeil(string name, double x, double y, double winkel, DimStil s)
        {
            if (name.Length == 0)
                return;
            Merke(pfeile, name);
            G(bloecke, 0, "INSERT"); G(bloecke, 8, "0"); G(bloecke, 62, s.DIMCLRD); G(bloecke, 2, name);
            P(bloecke, 10, x, y, 0);
            G(bloecke, 41, s.DIMASZ); G(bloecke, 42, s.DIMASZ); G(bloecke, 43, s.DIMASZ);
            G(bloecke, 50, winkel * 180 / Math.PI);
        }

        private static void Text(StringBuilder sb, double x, double y, double hoehe, string text, double winkelGrad, string stil, int hMode, int vMode)
        {
            P(sb, 10, x, y, 0);
            G(sb, 40, hoehe);
            G(sb, 1, text ?? "");
            G(sb, 50, winkelGrad);
            G(sb, 7, stil);
            if (hMode != 0 || vMode != 0)
            {
                G(sb, 72, hMode);
                P(sb, 11, x, y, 0);
                G(sb, 73, vMode);
            }
        }

        private static StringBuilder Entity(string typ, string pStrLayer, string pStrLtyp, int stift)
        {
            string l = string.IsNullOrEmpty(pStrLayer) ? "0" : pStrLayer;
            Merke(layer, l);
            G(entities, 0, typ);
            G(entities, 8, l);
            if (!string.IsNullOrEmpty(pStrLtyp))
            {
                Merke(linientypen, pStrLtyp);
                G(entities, 6, pStrLtyp);
            }
            G(entities, 62, stift);
            return entities;
        }

        // Muster der Linientypen, die die Aufrufer nennen (Längen wie in AutoCADs acad.lin).
        private static double[] Muster(string linientyp)
        {
            switch (linientyp.ToUpperInvariant())
            {
                case "DASHED": return new[] { 0.5, -0.25 };
                case "DASHDOT": return new[] { 0.5, -0.25, 0.0, -0.25 };
                default: return new double[0];
            }
        }

        private static void Merke(List<string> liste, string name)
        {
            if (!liste.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
                liste.Add(name);
        }

        private static void Abschnitt(StringBuilder sb, string name)
        {
            G(sb, 0, "SECTION");
            G(sb, 2, name);
        }

        private static void Tabelle(StringBuilder sb, string name, int anzahl)
        {
            G(sb, 0, "TABLE");
            G(sb, 2, name);
            G(sb, 70, anzahl);
        }

        private static void Block(StringBuilder sb, string name, int flags)
        {
            G(sb, 0, "BLOCK"); G(sb, 8, "0"); G(sb, 2, name); G(sb, 70, flags); P(sb, 10, 0, 0, 0); G(sb, 3, name);
        }

        // Punkt: Gruppen code (x), code + 10 (y), code + 20 (z)
        private static void P(StringBuilder sb, int code, double x, double y, double z)
        {
            G(sb, code, x);
            G(sb, code + 10, y);
            G(sb, code + 20, z);
        }

        private static void G(StringBuilder sb, int code, double wert)
        {
            G(sb, code, wert.ToString("0.0##############", CultureInfo.InvariantCulture));
        }

        private static void G(StringBuilder sb, int code, int wert)
        {
            G(sb, code, wert.ToString(CultureInfo.InvariantCulture));
        }

        private static void G(StringBuilder sb, int code, string wert)
        {
            sb.Append(code.ToString(CultureInfo.InvariantCulture).PadLeft(3)).Append("\r\n").Append(wert).Append("\r\n");
        }
    }
}
