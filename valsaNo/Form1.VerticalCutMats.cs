
/*
 * Adds drawing elements for a vertical wall section and a wall elevation to the shared
 * allDrawElements list: mat position markers on the front or back face, a bend line, a
 * construction-joint zigzag and dimension lines. DrawBemassungAnsicht picks a side for each
 * opening, slit and wall dimension and grows a per-side offset by DimensionStyle.DIMDLI so that
 * the dimension lines stack outward. DrawWandBemassungUnten and DrawWandBemassungRechts build
 * MassLinie objects and pass them to DrawMassLinie. DrawMassLinie records each MassLinie in
 * massLinien and draws its lines, ticks and text on layer 1000. DrawBiegePositionVertical also
 * reads projectStatus.CurrentMattenBiegung.
 */
using isbBemassung;
using norreRio;
using calveLio;
using valsaNo.Properties;

using alraNor;
using System.Collections.Generic;

namespace valsaNo
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws a mat's position marker for the front face at section position x: a horizontal
        /// leader, a diagonal tick, a bold position label, the mat designation, and optionally a
        /// "*" and a factor text. The leader runs leftward from x, so every label is placed to the
        /// left of the wall.
        /// </summary>
        private void DrawMattenPositionVorneVS(Matte m, double x)
        {
            // Half-size of the tick and the overshoot of the leader past x, in drawing units:
            // 20/1000 = 0.02.
            double abg = 20 / 1000.0;
            double[] groessenVerhaeltnis;
            // A mat with a nonzero XRotation uses its leg lengths in the cross direction,
            // otherwise in the longitudinal direction. Only element [0] is read below, so the
            // array must hold at least one value.
            if(m.XRotation != 0)
            {
                groessenVerhaeltnis = m.GetSchenkelLaengenInQuerRichtung();
            }
            else
            {
                groessenVerhaeltnis = m.GetSchenkelLaengenInLaengsRichtung();
            }
            int stift = GetStiftMatten(m);
            // Overflow Check
            double wandHoehe = m.Wand.Hoehe;
            double mattenPosY = m.Y;
            // The marker height is half of the smaller of the first leg length and the wall height
            // left above the mat, measured up from m.Y, so the marker stays inside the wall.
            // Example: Hoehe 3.0, Y 0.5, leg 4.0 gives min(2.5, 4.0) = 2.5, then 1.25, so the
            // marker is at 1.75. With a leg of 1.0 the marker is at 1.0.
            double bisKante = wandHoehe - mattenPosY;
            if(groessenVerhaeltnis[0] < bisKante) bisKante = groessenVerhaeltnis[0];
            bisKante *= 0.5;
            bisKante += mattenPosY;

            // The leader starts 0.02 right of x and ends abg_wand_ueberstand_schnitt left of it.
            // Its end point (x1, y1) is the anchor for every text that follows.
            clsEleLinie linie = allDrawElements.AddLinie();
            linie.x0 = x + abg;
            linie.y0 = bisKante;
            linie.x1 = x - abg_wand_ueberstand_schnitt;
            linie.y1 = bisKante;
            linie.Stift = stift;
            linie.LinienTyp = Settings.Default.LineTypeDurchgehend;
            // A 45-degree tick 0.04 wide, centred on (x, bisKante), marks where the mat lies in
            // the section.
            clsEleLinie linie2 = allDrawElements.AddLinie();
            linie2.x0 = x - abg;
            linie2.y0 = bisKante - abg;
            linie2.x1 = x + abg;
            linie2.y1 = bisKante + abg;
            linie2.Stift = stift;
            linie2.LinienTyp = Settings.Default.LineTypeDurchgehend;
            // A non-empty PositionsBezeichnung replaces the numeric PositionsNummer as the label.
            string posNumBez = m.PositionsNummer.ToString();
            if(m.PositionsBezeichnung != "")
            {
                posNumBez = m.PositionsBezeichnung;
            }
            clsEleText posText = allDrawElements.AddText();
            posText.x0 = linie.x1;
            posText.y0 = linie.y1;
            posText.Texthoehe = Settings.Default.MattenTextSize;
            posText.Text = posNumBez;
            posText.Freigestellt = true;
            posText.Stift = stift;
            posText.StiftUmrandung = stift;
            posText.StiftHintergrund = Settings.Default.StiftBG;
            posText.LinienTyp = Settings.Default.LineTypeDurchgehend;
            // Alignment code 5 on the leader end. The back-side variant uses 3 with the leader
            // mirrored.
            posText.Ausrichtung = 5;
            posText.Fett = 1;
            // When a designation replaces the number, a "*" is added beyond the label's far end.
            // The label width is measured for bold Arial (weight 700, matching Fett = 1), and a
            // gap of 0.4 text heights is left. Example: width 0.5 with text height 0.25 puts the
            // star 0.6 left of the leader end.
            if(m.PositionsBezeichnung != "")
            {
                // Text FontMetrics
                double hLaenge = RechneFontLaenge(posText.Text, posText.Text.Length, posText.Texthoehe, posText.Breitenfaktor, "Arial", 700, 0);

                clsEleText posTextHelp = allDrawElements.AddText();
                posTextHelp.x0 = linie.x1 - hLaenge - 0.4 * posText.Texthoehe;
                posTextHelp.y0 = linie.y1;
                posTextHelp.Texthoehe = Settings.Default.MattenTextSize;
                posTextHelp.Text = "*";
                posTextHelp.Freigestellt = false;
                posTextHelp.Stift = stift;
                posTextHelp.StiftUmrandung = Settings.Default.StiftBG;
                posTextHelp.StiftHintergrund = Settings.Default.StiftBG;
                posTextHelp.LinienTyp = Settings.Default.LineTypeDurchgehend;
                posTextHelp.Ausrichtung = 5;
                posTextHelp.Fett = 1;
                // The star and the factor text go on the helper layer rather than the main layer.
                posTextHelp.Folie = HILFSELEMENT_FOLIE;
            }

            // The mat designation is drawn at half the label height, 0.08 right of the leader end
            // and 0.2 text heights above the leader. Alignment 0 makes it extend from that point.
            clsEleText mText = allDrawElements.AddText();
            mText.x0 = linie.x1 + 0.08;
            mText.y0 = linie.y1 + Settings.Default.MattenTextSize * 0.2;
            mText.Texthoehe = Settings.Default.MattenTextSize * 0.5;
            mText.Text = m.Bezeichnung;
            mText.Winkel = 0.0;
            mText.Stift = stift;
            mText.StiftUmrandung = stift;
            mText.StiftHintergrund = Settings.Default.StiftBG;
            mText.LinienTyp = Settings.Default.LineTypeDurchgehend;
            mText.Ausrichtung = 0;

            // A factor text appears only when either the wall's BauteilFaktor or the mat's
            // Verlegefaktor differs from 1. For example, 2 and 1 print "2 x 1" just below the
            // leader.
            if(m.Wand.BauteilFaktor != 1 || m.Verlegefaktor != 1)
            {
                clsEleText mTextFaktoren = allDrawElements.AddText();
                mTextFaktoren.x0 = linie.x1 + 0.08;
                mTextFaktoren.y0 = linie.y1 - Settings.Default.MattenTextSize * 0.2;
                mTextFaktoren.Texthoehe = Settings.Default.MattenFaktorenTextSize;
                mTextFaktoren.Text = m.Wand.BauteilFaktor + " x " + m.Verlegefaktor;
                mTextFaktoren.Winkel = 0.0;
                mTextFaktoren.Stift = stift;
                mTextFaktoren.StiftUmrandung = stift;
                mTextFaktoren.StiftHintergrund = Settings.Default.StiftBG;
                mTextFaktoren.LinienTyp = Settings.Default.LineTypeDurchgehend;
                mTextFaktoren.Ausrichtung = 6;
                mTextFaktoren.Folie = HILFSELEMENT_FOLIE;
            }
        }
        /// <summary>
        /// Back-face counterpart of DrawMattenPositionVorneVS, with the same height rule and tick.
        /// The leader, star and texts are mirrored so that they extend to the right of x.
        /// </summary>
        private void DrawMattenPositionHintenVS(Matte m, double x)
        {
            double abg = 20 / 1000.0;

            double[] groessenVerhaeltnis;
            if(m.XRotation != 0)
            {
                groessenVerhaeltnis = m.GetSchenkelLaengenInQuerRichtung();
            }
            else
            {
                groessenVerhaeltnis = m.GetSchenkelLaengenInLaengsRichtung();
            }
            int stift = GetStiftMatten(m);
            // Overflow Check
            double wandHoehe = m.Wand.Hoehe;
            double mattenPosY = m.Y;
            double bisKante = wandHoehe - mattenPosY;
            if(groessenVerhaeltnis[0] < bisKante) bisKante = groessenVerhaeltnis[0];
            bisKante *= 0.5;
            bisKante += mattenPosY;

            // The leader starts 0.02 left of x and ends abg_wand_ueberstand_schnitt to the right
            // of it, opposite to the front-side marker.
            clsEleLinie linie = allDrawElements.AddLinie();
            linie.x0 = x - abg;
            linie.y0 = bisKante;
            linie.x1 = x + abg_wand_ueberstand_schnitt;
            linie.y1 = bisKante;
            linie.Stift = stift;
            linie.LinienTyp = Settings.Default.LineTypeDurchgehend;
            clsEleLinie linie2 = allDrawElements.AddLinie();
            linie2.x0 = x - abg;
            linie2.y0 = bisKante - abg;
            linie2.x1 = x + abg;
            linie2.y1 = bisKante + abg;
            linie2.Stift = stift;
            linie2.LinienTyp = Settings.Default.LineTypeDurchgehend;
            string posNumBez = m.PositionsNummer.ToString();
            if(m.PositionsBezeichnung != "")
            {
                posNumBez = m.PositionsBezeichnung;
            }
            clsEleText posText = allDrawElements.AddText();
            posText.x0 = linie.x1;
            posText.y0 = linie.y1;
            posText.Texthoehe = Settings.Default.MattenTextSize;
            posText.Text = posNumBez;
            posText.Freigestellt = true;
            posText.Stift = stift;
            posText.StiftUmrandung = stift;
            posText.StiftHintergrund = Settings.Default.StiftBG;
            posText.LinienTyp = Settings.Default.LineTypeDurchgehend;
            // Alignment 3 is the mirror of the front-side 5, so the label sits on the right-hand
            // side of the leader end.
            posText.Ausrichtung = 3;
            posText.Fett = 1;
            if(m.PositionsBezeichnung != "")
            {
                // Text FontMetrics
                double hLaenge = RechneFontLaenge(posText.Text, posText.Text.Length, posText.Texthoehe, posText.Breitenfaktor, "Arial", 700, 0);

                clsEleText posTextHelp = allDrawElements.AddText();
                // The star is placed to the right of the label: leader end plus the measured label
                // width plus 0.4 text heights.
                posTextHelp.x0 = linie.x1 + hLaenge + 0.4 * posText.Texthoehe;
                posTextHelp.y0 = linie.y1;
                posTextHelp.Texthoehe = Settings.Default.MattenTextSize;
                posTextHelp.Text = "*";
                posTextHelp.Freigestellt = false;
                posTextHelp.Stift = stift;
                posTextHelp.StiftUmrandung = Settings.Default.StiftBG;
                posTextHelp.StiftHintergrund = Settings.Default.StiftBG;
                posTextHelp.LinienTyp = Settings.Default.LineTypeDurchgehend;
                posTextHelp.Ausrichtung = 3;
                posTextHelp.Fett = 1;
                posTextHelp.Folie = HILFSELEMENT_FOLIE;
            }

            clsEleText mText = allDrawElements.AddText();
            // The designation and factor texts sit 0.08 left of the leader end. Alignments 2 and 8
            // here replace 0 and 6 on the front side.
            mText.x0 = linie.x1 - 0.08;
            mText.y0 = linie.y1 + Settings.Default.MattenTextSize * 0.2;
            mText.Texthoehe = Settings.Default.MattenTextSize * 0.5;
            mText.Text = m.Bezeichnung;
            mText.Winkel = 0.0;
            mText.Stift = stift;
            mText.StiftUmrandung = stift;
            mText.StiftHintergrund = Settings.Default.StiftBG;
            mText.LinienTyp = Settings.Default.LineTypeDurchgehend;
            mText.Ausrichtung = 2;

            if(m.Wand.BauteilFaktor != 1 || m.Verlegefaktor != 1)
            {
                clsEleText mTextFaktoren = allDrawElements.AddText();
                mTextFaktoren.x0 = linie.x1 - 0.08;
                mTextFaktoren.y0 = linie.y1 - Settings.Default.MattenTextSize * 0.2;
                mTextFaktoren.Texthoehe = Settings.Default.MattenFaktorenTextSize;
                mTextFaktoren.Text = m.Wand.BauteilFaktor + " x " + m.Verlegefaktor;
                mTextFaktoren.Winkel = 0.0;
                mTextFaktoren.Stift = stift;
                mTextFaktoren.StiftUmrandung = stift;
                mTextFaktoren.StiftHintergrund = Settings.Default.StiftBG;
                mTextFaktoren.LinienTyp = Settings.Default.LineTypeDurchgehend;
                mTextFaktoren.Ausrichtung = 8;
                mTextFaktoren.Folie = HILFSELEMENT_FOLIE;
            }
        }
        /// <summary>
        /// Draws a dashed bend line for mBieg across the wall section, rotated to follow an earlier
        /// bend. Nothing is drawn unless the mat has more than one cross bend.
        /// </summary>
        private void DrawBiegePositionVertical(Matte matte, double x, double wkl, double xD, double yD, MattenBiegung mBieg)
        {
            // Biegungslisten
            double[] biegePositionen = new double[matte.QuerBiegungen.Count];
            int count = 0;
            foreach(MattenBiegung mb in matte.QuerBiegungen)
            {
                biegePositionen[count] = mb.Position;
                count++;
            }
            // The reference bend is chosen relative to projectStatus.CurrentMattenBiegung, not to
            // mBieg. Every cross-bend position except the current one is a candidate.
            if(biegePositionen.Length > 1)
            {
                List<double> posDouble = new List<double>();
                foreach(MattenBiegung mb in matte.QuerBiegungen)
                {
                    if(mb.Position != projectStatus.CurrentMattenBiegung.Position)
                    {
                        posDouble.Add(mb.Position);
                    }
                }
                double refPos = 0;
                // refPos ends up as the last candidate, in list order, lying below the current
                // bend, or 0 if none does. With positions 0.3, 0.8 and 1.5 and a current bend at
                // 1.5, refPos becomes 0.8 (assuming ascending order).
                foreach(double pos in posDouble)
                {
                    if(projectStatus.CurrentMattenBiegung.Position > pos)
                    {
                        refPos = pos;
                    }
                }
                MattenBiegung refB = matte.GetQuerBiegungOnPosition(refPos);
                double refWinkel = refB.BiegeWinkel;
                double fp2X1 = 0, fp2Y1 = 0;
                // fp2 starts at the origin and is rotated by the reference bend's angle, with (x,
                // refPos) passed as the fixed coordinates. The result is the pivot for the line
                // rotation below.
                calveLio.clsVektor2D.DrehePunktXY(refWinkel, x, refPos, ref fp2X1, ref fp2Y1);

                // The 0.02-radius circle marks the bend at (x, mBieg.Position) and is not rotated,
                // unlike the line.
                clsEleKreis krxd = allDrawElements.AddKreis();
                krxd.x0 = x;
                krxd.y0 = mBieg.Position;
                krxd.Radius = 20 / 1000.0;
                krxd.Stift = Settings.Default.StiftBiegePosition;
                krxd.LinienTyp = Settings.Default.LineTypeDurchgehend;

                // The dashed line spans the wall thickness plus 0.2 on both sides at the bend
                // height. Both of its end points are then rotated by wkl about fp2.
                clsEleLinie linie = allDrawElements.AddLinie();
                linie.x0 = x - 0.2;
                linie.y0 = mBieg.Position;
                linie.x1 = x + matte.Wand.Dicke + 0.2;
                linie.y1 = mBieg.Position;
                linie.Stift = Settings.Default.StiftBiegePosition;
                linie.LinienTyp = Settings.Default.LineTypeGestrichelt;
                clsVektor2D.DrehePunktXY(wkl, fp2X1, fp2Y1, ref linie.x0, ref linie.y0);
                clsVektor2D.DrehePunktXY(wkl, fp2X1, fp2Y1, ref linie.x1, ref linie.y1);

            }
        }
        /// <summary>
        /// Draws a construction-joint symbol across the wall thickness, centred on x at height y,
        /// as five connected segments. They form flat ends with a zigzag of ±0.25 thickness in the
        /// middle fifth.
        /// </summary>
        private void DrawArbeitsFugeVSchnitt(Wand w, double x, double y)
        {
            double dicke = w.Dicke;

            // The segments run in sequence from x - 0.5d. Example: d = 0.3 gives the points
            // x-0.15, x-0.03, x-0.015 (at y+0.075), x+0.015 (at y-0.075), x+0.03 and x+0.15.
            clsEleLinie line = allDrawElements.AddLinie();
            line.x0 = x - 0.5 * w.Dicke;
            line.y0 = y;
            line.x1 = x - 0.5 * w.Dicke + 0.4 * dicke;
            line.y1 = y;
            line.Stift = Settings.Default.StiftWandSchnitt;
            line.LinienTyp = Settings.Default.LineTypeDurchgehend;

            clsEleLinie line2 = allDrawElements.AddLinie();
            line2.x0 = x - 0.5 * w.Dicke + 0.4 * dicke;
            line2.y0 = y;
            line2.x1 = x - 0.5 * w.Dicke + 0.45 * dicke;
            line2.y1 = y + 0.25 * dicke;
            line2.Stift = Settings.Default.StiftWandSchnitt;
            line2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            clsEleLinie line3 = allDrawElements.AddLinie();
            line3.x0 = x - 0.5 * w.Dicke + 0.45 * dicke;
            line3.y0 = y + 0.25 * dicke;
            line3.x1 = x - 0.5 * w.Dicke + 0.55 * dicke;
            line3.y1 = y - 0.25 * dicke;
            line3.Stift = Settings.Default.StiftWandSchnitt;
            line3.LinienTyp = Settings.Default.LineTypeDurchgehend;

            clsEleLinie line4 = allDrawElements.AddLinie();
            line4.x0 = x - 0.5 * w.Dicke + 0.55 * dicke;
            line4.y0 = y - 0.25 * dicke;
            line4.x1 = x - 0.5 * w.Dicke + 0.6 * dicke;
            line4.y1 = y;
            line4.Stift = Settings.Default.StiftWandSchnitt;
            line4.LinienTyp = Settings.Default.LineTypeDurchgehend;

            clsEleLinie line5 = allDrawElements.AddLinie();
            line5.x0 = x - 0.5 * w.Dicke + 0.6 * dicke;
            line5.y0 = y;
            line5.x1 = x - 0.5 * w.Dicke + dicke;
            line5.y1 = y;
            line5.Stift = Settings.Default.StiftWandSchnitt;
            line5.LinienTyp = Settings.Default.LineTypeDurchgehend;
        }

        /// <summary>
        /// Draws one dimension: two extension lines, the dimension line, two ticks and the value
        /// text. The MassLinie is first added to massLinien. Every element is flagged IstBemassung
        /// and placed on layer 1000.
        /// </summary>
        private void DrawMassLinie(MassLinie ml)
        {
            massLinien.Add(ml);

            // The extension lines P0–P3 and P4–P7 use the style's DIMCLRE pen. The dimension line
            // P2–P6 and the ticks use DIMCLRD.
            clsEleLinie mlh = allDrawElements.AddLinie();
            mlh.x0 = ml.MlP0.x;
            mlh.y0 = ml.MlP0.y;
            mlh.x1 = ml.MlP3.x;
            mlh.y1 = ml.MlP3.y;
            mlh.Stift = ml.Style.DIMCLRE;
            mlh.LinienTyp = Settings.Default.LineTypeDurchgehend;
            mlh.IstBemassung = true;
            mlh.Folie = 1000;

            clsEleLinie mlh2 = allDrawElements.AddLinie();
            mlh2.x0 = ml.MlP4.x;
            mlh2.y0 = ml.MlP4.y;
            mlh2.x1 = ml.MlP7.x;
            mlh2.y1 = ml.MlP7.y;
            mlh2.Stift = ml.Style.DIMCLRE;
            mlh2.LinienTyp = Settings.Default.LineTypeDurchgehend;
            mlh2.IstBemassung = true;
            mlh2.Folie = 1000;

            clsEleLinie ml1 = allDrawElements.AddLinie();
            ml1.x0 = ml.MlP2.x;
            ml1.y0 = ml.MlP2.y;
            ml1.x1 = ml.MlP6.x;
            ml1.y1 = ml.MlP6.y;
            ml1.Stift = ml.Style.DIMCLRD;
            ml1.LinienTyp = Settings.Default.LineTypeDurchgehend;
            ml1.IstBemassung = true;
            ml1.Folie = 1000;

            // Each tick starts as a 45-degree segment centred on its point, half DIMASZ along each
            // axis. It is then rotated by ml.Winkel about that point, so that it keeps the same
            // angle to a sloped dimension line.
            clsEleLinie ml2 = allDrawElements.AddLinie();
            ml2.x0 = ml.MlP1.x - ml.Style.DIMASZ * 0.5;
            ml2.y0 = ml.MlP1.y - ml.Style.DIMASZ * 0.5;
            ml2.x1 = ml.MlP1.x + ml.Style.DIMASZ * 0.5;
            ml2.y1 = ml.MlP1.y + ml.Style.DIMASZ * 0.5;
            ml2.Stift = ml.Style.DIMCLRD;
            ml2.LinienTyp = Settings.Default.LineTypeDurchgehend;
            clsVektor2D.DrehePunktXY(ml.Winkel, ml.MlP1.x, ml.MlP1.y, ref ml2.x0, ref ml2.y0);
            clsVektor2D.DrehePunktXY(ml.Winkel, ml.MlP1.x, ml.MlP1.y, ref ml2.x1, ref ml2.y1);
            ml2.IstBemassung = true;
            ml2.Folie = 1000;

            clsEleLinie ml3 = allDrawElements.AddLinie();
            ml3.x0 = ml.MlP5.x - ml.Style.DIMASZ * 0.5;
            ml3.y0 = ml.MlP5.y - ml.Style.DIMASZ * 0.5;
            ml3.x1 = ml.MlP5.x + ml.Style.DIMASZ * 0.5;
            ml3.y1 = ml.MlP5.y + ml.Style.DIMASZ * 0.5;
            ml3.Stift = ml.Style.DIMCLRD;
            ml3.LinienTyp = Settings.Default.LineTypeDurchgehend;
            clsVektor2D.DrehePunktXY(ml.Winkel, ml.MlP5.x, ml.MlP5.y, ref ml3.x0, ref ml3.y0);
            clsVektor2D.DrehePunktXY(ml.Winkel, ml.MlP5.x, ml.MlP5.y, ref ml3.x1, ref ml3.y1);
            ml3.IstBemassung = true;
            ml3.Folie = 1000;

            // The value text sits at TxtP with the dimension's own TextWinkel. It is masked with
            // the background pen on both the fill and the border, so that lines behind it are
            // hidden.
            clsEleText ml4 = allDrawElements.AddText();
            ml4.x0 = ml.TxtP.x;
            ml4.y0 = ml.TxtP.y;
            ml4.Text = ml.Text;
            ml4.Ausrichtung = 1;
            ml4.Texthoehe = ml.Style.DIMTXT;
            ml4.Stift = ml.Style.DIMCLRT;
            ml4.Winkel = ml.TextWinkel;
            ml4.StiftHintergrund = Settings.Default.StiftBG;
            ml4.StiftUmrandung = Settings.Default.StiftBG;
            ml4.IstBemassung = true;
            ml4.Folie = 1000;
        }
        /// <summary>
        /// Lays out all elevation dimensions of wall w, with one counter and one offset per side.
        /// Each dimension first adds DIMDLI to its side's offset and passes the new value, so
        /// successive lines on a side stack outward. With DIMDLI 0.3 they sit at 0.9, 1.2, 1.5 and
        /// so on.
        /// </summary>
        private void DrawBemassungAnsicht(Wand w)
        {
            // Oben Zaehler
            int ozaehler = 0;
            // Unten Zaehler
            int uzaehler = 0;
            // Rechts Zaehler
            int rzaehler = 0;
            // Links Zaehler
            int lzaehler = 0;
            // abstand der massLinie zum bauteil
            double abstandOben = 0.6;
            double abstandUntenLinks = 0.6;
            double abstandRechts = 0.6;
            double abstandLinks = 0.6;
            // Branch-wall dimensions take the first bottom slot and count toward uzaehler. An
            // opening drawn at the bottom afterwards therefore gets false as its first-on-side
            // flag.
            if(w.AnzahlAbgehendeWaende > 0)
            {
                DrawAbgehendeWaendeBemassung(w, abstandUntenLinks += DimensionStyle.DIMDLI);
                uzaehler++;
            }
            if(w.AnzahlWandAussparungen > 0)
            {
                // The first-on-side flag passed to each helper is true only while that side's
                // counter is still 0.
                foreach(WandAussparung wA in w.WandAussparungen)
                {
                    // An opening with a width gets a horizontal dimension: on top if its centre is
                    // above half the wall height, otherwise at the bottom. A centre exactly at the
                    // middle goes to the bottom.
                    if(wA.Breite > 0)
                    {
                        if(wA.CenterY > 0.5 * w.Hoehe)
                        {
                            // BemassungOben
                            if(ozaehler == 0)
                            {
                                DrawWandAussparungBemassungOben(wA, abstandOben += DimensionStyle.DIMDLI, true);
                            }
                            else
                            {
                                DrawWandAussparungBemassungOben(wA, abstandOben += DimensionStyle.DIMDLI, false);
                            }
                            ozaehler++;
                        }
                        else
                        {
                            // BemassungUnten
                            if(uzaehler == 0)
                            {
                                DrawWandAussparungBemassungUnten(wA, abstandUntenLinks += DimensionStyle.DIMDLI, true);
                            }
                            else
                            {
                                DrawWandAussparungBemassungUnten(wA, abstandUntenLinks += DimensionStyle.DIMDLI, false);
                            }
                            uzaehler++;
                        }
                    }
                    // An opening with a height, or any circular opening, gets a vertical
                    // dimension: on the right if its centre is past half the wall length,
                    // otherwise on the left.
                    if(wA.Hoehe > 0 || wA.AussparungsTyp == WandAussparung.Typ.KREIS)
                    {
                        if(wA.CenterX > 0.5 * w.Laenge)
                        {
                            // BemassungRechts
                            if(rzaehler == 0)
                            {
                                DrawWandAussparungBemassungRechts(wA, abstandRechts += DimensionStyle.DIMDLI, true);
                            }
                            else
                            {
                                DrawWandAussparungBemassungRechts(wA, abstandRechts += DimensionStyle.DIMDLI, false);
                            }
                            rzaehler++;
                        }
                        else
                        {
                            // BemassungLinks
                            if(lzaehler == 0)
                            {
                                DrawWandAussparungBemassungLinks(wA, abstandLinks += DimensionStyle.DIMDLI, true);
                            }
                            else
                            {
                                DrawWandAussparungBemassungLinks(wA, abstandLinks += DimensionStyle.DIMDLI, false);
                            }
                            lzaehler++;
                        }
                    }
                }
            }
            // Slits use the same side rules as openings, without the circle case. They share the
            // counters and offsets, so slit dimensions stack outside the opening dimensions.
            if(w.AnzahlWandSchlitze > 0)
            {
                foreach(WandSchlitz wA in w.WandSchlitze)
                {
                    if(wA.Breite > 0)
                    {
                        if(wA.CenterY > 0.5 * w.Hoehe)
                        {
                            // BemassungOben
                            if(ozaehler == 0)
                            {
                                DrawWandSchlitzBemassungOben(wA, abstandOben += DimensionStyle.DIMDLI, true);
                            }
                            else
                            {
                                DrawWandSchlitzBemassungOben(wA, abstandOben += DimensionStyle.DIMDLI, false);
                            }
                            ozaehler++;
                        }
                        else
                        {
                            // BemassungUnten
                            if(uzaehler == 0)
                            {
                                DrawWandSchlitzBemassungUnten(wA, abstandUntenLinks += DimensionStyle.DIMDLI, true);
                            }
                            else
                            {
                                DrawWandSchlitzBemassungUnten(wA, abstandUntenLinks += DimensionStyle.DIMDLI, false);
                            }
                            uzaehler++;
                        }
                    }
                    if(wA.Hoehe > 0)
                    {
                        if(wA.CenterX > 0.5 * w.Laenge)
                        {
                            // BemassungRechts
                            if(rzaehler == 0)
                            {
                                DrawWandSchlitzBemassungRechts(wA, abstandRechts += DimensionStyle.DIMDLI, true);
                            }
                            else
                            {
                                DrawWandSchlitzBemassungRechts(wA, abstandRechts += DimensionStyle.DIMDLI, false);
                            }
                            rzaehler++;
                        }
                        else
                        {
                            // BemassungLinks
                            if(lzaehler == 0)
                            {
                                DrawWandSchlitzBemassungLinks(wA, abstandLinks += DimensionStyle.DIMDLI, true);
                            }
                            else
                            {
                                DrawWandSchlitzBemassungLinks(wA, abstandLinks += DimensionStyle.DIMDLI, false);
                            }
                            lzaehler++;
                        }
                    }
                }
            }
            // The overall length and height come last and are therefore the outermost lines at the
            // bottom and on the right. They advance the offsets but not the counters.
            if(w.Laenge > 0)
            {
                DrawWandBemassungUnten(w, abstandUntenLinks += DimensionStyle.DIMDLI);
            }
            if(w.Hoehe > 0)
            {
                DrawWandBemassungRechts(w, abstandRechts += DimensionStyle.DIMDLI);
            }
        }

        /// <summary>
        /// Measures the full wall length along the underside of the lower slab, from x = 0 to
        /// Laenge. The third point lies abstand below that line. Example: DeckenDickeUnten 0.2 and
        /// abstand 1.2 measure at y = -0.2, with the third point at y = -1.4.
        /// </summary>
        private void DrawWandBemassungUnten(Wand w, double abstand)
        {
            // Steht unter 0.0/0.0 Punkt, wegen evtl abgehendeWand.
            double y = 0.0 - w.DeckenDickeUnten;
            double abs = abstand;

            Point3D massP0 = new Point3D(0, y);
            Point3D massP1 = new Point3D(w.Laenge, y);
            Point3D massP2 = new Point3D(w.Laenge, y - abs);
            MassLinie mls = new MassLinie(massP0, massP1, massP2, DimensionType.Linear);
            DrawMassLinie(mls);
        }
        /// <summary>
        /// Builds the right-side vertical chain at ueberstand_seite beyond the wall end. It has a
        /// lower slab segment, the wall height and an upper slab segment. The slab segments appear
        /// only when their thickness exceeds TOLERANCE.
        /// </summary>
        private void DrawWandBemassungRechts(Wand w, double abstand)
        {
            double xPos = w.Laenge + ueberstand_seite;
            Point3D massP00, massP0, massP1;
            MassLinie mls;

            // VerticalMassLinien fuer Decken
            if(w.DeckenDickeUnten > TOLERANCE)
            {
                massP00 = new Point3D(xPos, -w.DeckenDickeUnten);
                massP0 = new Point3D(xPos, 0.0);
                // All segments use the same offset abstand, so they line up as one continuous
                // chain. The lower slab runs from -DeckenDickeUnten up to 0.
                massP1 = new Point3D(xPos + abstand, 0.0);
                mls = new MassLinie(massP00, massP0, massP1, DimensionType.Linear);
                DrawMassLinie(mls);
            }
            // VerticalMassLinie fuer Wand
            massP00 = new Point3D(xPos, 0.0);
            massP0 = new Point3D(xPos, w.Hoehe);
            massP1 = new Point3D(xPos + abstand, w.Hoehe);
            MassLinie mls1 = new MassLinie(massP00, massP0, massP1, DimensionType.Linear);
            DrawMassLinie(mls1);
            // Decke oben
            if(w.DeckenDickeOben > TOLERANCE)
            {
                massP00 = new Point3D(xPos, w.Hoehe);
                massP0 = new Point3D(xPos, w.Hoehe + w.DeckenDickeOben);
                massP1 = new Point3D(xPos + abstand, w.Hoehe + w.DeckenDickeOben);
                MassLinie mls2 = new MassLinie(massP00, massP0, massP1, DimensionType.Linear);
                DrawMassLinie(mls2);
            }
        }
    }
}
