/*
 * Writes a model of elements and dimension lines to a DXF or DWG file through OpenDWGWrapper. The
 * constructor opens the output, makes a first pass over the elements to find a reference point
 * (minX, minY), and subtracts it from every coordinate it writes. A second pass writes lines,
 * circles, arcs and texts (with optional frames), and a final loop writes dimension lines. Text
 * widths come from MeasureDisplayStringWidth using the supplied Graphics, and CalcTxtPosNeu turns
 * an alignment anchor into a rotated insertion point. All writing sits between DxfStart and
 * DxfEnde and happens only when DxfStart returns 1.
 */
using System;
using System.Collections.Generic;
using norreRio;

using System.Drawing;
using isbBemassung;
using valsaNo.Properties;
using calveLio;

namespace valsaNo
{
    public class RuwaWandExport2AC
    {
        /// <summary>
        /// Its value selects the mode passed to DxfStart: 1 for DWG, 0 for DXF.
        /// </summary>
        public enum FileVersion
        {
            VersionDXF = 0,
            VersionDWG = 1
        }

        /// <summary>
        /// Measures the text's rendered bounds with GDI+ and rescales them to the requested height.
        /// Two thirds of the measured line height is treated as the glyph height. For example,
        /// bounds of 60 by 30 with height 0.5 give 60 / 20 * 0.5 = 1.5. Because only the ratio is
        /// used, the large font size callers pass cancels out.
        /// </summary>
        private double MeasureDisplayStringWidth(Graphics graphics, string text, double height, Font font)
        {
            double width;

            // Empty text is answered before any GDI+ call, since a zero-length range has nothing
            // to measure.
            if (text.Length == 0)
                return 0.0;
            StringFormat format = new StringFormat();
            // The 10000 by 10000 layout box is large enough that the text is measured on one line
            // without clipping.
            RectangleF rect = new RectangleF(0F, 0F, 10000F, 10000F);
            CharacterRange[] ranges = { new CharacterRange(0, text.Length) };
            Region[] regions = new Region[1];

            format.SetMeasurableCharacterRanges(ranges);

            regions = graphics.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(graphics);

            // dividing by zero??
            if ((rect.Top - rect.Bottom) == 0)
            {
                return 0;
            }

            // This divides by the measured height, which is why a zero-height box returns 0 above.
            width = (rect.Width / (rect.Height * 2.0 / 3.0)) * height;
            return width;
        }

        /// <summary>
        /// Returns in xNeu and yNeu the lower-left text point for an anchor given by alignment code
        /// 0 to 8, laid out as the comment below shows. The point is first offset in unrotated
        /// axes, then rotated about the anchor by txtAngle. For example, with code 4, length 10 and
        /// height 2, the point (x - 5, y - 1) is rotated about (x, y). An unknown code leaves the
        /// anchor unchanged.
        /// </summary>
        private void CalcTxtPosNeu(double xAlt, double yAlt, int Ausrichtung, double txtHeight, double txtLength, double txtAngle,
                                       ref double xNeu, ref double yNeu)
        {
            xNeu = xAlt;
            yNeu = yAlt;
            double halbeTextLaenge = txtLength / 2;
            double halbeTextHoehe = txtHeight / 2;
            double x1 = xAlt;
            double y1 = yAlt;
            switch (Ausrichtung)
            {
                // 0=unten links; 1=unten mitte; 2=unten rechts; 
                // 3=mitte links; 4=mitte mitte; 5=mitte rechts;
                // 6=oben links; 7=oben mitte; 8=oben rechts
                case 0:  // unten links
                    // The point already equals the anchor here, so skipping the rotation changes
                    // nothing.
                    return;
                case 1:  // unten mitte
                    xNeu = x1 - halbeTextLaenge;
                    yNeu = y1;
                    break;
                case 2:  // unten rechts
                    xNeu = x1 - txtLength;
                    yNeu = y1;
                    break;
                case 3:   // mitte links
                    xNeu = x1;
                    yNeu = y1 - halbeTextHoehe;
                    break;
                case 4:   // mitte mitte
                    xNeu = x1 - halbeTextLaenge;
                    yNeu = y1 - halbeTextHoehe;
                    break;
                case 5:    // mitte rechts
                    xNeu = x1 - txtLength;
                    yNeu = y1 - halbeTextHoehe;
                    break;
                case 6:   // oben links
                    xNeu = x1;
                    yNeu = y1 - txtHeight;
                    break;
                case 7:  // oben mitte
                    xNeu = x1 - halbeTextLaenge;
                    yNeu = y1 - txtHeight;
                    break;
                case 8:    // oben rechts
                    xNeu = x1 - txtLength;
                    yNeu = y1 - txtHeight;
                    break;
            }
            // Winkel berücksichtigen
            clsVektor2D.DrehePunktXY(txtAngle, x1, y1, ref xNeu, ref yNeu);
        }


        /// <summary>
        /// Does the whole export in the constructor. mLines is iterated, so it must not be null,
        /// and gr must be usable for text measuring.
        /// </summary>
        public RuwaWandExport2AC(Graphics gr, String filename, FileVersion nDxfDwg, int nVersion, clsElemente eles, List<MassLinie> mLines)
        {
            // The extension is removed case-insensitively, so DxfStart gets only the base name.
            if (filename.ToUpper().EndsWith(".DWG") || filename.ToUpper().EndsWith(".DXF"))
            {
                filename = filename.Substring(0, filename.Length - 4);
            }
            // Only 14 and 2000 to 2008 are kept. For example, 2010 or 12 become 2000.
            if (nVersion != 14 && (nVersion < 2000 || nVersion > 2008))
            {
                nVersion = 2000;
            }
            if (OpenDWGWrapper.DxfStart(filename, nDxfDwg == FileVersion.VersionDWG ? 1 : 0, nVersion) == 1)
            {

                // The first pass gives each element a box: its end points for lines, centre ±
                // radius for circles and arcs, and the insertion point for anything else.
                int first = 0;
                double minX = 0, minY = 0;
                double x0 = 0, y0 = 0, x1 = 0, y1 = 0;
                foreach (clsElement e in eles.EleModell)
                {
                    x0 = 0; y0 = 0; x1 = 0; y1 = 0;
                    switch (e.lw)
                    {
                        case ElementTyp.Linie:
                            x0 = e.x0; y0 = e.y0; x1 = e.x1; y1 = e.y1;
                            break;

                        case ElementTyp.Kreis:
                            clsEleKreis ek = (clsEleKreis)e;
                            x0 = ek.x0 - ek.Radius;
                            y0 = ek.y0 - ek.Radius;
                            x1 = ek.x0 + ek.Radius;
                            y1 = ek.y0 + ek.Radius;
                            break;

                        case ElementTyp.Bogen:
                            clsEleBogen eb = (clsEleBogen)e;
                            x0 = eb.x0 - eb.Radius;
                            y0 = eb.y0 - eb.Radius;
                            x1 = eb.x0 + eb.Radius;
                            y1 = eb.y0 + eb.Radius;
                            break;

                        default:
                            x1 = x0 = e.x0;
                            y1 = y0 = e.y0;
                            break;
                    }
                    // The first element sets the start values from its per-axis minimum.
                    if (first == 0)
                    {
                        minX = (x0 < x1) ? x0 : x1;
                        minY = (y0 < y1) ? y0 : y1;
                    }
                    else
                    {
                        // Later corners replace minX and minY together as a pair whenever either
                        // coordinate is smaller.
                        if (minX > x0 || minY > y0)
                        {
                            minX = x0;
                            minY = y0;
                        }
                        if (minX > x1 || minY > y1)
                        {
                            minX = x1;
                            minY = y1;
                        }
                    }
                    first++;
                }

                clsEleText ele = null;

                foreach (clsElement e in eles.EleModell)
                {
                    // Elements on layers 1000 and 1001 are left out of the file, though they still
                    // took part in the extent pass.
                    if (e.Folie == 1000 || e.Folie == 1001) continue;

                    // Only the two line types from Settings are mapped. Every other value is
                    // written as Continuous.
                    string strLineType = "Continuous";
                    if (e.LinienTyp == Settings.Default.LineTypeGestrichelt)
                        strLineType = "Dashed";
                    else if (e.LinienTyp == Settings.Default.LineTypeStrichPunkt)
                        strLineType = "Dashdot";

                    switch (e.lw)
                    {
                        case ElementTyp.Linie:
                            // Lines keep their z values. Only x and y are shifted. The pen value
                            // is masked to its low byte.
                            OpenDWGWrapper.DxfLinie3D(e.x0 - minX, e.y0 - minY, e.z0, e.x1 - minX, e.y1 - minY, e.z1,
                                                                                "Geometrie", strLineType, e.Stift & 0xFF, 1.0);
                            break;
                        case ElementTyp.Kreis:
                            clsEleKreis ek = (clsEleKreis)e;

                            OpenDWGWrapper.DxfCircle2D(ek.x0 - minX, ek.y0 - minY, ek.Radius, "Geometrie", strLineType, e.Stift & 0xFF, 1.0);
                            break;
                        case ElementTyp.Bogen:
                            clsEleBogen eb = (clsEleBogen)e;

                            // The start and end angles are stored in degrees and converted to
                            // radians for the writer.
                            OpenDWGWrapper.DxfArc2D(eb.x0 - minX, eb.y0 - minY, eb.Radius,
                                                    eb.Startwinkel / 180.0 * Math.PI, eb.Endwinkel / 180.0 * Math.PI,
                                                    "Geometrie", strLineType, e.Stift & 0xFF, 1.0);
                            break;
                        case ElementTyp.Text:
                            ele = (clsEleText)e;

                            double cx0Txt = ele.x0;
                            double cy0Txt = ele.y0;
                            double xNeu = 0;
                            double yNeu = 0;

                            // The font size is the text height times 1000 in millimetres.
                            // MeasureDisplayStringWidth rescales the result back to Texthoehe.
                            Font f = new Font("Arial", Convert.ToSingle(ele.Texthoehe * 1000), GraphicsUnit.Millimeter);

                            // The factor 1.12 widens the measured width. The same widened width is
                            // used for the alignment and for the frame.
                            double breite = 1.12 * MeasureDisplayStringWidth(gr, ele.Text, ele.Texthoehe, f);

                            // Texts are written from the lower-left point, so the alignment is
                            // resolved here rather than passed on.
                            CalcTxtPosNeu(cx0Txt, cy0Txt, ele.Ausrichtung, ele.Texthoehe, breite, e.Winkel, ref xNeu, ref yNeu);

                            double cx0Neu = xNeu - minX;
                            double cy0Neu = yNeu - minY;

                            string strText = ele.Text;
                            OpenDWGWrapper.DxfText2D(cx0Neu, cy0Neu, strText, ele.Fett == 0 ? 0 : 1, ele.Kursiv ? 1 : 0, ele.Unterstrichen ? 1 : 0,
                                        ele.Durchgestrichen ? 1 : 0, ele.Freigestellt ? 1 : 0, e.Winkel / 180 * Math.PI, ele.Texthoehe, breite, 0, 0,
                                        "Geometrie", e.Stift & 0xFF);

                            // Bit 8 of BitsTextMetrik enables the frame, and pen 255 disables it.
                            if (((ele.BitsTextMetrik & 8) > 0) && ele.StiftUmrandung != 255) // 8: Die Umrandung, falls vorhanden
                            {
                                // ProzentUmrandung packs four byte-sized percentages of the text
                                // height: byte 0 is the left gap, byte 1 the top, byte 2 the right
                                // and byte 3 the bottom. For example, 0x0A140A14 with height 2
                                // gives left 0.4, top 0.2, right 0.4 and bottom 0.2.
                                double textAbstandBeweglich = ele.Texthoehe * (Convert.ToDouble(ele.ProzentUmrandung & 0x000000FF)) / 100.0;
                                double textAbstandFest = ele.Texthoehe * (Convert.ToDouble((ele.ProzentUmrandung & 0x0000FF00) >> 8)) / 100.0;

                                double textRandrechtsBeweglich = ele.Texthoehe * (Convert.ToDouble((ele.ProzentUmrandung & 0x00FF0000) >> 16)) / 100.0;
                                double textRandunterenFest = ele.Texthoehe * (Convert.ToDouble((ele.ProzentUmrandung & 0xFF000000) >> 24)) / 100.0;

                                double xSquare1 = xNeu;
                                double ySquare1 = yNeu;
                                double xSquare2 = 0;
                                double ySquare2 = 0;
                                double xSquare3 = 0;
                                double ySquare3 = 0;
                                double xSquare4 = 0;
                                double ySquare4 = 0;

                                // The corners are built unrotated around the insertion point,
                                // going clockwise from top-left. The left side is moved 0.01
                                // further out, and the right side 0.01 back in.
                                xSquare1 -= textAbstandBeweglich + 0.01;
                                ySquare1 += ele.Texthoehe + textAbstandFest;

                                xSquare2 = xNeu + breite + textRandrechtsBeweglich - 0.01;
                                ySquare2 = yNeu + ele.Texthoehe + textAbstandFest;

                                xSquare3 = xNeu + breite + textRandrechtsBeweglich - 0.01;
                                ySquare3 = yNeu - textRandunterenFest;

                                xSquare4 = xNeu - textAbstandBeweglich - 0.01;
                                ySquare4 = yNeu - textRandunterenFest;

                                // Each corner is rotated about the insertion point by the text
                                // angle, so the frame follows the rotated text.
                                clsVektor2D.DrehePunktXY(ele.Winkel, xNeu, yNeu, ref xSquare1, ref ySquare1);
                                clsVektor2D.DrehePunktXY(ele.Winkel, xNeu, yNeu, ref xSquare2, ref ySquare2);
                                clsVektor2D.DrehePunktXY(ele.Winkel, xNeu, yNeu, ref xSquare3, ref ySquare3);
                                clsVektor2D.DrehePunktXY(ele.Winkel, xNeu, yNeu, ref xSquare4, ref ySquare4);



                                // The four edges close the frame from corner 1 back to corner 1.
                                OpenDWGWrapper.DxfLinie2D(xSquare1 - minX, ySquare1 - minY, xSquare2 - minX, ySquare2 - minY,
                                        "Geometrie", "Continuous", ele.StiftUmrandung, 1.0);

                                OpenDWGWrapper.DxfLinie2D(xSquare2 - minX, ySquare2 - minY, xSquare3 - minX, ySquare3 - minY,
                                        "Geometrie", "Continuous", ele.StiftUmrandung, 1.0);

                                OpenDWGWrapper.DxfLinie2D(xSquare3 - minX, ySquare3 - minY, xSquare4 - minX, ySquare4 - minY,
                                        "Geometrie", "Continuous", ele.StiftUmrandung, 1.0);

                                OpenDWGWrapper.DxfLinie2D(xSquare4 - minX, ySquare4 - minY, xSquare1 - minX, ySquare1 - minY,
                                        "Geometrie", "Continuous", ele.StiftUmrandung, 1.0);
                            }

                            break;
                    }
                }

                // Each dimension line writes its style again before the dimension itself, using
                // the style's name.
                foreach (MassLinie ml in mLines)
                {
                    DimensionStyle ds = ml.Style;

                    OpenDWGWrapper.DxfPutDimStyle(ds.DIMSTYLE, "_OBLIQUE", "_OBLIQUE", ds.DIMCLRT, "Arial", ds.DIMTXT, ds.DIMASZ, 0.0,
                                       0.035, ds.DIMCLRD, ds.DIMCLRE, ds.DIMDLE, ds.DIMEXE, ds.DIMEXO, 0);

                    Font f = new Font("Arial", Convert.ToSingle(ds.DIMTXT * 1000), GraphicsUnit.Millimeter);

                    double breite = 1.12 * MeasureDisplayStringWidth(gr, ml.Text, ds.DIMTXT, f);


                    double cx0Txt = ml.TxtP.x;
                    double cy0Txt = ml.TxtP.y;
                    double xNeu = 0;
                    double yNeu = 0;


                    // Alignment 3 (middle left) is used only to get the offset that half the text
                    // height causes in the text direction.
                    CalcTxtPosNeu(cx0Txt, cy0Txt, 3, ds.DIMTXT, breite, ml.TextWinkel, ref xNeu, ref yNeu);

                    // dx and dy are that offset. The point written is the text point minus dx and
                    // dy. For example, at angle 0 with text height 0.4, dy = -0.2, so the text
                    // point is moved up by 0.2.
                    double dx = xNeu - cx0Txt;
                    double dy = yNeu - cy0Txt;
                    double angle = ml.TextWinkel / 180 * Math.PI;

                    // Dimensions go on their own layer and use the style written just above. The
                    // text angle is converted from degrees to radians.
                    OpenDWGWrapper.DxfRotatedDim2D(ml.RefP0.x - minX, ml.RefP0.y - minY, ml.RefP3.x - minX, ml.RefP3.y - minY,
                                    ml.RefP4.x - minX, ml.RefP4.y - minY, xNeu - minX - dx - dx, yNeu - minY - dy - dy,
                                    ml.Text, "Bemassung", ds.DIMSTYLE, angle);
                }
                // This closes the output. It runs only on the branch where DxfStart succeeded.
                OpenDWGWrapper.DxfEnde();
            }
        }
    }
}
