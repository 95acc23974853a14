/*
 * Exports the current drawing to a DWG or DXF file through OpenDWGWrapper, and builds the geometry
 * and outline objects that the export and the rest of the frame read. SaveAC asks for a target
 * file, opens the output with DxfStart and finds one lower-left corner over every geometry
 * element. It then writes one layer after another (Geometrie, Hoehenlinien, Verteilung, Umrisse,
 * Anschlussbewehrung, Distanzkörbe), shifting each coordinate by that corner, and closes with
 * DxfEnde. The direction toolbar buttons decide which of the four ObenX/ObenY/UntenX/UntenY lists
 * feed the layers. ZeichneGeometrie and ZeichneUmrisse fill geometrieListe and the four
 * umrissListe collections from the loaded data, and SaveAC reads those collections back.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using norviTec;

namespace raltaVia {
    #region Main Frame
    public partial class MainFrame : System.Windows.Forms.Form {

        #region Save AC File
        /// <summary>
        /// bMitGeometrie only decides whether the Geometrie layer is written. The corner shift is
        /// computed from geometrieListe either way, so the other layers land at the same place
        /// whether or not the geometry is exported. Every write happens between a successful
        /// DxfStart and the closing DxfEnde.
        /// </summary>
        private void SaveAC(bool bMitGeometrie) {
            // The first filter entry is DWG and the second is DXF. FilterIndex is 1-based, and the
            // DxfStart call below reads it to choose the format.
            SaveFileDialog acFileDialog = new SaveFileDialog();
            acFileDialog.Filter = "DWG-Datei (*.dwg)|*.dwg|DXF-Datei (*.dxf)|*.dxf";

            acFileDialog.FileName = "";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so choosing a folder here does not change relative paths used elsewhere.
            acFileDialog.RestoreDirectory = true;
            // Assigned after the height-line pass, from the first checked direction button, and
            // read again in the outline pass.
            List<clsUmriss> umrissListe;

            // Cancelling the dialog ends the method without writing anything.
            if (acFileDialog.ShowDialog() == DialogResult.OK) {
                // The test uppercases the name first, so the ending is matched in any case. For
                // example, "Plan.dwg" and "Plan.DXF" both become "Plan", and DxfStart receives the
                // name without its four-character extension. Other endings are passed through
                // unchanged.
                if (acFileDialog.FileName.ToUpper().EndsWith(".DXF") || acFileDialog.FileName.ToUpper().EndsWith(".DWG"))
                    acFileDialog.FileName = acFileDialog.FileName.Substring(0, acFileDialog.FileName.Length - 4);

                // Stays true unless the user declines below. When false, the mat passes leave out
                // every element that a mat also lists in ZustandZeichnungsElemente.
                bool exportVerteilung = true;
                // The question is asked only when IstFehlerhaftVorhanden reports marked mats.
                // Otherwise the marking is exported without asking.
                if (IstFehlerhaftVorhanden()) {
                    if (MessageBox.Show("Es sind fehlerhaft gekennzeichnete Matten vorhanden! Möchten sie die Kennzeichnung fehlerhafter Matten mit ausgeben?", "Nachfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        exportVerteilung = false;
                }

                // The second argument is 1 for the DWG filter entry and 0 for DXF. The whole
                // export runs only when DxfStart returns 1; any other result skips every write,
                // DxfEnde and the view update, and shows no message.
                if (OpenDWGWrapper.DxfStart(acFileDialog.FileName, acFileDialog.FilterIndex == 1 ? 1 : 0, 2000) == 1) {
                    // A single scratch collection that is filled, written and cleared again for
                    // each layer pass.
                    norreRio.clsElemente modellElemente = new norreRio.clsElemente();
                    double minX = 0;
                    double minY = 0;

                    // minX and minY are taken over all geometries before any is written, so every
                    // layer gets the same shift. With an empty geometrieListe, or only empty
                    // geometries, both stay 0 and nothing is shifted.
                    int i = 0;
                    foreach (clsGeometrie geo in geometrieListe) {//--对所有geometrieListe的数据遍历
                        foreach (norreRio.clsElement ele in geo.ZeichnungsElemente.EleModell) {//遍历eleModell数据头表
                            double x0 = 0;
                            double y0 = 0;
                            double x1 = 0;
                            double y1 = 0;
                            // Each element is reduced to two corner points. A line uses its own
                            // end points. A circle or an arc uses its centre plus and minus
                            // Radius, so an arc counts with its full circle's box. Every other
                            // type, text included, counts only as its x0/y0 point.
                            switch (ele.lw) {
                                case norreRio.ElementTyp.Linie:
                                    x0 = ele.x0;
                                    y0 = ele.y0;
                                    x1 = ele.x1;
                                    y1 = ele.y1;
                                    break;
                                case norreRio.ElementTyp.Kreis:
                                    norreRio.clsEleKreis kreis = (norreRio.clsEleKreis)ele;
                                    x0 = ((norreRio.clsElement)kreis).x0 - kreis.Radius;
                                    y0 = ((norreRio.clsElement)kreis).y0 - kreis.Radius;
                                    x1 = ((norreRio.clsElement)kreis).x0 + kreis.Radius;
                                    y1 = ((norreRio.clsElement)kreis).y0 + kreis.Radius;
                                    break;
                                case norreRio.ElementTyp.Bogen:
                                    norreRio.clsEleBogen bogen = (norreRio.clsEleBogen)ele;
                                    x0 = ((norreRio.clsElement)bogen).x0 - bogen.Radius;
                                    y0 = ((norreRio.clsElement)bogen).y0 - bogen.Radius;
                                    x1 = ((norreRio.clsElement)bogen).x0 + bogen.Radius;
                                    y1 = ((norreRio.clsElement)bogen).y0 + bogen.Radius;
                                    break;
                                default:
                                    x0 = x1 = ele.x0;
                                    y0 = y1 = ele.y0;
                                    break;
                            }
                            // The very first element over all geometries seeds the corner, with
                            // the smaller x and the smaller y of its two points taken
                            // independently. For example, a line from (4, 1) to (2, 3) gives minX
                            // 2 and minY 1. i counts across all geometries, not per geometry.
                            if (i == 0) {
                                minX = x0 < x1 ? x0 : x1;
                                minY = y0 < y1 ? y0 : y1;
                            }
                            else {
                                // After the first element, the corner is replaced as an x/y pair
                                // by whichever end point is lower in x or in y. Each end point is
                                // tested in turn, x0/y0 first and then x1/y1.
                                if (minX > x0 || minY > y0) {
                                    minX = x0;
                                    minY = y0;
                                }
                                if (minX > x1 || minY > y1) {
                                    minX = x1;
                                    minY = y1;
                                }
                            }
                            ++i;
                        }
                    }

                    // Writing starts only after the corner is known, because every later pass
                    // subtracts the same minX and minY.
                    foreach (clsGeometrie geo in geometrieListe) {
                        if (bMitGeometrie) {
                            foreach (norreRio.clsElement ele in geo.ZeichnungsElemente.EleModell) {
                                switch (ele.lw) {
                                    case norreRio.ElementTyp.Linie:
                                        // Only x and y are shifted, and z0/z1 are written
                                        // unchanged. The pen is masked to its low byte before the
                                        // cast to short. For example, a Stift of 0x0134 is written
                                        // as 0x34, which is 52.
                                        OpenDWGWrapper.DxfLinie3D((ele.x0 - minX), (ele.y0 - minY), ele.z0, (ele.x1 - minX), (ele.y1 - minY), ele.z1, "Geometrie", "Continuous", (short)(ele.Stift & 0xff), 1);
                                        break;
                                    case norreRio.ElementTyp.Kreis:
                                        norreRio.clsEleKreis kreis = (norreRio.clsEleKreis)ele;
                                        // A circle keeps its radius, and only its centre is moved
                                        // by the corner shift.
                                        OpenDWGWrapper.DxfCircle2D((((norreRio.clsElement)kreis).x0 - minX), (((norreRio.clsElement)kreis).y0 - minY), kreis.Radius, "Geometrie", "Continuous", (short)(ele.Stift & 0xff), 1);
                                        break;
                                    case norreRio.ElementTyp.Bogen: {
                                            norreRio.clsEleBogen bogen = (norreRio.clsEleBogen)ele;

                                            // The stored angles are in degrees and the call
                                            // receives radians. For example, a Startwinkel of 90
                                            // becomes π/2.
                                            OpenDWGWrapper.DxfArc2D(((norreRio.clsElement)bogen).x0 - minX, ((norreRio.clsElement)bogen).y0 - minY, bogen.Radius, bogen.Startwinkel / 180 * Math.PI, bogen.Endwinkel / 180 * Math.PI, "Geometrie", "Continuous", (short)(ele.Stift & 0xff), 1);
                                            break;
                                        }
                                    case norreRio.ElementTyp.Text:
                                        norreRio.clsEleText elementText = (norreRio.clsEleText)ele;
                                        // The style flags are turned into 0/1 integers, and any
                                        // nonzero Fett counts as bold. The alignment argument is 0
                                        // when Ausrichtung is a multiple of 3 and 1 otherwise: 0,
                                        // 3 and 6 give 0, while 1, 2, 4 and 5 give 1. The angle is
                                        // converted from degrees to radians like the arc angles.
                                        OpenDWGWrapper.DxfText2D(((norreRio.clsElement)elementText).x0 - minX, ele.y0 - minY, elementText.Text, elementText.Fett == 0 ? 0 : 1, elementText.Kursiv ? 1 : 0, elementText.Unterstrichen ? 1 : 0, elementText.Durchgestrichen ? 1 : 0, elementText.Freigestellt ? 1 : 0, ((norreRio.clsElement)elementText).Winkel / 180 * Math.PI, elementText.Texthoehe, elementText.Textlaenge, elementText.Ausrichtung % 3 == 0 ? 0 : 1, 2, "Geometrie", (short)(((norreRio.clsElement)elementText).Stift & 0xff));
                                        break;
                                }
                            }
                        }
                    }

                    // The height lines are gathered from every checked direction, not just the
                    // first one, so checking two buttons writes both sets into Hoehenlinien.
                    if (obenXToolBtn.Checked) {
                        foreach (norreRio.clsElemente elements in femLinienListeObenX) {
                            foreach (norreRio.clsElement ele in elements.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
                    if (obenYToolBtn.Checked) {
                        foreach (norreRio.clsElemente elements in femLinienListeObenY) {
                            foreach (norreRio.clsElement ele in elements.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
                    if (untenXToolBtn.Checked) {
                        foreach (norreRio.clsElemente elements in femLinienListeUntenX) {
                            foreach (norreRio.clsElement ele in elements.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
                    if (untenYToolBtn.Checked) {
                        foreach (norreRio.clsElemente elements in femLinienListeUntenY) {
                            foreach (norreRio.clsElement ele in elements.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }

                    // The range is set to indices 0 to Count − 1. With no elements this gives 0
                    // and −1.
                    modellElemente.StartElement = 0;
                    modellElemente.EndeElement = modellElemente.EleModell.Count - 1;

                    // Only line elements reach the Hoehenlinien layer. Any other type in the
                    // height-line lists is skipped without a message.
                    foreach (norreRio.clsElement ele in modellElemente.EleModell) {
                        switch (ele.lw) {
                            case norreRio.ElementTyp.Linie:
                                OpenDWGWrapper.DxfLinie3D((ele.x0 - minX), (ele.y0 - minY), ele.z0, (ele.x1 - minX), (ele.y1 - minY), ele.z1, "Hoehenlinien", "Continuous", (short)(ele.Stift & 0xff), 1);
                                break;
                            default:
                                break;
                        }
                    }

                    // The buttons are checked in a fixed order (ObenX, ObenY, UntenX, UntenY) and
                    // the first checked one wins. If none is checked, the list is null and the
                    // outline pass writes only tmpUmrissDrawElements.
                    if (obenXToolBtn.Checked) umrissListe = umrissListeObenX;
                    else if (obenYToolBtn.Checked) umrissListe = umrissListeObenY;
                    else if (untenXToolBtn.Checked) umrissListe = umrissListeUntenX;
                    else if (untenYToolBtn.Checked) umrissListe = umrissListeUntenY;
                    else umrissListe = null;

                    // Each layer pass starts with an empty list, so no element is written twice.
                    modellElemente.ClearElemente();
                    // From here on each pass uses only the first checked direction, in the same
                    // order as umrissListe. This differs from the height-line pass, which merges
                    // all checked directions.
                    if (obenXToolBtn.Checked) 
					{
                        foreach (clsVerteilung verteilung in verteilungsListeObenX)
						{
                            foreach (clsMatte matte in verteilung.MattenListe) 
							{
                                foreach (norreRio.clsElement ele in matte.ZeichnungsElemente.EleModell) 
								{
                                    // With exportVerteilung true, every drawing element of the mat
                                    // is taken. With it false, elements that the mat also holds in
                                    // ZustandZeichnungsElemente are dropped, and the rest of the
                                    // mat is still exported.
                                    if (exportVerteilung || !matte.ZustandZeichnungsElemente.Contains(ele)) 
									{
                                        modellElemente.AddElement(ele);
                                    }
                                }
                            }
                        }
                    }
					else if (obenYToolBtn.Checked) 
					{
                        foreach (clsVerteilung verteilung in verteilungsListeObenY) 
						{
                            foreach (clsMatte matte in verteilung.MattenListe) 
							{
                                foreach (norreRio.clsElement ele in matte.ZeichnungsElemente.EleModell) 
								{
                                    if (exportVerteilung || !matte.ZustandZeichnungsElemente.Contains(ele)) 
									{
                                        modellElemente.AddElement(ele);
                                    }
                                }
                            }
                        }
                    }
					else if (untenXToolBtn.Checked) 
					{
                        foreach (clsVerteilung verteilung in verteilungsListeUntenX) 
						{
                            foreach (clsMatte matte in verteilung.MattenListe) 
							{
                                foreach (norreRio.clsElement ele in matte.ZeichnungsElemente.EleModell) 
								{
                                    if (exportVerteilung || !matte.ZustandZeichnungsElemente.Contains(ele))
									{
                                        modellElemente.AddElement(ele);
                                    }
                                }
                            }
                        }
                    }
					else if (untenYToolBtn.Checked)
					{
                        foreach (clsVerteilung verteilung in verteilungsListeUntenY) 
						{
                            foreach (clsMatte matte in verteilung.MattenListe) 
							{
                                foreach (norreRio.clsElement ele in matte.ZeichnungsElemente.EleModell) 
								{
                                    if (exportVerteilung || !matte.ZustandZeichnungsElemente.Contains(ele))
                                    {
                                        modellElemente.AddElement(ele);
                                    }
                                }
                            }
                        }
                    }

                    // The range again covers everything in modellElemente, which at this point
                    // holds the mats.
                    modellElemente.StartElement = 0;
                    modellElemente.EndeElement = modellElemente.EleModell.Count - 1;

                    foreach (norreRio.clsElement ele in modellElemente.EleModell) {
                        // Elements on the Configuration.HILFSELEMENTE_FOLIE layer are skipped, and
                        // so are elements whose Bits value has the 2 bit set. Of the rest, only
                        // lines and texts are written, and every other type falls through the
                        // switch without output.
                        if (ele.Folie != Configuration.HILFSELEMENTE_FOLIE && (ele.Bits & 2) == 0) {
                            switch (ele.lw) {
                                case norreRio.ElementTyp.Linie:
                                    OpenDWGWrapper.DxfLinie3D((ele.x0 - minX), (ele.y0 - minY), ele.z0, (ele.x1 - minX), (ele.y1 - minY), ele.z1, "Verteilung", "Continuous", (short)(ele.Stift & 0xff), 1);
                                    break;
                                case norreRio.ElementTyp.Text:
                                    norreRio.clsEleText elementText = (norreRio.clsEleText)ele;
                                    OpenDWGWrapper.DxfText2D(((norreRio.clsElement)elementText).x0 - minX, ele.y0 - minY, elementText.Text, elementText.Fett == 0 ? 0 : 1, elementText.Kursiv ? 1 : 0, elementText.Unterstrichen ? 1 : 0, elementText.Durchgestrichen ? 1 : 0, elementText.Freigestellt ? 1 : 0, ((norreRio.clsElement)elementText).Winkel / 180 * Math.PI, elementText.Texthoehe, elementText.Textlaenge, elementText.Ausrichtung % 3 == 0 ? 0 : 1, 2, "Verteilung", (short)(((norreRio.clsElement)elementText).Stift & 0xff));
                                    // A frame is drawn only when bit 8 of BitsTextMetrik is set
                                    // and StiftUmrandung is not 255. The frame is four separate 2D
                                    // lines on the same layer, drawn with StiftUmrandung rather
                                    // than the text's own pen.
                                    if ((elementText.BitsTextMetrik & 8) > 0 && elementText.StiftUmrandung != 255) {
                                        // u1 is half an estimated text width, counting each
                                        // character as 6/7 of the text height, and u2 is half the
                                        // height. For example, the text "AB" at height 7 gives u1
                                        // = 2·7·6/7/2 = 6 and u2 = 3.5.
                                        double u1 = (double)elementText.Text.Length * elementText.Texthoehe * 6 / 7 / 2;
                                        double u2 = elementText.Texthoehe / 2;
                                        // ProzentUmrandung packs four byte-sized percentages of
                                        // the text height. The lowest byte is the left margin,
                                        // then top, then right, and the highest byte is the
                                        // bottom. For example, 0x0A141E28 at height 7 gives 40% →
                                        // 2.8 left, 30% → 2.1 top, 20% → 1.4 right and 10% → 0.7
                                        // bottom.
                                        double rand1 = (double)elementText.Texthoehe * System.Convert.ToDouble(elementText.ProzentUmrandung & 0xff) / 100;
                                        double rand2 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff00) >> 8)) / 100;
                                        double rand3 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff0000) >> 16)) / 100;
                                        double rand4 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff000000) >> 24)) / 100;
                                        // px/py is the insertion point and stays unshifted here.
                                        // The corners are computed and rotated in model
                                        // coordinates, and minX/minY are subtracted only when the
                                        // lines are written.
                                        double px = ((norreRio.clsElement)elementText).x0;
                                        double py = ((norreRio.clsElement)elementText).y0;
                                        double linkO = 0;
                                        double linkU = 0;
                                        double rechtsO = 0;
                                        double rechtsU = 0;
                                        double rechtsO2 = 0;
                                        double rechtsU2 = 0;
                                        double linkO2 = 0;
                                        double linkU2 = 0;
                                        // linkO/linkU is the x/y of the upper-left corner,
                                        // rechtsO/rechtsU the upper right, rechtsO2/rechtsU2 the
                                        // lower right and linkO2/linkU2 the lower left. With the
                                        // example above and px = py = 0, the left-aligned frame
                                        // runs from x −2.8 to 12 + 1.4 = 13.4 and from y −4.2 to
                                        // 5.6.
                                        if (elementText.Ausrichtung % 3 == 0) {
                                            // links ausgerichtet
                                            linkO = px - rand1;
                                            linkU = py + u2 + rand2;
                                            rechtsO = px + u1 + u1 + rand3;
                                            rechtsU = py + u2 + rand2;
                                            rechtsO2 = px + u1 + u1 + rand3;
                                            rechtsU2 = py - u2 - rand4;
                                            linkO2 = px - rand1;
                                            linkU2 = py - u2 - rand4;
                                        }
                                        else {
                                            // rechts ausgerichtet
                                            linkO = px - u1 - rand1 - 0.01;
                                            linkU = py + u2 + rand2;
                                            rechtsO = px + u1 + rand3 - 0.01;
                                            rechtsU = py + u2 + rand2;
                                            rechtsO2 = px + u1 + rand3 - 0.01;
                                            rechtsU2 = py - u2 - rand4;
                                            linkO2 = px - u1 - rand1 - 0.01;
                                            linkU2 = py - u2 - rand4;
                                        }
                                        // Drehen im Uhrzeigersinn
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref linkO, ref linkU);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref rechtsO, ref rechtsU);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref rechtsO2, ref rechtsU2);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref linkO2, ref linkU2);
                                        //Oben
                                        OpenDWGWrapper.DxfLinie2D(linkO - minX, linkU - minY, rechtsO - minX, rechtsU - minY, "Verteilung", "Continuous", elementText.StiftUmrandung, 1);
                                        //Rechts
                                        OpenDWGWrapper.DxfLinie2D(rechtsO - minX, rechtsU - minY, rechtsO2 - minX, rechtsU2 - minY, "Verteilung", "Continuous", elementText.StiftUmrandung, 1);
                                        //Unten
                                        OpenDWGWrapper.DxfLinie2D(rechtsO2 - minX, rechtsU2 - minY, linkO2 - minX, linkU2 - minY, "Verteilung", "Continuous", elementText.StiftUmrandung, 1);
                                        //Links
                                        OpenDWGWrapper.DxfLinie2D(linkO2 - minX, linkU2 - minY, linkO - minX, linkU - minY, "Verteilung", "Continuous", elementText.StiftUmrandung, 1);
                                    }
                                    break;
                            }
                        }
                    }

                    // The mat elements are removed here, and the outline pass starts from the
                    // temporary outline elements.
                    modellElemente.ClearElemente();

                    // tmpUmrissDrawElements is written to Umrisse no matter which direction button
                    // is checked.
                    foreach (norreRio.clsElement ele in tmpUmrissDrawElements.EleModell) {
                        modellElemente.AddElement(ele);
                    }

                    // Each outline's elements were built by ZeichneUmrisse as lines, or as arcs
                    // where an edge has a bulge.
                    if (umrissListe != null) {
                        foreach (clsUmriss umriss in umrissListe) {
                            foreach (norreRio.clsElement ele in umriss.ZeichnungsElemente.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }

                    // As in the earlier passes, the range spans the whole collection, with
                    // EndeElement −1 when it is empty.
                    modellElemente.StartElement = 0;
                    modellElemente.EndeElement = modellElemente.EleModell.Count - 1;

                    // Lines and arcs are written to Umrisse in this pass; the arcs are the bulged
                    // outline edges.
                    foreach (norreRio.clsElement ele in modellElemente.EleModell) {
                        switch (ele.lw) {
                            case norreRio.ElementTyp.Linie:
                                OpenDWGWrapper.DxfLinie3D((ele.x0 - minX), (ele.y0 - minY), ele.z0, (ele.x1 - minX), (ele.y1 - minY), ele.z1, "Umrisse", "Continuous", (short)(ele.Stift & 0xff), 1);
                                break;
                            case norreRio.ElementTyp.Bogen:
                                norreRio.clsEleBogen bogen = (norreRio.clsEleBogen)ele;
                                // Unlike the Geometrie pass, texts and circles in the outline
                                // collection are not written.
                                OpenDWGWrapper.DxfArc2D(ele.x0 - minX, ele.y0 - minY, bogen.Radius, bogen.Startwinkel / 180 * Math.PI, bogen.Endwinkel / 180 * Math.PI, "Umrisse", "Continuous", (short)(ele.Stift & 0xff), 1);
                                break;
                            default:
                                break;
                        }
                    }

                    modellElemente.ClearElemente();
                    // Both the form-mat drawings and the distribution's own text elements of each
                    // connection distribution go into Anschlussbewehrung, in that order per
                    // distribution.
                    if (obenXToolBtn.Checked) {
                        foreach (clsAnschlussVerteilung anschlussVert in anschlussListeObenX) {
                            foreach (clsFormMatte formMatte in anschlussVert.FormMattenListe) {
                                foreach (norreRio.clsElement ele in formMatte.ZeichnungsElemente.EleModell) {
                                    modellElemente.AddElement(ele);
                                }
                            }
                            foreach (norreRio.clsElement ele in anschlussVert.TextZeichnungsElemente.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
                    else if (obenYToolBtn.Checked)
					{
                        foreach (clsAnschlussVerteilung anschlussVert in anschlussListeObenY) 
						{
                            foreach (clsFormMatte formMatte in anschlussVert.FormMattenListe) {
                                foreach (norreRio.clsElement ele in formMatte.ZeichnungsElemente.EleModell) {
                                    modellElemente.AddElement(ele);
                                }
                            }
                            foreach (norreRio.clsElement ele in anschlussVert.TextZeichnungsElemente.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
					else if (untenXToolBtn.Checked)
					{
                        foreach (clsAnschlussVerteilung anschlussVert in anschlussListeUntenX) 
						{
                            foreach (clsFormMatte formMatte in anschlussVert.FormMattenListe) 
							{
                                foreach (norreRio.clsElement ele in formMatte.ZeichnungsElemente.EleModell) 
								{
                                    modellElemente.AddElement(ele);
                                }
                            }
                            foreach (norreRio.clsElement ele in anschlussVert.TextZeichnungsElemente.EleModell) 
							{
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
					else if (untenYToolBtn.Checked)
					{
                        foreach (clsAnschlussVerteilung anschlussVert in anschlussListeUntenY) 
						{
                            foreach (clsFormMatte formMatte in anschlussVert.FormMattenListe) 
							{
                                foreach (norreRio.clsElement ele in formMatte.ZeichnungsElemente.EleModell) 
								{
                                    modellElemente.AddElement(ele);
                                }
                            }
                            foreach (norreRio.clsElement ele in anschlussVert.TextZeichnungsElemente.EleModell) 
							{
                                modellElemente.AddElement(ele);
                            }
                        }
                    }

                    modellElemente.StartElement = 0;
                    modellElemente.EndeElement = modellElemente.EleModell.Count - 1;

                    foreach (norreRio.clsElement ele in modellElemente.EleModell) {
                        // Only the Bits 2 test filters this layer. There is no layer check here,
                        // unlike the Verteilung pass.
                        if ((ele.Bits & 2) == 0) {
                            switch (ele.lw) {
                                case norreRio.ElementTyp.Linie:
                                    OpenDWGWrapper.DxfLinie3D((ele.x0 - minX), (ele.y0 - minY), ele.z0, (ele.x1 - minX), (ele.y1 - minY), ele.z1, "Anschlussbewehrung", "Continuous", (short)(ele.Stift & 0xff), 1);
                                    break;
                                case norreRio.ElementTyp.Text:
                                    norreRio.clsEleText elementText = (norreRio.clsEleText)ele;
                                    OpenDWGWrapper.DxfText2D(((norreRio.clsElement)elementText).x0 - minX, ele.y0 - minY, elementText.Text, elementText.Fett == 0 ? 0 : 1, elementText.Kursiv ? 1 : 0, elementText.Unterstrichen ? 1 : 0, elementText.Durchgestrichen ? 1 : 0, elementText.Freigestellt ? 1 : 0, ((norreRio.clsElement)elementText).Winkel / 180 * Math.PI, elementText.Texthoehe, elementText.Textlaenge, elementText.Ausrichtung % 3 == 0 ? 0 : 1, 2, "Anschlussbewehrung", (short)(((norreRio.clsElement)elementText).Stift & 0xff));
                                    // Same frame rule and geometry as in the Verteilung pass, with
                                    // the four lines going to Anschlussbewehrung.
                                    if ((elementText.BitsTextMetrik & 8) > 0 && elementText.StiftUmrandung != 255) {
                                        double u1 = (double)elementText.Text.Length * elementText.Texthoehe * 6 / 7 / 2;
                                        double u2 = elementText.Texthoehe / 2;
                                        double rand1 = (double)elementText.Texthoehe * System.Convert.ToDouble(elementText.ProzentUmrandung & 0xff) / 100;
                                        double rand2 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff00) >> 8)) / 100;
                                        double rand3 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff0000) >> 16)) / 100;
                                        double rand4 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff000000) >> 24)) / 100;
                                        double px = ((norreRio.clsElement)elementText).x0;
                                        double py = ((norreRio.clsElement)elementText).y0;
                                        double linkO = 0;
                                        double linkU = 0;
                                        double rechtsO = 0;
                                        double rechtsU = 0;
                                        double rechtsO2 = 0;
                                        double rechtsU2 = 0;
                                        double linkO2 = 0;
                                        double linkU2 = 0;
                                        // Multiples of 3 in Ausrichtung take the left-aligned
                                        // frame, matching the alignment flag passed to DxfText2D
                                        // just above.
                                        if (elementText.Ausrichtung % 3 == 0) {
                                            // links ausgerichtet
                                            linkO = px - rand1;
                                            linkU = py + u2 + rand2;
                                            rechtsO = px + u1 + u1 + rand3;
                                            rechtsU = py + u2 + rand2;
                                            rechtsO2 = px + u1 + u1 + rand3;
                                            rechtsU2 = py - u2 - rand4;
                                            linkO2 = px - rand1;
                                            linkU2 = py - u2 - rand4;
                                        }
                                        else {
                                            // rechts ausgerichtet
                                            linkO = px - u1 - rand1 - 0.01;
                                            linkU = py + u2 + rand2;
                                            rechtsO = px + u1 + rand3 - 0.01;
                                            rechtsU = py + u2 + rand2;
                                            rechtsO2 = px + u1 + rand3 - 0.01;
                                            rechtsU2 = py - u2 - rand4;
                                            linkO2 = px - u1 - rand1 - 0.01;
                                            linkU2 = py - u2 - rand4;
                                        }
                                        // Drehen im Uhrzeigersinn
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref linkO, ref linkU);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref rechtsO, ref rechtsU);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref rechtsO2, ref rechtsU2);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref linkO2, ref linkU2);
                                        //Oben
                                        OpenDWGWrapper.DxfLinie2D(linkO - minX, linkU - minY, rechtsO - minX, rechtsU - minY, "Anschlussbewehrung", "Continuous", elementText.StiftUmrandung, 1);
                                        //Rechts
                                        OpenDWGWrapper.DxfLinie2D(rechtsO - minX, rechtsU - minY, rechtsO2 - minX, rechtsU2 - minY, "Anschlussbewehrung", "Continuous", elementText.StiftUmrandung, 1);
                                        //Unten
                                        OpenDWGWrapper.DxfLinie2D(rechtsO2 - minX, rechtsU2 - minY, linkO2 - minX, linkU2 - minY, "Anschlussbewehrung", "Continuous", elementText.StiftUmrandung, 1);
                                        //Links
                                        OpenDWGWrapper.DxfLinie2D(linkO2 - minX, linkU2 - minY, linkO - minX, linkU - minY, "Anschlussbewehrung", "Continuous", elementText.StiftUmrandung, 1);
                                    }
                                    break;
                            }
                        }
                    }
                    // Only the text elements of each basket distribution are collected for the
                    // Distanzkörbe layer.
                    modellElemente.ClearElemente();
                    if (obenXToolBtn.Checked) {
                        foreach (clsUKorbVerteilung uKorb in uKorbListeObenX) {
                            foreach (norreRio.clsElement ele in uKorb.TextZeichnungsElemente.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
                    else if (obenYToolBtn.Checked) {
                        foreach (clsUKorbVerteilung uKorb in uKorbListeObenY) {
                            foreach (norreRio.clsElement ele in uKorb.TextZeichnungsElemente.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
                    else if (untenXToolBtn.Checked) {
                        foreach (clsUKorbVerteilung uKorb in uKorbListeUntenX) {
                            foreach (norreRio.clsElement ele in uKorb.TextZeichnungsElemente.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
                    else if (untenYToolBtn.Checked) {
                        foreach (clsUKorbVerteilung uKorb in uKorbListeUntenY) {
                            foreach (norreRio.clsElement ele in uKorb.TextZeichnungsElemente.EleModell) {
                                modellElemente.AddElement(ele);
                            }
                        }
                    }
                    modellElemente.StartElement = 0;
                    modellElemente.EndeElement = modellElemente.EleModell.Count - 1;

                    // The same Bits 2 filter and line/text handling as the connection layer,
                    // written to Distanzkörbe.
                    foreach (norreRio.clsElement ele in modellElemente.EleModell) {
                        if ((ele.Bits & 2) == 0) {
                            switch (ele.lw) {
                                case norreRio.ElementTyp.Linie:
                                    OpenDWGWrapper.DxfLinie3D((ele.x0 - minX), (ele.y0 - minY), ele.z0, (ele.x1 - minX), (ele.y1 - minY), ele.z1, "Distanzkörbe", "Continuous", (short)(ele.Stift & 0xff), 1);
                                    break;
                                case norreRio.ElementTyp.Text:
                                    norreRio.clsEleText elementText = (norreRio.clsEleText)ele;
                                    OpenDWGWrapper.DxfText2D(((norreRio.clsElement)elementText).x0 - minX, ele.y0 - minY, elementText.Text, elementText.Fett == 0 ? 0 : 1, elementText.Kursiv ? 1 : 0, elementText.Unterstrichen ? 1 : 0, elementText.Durchgestrichen ? 1 : 0, elementText.Freigestellt ? 1 : 0, ((norreRio.clsElement)elementText).Winkel / 180 * Math.PI, elementText.Texthoehe, elementText.Textlaenge, elementText.Ausrichtung % 3 == 0 ? 0 : 1, 2, "Distanzkörbe", (short)(((norreRio.clsElement)elementText).Stift & 0xff));
                                    // The frame is built the same way as in the two text passes
                                    // above. The numbers from the Verteilung example apply
                                    // unchanged.
                                    if ((elementText.BitsTextMetrik & 8) > 0 && elementText.StiftUmrandung != 255) {
                                        double u1 = (double)elementText.Text.Length * elementText.Texthoehe * 6 / 7 / 2;
                                        double u2 = elementText.Texthoehe / 2;
                                        double rand1 = (double)elementText.Texthoehe * System.Convert.ToDouble(elementText.ProzentUmrandung & 0xff) / 100;
                                        double rand2 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff00) >> 8)) / 100;
                                        double rand3 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff0000) >> 16)) / 100;
                                        double rand4 = (double)elementText.Texthoehe * System.Convert.ToDouble((double)(((long)elementText.ProzentUmrandung & 0xff000000) >> 24)) / 100;
                                        double px = ((norreRio.clsElement)elementText).x0;
                                        double py = ((norreRio.clsElement)elementText).y0;
                                        double linkO = 0;
                                        double linkU = 0;
                                        double rechtsO = 0;
                                        double rechtsU = 0;
                                        double rechtsO2 = 0;
                                        double rechtsU2 = 0;
                                        double linkO2 = 0;
                                        double linkU2 = 0;
                                        if (elementText.Ausrichtung % 3 == 0) {
                                            // links ausgerichtet
                                            linkO = px - rand1;
                                            linkU = py + u2 + rand2;
                                            rechtsO = px + u1 + u1 + rand3;
                                            rechtsU = py + u2 + rand2;
                                            rechtsO2 = px + u1 + u1 + rand3;
                                            rechtsU2 = py - u2 - rand4;
                                            linkO2 = px - rand1;
                                            linkU2 = py - u2 - rand4;
                                        }
                                        else {
                                            // rechts ausgerichtet
                                            linkO = px - u1 - rand1 - 0.01;
                                            linkU = py + u2 + rand2;
                                            rechtsO = px + u1 + rand3 - 0.01;
                                            rechtsU = py + u2 + rand2;
                                            rechtsO2 = px + u1 + rand3 - 0.01;
                                            rechtsU2 = py - u2 - rand4;
                                            linkO2 = px - u1 - rand1 - 0.01;
                                            linkU2 = py - u2 - rand4;
                                        }
                                        // Drehen im Uhrzeigersinn
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref linkO, ref linkU);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref rechtsO, ref rechtsU);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref rechtsO2, ref rechtsU2);
                                        calveLio.clsVektor2D.DrehePunktXY(((norreRio.clsElement)elementText).Winkel, px, py, ref linkO2, ref linkU2);
                                        //Oben
                                        OpenDWGWrapper.DxfLinie2D(linkO - minX, linkU - minY, rechtsO - minX, rechtsU - minY, "Distanzkörbe", "Continuous", elementText.StiftUmrandung, 1);
                                        //Rechts
                                        OpenDWGWrapper.DxfLinie2D(rechtsO - minX, rechtsU - minY, rechtsO2 - minX, rechtsU2 - minY, "Distanzkörbe", "Continuous", elementText.StiftUmrandung, 1);
                                        //Unten
                                        OpenDWGWrapper.DxfLinie2D(rechtsO2 - minX, rechtsU2 - minY, linkO2 - minX, linkU2 - minY, "Distanzkörbe", "Continuous", elementText.StiftUmrandung, 1);
                                        //Links
                                        OpenDWGWrapper.DxfLinie2D(linkO2 - minX, linkU2 - minY, linkO - minX, linkU - minY, "Distanzkörbe", "Continuous", elementText.StiftUmrandung, 1);
                                    }
                                    break;
                            }
                        }
                    }

                    // Closes the output after the last layer. No layer may be written after this
                    // call.
                    OpenDWGWrapper.DxfEnde();

                    // The main view is refreshed only after a successful export. The dialog-cancel
                    // and DxfStart-failure paths return without a refresh.
                    UpdateMainView();
                }
            }
        }
        #endregion
        // Einlesen einer fem-Datei im TWR-Format
        private void ImportFem() {
            // Preselects the second entry (1-based) of openTWRFileDialog's filter before handing
            // over to OpenRuwaFile.
            openTWRFileDialog.FilterIndex = 2;
            OpenRuwaFile();
        }
        
        /// <summary>
        /// Appends one clsGeometrie for each index from 0 to AnzahlGeometrie() − 1, built from that
        /// index and ruwa. geometrieListe is not cleared first, so a second call adds a second set.
        /// </summary>
        private void ZeichneGeometrie(clsObvozoTec ruwa) {
            for (int i = 0; i < ruwa.AnzahlGeometrie(); ++i) {
                clsGeometrie g = new clsGeometrie(i, ruwa);
                geometrieListe.Add(g);
            }
        }

        /// <summary>
        /// Builds one clsUmriss for each outline index below anzahlUmrissElemente and files it by
        /// the suffix of its name. SaveAC later shifts and writes the resulting lines and arcs to
        /// the Umrisse layer.
        /// </summary>
        private void ZeichneUmrisse(int anzahlUmrissElemente) {
            for (int i = 0; i < anzahlUmrissElemente; ++i) {
                clsUmriss u = new clsUmriss();
                // ruwaTec fills the outline's vertex data in place through u.UmrissElement.
                ruwaTec.GetUmriss(i, u.UmrissElement);

                // Each vertex j is joined to vertex j + 1, and the last one back to vertex 0, so
                // the outline is closed. For example, three vertices give the edges 0–1, 1–2 and
                // 2–0. One drawing element is added per vertex.
                for (int j = 0, elementZiel = u.UmrissElement.GetAnzahlElemente(); j < elementZiel; ++j) {
                    norviTec.UmrissObvozo ele1 = u.UmrissElement.GetUmrissElement(j);
                    norviTec.UmrissObvozo ele2;
                    // The bound is read again here with GetAnzahlElemente rather than the cached
                    // elementZiel, and the two values are the same while the loop runs.
                    if (j < u.UmrissElement.GetAnzahlElemente() - 1) ele2 = u.UmrissElement.GetUmrissElement(j + 1);
                    else ele2 = u.UmrissElement.GetUmrissElement(0);
                    if (ele1.a != 0) {//检查ele1.a是否为空，空则绘制直线
                        int fehler = 0;
                        // The bulge value a of the starting vertex turns the edge into an arc.
                        // Ausbuchtung2Bogen computes from the two vertices and the bulge and
                        // writes into the arc's x0, y0, x1, y1 and z1 fields by reference.
                        norreRio.clsEleBogen bogen = u.ZeichnungsElemente.AddBogen();
                        calveLio.clsVektor2D.Ausbuchtung2Bogen(ele1.x, ele1.y, ele2.x, ele2.y, ele1.a, ref ((norreRio.clsElement)bogen).x0, ref ((norreRio.clsElement)bogen).y0, ref ((norreRio.clsElement)bogen).x1, ref ((norreRio.clsElement)bogen).y1, ref ((norreRio.clsElement)bogen).z1, ref fehler);//绘制弯曲的圆弧
                        ((norreRio.clsElement)bogen).Stift = Configuration.StiftUmriss;
                        ((norreRio.clsElement)bogen).LinienTyp = 0;//线段类型？
                        ((norreRio.clsElement)bogen).Folie = Configuration.FolieUmriss;
                    }
                    else {
                        // An edge with a bulge of 0 becomes a straight line from this vertex to
                        // the next one.
                        norreRio.clsEleLinie linie = u.ZeichnungsElemente.AddLinie();
                        ((norreRio.clsElement)linie).x0 = ele1.x;
                        ((norreRio.clsElement)linie).y0 = ele1.y;
                        ((norreRio.clsElement)linie).x1 = ele2.x;
                        ((norreRio.clsElement)linie).y1 = ele2.y;
                        ((norreRio.clsElement)linie).Stift = Configuration.StiftUmriss;
                        ((norreRio.clsElement)linie).LinienTyp = 0;
                        ((norreRio.clsElement)linie).Folie = Configuration.FolieUmriss;
                    }
                    // The range is reset on every vertex to 0 to vertex count − 1, which after the
                    // loop spans every element added.
                    u.ZeichnungsElemente.StartElement = 0;
                    u.ZeichnungsElemente.EndeElement = elementZiel - 1;
                }
                // The suffix test is case-sensitive. A name can end with at most one of the four
                // suffixes, so an outline goes into at most one list, and one with none of them is
                // kept in no list.
                if (u.Name.EndsWith("_OX")) umrissListeObenX.Add(u);
                if (u.Name.EndsWith("_OY")) umrissListeObenY.Add(u);
                if (u.Name.EndsWith("_UX")) umrissListeUntenX.Add(u);
                if (u.Name.EndsWith("_UY")) umrissListeUntenY.Add(u);
            }
        }
    }
    #endregion
}
