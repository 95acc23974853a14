/*
 * Handles the main window's events: grid edits and grid buttons, menu and context-menu items,
 * keys, and the form's load and close. Most actions are wrapped in command objects run through
 * cmdManager, so they join its undo/redo history, or they switch the view edit mode with
 * ChangeViewEditMode. The mat context-menu handlers act on the last entry of SelectedMatten.
 * EditGesamteVerlegung and VerlegeMatten move a whole laying back into polygon-mat input: the
 * selection is deleted, the outline is put back, and temporary mats computed from the outline are
 * drawn dashed into tmpMattenDrawElements. Loading runs two license checks that call Close on
 * failure, and closing offers to save, removes a temporary file and persists project data and
 * settings.
 */
using System;
using System.Windows.Forms;
using raltaVia.Dialoge;
using raltaVia.Utilities;
using raltaVia.Commands;
using raltaVia.States.Selection;
using raltaVia.States.Edit;
using raltaVia.States.Tmp;
using norviTec;
using zenlalixToolBox7;
using Microsoft.Win32;
using System.Diagnostics;

namespace raltaVia
{
    public partial class MainFrame : Form
    {
        #region EventHandling Ukorb
        /// <summary>
        /// Buttons 3 and 12 run their command only when the grid reports that row as enabled, that
        /// is when GetEnabled returns nonzero. Button 5 opens the basket selection dialog. Id 4 and
        /// unknown ids do nothing, but the grid is still refreshed afterwards.
        /// </summary>
        private void uKorbGrid_ButtonClickedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEvent e)
        {
            switch (e.id)
            {
                case 3:
                    int erg = ukgc.Grid.GetEnabled(3);
                    if (!erg.Equals(0))
                    {
                        cmdManager.ExecuteCommand(new CmdFlaecheBilden(this));
                    }
                    break;

                case 12:
                    int erg1 = ukgc.Grid.GetEnabled(12);
                    if (!erg1.Equals(0))
                    {
                        cmdManager.ExecuteCommand(new CmdUKorbUebernehmen(this));
                    }

                    break;

                case 5:
                    // The dialog lists distanzKoerbe; only an OK result changes the current
                    // basket, so cancelling leaves type label and weight untouched.
                    UKorbAuswahlDlg auswahlDlg = new UKorbAuswahlDlg(distanzKoerbe);
                    if (auswahlDlg.ShowDialog() == DialogResult.OK)
                    {
                        this.CurrentDistanzKorb = auswahlDlg.SelectedKorb;
                        // The type label is built as product group, the literal " Typ " and the
                        // height, all taken from the newly chosen basket.
                        this.ukgc.Typ = CurrentDistanzKorb.ProduktGruppe + " Typ " + CurrentDistanzKorb.Hoehe;
                        // Weight is count times 2.5 times the basket's weight, e.g. Anzahl 4 and
                        // Gewicht 1.2 give 4 * 2.5 * 1.2 = 12.0.
                        this.ukgc.Gewicht = ukgc.Anzahl * 2.5 * CurrentDistanzKorb.Gewicht;
                    }
                    break;

                case 4:
                    break;
            }
            // Runs after every id, including ignored ones, so the grid always shows the
            // controller's current values.
            ukgc.UpdateGrid();
        }

        #endregion

        #region Position Grid
        private void positionierungsGrid_OnPropertyChangedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            switch (e.id)
            {
                case 1:
                    // The cast needs e.value to hold a boxed int, otherwise it throws. The value
                    // goes both into the grid controller and into Positionierung.StartPosition.
                    pogc.StartPosition = (int)e.value;
                    this.Positionierung.StartPosition = pogc.StartPosition;
                    break;
                case 2:
                    // Unlike the start position, this flag is stored only in the grid controller.
                    pogc.LueckenFuellen = (bool)e.value;
                    break;
            }
        }

        private void positionierungsGrid_ButtonClickedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEvent e)
        {
            switch (e.id)
            {
                case 3:
                    cmdManager.ExecuteCommand(new CmdNeuPositionieren(this));
                    break;
            }
            // The view is refreshed after any button id, not only after the repositioning command.
            this.UpdateMainView();
        }
        #endregion

        #region EventHandling MattenAttribute

        private void mattenAttributeGrid_OnPropertyChangedEx(object sender, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            switch (e.id)
            {
                case 1:
                    // Factors are accepted only when Utils.IsPositiveGanzzahl approves the string;
                    // a rejected entry leaves the old value, yet the command at the end still
                    // runs.
                    if(Utils.IsPositiveGanzzahl( (string) e.value))
                        magc.Bauteilfaktor = (string)e.value;
                    break;
                case 2:
                    if (Utils.IsPositiveGanzzahl((string)e.value))
                        magc.Verlegefaktor = (string)e.value;
                    break;
                case 3:
                    magc.PositionsBezeichnung = (string)e.value;
                    break;
                case 6:
                    magc.ErgaenzungsText = (string)e.value;
                    break;
                case 4:
                    magc.ShowMatteGebogenText = (bool)e.value;
                    break;
                case 5:
                    magc.IsSpezialMatte = (bool)e.value;
                    break;
            }
            // Runs after every property change, including unhandled ids and rejected factor
            // values, so each edit becomes its own undoable step.
            cmdManager.ExecuteCommand(new CmdMattenAttributeBearbeiten(this));
        }

        #endregion

        #region EventHandling Buttons

        private void zurückToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the context-menu Undo and Redo handlers below, these two menu items refresh
            // the main view themselves.
            cmdManager.Undo();
            UpdateMainView();
        }

        private void wiederholenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdManager.Redo();
            UpdateMainView();
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdManager.ExecuteCommand(new CmdPolygonSchliessen(this));
        }

        private void übernehmenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdManager.ExecuteCommand(new CmdVerlegungUebernehmen(this));
        }

        private void abbrechenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling puts the view back into plain mat selection.
            ChangeViewEditMode(new MatteSelectionMode(this));
        }

        //Einzelverlegung
        private void einzelverlegungBeendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BeendeEinzelVerteilung();
        }
        private void rückgängigToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            cmdManager.Undo();
        }

        private void wiederholenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            cmdManager.Redo();
        }

        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdManager.ExecuteCommand(new CmdDeleteSelection(this));
        }

        private void matteSelelktierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new MatteSelectionMode(this));
        }

        private void verlegungSelektierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new VerteilungSelectionMode(this));
        }

        //Umrisseditor
        private void umrissSelektierenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new UmrissSelectionMode(this));
        }
        private void rückgängigToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            cmdManager.Undo();
        }

        private void wiederholenToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            cmdManager.Redo();
        }

        private void schließenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            cmdManager.ExecuteCommand(new CmdFlaecheBilden(this));
        }

        //Distanzkoerbeditor
        private void übernehmenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The chosen mat name from the amgc grid is copied onto CurrentAnschlussElement first,
            // so the command works with the current grid choice.
            this.CurrentAnschlussElement.MattenName = amgc.MattenAuswahl;
            CommandManager.ExecuteCommand(new CmdUKorbUebernehmen(this));
        }
        private void abbrechenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new MatteSelectionMode(this));
        }
        private void rückgängigToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            cmdManager.Undo();
        }

        private void wiederholenToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            cmdManager.Redo();
        }


        //PolyMattenEditor

        private void abbrechenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new MatteSelectionMode(this));
        }

        #endregion

        #region Eventhandling ObvozoLogo
        private void obvozoLogo_MouseClick(object sender, MouseEventArgs e)
        {
            // Process.Start with a web address opens it in the system's default handler; the other
            // logo and help-menu click handlers below do the same.
            Process.Start("http://www.meshworks.example");
        }

        private void obvozoLogo_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            // While the pointer is over the logo, the status label shows the target address; the
            // leave handlers overwrite it with blanks.
            mattenStatusLabel.Text = "http://www.meshworks.example";

        }

        private void obvozoLogo_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            mattenStatusLabel.Text = "    ";

        }

        // Im Hilfemenü
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Process.Start("http://www.meshworks.example");
        }

        private void toolStripMenuItem1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            mattenStatusLabel.Text = "http://www.meshworks.example"; 
        }

        private void toolStripMenuItem1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            mattenStatusLabel.Text = "    ";
        }

        // Im Logotoolstrip
        private void logoPicBox_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            mattenStatusLabel.Text = "http://www.meshworks.example";
        }

        private void logoPicBox_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            mattenStatusLabel.Text = "    ";
        }

        private void logoPicBox_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            Process.Start("http://www.meshworks.example");
        }
        #endregion

        #region EventHandling Formular

        private void MainFrame_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                // Mattenpolygon beenden
                if (viewEditMode is PolygonMattenModus)
                {
                    // Polygon input is abandoned, then the command history goes back to the marker
                    // that ganzeVerlegungBearbeitenToolStripMenuItem_Click sets before
                    // EditGesamteVerlegung enters this mode, which undoes the deletion done there.
                    CancelPolyMattenMode();
                    cmdManager.BackToMarker();
                    ChangeViewEditMode(new MatteSelectionMode(this));
                }

                // Einzelmatte abbrechen
                else if (viewEditMode is EinzelMattenModus)
                {
                    // verlegungBearbeitenToolStripMenuItem_Click deletes the mat before entering
                    // this mode, so this single Undo brings that mat back.
                    cmdManager.Undo();
                    ChangeViewEditMode(new MatteSelectionMode(this));
                }

                // Messen ohne Kommando
                else if (tmpMode is MessenModus)
                {
                    // This branch tests tmpMode, not viewEditMode, so measuring is cancelled only
                    // when neither mat mode above is active.
                    ChangeViewEditMode(new MatteSelectionMode(this));
                }

                // Deselecting and redrawing happen on every Escape, whatever mode was active.
                DeselectAll();
                UpdateMainView();
            }
            // A separate if, so Delete is handled on its own and always deletes the selection
            // through an undoable command.
            if(e.KeyCode == Keys.Delete)
            {
                cmdManager.ExecuteCommand(new CmdDeleteSelection(this));
            }
        }

        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            Logger.Log("Enter FormClosing");
            Logger.Log("Sender ist: " + sender.ToString());
            Logger.Log("Grund: " + e.CloseReason.ToString());
            
            DialogResult res;

            // Soll die Änderungen gespeichert werden
            if (ruwaCompareCopy != null) // Zeichnung ist nicht neu
            {
            // The object is brought up to date before the comparison; a drawing without
            // ruwaCompareCopy skips the save prompt entirely.
            UpdateObvozoObject(ruwaTec); // Update auf die Aktuellste Version
            if (!ruwaTec.IstGleich(ruwaCompareCopy))
            {
                res = MessageBox.Show("Die Zeichnung wurde geändert. Möchten Sie die Änderungen speichern?",
                                                    Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (res)
                {
                    case DialogResult.No:
                        // Do Nothing
                        break;
                    case DialogResult.Yes:


                        // The flag is cleared before saving and read back afterwards, so closing
                        // is cancelled exactly when the save path set it to true.
                        isApplicationExitCanceled = false;
                        if (filePath != null)
                        {
                            // A drawing that already has a file path is saved in place; otherwise
                            // the save-as path is taken.
                            SaveRuwaFile();
                        }
                        else
                        {
                            SaveRuwaFileAs();
                        }
                        e.Cancel = this.isApplicationExitCanceled;
                        break;
                    case DialogResult.Cancel:
                        // Even with e.Cancel set, the cleanup and the saving of project data and
                        // settings below still run.
                        e.Cancel = true;
                        break;
                    default:
                        break;
                }
            }
            }


            // Temporaire Datei Aufräumen
            if (tmpFilePath != null)
            {
                // The temporary file is removed only when a temporary path was recorded.
                DeleteTmpRuwaFileFromDisk();
            }

            //Projektdaten
            SaveProjectDataAsXml(project);

            // Einstellungen Speichern
            Properties.Settings settings = new raltaVia.Properties.Settings();
            // The settings store the last mat type index plus the indices looked up from the
            // current basket type and the chosen connection mat.
            settings.MattenTypIndex = lastMattenTypIndex;
            settings.LastDistanzkorbIndex = GetDistanzkorbIndex(ukgc.Typ);
            settings.LastAnschlussKorbIndex = GetFormmattenIndex(amgc.MattenAuswahl);
            settings.Save();

            Logger.Log("Exit FormClosing");
        }

        private void MainFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            Logger.Log("FormClosed ...");
        }

        private void MainFrame_Shown(object sender, EventArgs e)
        {
            Logger.Log("FormShown ...");
        }

        private void MainFrame_Load(object sender, EventArgs e)
        {
            Logger.Log("Enter Form Load");
            SetProcessID(14);
            // s is the user path with a trailing backslash; the second check uses it to locate the
            // license file.
            String s = getUserPath() + "\\";
            Random rand = new Random();
            // Random.Next excludes its upper bound, so g_nWaitLoops falls in 3..6 and
            // g_nWaitLoops2 in 10..39.
            g_nWaitLoops = rand.Next(3, 7);
            g_nWaitLoops2 = rand.Next(10, 40);
            try //DongleCHECK
            {
                // If the system clock is earlier than a fixed cutoff, a message is shown and the
                // form is closed.
                if (DateTime.Now < new DateTime(2007, 1, 1))
                {
                    MessageBox.Show("Das Systemdatum das Computers liegt in der Vergangenheit. Das Programm wird beendet.");
                    this.Close();
                }

                LicProtectorEasyGo.LicProtectorEasyGo264 cAPI = null;
                // Reads the default value of a COM class's InprocServer32 key, the registered
                // server path. A missing key gives null from OpenSubKey, the following call then
                // throws, and the catch closes the form.
                RegistryKey pk = Registry.LocalMachine;
                pk = pk.OpenSubKey("SOFTWARE\\Classes\\CLSID\\{189168F7-49DB-40C0-80C5-D395F5C62AF7}\\InprocServer32");
                string sValue = pk.GetValue("").ToString();
                cAPI = new LicProtectorEasyGo.LicProtectorEasyGo264Class();
                // A CRC32 of that path from the licensing API is compared with a fixed value; a
                // mismatch only sets the two g_BustIt flags and does not close.
                String s2 = cAPI.GetCRC32(sValue);
                if (s2 != "1180C82B")
                {
                    g_BustIt = true;
                    g_BustIt2 = true;
                }
            }
            catch (Exception)
            {
                this.Close();
            }

            try //DongleCHECK
            {
                LicProtectorEasyGo.LicProtectorEasyGo264 cAPI = null;
                int nRet = 0;
                string strRefCount = "";
                // The key string t is assembled in several steps from fixed parts, m_strK1, 254 +
                // m_nK2 and the result of getV3; the order of the appends fixes the final string.
                string t = "<LICENSE_KEY_PART_1>" + m_strK1;
                t += "<LICENSE_KEY_PART_2>";
                t += (254 + m_nK2).ToString();
                t += "<LICENSE_KEY_PART_3>";
                cAPI = new LicProtectorEasyGo.LicProtectorEasyGo264Class();
                cAPI.SecurityLevel = 1;
                cAPI.SetLanguage(10000);
                cAPI.SetRegisterHelp("", "", "", "", "", "", "");
                t += (getV3(168792064L)).ToString();
                cAPI.SetRegisterSettings("Logo OBVOZO-Tec.jpg", true, true, "Musterfirma GmbH", "ruwatec®", false, true,
                        "info@meshworks.example", "", true, "+00 000 000 00 00", false, "", "", 0, "www.meshworks.example", "", "<REGISTRATION_KEY>", "");
                t += "<LICENSE_KEY_PART_4>";
                // The license file is expected in the user path; any nonzero return from
                // preparing, checking or validating closes the form.
                nRet = (int)cAPI.PrepareAndCheck(s + "OBVOZO-TecLicence.lic", t, "BBX001", "", true, false, ref strRefCount);
                if (nRet != 0) { this.Close(); }
                string strRes = "";
                nRet = (int)cAPI.ValidateEx("BBX001", "", false, ref strRes);
                if (nRet != 0) { this.Close(); }
                // The tick count at the moment validation succeeded is kept in g_nTickCount.
                g_nTickCount = System.Environment.TickCount;
                try
                {
                    // The validation result string is parsed as an int; if parsing fails, the
                    // fixed fallback below is used.
                    g_nTagValue = Convert.ToInt32(strRes);
                }
                catch (Exception)
                {
                    g_nTagValue = 5000; // 5 sek
                }
            }
            catch (Exception)
            {
                this.Close();
            }
            // The window handle is handed to the main view only after both checks have run.
            mainView.SetWindowProcHandle(this.Handle);
            Logger.Log("Exit Form Load");
        }
        #endregion

        #region EventHandling Taskbar Notifier

        private void taskbarNotifier_CloseButtonClicked()
        {
            this.mattenHinweis.Hide();
        }
        #endregion

        #region EventHandling Hilfemenü

        /// <summary>
        /// Toggles the stored HideSplashScreen flag; the menu check mark always shows the opposite,
        /// meaning the splash screen will be shown.
        /// </summary>
        private void splashScreenAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings settings = new Properties.Settings();
            if (settings.HideSplashScreen)
            {
                settings.HideSplashScreen = false;
                splashScreenAnzeigenToolStripMenuItem.Checked = true;
            }
            else
            {
                settings.HideSplashScreen = true;
                splashScreenAnzeigenToolStripMenuItem.Checked = false;
            }
            settings.Save();
        }
        #endregion

        #region Eventhandling Zeichnungsbereich Kontextmenüs
        // Selelktierte Matte Löschen
        private void selektionLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdManager.ExecuteCommand(new CmdDeleteSelection(this));
        }

        // Reihe wählen
        private void reiheWählenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last selected mat is the target; with an empty SelectedMatten this index throws.
            clsMatte selMatte = SelectedMatten[SelectedMatten.Count - 1];
            ClearSelectedMattenList();
            SelectRow(selMatte);
            // No break, so if several layings contain the mat, the last one in the list becomes
            // CurrentVerteilung.
            foreach (clsVerteilung aktVerl in CurrentVerteilungsListe)
                if (aktVerl.MattenListe.Contains(selMatte))
                    CurrentVerteilung = aktVerl;

            // Neuer View EditMode
            ChangeViewEditMode(new ReiheSelectionMode(this));

            // UpdateGrid
            sgc.SelectMatte = false;
            // Only the row flag is set, so the selection grid shows row properties alone.
            sgc.SelectReihe = true;
            sgc.SelectPosition = false;
            sgc.SelectVerteilung = false;
            sgc.SelectAnschluss = false;
            sgc.SelectDKorb = false;
            sgc.UpdateGrid();
        }

        // gesamte Verlegung wählen
        private void gesamteVerleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsMatte selMatte = SelectedMatten[SelectedMatten.Count - 1];
            // Starts as an empty laying; if no laying contains the selected mat, this empty object
            // is selected and made current.
            clsVerteilung selVerteilung = new clsVerteilung();
            ClearSelectedMattenList();
            foreach (clsVerteilung aktVerl in CurrentVerteilungsListe)
            {
                foreach (clsMatte matte in aktVerl.MattenListe)
                {
                    if (aktVerl.MattenListe.Contains(selMatte))
                    {
                        selVerteilung = aktVerl;
                    }
                }
            }
            // The laying is selected and stored as CurrentVerteilung before the mode switch.
            SelectVerteilung(selVerteilung);
            CurrentVerteilung = selVerteilung;
            // Neuer View EditMode
            ChangeViewEditMode(new VerteilungSelectionMode(this));

            // UpdateGrid
            SelectionGridController.SelectVerteilung = true;
            SelectionGridController.SelectMatte = false;
            SelectionGridController.SelectReihe = false;
            SelectionGridController.SelectPosition = false;
            SelectionGridController.SelectAnschluss = false;
            SelectionGridController.SelectDKorb = false;
            SelectionGridController.UpdateGrid();

            // vorsorglich neuer EditMode für das PolyMattenGrid
            SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);
            UpdateMainView();
            mainView.Focus();
        }

        // Matte bearbeiten
        private void bearbeitenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            cmdManager.ExecuteCommand(new CmdMatteBearbeiten(this));
        }

        #endregion

        #region EventHandling Kontexmenu Kontextmenü Verlegung bearbeiten
        private void verlegungBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsMatte selMatte = SelectedMatten[SelectedMatten.Count - 1];
            CurrentMattenElement = selMatte.MattenElement;  // das ist für neu versetzen wichtig
            // The grid is filled before the mat is deleted, while its data and its laying are
            // still available.
            UebertrageMattenwerteInEinzelMattenGrid(selMatte);
            // Deleting the mat lets it be placed again in single-mat mode; Escape there undoes
            // this deletion.
            cmdManager.ExecuteCommand(new CmdDeleteSelection(this));
            ChangeViewEditMode(new EinzelMattenModus(this));
            // The mouse elements are built from CurrentMattenElement with the grid's offsets and
            // angle.
            MainView.SetMausElemente(ErstelleMouseMattenElemente(CurrentMattenElement, EinzelMattenGridController.DeltaX, EinzelMattenGridController.DeltaY, MattenEFP, EinzelMattenGridController.Winkel));
        }

        private void UebertrageMattenwerteInEinzelMattenGrid(clsMatte selMatte)
        {
            // Index 0 stands for a list mat and 1 for any other, the same convention VerlegeMatten
            // reads from pmgc. CurrentMattenElement is tested, which the caller has just set to
            // the selected mat's element.
            if (CurrentMattenElement.Listenmatte)
            { emgc.SelectedTypIndex = 0; }
            else
            { emgc.SelectedTypIndex = 1; }
            emgc.Bezeichnung = selMatte.MattenElement.MattenName;
            emgc.Breite = selMatte.MattenElement.Breite;
            emgc.Laenge = selMatte.MattenElement.Laenge;
            // Overlaps and angle come from the laying that contains the mat, not from the mat
            // itself.
            emgc.LUeb = GetVerteilung(selMatte).LUeb;
            emgc.QUeb = GetVerteilung(selMatte).QUeb;
            emgc.DiagonaleUmkehren = selMatte.DiagonaleUmkehren;
            emgc.Winkel = GetVerteilung(selMatte).Winkel;
            emgc.Bauteilfaktor = selMatte.Bauteilfaktor;
            emgc.Verlegefaktor = selMatte.Verlegefaktor;
            emgc.Positionsbezeichnung = selMatte.PositionsBezeichnung;
            emgc.UpdateGrid();
        }

        private void detaildarstellungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsMatte selMatte = SelectedMatten[SelectedMatten.Count - 1];
            // Toggles detail display: it is switched on only when the element has at least one
            // sub-element, otherwise nothing happens; switching off redraws the plain mat.
            if (!selMatte.IsInDetailDarstellung)
            {
                if (selMatte.MattenElement.GetAnzahlElemente() > 0)
                {
                    selMatte.ZeichnungsElemente = selMatte.ZeichneDetailDarstellung();
                    UpdateMainView();
                }
            }
            else
            {
                selMatte.ReDrawMattenElemente();
                UpdateMainView();
            }
        }

        private void reiheBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdManager.ExecuteCommand(new CmdEditRow(this));
        }

        #endregion

        #region Kontextmenu gesamte Verlegung Bearbeiten
        private void ganzeVerlegungBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The marker is set before EditGesamteVerlegung so that Escape in polygon mode can
            // roll everything back with BackToMarker.
            cmdManager.SetMarker();
            EditGesamteVerlegung();
        }

        #endregion

        #region Kontesxtmenu Einzelmatte Bearbeiten
        private void mattenattributeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeViewEditMode(new MattenAttributeMode(this));
            // Switching to attribute mode also reopens the collapsed left panel of the vertical
            // split.
            verticalSplit.Panel1Collapsed = false; // Mattenattribute wieder öffnen
        }

        private void mattenBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MatteBearbeiten();
        }
        #endregion

        #region Hilfsmethoden
        public void EditGesamteVerlegung()  
        {
            // More than one mat leads to polygon re-laying; one or zero mats delete the selection
            // and switch to single-mat input.
            if (CurrentVerteilung.GetAnzahlMatten() > 1)
            {
                MattenGruppe mg = MattenGruppe.None;
                // mg stays None for any other group, and None then takes the storage mat branch
                // below.
                if (currentVerteilung.MattenGruppe == MattenGruppe.Lagermatten)
                {
                    mg = MattenGruppe.Lagermatten;
                }
                if (currentVerteilung.MattenGruppe == MattenGruppe.Listenmatten)
                {
                    mg = MattenGruppe.Listenmatten;
                }

                // The outline is found by name; if no name matches, CurrentUmriss keeps whatever
                // it held before.
                foreach (clsUmriss um in CurrentUmrissListe)
                {
                    if (um.Name == CurrentVerteilung.UmrissName)
                    {
                        CurrentUmriss = um;
                        break;
                    }
                }
                // A clone is taken before the deletion and added back to CurrentUmrissListe after
                // the mode switch, so the outline stays available for the new laying.
                clsUmriss oldUmriss = (clsUmriss)CurrentUmriss.Clone();
                if (mg == MattenGruppe.Listenmatten)
                {
                    if (listenMatten.Count > 0)
                    {
                        // The element is looked up by the first mat's Bezeichnung; the count check
                        // above guarantees that a first mat exists.
                        currentMattenElement = GetDateiMattenElement(CurrentVerteilung.MattenListe[0].Bezeichnung, listenMatten.ToArray());
                    }
                    else
                    {
                        // With no list mats loaded, the current element gets fixed defaults:
                        // overlaps 0.250 and 0.200, length 9.000, width 2.500.
                        currentMattenElement.UeLaengs = 0.250;
                        currentMattenElement.UeQuer = 0.200;
                        currentMattenElement.Laenge = 9.000;
                        currentMattenElement.Breite = 2.500;
                        CurrentMattenElement.Lagermatte = false;
                        CurrentMattenElement.Listenmatte = true;
                    }
                }
                else
                {
                    currentMattenElement = GetDateiMattenElement(CurrentVerteilung.MattenListe[0].Bezeichnung, lagerMatten.ToArray());
                }
                cmdManager.ExecuteCommand(new CmdDeleteSelection(this));
                ChangeViewEditMode(new PolygonMattenModus(this));
                CurrentUmrissListe.Add(oldUmriss);
                ActivateGridPanel(ActiveGridPanel.POLY_MATTE);
                if (mg == MattenGruppe.Listenmatten)
                {
                    SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);
                    // Index 0 makes VerlegeMatten create list mats, index 1 storage mats; the name
                    // list offered in the grid changes to match.
                    pmgc.SelectedMattenTypIndex = 0;
                    pmgc.LagerMattenAuswahl = GetSpezialMattenNames();
                }
                else
                {
                    SetPolyMattenGridStatus(PolyMattenModus.MATTEN_EINGABE_LAGERMATTE);
                    pmgc.SelectedMattenTypIndex = 1;
                    pmgc.LagerMattenAuswahl = GetLagerMattenNames();
                }

                pmgc.UpdateGrid();
                // Hilfsbaugruppe hzur Verlegung erzeugen
                CurrentMattenElement = new clsMattenElement();
                CurrentMattenElement.Breite = pmgc.Breite;
                CurrentMattenElement.Laenge = pmgc.Laenge;
                CurrentMattenElement.UeLaengs = pmgc.LUeb;
                CurrentMattenElement.UeQuer = pmgc.QUeb;
                CurrentMattenElement.MattenName = pmgc.Bezeichnung;
                // The width is passed both as starting width and as regular width.
                VerlegeMatten(currentMattenElement.Breite, currentMattenElement.Breite,
                              currentMattenElement.Laenge, pmgc.VerlegeWinkel,
                              pmgc.LUeb, pmgc.QUeb, pmgc.Verteilung);
            }
            else
            { 
                cmdManager.ExecuteCommand(new CmdDeleteSelection(this));
                ChangeViewEditMode(new EinzelMattenModus(this));
                ActivateGridPanel(ActiveGridPanel.EINZEL_MATTE);
            }

            mainView.Focus();
            this.UpdateMainView();
        }

        public void VerlegeMatten(double anfangsBreite, double breite, double laenge, double winkel, double uebL, double uebQ, int verl)
        {
            // Computes a temporary laying: previous preview elements are cleared and a new
            // currentVerteilung collects the mats computed from CurrentUmriss.
            tmpMattenDrawElements.ClearElemente();

            currentVerteilung = new clsVerteilung();
            currentVerteilung.Winkel = winkel;
            currentVerteilung.LUeb = uebL;
            currentVerteilung.QUeb = uebQ;

            clsMattenVerteilung VerlegeObjekt = new clsMattenVerteilungClass();
            VerlegeObjekt.Clear();
            int anzElem = CurrentUmriss.UmrissElement.GetAnzahlElemente();
            for (int i = 0; i < anzElem; i++)
            {
                UmrissObvozo aktElement = currentUmriss.UmrissElement.GetUmrissElement(i);
                // Each outline element gives one corner point with its x, y and a values.
                VerlegeObjekt.AddEckPunkt(aktElement.x, aktElement.y, aktElement.a);
            }

            // Returns the number of mats; each one is then fetched by index with HoleMattenPunkt.
            int nAnzahlMatten = VerlegeObjekt.MattenEinteilung(winkel, laenge, breite, anfangsBreite, uebL, uebQ, verl, 0);
            mattenPositionsZaehler = 0;
            for (int j = 0; j < nAnzahlMatten; j++)
            {
                double xKoord, yKoord;
                int l, m;
                xKoord = yKoord = 0.0;
                l = m = 0;
                // laenge and breite are passed by ref, so each call replaces them with that mat's
                // own size; m becomes the row number, while l is not used.
                VerlegeObjekt.HoleMattenPunkt(j, ref xKoord, ref yKoord, ref laenge, ref breite, ref l, ref m);

                clsMatte tmpMatte;
                // Index 0 of the polygon grid means list mat, any other value means storage mat.
                if (pmgc.SelectedMattenTypIndex.Equals(0))
                {
                    tmpMatte = new clsMatte(xKoord, yKoord, laenge, breite, winkel, pmgc.DiagonaleUmkehren, 0, CurrentMattenElement, clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT);
                }
                else
                {
                    tmpMatte = new clsMatte(xKoord, yKoord, laenge, breite, winkel, pmgc.DiagonaleUmkehren, 0, CurrentMattenElement, clsMatte.MattenTyp.LAGERMATTE);
                }


                if (pmgc.GrundBewehrung)
                {
                    GrundBewehrungsGenerator gen = new GrundBewehrungsGenerator(MaschinenDaten);
                    // Base reinforcement is generated per mat only when the grid requests it.
                    gen.GeneriereGrundbewehrung(tmpMatte, pmgc.AbstandQuer, pmgc.DurchmesserQuer, pmgc.AbstandLaengs, pmgc.DurchmesserLaengs, pmgc.Stahlguete);
                }

                try
                {
                    // A failure in temporary positioning is shown in a message box and the mat is
                    // still added.
                    positionierung.SetTempPosition(tmpMatte);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // Sizes are shown only on mats whose position is higher than the highest existing
                // mat position.
                if (tmpMatte.Position > GetHighestMattenPos())
                {
                    tmpMatte.ShowMattenSize = true;
                }

                tmpMatte.Reihe = m;
                tmpMatte.Bauteilfaktor = pmgc.Bauteilfaktor;
                tmpMatte.Verlegefaktor = pmgc.Verlegefaktor;


                // Überprüfe auf Minimale Mattengöße
                if (tmpMatte.Breite < MaschinenDaten.MinBreite * 0.001 ||
                    tmpMatte.Laenge < MaschinenDaten.MinLaenge * 0.001)
                {
                    tmpMatte.Zustand = MattenZustand.FatalerFehler;
                }
                else
                {
                    tmpMatte.Zustand = MattenZustand.Ok;
                }

                // The element list is built at the mat's own position with 0 passed as the angle
                // argument.
                tmpMatte.ZeichnungsElemente = tmpMatte.ErstelleMattenElemente(tmpMatte.X, tmpMatte.Y, 0, uebL, uebQ,
                                                                               pmgc.DiagonaleUmkehren, tmpMatte.ShowMattenSize);

                if (tmpMatte.Breite < MaschinenDaten.MinBreite * 0.001 ||
                    tmpMatte.Laenge < MaschinenDaten.MinLaenge * 0.001)
                {
                    // Too-small mats have their elements marked as well as dashed, so they stand
                    // out in the preview.
                    foreach (norreRio.clsElement ele in tmpMatte.ZeichnungsElemente.EleModell)
                    {
                        ele.Markiert = true; ele.LinienTyp = Configuration.LineTypeGestrichelt;
                        tmpMattenDrawElements.AddElement(ele);
                    }
                }
                else
                {
                    foreach (norreRio.clsElement ele in tmpMatte.ZeichnungsElemente.EleModell)
                    {
                        ele.LinienTyp = Configuration.LineTypeGestrichelt;
                        tmpMattenDrawElements.AddElement(ele);
                    }
                }
                currentVerteilung.AddMatte(tmpMatte);
            }
            // After all mats are added, the hint window checks the dimensions of the whole laying.
            mattenHinweis.CheckAbmessungen(currentVerteilung);
        }

        /// <summary>
        /// Fills the mat's element with evenly spaced bars in both directions, centred so the
        /// leftover space is split equally between both ends.
        /// </summary>
        private void GeneriereGrundbewehrung(clsMatte matte)
        {
            clsMattenElement tmpElement = matte.MattenElement;
            matte.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;

            // Querbewehrung
            int anzMaxGrundbew;
            int tmpAbstand;
            // Lengths are converted to whole millimetres minus the minimum overhang at both ends.
            // Example: length 5.0 and MinUeberstandQd 25 give 4950; with AbstandQuer 200 that is
            // 24 spacings and 150 left over.
            int gesamtAbstand = (int)(tmpElement.Laenge * 1000) - (MaschinenDaten.MinUeberstandQd * 2);
            anzMaxGrundbew = gesamtAbstand / (int)pmgc.AbstandQuer;
            tmpAbstand = gesamtAbstand % (int)pmgc.AbstandQuer;

            // The first bar sits at overhang plus half the remainder: 25 + 75 = 100, so 25 bars
            // from 0.1 to 4.9; a spacing of zero would throw on the division above.
            int verschieb = (int)(MaschinenDaten.MinUeberstandQd + tmpAbstand * 0.5);
            // The loop runs to anzMaxGrundbew inclusive, so there is always one more bar than
            // spacings.
            for (int i = 0; i <= anzMaxGrundbew; i++)
            {
                MatteObvozo stab = new MatteObvozo();
                stab.Anfang = 0.0;
                stab.Laenge = tmpElement.Breite;
                // Division by 1000.0 turns the millimetre distance back into the element's unit.
                stab.Distanz = Convert.ToDouble((verschieb + i * pmgc.AbstandQuer) / 1000.0);
                stab.Durchmesser = Convert.ToString(pmgc.DurchmesserQuer);
                stab.Querstab = true;
                tmpElement.AddMattenElement(stab);
            }

            // Längsbewehrung
            gesamtAbstand = (int)(tmpElement.Breite * 1000) - (MaschinenDaten.MinUeberstandLd * 2);
            anzMaxGrundbew = gesamtAbstand / (int)pmgc.AbstandLaengs;
            tmpAbstand = gesamtAbstand % (int)pmgc.AbstandLaengs;

            // The longitudinal bars use the same centring, based on the width and MinUeberstandLd.
            verschieb = (int)(MaschinenDaten.MinUeberstandLd + tmpAbstand * 0.5);
            for (int i = 0; i <= anzMaxGrundbew; i++)
            {
                MatteObvozo stab = new MatteObvozo();
                stab.Anfang = 0.0;
                stab.Laenge = tmpElement.Laenge;
                stab.Distanz = Convert.ToDouble((verschieb + i * pmgc.AbstandLaengs) / 1000.0);
                stab.Durchmesser = Convert.ToString(pmgc.DurchmesserLaengs);
                stab.Querstab = false;
                tmpElement.AddMattenElement(stab);
            }
            // The steel grade from the grid is stored on the element after both bar sets have been
            // added.
            tmpElement.StahlGuete = pmgc.Stahlguete;
        }
        #endregion
    }
}
