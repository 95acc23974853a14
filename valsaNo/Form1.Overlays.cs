/*
 * Builds the overlay graphics of the form's drawing by adding line, circle and text elements to
 * the shared allDrawElements collection: dashed frames around a selected mat and around the mat
 * range being edited, a dashed circle around a connection range, small marker circles, a dashed
 * bend-position line, coordinate-axis arrows with labels for four views, and concrete-cover guide
 * lines with labels. Each method creates an element through AddLinie, AddKreis or AddText, then
 * sets its coordinates, pen and line type, with pens and line types read from
 * Properties.Settings.Default. None of the methods removes elements. Beyond their parameters, they
 * read the fields bvgc and projectStatus. The marker and cover methods draw only while the
 * settings flags ShowMattenEfp and ShowBetondeckung are true.
 */
using System.Windows.Forms;
using norreRio;
using alraNor;

namespace valsaNo
{
    public partial class Form1 : Form
    {
        #region Zeichnen

        #region Darstellen, OberflächenMethoden
		/// <summary>
		/// Adds four dashed lines that form a rectangle around mat m, pushed outward by deltah on
		/// every side: bottom at m.Y - deltah, top at m.MaxY + deltah, left at m.MinX - deltah and
		/// right at m.MaxX + deltah. Example: MinX 1, MaxX 3, Y 0, MaxY 2 gives corners (0.92,
		/// -0.08) and (3.08, 2.08). The bottom edge uses m.Y, not a separate minimum, so the frame
		/// assumes m.Y is the lower edge.
		/// </summary>
		private void DrawMattenSelection ( Matte m )
		{
			// Outward margin of the selection frame. DrawMattenBereichInBearbeitung uses 0.12, so
			// when both frames are drawn they lie at different distances from the mat edges.
			double deltah = 0.08;

			// Bottom edge, horizontal from left to right at the lowered Y.
			clsElement linie = allDrawElements.AddLinie ( );
			linie.x0 = m.MinX - deltah;
            linie.y0 = m.Y - deltah;
			linie.x1 = m.MaxX + deltah;
            linie.y1 = m.Y - deltah;
			linie.Stift = Properties.Settings.Default.StiftSelection;
			linie.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

    		// Top edge, at the raised MaxY.
    		clsElement linie1 = allDrawElements.AddLinie ( );
			linie1.x0 = m.MinX - deltah;
            linie1.y0 = m.MaxY + deltah;
			linie1.x1 = m.MaxX + deltah;
            linie1.y1 = m.MaxY + deltah;
			linie1.Stift = Properties.Settings.Default.StiftSelection;
			linie1.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

			// Left edge, vertical from the lowered bottom to the raised top, so it meets both
			// horizontal lines at the corners.
			clsElement linie2 = allDrawElements.AddLinie ( );
			linie2.x0 = m.MinX - deltah;
            linie2.y0 = m.Y - deltah;
			linie2.x1 = m.MinX - deltah;
            linie2.y1 = m.MaxY + deltah;
			linie2.Stift = Properties.Settings.Default.StiftSelection;
			linie2.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

			// Right edge, closing the rectangle at MaxX + deltah.
			clsElement linie3 = allDrawElements.AddLinie ( );
			linie3.x0 = m.MaxX + deltah;
            linie3.y0 = m.Y - deltah;
			linie3.x1 = m.MaxX + deltah;
            linie3.y1 = m.MaxY + deltah;
			linie3.Stift = Properties.Settings.Default.StiftSelection;
			linie3.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
		}

		/// <summary>
		/// Draws the same four-line dashed rectangle as DrawMattenSelection, but takes its
		/// horizontal extent from bvgc.XVon and bvgc.XBis, its bottom from bvgc.Y and its top from
		/// bvgc.Matte.MaxY. The frame therefore spans only the sub-range being edited, not the
		/// whole mat width. bvgc and its Matte must be assigned before this is called. Example:
		/// XVon 2, XBis 2.5, Y 0, MaxY 2.4 give x from 1.88 to 2.62 and y from -0.12 to 2.52.
		/// </summary>
		private void DrawMattenBereichInBearbeitung()
        {
			// Larger margin than the selection frame (0.08), keeping this frame outside a
			// selection frame drawn for the same mat.
			double deltah = 0.12;

			clsElement linie = allDrawElements.AddLinie();
			linie.x0 = bvgc.XVon - deltah;
			linie.y0 = bvgc.Y - deltah;
			linie.x1 = bvgc.XBis + deltah;
			linie.y1 = bvgc.Y - deltah;
			linie.Stift = Properties.Settings.Default.StiftSelection;
			linie.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

			// Top edge; its height comes from the mat object, not from bvgc itself.
			clsElement linie1 = allDrawElements.AddLinie();
			linie1.x0 = bvgc.XVon - deltah;
			linie1.y0 = bvgc.Matte.MaxY + deltah;
			linie1.x1 = bvgc.XBis + deltah;
			linie1.y1 = bvgc.Matte.MaxY + deltah;
			linie1.Stift = Properties.Settings.Default.StiftSelection;
			linie1.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

			// Left edge at XVon, spanning the full height from the lowered bottom to the raised
			// top.
			clsElement linie2 = allDrawElements.AddLinie();
			linie2.x0 = bvgc.XVon - deltah;
			linie2.y0 = bvgc.Y - deltah;
			linie2.x1 = bvgc.XVon - deltah;
			linie2.y1 = bvgc.Matte.MaxY + deltah;
			linie2.Stift = Properties.Settings.Default.StiftSelection;
			linie2.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;

			// Right edge at XBis, closing the frame.
			clsElement linie3 = allDrawElements.AddLinie();
			linie3.x0 = bvgc.XBis + deltah;
			linie3.y0 = bvgc.Y - deltah;
			linie3.x1 = bvgc.XBis + deltah;
			linie3.y1 = bvgc.Matte.MaxY + deltah;
			linie3.Stift = Properties.Settings.Default.StiftSelection;
			linie3.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
		}

        /// <summary>
        /// Adds one dashed circle centred on the midpoint of ab.Von..ab.Bis at height yK. Its
        /// radius is half the range width plus 1, so even a zero-width range gets radius 1.
        /// Example: Von 2, Bis 4 give centre x 3 and radius 2. The element is held as clsElement,
        /// and the radius value is written into x1, whereas the marker methods below set Radius on
        /// clsEleKreis.
        /// </summary>
        private void DrawAnschlussBereich(AnschlussBereich ab, double yK)
        {
            double y = yK;
            double xKreis = ab.Von + (ab.Bis - ab.Von) * .5;
            double rKreis = 1.00 + (ab.Bis - ab.Von) * .5;

            clsElement kreis0 = allDrawElements.AddKreis();
            kreis0.x0 = xKreis;
            kreis0.y0 = y;
            kreis0.x1 = rKreis;
            kreis0.Stift = Properties.Settings.Default.StiftSelection;
            kreis0.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
            // Puts the circle on the HILFSELEMENT_FOLIE layer, the same layer as the marker
            // circles.
            kreis0.Folie = HILFSELEMENT_FOLIE;
        }

        /// <summary>
        /// Adds a small solid marker circle for mat m in the horizontal-cut view, only while
        /// ShowMattenEfp is set. x comes from m.X and the vertical position is yZeichnung - m.Z, so
        /// a larger Z moves the marker downward from the reference line. Example: yZeichnung 5, Z
        /// 0.2 give y 4.8. This matches DrawCoordSystemHCut, whose Z axis also points downward from
        /// yZeichnung.
        /// </summary>
        private void DrawMattenEFPInHCut(Matte m, double yZeichnung)
        {
            if (Properties.Settings.Default.ShowMattenEfp)
            {
                clsEleKreis efp = allDrawElements.AddKreis();
                efp.x0 = m.X;
                efp.y0 = yZeichnung - m.Z;
                // Fixed radius, identical in both marker methods.
                efp.Radius = 0.006;
                efp.Stift = Properties.Settings.Default.StiftEFP;
                efp.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                efp.Folie = HILFSELEMENT_FOLIE;
            }
        }

        /// <summary>
        /// Same marker as DrawMattenEFPInHCut, also gated by ShowMattenEfp, but the caller supplies
        /// both drawing coordinates directly. Parameter m is not read.
        /// </summary>
        private void DrawMattenEFP(Matte m, double xZeichnung, double yZeichnung)
        {
            if (Properties.Settings.Default.ShowMattenEfp)
            {
                clsEleKreis efp = allDrawElements.AddKreis();
                efp.x0 = xZeichnung;
                efp.y0 = yZeichnung;
                efp.Radius = 0.006;
                efp.Stift = Properties.Settings.Default.StiftEFP;
                efp.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                efp.Folie = HILFSELEMENT_FOLIE;
            }
        }

        /// <summary>
        /// Adds a dashed horizontal line at projectStatus.CurrentMattenBiegung.Position, used as
        /// the y coordinate. It runs 0.2 past the mat on both sides: from m.X - 0.2 to m.X +
        /// m.Breite + 0.2. Example: X 1, Breite 2.4 give x from 0.8 to 3.6. CurrentMattenBiegung
        /// must be set before this is called.
        /// </summary>
        private void DrawBiegePositionAnsicht(Matte m)
        {
            clsEleLinie Biegeposi = allDrawElements.AddLinie();
            Biegeposi.x0 = m.X - 0.2;
            Biegeposi.y0 = projectStatus.CurrentMattenBiegung.Position;
            Biegeposi.x1 = m.X + m.Breite + 0.2;
            Biegeposi.y1 = projectStatus.CurrentMattenBiegung.Position;
            Biegeposi.Stift = Properties.Settings.Default.StiftBiegePosition;
            Biegeposi.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
        }

        /// <summary>
        /// Draws front-view axis arrows at the drawing origin. The X arrow is a 0.3-long shaft to
        /// the right plus two head strokes running 0.03 back and 0.015 to either side, labelled "X"
        /// at its tip. The Y arrow is the same shape pointing up, labelled "Y" 0.03 above its tip.
        /// Each axis uses its own pen.
        /// </summary>
        private void DrawCoordSystemAnsicht()
        {
            clsEleLinie linieX = allDrawElements.AddLinie();
            linieX.x0 = 0;
            linieX.y0 = 0;
            linieX.x1 = 0.3;
            linieX.y1 = 0;
            linieX.Stift = Properties.Settings.Default.StiftXAchse;
            linieX.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            // Head strokes start at the shaft's end point read back from linieX, so changing the
            // shaft length moves the head with it.
            clsEleLinie linieX0 = allDrawElements.AddLinie();
            linieX0.x0 = linieX.x1;
            linieX0.y0 = linieX.y1;
            linieX0.x1 = linieX.x1 - 0.03;
            // The head-stroke ends are absolute values, ±0.015, which line up with the shaft only
            // because it lies on y = 0. Moving the shaft vertically would require changing these
            // too, as DrawCoordSystemHCut does with yZeichnung.
            linieX0.y1 = +0.015;
            linieX0.Stift = Properties.Settings.Default.StiftXAchse;
            linieX0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieX1 = allDrawElements.AddLinie();
            linieX1.x0 = linieX.x1;
            linieX1.y0 = linieX.y1;
            linieX1.x1 = linieX.x1 - 0.03;
            linieX1.y1 = -0.015;
            linieX1.Stift = Properties.Settings.Default.StiftXAchse;
            linieX1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            // Label anchored at the arrow tip. Background and border both use StiftBG.
            clsEleText txtX = allDrawElements.AddText();
            txtX.x0 = linieX.x1;
            txtX.y0 = linieX.y1;
            txtX.Text = "X";
            txtX.Ausrichtung = 3;
            txtX.Texthoehe = 0.07;
            txtX.Stift = Properties.Settings.Default.StiftXAchse;
            txtX.StiftHintergrund = Properties.Settings.Default.StiftBG;
            txtX.StiftUmrandung = Properties.Settings.Default.StiftBG;

            clsEleLinie linieY = allDrawElements.AddLinie();
            linieY.x0 = 0;
            linieY.y0 = 0;
            linieY.x1 = 0.0;
            linieY.y1 = +0.3;
            linieY.Stift = Properties.Settings.Default.StiftYAchse;
            linieY.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieY0 = allDrawElements.AddLinie();
            linieY0.x0 = linieY.x1;
            linieY0.y0 = linieY.y1;
            // Head strokes for the vertical arrow spread in x (±0.015) and step 0.03 back down the
            // shaft.
            linieY0.x1 = -0.015;
            linieY0.y1 = linieY.y1 - 0.03;
            linieY0.Stift = Properties.Settings.Default.StiftYAchse;
            linieY0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieY1 = allDrawElements.AddLinie();
            linieY1.x0 = linieY.x1;
            linieY1.y0 = linieY.y1;
            linieY1.x1 = +0.015;
            linieY1.y1 = linieY.y1 - 0.03;
            linieY1.Stift = Properties.Settings.Default.StiftYAchse;
            linieY1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleText txtY = allDrawElements.AddText();
            txtY.x0 = linieY.x1;
            // Raised 0.03 above the tip so the label does not sit on the arrowhead.
            txtY.y0 = linieY.y1 + 0.03;
            txtY.Text = "Y";
            txtY.Ausrichtung = 1;
            txtY.Texthoehe = 0.07;
            txtY.Stift = Properties.Settings.Default.StiftYAchse;
            txtY.StiftHintergrund = Properties.Settings.Default.StiftBG;
            txtY.StiftUmrandung = Properties.Settings.Default.StiftBG;
        }

        /// <summary>
        /// Mirrored axis arrows for the rear view. The origin sits at (wand.Laenge, y -
        /// wand.Hoehe), the X shaft points 0.3 to the left, and its head strokes run 0.03 back to
        /// the right. The Y arrow points up as in the front view. Example: Laenge 6, Hoehe 2.5, y
        /// 10 put the origin at (6, 7.5) and the X tip at (5.7, 7.5). Here all head coordinates are
        /// taken relative to the shaft end.
        /// </summary>
        private void DrawCoordSystemAnsichtVonHinten(Wand wand, double y)
        {
            clsEleLinie linieX = allDrawElements.AddLinie();
            linieX.x0 = wand.Laenge;
            linieX.y0 = y - wand.Hoehe;
            linieX.x1 = wand.Laenge - 0.3;
            linieX.y1 = y - wand.Hoehe;
            linieX.Stift = Properties.Settings.Default.StiftXAchse;
            linieX.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieX0 = allDrawElements.AddLinie();
            linieX0.x0 = linieX.x1;
            linieX0.y0 = linieX.y1;
            // Plus 0.03 because the shaft runs in negative x; the head must step back toward the
            // origin.
            linieX0.x1 = linieX.x1 + 0.03;
            linieX0.y1 = linieX.y1 + 0.015;
            linieX0.Stift = Properties.Settings.Default.StiftXAchse;
            linieX0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieX1 = allDrawElements.AddLinie();
            linieX1.x0 = linieX.x1;
            linieX1.y0 = linieX.y1;
            linieX1.x1 = linieX.x1 + 0.03;
            linieX1.y1 = linieX.y1 - 0.015;
            linieX1.Stift = Properties.Settings.Default.StiftXAchse;
            linieX1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleText txtX = allDrawElements.AddText();
            txtX.x0 = linieX.x1;
            txtX.y0 = linieX.y1;
            txtX.Text = "X";
            // Different alignment value from the front view's 3, matching the reversed arrow
            // direction.
            txtX.Ausrichtung = 5;
            txtX.Texthoehe = 0.07;
            txtX.Stift = Properties.Settings.Default.StiftXAchse;
            txtX.StiftHintergrund = Properties.Settings.Default.StiftBG;
            txtX.StiftUmrandung = Properties.Settings.Default.StiftBG;

            clsEleLinie linieY = allDrawElements.AddLinie();
            linieY.x0 = wand.Laenge;
            linieY.y0 = y - wand.Hoehe;
            linieY.x1 = wand.Laenge;
            linieY.y1 = y - wand.Hoehe + 0.3;
            linieY.Stift = Properties.Settings.Default.StiftYAchse;
            linieY.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieY0 = allDrawElements.AddLinie();
            linieY0.x0 = linieY.x1;
            linieY0.y0 = linieY.y1;
            linieY0.x1 = linieY.x1 - 0.015;
            linieY0.y1 = linieY.y1 - 0.03;
            linieY0.Stift = Properties.Settings.Default.StiftYAchse;
            linieY0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieY1 = allDrawElements.AddLinie();
            linieY1.x0 = linieY.x1;
            linieY1.y0 = linieY.y1;
            linieY1.x1 = linieY.x1 + 0.015;
            linieY1.y1 = linieY.y1 - 0.03;
            linieY1.Stift = Properties.Settings.Default.StiftYAchse;
            linieY1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleText txtY = allDrawElements.AddText();
            txtY.x0 = linieY.x1;
            txtY.y0 = linieY.y1 + 0.03;
            txtY.Text = "Y";
            txtY.Ausrichtung = 1;
            txtY.Texthoehe = 0.07;
            txtY.Stift = Properties.Settings.Default.StiftYAchse;
            txtY.StiftHintergrund = Properties.Settings.Default.StiftBG;
            txtY.StiftUmrandung = Properties.Settings.Default.StiftBG;
        }

        /// <summary>
        /// Horizontal-cut axes with the origin at (0, yZeichnung). X points 0.3 to the right. The
        /// second axis points 0.3 downward, uses the Z pen and is labelled "Z". This matches
        /// DrawMattenEFPInHCut, which places depth Z at yZeichnung - Z.
        /// </summary>
        private void DrawCoordSystemHCut(double yZeichnung)
        {
            clsEleLinie linieX = allDrawElements.AddLinie();
            linieX.x0 = 0;
            linieX.y0 = yZeichnung;
            linieX.x1 = 0.3;
            linieX.y1 = yZeichnung;
            linieX.Stift = Properties.Settings.Default.StiftXAchse;
            linieX.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieX0 = allDrawElements.AddLinie();
            linieX0.x0 = linieX.x1;
            linieX0.y0 = linieX.y1;
            linieX0.x1 = linieX.x1 - 0.03;
            linieX0.y1 = yZeichnung + 0.015;
            linieX0.Stift = Properties.Settings.Default.StiftXAchse;
            linieX0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieX1 = allDrawElements.AddLinie();
            linieX1.x0 = linieX.x1;
            linieX1.y0 = linieX.y1;
            linieX1.x1 = linieX.x1 - 0.03;
            linieX1.y1 = yZeichnung - 0.015;
            linieX1.Stift = Properties.Settings.Default.StiftXAchse;
            linieX1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleText txtX = allDrawElements.AddText();
            txtX.x0 = linieX.x1;
            txtX.y0 = linieX.y1;
            txtX.Text = "X";
            txtX.Ausrichtung = 3;
            txtX.Texthoehe = 0.07;
            txtX.Stift = Properties.Settings.Default.StiftXAchse;
            txtX.StiftHintergrund = Properties.Settings.Default.StiftBG;
            txtX.StiftUmrandung = Properties.Settings.Default.StiftBG;

            // Despite the name linieY, this shaft is the Z axis drawn with StiftZAchse.
            clsEleLinie linieY = allDrawElements.AddLinie();
            linieY.x0 = 0;
            linieY.y0 = yZeichnung;
            linieY.x1 = 0.0;
            linieY.y1 = yZeichnung - 0.3;
            linieY.Stift = Properties.Settings.Default.StiftZAchse;
            linieY.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieY0 = allDrawElements.AddLinie();
            linieY0.x0 = linieY.x1;
            linieY0.y0 = linieY.y1;
            linieY0.x1 = -0.015;
            // Head strokes step 0.03 back up the shaft because it points downward.
            linieY0.y1 = linieY.y1 + 0.03;
            linieY0.Stift = Properties.Settings.Default.StiftZAchse;
            linieY0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieY1 = allDrawElements.AddLinie();
            linieY1.x0 = linieY.x1;
            linieY1.y0 = linieY.y1;
            linieY1.x1 = +0.015;
            linieY1.y1 = linieY.y1 + 0.03;
            linieY1.Stift = Properties.Settings.Default.StiftZAchse;
            linieY1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleText txtY = allDrawElements.AddText();
            txtY.x0 = linieY.x1;
            // Label placed 0.03 below the downward tip.
            txtY.y0 = linieY.y1 - 0.03;
            txtY.Text = "Z";
            txtY.Ausrichtung = 7;
            txtY.Texthoehe = 0.07;
            txtY.Stift = Properties.Settings.Default.StiftZAchse;
            txtY.StiftHintergrund = Properties.Settings.Default.StiftBG;
            txtY.StiftUmrandung = Properties.Settings.Default.StiftBG;
        }

        /// <summary>
        /// Vertical-cut axes with the origin at (xZeichnung, 0). The Z arrow points 0.3 to the left
        /// with heads stepping back right. The Y arrow points 0.3 up, labelled 0.03 above its tip.
        /// The local names are swapped relative to content: linieY draws Z and linieX draws Y.
        /// </summary>
        private void DrawCoordSystemVCut(double xZeichnung)
        {
            clsEleLinie linieY = allDrawElements.AddLinie();
            linieY.x0 = xZeichnung;
            linieY.y0 = 0;
            linieY.x1 = xZeichnung - 0.3;
            linieY.y1 = 0;
            linieY.Stift = Properties.Settings.Default.StiftZAchse;
            linieY.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieY0 = allDrawElements.AddLinie();
            linieY0.x0 = linieY.x1;
            linieY0.y0 = linieY.y1;
            linieY0.x1 = linieY.x1 + 0.03;
            linieY0.y1 = linieY.y1 + 0.015;
            linieY0.Stift = Properties.Settings.Default.StiftZAchse;
            linieY0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieY1 = allDrawElements.AddLinie();
            linieY1.x0 = linieY.x1;
            linieY1.y0 = linieY.y1;
            linieY1.x1 = linieY.x1 + 0.03;
            linieY1.y1 = linieY.y1 - 0.015;
            linieY1.Stift = Properties.Settings.Default.StiftZAchse;
            linieY1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleText txtY = allDrawElements.AddText();
            txtY.x0 = linieY.x1;
            txtY.y0 = linieY.y1;
            txtY.Text = "Z";
            txtY.Ausrichtung = 5;
            txtY.Texthoehe = 0.07;
            txtY.Stift = Properties.Settings.Default.StiftZAchse;
            txtY.StiftHintergrund = Properties.Settings.Default.StiftBG;
            txtY.StiftUmrandung = Properties.Settings.Default.StiftBG;

            // Y axis of the vertical cut, drawn with the Y pen although held in variables named
            // linieX.
            clsEleLinie linieX = allDrawElements.AddLinie();
            linieX.x0 = xZeichnung;
            linieX.y0 = 0;
            linieX.x1 = xZeichnung;
            linieX.y1 = 0.3;
            linieX.Stift = Properties.Settings.Default.StiftYAchse;
            linieX.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieX0 = allDrawElements.AddLinie();
            linieX0.x0 = linieX.x1;
            linieX0.y0 = linieX.y1;
            linieX0.x1 = linieX.x1 - 0.015;
            linieX0.y1 = linieX.y1 - 0.03;
            linieX0.Stift = Properties.Settings.Default.StiftYAchse;
            linieX0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleLinie linieX1 = allDrawElements.AddLinie();
            linieX1.x0 = linieX.x1;
            linieX1.y0 = linieX.y1;
            linieX1.x1 = linieX.x1 + 0.015;
            linieX1.y1 = linieX.y1 - 0.03;
            linieX1.Stift = Properties.Settings.Default.StiftYAchse;
            linieX1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
            clsEleText txtX = allDrawElements.AddText();
            txtX.x0 = linieX.x1;
            txtX.y0 = linieX.y1 + 0.03;
            txtX.Text = "Y";
            txtX.Ausrichtung = 1;
            txtX.Texthoehe = 0.07;
            txtX.Stift = Properties.Settings.Default.StiftYAchse;
            txtX.StiftHintergrund = Properties.Settings.Default.StiftBG;
            txtX.StiftUmrandung = Properties.Settings.Default.StiftBG;
        }

        /// <summary>
        /// Draws two solid guide lines across the wall from x 0 to wand.Laenge, only while
        /// ShowBetondeckung is set. yZeichnung is the wall's centre line. The first line lies
        /// BetonUeberdeckungInnen inside the face at yZeichnung + Dicke/2, and the second lies
        /// BetonUeberdeckungAussen inside the face at yZeichnung - Dicke/2. Example: yZeichnung 0,
        /// Dicke 0.3, Innen 0.03, Aussen 0.04 give lines at 0.12 and -0.11. Each line gets a text
        /// label with the cover value.
        /// </summary>
        private void DrawBetondeckungHCut(Wand wand, double yZeichnung)
        {
            if (Properties.Settings.Default.ShowBetondeckung)
            {
                // Horizontal gap between x = 0 and the label, placing the label just left of the
                // line's start.
                double deltaX = 0.01;

                clsEleLinie drz0 = allDrawElements.AddLinie();
                drz0.x0 = 0;
                drz0.y0 = yZeichnung + (wand.Dicke * .5) - wand.BetonUeberdeckungInnen;
                drz0.x1 = wand.Laenge;
                drz0.y1 = yZeichnung + (wand.Dicke * .5) - wand.BetonUeberdeckungInnen;
                drz0.Stift = Properties.Settings.Default.StiftBetondeckungHilfe;
                drz0.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleText drzsp0 = allDrawElements.AddText();
                drzsp0.x0 = drz0.x0 - deltaX;
                drzsp0.y0 = yZeichnung + (wand.Dicke * .5) - wand.BetonUeberdeckungInnen;
                // "0.00" gives two decimals with the current culture's decimal separator, followed
                // by " m".
                drzsp0.Text = ((wand.BetonUeberdeckungInnen).ToString("0.00") + " m");
                drzsp0.Ausrichtung = 5;
                drzsp0.Texthoehe = 0.04;
                drzsp0.Stift = Properties.Settings.Default.StiftBetondeckungHilfe;
                drzsp0.StiftHintergrund = Properties.Settings.Default.StiftBG;
                drzsp0.StiftUmrandung = Properties.Settings.Default.StiftBG;
                // Second guide line, measured upward from the face at yZeichnung - Dicke/2.
                clsEleLinie drz1 = allDrawElements.AddLinie();
                drz1.x0 = 0;
                drz1.y0 = yZeichnung - (wand.Dicke * .5) + wand.BetonUeberdeckungAussen;
                drz1.x1 = wand.Laenge;
                drz1.y1 = yZeichnung - (wand.Dicke * .5) + wand.BetonUeberdeckungAussen;
                drz1.Stift = Properties.Settings.Default.StiftBetondeckungHilfe;
                drz1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                clsEleText drzsp1 = allDrawElements.AddText();
                drzsp1.x0 = drz1.x0 - deltaX;
                drzsp1.y0 = yZeichnung - (wand.Dicke * .5) + wand.BetonUeberdeckungAussen;
                // Label shows BetonUeberdeckungAussen in the same format as the first label.
                drzsp1.Text = ((wand.BetonUeberdeckungAussen).ToString("0.00") + " m");
                drzsp1.Ausrichtung = 5;
                drzsp1.Texthoehe = 0.04;
                drzsp1.Stift = Properties.Settings.Default.StiftBetondeckungHilfe;
                drzsp1.StiftHintergrund = Properties.Settings.Default.StiftBG;
                drzsp1.StiftUmrandung = Properties.Settings.Default.StiftBG;
            }
        }
        #endregion

        #endregion
    }
}
