/*
 * Builds the drawing points of a dimension line from three reference points (RefP3, RefP4, RefP0).
 * The constructor sets an angle from the DimensionType, fills the mlP points, measures mlP1 to
 * mlP5, stores that as Text, and then places and angles the text. DimensionStyle supplies the
 * offsets and extension lengths. UpdateMassLinie runs the same steps in the same order, so a
 * caller that changes Winkel or Style must call it before the points match.
 */
using System;
using calveLio;
using System.Globalization;

namespace isbBemassung
{
    /// <summary>
    /// Only Linear, LinearHorizontal and LinearVertical set an angle in the constructor; None and
    /// Ausgerichtet keep winkel at 0.
    /// </summary>
    public enum DimensionType
    {
        None,
        Linear,
        LinearHorizontal,
        LinearVertical,
        Ausgerichtet
    }

    public class DimensionStyle
    {
        private string dimstyle = "UNNAMED";
        public string DIMSTYLE { get { return dimstyle; } set { dimstyle = value; } }
        private double dimasz = 0.12;
        public double DIMASZ { get { return dimasz; } set { dimasz = value; } }
        private int dimclrd = 150;
        public int DIMCLRD { get { return dimclrd; } set { dimclrd = value; } }
        private int dimclre = 150;
        public int DIMCLRE { get { return dimclre; } set { dimclre = value; } }
        private int dimclrt = 150;
        public int DIMCLRT { get { return dimclrt; } set { dimclrt = value; } }
        private double dimdle = 0.15;
        public double DIMDLE { get { return dimdle; } set { dimdle = value; } }
        /// <summary>
        /// Static, so DIMDLI and USEREXO are shared by every DimensionStyle; setting them through
        /// one instance changes them for all.
        /// </summary>
        static private double dimdli = 0.4;
        static public double DIMDLI { get { return dimdli; } set { dimdli = value; } }
        static private double userexo = 0.2;
        static public double USEREXO { get { return userexo; } set { userexo = value; } }
        private double dimexe = 0.15;
        public double DIMEXE { get { return dimexe; } set { dimexe = value; } }
        private double dimexo = 0.2;
        public double DIMEXO { get { return dimexo; } set { dimexo = value; } }
        private double dimtxt = 0.08;
        public double DIMTXT { get { return dimtxt; } set { dimtxt = value; } }
    }

    public class MassLinie
    {
        //Text der Bemassung
        private string text;
        /// <summary>
        /// Parses with the invariant culture, so input must use '.' as the decimal point. Values
        /// below 1, negatives included, are multiplied by 100 without fixed decimals ("0.25" gives
        /// "25"). Other values get two decimals ("3.4" gives "3.40"). Text that is not a number
        /// throws, and a null string is read as 0 and stored as "0".
        /// </summary>
        public string Text { get { return text; } set { string s = value; double d = Convert.ToDouble(s, CultureInfo.InvariantCulture); if (d < 1) { d *= 100.0; s = d.ToString(CultureInfo.InvariantCulture); } else { s = d.ToString("0.00", CultureInfo.InvariantCulture); } text = s; } }
        //Style der Bemassung
        private DimensionStyle style;
        public DimensionStyle Style { get { return style; } set { style = value; } }
        private DimensionType type;
        private double winkelWaagerechte;
        private double winkel;
        private double textWinkel;
        //Referenzknick
        private Point3D refP0 = new Point3D();
        public Point3D RefP0 { get { return refP0; } }
        private Point3D txtP = new Point3D();
        public Point3D TxtP { get { return txtP; } }
         
        private Point3D refP3 = new Point3D();
        public Point3D RefP3 { get { return refP3; } }
        private Point3D refP4 = new Point3D();
        public Point3D RefP4 { get { return refP4; } }
        

        //Massli
        private Point3D mlP0 = new Point3D();
        public Point3D MlP0 { get { return mlP0; } }
        private Point3D mlP1 = new Point3D();
        public Point3D MlP1 { get { return mlP1; } }
        private Point3D mlP2 = new Point3D();
        public Point3D MlP2 { get { return mlP2; } }
        private Point3D mlP3 = new Point3D();
        public Point3D MlP3 { get { return mlP3; } }
        private Point3D mlP4 = new Point3D();
        public Point3D MlP4 { get { return mlP4; } }
        private Point3D mlP5 = new Point3D();
        public Point3D MlP5 { get { return mlP5; } }
        private Point3D mlP6 = new Point3D();
        public Point3D MlP6 { get { return mlP6; } }
        private Point3D mlP7 = new Point3D();
        public Point3D MlP7 { get { return mlP7; } }

        private double laenge;
        public double Winkel { get { return winkel; } set { winkel = value; } }
        public double TextWinkel { get { return textWinkel; } }
        public double WinkelWaagerechte { get { return winkelWaagerechte; } set { winkelWaagerechte = value; } }
        public double Laenge { get { return laenge; } }

        public MassLinie(Point3D r3, Point3D r4, Point3D r0, DimensionType type)
        {
            refP3 = r3;
            refP4 = r4;
            refP0 = r0;
            style = new DimensionStyle();
            this.type = type;
            winkel = 0;
            //Winkel Massli
            double hilf = clsVektor2D.Punkt2Winkel(RefP4.x, RefP4.y, RefP0.x, RefP0.y);
            switch (type)
            {
                case DimensionType.Linear:
                   winkel = hilf + 90.0;
                   if (winkel >= 360) { winkel -= 360.0; }
                   break;
                case DimensionType.LinearHorizontal:
                   winkel = 0.0;
                   break;
                case DimensionType.LinearVertical:
                   winkel = 90.0;
                   break;
                case DimensionType.Ausgerichtet:
                   break;
            }
            // The order matters: laenge reads mlP1 and mlP5, the text position reads mlP2 and
            // mlP6, and the text angle reads winkel, so the points must exist first.
            RechnePunkte();
            laenge = clsVektor2D.Linie2Laenge(mlP1.x, mlP1.y, mlP5.x, mlP5.y);
            // Goes through the Text setter, so a length of 0.5 is formatted "0.50", parsed back as
            // 0.5 and stored as "50".
            Text = laenge.ToString("0.00", CultureInfo.InvariantCulture);
            RechneTextPosition();
            RechneTextWinkel();
        }

        /// <summary>
        /// Berechnet die Punkte der Massl aus den Referenzpunkten
        /// </summary>
        private void RechnePunkte()
        {
            //Massell koordinaten
            mlP0.x = RefP3.x; mlP0.y = RefP3.y - Style.DIMEXO;
            // mlP0 and mlP4 start DIMEXO below RefP3 and RefP4 and are then passed with winkel to
            // DrehePunktXY about their own reference point.
            clsVektor2D.DrehePunktXY(winkel, RefP3.x, RefP3.y, ref mlP0.x, ref mlP0.y);
            mlP4.x = RefP4.x; mlP4.y = RefP4.y - Style.DIMEXO;
            clsVektor2D.DrehePunktXY(winkel, RefP4.x, RefP4.y, ref mlP4.x, ref mlP4.y);

            //Massli wird in Richtung des Wunschvektors verlängert
            //Punkt an dem die Massli stoppt vom Block uebernehmen
            mlP5.x = refP0.x;
            // mlP5 takes RefP0's coordinates, so the measured length ends at RefP0.
            mlP5.y = refP0.y;
            mlP6.x = RefP0.x + Style.DIMDLE;
            mlP6.y = RefP0.y;
            double winkelhilf = winkel;
            // The DIMDLE points use winkel folded below 180 (250 becomes 70), while the DIMEXE
            // points use the full winkel.
            if (winkel >= 180) { winkelhilf -= 180.0; }
            calveLio.clsVektor2D.DrehePunktXY(winkelhilf, RefP0.x, RefP0.y, ref mlP6.x, ref mlP6.y);
            mlP7.x = RefP0.x; mlP7.y = RefP0.y - Style.DIMEXE;
            clsVektor2D.DrehePunktXY(winkel, RefP0.x, RefP0.y, ref mlP7.x, ref mlP7.y);

            //Schnittpunkt der verlängerten Massli1 und der Virtuellen Massli0
            calveLio.DDPoint l1 = new DDPoint(mlP6.x, mlP6.y, mlP5.x, mlP5.y);
            calveLio.DDPoint l0 = new DDPoint(refP3.x, refP3.y, mlP0.x, mlP0.y);
            // mlP1 is where the line through mlP6 and mlP5 meets the line through RefP3 and mlP0;
            // the length and mlP2/mlP3 depend on it.
            clsVektor2D.SchnittLinieLinie(l1, l0, ref mlP1.x, ref mlP1.y);

            // mlP2 is offset by minus DIMDLE, opposite to mlP6's plus DIMDLE, so the two points
            // lie on either side of the span.
            mlP2.x = mlP1.x - Style.DIMDLE; mlP2.y = mlP1.y;
            winkelhilf = winkel;
            if (winkel >= 180) { winkelhilf -= 180.0; }
            clsVektor2D.DrehePunktXY(winkelhilf, mlP1.x, mlP1.y, ref mlP2.x, ref mlP2.y);
            // mlP3 mirrors mlP7: it sits DIMEXE below mlP1 and is passed with the full winkel.
            mlP3.x = mlP1.x; mlP3.y = mlP1.y - Style.DIMEXE;
            clsVektor2D.DrehePunktXY(winkel, mlP1.x, mlP1.y, ref mlP3.x, ref mlP3.y);
        }

        /// <summary>
        /// Berechnet die Position des Textes
        /// </summary>
        private void RechneTextPosition()
        {
            calveLio.DDPoint ddpMittelPunkt = new DDPoint(mlP2.x, mlP2.y, mlP6.x, mlP6.y);
            // Both the pivot (xMP, yMP) and the text point start at the midpoint of mlP2 and mlP6.
            // Only the text point is shifted.
            double xMP = ddpMittelPunkt.x0 + (ddpMittelPunkt.x1 - ddpMittelPunkt.x0) * 0.5;
            double yMP = ddpMittelPunkt.y0 + (ddpMittelPunkt.y1 - ddpMittelPunkt.y0) * 0.5;
            double xTP = ddpMittelPunkt.x0 + (ddpMittelPunkt.x1 - ddpMittelPunkt.x0) * 0.5;
            double yTP = ddpMittelPunkt.y0 + (ddpMittelPunkt.y1 - ddpMittelPunkt.y0) * 0.5;
            // Fixed 0.05 shift, not taken from Style: up when winkel is at most 90, otherwise
            // down. The point is then passed with winkel around the midpoint.
            if (winkel > 90.0) { yTP -= 0.05; } else { yTP += 0.05; }
            clsVektor2D.DrehePunktXY(winkel, xMP, yMP, ref xTP, ref yTP);
            txtP.x = xTP; txtP.y = yTP;
        }

        private void RechneTextWinkel()
        {
            // Reduces winkel into 0 to 90 by quadrant: 135 gives 45, 200 gives 20, 300 gives 30.
            // Angles below 0 or above 360 match no branch and keep winkel.
            textWinkel = winkel;
            if (winkel >= 0.0 && winkel <= 90.0) { textWinkel = winkel; }
            if (winkel > 90.0 && winkel < 180.0) { textWinkel = winkel - 90.0; }
            if (winkel >= 180.0 && winkel <= 270.0) { textWinkel = winkel - 180.0; }
            if (winkel > 270.0 && winkel <= 360.0) { textWinkel = winkel - 270.0; }
         }

        /// <summary>
        /// Recomputes points, length, text, text position and text angle, in the constructor's
        /// order.
        /// </summary>
        public void UpdateMassLinie()
        {
            // winkel is not derived from the type again here, so the current Winkel property value
            // is used as set.
            RechnePunkte();
            laenge = clsVektor2D.Linie2Laenge(mlP1.x, mlP1.y, mlP5.x, mlP5.y);
            Text = laenge.ToString("0.00", CultureInfo.InvariantCulture);
            RechneTextPosition();
            RechneTextWinkel();
        }
    }
}
