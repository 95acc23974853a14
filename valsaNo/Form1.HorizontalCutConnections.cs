/*
 * Draws the section arrow above a wall view and the plan-view outline and labels of reinforcement
 * connections where a branching wall meets a wall, all into the shared allDrawElements collection.
 * Each method only appends lines and texts, taking pens and line types from Settings.Default, so
 * drawing order follows call order and nothing is removed here. The two rectangle methods place a
 * rectangle Profil wide and Hoehe tall, centred on the branching wall's thickness and against the
 * face named by its Seite. The text method adds rotated labels to the right of the wall and a
 * leader that ends in a slash on that face.
 */
using System.Windows.Forms;
using zenviTix;
using valsaNo.Properties;
using alraNor;
using alraNor.Anschluesse;
using norreRio;

namespace valsaNo
{
    public partial class Form1 : Form
    {
        #region Ansicht-und-Schnitt-Zeichnungen

        #region Schnittpfeil

        private void DrawAnsichtPfeil(Wand wand, double y)
        {
            //negativer Überstand von Bemassung zu Pfeil in Y direction
            double ueberstand_von_bem_zu_strichpunkt = 1.0;

            //Pfeilstück Breite in y-Richtung
            double pfeilstuck_breite = 0.50;

            //Pfeilstück Breite in x-Richtung
            double pfeilstuck_laenge_sonst = 0.05;

            //Pfeilstück Breite in x-Richtung
            double pfeilstuck_laenge = 0.1;

            clsEleText et;
            // Each text sits 0.5 inward from its end of the dash-dot line and 0.03 above it, 0.1
            // high.
            double pfeil_text_x_ofs = 0.5;
            double pfeil_text_y_ofs = 0.03;
            double texthoehe = 0.1;

            //negativer Überstand von Bemassungslinie zu Pfeil in X direction
            double pfeil_ofs_x = 0.25;

            //strichpunktlinie
            clsEleLinie strpktle = allDrawElements.AddLinie();
            // Every later element takes its coordinates from this line's end points, so it has to
            // be set up first.
            strpktle.x0 = -pfeil_ofs_x;
            strpktle.y0 = y + ueberstand_von_bem_zu_strichpunkt;
            strpktle.x1 = wand.Laenge + pfeil_ofs_x;
            strpktle.y1 = strpktle.y0;
            strpktle.Stift = Settings.Default.StiftSchnittPfeil;
            strpktle.LinienTyp = Settings.Default.LineTypeStrichPunkt;

            //vertikale Pfeillinie am Linken Ende der StrichpunktLinie
            clsEleLinie lv = allDrawElements.AddLinie();
            // The drop keeps the dash-dot type; only the arrowhead below it is solid.
            lv.x0 = strpktle.x0;
            lv.y0 = strpktle.y0;
            lv.x1 = lv.x0;
            lv.y1 = lv.y0 - pfeilstuck_breite;
            lv.Stift = Settings.Default.StiftSchnittPfeil;
            lv.LinienTyp = Settings.Default.LineTypeStrichPunkt;

            //erste Linie links
            clsEleLinie l1 = allDrawElements.AddLinie();
            // l1 and l3 form the base of the head, each going half of pfeilstuck_laenge_sonst to
            // one side of the drop; l2 and l4 run from those base ends to the tip
            // pfeilstuck_laenge below, giving a triangle 0.05 wide and 0.1 long.
            l1.x0 = lv.x1;
            l1.y0 = lv.y1;
            l1.x1 = strpktle.x0 + (pfeilstuck_laenge_sonst * 0.5); //da am Anfang nach links noch die Linie zeigt, die halber muss des Stücks sein
            l1.y1 = lv.y1;
            l1.Stift = Settings.Default.StiftSchnittPfeil;
            l1.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //vertikale Linie vor Rückwand
            clsEleLinie l2 = allDrawElements.AddLinie();
            l2.x0 = l1.x1;
            l2.y0 = l1.y1;
            l2.x1 = lv.x1;
            l2.y1 = lv.y1 - pfeilstuck_laenge;
            l2.Stift = Settings.Default.StiftSchnittPfeil;
            l2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //zweite Linie
            clsEleLinie l3 = allDrawElements.AddLinie();
            l3.x0 = lv.x1;
            l3.y0 = lv.y1;
            l3.x1 = strpktle.x0 - (pfeilstuck_laenge_sonst * 0.5);
            l3.y1 = lv.y1;
            l3.Stift = Settings.Default.StiftSchnittPfeil;
            l3.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //vertikale Linie vor Rückwand unter erste
            clsEleLinie l4 = allDrawElements.AddLinie();
            l4.x0 = l3.x1;
            l4.y0 = l3.y1;
            l4.x1 = lv.x1;
            l4.y1 = lv.y1 - pfeilstuck_laenge;
            l4.Stift = Settings.Default.StiftSchnittPfeil;
            l4.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //vertikale Pfeillinie am Rechten Ende der StrichpunktLinie

            clsEleLinie rv = allDrawElements.AddLinie();
            // The right end repeats the left construction on strpktle.x1; the head is symmetric,
            // so it also points down.
            rv.x0 = strpktle.x1;
            rv.y0 = strpktle.y1;
            rv.x1 = rv.x0;
            rv.y1 = rv.y0 - pfeilstuck_breite;
            rv.Stift = Settings.Default.StiftSchnittPfeil;
            rv.LinienTyp = Settings.Default.LineTypeStrichPunkt;

            //erste Linie rechts
            clsEleLinie r1 = allDrawElements.AddLinie();
            r1.x0 = rv.x1;
            r1.y0 = rv.y1;
            r1.x1 = strpktle.x1 + (pfeilstuck_laenge_sonst * 0.5); //da am Anfang nach rechts noch die Linie zeigt, die halber muss des Stücks sein
            r1.y1 = rv.y1;
            r1.Stift = Settings.Default.StiftSchnittPfeil;
            r1.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //vertikale Linie vor Rückwand
            clsEleLinie r2 = allDrawElements.AddLinie();
            r2.x0 = r1.x1;
            r2.y0 = r1.y1;
            r2.x1 = rv.x1;
            r2.y1 = rv.y1 - pfeilstuck_laenge;
            r2.Stift = Settings.Default.StiftSchnittPfeil;
            r2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //zweite Linie
            clsEleLinie r3 = allDrawElements.AddLinie();
            r3.x0 = rv.x1;
            r3.y0 = rv.y1;
            r3.x1 = strpktle.x1 - (pfeilstuck_laenge_sonst * 0.5);
            r3.y1 = rv.y1;
            r3.Stift = Settings.Default.StiftSchnittPfeil;
            r3.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //vertikale Linie vor Rückwand darunter am Rechten Ende
            clsEleLinie r4 = allDrawElements.AddLinie();
            r4.x0 = r3.x1;
            r4.y0 = r3.y1;
            r4.x1 = rv.x1;
            r4.y1 = rv.y1 - pfeilstuck_laenge;
            r4.Stift = Settings.Default.StiftSchnittPfeil;
            r4.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //Text links
            et = allDrawElements.AddText();
            // LinksUnten anchors the text's lower left at this point, so the left label runs
            // rightward from 0.5 inside the line start.
            et.x0 = strpktle.x0 + pfeil_text_x_ofs;
            et.y0 = strpktle.y0 + pfeil_text_y_ofs;
            et.Text = "hinten";
            et.Ausrichtung = eAusrichtung.LinksUnten;
            et.Texthoehe = texthoehe;
            et.Stift = Settings.Default.StiftSchnittPfeil;
            et.StiftHintergrund = Settings.Default.StiftBG;
            et.StiftUmrandung = Settings.Default.StiftBG;

            //Text rechts
            et = allDrawElements.AddText();
            // RechtsUnten anchors the lower right, so the right label ends 0.5 inside the line end
            // and both labels stay between the drops.
            et.x0 = strpktle.x1 - pfeil_text_x_ofs;
            et.y0 = strpktle.y1 + pfeil_text_y_ofs;
            et.Text = "hinten";
            et.Ausrichtung = eAusrichtung.RechtsUnten;
            et.Texthoehe = texthoehe;
            et.Stift = Settings.Default.StiftSchnittPfeil;
            et.StiftHintergrund = Settings.Default.StiftBG;
            et.StiftUmrandung = Settings.Default.StiftBG;
        }

        #endregion Schnittpfeil

        #region Bewehrungsanschluesse

        /// <summary>
        /// Outlines one reinforcement connection element as a rectangle Profil wide across the
        /// branching wall and Hoehe tall, using four separate lines in the StiftBewSystem pen.
        /// </summary>
        private void DrawBewehrungsSystemHorizontal(BewehrungsAnschlussElement ba, double yIn)
        {
            clsElement ze;
            // Centres the profile in the branching wall: with Dicke 0.3 and Profil 0.1 the offset
            // is 0.1, so at Lage 2 the rectangle spans x 2.1 to 2.2.
            double travers_schlitz_ofs = (ba.AbgehendeWand.Dicke - ba.Profil) * 0.5;
            double yElement = yIn;

            // yElement becomes the lower edge. Aussen puts it at yIn minus half of ba.Wand.Dicke
            // and the box grows upward; Innen sets it so the top edge lands at yIn plus half the
            // thickness. With Dicke 0.25 and Hoehe 0.06 at yIn 0 that is -0.125 to -0.065, or
            // 0.065 to 0.125. Any other side starts the box at yIn.
            if (ba.AbgehendeWand.Seite.Equals(WandSeite.Aussen))
                yElement -= 0.5 * ba.Wand.Dicke;
            else if (ba.AbgehendeWand.Seite.Equals(WandSeite.Innen))
                yElement += 0.5 * ba.Wand.Dicke - ba.Hoehe;
            // Bottom edge first, then the top at yElement + Hoehe and the two verticals; all four
            // rely on yElement already holding the lower edge.
            ze = allDrawElements.AddLinie();
            ze.x0 = ba.AbgehendeWand.Lage + travers_schlitz_ofs;
            ze.y0 = yElement;
            ze.x1 = ba.AbgehendeWand.Lage + travers_schlitz_ofs + ba.Profil;
            ze.y1 = yElement;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.LinienTyp = Settings.Default.LineTypeDurchgehend;

            ze = allDrawElements.AddLinie();
            ze.x0 = ba.AbgehendeWand.Lage + travers_schlitz_ofs;
            ze.y0 = yElement + ba.Hoehe;
            ze.x1 = ba.AbgehendeWand.Lage + travers_schlitz_ofs + ba.Profil;
            ze.y1 = yElement + ba.Hoehe;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.LinienTyp = Settings.Default.LineTypeDurchgehend;

            ze = allDrawElements.AddLinie();
            ze.x0 = ba.AbgehendeWand.Lage + travers_schlitz_ofs;
            ze.y0 = yElement;
            ze.x1 = ba.AbgehendeWand.Lage + travers_schlitz_ofs;
            ze.y1 = yElement + ba.Hoehe;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.LinienTyp = Settings.Default.LineTypeDurchgehend;

            ze = allDrawElements.AddLinie();
            ze.x0 = ba.AbgehendeWand.Lage + travers_schlitz_ofs + ba.Profil;
            ze.y0 = yElement;
            ze.x1 = ba.AbgehendeWand.Lage + travers_schlitz_ofs + ba.Profil;
            ze.y1 = yElement + ba.Hoehe;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.LinienTyp = Settings.Default.LineTypeDurchgehend;
        }

        /// <summary>
        /// Draws the same rectangle as DrawBewehrungsSystemHorizontal for a whole connection:
        /// Profil and Hoehe come from its first element, and the half thickness comes from
        /// ba.AbgehendeWand.Wand.
        /// </summary>
        private void DrawBewehrungsAnschlussHorizontal(BewehrungsAnschluss ba, double yIn)
        {
            // Needs at least one entry in AnschlussElemente, and the first one must be a
            // BewehrungsAnschlussElement, or the cast throws InvalidCastException. Later elements
            // are not drawn here.
            BewehrungsAnschlussElement bae = (BewehrungsAnschlussElement)ba.AnschlussElemente[0];
            clsElement ze;
            double travers_schlitz_ofs = (ba.AbgehendeWand.Dicke - bae.Profil) * 0.5;
            double yElement = yIn;

            // Same side rule as the element version: Aussen starts at the lower face and grows up,
            // Innen ends at the upper face.
            if (ba.AbgehendeWand.Seite.Equals(WandSeite.Aussen))
                yElement -= 0.5 * ba.AbgehendeWand.Wand.Dicke;
            else if (ba.AbgehendeWand.Seite.Equals(WandSeite.Innen))
                yElement += 0.5 * ba.AbgehendeWand.Wand.Dicke - bae.Hoehe;
            ze = allDrawElements.AddLinie();
            ze.x0 = ba.AbgehendeWand.Lage + travers_schlitz_ofs;
            ze.y0 = yElement;
            ze.x1 = ba.AbgehendeWand.Lage + travers_schlitz_ofs + bae.Profil;
            ze.y1 = yElement;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.LinienTyp = Settings.Default.LineTypeDurchgehend;

            ze = allDrawElements.AddLinie();
            ze.x0 = ba.AbgehendeWand.Lage + travers_schlitz_ofs;
            ze.y0 = yElement + bae.Hoehe;
            ze.x1 = ba.AbgehendeWand.Lage + travers_schlitz_ofs + bae.Profil;
            ze.y1 = yElement + bae.Hoehe;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.LinienTyp = Settings.Default.LineTypeDurchgehend;

            ze = allDrawElements.AddLinie();
            ze.x0 = ba.AbgehendeWand.Lage + travers_schlitz_ofs;
            ze.y0 = yElement;
            ze.x1 = ba.AbgehendeWand.Lage + travers_schlitz_ofs;
            ze.y1 = yElement + bae.Hoehe;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.LinienTyp = Settings.Default.LineTypeDurchgehend;

            ze = allDrawElements.AddLinie();
            ze.x0 = ba.AbgehendeWand.Lage + travers_schlitz_ofs + bae.Profil;
            ze.y0 = yElement;
            ze.x1 = ba.AbgehendeWand.Lage + travers_schlitz_ofs + bae.Profil;
            ze.y1 = yElement + bae.Hoehe;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.LinienTyp = Settings.Default.LineTypeDurchgehend;
        }

        /// <summary>
        /// Labels a connection to the right of the branching wall with its name and piece counts as
        /// vertical texts, plus a leader from that label column to the profile with a short slash
        /// where it meets the wall face. Profile width comes from the first element, so the
        /// preconditions of DrawBewehrungsAnschlussHorizontal apply here too.
        /// </summary>
        private void DrawBewehrungsAnschlussTextHorizontal(BewehrungsAnschluss ba, double yIn)
        {
            BewehrungsAnschlussElement bae = (BewehrungsAnschlussElement)ba.AnschlussElemente[0];

            double justUsed_txtSchriftGroesse = 0.07;
            // Leaves a gap of three text heights, 0.21, between the wall's right side and the
            // label column.
            double space_due_to_vert_text = 3 * justUsed_txtSchriftGroesse;
            double txtSchriftGroesse = justUsed_txtSchriftGroesse;
            // x is the label column; the leader lines below rebuild the same expression instead of
            // reading x, because x moves as texts are added.
            double x = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke + space_due_to_vert_text;
            double y = yIn;

            // Moves the text start away from the wall face by abg_wand_ueberstand_schnitt plus a
            // fixed margin: 0.7 further down for Aussen, 0.2 further up for Innen. Any other side
            // leaves y at yIn.
            if (ba.AbgehendeWand.Seite == WandSeite.Aussen)
                y = y - 0.5 * ba.AbgehendeWand.Wand.Dicke - abg_wand_ueberstand_schnitt - 0.7;
            if (ba.AbgehendeWand.Seite == WandSeite.Innen)
                y = y + 0.5 * ba.AbgehendeWand.Wand.Dicke + abg_wand_ueberstand_schnitt + 0.2;

            // The name is rotated 90 degrees, so it reads upward from y, shifted 0.03 left of the
            // column.
            clsEleText ze = allDrawElements.AddText();
            ze.x0 = x - 0.03;
            ze.y0 = y;
            ze.Text = ba.Bezeichnung;
            ze.Ausrichtung = eAusrichtung.LinksUnten;
            ze.Texthoehe = txtSchriftGroesse;
            ze.Winkel = 90.0;
            ze.Freigestellt = true;
            ze.Stift = Settings.Default.StiftBewSystem;
            ze.StiftHintergrund = Settings.Default.StiftBG;
            ze.StiftUmrandung = Settings.Default.StiftBG;

            // Each count text is drawn only when that element type is present. x moves before each
            // draw, so with both present the 125er text sits at column + 0.03 and the 80er at
            // column + 0.135, while with only 80er elements it sits at column + 0.105.
            if (ba.NumberOf125erElements > 0)
            {
                x += 0.03;
                ze = allDrawElements.AddText();
                ze.x0 = x;
                ze.y0 = y;
                ze.Text = ba.StueckAngabe125er;
                ze.Ausrichtung = eAusrichtung.RechtsMitte;
                ze.Texthoehe = txtSchriftGroesse;
                ze.Winkel = 90.0;
                ze.Freigestellt = true;
                ze.Stift = Settings.Default.StiftBewSystem;
                ze.StiftHintergrund = Settings.Default.StiftBG;
                ze.StiftUmrandung = Settings.Default.StiftBG;
            }
            if (ba.NumberOf80erElements > 0)
            {
                // The step to the 80er text is 1.5 text heights, 0.105.
                x += 1.5 * justUsed_txtSchriftGroesse;
                ze = allDrawElements.AddText();
                ze.x0 = x;
                ze.y0 = y;
                ze.Text = ba.StueckAngabe80er;
                ze.Ausrichtung = eAusrichtung.RechtsMitte;
                ze.Texthoehe = txtSchriftGroesse;
                ze.Winkel = 90.0;
                ze.Freigestellt = true;
                ze.Stift = Settings.Default.StiftBewSystem;
                ze.StiftHintergrund = Settings.Default.StiftBG;
                ze.StiftUmrandung = Settings.Default.StiftBG;
            }

            // Vertical leader along the label column. Only Aussen and Innen set its y values: for
            // Aussen it runs from the text start up to 0.3 below yIn, and for Innen from 0.7 above
            // the text start down to 0.3 above yIn.
            clsElement ze2 = allDrawElements.AddLinie();
            ze2.x0 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke + space_due_to_vert_text;
            ze2.x1 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke + space_due_to_vert_text;
            //striche für die Text unten
            if (ba.AbgehendeWand.Seite == WandSeite.Aussen)
            {
                ze2.y0 = y;
                ze2.y1 = yIn - 0.3;
            }
            else if (ba.AbgehendeWand.Seite == WandSeite.Innen)
            {
                ze2.y0 = y + 0.7;
                ze2.y1 = yIn + 0.3;
            }
            ze2.Stift = Settings.Default.StiftBewSystemTextLinie;
            ze2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            // Horizontal leader at yIn minus or plus 0.3, from the label column back to 0.02
            // inside the profile's right edge. Lage + Dicke minus half of (Dicke - Profil) equals
            // Lage + offset + Profil, the same edge the rectangle methods draw.
            ze2 = allDrawElements.AddLinie();
            //x + ofs betreffend horizontale Textstriche
            ze2.x0 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke - (0.5 * (ba.AbgehendeWand.Dicke - bae.Profil)) - 0.02;
            ze2.x1 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke + space_due_to_vert_text;
            if (ba.AbgehendeWand.Seite == WandSeite.Aussen)
            {
                ze2.y0 = yIn - 0.3;
                ze2.y1 = yIn - 0.3;
            }
            else if (ba.AbgehendeWand.Seite == WandSeite.Innen)
            {
                ze2.y0 = yIn + 0.3;
                ze2.y1 = yIn + 0.3;
            }
            ze2.Stift = Settings.Default.StiftBewSystemTextLinie;
            ze2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            //vertikale Pfeillinien
            ze2 = allDrawElements.AddLinie();
            // Vertical part from the horizontal leader to the wall face, going up for Aussen and
            // down for Innen. It ends 0.01 past the face, level with one end of the slash.
            ze2.x0 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke - (0.5 * (ba.AbgehendeWand.Dicke - bae.Profil)) - 0.02;
            ze2.x1 = ze2.x0;
            if (ba.AbgehendeWand.Seite == WandSeite.Aussen)
            {
                ze2.y0 = yIn - 0.3;
                ze2.y1 = yIn - (0.5 * ba.AbgehendeWand.Wand.Dicke) + 0.01;
            }
            else if (ba.AbgehendeWand.Seite == WandSeite.Innen)
            {
                ze2.y0 = yIn + 0.3;
                ze2.y1 = yIn + (0.5 * ba.AbgehendeWand.Wand.Dicke) - 0.01;
            }
            ze2.Stift = Settings.Default.StiftBewSystemTextLinie;
            ze2.LinienTyp = Settings.Default.LineTypeDurchgehend;

            // Slash mark: a 0.02 by 0.02 diagonal centred on the leader's x and the wall face,
            // running from upper left to lower right on both sides.
            ze2 = allDrawElements.AddLinie();
            ze2.x0 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke - (0.5 * (ba.AbgehendeWand.Dicke - bae.Profil)) - 0.02 - 0.01;
            ze2.x1 = ba.AbgehendeWand.Lage + ba.AbgehendeWand.Dicke - (0.5 * (ba.AbgehendeWand.Dicke - bae.Profil)) - 0.02 + 0.01;
            if (ba.AbgehendeWand.Seite == WandSeite.Aussen)
            {
                ze2.y0 = yIn - (0.5 * ba.AbgehendeWand.Wand.Dicke) + 0.01;
                ze2.y1 = yIn - (0.5 * ba.AbgehendeWand.Wand.Dicke) - 0.01;
            }
            else if (ba.AbgehendeWand.Seite == WandSeite.Innen)
            {
                ze2.y0 = yIn + (0.5 * ba.AbgehendeWand.Wand.Dicke) + 0.01;
                ze2.y1 = yIn + (0.5 * ba.AbgehendeWand.Wand.Dicke) - 0.01;
            }
            ze2.Stift = Settings.Default.StiftBewSystemTextLinie;
            ze2.LinienTyp = Settings.Default.LineTypeDurchgehend;
        }
        #endregion Bewehrungsanschluesse

        #endregion Ansicht-und-Schnitt-Zeichnungen
    }
}
