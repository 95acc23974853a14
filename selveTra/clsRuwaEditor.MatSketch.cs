/*
 * Builds the printable sketch of one reinforcing mesh into a new element list, EleDruck. The
 * sketch has a title band, the bars as scaled lines, optional bar names and stacked bar numbers,
 * bend markers, dimensions, a state overlay, orientation and grade notes, origin arrows and the
 * weight block. GeneriereMattenSkizze first reserves margins. It then derives one scale from the
 * mesh length and width so the sketch fits both ways, and places all sketch elements from the
 * origin lineX1Start/lineY0Start with that scale. Switches come from bits of MitTabelle, and x
 * coordinates are further stretched by Zerrfaktor. ZeichneZustandAnzeige draws the diagonal
 * overlay for the error states into the same EleDruck.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace selveTra
{
/// <summary>
/// Zusammenfassung für clsObvozo.
/// </summary>
public partial class clsRuwaEditor : Form
{
///<summary>Generiert nur die Bestell_Skizze,da die Bezeichnung der Typen der auswahl der Bestell_Skizze dient</summary>
private void GeneriereMattenSkizze(Stabstahl[] stb,clsEingabeObvozo er,norviTec.Kantung[] mk,int[] AnzMatten,
	 string[] PosBez,int IndexStahlGuete,bool MatteGebogen,bool ObvozoTecMatte)
{
// EleDruck is replaced first, so an earlier sketch is discarded even when the method returns early
// below.
EleDruck = new norreRio.clsElemente();
norreRio.clsEleLinie LinieD = null;
norreRio.clsEleText Text = null;
const double minHoehe2 = 0.215;
string strFont;
double SkArrowHeight=2.5;
double SkS1TextHeight = 0.12;
double SkS3TextHeight = 7.5;
double SkS3TextToS2 = 1.0;
double Massstab;
double ScaleY;
double ScaleX;

strFont  = FontFamilie[(int) uscDrucken.GetSelectedIndex(idDruckenFont)].Name;

// Plot height minus the title band (7.5 text plus 1.0 gap, so 8.5). With less than 10 left the
// method stops, leaving EleDruck empty.
ScaleY = yPlot - (SkS3TextHeight + SkS3TextToS2);
if (ScaleY < 10) return;

// Half the difference between paper and plot size, used as the left and bottom offsets that center
// the plot on the paper.
double dPapier = (xPapier-xPlot)/2;
double hPapier = (yPapier-yPlot)/2;
tFonts.SetFont(1,strFont,false,false);
double sttXText=dPapier + VerschiebungRand;
// ztext first holds the width kept free on the right for the notes column, and txtX is the width
// left for the sketch after that column and the arrow space. ztext is then reused as the absolute
// x limit for those notes.
double ztext = 5.75;
double txtX = xPlot - VerschiebungRand - ztext-SkArrowHeight;
double txtY = hPapier + yPlot-2;
ztext = dPapier + xPlot - ztext;
Text = EleDruck.AddText();
// Bit 32 of MitTabelle selects the list heading.
if ((MitTabelle & 32) > 0) {
	Text.Text = "Unternehmerliste";
} else {
	Text.Text = "Bestellliste";
	
}
Text.x0 = sttXText;
Text.y0 = txtY;
Text.Fontnummer = 1;
Text.Stift = StiftDruckenBlau;
Text.Texthoehe = 0.35;

// Measured width of the heading, so the product subtitle starts 0.8 to its right.
double l = RechneFontLaenge(Text.Text,Text.Text.Length,0.35,1,strFont+"\0",400,0);
		Text = EleDruck.AddText();
if(ObvozoTecMatte)
	{
	Text.Text = "ruwatec® das clevere Bewehrungssystem  (Skizze)";
	}
	else
	{
		Text.Text = "Spezialmatte von Obvozo  (Skizze)";
	}
Text.x0 = sttXText + l + 0.8;
Text.y0 = txtY;
Text.Fontnummer = 1;
Text.Stift = StiftDruckenGrau;
Text.Texthoehe = 0.35;

ZeichneProjekt(EleDruck, sttXText, txtY);

	ZeichneAnschriftUnten(sttXText,hPapier+ .8, minHoehe2, EleDruck, NameTwrDatei, dPapier+xPlot, ObvozoTecMatte);

	//       S3 >
	//<~S1~~>     ^
	//<~S2~~>     v
	int istbD = 0;
	int istbQ = 0;
	// Bars are split by bit 1 of Bits: set goes to asnQ (horizontal lines at y = Distanz), clear
	// goes to asnD (vertical lines at x = Distanz). Both arrays are sized to stb.Length, and only
	// the istbQ and istbD filled slots are sorted and read. They are filled only when bit 2 of
	// MitTabelle is set.
	clsRuwaEditor.AbstandStabNummer[] asnD= new clsRuwaEditor.AbstandStabNummer[stb.Length];
	clsRuwaEditor.AbstandStabNummer[] asnQ= new clsRuwaEditor.AbstandStabNummer[stb.Length];
	    double SkS1B=0.0;
	    double SkS2B=0.0;
	// Fixed room reserved below and left of the sketch.
	ScaleY-=5.5;
	txtX-=2.25;
	// Bit 2 of MitTabelle adds bar numbers, whose label stacks need extra room, measured here
	// before the scale is chosen.
	if ((MitTabelle & 2) > 0) {
		SkS1B = 0.1;
		SkS2B = 0.1;
		double MaxBreite = 0;
		if (stb.Length > 0) {
			for(int i=0;i<stb.Length;i++)
				{
				if ((stb[i].Bits & 1) > 0) {
					asnQ[istbQ] = new clsRuwaEditor.AbstandStabNummer();
					asnQ[istbQ].Distanz = stb[i].Distanz;
					asnQ[istbQ].Nummer = stb[i].StabNummer;
					istbQ++;
				} else {
					asnD[istbD] = new clsRuwaEditor.AbstandStabNummer();
					asnD[istbD].Distanz = stb[i].Distanz;
					asnD[istbD].Nummer = stb[i].StabNummer;
					istbD++;
				}
				} //end for
		
			// Dry run of the stacking used for numbers below the sketch. Each new distance starts
			// at 0.1, every second distinct distance gets 0.4 more, and each repeat adds 0.2. For
			// example, distances 100, 100, 200 give 0.1, 0.3, 0.5, so SkS2B = 0.5 + 0.12 = 0.62.
			// Repeats are found by comparing with the previous entry only.
			int aktuelleDist = -1;
			int aktuelleDistCount = 0;
			MaxBreite = 0;
				this.SortiereAbstandStabnummer(asnD, istbD);

				for (int j = 0; j < istbD; j++) {
					if (asnD[j].Distanz != aktuelleDist) {
						SkS2B = 0.1;
						if (aktuelleDistCount % 2 == 1) SkS2B += 0.4;
						aktuelleDistCount++;
					} else {
						SkS2B = SkS2B + 0.2;
					}
					aktuelleDist = asnD[j].Distanz;
						if (SkS2B > MaxBreite) MaxBreite = SkS2B;
				}
					SkS2B = MaxBreite + SkS1TextHeight;
			// Same measurement for numbers right of the sketch, with a 0.1 start, 0.5 stagger and
			// 0.25 per repeat, matching the placement loop further down.
			int aktuelleDist2=-1;
			aktuelleDistCount = 0;
			MaxBreite = 0;
				this.SortiereAbstandStabnummer(asnQ, istbQ);

				for (int j = 0; j < istbQ; j++) {
					if (asnQ[j].Distanz != aktuelleDist2) {
						SkS1B = 0.1;
						if (aktuelleDistCount % 2 == 1) SkS1B += 0.5;
						aktuelleDistCount++;
					} else {
						SkS1B = SkS1B + 0.25;
					}
					aktuelleDist2 = asnQ[j].Distanz;
					if (SkS1B > MaxBreite) MaxBreite = SkS1B;
				}
				SkS1B = MaxBreite + 0.1;
		}

		// The measured stacks shrink the drawing height and width, and SkArrowHeight grows so the
		// notes right of the sketch clear the number column.
		ScaleY  -= SkS2B;
		txtX-=SkS1B;
		SkArrowHeight += SkS1B;
	}
	// Scale in drawing units per metre, from Laenge and Breite in millimetres; for example, ScaleY
	// 20 and Laenge 5000 give 4. Width uses txtX divided by Zerrfaktor because each x is later
	// multiplied by it, and the smaller scale is kept so the sketch fits both ways.
	Massstab = ScaleY / (System.Convert.ToDouble(er.Laenge)/1000);

	txtX /= Zerrfaktor;
	ScaleX = (txtX)/(System.Convert.ToDouble(er.Breite)/1000);
	double lineX1Start, lineY0Start;
if (ScaleX < Massstab) {
		// mache, das die Breite reinpazt
		Massstab = ScaleX;
	}
	// Height left over after drawing the length at the chosen scale; half of it centers the sketch
	// vertically above the 4.5 bottom offset.
	ScaleY = ScaleY - System.Convert.ToDouble(er.Laenge)/1000*Massstab;
	lineY0Start = hPapier + 4.5+ScaleY/2;

	lineX1Start = sttXText + 2.25;
	double Laengslage = 0.18;
	int Kolor3 = StiftDruckenSchwarz;
	int Kolor2 = StiftDruckenSchwarz;
	int KolorText = 251;
	int Kolor4 = StiftDruckenSchwarz;

	int BreiteMaxSkizze = er.Breite;
	int HoeheMaxSkizze = 0;
	int LaengeMaxSkizze = er.Laenge;
	int l3Max = 0;
	// Bars, bends, numbers, dimensions, notes, arrows and weight are drawn only when stb holds at
	// least one bar.
	if (stb.Length > 0) {
		int i;
		for (i = 0; i < stb.Length; i++) {
			LinieD = EleDruck.AddLinie();
			// Bit 2 of Bits marks a bar drawn as two parallel lines. The name is converted to a
			// whole number and halved with integer division ("12" gives 6, "9" gives 4). The lines
			// lie that many millimetres either side of Distanz, and the second one uses AnfangD
			// and LaengeD. A name that isn't a whole number makes the conversion throw.
			int LhDif = 0;
			if ((stb[i].Bits & 2) > 0) {
				LhDif = System.Convert.ToInt32((stb[i].RundstahlName))/2;
			}

			// Positions are millimetres / 1000 * Massstab from the sketch origin, and x values are
			// also multiplied by Zerrfaktor.
			if ((stb[i].Bits & 1) > 0) {
				if (stb[i].Distanz < LaengeMaxSkizze) LaengeMaxSkizze = stb[i].Distanz;
				if (stb[i].Distanz > l3Max) l3Max = stb[i].Distanz;
				LinieD.Stift = Kolor4;
				LinieD.x0 = lineX1Start + System.Convert.ToDouble(stb[i].Anfang)/1000*Massstab*Zerrfaktor;
				LinieD.y0 = lineY0Start  + System.Convert.ToDouble(stb[i].Distanz+LhDif)/1000*Massstab;
				LinieD.x1 = LinieD.x0+System.Convert.ToDouble(stb[i].Laenge)/1000*Massstab*Zerrfaktor;
				LinieD.y1 = LinieD.y0;
				if (LhDif != 0) {
					LinieD = EleDruck.AddLinie();
					LinieD.Stift = Kolor4;
					LinieD.x0 = lineX1Start + System.Convert.ToDouble(stb[i].AnfangD)/1000*Massstab*Zerrfaktor;
					LinieD.y0 = lineY0Start  + System.Convert.ToDouble(stb[i].Distanz-LhDif)/1000*Massstab;
					LinieD.x1 = LinieD.x0+System.Convert.ToDouble(stb[i].LaengeD)/1000*Massstab*Zerrfaktor;
					LinieD.y1 = LinieD.y0;
				}
			} else {
				if (stb[i].Distanz < BreiteMaxSkizze) BreiteMaxSkizze = stb[i].Distanz;
				if (stb[i].Distanz > HoeheMaxSkizze) HoeheMaxSkizze = stb[i].Distanz;
				LinieD.Stift = Kolor3;
				LinieD.x0 = lineX1Start + System.Convert.ToDouble(stb[i].Distanz-LhDif)/1000*Massstab*Zerrfaktor;
				LinieD.y0 = lineY0Start  + System.Convert.ToDouble(stb[i].Anfang)/1000*Massstab;
				LinieD.x1 = LinieD.x0;
				LinieD.y1 = LinieD.y0+System.Convert.ToDouble(stb[i].Laenge)/1000*Massstab;
				if (LhDif != 0) {
					LinieD = EleDruck.AddLinie();
					LinieD.Stift = Kolor3;
					LinieD.x0 = lineX1Start + System.Convert.ToDouble(stb[i].Distanz+LhDif)/1000*Massstab*Zerrfaktor;
					LinieD.y0 = lineY0Start  + System.Convert.ToDouble(stb[i].AnfangD)/1000*Massstab;
					LinieD.x1 = LinieD.x0;
					LinieD.y1 = LinieD.y0+System.Convert.ToDouble(stb[i].LaengeD)/1000*Massstab;
				}
			}
		} //end for
		// Bit 16 of MitTabelle writes each bar's name at the midpoint of its line, marked
		// Freigestellt with background pen 7.
		if ((MitTabelle & 16) > 0) {
			for(i=0;i<stb.Length;i++)
				{
				if ((stb[i].Bits & 1) > 0) {
					Text = EleDruck.AddText();
					Text.Text = stb[i].RundstahlName;
					Text.x0 = lineX1Start + System.Convert.ToDouble(stb[i].Anfang + stb[i].Laenge/2)/1000*Massstab*Zerrfaktor;
					Text.y0 = lineY0Start  + System.Convert.ToDouble(stb[i].Distanz)/1000*Massstab;
					Text.Texthoehe = SkS1TextHeight;
					Text.Stift = KolorText;
					Text.StiftHintergrund = 7;
					Text.StiftUmrandung = Text.StiftHintergrund;
					Text.Winkel = 0;
					Text.Ausrichtung = 4;
					Text.Freigestellt = true;
				} else {
					Text = EleDruck.AddText();
					Text.Text = stb[i].RundstahlName;
					Text.x0 = lineX1Start + System.Convert.ToDouble(stb[i].Distanz)/1000*Massstab*Zerrfaktor;
					Text.y0 = lineY0Start  + System.Convert.ToDouble(stb[i].Anfang + stb[i].Laenge/2)/1000*Massstab;
					Text.Texthoehe = SkS1TextHeight;
					Text.Stift = KolorText;
					Text.StiftHintergrund = 7;
					Text.StiftUmrandung = Text.StiftHintergrund;
					Text.Winkel = 0;
					Text.Ausrichtung = 4;
					Text.Freigestellt = true;
				}

				}
		}
	// Bend distances in millimetres, split by bend direction, collected for ZeichneVermassung.
	int[] AbstPos=new int[0];
	int[] AbstPos2=new int[0];
	int k;
	double LineDLen;
	double relAlpha;
	if (mk.Length > 0) {
		for(k=0;k<mk.Length;k++)
			{
			LineDLen = mk[k].Laenge;
			relAlpha = mk[k].Winkel;
			// BiegungLD bends run along x at y = Distanz. Kantung values are in metres, so they
			// are multiplied by 1000 for AbstPos and scaled directly for drawing. A zero length
			// falls back to the full width of EingRuwa.
			if (mk[k].BiegungLD)
				{
				int tmpIdx = AbstPos.Length;
				Array.Resize(ref AbstPos, tmpIdx + 1);
				AbstPos[tmpIdx] = System.Convert.ToInt32(mk[k].Distanz*1000);
				if (0 == LineDLen)
					{
					LineDLen = System.Convert.ToDouble(EingRuwa.Breite)/1000;
					}
				ZeichneStriche(EleDruck,lineX1Start+mk[k].Anfang * Massstab*Zerrfaktor,lineY0Start + mk[k].Distanz * Massstab,
					lineX1Start+(mk[k].Anfang + LineDLen) * Massstab*Zerrfaktor,lineY0Start + mk[k].Distanz * Massstab,true);
				// A leader runs from the bend to 0.3 left of the sketch. The bend symbol at x -
				// 0.7 has one fixed leg and one leg turned by the bend angle around its start,
				// each with a small circle.
				LinieD = EleDruck.AddLinie();
				LinieD.x0 = lineX1Start+mk[k].Anfang * Massstab;
				LinieD.y0 = lineY0Start+mk[k].Distanz * Massstab;
				LinieD.x1 = lineX1Start - 0.3 ;
				LinieD.y1 = LinieD.y0;
				LinieD.Stift = Kolor2;

				LinieD = EleDruck.AddLinie();
				LinieD.x0 = lineX1Start - 0.7 ;
				LinieD.y0 = lineY0Start+mk[k].Distanz * Massstab;
				LinieD.x1 = LinieD.x0;
				LinieD.y1 = LinieD.y0 - 0.25;
				LinieD.Stift = Kolor2;
				// The sign of kreisrad follows LDObenLiegend and only moves the circle centers to
				// the other side of the legs; the radius is passed as its absolute value.
				double kreisrad = 0.025;
				if (er.LDObenLiegend)
					{
					kreisrad = -kreisrad;
					}
				ZeichneKreis(EleDruck,lineX1Start-0.7 - kreisrad,(lineY0Start+mk[k].Distanz * Massstab) - 0.2,System.Math.Abs(kreisrad),0,0,0);

				LinieD = EleDruck.AddLinie();
				LinieD.x0 = lineX1Start - 0.7 ;
				LinieD.y0 = lineY0Start+mk[k].Distanz * Massstab;
				LinieD.x1 = LinieD.x0;
				LinieD.y1 = LinieD.y0 + 0.25;
				LinieD.Stift = Kolor2;
				calveLio.clsVektor2D.DrehePunktXY(relAlpha,LinieD.x0,LinieD.y0,ref LinieD.x1,ref LinieD.y1);
				ZeichneKreis(EleDruck,(lineX1Start-0.7) - kreisrad,(lineY0Start + mk[k].Distanz * Massstab)+0.2,System.Math.Abs(kreisrad),LinieD.x0,LinieD.y0,relAlpha);

				// kreisrad is reused for the angle label: the absolute angle cut to one decimal.
				// For example, -47.86 gives 478.6, truncated to 478, so the label reads 47.8°.
				kreisrad = ((System.Math.Truncate(System.Math.Abs(relAlpha) * 10))/10);
				Text = EleDruck.AddText();
				Text.Text = kreisrad +"°";
				Text.x0 =lineX1Start - 0.01;
				Text.y0 = lineY0Start+mk[k].Distanz * Massstab - 0.02;
				Text.Texthoehe = Laengslage;
				Text.Stift = Kolor2;
				Text.StiftHintergrund = Text.Stift;
				Text.Winkel = 0;
				Text.Ausrichtung = 8;
                }
            else
                {
				// Other bends run along y at x = Distanz and mirror the branch above. A zero
				// length falls back to EingRuwa.Laenge, the leader ends at y = lineY0Start - 0.3,
				// and the horizontal legs turn by the negated angle.
				int tmpIdx = AbstPos2.Length;
				Array.Resize(ref AbstPos2, tmpIdx + 1);
				AbstPos2[tmpIdx] = System.Convert.ToInt32(mk[k].Distanz*1000);
				if (0 == LineDLen)
					{
					LineDLen = System.Convert.ToDouble(EingRuwa.Laenge)/1000;
					}
				ZeichneStriche(EleDruck,lineX1Start + mk[k].Distanz * Massstab*Zerrfaktor,lineY0Start+mk[k].Anfang * Massstab,
					lineX1Start + mk[k].Distanz * Massstab*Zerrfaktor,lineY0Start+(mk[k].Anfang + LineDLen) * Massstab,false);
				LinieD = EleDruck.AddLinie();
				LinieD.x0 = lineX1Start + mk[k].Distanz * Massstab * Zerrfaktor;
				LinieD.y0 = lineY0Start+mk[k].Anfang * Massstab;
				LinieD.x1 = LinieD.x0;
				LinieD.y1 = lineY0Start - 0.3;
				LinieD.Stift = Kolor2;

				LinieD = EleDruck.AddLinie();
				LinieD.x0 = lineX1Start + mk[k].Distanz * Massstab * Zerrfaktor;
				LinieD.y0 = lineY0Start - 0.7;
				LinieD.x1 = LinieD.x0 - 0.25;
				LinieD.y1 = LinieD.y0;
				LinieD.Stift = Kolor2;
				double kreisrad = 0.025;
				if (er.LDObenLiegend)
					{
					kreisrad = -kreisrad;
					}
				ZeichneKreis(EleDruck,(lineX1Start + mk[k].Distanz * Massstab*Zerrfaktor) - 0.2,(lineY0Start - 0.7) + kreisrad,System.Math.Abs(kreisrad),0,0,0);

				LinieD = EleDruck.AddLinie();
				LinieD.x0 = lineX1Start + mk[k].Distanz * Massstab * Zerrfaktor;
				LinieD.y0 = lineY0Start - 0.7;
				LinieD.x1 = LinieD.x0+0.25;
				LinieD.y1 = LinieD.y0;
				LinieD.Stift = Kolor2;
				calveLio.clsVektor2D.DrehePunktXY(-relAlpha,LinieD.x0,LinieD.y0,ref LinieD.x1,ref LinieD.y1);
				ZeichneKreis(EleDruck,(lineX1Start + mk[k].Distanz * Massstab*Zerrfaktor)+0.2,(lineY0Start - 0.7) + kreisrad,System.Math.Abs(kreisrad),LinieD.x0,LinieD.y0,-relAlpha);

				kreisrad = ((System.Math.Truncate(System.Math.Abs(relAlpha) * 10))/10);
				Text = EleDruck.AddText();
				Text.Text = kreisrad +"°";
				Text.x0 =lineX1Start + mk[k].Distanz * Massstab*Zerrfaktor-0.02;
				Text.y0 = lineY0Start - 0.1;
				Text.Texthoehe = Laengslage;
				Text.Stift = Kolor2;
				Text.StiftHintergrund = Text.Stift;
				Text.Winkel = 0;
				Text.Ausrichtung = 8;
				}
            }
        }
		
        double StartBDown, StartXRight;
        int aktuelleDist;
        int aktuelleDistCount;
        // Vertical bars are numbered below the sketch and horizontal ones to its right, using the
        // same stagger as the room measurement, so the labels fit the reserved space. i is the
        // variable from the bar loop.
        if ((MitTabelle & 2) > 0) {
		StartBDown = lineY0Start  + System.Convert.ToDouble(er.Laenge)/1000*Massstab + 0.1;
		aktuelleDist = -1;
		aktuelleDistCount = 0;
		this.SortiereAbstandStabnummer(asnD, istbD);
	
		for (i = 0; i < istbD; i++) {
			Text = EleDruck.AddText();
			Text.Text = asnD[i].Nummer.ToString();
			Text.x0 = lineX1Start + System.Convert.ToDouble(asnD[i].Distanz)/1000*Massstab*Zerrfaktor;
			Text.y0 = StartBDown;
			Text.Texthoehe = SkS1TextHeight;
			Text.Stift = KolorText;
			Text.StiftHintergrund = Text.Stift;
			Text.Winkel = 0;
			Text.Ausrichtung = 1;
	
			// A new distance restarts the stack at the base line, shifted 0.4 for every second
			// distinct distance, and equal distances stack 0.2 further each. The y set just above
			// is overwritten here.
			if (asnD[i].Distanz != aktuelleDist) {
				StartBDown = lineY0Start  + System.Convert.ToDouble(er.Laenge)/1000*Massstab+0.1;
				if (aktuelleDistCount % 2 != 0) StartBDown += 0.4;
				Text.y0 = StartBDown;
				aktuelleDistCount++;
			} else {
				StartBDown = StartBDown + 0.2;
				Text.y0 = StartBDown;
			}
			aktuelleDist = asnD[i].Distanz;
		}
		aktuelleDist = -1;
		aktuelleDistCount = 0;
		StartXRight = lineX1Start  + System.Convert.ToDouble(er.Breite)/1000*Massstab*Zerrfaktor+0.1;
		this.SortiereAbstandStabnummer(asnQ, istbQ);
	
		for (i = 0; i < istbQ; i++) {
			Text = EleDruck.AddText();
			Text.Text = asnQ[i].Nummer.ToString();
			Text.x0 = StartXRight;
			// The y position is unstretched, like the horizontal bars it labels.
			Text.y0 = lineY0Start  + System.Convert.ToDouble(asnQ[i].Distanz)/1000*Massstab;
			Text.Texthoehe = SkS1TextHeight;
			Text.Stift = KolorText;
			Text.StiftHintergrund = Text.Stift;
			Text.Winkel = 0;
			Text.Ausrichtung = 3;
	
			// Same stagger sideways: 0.5 for every second distance and 0.25 per repeat.
			if (asnQ[i].Distanz != aktuelleDist) {
				StartXRight = lineX1Start  + System.Convert.ToDouble(er.Breite)/1000*Massstab*Zerrfaktor+0.1;
				if (aktuelleDistCount  % 2 != 0) StartXRight += 0.5;
				Text.x0 = StartXRight;
				aktuelleDistCount++;
			} else {
				StartXRight += 0.25;
				Text.x0 = StartXRight;
			}
			aktuelleDist = asnQ[i].Distanz;
		}
	}
			// Bit 64 only changes the last argument of ZeichneVermassung. Bit 128 adds layer
			// dimensions, given the number column widths reserved earlier.
			if ((MitTabelle & 64) > 0)
				{
				ZeichneVermassung(EleDruck,lineX1Start,lineY0Start,Massstab,er,stb,AbstPos,AbstPos2,true);//vermassung

				}else
				{
				ZeichneVermassung(EleDruck,lineX1Start,lineY0Start,Massstab,er,stb,AbstPos,AbstPos2,false);//vermassung

				}

			if ((MitTabelle & 128) > 0)
				{
				ZeichneLagenVermassung(EleDruck,lineX1Start,lineY0Start,Massstab,er,stb,SkS1B,SkS2B);
				}

	// An error overlay is shown only when the status bit 512 is set; "not producible" is
	// always shown. Other states draw nothing.
	switch (er.Zustand) {
	case norviTec.MattenZustand.Fehlerhaft:{
		if ((MitTabelle & 512) > 0)
			{
			ZeichneZustandAnzeige(er,ref LinieD,ref Text,lineY0Start,lineX1Start,Massstab,"Fehlerhaft");
			}
		break;}
	case norviTec.MattenZustand.FatalerFehler:{
			ZeichneZustandAnzeige(er,ref LinieD,ref Text,lineY0Start,lineX1Start,Massstab,"Matte nicht produzierbar");
		break;}
	}
	// Orientation note, then the steel grade 0.7 below it, right of the sketch past the arrow
	// space but clamped to the ztext limit.
	Text = EleDruck.AddText();
	if (er.LDObenLiegend) {
		Text.Text = "Längsdraht obenliegend";
	} else {
		Text.Text = "Querdraht obenliegend";
	}
	Text.x0 =lineX1Start+ System.Convert.ToDouble(er.Breite)/1000*Massstab*Zerrfaktor+SkArrowHeight;
	if (Text.x0 > ztext) Text.x0 = ztext;
	Text.y0 = lineY0Start;
	Text.Texthoehe = Laengslage;
	Text.Stift = Kolor2;
	Text.StiftHintergrund = Text.Stift;
	Text.Winkel = 0;
	Text.Ausrichtung = 0;
	//Stahlgüte
	Text = EleDruck.AddText();
	Text.Text = "Stahlgüte :  " + this.HoleStahlGuete(IndexStahlGuete);
	Text.x0 =lineX1Start+ System.Convert.ToDouble(er.Breite)/1000*Massstab*Zerrfaktor+SkArrowHeight;
	if (Text.x0 > ztext) Text.x0 = ztext;
	Text.y0 = lineY0Start+0.7;
	Text.Texthoehe = Laengslage;
	Text.Stift = Kolor2;
	Text.StiftHintergrund = Text.Stift;
	Text.Winkel = 0;
	Text.Ausrichtung = 0;
	// Origin arrows, each a third of the drawn width long; for example, Breite 3000, Massstab 4
	// and Zerrfaktor 1 give 4. An odd UrsprungVermassung starts the top arrow at the right edge
	// pointing at 180°, otherwise at the left edge at 0°.
	double Pfeilhoeheanfang = System.Convert.ToDouble(er.Breite)/3000*Massstab*Zerrfaktor;
	if(UrsprungVermassung % 2 != 0) {
		LinieD = EleDruck.AddLinie();
		LinieD.x0 = lineX1Start+ System.Convert.ToDouble(er.Breite)/1000*Massstab*Zerrfaktor;
		LinieD.y0 = lineY0Start - 0.3;
		LinieD.x1 = LinieD.x0 - Pfeilhoeheanfang;
		LinieD.y1 = LinieD.y0;
		LinieD.Stift = KolorText;
		ZeichnePfeil(LinieD.x1,LinieD.y1,180,KolorText);
	} else {
		LinieD = EleDruck.AddLinie();
		LinieD.x0 = lineX1Start;
		LinieD.y0 = lineY0Start - 0.3;
		LinieD.x1 = LinieD.x0 + Pfeilhoeheanfang;
		LinieD.y1 = LinieD.y0;
		LinieD.Stift = KolorText;
		ZeichnePfeil(LinieD.x1,LinieD.y1,0,KolorText);
	}

	// A value of 2 or more starts the side arrow at the far end of the length pointing at 270°,
	// otherwise at the origin at 90°. Its length also comes from the width.
	if (UrsprungVermassung/2 >= 1) {
		LinieD = EleDruck.AddLinie();
		LinieD.x0 = lineX1Start - 0.3;
		LinieD.y0 = lineY0Start + System.Convert.ToDouble(er.Laenge)/1000*Massstab;
		LinieD.x1 = LinieD.x0;
		LinieD.y1 = LinieD.y0 - Pfeilhoeheanfang;
		LinieD.Stift = KolorText;
		ZeichnePfeil(LinieD.x1,LinieD.y1,270,KolorText);
	} else {
		LinieD = EleDruck.AddLinie();
		LinieD.x0 = lineX1Start - 0.3;
		LinieD.y0 = lineY0Start ;
		LinieD.x1 = LinieD.x0;
		LinieD.y1 = LinieD.y0 + Pfeilhoeheanfang;
		LinieD.Stift = KolorText;
		ZeichnePfeil(LinieD.x1,LinieD.y1,90,KolorText);
	}

	// The weight block starts at the bottom right corner of the sketch, with the same x clamp as
	// the notes.
	double StartXGewicht, StartYGewicht;
	StartXGewicht = lineX1Start + System.Convert.ToDouble(er.Breite)/1000*Massstab*Zerrfaktor+SkArrowHeight;
	if (StartXGewicht > ztext) StartXGewicht = ztext;
	StartYGewicht = lineY0Start + System.Convert.ToDouble(er.Laenge)/1000*Massstab;
	SchreibeGewicht(AnzMatten,PosBez,EleDruck,StartXGewicht,StartYGewicht,stb,MatteGebogen);
	}
}
/// <summary>
/// Draws a line from the sketch origin (b, h) to the opposite corner at scale fak, and the state
/// text at its middle, bold and rotated to the line angle from Punkt2Winkel. The new line and text
/// are returned through the ref parameters and are added to EleDruck, which must already exist.
/// </summary>
private void ZeichneZustandAnzeige(clsEingabeObvozo er,ref norreRio.clsEleLinie eLinie,ref norreRio.clsEleText eText,
	double h,double b,double fak,string text)
{
eLinie = EleDruck.AddLinie();
eLinie.x0 = b;
eLinie.y0 = h;
eLinie.x1 = eLinie.x0+System.Convert.ToDouble(er.Breite)/1000*fak;
eLinie.y1 = eLinie.y0+System.Convert.ToDouble(er.Laenge)/1000*fak;
eLinie.Stift = StiftDruckenSchwarz;

double dw = 0;
dw = calveLio.clsVektor2D.Punkt2Winkel(eLinie.x0,eLinie.y0,eLinie.x1,eLinie.y1);
double tx = eLinie.x0+System.Convert.ToDouble(er.Breite)/1000*fak*0.5;
double ty = eLinie.y0+System.Convert.ToDouble(er.Laenge)/1000*fak*0.5;
eText = EleDruck.AddText();
eText.x0 = tx;
eText.y0 = ty;
eText.Texthoehe = 0.4;
eText.Text = text;
eText.Freigestellt = true;
eText.Stift = StiftDruckenSchwarz;
eText.StiftUmrandung = StiftDruckenSchwarz;
eText.StiftHintergrund = 7;
eText.LinienTyp = 0;
eText.Ausrichtung = 4;
eText.Winkel = dw;
eText.Fett = 1;
}
}
}
