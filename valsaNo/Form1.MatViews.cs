/*
 * Adds drawing elements for wall views: optional concrete-cover guide lines in a vertical cut, and
 * the outline, diagonal and labels of a reinforcement mat in a front view or a mirrored back view.
 * Each element is appended to allDrawElements through AddLinie or AddText and then given its pen,
 * line type and text settings from Settings.Default. Both mat methods write the mat's lower-left
 * view corner into AnsichtX and AnsichtY. They place labels by offsetting from a reference point
 * and turning those offsets to the angle of the mat's diagonal. They finish by setting
 * StartElement and EndeElement to span every element in EleModell.
 */
using System;
using System.Windows.Forms;
using alraNor;
using valsaNo.Properties;
using norreRio;
using calveLio;

namespace valsaNo
{
        public partial class Form1 : Form
        {
            /// <summary>
            /// Draws two vertical guide lines over the full wall height, one per cover side, each
            /// labelled with its cover value, only when ShowBetondeckung is set; otherwise nothing
            /// is added. xZeichnung is the x of the wall's centre line in the drawing, so each face
            /// lies half the thickness away from it.
            /// </summary>
            private void DrawBetondeckungVCut(Wand wand, double xZeichnung)
            {

                if (Settings.Default.ShowBetondeckung)
                {
                    // Gap in drawing units between the bottom of the guide lines and their labels,
                    // so the text sits just below y = 0.
                    double AbsatzText = 0.01;
                    //Betondeckung Innen: 
                    clsEleLinie linie4 = allDrawElements.AddLinie();
                    // Inner face is centre + half thickness, and the cover is measured back
                    // towards the centre: Dicke 0.30, BetonUeberdeckungInnen 0.03 and xZeichnung
                    // 5.00 give 5.00 + 0.15 - 0.03 = 5.12.
                    linie4.x0 = xZeichnung + (wand.Dicke * 0.5) - (wand.BetonUeberdeckungInnen);
                    linie4.y0 = 0;
                    linie4.x1 = xZeichnung + (wand.Dicke * 0.5) - (wand.BetonUeberdeckungInnen);
                    linie4.y1 = wand.Hoehe;
                    linie4.Stift = Convert.ToInt32(Settings.Default.StiftBetondeckungHilfe);
                    linie4.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                    clsEleText text4 = allDrawElements.AddText();
                    text4.x0 = xZeichnung + (wand.Dicke * 0.5) - (wand.BetonUeberdeckungInnen);
                    // Label sits AbsatzText below the line start, which is y = 0, so at -0.01.
                    text4.y0 = linie4.y0 - AbsatzText;
                    // Cover value is printed with two decimals and a metre suffix, for example
                    // 0.03 becomes "0.03 m".
                    text4.Text = wand.BetonUeberdeckungInnen.ToString("0.00") + " m";
                    text4.Ausrichtung = 5;
                    text4.Texthoehe = 0.04;
                    // Text is turned 90 degrees so it runs along the vertical guide line.
                    text4.Winkel = 90;
                    text4.Stift = Convert.ToInt32(Settings.Default.StiftBetondeckungHilfe);
                    text4.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                    text4.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);

                    //Betondeckung Außen: 
                    clsEleLinie linie3 = allDrawElements.AddLinie();
                    // Outer face is centre - half thickness, and the cover is measured inwards:
                    // Dicke 0.30, BetonUeberdeckungAussen 0.05 and xZeichnung 5.00 give 5.00 -
                    // 0.15 + 0.05 = 4.90.
                    linie3.x0 = xZeichnung - (wand.Dicke * 0.5) + (wand.BetonUeberdeckungAussen);
                    linie3.y0 = 0;
                    linie3.x1 = xZeichnung - (wand.Dicke * 0.5) + (wand.BetonUeberdeckungAussen);
                    linie3.y1 = wand.Hoehe;
                    linie3.Stift = Convert.ToInt32(Settings.Default.StiftBetondeckungHilfe);
                    linie3.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                    clsEleText text3 = allDrawElements.AddText();
                    text3.x0 = xZeichnung - (wand.Dicke * 0.5) + (wand.BetonUeberdeckungAussen);
                    // Takes its y from the inner line; both lines start at y = 0, so the two
                    // labels share one baseline.
                    text3.y0 = linie4.y0 - AbsatzText;
                    text3.Text = wand.BetonUeberdeckungAussen.ToString("0.00") + " m";
                    text3.Ausrichtung = 5;
                    text3.Texthoehe = 0.04;
                    text3.Winkel = 90;
                    text3.Stift = Convert.ToInt32(Settings.Default.StiftBetondeckungHilfe);
                    text3.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                    text3.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);

                }
            }
            
            /// <summary>
            /// Draws a mat as seen from the front: the rectangle from (MinX, MinY) to (MaxX, MaxY)
            /// shifted by (x, y), plus one diagonal, then the position, designation, dimension and
            /// factor texts. The whole figure and its labels are turned by m.ZRotation about the
            /// shifted lower-left corner.
            /// </summary>
            private void DrawMattenInAnsichtVorne(Matte m, double x, double y)
            {
                // One pen, taken from the mat, is used for the outline and for all label texts.
                int stift = GetStiftMatten(m);

                // Stores the unrotated lower-left corner in view coordinates so other code can
                // find the mat in this view.
                m.AnsichtX = x + m.MinX;
                m.AnsichtY = y + m.MinY;

                // Bottom edge; its start point is also the pivot for every ZRotation turn below.
                clsElement linie5 = allDrawElements.AddLinie();
                linie5.x0 = x + m.MinX;
                linie5.y0 = y + m.MinY;
                linie5.x1 = x + m.MaxX;
                linie5.y1 = y+ m.MinY;
                linie5.Stift = stift;
                linie5.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                // Top edge at MaxY.
                clsElement linieoben = allDrawElements.AddLinie();
                linieoben.x0 = x + m.MinX;
                linieoben.y0 = y + m.MaxY;
                linieoben.x1 = x + m.MaxX;
                linieoben.y1 = y + m.MaxY;
                linieoben.Stift = stift;
                linieoben.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                // Vertical edge at MinX.
                clsElement linieunten = allDrawElements.AddLinie();
                linieunten.x0 = x + m.MinX;
                linieunten.y0 = y + m.MinY;
                linieunten.x1 = x + m.MinX;
                linieunten.y1 = y + m.MaxY;
                linieunten.Stift = stift;
                linieunten.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                // Vertical edge at MaxX.
                clsElement linieobenunten = allDrawElements.AddLinie();
                linieobenunten.x0 = x + m.MaxX;
                linieobenunten.y0 = y + m.MinY;
                linieobenunten.x1 = x + m.MaxX;
                linieobenunten.y1 = y + m.MaxY;
                linieobenunten.Stift = stift;
                linieobenunten.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                double Winkel = 0;
                // Diagonal from lower-left to upper-right; its angle sets the direction of every
                // label.
                clsElement linie = allDrawElements.AddLinie();

                linie.x0 = x + m.MinX;
                linie.y0 = y + m.MinY;
                linie.x1 = x + m.MaxX;
                linie.y1 = y + m.MaxY;
                linie.Stift = stift;
                linie.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                // Angle of the diagonal before ZRotation is applied; it is added to ZRotation for
                // the text angles later.
                Winkel = clsVektor2D.Punkt2Winkel(linie.x0, linie.y0, linie.x1, linie.y1);

                // Offsets scaled by the label text size: half a text height across and 1.2 text
                // heights along. With MattenTextSize 0.10 they are 0.05 and 0.12.
                double textelliptische_hoehe =  0.5 * Settings.Default.MattenTextSize;
                double textelliptische_breite =  1.2 * Settings.Default.MattenTextSize;

                // All four anchors are taken around the point halfway between m.X and MaxX and
                // halfway between m.Y and MaxY. Anchor 1 is up-left (position label), 2 up-right
                // (designation), 3 down-right (dimensions), 4 twice as far up (factors). Sizes of
                // 0.05 and 0.12 put anchor 1 at (cx - 0.05, cy + 0.12).
                double TextPosX1 = m.X + (m.MaxX - m.X) * 0.50 - textelliptische_hoehe;
                double TextPosY1 = m.Y + (m.MaxY - m.Y) * 0.50 + textelliptische_breite;
                double TextPosX2 = m.X + (m.MaxX - m.X) * 0.50 + textelliptische_hoehe;
                double TextPosY2 = m.Y + (m.MaxY - m.Y) * 0.50 + textelliptische_breite;

                double TextPosX3 = m.X + (m.MaxX - m.X) * 0.50 + textelliptische_hoehe;
                double TextPosY3 = m.Y + (m.MaxY - m.Y) * 0.50 - textelliptische_breite;

                double TextPosX4 = m.X + (m.MaxX - m.X) * 0.50;
                double TextPosY4 = m.Y + (m.MaxY - m.Y) * 0.50 + 2*textelliptische_breite;
                    
                    
                

        // -------------------------- Essentiell ------------------
        //Position Beschriftung an die Matten drehen
        clsVektor2D.DrehePunktXY(Winkel, (m.X + (m.MaxX - m.X) * 0.50), (m.Y + (m.MaxY - m.Y) * 0.50), ref TextPosX1, ref TextPosY1);
        //Position Bezeichnung an die Matte drehen
        clsVektor2D.DrehePunktXY(Winkel, (m.X + (m.MaxX - m.X) * 0.50), (m.Y + (m.MaxY - m.Y) * 0.50), ref TextPosX2, ref TextPosY2);
        //Position Abmessungen an die Matte drehen
        clsVektor2D.DrehePunktXY(Winkel, (m.X + (m.MaxX - m.X) * 0.50), (m.Y + (m.MaxY - m.Y) * 0.50), ref TextPosX3, ref TextPosY3);
        //Position Verlegefaktoren an die Matte drehen
        clsVektor2D.DrehePunktXY(Winkel, (m.X + (m.MaxX - m.X) * 0.50), (m.Y + (m.MaxY - m.Y) * 0.50), ref TextPosX4, ref TextPosY4);
                    
                    

        // The labels were placed in the mat's own coordinates; the view offset moves them with
        // the outline.
        TextPosX1 += x; TextPosY1 += y; TextPosX2 += x; TextPosY2 += y;
        TextPosX3 += x; TextPosY3 += y; TextPosX4 += x; TextPosY4 += y;

        //Anschließend Beschriftung mit der Matte drehen

        clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref TextPosX1, ref TextPosY1);
        // The same pivot and angle are used for all four anchors, so they keep their layout
        // relative to each other.
        clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref TextPosX2, ref TextPosY2);
        clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref TextPosX3, ref TextPosY3);
        clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref TextPosX4, ref TextPosY4);


                //Matten - Position und Nummer - Text
                string sMatte = m.PositionsNummer.ToString();
                //Matten - Positions - Bezeichnung
                if (m.PositionsBezeichnung != "") 
                {
                    // A non-empty PositionsBezeichnung replaces the position number as the main
                    // label; it also triggers the extra marker below.
                    sMatte = m.PositionsBezeichnung;
                }

                // Main label, centred (Ausrichtung 5), bold, with its border in the mat pen rather
                // than the background pen.
                clsEleText Text5 = allDrawElements.AddText();
                Text5.x0 = TextPosX1;
                Text5.y0 = TextPosY1;
                Text5.Texthoehe = Settings.Default.MattenTextSize;
                Text5.Text = sMatte;
                Text5.Freigestellt = true;
                Text5.Stift = stift;
                Text5.StiftUmrandung = stift;
                Text5.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                Text5.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                Text5.Ausrichtung = 5;
                // Text angle combines the diagonal angle with the mat's own rotation, matching the
                // transform applied to its anchor.
                Text5.Winkel = Winkel + m.ZRotation;

                Text5.Fett = 1;
                double Laenge = 0;
                double x_pos;
                double y_pos;
                

                if (m.PositionsBezeichnung != "")
                { 
                    // Measures the rendered width of the label at weight 700 with its own height
                    // and width factor, so the marker can be placed just clear of its left end.
                    Laenge = RechneFontLaenge(Text5.Text, Text5.Text.Length, Text5.Texthoehe, Text5.Breitenfaktor, "Arial", 700, 0);
                
                    // Starts from anchor 1 before any turn and moves left by the label width plus
                    // 0.4 text heights. A width of 0.30 and height 0.10 put it 0.34 left of anchor
                    // 1.
                    x_pos = m.X + (m.MaxX - m.X) * 0.50 - textelliptische_hoehe - Laenge -0.4 * Text5.Texthoehe;
                    y_pos = m.Y + (m.MaxY - m.Y) * 0.50 + textelliptische_breite;



                    clsVektor2D.DrehePunktXY(Winkel, m.X + (m.MaxX - m.X) * 0.50, m.Y + (m.MaxY - m.Y) * 0.50, ref x_pos, ref y_pos);
                    // Runs the same three steps as the anchors (turn by Winkel, add view offset,
                    // turn by ZRotation), in the same order, so the marker stays beside the label.
                    x_pos += x; y_pos += y;
                    clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref x_pos, ref y_pos);



                    // Asterisk marker drawn on the helper layer without a cleared background.
                    clsEleText Text25 = allDrawElements.AddText();
                    Text25.x0 = x_pos;
                    Text25.y0 = y_pos;
                    Text25.Texthoehe = Settings.Default.MattenTextSize;
                    Text25.Text = "*";
                    Text25.Freigestellt = false;
                    Text25.Stift = stift;
                    Text25.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);
                    Text25.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                    Text25.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                    Text25.Ausrichtung = 5;
                    Text25.Winkel = Winkel + m.ZRotation;

                    Text25.Fett = 1;
                    // Placed on HILFSELEMENT_FOLIE rather than the layer of the other labels.
                    Text25.Folie = HILFSELEMENT_FOLIE;

                }
                // The factor text is added only when at least one factor differs from 1; a mat
                // with both factors at 1 gets no factor label.
                if(m.Wand.BauteilFaktor != 1 || m.Verlegefaktor != 1)
                {
                    //Doppelwert - Text
                    clsEleText Text3 = allDrawElements.AddText();
                    Text3.x0 = TextPosX4;
                    Text3.y0 = TextPosY4;
                    Text3.Texthoehe = Settings.Default.MattenFaktorenTextSize;
                    // Numbers are joined with their default string form, for example factors 2 and
                    // 1 give "2 x 1".
                    Text3.Text = m.Wand.BauteilFaktor + " x " + m.Verlegefaktor;
                    Text3.Freigestellt = true;
                    Text3.Stift = stift;
                    Text3.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);
                    Text3.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                    Text3.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                    Text3.Ausrichtung = 0;
                    Text3.Winkel = Winkel + m.ZRotation;
                    Text3.Folie = HILFSELEMENT_FOLIE;
                }

                // Only a null Bezeichnung is skipped; an empty string still adds an empty text
                // element.
                if (m.Bezeichnung != null)
                {
                    //Bezeichnung - Text
                    clsEleText Text2 = allDrawElements.AddText();
                    Text2.x0 = TextPosX2;
                    Text2.y0 = TextPosY2;
                    Text2.Texthoehe = Settings.Default.MattenBezTextSize;
                    Text2.Text = m.Bezeichnung;
                    Text2.Freigestellt = true;
                    Text2.Stift = stift;
                    Text2.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);
                    Text2.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                    Text2.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                    Text2.Ausrichtung = 3;
                    Text2.Winkel = Winkel + m.ZRotation;
                    Text2.Fett = 0;
                }
                

                // Dimension text is always added, formatted with two decimals, for example Laenge
                // 5 and Breite 2.3 give "5.00 x 2.30".
                clsEleText Text1 = allDrawElements.AddText();
                Text1.x0 = TextPosX3;
                Text1.y0 = TextPosY3;
                Text1.Texthoehe = Settings.Default.MattenBezTextSize;
                Text1.Text = m.Laenge.ToString("0.00") + " x " + m.Breite.ToString("0.00");
                Text1.Freigestellt = true;
                Text1.Stift = stift;
                Text1.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);
                Text1.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                Text1.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                Text1.Ausrichtung = 4;
                Text1.Winkel = Winkel + m.ZRotation;
                Text1.Fett = 0;

                //Anschließend Matte drehen
                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linie5.x0, ref linie5.y0);
                // The pivot fields are passed by value. Turning the pivot about itself on the line
                // above leaves it where it was, so every edge and the diagonal below turn about
                // the same unrotated corner as the labels.
                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linie5.x1, ref linie5.y1);

                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linieoben.x0, ref linieoben.y0);
                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linieoben.x1, ref linieoben.y1);

                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linieunten.x0, ref linieunten.y0);
                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linieunten.x1, ref linieunten.y1);

                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linieobenunten.x0, ref linieobenunten.y0);
                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linieobenunten.x1, ref linieobenunten.y1);

                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linie.x0, ref linie.y0);
                clsVektor2D.DrehePunktXY(m.ZRotation, linie5.x0, linie5.y0, ref linie.x1, ref linie.y1);


                // Sets the element range to cover the entire model list, from index 0 to the last
                // element, including everything added here.
                allDrawElements.StartElement = 0;
                allDrawElements.EndeElement = allDrawElements.EleModell.Count - 1;
            }


            /// <summary>
            /// Draws a mat as seen from the back: the x extent is mirrored about x, so MaxX lands
            /// on the left. It adds the same outline, diagonal and texts as the front view, but
            /// without the view-offset step and without turning any point by ZRotation.
            /// </summary>
            private void DrawMatteInAnsichtHinten(Matte m, double x, double y)
            {
                int stift = GetStiftMatten(m);

                // The left end of the mat in this view is x - MaxX, and the right end is x - MinX.
                m.AnsichtX = x - m.MaxX;
                // With x = 10, MinX = 1 and MaxX = 3 the mat spans 7 to 9 in this view, and
                // AnsichtX is 7.
                m.AnsichtY = y + m.MinY;

                // Bottom edge from the mirrored left end AnsichtX to the mirrored right end x -
                // MinX.
                clsElement linie5 = allDrawElements.AddLinie();
                linie5.x0 = m.AnsichtX;
                linie5.y0 = y + m.MinY;
                linie5.x1 = x - m.MinX;
                linie5.y1 = y + m.MinY;
                linie5.Stift = stift;
                linie5.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                clsElement linieoben = allDrawElements.AddLinie();
                linieoben.x0 = m.AnsichtX;
                linieoben.y0 = y + m.MaxY;
                linieoben.x1 = x - m.MinX;
                linieoben.y1 = y + m.MaxY;
                linieoben.Stift = stift;
                linieoben.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                clsElement linieunten = allDrawElements.AddLinie();
                linieunten.x0 = m.AnsichtX;
                linieunten.y0 = y + m.MinY;
                linieunten.x1 = m.AnsichtX;
                linieunten.y1 = y + m.MaxY;
                linieunten.Stift = stift;
                linieunten.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                clsElement linieobenunten = allDrawElements.AddLinie();
                linieobenunten.x0 = x - m.MinX;
                linieobenunten.y0 = y + m.MinY;
                linieobenunten.x1 = x - m.MinX;
                linieobenunten.y1 = y + m.MaxY;
                linieobenunten.Stift = stift;
                linieobenunten.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                double Winkel = 0;

                // Diagonal from the mirrored lower-left to the mirrored upper-right; its angle
                // turns the label offsets.
                clsElement linie = allDrawElements.AddLinie();
                linie.x0 = m.AnsichtX;
                linie.y0 = y + m.MinY;
                linie.x1 = x - m.MinX;
                linie.y1 = y + m.MaxY;
                linie.Stift = stift;
                linie.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);

                // Angle of the diagonal in view coordinates; no ZRotation turn follows in this
                // method.
                Winkel = clsVektor2D.Punkt2Winkel(linie.x0, linie.y0, linie.x1, linie.y1);

                double textelliptische_hoehe = 0.5 * Settings.Default.MattenTextSize;
                double textelliptische_breite = 1.2 * Settings.Default.MattenTextSize;

                // Anchors are built directly in view coordinates. X is the mirrored left end plus
                // half the mat width (7 + 1 = 8 in the example above). Y is y plus the point
                // halfway between m.Y and MaxY. The offsets are the same as in the front view.
                double TextPosX1 = m.AnsichtX + (m.MaxX - m.MinX) * 0.50 - textelliptische_hoehe;
                double TextPosY1 = y + (m.Y + (m.MaxY - m.Y) * 0.50 + textelliptische_breite);

                double TextPosX2 = m.AnsichtX + (m.MaxX - m.MinX) * 0.50 + textelliptische_hoehe;
                double TextPosY2 = y + (m.Y + (m.MaxY - m.Y) * 0.50 + textelliptische_breite);

                double TextPosX3 = m.AnsichtX + (m.MaxX - m.MinX) * 0.50;
                double TextPosY3 = y + (m.Y + (m.MaxY - m.Y) * 0.50 - textelliptische_breite);

                double TextPosX4 = m.AnsichtX + (m.MaxX - m.MinX) * 0.50;
                double TextPosY4 = y + (m.Y + (m.MaxY - m.Y) * 0.50 + 2 * textelliptische_breite);



                // -------------------------- Essentiell ------------------
                //Position Beschriftung an die Matten drehen
                clsVektor2D.DrehePunktXY(Winkel, (m.AnsichtX + (m.MaxX - m.MinX) * 0.50 - textelliptische_hoehe), (y + (m.Y + (m.MaxY - m.Y) * 0.50)), ref TextPosX1, ref TextPosY1);
                //Position Bezeichnung an die Matte drehen
                clsVektor2D.DrehePunktXY(Winkel, (m.AnsichtX + (m.MaxX - m.MinX) * 0.50 - textelliptische_hoehe), (y + (m.Y + (m.MaxY - m.Y) * 0.50)), ref TextPosX2, ref TextPosY2);
                //Position Abmessungen an die Matte drehen
                clsVektor2D.DrehePunktXY(Winkel, (m.AnsichtX + (m.MaxX - m.MinX) * 0.50 - textelliptische_hoehe), (y + (m.Y + (m.MaxY - m.Y) * 0.50)), ref TextPosX3, ref TextPosY3);
                //Position Verlegefaktoren an die Matte drehen
                
                clsVektor2D.DrehePunktXY(Winkel, (m.AnsichtX + (m.MaxX - m.MinX) * 0.50 - textelliptische_hoehe), (y + (m.Y + (m.MaxY - m.Y) * 0.50)), ref TextPosX4, ref TextPosY4);


                //Matten - Position und Nummer - Text
                string sMatte = m.PositionsNummer.ToString();
                //Matten - Positions - Bezeichnung
                if (m.PositionsBezeichnung != "")
                {
                    // A non-empty PositionsBezeichnung replaces the number as in the front view
                    // and also adds the marker.
                    sMatte = m.PositionsBezeichnung;
                }

                // The anchors were turned by Winkel about a point half a text height left of the
                // mid point, the same pivot for all four.
                clsEleText Text5 = allDrawElements.AddText();
                Text5.x0 = TextPosX1;
                Text5.y0 = TextPosY1;
                Text5.Texthoehe = Settings.Default.MattenTextSize;
                Text5.Text = sMatte;
                Text5.Freigestellt = true;
                Text5.Stift = stift;
                Text5.StiftUmrandung = stift;
                Text5.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                Text5.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                Text5.Ausrichtung = 5;
                // Angle comes from the diagonal alone, with no ZRotation term.
                Text5.Winkel = Winkel;

                Text5.Fett = 1;
                double Laenge = 0;
                double x_pos;
                double y_pos;


                if (m.PositionsBezeichnung != "")
                {
                    Laenge = RechneFontLaenge(Text5.Text, Text5.Text.Length, Text5.Texthoehe, Text5.Breitenfaktor, "Arial", 700, 0);

                    // Starts from anchor 1 before the turn and moves left by the measured label
                    // width plus 0.4 text heights, in view coordinates.
                    x_pos = m.AnsichtX + (m.MaxX - m.MinX) * 0.50 - textelliptische_hoehe - Laenge - 0.4 * Text5.Texthoehe;
                    y_pos = y + (m.Y + (m.MaxY - m.Y) * 0.50 + textelliptische_breite);



                    // One turn with the same pivot and angle as the anchors keeps the marker
                    // beside the label. The point is already in view coordinates, so no offset is
                    // added.
                    clsVektor2D.DrehePunktXY(Winkel, m.AnsichtX + (m.MaxX - m.MinX) * 0.50 - textelliptische_hoehe, y + (m.Y + (m.MaxY - m.Y) * 0.50), ref x_pos, ref y_pos);

                    clsEleText Text25 = allDrawElements.AddText();
                    Text25.x0 = x_pos;
                    Text25.y0 = y_pos;
                    Text25.Texthoehe = Settings.Default.MattenTextSize;
                    Text25.Text = "*";
                    Text25.Freigestellt = false;
                    Text25.Stift = stift;
                    Text25.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);
                    Text25.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                    Text25.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                    Text25.Ausrichtung = 5;
                    Text25.Winkel = Winkel + m.ZRotation;

                    Text25.Fett = 1;
                    Text25.Folie = HILFSELEMENT_FOLIE;

                }
                // Added only when the wall's BauteilFaktor or the mat's Verlegefaktor is not 1, as
                // in the front view.
                if (m.Wand.BauteilFaktor != 1 || m.Verlegefaktor != 1) 
                {
                    //Doppelwert - Text
                    clsEleText Text3 = allDrawElements.AddText();
                    Text3.x0 = TextPosX4;
                    Text3.y0 = TextPosY4;
                    Text3.Texthoehe = Settings.Default.MattenFaktorenTextSize;
                    Text3.Text = m.Wand.BauteilFaktor + " x " + m.Verlegefaktor;
                    Text3.Freigestellt = true;
                    Text3.Stift = stift;
                    Text3.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);
                    Text3.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                    Text3.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                    Text3.Ausrichtung = 0;
                    Text3.Winkel = Winkel + m.ZRotation;
                    Text3.Folie = HILFSELEMENT_FOLIE;
                }
                

                if (m.Bezeichnung != null)
                {
                    //Bezeichnung - Text
                    clsEleText Text2 = allDrawElements.AddText();
                    Text2.x0 = TextPosX2;
                    Text2.y0 = TextPosY2;
                    Text2.Texthoehe = Settings.Default.MattenBezTextSize;
                    Text2.Text = m.Bezeichnung;
                    Text2.Freigestellt = true;
                    Text2.Stift = stift;
                    Text2.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);
                    Text2.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                    Text2.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                    Text2.Ausrichtung = 3;
                    // Designation and dimension texts take only the diagonal angle in this view.
                    Text2.Winkel = Winkel;
                    Text2.Fett = 0;
                }


                // Dimension text is always added, at anchor 3, with two decimals per value.
                clsEleText Text1 = allDrawElements.AddText();
                Text1.x0 = TextPosX3;
                Text1.y0 = TextPosY3;
                Text1.Texthoehe = Settings.Default.MattenBezTextSize;
                Text1.Text = m.Laenge.ToString("0.00") + " x " + m.Breite.ToString("0.00");
                Text1.Freigestellt = true;
                Text1.Stift = stift;
                Text1.StiftUmrandung = Convert.ToInt32(Settings.Default.StiftBG);
                Text1.StiftHintergrund = Convert.ToInt32(Settings.Default.StiftBG);
                Text1.LinienTyp = Convert.ToInt32(Settings.Default.LineTypeDurchgehend);
                Text1.Ausrichtung = 4;
                Text1.Winkel = Winkel;
                Text1.Fett = 0;


                // Sets the element range to span the whole model list after all elements of this
                // mat have been added.
                allDrawElements.StartElement = 0;
                allDrawElements.EndeElement = allDrawElements.EleModell.Count - 1;
            }
        }
    }
