/*
 * Handles the menu, toolbar and context-menu events of the wall editor form. It also switches
 * which property grid is visible, measures the extent of the drawing elements, loads and saves
 * project files, and copies and pastes objects through a binary-serialized snapshot. Most add,
 * paste, remove and copy actions are wrapped in command objects and run through commandManager,
 * which also backs the undo and redo handlers. File and clipboard actions call the form's methods
 * directly. Shared form state ties these paths together: filePath decides whether saving asks for
 * a location, projectHasChanged decides whether a save prompt appears, and ms holds the copied
 * bytes. Because PasteObject empties ms, CopyObject must run before each paste, and the paste
 * controls are switched on and off to match.
 */
namespace valsaNo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using norreRio;
    using alraNor;
    using valsaNo.Commands;
    using valsaNo.Commands.Remove;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Ändert das Grid in den Anzeigeformular je nach gewählten 
        /// Baumelement.
        /// </summary>
        public void SwitchCurrentGridPanel(GridStatus knoten)
        {
            // The requested node kind is stored before the switch, so bearbeitungsKnoten changes
            // even when the default branch leaves every panel as it was.
            this.bearbeitungsKnoten = knoten;
            // Each listed case shows exactly one of the eleven grid panels and hides the other
            // ten. Adding a new panel therefore means adding a line to every case, not just a new
            // case.
            switch (bearbeitungsKnoten)
            {
                case GridStatus.Projekt:
                    this.projektGridPanel.Visible = true;
                    this.wandGridPanel.Visible = false;
                    this.aussparungsGridPanel.Visible = false;
                    this.wandSchlitzGridPanel.Visible = false;
                    this.abgehendeWandGridPanel.Visible = false;
                    this.wandSchnittGridPanel.Visible = false;
                    this.matteGridPanel.Visible = false;
                    this.bereichsGridPanel.Visible = false;
                    this.anschlussGridPanel.Visible = false;
                    this.bewehrungsGridPanel.Visible = false;
                    this.positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.Wand:
                    this.projektGridPanel.Visible = false;
                    this.wandGridPanel.Visible = true;
                    this.aussparungsGridPanel.Visible = false;
                    this.wandSchlitzGridPanel.Visible = false;
                    this.abgehendeWandGridPanel.Visible = false;
                    this.wandSchnittGridPanel.Visible = false;
                    this.matteGridPanel.Visible = false;
                    this.bereichsGridPanel.Visible = false;
                    this.anschlussGridPanel.Visible = false;
                    this.bewehrungsGridPanel.Visible = false;
                    this.positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.Aussparung:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = true;
                    wandSchlitzGridPanel.Visible = false;
                    abgehendeWandGridPanel.Visible = false;
                    wandSchnittGridPanel.Visible = false;
                    matteGridPanel.Visible = false;
                    bereichsGridPanel.Visible = false;
                    anschlussGridPanel.Visible = false;
                    bewehrungsGridPanel.Visible = false;
                    positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.Schlitz:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = false;
                    wandSchlitzGridPanel.Visible = true;
                    abgehendeWandGridPanel.Visible = false;
                    wandSchnittGridPanel.Visible = false;
                    matteGridPanel.Visible = false;
                    bereichsGridPanel.Visible = false;
                    anschlussGridPanel.Visible = false;
                    bewehrungsGridPanel.Visible = false;
                    positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.AbgehendeWand:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = false;
                    wandSchlitzGridPanel.Visible = false;
                    abgehendeWandGridPanel.Visible = true;
                    wandSchnittGridPanel.Visible = false;
                    matteGridPanel.Visible = false;
                    bereichsGridPanel.Visible = false;
                    anschlussGridPanel.Visible = false;
                    bewehrungsGridPanel.Visible = false;
                    positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.Schnitt:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = false;
                    wandSchlitzGridPanel.Visible = false;
                    abgehendeWandGridPanel.Visible = false;
                    wandSchnittGridPanel.Visible = true;
                    matteGridPanel.Visible = false;
                    bereichsGridPanel.Visible = false;
                    anschlussGridPanel.Visible = false;
                    bewehrungsGridPanel.Visible = false;
                    positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.Matte:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = false;
                    wandSchlitzGridPanel.Visible = false;
                    abgehendeWandGridPanel.Visible = false;
                    wandSchnittGridPanel.Visible = false;
                    matteGridPanel.Visible = true;
                    bereichsGridPanel.Visible = false;
                    anschlussGridPanel.Visible = false;
                    bewehrungsGridPanel.Visible = false;
                    positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.VerlegeBereich:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = false;
                    wandSchlitzGridPanel.Visible = false;
                    abgehendeWandGridPanel.Visible = false;
                    wandSchnittGridPanel.Visible = false;
                    matteGridPanel.Visible = false;
                    bereichsGridPanel.Visible = true;
                    anschlussGridPanel.Visible = false;
                    bewehrungsGridPanel.Visible = false;
                    positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.Anschluss:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = false;
                    wandSchlitzGridPanel.Visible = false;
                    abgehendeWandGridPanel.Visible = false;
                    wandSchnittGridPanel.Visible = false;
                    matteGridPanel.Visible = false;
                    bereichsGridPanel.Visible = false;
                    anschlussGridPanel.Visible = true;
                    bewehrungsGridPanel.Visible = false;
                    positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.BewehrungsAnschluss:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = false;
                    wandSchlitzGridPanel.Visible = false;
                    abgehendeWandGridPanel.Visible = false;
                    wandSchnittGridPanel.Visible = false;
                    matteGridPanel.Visible = false;
                    bereichsGridPanel.Visible = false;
                    anschlussGridPanel.Visible = false;
                    bewehrungsGridPanel.Visible = true;
                    positionierungsGridPanel.Visible = false;
                    break;

                case GridStatus.Positionierung:
                    projektGridPanel.Visible = false;
                    wandGridPanel.Visible = false;
                    aussparungsGridPanel.Visible = false;
                    wandSchlitzGridPanel.Visible = false;
                    abgehendeWandGridPanel.Visible = false;
                    wandSchnittGridPanel.Visible = false;
                    matteGridPanel.Visible = false;
                    bereichsGridPanel.Visible = false;
                    anschlussGridPanel.Visible = false;
                    bewehrungsGridPanel.Visible = false;
                    positionierungsGridPanel.Visible = true;
                    break;

                // Any GridStatus value without its own case leaves the panels exactly as they
                // were, although bearbeitungsKnoten already holds the new value.
                default:
                    break;
            }
        }

        /// <summary>
        /// Aktiviert bzw. deaktiviert die Elemente zum Einfügen je nach bool.
        /// </summary>
        private void SetPasteItemInCM(bool isEnabled)
        {
            // All nine paste controls (main menu, toolbar button and the per-node context-menu
            // entries) always share one state. CopyObject passes true and Paste passes false, so
            // pasting is offered only between a copy and the next paste.
            if (isEnabled)
            {
                this.einfuegenMenuItem.Enabled = true;
                this.einfuegenToolStripButton.Enabled = true;
                this.einfügenToolStripMenuItem1.Enabled = true;
                this.einfuegenItemProject.Enabled = true;
                this.einfuegenItemWand.Enabled = true;
                this.einfuegenItemAussparungsGruppe.Enabled = true;
                this.einfuegenItemSchlitzGruppe.Enabled = true;
                this.einfuegenItemSchnitteGruppe.Enabled = true;
                this.einfuegenItemAbgehendeWandGruppe.Enabled = true;
            }
            else
            {
                this.einfuegenMenuItem.Enabled = false;
                this.einfuegenToolStripButton.Enabled = false;
                this.einfügenToolStripMenuItem1.Enabled = false;
                this.einfuegenItemProject.Enabled = false;
                this.einfuegenItemWand.Enabled = false;
                this.einfuegenItemAussparungsGruppe.Enabled = false;
                this.einfuegenItemSchlitzGruppe.Enabled = false;
                this.einfuegenItemSchnitteGruppe.Enabled = false;
                this.einfuegenItemAbgehendeWandGruppe.Enabled = false;
            }
        }

        /// <summary>
        /// Liefert den Maximalwert aller Elemente in X-Richtung.
        /// </summary>
        /// <returns></returns>
        private double GetMaxXFromAllDrawElements()
        {
            // Starting at double.MinValue means an empty EleModell returns double.MinValue rather
            // than zero, and any real coordinate replaces the start value.
            double tmpMaxWert = double.MinValue;
            double tmpWert;
            foreach (clsElement ele in this.allDrawElements.EleModell)
            {
                // Each element adds the larger of its two X ends. For example, x0 = 5, x1 = 2 adds
                // 5, and x0 = 1, x1 = 3 adds 3, so the result is 5.
                if (ele.x0 >= ele.x1)
                {
                    tmpWert = ele.x0;
                }
                else
                {
                    tmpWert = ele.x1;
                }

                // A strict comparison keeps the first of several equal maxima, which makes no
                // difference to the returned value.
                if (tmpMaxWert < tmpWert)
                {
                    tmpMaxWert = tmpWert;
                }
            }

            return tmpMaxWert;
        }

        /// <summary>
        /// Liefert den Maximalwert aller Elemente in Y-Richtung.
        /// </summary>
        /// <returns></returns>
        private double GetMaxYFromAllDrawElements()
        {
            // Works like the X maximum but on y0 and y1. An empty EleModell again yields
            // double.MinValue.
            double tmpMaxWert = double.MinValue;
            double tmpWert;
            foreach (clsElement ele in this.allDrawElements.EleModell)
            {
                // When y0 equals y1, y0 is taken, which is the same number either way.
                if (ele.y0 >= ele.y1)
                {
                    tmpWert = ele.y0;
                }
                else
                {
                    tmpWert = ele.y1;
                }

                if (tmpMaxWert < tmpWert)
                {
                    tmpMaxWert = tmpWert;
                }
            }

            return tmpMaxWert;
        }

        /// <summary>
        /// Liefert den Minimalwert aller Elemente in X-Richtung.
        /// </summary>
        /// <returns></returns>
        private double GetMinXFromAllDrawElements()
        {
            // Starting at double.MaxValue means an empty EleModell returns double.MaxValue. A
            // caller combining this with the maximum gets a negative width in that case, for
            // example MaxValue as minimum and MinValue as maximum.
            double tmpMinWert = double.MaxValue;
            double tmpWert;
            foreach (clsElement ele in this.allDrawElements.EleModell)
            {
                // Each element adds the smaller of its two X ends. For example, x0 = 5, x1 = 2
                // adds 2, and x0 = 1, x1 = 3 adds 1, so the result is 1.
                if (ele.x0 >= ele.x1)
                {
                    tmpWert = ele.x1;
                }
                else
                {
                    tmpWert = ele.x0;
                }

                if (tmpMinWert > tmpWert)
                {
                    tmpMinWert = tmpWert;
                }
            }

            return tmpMinWert;
        }

        /// <summary>
        /// Liefert den Minimalwert aller Elemente in Y-Richtung.
        /// </summary>
        /// <returns></returns>
        private double GetMinYFromAllDrawElements()
        {
            // Works like the X minimum but on y0 and y1. An empty EleModell yields
            // double.MaxValue.
            double tmpMinWert = double.MaxValue;
            double tmpWert;
            foreach (clsElement ele in this.allDrawElements.EleModell)
            {
                // This test is written the other way round from the X version, but it picks the
                // same end. The smaller of y0 and y1 is taken, and on a tie y1 is used, which has
                // the same value.
                if (ele.y0 < ele.y1)
                {
                    tmpWert = ele.y0;
                }
                else
                {
                    tmpWert = ele.y1;
                }

                if (tmpMinWert > tmpWert)
                {
                    tmpMinWert = tmpWert;
                }
            }

            return tmpMinWert;
        }

        /// <summary>
        /// Serialisiert die Payload-Objekt in die angegebene Datei.
        /// </summary>
        /// <param name="fileName">Dateiname der zu erstellenden Datei</param>
        /// <param name="obj">Payload-Objekt</param>
        public static void SerializeObjectToFile(string fileName, object obj)
        {
            // FileMode.Create overwrites an existing file or creates a new one. The finally block
            // closes the stream even when opening succeeded but Serialize threw, and the exception
            // still reaches the caller.
            FileStream fs = null;

            try
            {
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                // BinaryFormatter writes the whole object graph reachable from obj. Every type in
                // it must be marked serializable, otherwise Serialize throws a
                // SerializationException after the file has already been created.
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(fs, obj);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Serialisiert die Payload-Objekt in die angegebene Datei.
        /// </summary>
        /// <param name="fileName">Dateiname der zu erstellenden Datei</param>
        /// <param name="obj">Payload-Objekt</param>
        public static void SerializeObjectToXmlFile(string fileName, object obj)
        {
            // Uses the same open-and-always-close pattern as the binary version, but writes XML.
            FileStream fs = null;

            try
            {
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);

                // Konstruktion eines XmlSerializer mit dem Typ der Matte
                XmlSerializer serializer = new XmlSerializer(typeof(alraNor.Matte));
                // The serializer was built for alraNor.Matte, so obj must be a Matte. Any other
                // type makes Serialize throw an InvalidOperationException, which leaves the
                // truncated file behind.
                serializer.Serialize(fs, obj);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Liest ein Objekt aus der angegebenen Datei.
        /// </summary>
        /// <param name="fileName">Dateiname der zu lesenden Datei</param>
        /// <returns>Gelesenes Objekt</returns>
        public static object DeserializeObjectFromFile(string fileName)
        {
            // Returns whatever object graph the file holds, typed as object. Callers must cast the
            // result and handle a wrong type themselves.
            FileStream fs = null;

            try
            {
                // FileMode.Open throws FileNotFoundException when the file does not exist. In that
                // case fs stays null and the finally block skips Close.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryFormatter formatter = new BinaryFormatter();
                // Returning from inside try still runs the finally block, so the stream is closed
                // after Deserialize has produced the object.
                return formatter.Deserialize(fs);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Öffnet Dialog der Microsoft-Systemkomponente, 
        /// damit der Anwender das zu öffnende Projekt auf dem Datenträger auswählen
        /// kann.
        /// </summary>
        private void OpenFileDlg()
        {
            // Setting up the filter and such
            this.openFileDialog.Filter = "ruwatec(Wand)-Datei (*.rtw)|*.rtw|Alle Dateien (*.*)|*.*";
            // Clearing FileName keeps the dialog from offering the name chosen last time.
            this.openFileDialog.FileName = "";
            this.openFileDialog.RestoreDirectory = true;
            // Only OK continues. Cancelling leaves filePath and the loaded project untouched.
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // filePath is set here, and OpenFile(string) sets it again from the same dialog
                // value.
                this.filePath = this.openFileDialog.FileName;
                // The parameterless overload reads openFileDialog.FileName, which the dialog has
                // just filled.
                OpenFile();
            }
        }

        /// <summary>
        /// Das angegebene Projekt wird aus dem Datenträger geöffnet.
        /// </summary>
        /// <param name="file">Ausgewähltes Datei</param>
        private void OpenFile(string file)
        {
            // The current project is replaced by a new one before reading starts, so a read that
            // fails part-way does not bring the old project back.
            this.NewProject();
            // The path is stored before the read, so a later SaveFile writes to this file even if
            // reading failed.
            this.filePath = file;

            // The reader receives the form, the fresh current project and positionsVerwaltung, and
            // fills them itself. It is constructed outside the try block, so an exception from its
            // constructor is not caught by the message below.
            ObvozoWandFileReader fileReader = new ObvozoWandFileReader(file, this, projectStatus.CurrentProjekt, this.positionsVerwaltung);
            try
            {
                // Projekt wird eingelesen, altes Projekt wird überschrieben

                // Datei wird gelesen
                fileReader.ReadFile();
            }
            catch (Exception)
            {
                // Any read error is reduced to one message, and the method then continues with
                // whatever the reader had filled in so far.
                MessageBox.Show("Beim Lesen der Datei ist ein Fehler aufgetreten!");
            }

            // Erste Wand im Projekt wird aktuell
            if (projectStatus.CurrentProjekt.AnzahlWaende > 0)
            {
                // The first wall becomes current. With no walls, CurrentWand is set to null, so
                // later code that uses the current wall must allow for null.
                projectStatus.CurrentWand = projectStatus.CurrentProjekt.Waende[0];
            }
            else
            {
                projectStatus.CurrentWand = null;
            }

            // TreeView wird gefüllt
            this.FillTreeView(projectStatus.CurrentProjekt);
            // Root-Node wird aktiviert
            this.treeView.SelectedNode = treeView.Nodes[0];
            
            // The root node selected just above relies on FillTreeView having created at least one
            // node. Select then gives the tree keyboard focus.
            this.treeView.Select();

            // Aktuellen Grid wird auf das Projekt gesetzt           
            SwitchCurrentGridPanel(GridStatus.Projekt);

            // Das Projektgrid wird aktiviert
            this.UpdateProjectGrid();

            // Hineinzoomen/Add-Btn in Toolbar und im ContextMenue werden aktiviert
            this.UpdateAddToolbarAndMenueBtns();

            // The grid panel, project grid and add buttons are brought up to date first, then the
            // drawing is redrawn with zoom as the last step.
            this.UpdateViewWithZoom();
        }

        /// <summary>
        /// Das angegebene Projekt wird aus dem Datenträger geöffnet.
        /// </summary>
        public void OpenFile()
        {
            // Opens whatever name the open dialog last returned. If the dialog was never shown or
            // was cancelled, that is the empty name set in OpenFileDlg.
            OpenFile(this.openFileDialog.FileName);
        }

        /// <summary>
        /// Öffnet Dialog der Microsoft-Systemkomponente,
        /// damit der Anwender den Speicherort des zu speichernden Projekts in dem Datenträger auswählen kann.
        /// </summary>
        private void SaveFileAs()
        {
            // Setting up the filter and such
            this.saveFileDialog.Filter = "ruwatec(Wand)-Datei (*.rtw)|*.rtw|Alle Dateien (*.*)|*.*";
            // The project's Bezeichnung is offered as the file name.
            this.saveFileDialog.FileName = projectStatus.CurrentProjekt.Bezeichnung;
            this.saveFileDialog.RestoreDirectory = true;
            // Cancelling the dialog skips writing entirely, and filePath keeps its old value (null
            // for a project that was never saved).
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // filePath takes the new location before the write, so if writing fails, later
                // SaveFile calls still target this new path.
                this.filePath = this.saveFileDialog.FileName;
                // The writer gets the path, the current project and positionsVerwaltung, and is
                // constructed before the try block.
                ObvozoWandFileWriter fileWriter = new ObvozoWandFileWriter(this.filePath, projectStatus.CurrentProjekt, this.positionsVerwaltung);

                try
                {
                    // Datei wird geschrieben
                    fileWriter.SaveFile();
                    // commandManager is cleared and projectHasChanged is reset only after SaveFile
                    // returns without an exception. On failure both keep their state, so the user
                    // is still prompted about unsaved changes.
                    this.commandManager.Clear();
                    this.projectHasChanged = false;
                }
                catch (Exception)
                {
                    // Any write error is reduced to this message, and the exception does not reach
                    // the caller.
                    MessageBox.Show("Beim Speichern der Datei ist ein Fehler aufgetreten!");
                }
            }
        }

        /// <summary>
        /// Speichert die Projekt im Pfad ab, der vorher mit dem Datei öffnen Dialog ausgewählt wurde.
        /// </summary>
        private void SaveFile()
        {
            // Ein neues Projekt hat noch keinen Pfad: dann wie "Speichern unter".
            if (this.filePath == null)
            {
                // A project without a path goes through the save dialog instead. The return keeps
                // the path-based write below from running with a null filePath.
                this.SaveFileAs();
                return;
            }
            // This runs before the writer is created, so the file receives positionsVerwaltung in
            // the state this call leaves it.
            this.positionsVerwaltung.ClearAllNotExistingPositions(this);

            ObvozoWandFileWriter fileWriter = new ObvozoWandFileWriter(this.filePath, projectStatus.CurrentProjekt, this.positionsVerwaltung);

            try
            {
                // Datei wird geschrieben
                fileWriter.SaveFile();
                // As in SaveFileAs, the command history and the changed flag are reset only when
                // writing succeeded.
                this.commandManager.Clear();
                this.projectHasChanged = false;
            }
            catch (Exception)
            {
                MessageBox.Show("Beim Speichern der Datei ist ein Fehler aufgetreten!");
            }
        }

        /// <summary>
        /// Kopiert das angegebene Objekt.
        /// </summary>
        /// <param name="obj">Zu kopierendes Projekt</param>
        public void CopyObject(object obj)
        {
            // A new stream replaces ms on every copy, so only the most recent copy can be pasted.
            this.ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            // The Clone state tells serialization callbacks and ISerializable types in the graph
            // that this is a copy, not persistence to a file.
            bf.Context = new StreamingContext(StreamingContextStates.Clone);
            // Serializing right away captures obj's state at copy time. Later edits to the
            // original do not change what gets pasted, and every object reachable from obj is
            // included.
            bf.Serialize(ms, obj);
            // Pasting becomes available now that ms holds data.
            this.SetPasteItemInCM(true);
        }

        /// <summary>
        /// Fügt das kopierte Objekt ein.
        /// </summary>
        /// <returns>Eingefügt Objekt</returns>
        private object PasteObject()
        {
            // Serialize left the position at the end of the stream, so it must be rewound before
            // reading.
            this.ms.Position = 0;
            BinaryFormatter bf = new BinaryFormatter();
            // Deserialize builds a new object graph that shares no references with the object
            // originally copied.
            object obj = bf.Deserialize(ms);
            // The stream is closed and ms is set to null after one use. A second paste therefore
            // needs a new CopyObject first; with ms null, the rewind above throws a
            // NullReferenceException.
            this.ms.Close();
            this.ms = null;
            return obj;
        }

        /// <summary>
        /// Fügt das kopierte Objekt in das Projekt ein.
        /// </summary>
        public void Paste()
        {
            // Auf Objekt casten, je nach Objekt wird da Einfügen gemacht
            object obj = PasteObject();
            // The type checks run top to bottom and the first match wins. An object matching
            // several branches is handled only by the earliest one, and an object matching none is
            // dropped.
            if (obj is AbgehendeWand)
            {
                AbgehendeWand abgehendeWand = (AbgehendeWand)obj;
                this.AddAbgehendeWand(abgehendeWand);
            }
            else if (obj is Wand)
            {
                Wand wand = (Wand)obj;
                this.AddWand(wand);
                // Only the wall branch refills the tree view itself after adding.
                this.FillTreeView(projectStatus.CurrentProjekt);
            }
            else if (obj is WandAussparung)
            {
                WandAussparung aussparung = (WandAussparung)obj;
                this.AddWandAussparung(aussparung);
            }
            else if (obj is WandSchlitz)
            {
                WandSchlitz schlitz = (WandSchlitz)obj;
                this.AddWandSchlitz(schlitz);
            }
            else if (obj is WandSchnitt)
            {
                WandSchnitt schnitt = (WandSchnitt)obj;
                this.AddWandSchnitt(schnitt);
            }
            else if (obj is List<alraNor.Matte>)
            {
                // A list of mats is routed by the selected tree node's text. That text is compared
                // with the resource strings for the front and back reinforcement layer, and if
                // neither matches, nothing is added. SelectedNode must not be null here.
                List<alraNor.Matte> mattenListe = (List<alraNor.Matte>)obj;
                // Vorderseite
                if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.VordereBewehrungslage))
                {
                    // Pasting a list replaces the layer. The wall's front mats and the node's
                    // child nodes are cleared before the copies are added.
                    projectStatus.CurrentWand.MattenVorne.Clear();
                    this.treeView.SelectedNode.Nodes.Clear();
                    foreach (alraNor.Matte matte in mattenListe)
                    {
                        // Each mat is cloned again, so the added mats are separate objects from
                        // the deserialized list.
                        alraNor.Matte tmpMatte = (alraNor.Matte)matte.Clone();
                        this.AddMatte(tmpMatte, WandSeite.Aussen);
                        // On the front side the shift comes after AddMatte. For example, a mat
                        // with X = 100 and Breite = 250 is added at X = 100, and its X then reads
                        // -150.
                        tmpMatte.X -= tmpMatte.Breite;
                    }
                }
                // Hinterseite
                if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.HintereBewehrungslage))
                {
                    // The back layer is replaced in the same way as the front layer above.
                    projectStatus.CurrentWand.MattenHinten.Clear();
                    this.treeView.SelectedNode.Nodes.Clear();
                    foreach (alraNor.Matte matte in mattenListe)
                    {
                        alraNor.Matte tmpMatte = (alraNor.Matte)matte.Clone();
                        // On the back side the shift comes before AddMatte. For example, X = 100
                        // and Breite = 250 is added at X = 350.
                        tmpMatte.X += tmpMatte.Breite;
                        this.AddMatte(tmpMatte, WandSeite.Innen);
                    }
                }
            }
            else if (obj is alraNor.Matte)
            {
                // A single mat is added to the selected layer without clearing the mats already
                // there. It uses the same node-text test and the same X shifts as the list case.
                alraNor.Matte oneMatte = (alraNor.Matte)obj;
                // Vorderseite
                if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.VordereBewehrungslage))
                {
                    alraNor.Matte tmpMatte = (alraNor.Matte)oneMatte.Clone();
                    this.AddMatte(tmpMatte, WandSeite.Aussen);
                    tmpMatte.X -= tmpMatte.Breite;
                }
                // Hinterseite
                if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.HintereBewehrungslage))
                {
                    alraNor.Matte tmpMatte = (alraNor.Matte)oneMatte.Clone();
                    tmpMatte.X += tmpMatte.Breite;
                    this.AddMatte(tmpMatte, WandSeite.Innen);
                }
            }

            // Paste is disabled whatever the branch, matching the now empty ms, and the view is
            // redrawn.
            this.SetPasteItemInCM(false);
            this.UpdateView();
        }

        #region Menü

        /// <summary>
        /// Erstellt ein neues Projekt.
        /// </summary>
        private void neuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a changed project asks about saving. Otherwise a new project starts at once.
            if (this.projectHasChanged)
            {
                // A YesNoCancel box returns only Yes, No or Cancel, so the remaining cases below
                // never occur.
                DialogResult result = System.Windows.Forms.MessageBox.Show("Das Projekt wurde geändert. Möchten Sie die Änderungen speichern?", System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    // Cancel keeps the current project untouched.
                    case DialogResult.Cancel:
                        break;
                    case DialogResult.Yes:
                        // SaveFile reports no result, so NewProject follows whether or not the
                        // save happened, for example when the save dialog was cancelled.
                        SaveFile();
                        NewProject();
                        break;
                    case DialogResult.No:
                        NewProject();
                        break;
                    case DialogResult.None:
                        break;
                    case DialogResult.OK:
                        break;
                    case DialogResult.Abort:
                        break;
                    case DialogResult.Retry:
                        break;
                    case DialogResult.Ignore:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                NewProject();
            }
        }

        /// <summary>
        /// Speichert das aktuelle Projekt ab.
        /// </summary>
        private void speichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves without a dialog when filePath is set; a never-saved project shows the save
            // dialog instead.
            this.SaveFile();
        }

        /// <summary>
        /// Speichert das aktuelle Projekt im angegebenen Pfad ab.
        /// </summary>
        private void speichernUnterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Always asks for a location, even when the project already has a path.
            this.SaveFileAs();
        }

        /// <summary>
        /// Schließt das Programm.
        /// </summary>
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit closes all forms through the usual closing events.
            Application.Exit();
        }

        /// <summary>
        /// Öffnet ein vorhandenes Projekt.
        /// </summary>
        private void öffnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the same prompt logic as the new-project handler, but opens the file dialog
            // instead of creating a project.
            if (this.projectHasChanged)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show("Das Projekt wurde geändert. Möchten Sie die Änderungen speichern?", System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Cancel:
                        break;
                    case DialogResult.Yes:
                        // OpenFileDlg follows whether or not the save happened, because SaveFile
                        // returns nothing.
                        SaveFile();
                        OpenFileDlg();
                        break;
                    case DialogResult.No:
                        OpenFileDlg();
                        break;
                    case DialogResult.None:
                        break;
                    case DialogResult.OK:
                        break;
                    case DialogResult.Abort:
                        break;
                    case DialogResult.Retry:
                        break;
                    case DialogResult.Ignore:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                OpenFileDlg();
            }
        }

        /// <summary>
        /// Exportiert das aktuelle Projekt als dwg/dxf.
        /// </summary>
        private void exportierenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The first filter entry is DWG and the second is DXF. The filter order decides the
            // FilterIndex mapping below.
            this.saveFileDialog.Filter = "DWG-Datei (*.dwg)|*.dwg|DXF-Dateien (*.dxf)|*.dxf";
            this.saveFileDialog.FileName = projectStatus.CurrentProjekt.Bezeichnung;
            this.saveFileDialog.RestoreDirectory = true;

            // Cancelling the dialog skips the export.
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex is one-based, so DWG (1) is cast to file version 1 and DXF (2) to
                // version 0. The export is done by constructing the object, which is not kept
                // afterwards; it gets a Graphics from CreateGraphics, the drawing elements and the
                // dimension lines.
                RuwaWandExport2AC exportAC = new RuwaWandExport2AC(this.CreateGraphics(), this.saveFileDialog.FileName, (RuwaWandExport2AC.FileVersion)(this.saveFileDialog.FilterIndex == 1 ? 1 : 0), 2000, this.AllDrawElements, this.MassLinienListe);
            }
        }

        /// <summary>
        /// Öffnet Mattenpläne zum Drucken.
        /// </summary>
        private void druckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to OpenMattenEditorPrint; no command or undo step is involved.
            this.OpenMattenEditorPrint();
        }

        /// <summary>
        /// Macht die letze Aktion im Programm rückgängig.
        /// </summary>
        private void rückgängigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Steps commandManager back once; this is the same call as the toolbar undo button.
            this.commandManager.Undo();
        }

        /// <summary>
        /// Wiederholt die letze rückgängig gemachte Aktion im Programm.
        /// </summary>
        private void wiederholenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Steps commandManager forward once; this is the same call as the toolbar redo button.
            this.commandManager.Redo();
        }

        /// <summary>
        /// Kopiert das aktuell ausgewählte Element.
        /// </summary>
        private void kopierenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The selected node's Tag is copied directly, without a command. The toolbar copy
            // button wraps the same action in CmdCopyObject.
            this.CopyObject(treeView.SelectedNode.Tag);
        }

        /// <summary>
        /// Fügt das vorher kopierte Element ein.
        /// </summary>
        private void einfügenToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Paste runs through commandManager as CmdPasteObject, and the view is redrawn
            // afterwards.
            commandManager.ExecuteCommand(new CmdPasteObject(this));
            this.UpdateView();
        }

        /// <summary>
        /// Ein-/Ausblendung der Koordinatensysteme.
        /// </summary>
        private void koordinatensystemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Click only toggles Checked. The CheckedChanged handler then writes the setting and
            // redraws, so both paths stay in step.
            if (this.koordinatensystemeToolStripMenuItem.Checked)
            {
                koordinatensystemeToolStripMenuItem.Checked = false;
            }
            else
            {
                koordinatensystemeToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Aktion der Ein-/Ausblendung der Koordinatensysteme.
        /// </summary>
        private void koordinatensystemeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is changed in memory only; nothing here saves
            // Properties.Settings.Default.
            if (this.koordinatensystemeToolStripMenuItem.Checked)
            {
                Properties.Settings.Default.ShowCoordSystems = true;
            }
            else
            {
                Properties.Settings.Default.ShowCoordSystems = false;
            }

            // The redraw follows the setting change so the coordinate systems appear or vanish at
            // once.
            this.UpdateView();
        }

        /// <summary>
        /// Ein-/Ausblendung der Einfügepunkte der Matten.
        /// </summary>
        private void einfügepunkteDerMattenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles Checked the same way as the coordinate-system item, leaving the real work to
            // its CheckedChanged handler.
            if (this.einfügepunkteDerMattenToolStripMenuItem.Checked)
            {
                einfügepunkteDerMattenToolStripMenuItem.Checked = false;
            }
            else
            {
                einfügepunkteDerMattenToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Aktion der Ein-/Ausblendung der Einfügepunkte der Matten.
        /// </summary>
        private void einfügepunkteDerMattenToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // ShowMattenEfp follows the check mark exactly, and the view is redrawn below.
            if (this.einfügepunkteDerMattenToolStripMenuItem.Checked)
            {
                Properties.Settings.Default.ShowMattenEfp = true;
            }
            else
            {
                Properties.Settings.Default.ShowMattenEfp = false;
            }

            this.UpdateView();
        }

        /// <summary>
        /// Ein-/Ausblendung der Betondeckung der Matten.
        /// </summary>
        private void betondeckungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same toggle pattern as the other display items; the CheckedChanged handler below
            // applies the change.
            if (this.betondeckungToolStripMenuItem.Checked)
            {
                betondeckungToolStripMenuItem.Checked = false;
            }
            else
            {
                betondeckungToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Aktion der Ein-/Ausblendung der Betondeckung der Matten.
        /// </summary>
        private void betondeckungToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // ShowBetondeckung follows the check mark exactly, and the view is redrawn below.
            if (this.betondeckungToolStripMenuItem.Checked)
            {
                Properties.Settings.Default.ShowBetondeckung = true;
            }
            else
            {
                Properties.Settings.Default.ShowBetondeckung = false;
            }

            this.UpdateView();
        }

        /// <summary>
        /// Ein-/Ausblendung aller Hilfselemente: Koordinatensysteme, Einfügepunkte der Matten und Betondeckung.
        /// </summary>
        private void hilfselementeAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The master item flips first and the three display items copy its new state. Each
            // item whose Checked value actually changes fires its CheckedChanged handler, giving
            // up to three setting writes and redraws. For example, with the master off,
            // coordinates on and the other two off, one click turns the master on and fires only
            // two handlers.
            hilfselementeAnzeigenToolStripMenuItem.Checked = !hilfselementeAnzeigenToolStripMenuItem.Checked;
            koordinatensystemeToolStripMenuItem.Checked = hilfselementeAnzeigenToolStripMenuItem.Checked;
            einfügepunkteDerMattenToolStripMenuItem.Checked = hilfselementeAnzeigenToolStripMenuItem.Checked;
            betondeckungToolStripMenuItem.Checked = hilfselementeAnzeigenToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Wand wird hinzugefügt.
        /// </summary>
        private void wandHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adding a wall runs as CmdAddWand through commandManager, so it can be undone.
            commandManager.ExecuteCommand(new CmdAddWand(this));
        }

        /// <summary>
        /// Abgehende Wand wird hinzugefügt.
        /// </summary>
        private void abgehendeWandHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a branching wall as CmdAddAbgehendeWand, which can be undone like the other add
            // commands.
            commandManager.ExecuteCommand(new CmdAddAbgehendeWand(this));
        }

        /// <summary>
        /// Wandaussparung wird hinzugefügt.
        /// </summary>
        private void aussparungHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a recess as CmdAddAussparung through commandManager.
            commandManager.ExecuteCommand(new CmdAddAussparung(this));
        }

        /// <summary>
        /// Wandschlitz wird hinzugefügt.
        /// </summary>
        private void wandschlitzHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a slot as CmdAddSchlitz through commandManager.
            commandManager.ExecuteCommand(new CmdAddSchlitz(this));
        }

        /// <summary>
        /// Wandschnitt wird hinzugefügt.
        /// </summary>
        private void schnittHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a section as CmdAddSchnitt through commandManager.
            commandManager.ExecuteCommand(new CmdAddSchnitt(this));
        }

        /// <summary>
        /// Die Matte an der vordere Seite wird ermöglicht, sie mit der Maus auf der Zeichenfläche hinzu zu fügen.
        /// </summary>
        private void matteEinzelnVerlegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mat command is always created for WandSeite.Aussen here; this handler offers no
            // back-side variant.
            commandManager.ExecuteCommand(new CmdAddMatte(this, WandSeite.Aussen));
        }

        /// <summary>
        /// Der Matteneinsetzbereich an der vordere Seite wird ermöglicht, sie mit der Maus auf der Zeichenfläche hinzu zu fügen.
        /// </summary>
        private void mattenInBereichVerlegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mat area command is likewise fixed to WandSeite.Aussen.
            commandManager.ExecuteCommand(new CmdAddMattenBereich(this, WandSeite.Aussen));
        }

        /// <summary>
        /// Der Anschluss für in Querrichtung angrenzenden Bauteilen wird ermöglicht, sie mit der Maus auf der Zeichenfläche auszuwählen.
        /// </summary>
        private void anschlussHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The connection areas are rebuilt from scratch: agc's list is cleared,
            // HoleMoeglicheAnschlussBereiche fills moeglicheBereiche, and that list is handed to
            // agc.
            this.agc.AnschlussBereiche.Clear();
            this.HoleMoeglicheAnschlussBereiche();
            this.agc.AnschlussBereiche = this.moeglicheBereiche;
            // Index 0 requires at least one possible area; an empty list throws
            // ArgumentOutOfRangeException. None of this goes through commandManager, so it is not
            // recorded for undo.
            projectStatus.CurrentAnschlussBereich = agc.AnschlussBereiche[0];

            // The connection grid is shown once a current area exists, and the view is redrawn.
            this.SwitchCurrentGridPanel(GridStatus.Anschluss);
            this.UpdateView();
        }
        #endregion

        #region Toolbar
        /// <summary>
        /// Neues Projekt wird aufgemacht.
        /// </summary>
        private void neuToolStripButton_Click(object sender, EventArgs e)
        {
            // Repeats the save prompt of the New menu item: only Yes and No create a project, and
            // Yes saves first.
            if (this.projectHasChanged)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show("Das Projekt wurde geändert. Möchten Sie die Änderungen speichern?", System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Cancel:
                        break;
                    case DialogResult.Yes:
                        // NewProject runs after SaveFile whatever the save's outcome.
                        SaveFile();
                        NewProject();
                        break;
                    case DialogResult.No:
                        NewProject();
                        break;
                    case DialogResult.None:
                        break;
                    case DialogResult.OK:
                        break;
                    case DialogResult.Abort:
                        break;
                    case DialogResult.Retry:
                        break;
                    case DialogResult.Ignore:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                NewProject();
            }
        }

        /// <summary>
        /// Vorhandene Projekt wird geöffnet.
        /// </summary>
        private void öffnenToolStripButton_Click(object sender, EventArgs e)
        {
            // Repeats the save prompt of the Open menu item: only Yes and No open the file dialog.
            if (this.projectHasChanged)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show("Das Projekt wurde geändert. Möchten Sie die Änderungen speichern?", System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Cancel:
                        break;
                    case DialogResult.Yes:
                        SaveFile();
                        OpenFileDlg();
                        break;
                    case DialogResult.No:
                        OpenFileDlg();
                        break;
                    case DialogResult.None:
                        break;
                    case DialogResult.OK:
                        break;
                    case DialogResult.Abort:
                        break;
                    case DialogResult.Retry:
                        break;
                    case DialogResult.Ignore:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                OpenFileDlg();
            }
        }

        /// <summary>
        /// Aktuelle Projekt wird abgespeichert.
        /// </summary>        
        private void speichernToolStripButton_Click(object sender, EventArgs e)
        {
            // Uses the same save path as the menu item: it writes to filePath directly, or shows
            // the save dialog when there is none.
            this.SaveFile();
        }

        /// <summary>
        /// Öffnet den Matten-Plan-Editor.
        /// </summary>
        private void druckenToolStripButton_Click(object sender, EventArgs e)
        {
            // Opens the same mat plan editor as the print menu item.
            this.OpenMattenEditorPrint();
        }

        /// <summary>
        /// Kopiert das aktuell ausgewählte Element.
        /// </summary>
        private void kopierenToolStripButton_Click(object sender, EventArgs e)
        {
            // Unlike the menu copy, the copy runs as CmdCopyObject through commandManager, with
            // the selected node's Tag as the object.
            this.commandManager.ExecuteCommand(new CmdCopyObject(this, this.treeView.SelectedNode.Tag));
        }

        /// <summary>
        /// Fügt das vorhin kopierte Element ein.
        /// </summary>
        private void einfügenToolStripButton_Click(object sender, EventArgs e)
        {
            // Toolbar paste matches the main-menu paste: the command runs first, then the redraw.
            commandManager.ExecuteCommand(new CmdPasteObject(this));
            this.UpdateView();
        }

        /// <summary>
        /// Fügt einen neue Wand hinzu.
        /// </summary>
        private void toolStripAddWandBtn_Click(object sender, EventArgs e)
        {
            // Same CmdAddWand command as the menu item, so both entries behave alike for undo.
            commandManager.ExecuteCommand(new CmdAddWand(this));
        }

        /// <summary>
        /// Fügt einen Wandaussparung hinzu.
        /// </summary>
        private void toolStripAddAussparungBtn_Click(object sender, EventArgs e)
        {
            commandManager.ExecuteCommand(new CmdAddAussparung(this));
        }

        /// <summary>
        /// Fügt einen Wandschlitz hinzu.
        /// </summary>
        private void toolStripAddSchlitzBtn_Click(object sender, EventArgs e)
        {
            commandManager.ExecuteCommand(new CmdAddSchlitz(this));
        }

        /// <summary>
        /// Fügt einen abgehende Wand hinzu.
        /// </summary>
        private void toolStripAddAbgWandBtn_Click(object sender, EventArgs e)
        {
            commandManager.ExecuteCommand(new CmdAddAbgehendeWand(this));
        }

        /// <summary>
        /// Fügt einen Wandschnitt hinzu.
        /// </summary>
        private void toolStripAddSchnittAdd_Click(object sender, EventArgs e)
        {
            commandManager.ExecuteCommand(new CmdAddSchnitt(this));
        }

        /// <summary>
        /// Die Matte an der vordere Seite wird ermöglicht, sie mit der Maus auf der Zeichenfläche hinzu zu fügen.
        /// </summary>
        private void toolStripAddMatte_Click(object sender, EventArgs e)
        {
            // After the mat command starts, focus moves to mainView so the following mouse and key
            // input reaches the drawing area.
            commandManager.ExecuteCommand(new CmdAddMatte(this, WandSeite.Aussen));
            this.mainView.Focus();
        }

        /// <summary>
        /// Der Matteneinsetzbereich an der vordere Seite wird ermöglicht, sie mit der Maus auf der Zeichenfläche hinzu zu fügen.
        /// </summary>
        private void toolStripAddMattenBereich_Click(object sender, EventArgs e)
        {
            // Focus moves to mainView for the same reason as with the single-mat button.
            commandManager.ExecuteCommand(new CmdAddMattenBereich(this, WandSeite.Aussen));
            this.mainView.Focus();
        }

        /// <summary>
        /// Der Anschluss für in Querrichtung angrenzenden Bauteilen wird ermöglicht, sie mit der Maus auf der Zeichenfläche auszuwählen.
        /// </summary>
        private void toolStripAddAnschlussBtn_Click(object sender, EventArgs e)
        {
            // Duplicates the menu handler: the areas are rebuilt, the first one is taken (this
            // needs a non-empty list), and the connection grid is shown.
            this.agc.AnschlussBereiche.Clear();
            this.HoleMoeglicheAnschlussBereiche();
            this.agc.AnschlussBereiche = this.moeglicheBereiche;
            projectStatus.CurrentAnschlussBereich = agc.AnschlussBereiche[0];
            this.SwitchCurrentGridPanel(GridStatus.Anschluss);
            this.UpdateView();
        }

        /// <summary>
        /// Löscht das selektierte Objekt.
        /// </summary>
        private void toolStripDeleteBtn_Click(object sender, EventArgs e)
        {
            // Removes everything selected through CmdRemoveSelectedObjects, which can be undone.
            this.commandManager.ExecuteCommand(new CmdRemoveSelectedObjects(this));
        }

        /// <summary>
        /// Die Positionierungspunkte des aktuellen Elements ausgewählt.
        /// </summary>
        private void toolStripPositionierung_Click(object sender, EventArgs e)
        {
            // Only switches the visible grid. Nothing in the project changes and no command is
            // recorded.
            this.SwitchCurrentGridPanel(GridStatus.Positionierung);
        }

        /// <summary>
        /// Macht die letze Aktion im Programm rückgängig.
        /// </summary>
        private void undoBtn_Click(object sender, EventArgs e)
        {
            // Same Undo call as the menu item.
            this.commandManager.Undo();
        }

        /// <summary>
        /// Wiederholt die letze rückgängig gemachte Aktion im Programm.
        /// </summary>
        private void redoBtn_Click(object sender, EventArgs e)
        {
            // Same Redo call as the menu item.
            this.commandManager.Redo();
        }

        /// <summary>
        /// Öffnet das Handbuch.
        /// </summary>
        private void handbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same target as the help toolbar button.
            this.OpenHandbuch();
        }

        /// <summary>
        /// Sendet an den Hersteller eine E-Mail.
        /// </summary>
        private void mailToolStripButton_Click(object sender, EventArgs e)
        {
            // Delegates to SendMailToObvozo; no project state is touched here.
            this.SendMailToObvozo();
        }

        /// <summary>
        /// Öffnet das Handbuch.
        /// </summary>
        private void hilfeToolStripButton_Click(object sender, EventArgs e)
        {
            this.OpenHandbuch();
        }

        #endregion
        #region Contect_Menu

        /// <summary>
        /// Fügt eine neue Wand hinzu.
        /// </summary>
        private void neueWandHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu adds walls with the same CmdAddWand command as the menu and
            // toolbar.
            commandManager.ExecuteCommand(new CmdAddWand(this));
        }

        /// <summary>
        /// Fügt das kopierte Objekt ein.
        /// </summary>
        private void einfügenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The paste command runs without the extra UpdateView call that the main-menu and
            // toolbar paste handlers make.
            commandManager.ExecuteCommand(new CmdPasteObject(this));
        }

        /// <summary>
        /// Wandaussparung wird hinzugefügt.
        /// </summary>
        private void wandaussparungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a recess with the same CmdAddAussparung command as the other entries.
            commandManager.ExecuteCommand(new CmdAddAussparung(this));
        }

        /// <summary>
        /// Wandschlitz wird hinzugefügt.
        /// </summary>
        private void wandschlitzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a slot with the same CmdAddSchlitz command as the other entries.
            commandManager.ExecuteCommand(new CmdAddSchlitz(this));
        }

        /// <summary>
        /// Abgehende Wand wird hinzugefügt.
        /// </summary>
        private void abgehendeWandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a branching wall with the same CmdAddAbgehendeWand command as the other
            // entries.
            commandManager.ExecuteCommand(new CmdAddAbgehendeWand(this));
        }

        /// <summary>
        /// Wandschnitt wird hinzugefügt.
        /// </summary>
        private void schnittToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a section with the same CmdAddSchnitt command as the other entries.
            commandManager.ExecuteCommand(new CmdAddSchnitt(this));
        }

        /// <summary>
        /// Löscht das aktuell ausgewählt Element.
        /// </summary>
        private void löschenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The wall context menu deletes with CmdRemoveWand, not with CmdRemoveSelectedObjects.
            commandManager.ExecuteCommand(new CmdRemoveWand(this));
        }

        /// <summary>
        /// Kopiert das aktuell ausgewählt Element.
        /// </summary>
        private void kopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This copies projectStatus.CurrentWand rather than the selected node's Tag, so it
            // copies whichever wall is current.
            this.CopyObject(projectStatus.CurrentWand);
        }

        /// <summary>
        /// Fügt Element ein.
        /// </summary>
        private void einfuegenItemWand_Click(object sender, EventArgs e)
        {
            // Pasting from the wall context menu uses the same one-shot snapshot; afterwards ms is
            // empty until the next copy.
            commandManager.ExecuteCommand(new CmdPasteObject(this));
        }

        /// <summary>
        /// Wandaussparung wird hinzugefügt.
        /// </summary>
        private void hinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a recess with CmdAddAussparung, the same command as the other recess entries.
            commandManager.ExecuteCommand(new CmdAddAussparung(this));
        }

        /// <summary>
        /// Fügt das kopierte Element ein.
        /// </summary>
        private void einfügenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Pastes the stored snapshot through CmdPasteObject, like the other paste entries.
            commandManager.ExecuteCommand(new CmdPasteObject(this));
        }

        /// <summary>
        /// Löscht das aktuell ausgewählte Element.
        /// </summary>
        private void löschenToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Deletes through CmdRemoveSelectedObjects, like the toolbar delete button.
            this.commandManager.ExecuteCommand(new CmdRemoveSelectedObjects(this));
        }

        /// <summary>
        /// Kopiert das aktuell ausgewählte Element.
        /// </summary>
        private void kopierenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // This copies projectStatus.CurrentWandAussparung directly, without a command,
            // replacing any earlier copy in ms.
            this.CopyObject(projectStatus.CurrentWandAussparung);
        }


        #endregion

    }
}
