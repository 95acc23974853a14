/*
 * Handles the menu and toolbar events of the main window and provides the helpers these events and
 * the edit modes call. One helper reads distance baskets from an XML file. Others turn FEM node
 * data into drawable points, transformed coordinates, contour lines and value labels, draw a
 * measuring mark, and look up mat types. The floor plan import reads a project file or a DWG/DXF
 * drawing. It rebuilds the shared allDrawElements and geometrieListe and then refits the main
 * view. The view handlers switch the command manager before the view state and then redraw. Mouse
 * clicks in the drawing go to the temporary mode if one is set, otherwise to the current edit
 * mode, and the whole view is redrawn after every click.
 */
using System ;
using System.Collections ;
using System.Collections.Generic;
using System.Windows.Forms ;
using System.Globalization;
using System.IO;
using System.Xml;

using norreRio;
using norviTec;
using calveLio;
using zenviTix;

namespace raltaVia
{
    public partial class MainFrame : System.Windows.Forms.Form
    {
        // Funktion zum Einlesen der DistanzKörbe
        private List<clsDistanzKorb> GetDistanzKoerbe(string filename)
        {
            // Builds the distance baskets from the XML file. Any read or parse failure ends in an
            // error message box rather than an exception to the caller.
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external resources referenced by the XML, such as DTDs or
            // entities, are not fetched during Load.
            xDoc.XmlResolver = null;
            List<clsDistanzKorb> dkl = new List<clsDistanzKorb>();

            // All three catch blocks only show the exception message. Baskets added before the
            // failure stay in the list, so if the third basket fails to convert, the first two are
            // still returned.
            try
            {
                // The file name is resolved against the application's start folder, not the
                // current working directory.
                xDoc.Load(Path.Combine(Application.StartupPath, filename));
                XmlElement root = xDoc.DocumentElement;
                // Expected layout: each child of the root is a product group named by its tag.
                // Each child of a group is one basket. Each child of a basket is a single value.
                foreach (XmlNode produktgruppe in root.ChildNodes)
                {
                    // This field is incremented for every group and is not reset in this method,
                    // so each call adds to the count it already holds.
                    ++anzahlProduktGruppen;
                    foreach (XmlNode korb in produktgruppe.ChildNodes)
                    {
                        clsDistanzKorb dk = new clsDistanzKorb();
                        dk.ProduktGruppe = produktgruppe.Name;
                        // The height comes from the basket's first attribute, whatever its name. A
                        // basket with no attribute or a non-numeric value throws here, and the
                        // general catch reports it.
                        dk.Hoehe = Convert.ToInt32(korb.Attributes[0].Value);
                        // Children are matched by exact, case-sensitive tag name, and unknown tags
                        // are skipped. If a tag appears twice, the later value wins. Missing tags
                        // leave the default of a new clsDistanzKorb.
                        foreach (XmlNode node in korb.ChildNodes)
                        {
                            // Integer fields use Convert.ToInt32 without a culture, while the
                            // double fields use the invariant culture, so decimals in the file
                            // must use a dot.
                            if (node.Name.Equals("a"))
                                dk.AbstandObenQuer = Convert.ToInt32(node.InnerText);
                            else
                                if (node.Name.Equals("b"))
                                    dk.Breite = Convert.ToInt32(node.InnerText);
                                else
                                    if (node.Name.Equals("AnzahlBügel"))
                                        dk.AnzahlBügel = Convert.ToInt32(node.InnerText);
                                    else
                                        if (node.Name.Equals("DurchmesserBügel"))
                                            dk.DurchmesserBügel = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
                                        else
                                            if (node.Name.Equals("Teilung"))
                                                dk.TeilungBügel = Convert.ToInt32(node.InnerText);
                                            else
                                                if (node.Name.Equals("Lo"))
                                                    dk.DurchmesserLo = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
                                                else
                                                    if (node.Name.Equals("Lu"))
                                                        dk.DurchmesserLu = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
                                                    else
                                                        if (node.Name.Equals("Gewicht"))
                                                            dk.Gewicht = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
                        }

                        // A basket is added only after all its children are read, so a basket that
                        // throws part way through is never added.
                        dkl.Add(dk);
                    }

                }
            }
            catch (XmlException XmlEx) {
                string msgXmlEx = XmlEx.Message;
                MessageBox.Show(msgXmlEx, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FileNotFoundException FNFEx) {
                string msgFNFEx = FNFEx.Message;
                MessageBox.Show(msgFNFEx, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex) {
                string msgEx = ex.Message;
                MessageBox.Show(msgEx, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // If nothing could be read, for example an empty root or an error before the first
            // basket, one default basket is returned. Callers therefore always get at least one
            // entry.
            if (dkl.Count <= 0)
            {
                clsDistanzKorb dk = new clsDistanzKorb();
                dkl.Add(dk);
            }
            return dkl;
        }

        // zeichne FEM-Element
        public clsElemente ErstelleFemElement(clsFemElement fem, double efpX, double efpY)
        {
            // Empties the shared femNodeDrawElements container, but fills and returns a new
            // clsElemente with one point per FEM node at its current x/y, using the FEM net pen
            // and layer.
            femNodeDrawElements.ClearElemente();
            clsElemente newElemente = new clsElemente();
            for (int i = 0; i < fem.GetAnzahlElemente(); i++) {
                clsElePunkt p =  newElemente.AddPunkt();
                p.x0 = fem.GetFemElement(i).x;
                p.y0 = fem.GetFemElement(i).y;
                p.Stift = Configuration.StiftFemNetz;
                p.Folie = Configuration.FolieFem;
            }
            return newElemente;
        }

        // transformiere FEM-Element
        public void TransformFemElement(clsFemElement fem, double efpX, double efpY)
        {
            // The minimum is captured before any coordinate changes, so the final shift is
            // measured from the corner as it was on entry.
            double minX = fem.xMin;
            double minY = fem.yMin;
            
            // Winkel
            fem.Winkel += figc.Winkel;

            // koordinatensystem auf 0,0 verschieben
            for (int i = 0; i < fem.GetAnzahlElemente(); i++) {
                // Rotates about the origin after moving the minimum corner there, so the rotation
                // pivots around the element's lower-left bound. Only a, x and y are set on each
                // new record that replaces the node.
                FemObvozo fr = new FemObvozo();
                fr.a =  fem.GetFemElement(i).a;
                fr.x = fem.GetFemElement(i).x - fem.xMin;
                fr.y = fem.GetFemElement(i).y - fem.yMin;

                // Winkel
                clsVektor2D.DrehePunktXY(figc.Winkel, 0, 0, ref fr.x, ref fr.y); 

                fem.SetFemElement(i, fr);
            }

            // Verkleinerung skalieren
            for (int i = 0; i < fem.GetAnzahlElemente(); i++) {
                // Uniform scaling by figc.Faktor, also about the origin, so the minimum corner
                // stays at 0,0 during this step.
                FemObvozo fr = new FemObvozo();
                fr.a =  fem.GetFemElement(i).a;
                fr.x = fem.GetFemElement(i).x * figc.Faktor;
                fr.y = fem.GetFemElement(i).y * figc.Faktor;
                fem.SetFemElement(i, fr);
            }

            // koordinatensystem auf alte Werte verschieben
            for (int i = 0; i < fem.GetAnzahlElemente(); i++) {
                // Moves the points back by the same minimum that was subtracted in the first loop.
                FemObvozo fr = new FemObvozo();
                fr.a =  fem.GetFemElement(i).a;
                fr.x = fem.GetFemElement(i).x + fem.xMin;
                fr.y = fem.GetFemElement(i).y + fem.yMin;
                fem.SetFemElement(i, fr);
            }

            // an fixpunkt2 der Verlegung orientierten
            double dx = efpX - minX;
            // Example: node (12, 7), minimum (10, 5), angle 0, factor 0.5, efp (100, 200). Moving
            // to the origin gives (2, 2), scaling gives (1, 1) and moving back gives (11, 6). Then
            // dx = 90 and dy = 195 give (101, 201), while the corner (10, 5) lands exactly on efp.
            double dy = efpY - minY;
            for (int i = 0; i < fem.GetAnzahlElemente(); i++) {
                FemObvozo fr = new FemObvozo();
                fr.a = fem.GetFemElement(i).a;
                fr.x = fem.GetFemElement(i).x + dx;
                fr.y = fem.GetFemElement(i).y + dy;
                fem.SetFemElement(i, fr);
            }

            // min und max neu berechnen
            fem.CheckFemElemente();
        }

        // erzeuge Höhenlinien
        public void ErstelleIsoLinien(List<clsElemente> list, List<clsHoehenlinienElement> hlList, clsFemElement fe, ArrayList werte)
        {
            // Builds one contour per level. Each drawing set goes to list and a matching record
            // set goes to hlList, so list and hlList stay index-aligned when both start empty.
            // werte and StifteFemIsoLinien need at least AnzahlHoehenlinien entries.
            this.Cursor = Cursors.WaitCursor;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = fvgc.AnzahlHoehenlinien;
            toolStripProgressBar1.Step = 1;
            // The grid cell must hold a boxed double, because the cast unboxes it, and the same
            // value is used as the raster for every level.
            double raster = (double)femViewGrid.GetValue(2);
            for (int i = 0; i < fvgc.AnzahlHoehenlinien; i++)
            {
                // Each entry of werte must be a boxed double; a boxed int would make the cast
                // throw InvalidCastException.
                clsElemente e = GeneriereHoehenLinie(fe, (double)werte[i], raster, Configuration.StifteFemIsoLinien[i]);
                list.Add(e);
                clsHoehenlinienElement hle = new clsHoehenlinienElement();
                // The foreach casts every element of the generated set to a line, so any other
                // element type there would throw InvalidCastException.
                foreach (norreRio.clsEleLinie linie in e.EleModell)
                {
                    HoehenlinieObvozo hlr = new HoehenlinieObvozo();
                    hlr.xAnfang = linie.x0;
                    hlr.xEnde = linie.x1;
                    hlr.yAnfang = linie.y0;
                    hlr.yEnde = linie.y1;
                    // The contour level is stored on every segment as Querschnitt, so each segment
                    // record carries its own height.
                    hlr.Querschnitt = (double)werte[i];
                    hle.AddHoehenlinienElement(hlr);
                }
                hlList.Add(hle);
                toolStripProgressBar1.PerformStep();
            }
            // Resets the bar after the last step so the next run starts from empty.
            toolStripProgressBar1.Value = 0;
            this.Cursor = Cursors.Default;
        }

        // erzeuge Texteinträge in FEM-Ansicht
        public void ErstelleFemText(clsElemente e, clsFemElement fe, ArrayList werte)
        {
            // Adds one label per FEM node, showing a rounded to two decimals, placed 0.02 left of
            // and above the node with text height 0.1.
            for (int i = 0; i < fe.GetAnzahlElemente(); i++) {
                FemObvozo  fremObvozo = fe.GetFemElement(i);

                // 0,0 verursacht GDI-Fehler bei Plotansicht
                // erst ab Zahlen groesser 0.0001 Zeichnen
                if (fremObvozo.Querschnitt >= 0.0001)
                {
                    norreRio.clsEleText te = e.AddText();

                    te.x0 = fremObvozo.x - 0.02;
                    te.y0 = fremObvozo.y + 0.02;
                    te.Texthoehe = 0.1;
                    // ToString uses the current culture, so the decimal separator of the label
                    // follows the system settings.
                    te.Text = Math.Round(fremObvozo.a, 2).ToString();
                    te.Freigestellt = false;
                    te.Stift = Configuration.StiftFemNetz;
                    // Every level that a strictly exceeds overrides the pen, so the last one
                    // exceeded wins. With ascending werte {1, 2, 3} and a = 2.5, the pen of index
                    // 1 is used. A value exactly equal to a level does not count as exceeding it.
                    for (int index = 0; index < werte.Count; index++)
                    {
                        if (fremObvozo.a > (double)werte[index])
                        {
                            te.Stift = Configuration.StifteFemIsoLinien[index];
                        }
                    }
                    te.StiftHintergrund = Configuration.StiftBG;
                    te.StiftUmrandung = Configuration.StiftBG;
                    te.LinienTyp = 0;
                    te.Ausrichtung = 0;
                    te.Winkel = 0.0;
                    te.Folie = Configuration.FolieFemText;
                }
            }

            // Zeichne alle Texte
            e.StartElement = 0;
            // The range covers the whole model, including elements that were already in e before
            // this call. An empty model gives an end of -1.
            e.EndeElement = e.EleModell.Count - 1;
        }

        // zeichne Messpunkt
        public void ZeichneMessPunkt(clsElemente e, DPoint p)
        {
            // Draws a cross inside a circle of radius 0.2. a = r·sin(45°) ≈ 0.1414, so the cross
            // ends (±a, ±a) lie exactly on the circle.
            double r = 0.2;
            double a = r * Math.Sin(Math.PI / 4);
            norreRio.clsEleLinie l1 = e.AddLinie();
            l1.x0 = p.x0 - a;
            l1.y0 = p.y0 - a;
            l1.x1 = p.x0 + a;
            l1.y1 = p.y0 + a;
            l1.Stift = Configuration.StiftMessPunktKreuz;
            l1.LinienTyp = Configuration.LineTypeDurchgehend;

            norreRio.clsEleLinie l2 = e.AddLinie();
            l2.x0 = p.x0 - a;
            l2.y0 = p.y0 + a;
            l2.x1 = p.x0 + a;
            l2.y1 = p.y0 - a;
            l2.Stift = Configuration.StiftMessPunktKreuz;
            l2.LinienTyp = Configuration.LineTypeDurchgehend;

            norreRio.clsEleKreis k = e.AddKreis();
            k.x0 = p.x0;
            k.y0 = p.y0;
            k.Radius = r;
            k.Stift = Configuration.StiftMessPunktKreis;
            k.LinienTyp = Configuration.LineTypeDurchgehend;

            // A centre point is added on top of the cross and the circle, using the circle's pen.
            norreRio.clsElePunkt pk = e.AddPunkt();
            pk.x0 = p.x0;
            pk.y0 = p.y0;
            pk.Stift = Configuration.StiftMessPunktKreis;
            pk.LinienTyp = Configuration.LineTypeDurchgehend;
        }

        // Eigenschaften einer Isolinie ändern
        public void ChangeIsoLine(int index, double hoehe, int stift)
        {
            // Rebuilds only one contour, at the new height and pen, from currentFemElement and
            // fvgc.Raster, and lets the view state swap it in at index. The record list built by
            // ErstelleIsoLinien is not touched here.
            this.Cursor = Cursors.WaitCursor;

            clsElemente e = GeneriereHoehenLinie(currentFemElement, hoehe, fvgc.Raster, stift);

            viewState.WechselIsoLinie(index, e);
            this.Cursor = Cursors.Default;
        }

        // return matten with given name
        private clsMattenElement GetDateiMattenElement(string bez, clsMattenElement[] dm)
        {
            // Linear search that returns the first mat whose name matches exactly,
            // case-sensitively. If none matches, an ApplicationException is thrown, so callers
            // must handle a missing type.
            for (int i = 0; i < dm.Length; i++)
                if (dm[i].MattenName.Equals(bez))
                    return dm[i];
            throw new ApplicationException("Mattentyp ist nicht vorhanden!");
        }

        // overloads GetDateiMattenElement() for placement position
        private clsMattenElement GetDateiMattenElement(int pos, clsMattenElement[] dm)
        {
            // Same search by placement position. The first mat with an equal position wins, and
            // the same exception is thrown when none matches.
            for (int i = 0; i < dm.Length; i++)
                if (dm[i].Position.Equals(pos))
                    return dm[i];
            throw new ApplicationException("Mattentyp ist nicht vorhanden!");
        }

        // neue Datei erzeugen über klick auf Menüeintrag "Neu"
        private void neuToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            NewProject();
        }

        // öffne ein Obvozo-Projekt über klick auf Menüeintrag "Öffnen"
        private void öffnenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // A compare copy exists only after a project was loaded or imported. Without it the
            // open dialog is shown with no unsaved-changes check.
            if (ruwaCompareCopy != null)
            {
                // Pushes the current editing state into ruwaTec first, so IstGleich compares
                // up-to-date data against the stored copy.
                this.UpdateObvozoObject(this.ruwaTec);
                if (!this.ruwaTec.IstGleich(this.ruwaCompareCopy))
                {
                    DialogResult result = MessageBox.Show("Die Zeichnung wurde geändert. Möchten Sie die Änderungen speichern?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    switch (result)
                    {
                        // Cancel leaves the current drawing open and shows no dialog.
                        case DialogResult.Cancel:
                            break;
                        case DialogResult.Yes:
                            // OpenRuwaFile is called as soon as SaveRuwaFile returns.
                            // öffnenToolStripButton_Click repeats this whole method, so a change
                            // here must also be made there.
                            SaveRuwaFile();
                            // Filter index 1 makes the dialog start on the first file filter.
                            this.openTWRFileDialog.FilterIndex = 1;
                            OpenRuwaFile();
                            break;
                        case DialogResult.No:
                            this.openTWRFileDialog.FilterIndex = 1;
                            OpenRuwaFile();
                            break;
                    }
                }
                else
                {
                    this.openTWRFileDialog.FilterIndex = 1;
                    OpenRuwaFile();
                }
            }
            else
            {
                this.openTWRFileDialog.FilterIndex = 1;
                OpenRuwaFile();
            }
        }

        // speichere Obvozo-Datei über klick auf "Speichern"
        private void speichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveRuwaFile();
        }

        // speichere Obvozo-Datei unter anderem Namen
        private void speichernUnterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveRuwaFileAs();
        }

        // öffne Grundrissdatei
        private void grundrissToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filter indexes are 1-based: 1 is twr, 2 is DWG and 3 is DXF. Preselecting 2 opens
            // the dialog on DWG.
            openTWRFileDialog.FilterIndex = 2;
            openTWRFileDialog.Filter = "ruwatec-Datei (*.twr)|*.twr|DWG-Datei (*.dwg)|*.dwg|DXF-Datei (*.dxf)|*.dxf";
            openTWRFileDialog.FileName = "";
            openTWRFileDialog.RestoreDirectory = true;
            if (openTWRFileDialog.ShowDialog() == DialogResult.OK)
            {
                // After the dialog closes, FilterIndex holds the filter the user last chose, and
                // that choice, not the file extension, decides which branch runs.
                if (openTWRFileDialog.FilterIndex == 1)
                {
                    // twr-file
                    if (ruwaTec.LeseObvozoTec(openTWRFileDialog.FileName).ErrorLesen == 0)
                    {
                        // The project file is read into the existing ruwaTec object. Only an
                        // ErrorLesen of 0 leads to the drawing being rebuilt; otherwise nothing on
                        // screen changes.
                        this.allDrawElements.ClearElemente();
                        // ruwaTec now holds its geometries and those of the file: drawn once each.
                        geometrieListe.Clear();
                        ZeichneGeometrie(ruwaTec);

                        // Rebuilds the combined element list, hands it to the main view and fits
                        // the plot area to the elements with a margin factor of 0.3. Placing of
                        // mats in a polygon or singly is enabled only after a successful load.
                        RefreshAllElementsList();
                        mainView.SetElemente(allDrawElements);
                        SetPlotFlaecheToElemBounds(mainView, allDrawElements, 0.3);
                        imPolygonVerlegenToolStripMenuItem.Enabled = true;
                        einzelnVerlegenToolStripMenuItem.Enabled = true;
                    }
                }
                else if (openTWRFileDialog.FilterIndex == 2 || openTWRFileDialog.FilterIndex == 3)
                {
                    // ResetApp clears the application before importing, so a drawing is never
                    // merged with the previous project. The import fills allDrawElements, and only
                    // a return value of 0 continues.
                    this.Cursor = Cursors.WaitCursor;
                    ResetApp();
                    // dwg- oder dxf-file
                    if (OpenDWGWrapper.acad2ruwa(openTWRFileDialog.FileName, allDrawElements) == 0)
                    {
                        // Kreise in Bögen umwandeln (in der ObvozoWertFileWriter-Klasse schätzt die
                        // GetPoints-Methode bzw. GetAllPolRing-Methode die generierten Elemente als Kreise)
                        clsElemente newElemente = new clsElemente();
                        // Each circle becomes two half arcs, 0–180 and 180–360, with the same
                        // centre and radius. Every other element is carried over as the same
                        // instance, and the new container then replaces allDrawElements.
                        foreach (clsElement ele in allDrawElements.EleModell)
                        {
                            if (ele is norreRio.clsEleKreis)
                            {
                                norreRio.clsEleKreis k = (clsEleKreis)ele;
                                clsEleBogen b1 = new clsEleBogen(k.x0, k.y0, k.Radius, 0, 180);
                                clsEleBogen b2 = new clsEleBogen(k.x0, k.y0, k.Radius, 180, 360);
                                newElemente.AddElement(b1);
                                newElemente.AddElement(b2);
                            }
                            else
                            {
                                newElemente.AddElement(ele);
                            }
                        }
                        allDrawElements = newElemente;

                        // kopieren für UnsavedChanges
                        ruwaCompareCopy = ruwaTec.GetCopy();
                        // The compare copy is taken right after the import. The geometry list is
                        // then rebuilt as a single clsGeometrie with id 0 that collects all
                        // imported elements.
                        geometrieListe.Clear();
                        clsGeometrie geo = new clsGeometrie(0, ruwaTec);
                        this.Cursor = Cursors.WaitCursor;
                        // Converts each drawing element into a geometry record. Lines are copied
                        // with bulge a = 0, meaning straight. Arcs and circles are converted to
                        // end points plus bulge, and texts keep position, text, angle, height and
                        // alignment.
                        foreach (norreRio.clsElement element in allDrawElements.EleModell)
                        {
                            GeometrieObvozo gr = new GeometrieObvozo();
                            if (element is norreRio.clsEleLinie)
                            {
                                gr.x0 = element.x0;
                                gr.y0 = element.y0;
                                gr.x1 = element.x1;
                                gr.y1 = element.y1;
                                gr.a = 0.0;
                                geo.Geometrie.AddGeometrieElement(gr);
                            }
                            else if (element is norreRio.clsEleBogen)
                            {
                                // The arc's x0, y0, x1, y1 and z1 are passed as stored, together
                                // with the 36-segment setting, and the end points and bulge come
                                // back through the ref parameters.
                                GeometrieObvozo tmp = new GeometrieObvozo();
                                // Bogen in Ausbuchtung umrechnen
                                clsVektor2D.Bogen2Ausbuchtung(element.x0, element.y0, element.x1, element.y1, element.z1, clsFemElement.KreisSegmente36, ref tmp.x0, ref tmp.y0, ref tmp.x1, ref tmp.y1, ref tmp.a);

                                // übergebe ausbuchtung an gr ...
                                gr.x0 = tmp.x0;
                                gr.y0 = tmp.y0;
                                gr.x1 = tmp.x1;
                                gr.y1 = tmp.y1;
                                gr.a = tmp.a;
                                
                                geo.Geometrie.AddGeometrieElement(gr);
                            }
                            else if (element is norreRio.clsEleKreis)
                            {
                                // Uses the same argument positions as the arc branch, with 0/180
                                // and 180/360 in the places where the arc passes y1 and z1. Each
                                // half is added as its own record.
                                GeometrieObvozo tmp1 = new GeometrieObvozo();
                                // erste Kreishälfte als Ausbuchtung
                                clsVektor2D.Bogen2Ausbuchtung(element.x0, element.y0, element.x1, 0, 180, clsFemElement.KreisSegmente36, ref tmp1.x0, ref tmp1.y0, ref tmp1.x1, ref tmp1.y1, ref tmp1.a);

                                geo.Geometrie.AddGeometrieElement(tmp1);

                                GeometrieObvozo tmp2 = new GeometrieObvozo();
                                // zweite Kreishälfte als Ausbuchtung
                                clsVektor2D.Bogen2Ausbuchtung(element.x0, element.y0, element.x1, 180, 360, clsFemElement.KreisSegmente36, ref tmp2.x0, ref tmp2.y0, ref tmp2.x1, ref tmp2.y1, ref tmp2.a);

                                geo.Geometrie.AddGeometrieElement(tmp2);
                            }
                            else if (element is norreRio.clsEleText)
                            {
                                // Texts keep only their insertion point; x1 and y1 of the record
                                // are not set.
                                gr.x0 = element.x0;
                                gr.y0 = element.y0;
                                gr.Text = ((norreRio.clsEleText)element).Text;
                                gr.Winkel = ((norreRio.clsEleText)element).Winkel;
                                gr.Hoehe = ((norreRio.clsEleText)element).Texthoehe;
                                gr.Ausrichtung = ((norreRio.clsEleText)element).Ausrichtung;
                                geo.Geometrie.AddGeometrieElement(gr);
                            }
                            // Every element, including any type not handled above, is restyled
                            // with the geometry pen and a solid line and added to the geometry's
                            // drawing elements.
                            element.Stift = Configuration.StiftGeo;
                            element.LinienTyp = Configuration.LineTypeDurchgehend;
                            geo.ZeichnungsElemente.EleModell.Add(element);
                        }
                        this.Cursor = Cursors.Default;
                        // The geometry is added once, after all elements have been collected.
                        geometrieListe.Add(geo);

                        // Same finishing steps as the project-file branch: refresh, fit with a 0.3
                        // margin and enable placing.
                        RefreshAllElementsList();
                        mainView.SetElemente(allDrawElements);
                        SetPlotFlaecheToElemBounds(mainView, allDrawElements, 0.3);
                        imPolygonVerlegenToolStripMenuItem.Enabled = true;
                        einzelnVerlegenToolStripMenuItem.Enabled = true;
                    }
                    // Restores the cursor whether or not the import succeeded.
                    this.Cursor = Cursors.Default;
                }
            }
        }

        // importiere FEM-Daten über klick auf Menüeintrag "FEM-Datei"
        private void fEMDatenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ImportFem();
        }

        // öffne Druckeditor über  klick Menüeintrag "Drucken"
        private void druckenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenMattenEditorPrint(ruwaTec);
        }

        // beende Anwendung über klick Menüeintrag "Beenden"
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // speichere AutoCAD-Zeichnung mit Mattenlayout über klick Menüeintrag "Mattenplan"
        private void mattenToolStripMenuItem1_Click(object sender, System.EventArgs eva)
        {
            SaveAC(false);
        }

        // speichere AutoCAD-Zeichnung mit Grundriss über klick Menüeintrag "Grundriß"
        private void grundrißToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SaveAC(true);
        }

        // wechsele Verlegemodus Polygon über klick Menüeintrag "Im Polygon verlegen"
        private void imPolygonVerlegenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Starts polygon placing. SetMarker is called on the command manager, and a fresh
            // outline is created to collect the polygon points. polyStripButton_Click does the
            // same and also focuses the view.
            ChangeViewEditMode(new States.Edit.PolygonMattenModus(this));
            CommandManager.SetMarker();
            CurrentUmriss = new clsUmriss();
            verticalSplit.Panel1Collapsed = false;
        }

        // wechsele Verlegemodus Einzel über klick Menüeintrag "Einzel verlegen"
        private void einzelnVerlegenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Unlike einzelStripButton_Click, this menu entry does not set the mouse-following mat
            // preview.
            ChangeViewEditMode(new States.Edit.EinzelMattenModus(this));
            verticalSplit.Panel1Collapsed = false;
        }

        // wechsele View State UntenX über klick Menüeintrag "Untere Lage"
        private void untereLageInXToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same sequence as the matching toolbar handler: command manager, then view state,
            // then redraw.
            ChangeCommandManager(cmdManagerUntenX);
            ChangeViewState(new States.Views.ViewUntenXState(this));
            UpdateMainView();
        }

        // wechsele View State UntenYüber klick Menüeintrag "Untere Lage"
        private void untereLageInYToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeCommandManager(cmdManagerUntenY);
            ChangeViewState(new States.Views.ViewUntenYState(this));
            UpdateMainView();
        }

        // wechsele View State ObenX über klick Menüeintrag "Obere Lage"
        private void obereLageInXToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeCommandManager(cmdManagerObenX);
            ChangeViewState(new States.Views.ViewObenXState(this));
            UpdateMainView();
        }

        // wechsele View State ObenY über klick Menüeintrag "Obere Lage"
        private void obereLageInYToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeCommandManager(cmdManagerObenY);
            ChangeViewState(new States.Views.ViewObenYState(this));
            UpdateMainView();
        }

        // wechsele Verlegemodus Umrissselection über klick Menüeintrag "Umriß selektieren"
        private void umrissSelektierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new States.Edit.UmrissSelectionMode(this));
        }

        // wechsele Verlegemodus Mattenselection über klick Menüeintrag "Mattenselektion"
        private void mattenselektionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeViewEditMode(new States.Selection.MatteSelectionMode(this));
        }

        // wechsele Verlegemodus Verlegeselektion über klick Menüeintrag "Verlegeselektion"
        private void verteilungsselektionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new States.Selection.VerteilungSelectionMode(this));
        }

        // Dialog "Einstellungen" aufrufen
        private void einstellungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modeless, so each click opens another instance that gets this window passed
            // in.
            Dialoge.EinstellungenDlg ed = new Dialoge.EinstellungenDlg(this);
            ed.Show();
        }

        // Dialog "Info" aufrufen
        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dialoge.InfoDlg id = new Dialoge.InfoDlg(version);
            id.Show();
        }

        // öffne Handbuch
        private void obvozoTecHandbuchToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenHandbuch();
        }

        // öffne 'Erste Schritte'-Anleitung
        private void ersteSchritteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenErsteSchritte();
        }

        // neues Projekt über klick auf "Neu"-Button
        private void neuToolStripButton_Click(object sender, System.EventArgs e)
        {
            NewProject();
        }

        // letzten Befehl rückgängig machen
        private void undoToolBtn_Click(object sender, System.EventArgs e)
        {
            // Undo and Redo act on the cmdManager field, which belongs to whichever layer and
            // direction view is active.
            cmdManager.Undo();                       
        }

        // letzten Befehl wiederholen
        private void redoToolBtn_Click(object sender, System.EventArgs e)
        {
            cmdManager.Redo();
        }

        // wechsele View-Edit-Mode auf Polygon
        private void polyStripButton_Click(object sender, System.EventArgs e)
        {
            ChangeViewEditMode(new States.Edit.PolygonMattenModus(this));
            CommandManager.SetMarker();
            CurrentUmriss = new clsUmriss();
            verticalSplit.Panel1Collapsed = false;
            MainView.Focus();
        }

        // wechsele View-Edit-Mode auf Einzel
        private void einzelStripButton_Click(object sender, System.EventArgs e)
        {
            ChangeViewEditMode(new States.Edit.EinzelMattenModus(this));
            verticalSplit.Panel1Collapsed = false;
            // Also gives the view a mat preview that follows the mouse, built from the current
            // mat, the grid spacing, the reference point and the angle of the single-mat grid.
            MainView.SetMausElemente(ErstelleMouseMattenElemente(CurrentMattenElement, EinzelMattenGridController.DeltaX, EinzelMattenGridController.DeltaY, MattenEFP, EinzelMattenGridController.Winkel));
            MainView.Focus();
        }

        // Projekt öffnen über klick "Öffnen" ToolStripButton
        private void öffnenToolStripButton_Click(object sender, EventArgs e)
        {
            if (ruwaCompareCopy != null)
            {
                this.UpdateObvozoObject(this.ruwaTec);
                if (!this.ruwaTec.IstGleich(this.ruwaCompareCopy))
                {
                    DialogResult result = MessageBox.Show("Die Zeichnung wurde geändert. Möchten Sie die Änderungen speichern?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    switch (result)
                    {
                        case DialogResult.Cancel:
                            break;
                        case DialogResult.Yes:
                            SaveRuwaFile();
                            this.openTWRFileDialog.FilterIndex = 1;
                            OpenRuwaFile();
                            break;
                        case DialogResult.No:
                            this.openTWRFileDialog.FilterIndex = 1;
                            OpenRuwaFile();
                            break;
                    }
                }
                else
                {
                    this.openTWRFileDialog.FilterIndex = 1;
                    OpenRuwaFile();
                }
            }
            else
            {
                this.openTWRFileDialog.FilterIndex = 1;
                OpenRuwaFile();
            }
        }

        // Projektdatei speichern über klick "Save"-Button
        private void speichernToolStripButton_Click(object sender, EventArgs e)
        {
            SaveRuwaFile();
        }

        // öffne Printview ueber klick "Drucken"-Button
        private void druckenToolStripButton_Click(object sender, EventArgs eva)
        {
            // Takes project snapshots before and after the print editor and keeps the edited data
            // in the project field only if they differ. The menu entry "Drucken" opens the editor
            // without this comparison.
            clsProjekt p = new clsProjekt();
            ruwaTec.GetProjekt(p);
            OpenMattenEditorPrint(ruwaTec);
            clsProjekt p2 = new clsProjekt();
            ruwaTec.GetProjekt(p2);
            if (!p.IstGleich(p2))
                this.project = p2;
        }

        // wechsele View-Edit-Mode auf FEM-Ansicht
        private void femToolBtn_Click(object sender, EventArgs e)
        {
            // Switches to the FEM view mode with the side panel shown and gives the keyboard focus
            // to the drawing.
            verticalSplit.Panel1Collapsed = false;
            ChangeViewEditMode(new States.Edit.FemViewMode(this));
            MainView.Focus();
        }

        // wechsele View-Edit-Mode auf "Selection" 
        private void selectionStripButton_Click(object sender, System.EventArgs e)
        {          
            ChangeViewEditMode(new States.Selection.MatteSelectionMode(this));  
            verticalSplit.Panel1Collapsed = false;
            MainView.Focus();
        }

        // wechsele Edit-Mode auf "Anschluss" 
        private void anschlussStripButton_Click(object sender, System.EventArgs e)
        {
            ChangeViewEditMode(new States.Edit.AnschlussMattenMode(this));
            CommandManager.SetMarker();
            verticalSplit.Panel1Collapsed = false;
            MainView.Focus();
        }

        // wechsele Edit-Mode auf "UKorb"
        private void uKorbStripButton_Click(object sender, System.EventArgs e)
        {
            // Starts a fresh outline for the U-basket area, styled with the U-basket pen, a solid
            // line and the U-basket layer, and calls SetMarker on the command manager.
            ChangeViewEditMode(new States.Edit.UKorbMode(this));
            CommandManager.SetMarker();
            CurrentUmriss = new clsUmriss();
            CurrentUmriss.Stift = Configuration.StiftUKorbFlaeche;
            CurrentUmriss.LineTyp = Configuration.LineTypeDurchgehend;
            CurrentUmriss.Folie = Configuration.FolieUKorb;
            verticalSplit.Panel1Collapsed = false;
            MainView.Focus();
        }

        /// <summary>
        /// Switches to positioning mode, shows the side panel and focuses the drawing.
        /// </summary>
        private void positionierungStripButton_Click(object sender, System.EventArgs e)
        {
            ChangeViewEditMode(new States.Edit.PositionierungsMode(this));
            verticalSplit.Panel1Collapsed = false;
            MainView.Focus();
        }

        // wechsele View-Edit-Mode auf "Verlegeselektion" 
        private void verlegSelectionBtn_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new States.Selection.VerteilungSelectionMode(this));
        }

        // wechsele View-Edit-Mode auf "Mattenselektion" 
        private void matteSelectionBtn_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new States.Selection.MatteSelectionMode(this));
        }

        // wechsele View-Edit-Mode auf "Umrissselektion" 
        private void umrissSelectionBtn_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new States.Edit.UmrissSelectionMode(this));
        }

        // wechsele View auf Gesamtansicht Ober-X
        private void obenXToolBtn_Click(object sender, System.EventArgs e)
        {
            // The command manager is switched before the view, so each layer and direction keeps
            // its own undo history.
            ChangeCommandManager(cmdManagerObenX);
            ChangeViewState(new States.Views.ViewObenXState(this));
            UpdateMainView();
        }

        // wechsele View auf Gesamtansicht Ober-Y
        private void obenYToolBtn_Click(object sender, System.EventArgs e)
        {
            ChangeCommandManager(cmdManagerObenY);
            ChangeViewState(new States.Views.ViewObenYState(this));
            UpdateMainView();
        }

        // wechsele View auf Gesamtansicht Unten-X
        private void untenXToolBtn_Click(object sender, System.EventArgs e)
        {
            ChangeCommandManager(cmdManagerUntenX);
            ChangeViewState(new States.Views.ViewUntenXState(this));
            UpdateMainView();
        }

        // wechsele View auf Gesamtansicht Unten-Y
        private void untenYToolBtn_Click(object sender, System.EventArgs e)
        {
            ChangeCommandManager(cmdManagerUntenY);
            ChangeViewState(new States.Views.ViewUntenYState(this));
            UpdateMainView();
        }

        // öffne Detailansicht
        private void detailToolStripBtn_Click(object sender, System.EventArgs e)
        {
            showAllMattenInDetail();
        }

        // wechsele View-Edit-Mode auf Messen
        private void messenToolBtn_Click(object sender, EventArgs e)
        {
            // aktueller tmp-state wird beendet
            if (messenToolBtn.Checked)
            {
                // A second click ends measuring. The temporary state is cleared, and its drawing
                // is removed so the measurement disappears on the next redraw.
                ChangeTmpState(null);
                messenToolBtn.Checked = false;

                // zeichne letztes tmp-element neu, ohne messung
                tmpDrawElements.ClearElemente();
                UpdateMainView();
                return;
            }

            // setze neuen tmp-state
            ChangeTmpState(new States.Tmp.MessenModus(this));
            messenToolBtn.Checked = true;
        }

        // öffne Hilfedatei über klick "Hilfedatei" ToolStripButton
        private void hilfeToolStripButton_Click(object sender, System.EventArgs e)
        {
            OpenHandbuch();
        }

        // starte mailclient über klick "eMail" ToolStripButton
        private void mailToolStripButton_Click(object sender, System.EventArgs e)
        {
            SendMailToObvozo();
        }

        // MainView Maus-Event innerhalb der eigentlichen Zeichnungsansicht
        private void mainView_MausMsg(object sender, MouseEventArgs mea, uscEleView.MausEventArgs args)
        {
            // richtigen EventHandler der viewEditMode aufrufen
            if (mea.Button == MouseButtons.Left)
            {
                // The temporary mode wins over the edit mode. Left clicks get the view's own event
                // arguments, while right clicks get only the raw pixel position.
                if (tmpMode != null)
                    tmpMode.LeftMouseClick(args);
                else
                    viewEditMode.LeftMouseClick(args);
            }
            // Other mouse buttons reach neither mode, but they still trigger the full redraw
            // below.
            if (mea.Button == MouseButtons.Right)
            {
                if (tmpMode != null)
                    tmpMode.RightMouseClick(mea.X, mea.Y);
                else
                    viewEditMode.RightMouseClick(mea.X, mea.Y);
            }
            // wegen update von Verlegedetailansicht muss nach Klick die ganze MainView upgedatet werden
            UpdateMainView();
        }
    }
}
