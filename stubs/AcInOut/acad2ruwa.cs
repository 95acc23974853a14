// Stand-in for the import half of the native AcInOut.dll (acad2ruwa: a CAD drawing into a
// clsElemente), which raltaVia's OpenDWGWrapper P/Invokes and which cannot load here. Written from
// its caller (the floor-plan import of raltaVia) and from what the native's DrawText does with a
// text: reads LINE, CIRCLE, ARC and TEXT of the ENTITIES section of an ASCII DXF. DWG is the CAD
// library's own format: a file that is not DXF text is refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using norreRio;

namespace AcInOut
{
    public static partial class AcInOut
    {
        /// <summary>
        /// Adds the lines, circles, arcs and texts of the DXF file pStrDatName to eles (model space;
        /// angles in degrees; coordinates and text heights times the scale from the drawing unit
        /// $INSUNITS to metres, 1 without one) and sets StartElement/EndeElement to all of eles.
        /// Returns 0 on success, 1 when the file can't be read or is no DXF text (a DWG among
        /// them); then eles stays as it was.
        /// </summary>
        public static int acad2ruwa(string pStrDatName, clsElemente eles)
        {
            List<clsElement> neu = new List<clsElement>();
            try
            {
                string[] zeilen = Zeilen(File.ReadAllBytes(pStrDatName));
                Dictionary<string, string> schriften = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                double massstab = 1.0;
                string abschnitt = null, variable = null, typ = null;
                Dictionary<int, string> g = new Dictionary<int, string>();
                for (int i = 0; i + 1 < zeilen.Length; i += 2)
                {
                    int code;
                    if (!int.TryParse(zeilen[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
                        return 1;
                    string wert = zeilen[i + 1];
                    if (code == 0)
                    {
                        if (abschnitt == "TABLES" && typ == "STYLE" && g.ContainsKey(2))
                            schriften[g[2].Trim()] = g.ContainsKey(3) ? g[3].Trim() : "";
                        else if (abschnitt == "ENTITIES" && Zahl(g, 67) != 1)   // 67 = 1: paper space
                            Uebernehmen(typ, g, massstab, schriften, neu);
                        typ = wert.Trim();
                        g = new Dictionary<int, string>();
                        if (typ == "ENDSEC")
                            abschnitt = null;
                    }
                    else if (typ == "SECTION" && abschnitt == null && code == 2)
                        abschnitt = wert.Trim();
                    else if (abschnitt == "HEADER")
                    {
                        if (code == 9)
                            variable = wert.Trim();
                        else if (variable == "$INSUNITS")
                            massstab = Massstab(int.Parse(wert.Trim(), CultureInfo.InvariantCulture));
                    }
                    else if (!g.ContainsKey(code))
                        g[code] = wert;
                }
                if (typ != "EOF")
                    return 1;
            }
            catch (Exception)
            {
                return 1;
            }
            foreach (clsElement e in neu)
                eles.AddElement(e);
            eles.StartElement = 0;
            eles.EndeElement = eles.EleModell.Count - 1;
            return 0;
        }

        private static void Uebernehmen(string typ, Dictionary<int, string> g, double s, Dictionary<string, string> schriften, List<clsElement> neu)
        {
            switch (typ)
            {
                case "LINE":
                    neu.Add(new clsEleLinie(s * Zahl(g, 10), s * Zahl(g, 20), s * Zahl(g, 30), s * Zahl(g, 11), s * Zahl(g, 21), s * Zahl(g, 31)));
                    break;
                case "CIRCLE":
                    neu.Add(new clsEleKreis(s * Zahl(g, 10), s * Zahl(g, 20), s * Zahl(g, 30), s * Zahl(g, 40)));
                    break;
                case "ARC":
                    neu.Add(new clsEleBogen(s * Zahl(g, 10), s * Zahl(g, 20), s * Zahl(g, 30), s * Zahl(g, 40), Zahl(g, 50), Zahl(g, 51)));
                    break;
                case "TEXT":
                    // 72/73 place the text at its alignment point 11; "aligned" (3) and "fit" (5)
                    // run from 10 to 11 and are taken at 10, like a plain text.
                    int h = (int)Zahl(g, 72), v = (int)Zahl(g, 73);
                    if (h == 4) { h = 1; v = 2; }   // "middle"
                    bool ausgerichtet = (h != 0 || v != 0) && h != 3 && h != 5 && g.ContainsKey(11);
                    int p = ausgerichtet ? 11 : 10;
                    string text = Wert(g, 1);
                    clsEleText t = new clsEleText(s * Zahl(g, p), s * Zahl(g, p + 10), s * Zahl(g, p + 20), s * Zahl(g, 40), Steuerzeichen(text));
                    t.Winkel = Zahl(g, 50);
                    // Bold and italic come from the text style's font file by the Windows font
                    // names (arialbd, ariali, arialbi, romani); Fett keeps weights in hundreds.
                    string schrift;
                    schriften.TryGetValue(g.ContainsKey(7) ? g[7].Trim() : "STANDARD", out schrift);
                    schrift = Path.GetFileNameWithoutExtension(schrift ?? "").ToLowerInvariant();
                    t.Fett = schrift.EndsWith("bd") || schrift.EndsWith("bi") ? 700 : 0;
                    t.Kursiv = schrift.EndsWith("i");
                    t.Unterstrichen = text.IndexOf("%%u", StringComparison.OrdinalIgnoreCase) >= 0;
                    // Ausrichtung: 0..2 unten links/mitte/rechts, 3..5 mitte, 6..8 oben.
                    if (ausgerichtet)
                        t.Ausrichtung = (v <= 1 ? 0 : v - 1) * 3 + h;
                    neu.Add(t);
                    break;
            }
        }

        // DXF-Steuerzeichen: %%u/%%o schalten Unter-/Überstreichen, %%d Grad, %%c Durchmesser, %%p Plusminus.
        private static string Steuerzeichen(string text)
        {
            return Regex.Replace(text, "%%([uUoOdDcCpP%])", m =>
            {
                switch (char.ToLowerInvariant(m.Groups[1].Value[0]))
                {
                    case 'd': return "°";
                    case 'c': return "Ø";
                    case 'p': return "±";
                    case '%': return "%";
                    default: return "";
                }
            });
        }

        // Meter je Zeichnungseinheit ($INSUNITS: 1 Zoll, 2 Fuß, 4 mm, 5 cm, 6 m; sonst 1)
        private static double Massstab(int einheit)
        {
            switch (einheit)
            {
                case 1: return 0.0254;
                case 2: return 0.3048;
                case 4: return 0.001;
                case 5: return 0.01;
                default: return 1.0;
            }
        }

        // Zeilen der Datei; bis R2004 (AC1018) ANSI, ab R2007 (AC1021) UTF-8.
        private static string[] Zeilen(byte[] inhalt)
        {
            string[] zeilen = Ansi.GetString(inhalt).Replace("\r\n", "\n").Split('\n');
            int i = Array.FindIndex(zeilen, z => z.Trim() == "$ACADVER");
            if (i >= 0 && i + 2 < zeilen.Length && string.CompareOrdinal(zeilen[i + 2].Trim(), "AC1021") >= 0)
                zeilen = Encoding.UTF8.GetString(inhalt).Replace("\r\n", "\n").Split('\n');
            return zeilen;
        }

        private static string Wert(Dictionary<int, string> g, int code)
        {
            return g.ContainsKey(code) ? g[code] : "";
        }

        private static double Zahl(Dictionary<int, string> g, int code)
        {
            return g.ContainsKey(code) ? double.Parse(g[code].Trim(), CultureInfo.InvariantCulture) : 0.0;
        }
    }
}
