/*
 * Saves a project's header data to a single XML file and loads it back into a Projekt object. The
 * file sits under the local application data folder, in a subfolder named after
 * Application.CompanyName. Saving writes one root element whose attribute and child elements
 * follow a fixed set of tags, and reading walks the file matching the same tag names, so both
 * methods must change together. Before reading, a file left in Application.LocalUserAppDataPath is
 * moved to the shared location. Print options are copied between a PrintSettings object and the
 * user settings, and the remaining handlers serve the notifier, the project grid and form
 * disposal.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using AxFLPROPLIST_Ellelor;



using alraNor;
using selveTra;



namespace valsaNo
{
	/// <summary>
	/// Zusammenfassung für Form1.
	/// </summary>
	public partial class Form1 : Form
	{
        /// <summary>
        /// Project-Data handling
        /// </summary>
        private void SaveProjectDataAsXml(Projekt projectToSave)
        {

            // The target path is built here and again in ReadProjectDataFromXml; both must give
            // the same folder and file name, or saved data will not be found on the next read.
            string localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string companyAppDataPath = Path.Combine(localAppDataPath, Application.CompanyName);
            string projectFilename = "project.xml";
            string ganzerProjectPath = Path.Combine(companyAppDataPath, projectFilename);
            XmlTextWriter xmlWriteOut = null;
            try
            {
                // Opening the writer creates or truncates the file; if the company folder does not
                // exist or access is denied, the constructor throws, and the method shows an error
                // and returns without writing anything.
                xmlWriteOut = new XmlTextWriter(ganzerProjectPath, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Schreiben der XML-Datei: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Indenting by three spaces per level only affects readability; the reader acts on
            // element nodes only, so whitespace between elements makes no difference to loading.
            xmlWriteOut.Formatting = Formatting.Indented;
            xmlWriteOut.Indentation = 3;
            xmlWriteOut.IndentChar = ' ';

            //	write header
            xmlWriteOut.WriteStartDocument(true);
            //	write project data
            xmlWriteOut.WriteStartElement("Projekt");
            // The project name goes into the bezeichnung attribute of the Projekt root rather than
            // into a child element. Every later tag name must match a branch in
            // ReadProjectDataFromXml, where for example Ingenieur1 fills Ing1 and Kontr fills
            // Kontrolleur.
            xmlWriteOut.WriteAttributeString("bezeichnung", projectToSave.Bezeichnung);
            xmlWriteOut.WriteElementString("Objekt1", projectToSave.Objekt1);
            xmlWriteOut.WriteElementString("Objekt2", projectToSave.Objekt2);
            xmlWriteOut.WriteElementString("Bauteil", projectToSave.Bauteil);
            xmlWriteOut.WriteElementString("Ingenieur1", projectToSave.Ing1);
            xmlWriteOut.WriteElementString("Ingenieur2", projectToSave.Ing2);
            xmlWriteOut.WriteElementString("Ingenieur3", projectToSave.Ing3);
            xmlWriteOut.WriteElementString("Ingenieur4", projectToSave.Ing4);
            xmlWriteOut.WriteElementString("ListeNr", projectToSave.ListeNr);
            xmlWriteOut.WriteElementString("Seite", projectToSave.Seite);
            xmlWriteOut.WriteElementString("Verlegeplan", projectToSave.VerlegePlan);
            xmlWriteOut.WriteElementString("Datum", projectToSave.Datum);
            xmlWriteOut.WriteElementString("Gez", projectToSave.Gez);
            xmlWriteOut.WriteElementString("Kontr", projectToSave.Kontrolleur);
            xmlWriteOut.WriteElementString("Haendler", projectToSave.Haendler);
            xmlWriteOut.WriteElementString("AuftragsNr", projectToSave.AuftragsNummer);
            xmlWriteOut.WriteElementString("Unternehmer1", projectToSave.Unternehmer1);
            xmlWriteOut.WriteElementString("Unternehmer2", projectToSave.Unternehmer2);
            xmlWriteOut.WriteElementString("Unternehmer3", projectToSave.Unternehmer3);
            xmlWriteOut.WriteElementString("Liefertermin", projectToSave.Liefertermin);
            // ToString writes the bool as True or False, and the reader's case-insensitive
            // comparison turns either back into the same value.
            xmlWriteOut.WriteElementString("Kranwagen", projectToSave.MitKranwagen.ToString());
            xmlWriteOut.WriteElementString("Baustelle", projectToSave.Baustelle);

            xmlWriteOut.WriteEndElement();	// Project

            xmlWriteOut.WriteEndDocument();
            // Close writes any buffered output and releases the file handle; without it the file
            // could stay incomplete or held open when it is next read.
            xmlWriteOut.Close();
        }
        private void ReadProjectDataFromXml(Projekt projektToFill)
        {
            string projectFilename = "project.xml";
            string localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string companyAppDataPath = Path.Combine(localAppDataPath, Application.CompanyName);
            string ganzerProjectPath = Path.Combine(companyAppDataPath, projectFilename);

            //	1.Update: Check, if file exists in localUserAppDataPath, if so then move it to ApplicationData Path
            string localUserAppDataPath = Application.LocalUserAppDataPath;
            // This move runs before every read. If a file exists at the per-user location and one
            // already exists at the shared location, the shared one wins and the per-user file is
            // deleted; otherwise the per-user file is moved over. Afterwards the only copy left is
            // at ganzerProjectPath.
            if (File.Exists(Path.Combine(localUserAppDataPath, projectFilename)) == true)
            {
                if (File.Exists(ganzerProjectPath) == true)
                {
                    File.Delete(Path.Combine(localUserAppDataPath, projectFilename));
                }
                else
                {
                    File.Move(Path.Combine(localUserAppDataPath, projectFilename), ganzerProjectPath);
                }
            }

            // With no file present, projektToFill is left untouched, so whatever values the caller
            // set beforehand stay in effect.
            if (File.Exists(ganzerProjectPath) == true)
            {
                XmlTextReader xmlFileStream = null;
                try
                {
                    // Failing to construct the reader makes the method return silently, unlike
                    // errors during parsing below, which are reported to the user.
                    xmlFileStream = new XmlTextReader(ganzerProjectPath);	//create
                    // With no resolver, the reader does not fetch external resources such as a
                    // referenced DTD or external entities, so only the file's own content is read.
                    xmlFileStream.XmlResolver = null;
                }
                catch
                {
                    return;
                }
                try
                {
                    // Each element is matched by name wherever it appears, and elements with
                    // unknown names are passed over. A tag missing from the file leaves the
                    // matching property of projektToFill unchanged, so files with fewer tags still
                    // load.
                    while (xmlFileStream.Read())
                    {
                        if (xmlFileStream.NodeType == XmlNodeType.Element)	// read nodes	
                        {
                            if (xmlFileStream.Name == "Projekt")			// Read Project-data
                            {
                                // The attribute is read from the Projekt root itself; an empty
                                // value keeps the name already held by projektToFill.
                                string projektBezeichnung = xmlFileStream.GetAttribute("bezeichnung");
                                if (projektBezeichnung.Length > 0)
                                    projektToFill.Bezeichnung = projektBezeichnung;
                            }
                            else if (xmlFileStream.Name == "Objekt1")
                            {
                                // On an element node, MoveToContent stays on that element.
                                // ReadString then returns the element's text and advances to its
                                // end tag, so the next Read continues after it. An empty Objekt1
                                // element yields an empty string and clears the property.
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Objekt1 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Objekt2")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Objekt2 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Bauteil")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Bauteil = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Ingenieur1")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Ing1 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Ingenieur2")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Ing2 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Ingenieur3")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Ing3 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Ingenieur4")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Ing4 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "ListeNr")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.ListeNr = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Seite")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Seite = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Verlegeplan")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.VerlegePlan = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Datum")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Datum = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Gez")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Gez = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Kontr")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Kontrolleur = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Haendler")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Haendler = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "AuftragsNr")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.AuftragsNummer = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Unternehmer1")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Unternehmer1 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Unternehmer2")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Unternehmer2 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Unternehmer3")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Unternehmer3 = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Liefertermin")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Liefertermin = xmlFileStream.ReadString();
                            }
                            else if (xmlFileStream.Name == "Kranwagen")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                {
                                    string kranwagenStatus = xmlFileStream.ReadString();
                                    // Lowercasing makes the check case-insensitive: True, TRUE and
                                    // true all give true. Any other text, for example 1 or an
                                    // empty element, sets MitKranwagen to false rather than
                                    // keeping its earlier value.
                                    if (kranwagenStatus.ToLower().Equals("true"))
                                        projektToFill.MitKranwagen = true;
                                    else
                                        projektToFill.MitKranwagen = false;
                                }
                            }
                            else if (xmlFileStream.Name == "Baustelle")
                            {
                                if (xmlFileStream.MoveToContent() != XmlNodeType.None)
                                    projektToFill.Baustelle = xmlFileStream.ReadString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors while reading, including a file that cannot be opened or is
                    // malformed, are reported with the full path. Properties assigned before the
                    // error stay changed, and the reader is closed before returning.
                    MessageBox.Show("Fehler beim Einlesen der XML-Datei '" + ganzerProjectPath + "': " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    xmlFileStream.Close();
                    return;
                }
                // Closing here releases the file after a complete pass.
                xmlFileStream.Close();
            }
        }
        private static PrintSettings LesePrintSettings()
        {
            // Builds a fresh PrintSettings from eight stored user settings without saving
            // anything, so callers can change the returned object freely until they pass it to
            // SavePrintSettings.
            PrintSettings pSettings = new PrintSettings();
            pSettings.DruckerName = Properties.Settings.Default.DruckerName;
            pSettings.MattenSkizze = Properties.Settings.Default.MattenSkizze;
            pSettings.LineareBemassung = Properties.Settings.Default.LineareBemassung;
            pSettings.LageBemassung = Properties.Settings.Default.LageBemassung;
            pSettings.MattenTabelle = Properties.Settings.Default.MattenTabelle;
            pSettings.GesamtGewicht = Properties.Settings.Default.GesamtGewicht;
            pSettings.AnschlussSysteme = Properties.Settings.Default.AnschlussSysteme;
            pSettings.UnternehmerListe = Properties.Settings.Default.UnternehmerListe;

            return pSettings;
        }
        private static void SavePrintSettings(PrintSettings pSettings)
        {
            // Copies the same eight values back, in the same pairing as LesePrintSettings. A new
            // print option needs a setting, a line here and a line there, or it will not
            // round-trip.
            Properties.Settings.Default.DruckerName = pSettings.DruckerName;
            Properties.Settings.Default.MattenSkizze = pSettings.MattenSkizze;
            Properties.Settings.Default.LineareBemassung = pSettings.LineareBemassung;
            Properties.Settings.Default.LageBemassung = pSettings.LageBemassung;
            Properties.Settings.Default.MattenTabelle = pSettings.MattenTabelle;
            Properties.Settings.Default.GesamtGewicht = pSettings.GesamtGewicht;
            Properties.Settings.Default.AnschlussSysteme = pSettings.AnschlussSysteme;
            Properties.Settings.Default.UnternehmerListe = pSettings.UnternehmerListe;
            // Save persists the user settings; without it, the assignments above would last only
            // until the process ends.
            Properties.Settings.Default.Save();
        }

        void taskbarNotifier_CloseButtonClicked()
        {
            // The close button only hides mattenHinweis; the object itself is not disposed here.
            mattenHinweis.Hide();
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Projektgrid - Behandlung GridPage 1
        /// </summary>
        private void projektGrid_OnActivateProperty(object sender, _DFLPropListEvents_OnActivatePropertyEvent e)
        {
            // treat BackSteps in Grid, GridPage1
            if (isGridBackStep == true)
            {
                // When isGridBackStep is set and the grid activates the item with id 2, the
                // current item is set to id 1 instead; activations of any other id are left as
                // they are.
                if (e.id == 2)	// letzten Eintrag:  "List.Nr."
                    projektGrid.SetCurrentItemId(1, false);
            }
            // The flag is cleared on every activation, whether or not a redirect happened, so one
            // back step affects only the next activation.
            isGridBackStep = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true, meaning Dispose was
            // called explicitly rather than from a finalizer; base.Dispose runs in both cases so
            // the form's own resources are released.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
	}
}
