/*
 * Draws the horizontal-section symbols of a wall into the shared `allDrawElements` collection:
 * wall slots, mat position marks for the front and back faces, connection-mat marks and
 * construction joints. Each method builds one line (`AddLinie`) or text (`AddText`) element at a
 * time, then sets its coordinates, pen, line type and alignment on the returned object. Pens, text
 * sizes and line types come from `Settings.Default`, so all symbols follow the user's settings.
 * Asterisks and factor texts go on `Form1.HILFSELEMENT_FOLIE`, so they sit on their own layer
 * apart from the main geometry. The methods share no state besides the drawing collection and can
 * be called in any order.
 */
using System.Windows.Forms;


using norreRio;
using alraNor;
using calveLio;
using valsaNo.Properties;




namespace valsaNo
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Draws a slot cut into the wall as three open lines: two sides at `ws.X` and `ws.X +
        /// ws.Breite`, and a floor joining them at depth `ws.Tiefe`. The wall's centre line is at
        /// `y`, so its faces lie at `y ± 0.5 * Dicke`. For example, y = 0, Dicke = 0.3 and Tiefe =
        /// 0.05 give an inner-side slot from 0.15 down to 0.10.
        /// </summary>
        private void DrawWandSchnlitzHorizontal(WandSchlitz ws, double y)
        {
            clsEleLinie o;
            clsEleLinie u;
            clsEleLinie s;
            
            // The inner side starts at the upper face (`y + half thickness`) and cuts downward.
            // The else branch mirrors this: it starts at the lower face and cuts upward by the
            // same depth.
            if(ws.Seite==WandSeite.Innen)
            {
                o = allDrawElements.AddLinie();
                o.x0 = ws.X;
                o.y0 = y + 0.5 * ws.Wand.Dicke;
                o.x1 = ws.X;
                o.y1 = y + 0.5 * ws.Wand.Dicke - ws.Tiefe;
                o.Stift = Settings.Default.StiftWand;
                o.LinienTyp = Settings.Default.LineTypeDurchgehend;

                u = allDrawElements.AddLinie();
                u.x0 = ws.X + ws.Breite;
                u.y0 = y + 0.5 * ws.Wand.Dicke;
                u.x1 = ws.X + ws.Breite;
                u.y1 = y + 0.5 * ws.Wand.Dicke - ws.Tiefe;
                u.Stift = Settings.Default.StiftWand;
                u.LinienTyp = Settings.Default.LineTypeDurchgehend;

                s = allDrawElements.AddLinie();
                // The floor reuses the x values already stored in `o` and `u`, so it must be built
                // after both side lines.
                s.x0 = o.x0;
                s.y0 = y + 0.5 * ws.Wand.Dicke - ws.Tiefe;
                s.x1 = u.x0;
                s.y1 = y + 0.5 * ws.Wand.Dicke - ws.Tiefe;
                s.Stift = Settings.Default.StiftWand;
                s.LinienTyp = Settings.Default.LineTypeDurchgehend;
            }
            else
            {
                o = allDrawElements.AddLinie();
                o.x0 = ws.X;
                o.y0 = y - 0.5 * ws.Wand.Dicke;
                o.x1 = ws.X;
                o.y1 = y - 0.5 * ws.Wand.Dicke + ws.Tiefe;
                o.Stift = Settings.Default.StiftWand;
                o.LinienTyp = Settings.Default.LineTypeDurchgehend;

                u = allDrawElements.AddLinie();
                u.x0 = ws.X + ws.Breite;
                u.y0 = y - 0.5 * ws.Wand.Dicke;
                u.x1 = ws.X + ws.Breite;
                u.y1 = y - 0.5 * ws.Wand.Dicke + ws.Tiefe;
                u.Stift = Settings.Default.StiftWand;
                u.LinienTyp = Settings.Default.LineTypeDurchgehend;

                s = allDrawElements.AddLinie();
                s.x0 = o.x0;
                s.y0 = y - 0.5 * ws.Wand.Dicke + ws.Tiefe;
                s.x1 = u.x0;
                s.y1 = y - 0.5 * ws.Wand.Dicke + ws.Tiefe;
                s.Stift = Settings.Default.StiftWand;
                s.LinienTyp = Settings.Default.LineTypeDurchgehend;
            }
        }

        /// <summary>
        /// Marks a mat on the front face: a short tick at the wall line, a leader running downward,
        /// and the position label at the leader's end, rotated 90 degrees. The description and,
        /// when needed, the factors are placed on either side of the leader.
        /// </summary>
        private void DrawMattenPositionVorneHS(Matte m, double y)
        {
            double overstand=0.02;
            double x=0;
            double Hoehe = 0;

            // With longitudinal bends, the mark sits halfway between `MinX` and `MinX` plus the
            // first bend's `Position`. Without bends, it sits at the middle of the mat, e.g. MinX
            // = 1, MaxX = 3 gives x = 2.
            if (m.LaengsBiegungen.Count > 0)
            {
                x = m.MinX + 0.5*m.LaengsBiegungen[0].Position;
            }
            else
            {
                x = m.MinX + 0.5 * (m.MaxX - m.MinX);
            }

            // One pen is chosen per mat and reused for every line and text below, so all parts of
            // the mark share a colour.
            int Stift = GetStiftMatten(m);

            // The leader starts 0.02 above `y` and runs down by `abg_wand_ueberstand_schnitt`; its
            // lower end `(x1, y1)` anchors all the texts.
            clsEleLinie n1 = allDrawElements.AddLinie();
            n1.x0 = x;
            n1.y0 = y + overstand;
            n1.x1 = x;
            n1.y1 = n1.y0 - abg_wand_ueberstand_schnitt;
            n1.Stift = Stift;
            n1.LinienTyp = Settings.Default.LineTypeDurchgehend;

            // A vertical tick 0.04 long, centred on the wall line `y`.
            clsEleLinie n2 = allDrawElements.AddLinie();
            n2.x0 = x;
            n2.y0 = y - overstand;
            n2.x1 = x;
            n2.y1 = y + overstand;
            n2.Stift = Stift;
            n2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            // A non-empty `PositionsBezeichnung` replaces the numeric position number as the
            // label.
            string Text = m.PositionsNummer.ToString();
            if (m.PositionsBezeichnung != "")
            {
                Text = m.PositionsBezeichnung;
            }

            clsEleText t1 = allDrawElements.AddText();
            t1.x0 = n1.x1;
            t1.y0 = n1.y1;
            t1.Texthoehe = Settings.Default.MattenTextSize;
            t1.Text = Text;
            t1.Freigestellt = true;
            t1.Winkel = 90;
            t1.Stift = Stift;
            t1.StiftUmrandung = Stift;
            t1.StiftHintergrund = Settings.Default.StiftBG;
            t1.LinienTyp = Settings.Default.LineTypeDurchgehend;
            t1.Ausrichtung = 5;
            t1.Fett = 1;

            // When a custom label is used, an asterisk is drawn further along the text direction.
            // Its distance is the value `RechneFontLaenge` returns for the label (called with
            // Arial, weight 700), plus 0.4 text heights, so the asterisk clears the end of the
            // label.
            if (m.PositionsBezeichnung != "")
            {
                Hoehe = RechneFontLaenge(t1.Text, t1.Text.Length, t1.Texthoehe, t1.Breitenfaktor, "Arial", 700, 0);

                clsEleText t4 = allDrawElements.AddText();
                t4.x0 = n1.x1;
                t4.y0 = n1.y1 - Hoehe - 0.4 * t1.Texthoehe;
                t4.Text = "*";
                t4.Ausrichtung = 5;
                t4.Texthoehe = Settings.Default.MattenTextSize;
                t4.Winkel = 90;
                t4.Freigestellt = false;
                t4.Stift = Stift;
                t4.StiftHintergrund = Settings.Default.StiftBG;
                t4.StiftUmrandung = Settings.Default.StiftBG;
                t4.Fett = 1;

                t4.Folie = Form1.HILFSELEMENT_FOLIE;
            }

            // The mat description is drawn at half the label size, shifted half a text size to the
            // left of the leader and 0.06 back toward the wall line.
            clsEleText t2 = allDrawElements.AddText();
            t2.x0 = n1.x1 - Settings.Default.MattenTextSize * 0.5;
            t2.y0 = n1.y1 + 0.06;
            t2.Texthoehe = Settings.Default.MattenTextSize *0.5;
            t2.Text = m.Bezeichnung;
            t2.Winkel = 90;
            t2.Stift = Stift;
            t2.StiftUmrandung = Stift;
            t2.StiftHintergrund = Settings.Default.StiftBG;
            t2.LinienTyp = Settings.Default.LineTypeDurchgehend;
            t2.Ausrichtung = 3;


            // Factors are shown only when `BauteilFaktor` or `Verlegefaktor` is not 1, as text
            // such as "2 x 1". The text sits half a text size to the right of the leader,
            // mirroring the description.
            if (m.Wand.BauteilFaktor != 1 || m.Verlegefaktor != 1)
            {
                clsEleText t3 = allDrawElements.AddText();
                t3.x0 = n1.x1 + Settings.Default.MattenTextSize * 0.5;
                t3.y0 = n1.y1 + 0.06;
                t3.Texthoehe = Settings.Default.MattenFaktorenTextSize;
                t3.Text = m.Wand.BauteilFaktor.ToString() + " x " + m.Verlegefaktor.ToString();
                t3.Winkel = 90;
                t3.Stift = Stift;
                t3.StiftUmrandung = Stift;
                t3.StiftHintergrund = Settings.Default.StiftBG;
                t3.LinienTyp = Settings.Default.LineTypeDurchgehend;
                t3.Ausrichtung = 3;

                t3.Folie = Form1.HILFSELEMENT_FOLIE;
            }

        }

        /// <summary>
        /// Draws the back-face counterpart of `DrawMattenPositionVorneHS`. The leader runs upward
        /// from 0.02 below `y`, the tick is diagonal, and the text alignment codes 3 and 5 are
        /// swapped so the texts read away from the wall on this side.
        /// </summary>
        private void DrawMattenPositionHintenHS(Matte m, double y)
        {
            double overstand = 0.02;
            double x = 0;
            double Hoehe = 0;

            // A factor of 0.6 is used here instead of the front face's 0.5. Without bends, `MaxX -
            // 0.6 * width` equals `MinX + 0.4 * width`; for MinX = 1, MaxX = 3 that gives x = 1.8,
            // so the front and back marks of the same mat do not overlap.
            if (m.LaengsBiegungen.Count > 0)
            {
                x = m.MinX + 0.6 * m.LaengsBiegungen[0].Position;
            }
            else
            {
                x = m.MaxX - 0.6 * (m.MaxX - m.MinX);
            }

            int Stift = GetStiftMatten(m);

            clsEleLinie n1 = allDrawElements.AddLinie();
            n1.x0 = x;
            n1.y0 = y - overstand;
            n1.x1 = x;
            n1.y1 = n1.y0 + abg_wand_ueberstand_schnitt;
            n1.Stift = Stift;
            n1.LinienTyp = Settings.Default.LineTypeDurchgehend;

            // A diagonal tick from `(x - 0.02, y - 0.02)` to `(x + 0.02, y + 0.02)`, unlike the
            // vertical tick on the front face.
            clsEleLinie n2 = allDrawElements.AddLinie();
            n2.x0 = x - overstand;
            n2.y0 = y - overstand;
            n2.x1 = x + overstand;
            n2.y1 = y + overstand;
            n2.Stift = Stift;
            n2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            string Text = m.PositionsNummer.ToString();
            if (m.PositionsBezeichnung != "")
            {
                Text = m.PositionsBezeichnung;
            }

            clsEleText t1 = allDrawElements.AddText();
            t1.x0 = n1.x1;
            t1.y0 = n1.y1;
            t1.Texthoehe = Settings.Default.MattenTextSize;
            t1.Text = Text;
            t1.Freigestellt = true;
            t1.Winkel = 90;
            t1.Stift = Stift;
            t1.StiftUmrandung = Stift;
            t1.StiftHintergrund = Settings.Default.StiftBG;
            t1.LinienTyp = Settings.Default.LineTypeDurchgehend;
            t1.Ausrichtung = 3;
            t1.Fett = 1;

            // The asterisk is placed upward (`+ Hoehe`), because the leader and label extend
            // upward on this face.
            if (m.PositionsBezeichnung != "")
            {
                Hoehe = RechneFontLaenge(t1.Text, t1.Text.Length, t1.Texthoehe, t1.Breitenfaktor, "Arial", 700, 0);

                clsEleText t4 = allDrawElements.AddText();
                t4.x0 = n1.x1;
                t4.y0 = n1.y1 + Hoehe + 0.4 * t1.Texthoehe;
                t4.Text = "*";
                t4.Ausrichtung = 3;
                t4.Texthoehe = Settings.Default.MattenTextSize;
                t4.Winkel = 90;
                t4.Freigestellt = false;
                t4.Stift = Stift;
                t4.StiftHintergrund = Settings.Default.StiftBG;
                t4.StiftUmrandung = Settings.Default.StiftBG;
                t4.Fett = 1;

                t4.Folie = Form1.HILFSELEMENT_FOLIE;
            }

            // The description is offset 0.06 downward, back toward the wall, with alignment 5 to
            // match the upward label.
            clsEleText t2 = allDrawElements.AddText();
            t2.x0 = n1.x1 - Settings.Default.MattenTextSize * 0.5;
            t2.y0 = n1.y1 - 0.06;
            t2.Texthoehe = Settings.Default.MattenTextSize * 0.5;
            t2.Text = m.Bezeichnung;
            t2.Winkel = 90;
            t2.Stift = Stift;
            t2.StiftUmrandung = Stift;
            t2.StiftHintergrund = Settings.Default.StiftBG;
            t2.LinienTyp = Settings.Default.LineTypeDurchgehend;
            t2.Ausrichtung = 5;


            if (m.Wand.BauteilFaktor != 1 || m.Verlegefaktor != 1)
            {
                clsEleText t3 = allDrawElements.AddText();
                t3.x0 = n1.x1 + Settings.Default.MattenTextSize * 0.5;
                t3.y0 = n1.y1 - 0.06;
                t3.Texthoehe = Settings.Default.MattenFaktorenTextSize;
                t3.Text = m.Wand.BauteilFaktor.ToString() + " x " + m.Verlegefaktor.ToString();
                t3.Winkel = 90;
                t3.Stift = Stift;
                t3.StiftUmrandung = Stift;
                t3.StiftHintergrund = Settings.Default.StiftBG;
                t3.LinienTyp = Settings.Default.LineTypeDurchgehend;
                t3.Ausrichtung = 5;

                t3.Folie = Form1.HILFSELEMENT_FOLIE;
            }
        }

        /// <summary>
        /// Draws the mark for a connection mat whose bent leg projects out of the section. The
        /// leader starts a third of the way along the first transverse leg and runs 0.6 away from
        /// the mat. The whole mark is then rotated about the mat origin `(m.X, y - m.Z)` by
        /// `m.YRotation`, so it follows the mat's orientation in the drawing.
        /// </summary>
        private void DrawAnschlussPositionHS(Matte m, double y)
        {
            double overstand = 0.6;

            double[] schenkel = m.GetSchenkelLaengenInQuerRichtung();
            // Example: a first leg of 0.9 puts the leader foot 0.3 from `m.X`.
            double x = schenkel[0] / 3;

            // `p1` is the pivot for all rotations, `p2` the leader foot and `p3` the leader end.
            // All three are first computed unrotated.
            DPoint p1 = new DPoint(m.X, y - m.Z);
            DPoint p2 = new DPoint(m.X + x, y - m.Z);
            DPoint p3 = new DPoint();
            p3.x0 = m.X + x;
            p3.y0 = y - m.Z - overstand;

            // A mat flipped by 180 degrees about X has its leg on the other side, so the leader
            // points in +y instead of -y.
            if (m.XRotation == 180)
            {
                p3.y0 = y - m.Z + overstand;
            }

            // Only `p2` and `p3` are rotated; `p1` stays fixed as the centre.
            clsVektor2D.DrehePunktXY(m.YRotation, p1.x0, p1.y0, ref p2.x0, ref p2.y0);
            clsVektor2D.DrehePunktXY(m.YRotation, p1.x0, p1.y0, ref p3.x0, ref p3.y0);

            DPoint t1 = new DPoint();
            DPoint t2 = new DPoint();
            DPoint t3 = new DPoint();

            // The leader's direction is turned into a text angle. Angles in (90, 270] would
            // produce upside-down text, so they are turned by 180 degrees and the two alignment
            // codes are swapped to keep the texts anchored at the same ends.
            double winkel = clsVektor2D.Punkt2Winkel(p2.x0, p2.y0, p3.x0, p3.y0);
            int ausrichtung = 0;
            int ausrichtung2 = 0;

            if (winkel > 90 && winkel <= 270)
            {
                winkel = winkel + 180;

                t1.x0 = m.X + x + Settings.Default.MattenTextSize * 0.5;
                t2.x0 = m.X + x - Settings.Default.MattenTextSize * 0.5;

                ausrichtung = 3;
                ausrichtung2 = 5;
            }
            else
            {
                t1.x0 = m.X + x + Settings.Default.MattenTextSize * 0.5;
                t2.x0 = m.X + x - Settings.Default.MattenTextSize * 0.5;

                ausrichtung = 5;
                ausrichtung2 = 3;
            }

            // The secondary texts are placed 0.12 back from the leader end toward the mat. `t1`
            // sits half a text size to one side of the leader and `t2` to the other; both are
            // rotated like the leader.
            if (m.XRotation == 180)
            {
                t1.y0 = y - m.Z + overstand - 0.12;
                t2.y0 = y - m.Z + overstand - 0.12;
            }
            else
            {
                t1.y0 = y - m.Z - overstand + 0.12;
                t2.y0 = y - m.Z - overstand + 0.12;
            }

            clsVektor2D.DrehePunktXY(m.YRotation, p1.x0, p1.y0, ref t1.x0, ref t1.y0);
            clsVektor2D.DrehePunktXY(m.YRotation, p1.x0, p1.y0, ref t2.x0, ref t2.y0);

            // The leader line from the rotated foot `p2` to the rotated end `p3`.
            clsEleLinie l1 = allDrawElements.AddLinie();
            l1.Stift = Settings.Default.StiftLagermatte;
            l1.x0 = p2.x0;
            l1.y0 = p2.y0;
            l1.x1 = p3.x0;
            l1.y1 = p3.y0;
            l1.LinienTyp = Settings.Default.LineTypeDurchgehend;

            string Text = m.PositionsNummer.ToString();
            if (m.PositionsBezeichnung != "")
            {
                Text = m.PositionsBezeichnung;
            }

            clsEleText t1_1 = allDrawElements.AddText();
            t1_1.x0 = p3.x0;
            t1_1.y0 = p3.y0;
            t1_1.Texthoehe = Settings.Default.MattenTextSize;
            t1_1.Text = Text;
            t1_1.Freigestellt = true;
            t1_1.Winkel = winkel;
            t1_1.Stift = Settings.Default.StiftLagermatte;
            t1_1.StiftUmrandung = Settings.Default.StiftLagermatte;
            t1_1.StiftHintergrund = Settings.Default.StiftBG;
            t1_1.LinienTyp = Settings.Default.LineTypeDurchgehend;
            t1_1.Ausrichtung = ausrichtung2;
            t1_1.Fett = 1;

            // For a custom label, the asterisk point is computed unrotated beyond the label end.
            // Its distance is the value returned by `RechneFontLaenge` plus 0.4 text heights, in
            // the leader's direction. The point is then rotated about `p1` like the other points.
            if (m.PositionsBezeichnung != "")
            {
                double Hoehe = RechneFontLaenge(t1_1.Text, t1_1.Text.Length, t1_1.Texthoehe, t1_1.Breitenfaktor, "Arial", 700, 0);

                if (winkel > 90 && winkel <= 270)
                {
                    winkel = winkel + 180;
                    t3.x0 = m.X + x;
                }
                else
                {
                    t3.x0 = m.X + x;
                }

                if (m.XRotation == 180)
                {
                    t3.y0 = y - m.Z + overstand + Hoehe + 0.4 * t1_1.Texthoehe;
                }
                else
                {
                    t3.y0 = y - m.Z - overstand - Hoehe - 0.4 * t1_1.Texthoehe;
                }

                clsVektor2D.DrehePunktXY(m.YRotation, p1.x0, p1.y0, ref t3.x0, ref t3.y0);

                clsEleText t1_2 = allDrawElements.AddText();
                t1_2.x0 = t3.x0;
                t1_2.y0 = t3.y0;
                t1_2.Texthoehe = Settings.Default.MattenTextSize;
                t1_2.Text = "*";
                t1_2.Freigestellt = false;
                t1_2.Winkel = winkel;
                t1_2.Stift = Settings.Default.StiftLagermatte;
                t1_2.StiftUmrandung = Settings.Default.StiftBG;
                t1_2.StiftHintergrund = Settings.Default.StiftBG;
                t1_2.LinienTyp = Settings.Default.LineTypeDurchgehend;
                t1_2.Ausrichtung = ausrichtung2;
                t1_2.Fett = 1;

                t1_2.Folie = Form1.HILFSELEMENT_FOLIE;

            }

            // The description goes on the `t1` side of the leader at half text size, using the
            // same angle as the label.
            clsEleText t2_1 = allDrawElements.AddText();
            t2_1.x0 = t1.x0;
            t2_1.y0 = t1.y0;
            t2_1.Texthoehe = Settings.Default.MattenTextSize * 0.5;
            t2_1.Text = m.Bezeichnung;
            t2_1.Winkel = winkel;
            t2_1.Stift = Settings.Default.StiftLagermatte;
            t2_1.StiftUmrandung = Settings.Default.StiftLagermatte;
            t2_1.StiftHintergrund = Settings.Default.StiftBG;
            t2_1.LinienTyp = Settings.Default.LineTypeDurchgehend;
            t2_1.Ausrichtung = ausrichtung;


            // As in the other marks, factors appear only when either factor differs from 1. Here
            // they go on the `t2` side, opposite the description, on the helper layer.
            if (m.Wand.BauteilFaktor != 1 || m.Verlegefaktor != 1)
            {
                clsEleText t3_1 = allDrawElements.AddText();
                t3_1.x0 = t2.x0;
                t3_1.y0 = t2.y0;
                t3_1.Texthoehe = Settings.Default.MattenFaktorenTextSize;
                t3_1.Text = m.Wand.BauteilFaktor.ToString() + " x " + m.Verlegefaktor.ToString();
                t3_1.Winkel = winkel;
                t3_1.Stift = Settings.Default.StiftLagermatte;
                t3_1.StiftUmrandung = Settings.Default.StiftLagermatte;
                t3_1.StiftHintergrund = Settings.Default.StiftBG;
                t3_1.LinienTyp = Settings.Default.LineTypeDurchgehend;
                t3_1.Ausrichtung = ausrichtung;

                t3_1.Folie = Form1.HILFSELEMENT_FOLIE;
            }

        }


        /// <summary>
        /// Draws a construction-joint symbol across a connecting wall at height `y`. It is a
        /// straight line with a single zigzag in the middle fifth, from `aw.Lage` across the wall
        /// thickness `d`. For d = 0.24 the points are x + 0, 0.096, 0.108 (y + 0.06), 0.132 (y −
        /// 0.06), 0.144 and 0.24.
        /// </summary>
        private void DrawArbeitsFuge(AbgehendeWand aw, double y)
        {
            double d = aw.Dicke;
            double x = aw.Lage;

            // Each segment starts exactly where the previous one ends, so the five lines form one
            // continuous polyline.
            clsEleLinie l1 = allDrawElements.AddLinie();
            l1.x0 = x;
            l1.y0 = y;
            l1.x1 = x + 0.4 * d;
            l1.y1 = y;
            l1.Stift = Settings.Default.StiftWandSchnitt;
            l1.LinienTyp = Settings.Default.LineTypeDurchgehend;

            // The rise to +0.25 d and the following drop to −0.25 d form the zigzag, centred on
            // the middle of the wall thickness.
            clsEleLinie l2 = allDrawElements.AddLinie();
            l2.x0 = x + 0.4 * d;
            l2.y0 = y;
            l2.x1 = x + 0.45 * d;
            l2.y1 = y + 0.25 * d;
            l2.Stift = Settings.Default.StiftWandSchnitt;
            l2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            clsEleLinie l3 = allDrawElements.AddLinie();
            l3.x0 = x + 0.45 * d;
            l3.y0 = y + 0.25 * d;
            l3.x1 = x + 0.55 * d;
            l3.y1 = y - 0.25 * d;
            l3.Stift = Settings.Default.StiftWandSchnitt;
            l3.LinienTyp = Settings.Default.LineTypeDurchgehend;

            clsEleLinie l4 = allDrawElements.AddLinie();
            l4.x0 = x + 0.55 * d;
            l4.y0 = y - 0.25 * d;
            l4.x1 = x + 0.6 * d;
            l4.y1 = y;
            l4.Stift = Settings.Default.StiftWandSchnitt;
            l4.LinienTyp = Settings.Default.LineTypeDurchgehend;


            // The final straight part returns to the wall line and ends at the opposite face, `x +
            // d`.
            clsEleLinie l5 = allDrawElements.AddLinie();
            l5.x0 = x + 0.6 * d;
            l5.y0 = y;
            l5.x1 = x + d;
            l5.y1 = y;
            l5.Stift = Settings.Default.StiftWandSchnitt;
            l5.LinienTyp = Settings.Default.LineTypeDurchgehend;
            
        }

    }
}
