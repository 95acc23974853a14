/*
 * Builds front-view drawing geometry by appending lines and texts to the shared allDrawElements
 * collection, taking coordinates from one model object per call. Wall outlines and reinforcement
 * outlines are rectangles made of four lines, each ending where the next one starts. Section
 * arrows are drawn at both ends of a cut, and mat labels are laid out as rotated text columns
 * around mid-height of the wall. Pens, line types and the helper layer come from
 * Properties.Settings.Default, abst_pfeil_text and HILFSELEMENT_FOLIE, so every element shares the
 * form's settings. No method returns a value, and the order of the Add calls sets the order of the
 * elements in the collection.
 */
using System;
using System.Windows.Forms;

namespace valsaNo
{
    /// <summary>
    /// Hauptdialog
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Zeichnet die Begrenzungslinien für die AbgehendeWand
        /// </summary>
        /// <param name="aw"></param>
        private void DrawAbgehendeWand(alraNor.AbgehendeWand aw)
        {
            // Linie links
            norreRio.clsEleLinie lin = allDrawElements.AddLinie();
            // Left edge from (Lage, 0) up to (Lage, Hoehe); with Lage 2.0, Dicke 0.24 and Hoehe
            // 2.5 the four edges pass through the corners (2.0,0), (2.0,2.5), (2.24,2.5) and
            // (2.24,0).
            lin.x0 = aw.Lage;
            lin.y0 = 0;
            lin.x1 = aw.Lage;
            lin.y1 = aw.Hoehe;
            lin.Stift = Properties.Settings.Default.StiftWand;
            // All four wall edges get tag 1000, while the arrow, label and reinforcement elements
            // in this class leave tag unset.
            lin.tag = 1000;

            // Only WandSeite.Aussen gives a solid line; any other side gives a dashed one. The
            // same test is repeated for each edge, so all four edges share one style.
            if (aw.Seite == alraNor.WandSeite.Aussen)  // Zeichnen mit durchgehender Linie
                lin.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            else  // Zeichnen mit gestrichelter Linie
                lin.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

            // Linie oben
            lin = allDrawElements.AddLinie();
            lin.x0 = aw.Lage;
            lin.y0 = aw.Hoehe;
            lin.x1 = aw.Lage + aw.Dicke;
            lin.y1 = aw.Hoehe;
            lin.Stift = Properties.Settings.Default.StiftWand;
            lin.tag = 1000;

            if (aw.Seite == alraNor.WandSeite.Aussen) // Zeichnen mit durchgehender Linie
                lin.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            else  // Zeichnen mit gestrichelter Linie
                lin.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

            // Linie rechts
            lin = allDrawElements.AddLinie();
            lin.x0 = aw.Lage + aw.Dicke;
            lin.y0 = aw.Hoehe;
            lin.x1 = aw.Lage + aw.Dicke;
            lin.y1 = 0;
            lin.Stift = Properties.Settings.Default.StiftWand;
            lin.tag = 1000;

            if (aw.Seite == alraNor.WandSeite.Aussen) // Zeichnen mit durchgehender Linie
                lin.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            else  // Zeichnen mit gestrichelter Linie
                lin.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

            // Linie unten
            lin = allDrawElements.AddLinie();
            lin.x0 = aw.Lage + aw.Dicke;
            lin.y0 = 0;
            lin.x1 = aw.Lage;
            lin.y1 = 0;
            lin.Stift = Properties.Settings.Default.StiftWand;
            lin.tag = 1000;

            if (aw.Seite == alraNor.WandSeite.Aussen) // Zeichnen mit durchgehender Linie
                lin.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            else  // Zeichnen mit gestrichelter Linie
                lin.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
        }
        /// <summary>
        /// Zeichnet einen Schnitt-Pfeil für der übergebenen Schnitt
        /// </summary>
        /// <param name="ws"></param>
        private void DrawSchnittPfeil(alraNor.WandSchnitt ws)
        {
            // Horizontal and Vertikal are tested in two separate ifs, so any other Richtung adds
            // nothing. A horizontal cut puts one arrow left of x = 0 and one right of the wall
            // length, both at height Lage.
            if (ws.Richtung == alraNor.Ausrichtung.Horizontal)
            {
                // horizontaler Schnitt

                norreRio.clsEleLinie lin = allDrawElements.AddLinie();
                // A stub runs outward from x = -0.25 to -0.5 at y = Lage; with Lage 1.2 it spans
                // (-0.25,1.2) to (-0.5,1.2).
                lin.x0 = 0 - 0.25;
                lin.y0 = ws.Lage;
                lin.x1 = 0 - 0.25 - 0.25;
                lin.y1 = ws.Lage;
                lin.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                lin.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                // The shaft hangs from the outer end of the stub and drops 0.25, so in the example
                // it ends at (-0.5, 0.95), the arrow tip. It reads lin.x1, so lin must be filled
                // in first.
                norreRio.clsEleLinie lin1 = allDrawElements.AddLinie();
                lin1.x0 = lin.x1;
                lin1.y0 = ws.Lage;
                lin1.x1 = lin.x1;
                lin1.y1 = ws.Lage - 0.25;
                lin1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                // Both wings start at the tip and rise 0.125 while moving 0.125 left or right, so
                // the head points toward negative y: wing ends at (-0.625,1.075) and
                // (-0.375,1.075) in the example.
                norreRio.clsEleLinie linp0a = allDrawElements.AddLinie();
                linp0a.x0 = lin1.x0;
                linp0a.y0 = lin1.y1;
                linp0a.x1 = lin1.x0 - 0.125;
                linp0a.y1 = lin1.y1 + 0.125;
                linp0a.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp0a.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linp0b = allDrawElements.AddLinie();
                linp0b.x0 = lin1.x0;
                linp0b.y0 = lin1.y1;
                linp0b.x1 = lin1.x0 + 0.125;
                linp0b.y1 = lin1.y1 + 0.125;
                linp0b.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp0b.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                // Joins the two wing ends to close the triangular head; it reads the endpoints of
                // linp0a and linp0b, so it must come after them.
                norreRio.clsEleLinie linp0c = allDrawElements.AddLinie();
                linp0c.x0 = linp0a.x1;
                linp0c.y0 = linp0a.y1;
                linp0c.x1 = linp0b.x1;
                linp0c.y1 = linp0b.y1;
                linp0c.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp0c.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                // The label sits at the tip, shifted down by abst_pfeil_text. Background and
                // border both use StiftBG, so only the text itself is drawn in the arrow pen.
                norreRio.clsEleText text = allDrawElements.AddText();
                text.x0 = lin1.x1;
                text.y0 = lin1.y1 - abst_pfeil_text;
                text.Text = ws.Bezeichnung;
                text.Ausrichtung = 7;
                text.Texthoehe = 0.1;
                text.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                text.StiftHintergrund = Properties.Settings.Default.StiftBG;
                text.StiftUmrandung = Properties.Settings.Default.StiftBG;

                // Mirror of the left arrow: the stub runs from Wand.Laenge + 0.25 to + 0.5, so a
                // wall of length 5.0 puts the shaft at x = 5.5. The head shape and the label are
                // the same as on the left.
                norreRio.clsEleLinie linp1 = allDrawElements.AddLinie();
                linp1.x0 = ws.Wand.Laenge + 0.25;
                linp1.y0 = ws.Lage;
                linp1.x1 = ws.Wand.Laenge + 0.25 + 0.25;
                linp1.y1 = ws.Lage;
                linp1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linp2 = allDrawElements.AddLinie();
                linp2.x0 = linp1.x1;
                linp2.y0 = ws.Lage;
                linp2.x1 = linp1.x1;
                linp2.y1 = ws.Lage - 0.25;
                linp2.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linpp1a = allDrawElements.AddLinie();
                linpp1a.x0 = linp2.x0;
                linpp1a.y0 = linp2.y1;
                linpp1a.x1 = linp2.x0 - 0.125;
                linpp1a.y1 = linp2.y1 + 0.125;
                linpp1a.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linpp1a.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linpp1b = allDrawElements.AddLinie();
                linpp1b.x0 = linp2.x0;
                linpp1b.y0 = linp2.y1;
                linpp1b.x1 = linp2.x0 + 0.125;
                linpp1b.y1 = linp2.y1 + 0.125;
                linpp1b.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linpp1b.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linpp1c = allDrawElements.AddLinie();
                linpp1c.x0 = linpp1a.x1;
                linpp1c.y0 = linpp1a.y1;
                linpp1c.x1 = linpp1b.x1;
                linpp1c.y1 = linpp1b.y1;
                linpp1c.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linpp1c.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleText text1 = allDrawElements.AddText();
                text1.x0 = linp2.x1;
                text1.y0 = linp2.y1 - abst_pfeil_text;
                text1.Text = ws.Bezeichnung;
                text1.Ausrichtung = 7;
                text1.Texthoehe = 0.1;
                text1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                text1.StiftHintergrund = Properties.Settings.Default.StiftBG;
                text1.StiftUmrandung = Properties.Settings.Default.StiftBG;

            }

            // A vertical cut puts both arrows at x = Lage, one above the top ceiling and one below
            // the bottom ceiling, so the floor slab thicknesses are needed.
            if (ws.Richtung == alraNor.Ausrichtung.Vertikal)
            {
                // vertikaler Schnitt

                // rechter Schnitt 

                norreRio.clsEleLinie lin = allDrawElements.AddLinie();
                lin.x0 = ws.Lage;
                // The stub starts 0.25 above wall height plus top ceiling thickness: with Hoehe
                // 2.5 and DeckenDickeOben 0.2 it runs from y = 2.95 to 3.2. From there lin1 goes
                // 0.25 to the left, to the tip.
                lin.y0 = ws.Wand.Hoehe + ws.Wand.DeckenDickeOben + 0.25;
                lin.x1 = ws.Lage;
                lin.y1 = ws.Wand.Hoehe + ws.Wand.DeckenDickeOben + 0.25 + 0.25;
                lin.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                lin.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie lin1 = allDrawElements.AddLinie();
                lin1.x0 = ws.Lage;
                lin1.y0 = lin.y1;
                lin1.x1 = ws.Lage - 0.25;
                lin1.y1 = lin.y1;
                lin1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                // Both wings move +0.125 in x and ±0.125 in y from the tip at Lage - 0.25, so this
                // head points toward negative x.
                norreRio.clsEleLinie linp0a = allDrawElements.AddLinie();
                linp0a.x0 = lin1.x1;
                linp0a.y0 = lin1.y1;
                linp0a.x1 = lin1.x1 + 0.125;
                linp0a.y1 = lin1.y1 + 0.125;
                linp0a.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp0a.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                // Second wing, mirrored in y; linp0c below then closes the triangle between the
                // two wing ends.
                norreRio.clsEleLinie linp0b = allDrawElements.AddLinie();
                linp0b.x0 = lin1.x1;
                linp0b.y0 = lin1.y1;
                linp0b.x1 = lin1.x1 + 0.125;
                linp0b.y1 = lin1.y1 - 0.125;
                linp0b.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp0b.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linp0c = allDrawElements.AddLinie();
                linp0c.x0 = linp0a.x1;
                linp0c.y0 = linp0a.y1;
                linp0c.x1 = linp0b.x1;
                linp0c.y1 = linp0b.y1;
                linp0c.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp0c.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleText text = allDrawElements.AddText();
                // The label is placed left of the tip by abst_pfeil_text and rotated 90 degrees to
                // follow the vertical arrow.
                text.x0 = lin1.x1 - abst_pfeil_text;
                text.y0 = lin1.y1;
                text.Text = ws.Bezeichnung;
                text.Ausrichtung = 1;
                text.Texthoehe = 0.1;
                text.Winkel = 90;
                text.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                text.StiftHintergrund = Properties.Settings.Default.StiftBG;
                text.StiftUmrandung = Properties.Settings.Default.StiftBG;

                // linker Schnitt 

                norreRio.clsEleLinie linp1 = allDrawElements.AddLinie();
                // Lower arrow, mirrored below the wall: with DeckenDickeUnten 0.2 the stub runs
                // from y = -0.45 down to -0.7. The shaft, head and label then repeat the upper
                // arrow's shape.
                linp1.x0 = ws.Lage;
                linp1.y0 = 0 - ws.Wand.DeckenDickeUnten - 0.25;
                linp1.x1 = ws.Lage;
                linp1.y1 = 0 - ws.Wand.DeckenDickeUnten - 0.25 - 0.25;
                linp1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linp2 = allDrawElements.AddLinie();
                linp2.x0 = ws.Lage;
                linp2.y0 = linp1.y1;
                linp2.x1 = ws.Lage - 0.25;
                linp2.y1 = linp1.y1;
                linp2.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                // Same head as the upper arrow: both wings go +0.125 in x from the tip at Lage -
                // 0.25, so it points toward negative x.
                norreRio.clsEleLinie linp1a = allDrawElements.AddLinie();
                linp1a.x0 = linp2.x1;
                linp1a.y0 = linp2.y1;
                linp1a.x1 = linp2.x1 + 0.125;
                linp1a.y1 = linp2.y1 + 0.125;
                linp1a.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp1a.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linp1b = allDrawElements.AddLinie();
                linp1b.x0 = linp2.x1;
                linp1b.y0 = linp2.y1;
                linp1b.x1 = linp2.x1 + 0.125;
                linp1b.y1 = linp2.y1 - 0.125;
                linp1b.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp1b.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                norreRio.clsEleLinie linp1c = allDrawElements.AddLinie();
                linp1c.x0 = linp1a.x1;
                linp1c.y0 = linp1a.y1;
                linp1c.x1 = linp1b.x1;
                linp1c.y1 = linp1b.y1;
                linp1c.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                linp1c.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

                // Label left of this tip by abst_pfeil_text, rotated 90 degrees like the upper
                // one.
                norreRio.clsEleText text1 = allDrawElements.AddText();
                text1.x0 = linp2.x1 - abst_pfeil_text;
                text1.y0 = linp2.y1;
                text1.Text = ws.Bezeichnung;
                text1.Ausrichtung = 1;
                text1.Texthoehe = 0.1;
                text1.Winkel = 90;
                text1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
                text1.StiftHintergrund = Properties.Settings.Default.StiftBG;
                text1.StiftUmrandung = Properties.Settings.Default.StiftBG;

            }
        }
        /// <summary>
        /// Labels each mat of every MattenAnschluss in the area as a column of rotated texts. The
        /// columns are spread around the middle of Von..Bis, and each column is split at half the
        /// wall height.
        /// </summary>
        private void DrawAnschlussText(alraNor.AnschlussBereich ab)
        {
            foreach (alraNor.Anschluesse.Anschluss at in ab.Anschluesse)
            {
                // Entries of any other Anschluss type are skipped and produce no text.
                if (at is alraNor.Anschluesse.MattenAnschluss)
                {
                    alraNor.Anschluesse.MattenAnschluss ma = (alraNor.Anschluesse.MattenAnschluss)at;

                    // Abstand
                    double bst = 0.02;
                    // Text height and gaps, in drawing units. bst is the extra gap between
                    // columns; bst_nach_text is the gap between mid-height and each text, and
                    // between stacked texts.
                    double txt_hoehe = 0.07;
                    double bst_nach_text = 0.05;

                    // Anzahl
                    int anz_matten = ma.VerlegteElemente.Count;

                    // Gesamtbreite
                    double breite = txt_hoehe * 1.8 * (double)(anz_matten - 1);

                    // breite is the spread 0.126 * (count - 1) of column positions, used to shift
                    // the first column left of the centre; i is the column index of the current
                    // mat.
                    int i = 0;

                    // Matten durchlaufen
                    foreach (alraNor.Matte m in ma.VerlegteElemente.Keys)
                    {
                        // Position des ersten Textes bestimmen
                        double mitte = ab.Von + (ab.Bis - ab.Von) * 0.5;
                        // Column x = mitte - breite/2 + 0.146 * i. Example: Von 1.0, Bis 3.0 and
                        // three mats give mitte 2.0, breite 0.252 and x = 1.874, 2.020, 2.166. A
                        // single mat gives breite 0, so x = mitte.
                        double x = mitte - breite * 0.5 + (txt_hoehe * 1.8 + bst) * i;

                        // Menge
                        double anz = ((alraNor.Anschluesse.MattenAnschluss)ma).GetDecimalAnzahlMattenAtIndex(m);

                        // Name
                        string name = m.Bezeichnung;
                        // The label defaults to PositionsNummer; a non-empty PositionsBezeichnung
                        // replaces it, and the same test later adds the star marker.
                        string nr = m.PositionsNummer.ToString();
                        if (m.PositionsBezeichnung != "")
                            nr = m.PositionsBezeichnung;

                        // Text #1: Mattenname
                        norreRio.clsEleText txt = allDrawElements.AddText();

                        // The label ends just below mid-height (Hoehe/2 - 0.05) and the count text
                        // starts just above it (Hoehe/2 + 0.05), so the two texts run in opposite
                        // directions from a 0.1 gap.
                        txt.x0 = x;
                        txt.y0 = ab.Wand.Hoehe * 0.5 - bst_nach_text;
                        txt.Text = nr;
                        txt.Ausrichtung = 5;
                        txt.Texthoehe = txt_hoehe;
                        txt.Winkel = 90;
                        txt.Freigestellt = true;
                        txt.Stift = Properties.Settings.Default.StiftLagermatte;
                        txt.StiftHintergrund = Properties.Settings.Default.StiftBG;
                        txt.StiftUmrandung = Properties.Settings.Default.StiftLagermatte;

                        // Sonderbezeichnung
                        if (m.PositionsBezeichnung != "")
                        {
                            // RechneFontLaenge measures the label as rendered in Arial at weight
                            // 400. The star goes further down by that length plus another gap:
                            // with Hoehe 2.5 and a length of 0.3 it sits at y = 0.85.
                            double l_txt = RechneFontLaenge(txt.Text, txt.Text.Length, txt.Texthoehe, txt.Breitenfaktor, "Arial", 400, 0);

                            norreRio.clsEleText sonderzeichen = allDrawElements.AddText();

                            sonderzeichen.x0 = x;
                            sonderzeichen.y0 = ab.Wand.Hoehe * 0.5 - bst_nach_text - l_txt - bst_nach_text;
                            sonderzeichen.Text = "*";
                            sonderzeichen.Ausrichtung = 5;
                            sonderzeichen.Texthoehe = txt_hoehe;
                            sonderzeichen.Winkel = 90;
                            sonderzeichen.Freigestellt = false;
                            sonderzeichen.Stift = Properties.Settings.Default.StiftLagermatte;
                            sonderzeichen.StiftHintergrund = Properties.Settings.Default.StiftBG;
                            sonderzeichen.StiftUmrandung = Properties.Settings.Default.StiftLagermatte;
                            // The star is put on the HILFSELEMENT_FOLIE layer, unlike the label it
                            // belongs to.
                            sonderzeichen.Folie = HILFSELEMENT_FOLIE;
                        }

                        // Text #2: Anzahl
                        norreRio.clsEleText txt1 = allDrawElements.AddText();

                        txt1.x0 = x;
                        txt1.y0 = ab.Wand.Hoehe * 0.5 + bst_nach_text;
                        // The count is formatted with one decimal, for example 3.4 becomes "3.4 x
                        // " followed by the mat name. The decimal separator follows the current
                        // culture.
                        txt1.Text = String.Format("{0:0.0}", anz) + " x " + name;
                        txt1.Ausrichtung = 3;
                        txt1.Texthoehe = txt_hoehe;
                        txt1.Winkel = 90;
                        txt1.Freigestellt = true;
                        txt1.Stift = Properties.Settings.Default.StiftLagermatte;
                        txt1.StiftHintergrund = Properties.Settings.Default.StiftBG;
                        txt1.StiftUmrandung = Properties.Settings.Default.StiftBG;

                        // Text #3: Faktor
                        if (m.Wand.BauteilFaktor != 1 || m.Verlegefaktor != 1)
                        {
                            // Drawn only when the wall's BauteilFaktor or the mat's Verlegefaktor
                            // is not 1. It is placed above the count text, past that text's
                            // measured length plus one more gap.
                            double l_txt = RechneFontLaenge(txt1.Text, txt1.Text.Length, txt1.Texthoehe, txt1.Breitenfaktor, "Arial", 400, 0);

                            norreRio.clsEleText txt2 = allDrawElements.AddText();

                            txt2.x0 = x;
                            txt2.y0 = ab.Wand.Hoehe * 0.5 + bst_nach_text + l_txt + bst_nach_text;
                            // The factors are concatenated with their default double formatting,
                            // so no rounding is applied here, unlike the count.
                            txt2.Text = "(" + m.Wand.BauteilFaktor + " x " + m.Verlegefaktor + ")";
                            txt2.Ausrichtung = 3;
                            txt2.Texthoehe = txt_hoehe;
                            txt2.Winkel = 90;
                            txt2.Freigestellt = true;
                            txt2.Stift = Properties.Settings.Default.StiftLagermatte;
                            txt2.StiftHintergrund = Properties.Settings.Default.StiftBG;
                            txt2.StiftUmrandung = Properties.Settings.Default.StiftBG;
                            txt2.Folie = HILFSELEMENT_FOLIE;
                        }

                        // Advances to the next column; i follows the enumeration order of
                        // VerlegteElemente.Keys.
                        i++;
                    }
                }
            }
        }
        /// <summary>
        /// Draws a rectangle of width Profil, centred in the thickness of the outgoing wall and
        /// spanning its full height. dist is half the leftover thickness: Dicke 0.24 and Profil 0.1
        /// give dist 0.07, so at Lage 2.0 the rectangle spans x = 2.07 to 2.17. If Profil exceeds
        /// Dicke, dist becomes negative and the rectangle sticks out on both sides.
        /// </summary>
        private void DrawBewehrungsElementAnsicht(alraNor.BewehrungsAnschlussElement ba)
        {
            double dist = (ba.AbgehendeWand.Dicke - ba.Profil) * 0.5;

            // unten
            norreRio.clsElement lin = allDrawElements.AddLinie();
            // Bottom edge at y = 0, from the left to the right profile face.
            lin.x0 = ba.AbgehendeWand.Lage + dist;
            lin.y0 = 0;
            lin.x1 = ba.AbgehendeWand.Lage + dist + ba.Profil;
            lin.y1 = 0;
            lin.Stift = Properties.Settings.Default.StiftBewSystem;
            lin.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

            // oben
            norreRio.clsElement lin1 = allDrawElements.AddLinie();
            // Top edge at the outgoing wall's Hoehe; together with the two side lines below it
            // closes the rectangle.
            lin1.x0 = ba.AbgehendeWand.Lage + dist;
            lin1.y0 = ba.AbgehendeWand.Hoehe;
            lin1.x1 = ba.AbgehendeWand.Lage + dist + ba.Profil;
            lin1.y1 = ba.AbgehendeWand.Hoehe;
            lin1.Stift = Properties.Settings.Default.StiftBewSystem;
            lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

            // linke Seite
            norreRio.clsElement lin2 = allDrawElements.AddLinie();
            lin2.x0 = ba.AbgehendeWand.Lage + dist;
            lin2.y0 = 0;
            lin2.x1 = ba.AbgehendeWand.Lage + dist;
            lin2.y1 = ba.AbgehendeWand.Hoehe;
            lin2.Stift = Properties.Settings.Default.StiftBewSystem;
            lin2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

            // rechte Seite
            norreRio.clsElement lin3 = allDrawElements.AddLinie();
            lin3.x0 = ba.AbgehendeWand.Lage + dist + ba.Profil;
            lin3.y0 = 0;
            lin3.x1 = ba.AbgehendeWand.Lage + dist + ba.Profil;
            lin3.y1 = ba.AbgehendeWand.Hoehe;
            lin3.Stift = Properties.Settings.Default.StiftBewSystem;
            lin3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
        }
        /// <summary>
        /// Same rectangle as DrawBewehrungsElementAnsicht, but the profile width is taken from the
        /// first entry of AnschlussElemente while position and height come from the connection's
        /// own AbgehendeWand. The cast throws InvalidCastException if that first entry is of
        /// another type.
        /// </summary>
        private void DrawBewehrungsAnschlussAnsicht(alraNor.Anschluesse.BewehrungsAnschluss ba)
        {
            alraNor.BewehrungsAnschlussElement be = (alraNor.BewehrungsAnschlussElement)ba.AnschlussElemente[0];

            // Only the first element's Profil is used, so a connection is drawn as one outline
            // even if it holds more elements.
            double dist = (ba.AbgehendeWand.Dicke - be.Profil) * 0.5;

            // unten
            norreRio.clsElement lin = allDrawElements.AddLinie();
            // Bottom edge at y = 0, spanning the centred profile width.
            lin.x0 = ba.AbgehendeWand.Lage + dist;
            lin.y0 = 0;
            lin.x1 = ba.AbgehendeWand.Lage + dist + be.Profil;
            lin.y1 = 0;
            lin.Stift = Properties.Settings.Default.StiftBewSystem;
            lin.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

            // oben
            norreRio.clsElement lin1 = allDrawElements.AddLinie();
            // Top edge at the wall height; the two side lines below complete the outline.
            lin1.x0 = ba.AbgehendeWand.Lage + dist;
            lin1.y0 = ba.AbgehendeWand.Hoehe;
            lin1.x1 = ba.AbgehendeWand.Lage + dist + be.Profil;
            lin1.y1 = ba.AbgehendeWand.Hoehe;
            lin1.Stift = Properties.Settings.Default.StiftBewSystem;
            lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

            // linke Seite
            norreRio.clsElement lin2 = allDrawElements.AddLinie();
            lin2.x0 = ba.AbgehendeWand.Lage + dist;
            lin2.y0 = 0;
            lin2.x1 = ba.AbgehendeWand.Lage + dist;
            lin2.y1 = ba.AbgehendeWand.Hoehe;
            lin2.Stift = Properties.Settings.Default.StiftBewSystem;
            lin2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

            // rechte Seite
            norreRio.clsElement lin3 = allDrawElements.AddLinie();
            lin3.x0 = ba.AbgehendeWand.Lage + dist + be.Profil;
            lin3.y0 = 0;
            lin3.x1 = ba.AbgehendeWand.Lage + dist + be.Profil;
            lin3.y1 = ba.AbgehendeWand.Hoehe;
            lin3.Stift = Properties.Settings.Default.StiftBewSystem;
            lin3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
        }
    }
}
