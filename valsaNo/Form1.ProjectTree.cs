/*
 * Draws the bars of a mat into the shared drawing list allDrawElements for a front and a back
 * view, and chooses the pen number for a mat from the settings. It also reads mat and
 * reinforcement-connection catalogues from XML files next to the program, and copies catalogue
 * entries by their name. It rebuilds the project tree from a project, and adds walls, openings,
 * sections, mats and connection areas to the current project. The catalogue lists artec500List,
 * forwa2000List, spezialMattenList and ebeaList are shared with the rest of the form, as are
 * projectStatus, treeView and the grid controllers (wgc, mgc, bvgc and others). Each Add method
 * first records its object in projectStatus, then calls the wall or project, then the tree, then
 * the grid panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alraNor;
using System.Xml;
using System.Globalization;

namespace valsaNo
{
    /// <summary>
    /// Die Hauptform fuer diese Applikation
    /// </summary>
    public partial class Form1 : Form
    {
        #region zeichne Details
        /// <summary>
        /// Adds one line to allDrawElements for each transverse or longitudinal bar of the mat,
        /// relative to the origin (x, y) shifted by the mat's MinX and MinY. Bar values are in
        /// millimetres and are divided by 1000 to get metres. A transverse bar runs along x from
        /// Anfang to Anfang+Laenge at height Lage. A longitudinal bar runs along y over the same
        /// span, at the x offset Lage.
        /// </summary>
        private void DrawMattenDetailsAnsichtVorne(Matte m, double x, double y)
        {
            //Stift der Matte
            int s = GetStiftMatten(m);

            //Groesse Auseinandersetzen
            double[] einzelhoeheMatte = m.GetSchenkelLaengenInLaengsRichtung();
            // Only the first leg of each direction ([0]) serves as the clip limit, so bar parts
            // beyond a bend are cut off or left out.
            double[] breiteMatte = m.GetSchenkelLaengenInQuerRichtung();

            //  Querstaebe
            foreach (MattenStab ms in m.MattenStaebe)
            {
                //nur die Querstaebe sollen angesprochen werden
                if (ms.Typ == StabTyp.Querstab)
                {
                    //Anfang und Ende des Stabes

                    double a = ms.Anfang / 1000.0;
                    // Example: Anfang 250 and Laenge 2000 give a = 0.25 and e = 2.25 metres.
                    double e = (ms.Anfang / 1000.0) + (ms.Laenge / 1000.0);

                    //Lage des Stabes
                    double l = ms.Lage / 1000.0;


                    //Staebe die nach der Mattenbreite hinnausragen, werden gekuerzt
                    if (e > breiteMatte[0])
                    {
                        // With a first leg of 2.0 m, the bar from the example above is shortened
                        // to 0.25 to 2.0.
                        e = breiteMatte[0];
                    }

                    //Staebe bis zur Breite der Matte anlegen
                    //bzw. Staebe die zu \ gelegt sind, aber nicht herausragen
                    if (a < breiteMatte[0] && l <= einzelhoeheMatte[0])
                    {
                        // A bar that starts at or beyond the first leg's width, or lies above the
                        // first leg's height, is skipped entirely.
                        norreRio.clsElement elm = allDrawElements.AddLinie();

                        // Horizontal line: both y values use the same Lage, and x spans the
                        // clipped range a to e.
                        elm.x0 = x + m.MinX + a;
                        elm.y0 = y + m.MinY + (ms.Lage / 1000.0);
                        elm.x1 = x + m.MinX + e;
                        elm.y1 = y + m.MinY + (ms.Lage / 1000.0);
                        elm.Stift = s;
                        // The pen comes from GetStiftMatten and the line type is always the solid
                        // type from the settings.
                        elm.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                    }

                }
                //nur die Laengsstaebe sollen angesprochen werden
                if (ms.Typ == StabTyp.Laengsstab)
                {


                    //Anfang und Ende des Stabes

                    double a = (ms.Anfang / 1000.0);
                    // Same millimetre-to-metre step as for transverse bars, but the clip limit is
                    // the height of the first longitudinal leg.
                    double e = (ms.Anfang / 1000.0) + (ms.Laenge / 1000.0);


                    //Staebe die nach der Mattenhoehe hinnausragen, werden gekuerzt
                    if (e > einzelhoeheMatte[0])
                    {
                        e = einzelhoeheMatte[0];
                    }
                    //Staebe die zu / gelegt sind, aber nicht herausragen
                    //und innerhelb der Breite der Matte liegen
                    if (a < einzelhoeheMatte[0] && (x + m.MinX + (ms.Lage / 1000.0)) <= (x + m.MaxX))
                    {
                        norreRio.clsElement elm = allDrawElements.AddLinie();

                        // Vertical line: both x values use Lage, and y spans the clipped range a
                        // to e.
                        elm.x0 = x + m.MinX + (ms.Lage / 1000.0);
                        elm.y0 = y + m.MinY + a;
                        elm.x1 = x + m.MinX + (ms.Lage / 1000.0);
                        elm.y1 = y + m.MinY + e;
                        elm.Stift = s;
                        elm.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                    }
                }
            }
            // The drawing range is set to the whole model list, including elements added before
            // this call. With an empty model, EndeElement becomes -1.
            allDrawElements.StartElement = 0;
            allDrawElements.EndeElement = allDrawElements.EleModell.Count - 1;
        }

        /// <summary>
        /// Works like the front view; only the horizontal anchor differs. Lines start at x - m.MaxX
        /// instead of x + m.MinX, and bar offsets are still added to the right. Clipping, skipping,
        /// pen and line type are the same as in DrawMattenDetailsAnsichtVorne.
        /// </summary>
        private void DrawMattenDetailsAnsichtHinten(Matte m, double x, double y)
        {
            //Stift der Matte
            int s = GetStiftMatten(m);



            //Groesse Auseinandersetzen
            double[] einzelhoeheMatte = m.GetSchenkelLaengenInLaengsRichtung();
            double[] breiteMatte = m.GetSchenkelLaengenInQuerRichtung();

            foreach (MattenStab ms in m.MattenStaebe)
            {
                //nur die Querstaebe sollen angesprochen werden
                if (ms.Typ == StabTyp.Querstab)
                {
                    //Anfang und Ende des Stabes

                    double a = ms.Anfang / 1000.0;
                    // Example: Anfang 0 and Laenge 1500 give a = 0 and e = 1.5 metres before
                    // clipping.
                    double e = (ms.Anfang / 1000.0) + (ms.Laenge / 1000.0);


                    //Staebe die nach der Mattenbreite hinnausragen, werden gekuerzt
                    if (e > breiteMatte[0])
                    {
                        e = breiteMatte[0];
                    }

                    //Staebe bis zur Breite der Matte anlegen
                    //bzw. Staebe die zu \ gelegt sind, aber nicht herausragen
                    if (a < breiteMatte[0] && (ms.Lage / 1000.0) <= einzelhoeheMatte[0])
                    {
                        norreRio.clsElement elm = allDrawElements.AddLinie();

                        // Example: x = 10, MaxX = 2.5 and a = 0.25 give x0 = 7.75.
                        elm.x0 = x - m.MaxX + a;
                        elm.y0 = y + m.MinY + (ms.Lage / 1000.0);
                        elm.x1 = x - m.MaxX + e;
                        elm.y1 = y + m.MinY + (ms.Lage / 1000.0);
                        elm.Stift = s;
                        elm.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                    }
                }
                //nur die Laengsstaebe sollen angesprochen werden
                if (ms.Typ == StabTyp.Laengsstab)
                {


                    //Anfang und Ende des Stabes

                    double a = (ms.Anfang / 1000.0);
                    // Longitudinal bars are clipped against the first leg of the height.
                    double e = (ms.Anfang / 1000.0) + (ms.Laenge / 1000.0);

                    //Staebe die nach der Mattenhoehe hinnausragen, werden gekuerzt
                    if (e > einzelhoeheMatte[0])
                    {
                        e = einzelhoeheMatte[0];
                    }

                    //Staebe die zu / gelegt sind, aber nicht herausragen
                    //und innerhelb der Breite der Matte liegen
                    if (a < einzelhoeheMatte[0] && (x + m.MinX + (ms.Lage / 1000.0)) <= (x + m.MaxX))
                    {
                        norreRio.clsElement elm = allDrawElements.AddLinie();

                        // Vertical line at x - MaxX + Lage/1000. Example: x = 10, MaxX = 2.5 and
                        // Lage 500 give 8.0.
                        elm.x0 = x - m.MaxX + (ms.Lage / 1000.0);
                        elm.y0 = y + m.MinY + a;
                        elm.x1 = x - m.MaxX + (ms.Lage / 1000.0);
                        elm.y1 = y + m.MinY + e;
                        elm.Stift = s;
                        elm.LinienTyp = Properties.Settings.Default.LineTypeDurchgehend;
                    }
                }
            }
            // As in the front view, the range covers every element now in EleModell.
            allDrawElements.StartElement = 0;
            allDrawElements.EndeElement = allDrawElements.EleModell.Count - 1;
        }
        #endregion

        #region Hilfsmethoden
        /// <summary>
        /// Chooses the pen for section drawings in three cases. A special mat without bars gets
        /// StiftMatteSchnitt. A special mat with bars gets StiftSpezialmatteDefiniertSchnitt. Every
        /// other MattenArt gets StiftLagermatteSchnitt.
        /// </summary>
        private static int GetStiftMattenSchnitt(Matte m)
        {
            int stift = 0;

            if (m.MattenArt == MattenArt.SPEZIALMATTE)
            {

                // A count cannot be negative, so this branch means the special mat has no bars.
                if (m.MattenStaebe.Count <= 0)
                {
                    stift = Properties.Settings.Default.StiftMatteSchnitt;
                }
                else
                {
                    stift = Properties.Settings.Default.StiftSpezialmatteDefiniertSchnitt;
                }
            }
            else
            {
                stift = Properties.Settings.Default.StiftLagermatteSchnitt;

            }
            return stift;
        }

        /// <summary>
        /// Uses the same three-way choice as GetStiftMattenSchnitt, but with the pens for views.
        /// Both Draw methods above take their pen from here.
        /// </summary>
        private static int GetStiftMatten(Matte m)
        {
            int stift = 0;

            if (m.MattenArt == MattenArt.SPEZIALMATTE)
            {

                if (m.MattenStaebe.Count <= 0)
                {
                    stift = Properties.Settings.Default.StiftMatte;
                }
                else
                {
                    stift = Properties.Settings.Default.StiftSpezialmatteDefiniert;
                }
            }
            else
            {
                stift = Properties.Settings.Default.StiftLagermatte;

            }
            return stift;
        }

        /// <summary>
        /// Methode fuer das Einlesen der Lager- und Spezialmatten aus einer XML-Datei
        /// </summary>
        public List<Matte> GetMattenFromXmlFile(string xmlFile)
        {
            // Each child of the root is one mat. Its attributes are read by position, not by name:
            // 0 name, 1 width, 2 height, 3 overlap, 4 middle overlap. Sizes are in millimetres and
            // are stored in metres. Attribute order in the file therefore matters.
            XmlDocument xmlMattenDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities.
            xmlMattenDoc.XmlResolver = null;
            List<Matte> mattenListe = new List<Matte>();
            try
            {
                // A bare file name is read from the program folder, where the lists ship.
                xmlMattenDoc.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xmlFile));
                XmlElement root = xmlMattenDoc.DocumentElement;
                foreach (XmlNode xmlMatte in root.ChildNodes)
                {
                    // These four sizes are parsed with the current culture's number format, while
                    // bar and bend values below use InvariantCulture.
                    double breite = Convert.ToDouble(xmlMatte.Attributes[1].Value);
                    double hoehe = Convert.ToDouble(xmlMatte.Attributes[2].Value);
                    double uebergreifung = Convert.ToDouble(xmlMatte.Attributes[3].Value);
                    double uebergreifungMitte = Convert.ToDouble(xmlMatte.Attributes[4].Value);
                    Matte matte = new Matte(breite / 1000.0, hoehe / 1000.0, uebergreifung / 1000.0,
                        uebergreifungMitte / 1000.0);
                    matte.Bezeichnung = xmlMatte.Attributes[0].Value;

                    // Child elements of other names are ignored; only bar groups and bend groups
                    // are read.
                    foreach (XmlNode item in xmlMatte.ChildNodes)
                    {
                        if (item.Name.Equals("LaengsStaebe") || item.Name.Equals("QuerStaebe"))
                        {
                            // Unknown is only a start value; the two name checks below always
                            // replace it for the accepted group names.
                            StabTyp stabTyp = StabTyp.Unknown;
                            if (item.Name.Equals("LaengsStaebe"))
                            {
                                stabTyp = StabTyp.Laengsstab;
                            }
                            if (item.Name.Equals("QuerStaebe"))
                            {
                                stabTyp = StabTyp.Querstab;
                            }

                            foreach (XmlNode xmlMattenStab in item.ChildNodes)
                            {
                                // Bar attribute order is 0 diameter, 1 spacing, 2 length, 3 start.
                                // The constructor takes them as diameter, start, length, spacing.
                                // These values stay in millimetres, which matches the division by
                                // 1000 in the Draw methods.
                                int durchmesser = Convert.ToInt32(xmlMattenStab.Attributes[0].Value);
                                double abstand = Convert.ToDouble(xmlMattenStab.Attributes[1].Value,
                                                                CultureInfo.InvariantCulture);
                                double laenge = Convert.ToDouble(xmlMattenStab.Attributes[2].Value,
                                                                CultureInfo.InvariantCulture);
                                double anfang = Convert.ToDouble(xmlMattenStab.Attributes[3].Value,
                                                                CultureInfo.InvariantCulture);

                                MattenStab ms = new MattenStab(durchmesser, anfang, laenge, abstand, stabTyp);
                                matte.MattenStaebe.Add(ms);
                            }
                        }

                        // Each bend element holds position, angle and radius. Only the position is
                        // converted from millimetres to metres.
                        if (item.Name.Equals("LaengsBiegung") || item.Name.Equals("QuerBiegung"))
                        {
                            foreach (XmlNode xmlMattenBiegungen in item.ChildNodes)
                            {
                                double x = Convert.ToDouble(xmlMattenBiegungen.Attributes[0].Value,
                                                            CultureInfo.InvariantCulture);
                                double grad = Convert.ToDouble(xmlMattenBiegungen.Attributes[1].Value,
                                                            CultureInfo.InvariantCulture);
                                double radius = Convert.ToDouble(xmlMattenBiegungen.Attributes[2].Value,
                                                            CultureInfo.InvariantCulture);
                                if (item.Name.Equals("LaengsBiegung"))
                                {
                                    // Bends are applied one by one in the order they appear in the
                                    // file.
                                    matte.BiegeLaengs((x / 1000.0), grad, radius);
                                }
                                if (item.Name.Equals("QuerBiegung"))
                                {
                                    matte.BiegeQuer((x / 1000.0), grad, radius);
                                }
                            }
                        }
                    }
                    // A mat is added only after all its children have been read. If an exception
                    // occurs mid-mat, that mat is lost, but earlier mats remain.
                    mattenListe.Add(matte);
                }
            }
            catch (Exception)
            {
                // Any exception (missing file, bad XML, missing attribute, unparsable number) ends
                // reading with this message. The list read so far is still returned.
                MessageBox.Show("Die Datei " + xmlFile + " konnte nicht gefunden werden.");
            }
            // The result is never null; it may be empty or partly filled.
            return mattenListe;
        }

        /// <summary>
        /// Methode fuer das Einlesen der Bewehrungsanschluesse aus einer XML-Datei
        /// </summary>
        public List<BewehrungsAnschlussElement> GetBewehrungsAnschlussFromXmlFile(string xmlFile)
        {
            // The file has three levels. Below the root are profile groups (attribute 0 is the
            // type). Each group holds items (attribute 0 is the name, attribute 1 is the profile
            // length). Each item holds property elements that are matched by name.
            XmlDocument xmlMattenDoc = new XmlDocument();
            xmlMattenDoc.XmlResolver = null;
            List<BewehrungsAnschlussElement> bewehrungsElementListe = new List<BewehrungsAnschlussElement>();
            try
            {
                // A bare file name is read from the program folder, where the lists ship.
                xmlMattenDoc.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xmlFile));
                XmlElement root = xmlMattenDoc.DocumentElement;

                // These values are declared outside the loops, so an item without a property keeps
                // the value of the previous item. For the first item the value is 0 or an empty
                // string.
                String name = "";
                String typ = "";
                double gewicht = 0;
                double profil = 0;
                double hoehe = 0;
                double durchmesser = 0;
                double buegelAbstand = 0;
                double x = 0;
                double y = 0;
                double z = 0;
                double profilLaenge = 0;
                double wanddicke = 0;


                foreach (XmlNode profilNode in root.ChildNodes)
                {
                    typ = profilNode.Attributes[0].Value;

                    foreach (XmlNode itemNode in profilNode)
                    {
                        name = itemNode.Attributes[0].Value;
                        // The profile length is parsed with the current culture.
                        profilLaenge = Convert.ToDouble(itemNode.Attributes[1].Value);

                        foreach (XmlNode eigenschaftNode in itemNode)
                        {
                            switch (eigenschaftNode.Name)
                            {
                                case "Gewicht":
                                    // Only the weight is parsed with InvariantCulture; the other
                                    // properties use the current culture.
                                    gewicht = Convert.ToDouble(eigenschaftNode.InnerXml,
                                                                    System.Globalization.CultureInfo.InvariantCulture);
                                    break;
                                case "Profil":
                                    profil = Convert.ToDouble(eigenschaftNode.InnerXml);
                                    break;
                                case "Hoehe":
                                    hoehe = Convert.ToDouble(eigenschaftNode.InnerXml);
                                    break;
                                case "Wanddicke":
                                    // An empty Wanddicke element leaves the previous wall
                                    // thickness in place.
                                    if (eigenschaftNode.InnerXml != "")
                                    {
                                        wanddicke = Convert.ToDouble(eigenschaftNode.InnerXml);
                                    }
                                    break;
                                case "Durchmesser":
                                    durchmesser = Convert.ToDouble(eigenschaftNode.InnerXml);
                                    break;
                                case "Buegelabstand":
                                    buegelAbstand = Convert.ToDouble(eigenschaftNode.InnerXml);
                                    break;
                                case "Masse":
                                    // Masse must have at least three child elements, read in order
                                    // as x, y and z.
                                    x = Convert.ToDouble(eigenschaftNode.ChildNodes[0].InnerXml);
                                    y = Convert.ToDouble(eigenschaftNode.ChildNodes[1].InnerXml);
                                    z = Convert.ToDouble(eigenschaftNode.ChildNodes[2].InnerXml);
                                    break;
                            }
                        }
                        // One element is created per item node, using the group's type and the
                        // current property values.
                        BewehrungsAnschlussElement bea = new BewehrungsAnschlussElement(typ, name, gewicht, profil, hoehe, durchmesser, buegelAbstand, x, y, z, profilLaenge, wanddicke);
                        bewehrungsElementListe.Add(bea);
                    }
                }
            }
            catch (Exception)
            {
                // Same handling as in GetMattenFromXmlFile: one message for every failure, and
                // partial results are kept.
                MessageBox.Show("Die Datei " + xmlFile + " konnte nicht gefunden werden.");
            }
            return bewehrungsElementListe;
        }
        /// <summary>
        /// Gibt eine Casted Kopie der Matte zurueck
        /// </summary>
        /// <param name="bez">Bezeichnung der Matte</param>
        /// <returns>Die Kopie oder null</returns>
        public Matte CloneMatteFromList(String bez)
        {
            // All three lists are searched in full, and each match replaces the previous one. The
            // last match wins: spezialMattenList over forwa2000List over artec500List, and within
            // a list the last duplicate. Returns null if no name matches.
            Matte copyMatte = null;
            foreach (Matte m in this.artec500List)
            {
                if (m.Bezeichnung.Equals(bez))
                {
                    copyMatte = (Matte)m.Clone();
                    // The copy's MattenArt is set from the list it came from, whatever the
                    // catalogue entry held.
                    copyMatte.MattenArt = MattenArt.LAGERMATTE;
                }
            }

            foreach (Matte m in this.forwa2000List)
            {
                if (m.Bezeichnung.Equals(bez))
                {
                    copyMatte = (Matte)m.Clone();
                    copyMatte.MattenArt = MattenArt.FORWA2000;
                }
            }

            foreach (Matte m in this.spezialMattenList)
            {
                if (m.Bezeichnung.Equals(bez))
                {
                    copyMatte = (Matte)m.Clone();
                    copyMatte.MattenArt = MattenArt.SPEZIALMATTE;
                }
            }

            return copyMatte;
        }

        /// <summary>
        /// Gibt eine Kopie eines BewehrungsAnschlussElements zurueck
        /// </summary>
        /// <param name="bez">Bezeichnung des Elements</param>
        /// <returns>Die Kopie oder null</returns>
        public BewehrungsAnschlussElement CloneBewehrungsElementFromList(String bez)
        {
            // Searches the whole list, so the last element with a matching name is copied. Returns
            // null if there is none.
            BewehrungsAnschlussElement copyBewehrungsElement = null;
            foreach (BewehrungsAnschlussElement bea in this.ebeaList)
            {
                if (bea.Bezeichnung.Equals(bez))
                {
                    copyBewehrungsElement = (BewehrungsAnschlussElement)bea.Clone();
                }
            }
            return copyBewehrungsElement;
        }

        private String[] GetLagerMattenNames(List<Matte> mattenListe)
        {
            // The array has one name per mat, in list order, duplicates included.
            String[] names = new String[mattenListe.Count];
            int i = 0;
            foreach (Matte m in mattenListe)
            {
                names[i] = m.Bezeichnung;
                i++;
            }
            return names;
        }

        private String[] GetLagerMattenNames()
        {
            // Contains every artec500List name, but only those forwa2000List names that start with
            // "W". The StartsWith check is case-sensitive.
            List<String> mattenNamenListe = new List<String>();
            foreach (Matte m in this.artec500List)
            {
                mattenNamenListe.Add(m.Bezeichnung);
            }
            foreach (Matte m in this.forwa2000List)
            {
                if (m.Bezeichnung.StartsWith("W"))
                {
                    mattenNamenListe.Add(m.Bezeichnung);
                }
            }

            return mattenNamenListe.ToArray();
        }

        private String[] GetSpezialMattenNames()
        {
            String[] names;
            // An empty list yields a one-element array holding an empty string, so callers never
            // get an empty array.
            if (this.spezialMattenList.Count > 0)
            {
                names = new String[this.spezialMattenList.Count];
                int i = 0;
                foreach (Matte m in this.spezialMattenList)
                {
                    names[i] = m.Bezeichnung;
                    i++;
                }
            }
            else
            {
                names = new String[1];
                names[0] = "";
            }
            return names;
        }

        private String[] GetEbeaNames()
        {
            // Removes duplicate names and keeps the first occurrence's order. Contains is a linear
            // search, so time grows with the square of the count.
            List<String> namesList = new List<String>();
            foreach (BewehrungsAnschlussElement bea in this.ebeaList)
            {
                if (!namesList.Contains(bea.Bezeichnung))
                {
                    namesList.Add(bea.Bezeichnung);
                }
            }
            return namesList.ToArray();
        }
        #endregion

        #region TreeView

        /// <summary>
        /// Hier wird das TreeView gefuellt.
        /// </summary>
        /// <param name="p">Das Projekt</param>
        public void FillTreeView(Projekt p)
        {
            // Rebuilds the whole tree. The root's text and tag come from
            // projectStatus.CurrentProjekt, while the walls come from the parameter p. Each tag
            // holds the model object, so a node leads back to its wall, opening, mat or area.
            treeView.Nodes.Clear();
            TreeNode projektRoot = new TreeNode();
            projektRoot.Text = projectStatus.CurrentProjekt.Bezeichnung;
            projektRoot.Tag = projectStatus.CurrentProjekt;
            projektRoot.ImageIndex = 0;

            treeView.Nodes.Add(projektRoot);
            // Redrawing is suspended from here until EndUpdate.
            treeView.BeginUpdate();

            // AnzahlWaende must equal the number of walls in p.Waende. A larger count leaves empty
            // slots, and a smaller one runs past the array.
            TreeNode[] wandRoot = new TreeNode[projectStatus.CurrentProjekt.AnzahlWaende];
            int i = 0;

            foreach (Wand w in p.Waende)
            {
                wandRoot[i] = new TreeNode(w.Bezeichnung);
                wandRoot[i].ImageIndex = 1;
                wandRoot[i].Tag = w;

                #region Wandoeffnungen
                // The order of these six category nodes is fixed. Later code uses the indexes: 0
                // openings, 1 slots, 2 branching walls, 3 sections, 4 connection reinforcement (0
                // wall area, 1 ceiling area), 5 mat reinforcement (0 front layer, 1 back layer).
                TreeNode[] wandOeffnungen = new TreeNode[6];
                wandOeffnungen[0] = new TreeNode(Properties.Resources.Aussparungen);
                wandOeffnungen[0].ImageIndex = 2;

                wandOeffnungen[1] = new TreeNode(Properties.Resources.Wandschlitze);
                wandOeffnungen[1].ImageIndex = 3;

                wandOeffnungen[2] = new TreeNode(Properties.Resources.AbgehendeWaende);
                wandOeffnungen[2].ImageIndex = 4;

                wandOeffnungen[3] = new TreeNode(Properties.Resources.Schnitte);
                wandOeffnungen[3].ImageIndex = 5;

                wandOeffnungen[4] = new TreeNode(Properties.Resources.AnschlussBewehrung);
                TreeNode[] decke = new TreeNode[2];
                decke[0] = new TreeNode(Properties.Resources.WandBereich);
                decke[1] = new TreeNode(Properties.Resources.DeckenBereich);
                wandOeffnungen[4].Nodes.AddRange(decke);
                wandOeffnungen[4].ImageIndex = 12;

                wandOeffnungen[5] = new TreeNode(Properties.Resources.Mattenbewehrung);
                TreeNode[] bewehrungsLagen = new TreeNode[2];
                bewehrungsLagen[0] = new TreeNode(Properties.Resources.VordereBewehrungslage);
                bewehrungsLagen[1] = new TreeNode(Properties.Resources.HintereBewehrungslage);
                wandOeffnungen[5].Nodes.AddRange(bewehrungsLagen);
                wandOeffnungen[5].ImageIndex = 10;

                wandRoot[i].Nodes.AddRange(wandOeffnungen);
                #endregion

                int j = 0;
                #region Aussparungen
                // The counter must match the collection, or the array gets empty slots or
                // overflows.
                TreeNode[] wandAussparung = new TreeNode[w.AnzahlWandAussparungen];
                j = 0;
                foreach (WandAussparung wausp in w.WandAussparungen)
                {
                    wandAussparung[j] = new TreeNode();
                    // Sizes use the format "0.00" in the current culture. Example: 1.5 and 2 give
                    // "1.50 x 2.00".
                    wandAussparung[j].Text = wausp.Breite.ToString("0.00") + " x " + wausp.Hoehe.ToString("0.00");
                    wandAussparung[j].ImageIndex = 6;
                    wandAussparung[j].Tag = wausp;
                    j++;
                }
                wandRoot[i].Nodes[0].Nodes.AddRange(wandAussparung);
                #endregion

                #region Schlitze
                TreeNode[] wandSchlitze = new TreeNode[w.AnzahlWandSchlitze];
                j = 0;
                foreach (WandSchlitz wsch in w.WandSchlitze)
                {
                    wandSchlitze[j] = new TreeNode();
                    // Slots show three sizes: width x height x depth.
                    wandSchlitze[j].Text = wsch.Breite.ToString("0.00") + " x " + wsch.Hoehe.ToString("0.00") + " x " + wsch.Tiefe.ToString("0.00");
                    wandSchlitze[j].ImageIndex = 7;
                    wandSchlitze[j].Tag = wsch;
                    j++;
                }
                wandRoot[i].Nodes[1].Nodes.AddRange(wandSchlitze);
                #endregion

                #region Abgehende Waende
                TreeNode[] abgehendeWaende = new TreeNode[w.AnzahlAbgehendeWaende];
                j = 0;
                foreach (AbgehendeWand aw in w.AbgehendeWaende)
                {
                    abgehendeWaende[j] = new TreeNode();
                    // The text shows the branching wall's position in metres with two decimals.
                    abgehendeWaende[j].Text = "Lage: " + aw.Lage.ToString("0.00") + " m";
                    abgehendeWaende[j].ImageIndex = 8;
                    abgehendeWaende[j].Tag = aw;
                    j++;
                }
                wandRoot[i].Nodes[2].Nodes.AddRange(abgehendeWaende);
                #endregion

                #region Schnitte
                TreeNode[] wandSchnitte = new TreeNode[w.AnzahlWandSchnitte];
                j = 0;
                foreach (WandSchnitt ws in w.WandSchnitte)
                {
                    wandSchnitte[j] = new TreeNode();
                    String text;
                    // Only the prefix depends on the direction; the name is written twice around
                    // the dash.
                    if (ws.Richtung == Ausrichtung.Horizontal)
                    {
                        text = "Horizontal: " + ws.Bezeichnung + " - " + ws.Bezeichnung;
                    }
                    else
                    {
                        text = "Vertikal: " + ws.Bezeichnung + " - " + ws.Bezeichnung;
                    }
                    wandSchnitte[j].Text = text;
                    wandSchnitte[j].ImageIndex = 9;
                    wandSchnitte[j].Tag = ws;
                    j++;
                }
                wandRoot[i].Nodes[3].Nodes.AddRange(wandSchnitte);
                #endregion

                #region Bewehrung

                #region Mattenbewehrung

                TreeNode[] bewehrungVorne = new TreeNode[w.MattenVorne.Count];
                j = 0;
                foreach (Matte m in w.MattenVorne)
                {
                    bewehrungVorne[j] = new TreeNode();
                    // The label uses PositionsBezeichnung when it is not empty, and the number
                    // otherwise. Example: number 3 with an empty label gives "Pos. 3 - " followed
                    // by the mat's name.
                    int pos = m.PositionsNummer;
                    String pos2 = pos.ToString();


                    if (m.PositionsBezeichnung != "")
                    {
                        pos2 = m.PositionsBezeichnung;
                    }

                    bewehrungVorne[j].Text = "Pos. " + pos2 + " - " + m.Bezeichnung;
                    SetzeMattenTreeNodeImageIcon(m, bewehrungVorne[j]);
                    bewehrungVorne[j].Tag = m;

                    j++;
                }

                // Front-layer mats go under mat reinforcement, front layer.
                wandRoot[i].Nodes[5].Nodes[0].Nodes.AddRange(bewehrungVorne);

                TreeNode[] bewehrungHinten = new TreeNode[w.MattenHinten.Count];
                j = 0;
                foreach (Matte m in w.MattenHinten)
                {
                    bewehrungHinten[j] = new TreeNode();
                    int pos = m.PositionsNummer;
                    String pos2 = pos.ToString();
                    if (m.PositionsBezeichnung != "")
                    {
                        pos2 = m.PositionsBezeichnung;
                    }
                    bewehrungHinten[j].Text = "Pos. " + pos2 + " - " + m.Bezeichnung;
                    SetzeMattenTreeNodeImageIcon(m, bewehrungHinten[j]);
                    bewehrungHinten[j].Tag = m;
                    j++;
                }
                // Back-layer mats go under mat reinforcement, back layer.
                wandRoot[i].Nodes[5].Nodes[1].Nodes.AddRange(bewehrungHinten);
                #endregion

                #region Decken Anschluss
                // Without a ceiling connection, the ceiling area node stays empty.
                if (w.DeckenAnschluss != null)
                {
                    TreeNode[] bewehrungDecke = new TreeNode[w.DeckenAnschluss.AnschlussElemente.Count];
                    j = 0;
                    foreach (Matte m in w.DeckenAnschluss.AnschlussElemente)
                    {
                        bewehrungDecke[j] = new TreeNode();
                        int pos = m.PositionsNummer;
                        String pos2 = pos.ToString();
                        if (m.PositionsBezeichnung != "")
                        {
                            pos2 = m.PositionsBezeichnung;
                        }
                        bewehrungDecke[j].Text = "Pos. " + pos2 + " - " + m.Bezeichnung;
                        SetzeMattenTreeNodeImageIcon(m, bewehrungDecke[j]);
                        bewehrungDecke[j].Tag = m;
                        j++;
                    }

                    wandRoot[i].Nodes[4].Nodes[1].Nodes.AddRange(bewehrungDecke);
                }
                #endregion


                #region Wand Bereiche
                // A BewehrungsAnschluss in an area becomes one node with icon 13. A
                // MattenAnschluss expands into one node per mat. Other Anschluss types get no
                // node.
                TreeNode[] bewehrungsBereiche = new TreeNode[w.WandAnschlussBereiche.Count];
                int k = 0;
                foreach (AnschlussBereich ab in w.WandAnschlussBereiche)
                {
                    bewehrungsBereiche[k] = new TreeNode();
                    bewehrungsBereiche[k].Text = ab.AnschlussName;
                    bewehrungsBereiche[k].Tag = ab;

                    foreach (alraNor.Anschluesse.Anschluss anschluss in ab.Anschluesse)
                    {
                        if (anschluss is alraNor.Anschluesse.BewehrungsAnschluss)
                        {
                            TreeNode node = new TreeNode();
                            node.Text = ((alraNor.Anschluesse.BewehrungsAnschluss)anschluss).Bezeichnung;
                            node.ImageIndex = 13;
                            node.Tag = (alraNor.Anschluesse.BewehrungsAnschluss)anschluss;
                            bewehrungsBereiche[k].Nodes.Add(node);
                        }
                        else if (anschluss is alraNor.Anschluesse.MattenAnschluss)
                        {
                            foreach (Matte m in anschluss.AnschlussElemente)
                            {
                                TreeNode node = new TreeNode();
                                String pos = m.PositionsNummer.ToString();
                                if (m.PositionsBezeichnung != "")
                                {
                                    pos = m.PositionsBezeichnung;
                                }
                                node.Text = "Pos. " + pos + " - " + m.Bezeichnung;
                                SetzeMattenTreeNodeImageIcon(m, node);
                                node.Tag = m;

                                bewehrungsBereiche[k].Nodes.Add(node);
                            }


                        }
                    }
                    k++;
                }
                // The areas are placed under connection reinforcement, wall area.
                wandRoot[i].Nodes[4].Nodes[0].Nodes.AddRange(bewehrungsBereiche);
                #endregion

                #endregion

                // Each wall node is opened before it is attached to the tree.
                wandRoot[i].Expand();

                i++;


            }

            // The wall nodes are attached after EndUpdate, so this final add is not covered by the
            // suspended redraw.
            treeView.EndUpdate();

            treeView.Nodes[0].Nodes.AddRange(wandRoot);
            treeView.Nodes[0].Expand();
            // ExpandAll opens every level under the project root, including mats and connection
            // areas.
            treeView.Nodes[0].ExpandAll();

        }
        #endregion

        #region Methoden die bedingt durch die Projektlogik sind

        /// <summary>
        /// Diese Methode fuegt eine als Referenz uebergebene Wand der besseren Verwaltung wegen dem aktuellen Projekt hinzu.
        /// </summary>
        /// <param name="w">Die Wand</param>
        public void AddWand(Wand w)
        {
            //Referenz fuer die aktuelle Wand
            projectStatus.CurrentWand = w;

            //Die Wand im CurrentProjekt speichern
            projectStatus.CurrentProjekt.AddWand(w);

            //Wand im Treeview darstellen
            AddWandTreeNode(w);

            //Darstellung der Wanddaten ins Datagridview fuehren
            SwitchCurrentGridPanel(GridStatus.Wand);

            // The wall grid gets the wall through projectStatus, which the first step set to this
            // wall.
            wgc.Wand = projectStatus.CurrentWand;

            //Wand darstellen
            UpdateViewWithZoom();

            //Toolbar Neu aktualisieren
            UpdateAddToolbarAndMenueBtns();
        }

        /// <summary>
        /// Diese Methode fuegt eine als Referenz uebergebene Wandoeffnung der besseren Verwaltung wegen dem aktuellen Projekt hinzu.
        /// </summary>
        /// <param name="wa">Die Wandaussparung</param>
        public void AddWandAussparung(WandAussparung wa)
        {
            // A current wall must be set; otherwise CurrentWand is null and this throws. The same
            // holds for the following Add methods.
            this.projectStatus.CurrentWandAussparung = wa;
            this.projectStatus.CurrentWand.AddWandAussparung(wa);
            AddWandAussparungsTreeNode(wa);

            wagc.WandAussparung = projectStatus.CurrentWandAussparung;
            SwitchCurrentGridPanel(GridStatus.Aussparung);

            // The focus is set after the panel switch, so it lands in the grid that is now shown.
            wagc.SetFocusOnFirstElement();
        }

        /// <summary>
        /// Diese Methode fuegt einen als Referenz uebergebenen Wandschlitz der besseren Verwaltung wegen dem aktuellen Projekt hinzu.
        /// </summary>
        /// <param name="ws">Der Wandschlitz</param>
        public void AddWandSchlitz(WandSchlitz ws)
        {
            this.projectStatus.CurrentWandSchlitz = ws;
            this.projectStatus.CurrentWand.AddWandSchlitz(ws);
            AddWandSchlitzTreeNode(ws);

            wsgc.WandSchlitz = projectStatus.CurrentWandSchlitz;
            // The slot grid gets its object first, and then the slot panel is shown.
            SwitchCurrentGridPanel(GridStatus.Schlitz);

            wsgc.SetFocusOnFirstElement();
        }

        /// <summary>
        /// Diese Methode fuegt einen als Referenz uebergebene abgehonde Wand der besseren Verwaltung dem aktuellen Projekt hinzu
        /// </summary>
        /// <param name="aw">Die abgegendeWand</param>
        public void AddAbgehendeWand(AbgehendeWand aw)
        {
            this.projectStatus.CurrentAbgehendeWand = aw;
            this.projectStatus.CurrentWand.AddAbgehendeWand(aw);
            AddAbgehendeWandTreeNode(aw);

            awgc.AbgehendeWand = projectStatus.CurrentAbgehendeWand;
            // The pattern is the same as for openings: record, add to the wall, add to the tree,
            // fill the grid, show it, focus it.
            SwitchCurrentGridPanel(GridStatus.AbgehendeWand);

            awgc.SetFocusOnFirstElement();
        }
        /// <summary>
        /// Diese Methode fuegt einen als Referenz uebergebenen Wandschnitt der besseren Verwaltung wegen der aktuellen Wand hinzu.
        /// </summary>
        /// <param name="ws">Den Wandschnitt</param>
        public void AddWandSchnitt(WandSchnitt ws)
        {
            this.projectStatus.CurrentWandSchnitt = ws;
            this.projectStatus.CurrentWand.AddWandSchnitt(ws);
            AddWandSchnittTreeNode(ws);


            sgc.WandSchnitt = projectStatus.CurrentWandSchnitt;
            SwitchCurrentGridPanel(GridStatus.Schnitt);

            sgc.SetFocusOnFirstElement();

            // Unlike openings, slots and branching walls, adding a section also redraws with zoom
            // here.
            this.UpdateViewWithZoom();
        }

        /// <summary>
        /// Hier wird eine Matte der aktuellen Wand hinzugefuegt
        /// </summary>
        /// <param name="m">Das Matten-Wand-Objekt</param>
        public void AddMatte(Matte m, WandSeite bewLage)
        {
            projectStatus.CurrentMatte = m;
            projectStatus.CurrentWand.AddMatte(projectStatus.CurrentMatte, bewLage);

            // The distribution-changed event is raised after the mat is on the wall and before its
            // tree node and grid exist.
            OnVerteilungChanged(new Events.VerteilungChangedEventArgs(m));

            AddMatteTreeNode(m, bewLage);

            mgc.Matte = projectStatus.CurrentMatte;
            SwitchCurrentGridPanel(GridStatus.Matte);

            mgc.SetFocusOnFirstElement();
        }

        /// <summary>
        /// In dieser Methode wird eine Matte und ihre Bereichs verlegung der aktuellen Wand hinzufuegt 
        /// </summary>
        public void AddMattenInBereich(Matte m, WandSeite bewLage)
        {
            // The mat is not added to the wall here; VerlegeMattenInBereich below lays it out over
            // a range. The default range runs from the outer cover to the wall length minus the
            // outer cover. Example: length 5.0 and cover 0.03 give 0.03 to 4.97.
            projectStatus.CurrentMatte = m;

            bvgc.XVon = projectStatus.CurrentWand.BetonUeberdeckungAussen;
            bvgc.XBis = projectStatus.CurrentWand.Laenge - projectStatus.CurrentWand.BetonUeberdeckungAussen;

            // Z is measured from the wall's centre. Example with thickness 0.25 and cover 0.03:
            // the outer side gives 0.125 - 0.03 = 0.095, and the inner side gives -0.125 + 0.03 =
            // -0.095.
            if (bewLage == WandSeite.Aussen)
            {
                projectStatus.CurrentMatte.Z = 0.5 * projectStatus.CurrentWand.Dicke - projectStatus.CurrentWand.BetonUeberdeckungAussen;
            }
            else
            {
                projectStatus.CurrentMatte.Z = -(0.5 * projectStatus.CurrentWand.Dicke) + projectStatus.CurrentWand.BetonUeberdeckungInnen;
            }

            bvgc.Matte = projectStatus.CurrentMatte;
            SwitchCurrentGridPanel(GridStatus.VerlegeBereich);

            bvgc.SetFocusOnFirstElement();

            // The call uses the range and the mat from the grid controller, after the grid has
            // been filled, and then redraws without zoom.
            VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, bewLage);
            this.UpdateView();
        }

        /// <summary>
        /// Der Methode wird ein AnschlussBereich der aktuellen Wand und dem TreeNode hinzugefuegt
        /// </summary>
        public void AddAnschlussBereich(AnschlussBereich ab)
        {
            // Records the area as current and adds it to the wall and to the tree. No grid panel
            // is switched and no redraw is made.
            projectStatus.CurrentAnschlussBereich = ab;
            projectStatus.CurrentWand.AddAnschlussBereich(ab);
            AddAnschlussBereichTreeNode(projectStatus.CurrentAnschlussBereich);
        }
        #endregion
    }
}
