/*
 * Adds the lines, circles and texts that show wall features as seen from the back of a wall to a
 * shared element list. These features are rectangular and round openings, slots, adjoining walls
 * and section markers. Each x position is mirrored as wall length minus the front-view offset, so
 * a feature near the front's left end appears near the right end here. The y argument is the
 * drawing height of the wall's top edge: the wall's bottom lies at y minus wall height, and
 * feature Y offsets are measured up from there. The methods only append elements through AddLinie,
 * AddKreis or AddText and fill in their pens, line types and tags from application settings.
 */
#region "using"
using System.Windows.Forms;
using alraNor;
using norreRio;
#endregion

namespace valsaNo
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Absolute margin used to treat a coordinate as zero or as equal to a wall dimension, so
		/// floating-point noise does not decide whether an edge is drawn.
		/// </summary>
		public const double TOLERANCE=1e-9;
		/// <summary>
		/// Gap between a section arrow's tip and its label. It is applied downward for horizontal
		/// cuts and to the right for vertical ones.
		/// </summary>
		double abst_pfeil_text;
		
        /// <summary>
        /// Element list every method here appends to; each Add call hands back an element that the
        /// method then fills in.
        /// </summary>
        clsElemente allDrawElements;

		/// <summary>
		/// Draws up to four edges of a rectangular opening. An edge is skipped when it lies on the
		/// wall's boundary: the near side when X is within TOLERANCE of 0, the bottom when Y is,
		/// the top when MaxY matches wall height, and the far side when MaxX matches wall length.
		/// An opening filling the whole wall therefore adds nothing.
		/// </summary>
		private void DrawWandAussparungRechteckVonHinten(WandAussparung wa, double y)
		{
			if (wa.X> TOLERANCE)
			{
				clsEleLinie lin1 = allDrawElements.AddLinie();
				// Mirrored position: with wall length 5 and X 1 this edge sits at x 4. With Breite
				// 0.8 the far edge then lies at 5 - 1.8 = 3.2, left of this one.
				lin1.x0 = (wa.Wand.Laenge - wa.X); 
				// Bottom of the opening: wall bottom (y - Hoehe) raised by the opening's Y.
				lin1.y0 = (y - wa.Wand.Hoehe + wa.Y);
				lin1.x1 = lin1.x0;
				lin1.y1 = y - wa.Wand.Hoehe + wa.Y + wa.Hoehe;
				lin1.Stift = Properties.Settings.Default.StiftWand;
				lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
				lin1.tag = 1000;
			}
			// Top edge, drawn unless MaxY equals the wall height within TOLERANCE, i.e. the
			// opening reaches the wall's top.
			if (System.Math.Abs(wa.MaxY - wa.Wand.Hoehe) > TOLERANCE)
			{
				clsEleLinie lin2 = allDrawElements.AddLinie();
				lin2.x0 = (wa.Wand.Laenge - wa.X); 
				lin2.y0 = (y - wa.Wand.Hoehe + wa.Y + wa.Hoehe);
				lin2.x1 = (wa.Wand.Laenge - (wa.X + wa.Breite));
				lin2.y1 = (y - wa.Wand.Hoehe + wa.Y + wa.Hoehe);
				lin2.Stift = Properties.Settings.Default.StiftWand;
				lin2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
				lin2.tag = 1000;
			}
			// Far side at Laenge - (X + Breite), skipped when MaxX reaches the wall's length; in
			// the back view that is the wall's left end at x 0.
			if (System.Math.Abs(wa.MaxX - wa.Wand.Laenge) > TOLERANCE)
			{
				clsEleLinie lin3 = allDrawElements.AddLinie();
				lin3.x0 = (wa.Wand.Laenge - (wa.X + wa.Breite)); 
				lin3.y0 = (y - wa.Wand.Hoehe + wa.Y + wa.Hoehe);
				lin3.x1 = (wa.Wand.Laenge - (wa.X + wa.Breite));
				lin3.y1 = (y - wa.Wand.Hoehe + wa.Y);
				lin3.Stift = Properties.Settings.Default.StiftWand;
				lin3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
				lin3.tag = 1000;
			}
			// Bottom edge, omitted for openings that start at floor level (Y within TOLERANCE of
			// 0).
			if (wa.Y> TOLERANCE)
			{
				clsEleLinie lin4 = allDrawElements.AddLinie();
				lin4.x0 = (wa.Wand.Laenge - (wa.X + wa.Breite)); 
				lin4.y0 = (y - wa.Wand.Hoehe + wa.Y);
				lin4.x1 = (wa.Wand.Laenge - wa.X);
				lin4.y1 = (y - wa.Wand.Hoehe + wa.Y);
				lin4.Stift = Properties.Settings.Default.StiftWand;
				lin4.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
				lin4.tag = 1000;
			}
		}
		/// <summary>
		/// Draws a round opening as one circle whose diameter is Breite; the opening's Hoehe is not
		/// read. X and Y locate the lower left of the circle's bounding square, so the centre lies
		/// r further in. Example: wall length 5, X 1, Breite 0.4 gives r 0.2 and centre x 5 - 1.2 =
		/// 3.8.
		/// </summary>
		private void DrawWandAussparungKreisVonHinten(WandAussparung wa, double y)
		{
			double r = wa.Breite * 0.5;
			clsEleKreis cir1 = allDrawElements.AddKreis();
			cir1.x0 = (wa.Wand.Laenge - (wa.X + r));
			cir1.y0 = (y - wa.Wand.Hoehe + (wa.Y + r));
			cir1.Radius = r;
			cir1.Stift = Properties.Settings.Default.StiftWand;
			cir1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			cir1.tag = 1000;
		}
		/// <summary>
		/// Draws a slot as four edges, always, even for zero size. Outside-face slots (Seite
		/// Aussen) are solid, all others dashed, and the same line type is chosen for all four
		/// edges. A depth label is added only when both Hoehe and Breite exceed TOLERANCE.
		/// </summary>
		private void DrawWandSchlitzVonHinten(WandSchlitz ws, double y)
		{
			// Near side at the mirrored X, from the slot's bottom to its top.
			clsEleLinie lin1 = allDrawElements.AddLinie();
			lin1.x0 = (ws.Wand.Laenge - ws.X);
			lin1.y0 = (y - ws.Wand.Hoehe + ws.Y);
			lin1.x1 = (ws.Wand.Laenge - ws.X);
			lin1.y1 = (y - ws.Wand.Hoehe + ws.Y + ws.Hoehe);
			lin1.Stift = Properties.Settings.Default.StiftWand;
			lin1.tag = 1000;
			if (ws.Seite == WandSeite.Aussen)
			{
				lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			}
			else
			{
				lin1.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			}			
			// Top edge, running from the near side toward the far side at Laenge - (X + Breite).
			clsEleLinie lin2 = allDrawElements.AddLinie();
			lin2.x0 = (ws.Wand.Laenge - ws.X);
			lin2.y0 = (y - ws.Wand.Hoehe + ws.Y + ws.Hoehe);
			lin2.x1 = (ws.Wand.Laenge - (ws.X + ws.Breite));
			lin2.y1 = (y - ws.Wand.Hoehe + ws.Y + ws.Hoehe);
			lin2.Stift = Properties.Settings.Default.StiftWand;
			lin2.tag = 1000;
			if (ws.Seite == WandSeite.Aussen)
			{
				lin2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			}
			else
			{
				lin2.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			}			
			// Far side, drawn top to bottom so the four lines trace the outline in order.
			clsEleLinie lin3 = allDrawElements.AddLinie();
			lin3.x0 = (ws.Wand.Laenge - (ws.X + ws.Breite));
			lin3.y0 = (y - ws.Wand.Hoehe + ws.Y + ws.Hoehe);
			lin3.x1 = (ws.Wand.Laenge - (ws.X + ws.Breite));
			lin3.y1 = (y - ws.Wand.Hoehe + ws.Y);
			lin3.Stift = Properties.Settings.Default.StiftWand;
			lin3.tag = 1000;
			if (ws.Seite == WandSeite.Aussen)
			{
				lin3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			}
			else
			{
				lin3.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			}			
			// Bottom edge, closing the outline back at the near side.
			clsEleLinie lin4 = allDrawElements.AddLinie();
			lin4.x0 = (ws.Wand.Laenge - (ws.X + ws.Breite));
			lin4.y0 = (y - ws.Wand.Hoehe + ws.Y);
			lin4.x1 = (ws.Wand.Laenge - ws.X);
			lin4.y1 = (y - ws.Wand.Hoehe + ws.Y);
			lin4.Stift = Properties.Settings.Default.StiftWand;
			lin4.tag = 1000;
			if (ws.Seite == WandSeite.Aussen)
			{
				lin4.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			}
			else
			{
				lin4.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			}	
			// Without this guard a zero-width or zero-height slot would still get a label.
			if (ws.Hoehe > TOLERANCE && ws.Breite > TOLERANCE)
			{
				clsEleText t = allDrawElements.AddText();
				// Depth with two decimals, e.g. Tiefe 0.15 gives "t = 0.15m"; the decimal
				// separator follows the current culture.
				t.Text = "t = " + ws.Tiefe.ToString("0.00") + "m";
				t.Texthoehe = 0.04;
				// Anchor sits 0.02 inside the slot's near-top corner: 0.02 left of x = Laenge - X
				// and 0.02 below the top.
				t.x0 = (ws.Wand.Laenge - (ws.X + 0.02));
				t.y0 = (y - ws.Wand.Hoehe + ws.Y + ws.Hoehe - 0.02);
				// Wide slots get horizontal text; tall or square slots (Breite not greater than
				// Hoehe) get text turned -90 degrees so it runs down along the slot.
				if (ws.Breite > ws.Hoehe)
				{
					t.Ausrichtung = zenviTix.eAusrichtung.LinksUnten;
					t.Winkel = 0.0;
				}
				else
				{
					t.Ausrichtung = zenviTix.eAusrichtung.RechtsOben;
					t.Winkel = -90.0;
				}
				t.Stift = Properties.Settings.Default.StiftWand;
				t.StiftHintergrund = Properties.Settings.Default.StiftBG;
				t.StiftUmrandung = Properties.Settings.Default.StiftBG;
				t.tag = 1000;
			}
		}
		/// <summary>
		/// Draws where another wall meets this one, as a rectangle Dicke wide at Lage, from the
		/// wall's bottom up to the adjoining wall's Hoehe. Unlike openings, no edge is ever
		/// skipped. Example: length 5, Lage 2, Dicke 0.2 gives vertical edges at x 3 and 2.8. Solid
		/// for Aussen, dashed otherwise.
		/// </summary>
		private void DrawAbgehendeWandVonHinten(AbgehendeWand aw, double y)
		{
			clsEleLinie lin1 = allDrawElements.AddLinie();
			lin1.x0 = (aw.Wand.Laenge - aw.Lage);
			// Starts at the wall bottom itself, not at a Y offset, because the adjoining wall is
			// placed only by Lage along the length.
			lin1.y0 = (y - aw.Wand.Hoehe);
			lin1.x1 = (aw.Wand.Laenge - aw.Lage);
			lin1.y1 = (y - aw.Wand.Hoehe + aw.Hoehe);
			lin1.Stift = Properties.Settings.Default.StiftWand;
			lin1.tag = 1000;
			if (aw.Seite == WandSeite.Aussen)
			{
				lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			}
			else
			{
				lin1.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			}	 

			clsEleLinie lin2 = allDrawElements.AddLinie();
			lin2.x0 = (aw.Wand.Laenge - aw.Lage);
			lin2.y0 = (y - aw.Wand.Hoehe + aw.Hoehe);
			lin2.x1 = (aw.Wand.Laenge - (aw.Lage + aw.Dicke));
			lin2.y1 = (y - aw.Wand.Hoehe + aw.Hoehe);
			lin2.Stift = Properties.Settings.Default.StiftWand;
			lin2.tag = 1000;
			if (aw.Seite == WandSeite.Aussen)
			{
				lin2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			}
			else
			{
				lin2.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			}	 

			clsEleLinie lin3 = allDrawElements.AddLinie();
			lin3.x0 = (aw.Wand.Laenge - (aw.Lage + aw.Dicke));
			lin3.y0 = (y - aw.Wand.Hoehe + aw.Hoehe);
			lin3.x1 = (aw.Wand.Laenge - (aw.Lage + aw.Dicke));
			lin3.y1 = (y - aw.Wand.Hoehe);
			lin3.Stift = Properties.Settings.Default.StiftWand;
			lin3.tag = 1000;
			if (aw.Seite == WandSeite.Aussen)
			{
				lin3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			}
			else
			{
				lin3.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			}	 

			clsEleLinie lin4 = allDrawElements.AddLinie();
			lin4.x0 = (aw.Wand.Laenge - (aw.Lage + aw.Dicke));
			lin4.y0 = (y - aw.Wand.Hoehe);
			lin4.x1 = (aw.Wand.Laenge - aw.Lage);
			lin4.y1 = (y - aw.Wand.Hoehe);
			lin4.Stift = Properties.Settings.Default.StiftWand;
			lin4.tag = 1000;
			if (aw.Seite == WandSeite.Aussen)
			{
				lin4.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
			}
			else
			{
				lin4.LinienTyp = Properties.Settings.Default.LineTypeGestrichelt;
			}	 
		}
		/// <summary>
		/// Each section marker is drawn twice, once at each end of the cut line. Richtung values
		/// other than Horizontal and Vertikal draw nothing.
		/// </summary>
		private void DrawSchnittPfeilVonHinten(WandSchnitt ws, double y)
		{
			// Horizontal cut at height y - Hoehe + Lage, marked outside both wall ends: left from
			// x -0.25 to -0.5, right from Laenge + 0.25 to Laenge + 0.5. These arrow elements get
			// no tag, unlike the wall features tagged 1000.
			if (ws.Richtung == Ausrichtung.Horizontal)
			{
				clsEleLinie lin1 = allDrawElements.AddLinie();
				lin1.x0 = (-0.25);
				lin1.y0 = (y - ws.Wand.Hoehe + ws.Lage);
				lin1.x1 = (-0.5);
				lin1.y1 = (y - ws.Wand.Hoehe + ws.Lage);
				lin1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				// Stub hanging 0.25 down from the outer end of the leader.
				clsEleLinie lin2 = allDrawElements.AddLinie();
				lin2.x0 = (lin1.x1);
				lin2.y0 = (y - ws.Wand.Hoehe + ws.Lage);
				lin2.x1 = (lin1.x1);
				lin2.y1 = (y - ws.Wand.Hoehe + ws.Lage - 0.25);
				lin2.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				// Arrowhead: two 0.125 diagonals rise left and right from the stub's bottom tip,
				// and lin5 joins their ends, forming a triangle that points down.
				clsEleLinie lin3 = allDrawElements.AddLinie();
				lin3.x0 = (lin2.x0);
				lin3.y0 = (lin2.y1);
				lin3.x1 = (lin2.x0 - 0.125);
				lin3.y1 = (lin2.y1 + 0.125);
				lin3.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin4 = allDrawElements.AddLinie();
				lin4.x0 = (lin2.x0);
				lin4.y0 = (lin2.y1);
				lin4.x1 = (lin2.x0 + 0.125);
				lin4.y1 = (lin2.y1 + 0.125);
				lin4.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin4.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin5 = allDrawElements.AddLinie();
				lin5.x0 = (lin3.x1);
				lin5.y0 = (lin3.y1);
				lin5.x1 = (lin4.x1);
				lin5.y1 = (lin4.y1);
				lin5.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin5.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				// Label under the tip, lowered by abst_pfeil_text and aligned by its right middle
				// point.
				clsEleText txt1 = allDrawElements.AddText();
				txt1.x0 = (lin2.x1);
				txt1.y0 = (lin2.y1 - abst_pfeil_text);
				txt1.Text = ws.Bezeichnung;  
				txt1.Ausrichtung = zenviTix.eAusrichtung.RechtsMitte;
				txt1.Texthoehe = 0.1;
				txt1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				txt1.StiftHintergrund = Properties.Settings.Default.StiftBG;
				txt1.StiftUmrandung = Properties.Settings.Default.StiftBG;
				
				
				// Right-hand marker, built like the left one but starting 0.25 beyond the wall
				// length, so both arrows point down.
				clsEleLinie lin6 = allDrawElements.AddLinie();
				lin6.x0 = (ws.Wand.Laenge + 0.25);
				lin6.y0 = (y - ws.Wand.Hoehe + ws.Lage);
				lin6.x1 = (ws.Wand.Laenge + 0.25 + 0.25);
				lin6.y1 = (y - ws.Wand.Hoehe + ws.Lage);
				lin6.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin6.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin7 = allDrawElements.AddLinie();
				lin7.x0 = (lin6.x1);
				lin7.y0 = (y - ws.Wand.Hoehe + ws.Lage);
				lin7.x1 = (lin6.x1);
				lin7.y1 = (y - ws.Wand.Hoehe + ws.Lage - 0.25);
				lin7.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin7.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

				clsEleLinie lin8 = allDrawElements.AddLinie();
				lin8.x0 = (lin7.x0);
				lin8.y0 = (lin7.y1);
				lin8.x1 = (lin7.x0 - 0.125);
				lin8.y1 = (lin7.y1 + 0.125);
				lin8.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin8.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin9 = allDrawElements.AddLinie();
				lin9.x0 = (lin7.x0);
				lin9.y0 = (lin7.y1);
				lin9.x1 = (lin7.x0 + 0.125);
				lin9.y1 = (lin7.y1 + 0.125);
				lin9.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin9.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie linA = allDrawElements.AddLinie();
				linA.x0 = (lin8.x1);
				linA.y0 = (lin8.y1);
				linA.x1 = (lin9.x1);
				linA.y1 = (lin9.y1);
				linA.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				linA.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleText txtA = allDrawElements.AddText();
				txtA.x0 = (lin7.x1);
				txtA.y0 = (lin7.y1 - abst_pfeil_text);
				txtA.Text = ws.Bezeichnung;
				txtA.Ausrichtung = zenviTix.eAusrichtung.RechtsMitte;
				txtA.Texthoehe = 0.1;
				txtA.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				txtA.StiftHintergrund = Properties.Settings.Default.StiftBG;
				txtA.StiftUmrandung = Properties.Settings.Default.StiftBG;
                
			}
			// Vertical cut at the mirrored position Laenge - Lage. One marker starts 0.25 above
			// the top slab (DeckenDickeOben) and one starts 0.25 below the bottom slab
			// (DeckenDickeUnten); each leader is 0.25 long.
			if (ws.Richtung == Ausrichtung.Vertikal)
			{
				clsEleLinie lin1 = allDrawElements.AddLinie();
				lin1.x0 = (ws.Wand.Laenge - ws.Lage);
				lin1.y0 = (y + ws.Wand.DeckenDickeOben + 0.25);
				lin1.x1 = (ws.Wand.Laenge - ws.Lage);
				lin1.y1 = (y + ws.Wand.DeckenDickeOben + 0.25 + 0.25);
				lin1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin1.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				// Stub running 0.25 to the right from the leader's far end, so the arrow points
				// toward +x.
				clsEleLinie lin2 = allDrawElements.AddLinie();
				lin2.x0 = (ws.Wand.Laenge - ws.Lage);
				lin2.y0 = (lin1.y1);
				lin2.x1 = (ws.Wand.Laenge - ws.Lage + 0.25);
				lin2.y1 = (lin1.y1);
				lin2.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin2.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				// Arrowhead with its tip at the stub's right end: diagonals go back 0.125 and up
				// or down 0.125, and lin5 closes the triangle.
				clsEleLinie lin3 = allDrawElements.AddLinie();
				lin3.x0 = (lin2.x1);
				lin3.y0 = (lin2.y1);
				lin3.x1 = (lin2.x1 - 0.125);
				lin3.y1 = (lin2.y1 + 0.125);
				lin3.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin3.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin4 = allDrawElements.AddLinie();
				lin4.x0 = (lin2.x1);
				lin4.y0 = (lin2.y1);
				lin4.x1 = (lin2.x1 - 0.125);
				lin4.y1 = (lin2.y1 - 0.125);
				lin4.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin4.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin5 = allDrawElements.AddLinie();
				lin5.x0 = (lin3.x1);
				lin5.y0 = (lin3.y1);
				lin5.x1 = (lin4.x1);
				lin5.y1 = (lin4.y1);
				lin5.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin5.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
    
				// Label turned 90 degrees, placed abst_pfeil_text right of the tip at the stub's
				// height.
				clsEleText txt1 = allDrawElements.AddText();
				txt1.x0 = (lin2.x1 + abst_pfeil_text);
				txt1.y0 = (lin2.y1);
				txt1.Text = ws.Bezeichnung;  
				txt1.Ausrichtung = zenviTix.eAusrichtung.RechtsMitte;
				txt1.Texthoehe = 0.1;
				txt1.Winkel = 90.0;
				txt1.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				txt1.StiftHintergrund = Properties.Settings.Default.StiftBG;
				txt1.StiftUmrandung = Properties.Settings.Default.StiftBG;

				
				// Lower marker: its leader runs downward from below the bottom slab, and its stub
				// and arrowhead repeat the upper ones so both point the same way.
				clsEleLinie lin6 = allDrawElements.AddLinie();
				lin6.x0 = (ws.Wand.Laenge - ws.Lage);
				lin6.y0 = (y - ws.Wand.Hoehe - ws.Wand.DeckenDickeUnten - 0.25);
				lin6.x1 = (ws.Wand.Laenge - ws.Lage);
				lin6.y1 = (y - ws.Wand.Hoehe - ws.Wand.DeckenDickeUnten - 0.25 - 0.25);
				lin6.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin6.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin7 = allDrawElements.AddLinie();
				lin7.x0 = (ws.Wand.Laenge - ws.Lage);
				lin7.y0 = (lin6.y1);
				lin7.x1 = (ws.Wand.Laenge - ws.Lage + 0.25);
				lin7.y1 = (lin6.y1);
				lin7.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin7.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin8 = allDrawElements.AddLinie();
				lin8.x0 = (lin7.x1);
				lin8.y0 = (lin7.y1);
				lin8.x1 = (lin7.x1 - 0.125);
				lin8.y1 = (lin7.y1 + 0.125);
				lin8.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin8.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie lin9 = allDrawElements.AddLinie();
				lin9.x0 = (lin7.x1);
				lin9.y0 = (lin7.y1);
				lin9.x1 = (lin7.x1 - 0.125);
				lin9.y1 = (lin7.y1 - 0.125);
				lin9.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				lin9.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                
				clsEleLinie linA = allDrawElements.AddLinie();
				linA.x0 = (lin8.x1);
				linA.y0 = (lin8.y1);
				linA.x1 = (lin9.x1);
				linA.y1 = (lin9.y1);
				linA.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				linA.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;

				clsEleText txtA = allDrawElements.AddText();
				txtA.x0 = (lin7.x1 + abst_pfeil_text);
				txtA.y0 = (lin7.y1);
				txtA.Text = ws.Bezeichnung;
				txtA.Ausrichtung = zenviTix.eAusrichtung.RechtsMitte;
				txtA.Texthoehe = 0.1;
				txtA.Winkel = 90.0;
				txtA.Stift = Properties.Settings.Default.StiftSchnittPfeil;
				txtA.StiftHintergrund = Properties.Settings.Default.StiftBG;
				txtA.StiftUmrandung = Properties.Settings.Default.StiftBG;
                
			}
		}
	}
}
