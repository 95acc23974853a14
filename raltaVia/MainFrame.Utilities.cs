/*
 * Holds helper routines for the main window: a full reset of the drawing model, views, undo
 * history and UI state back to an empty project; a measuring calculation between two points;
 * sending the order list by mail on a background thread; name lookups in two element lists;
 * copying print options to and from the stored application settings; placing the logo; and
 * checking the active view for faulty mats. The methods share the form's list fields and tool
 * buttons. ResetApp rebuilds state in a fixed order so that later steps see the fresh objects from
 * earlier ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using norviTec;
using selveTra;
using calveLio;

using raltaVia.States.Edit;
using raltaVia.States.Views;
using raltaVia.Utilities;

namespace raltaVia
{
    public partial class MainFrame : Form
    {
        /// <summary>
        /// Container for designer-created components; it is released in Dispose only when disposing
        /// is true and it is not null.
        /// </summary>
        private IContainer components = null;

        #region private

        /// <summary>
        /// Returns the form to an empty project: new model objects, cleared per-view lists, no undo
        /// history, default view state and no file path.
        /// </summary>
        private void ResetApp()
        {
            this.ruwaTec = new clsObvozoTec();
            // The comparison copy is replaced together with the model, so both start out empty.
            this.ruwaCompareCopy = new clsObvozoTec();

            // Each drawing category keeps four lists, one for each of upper/lower and X/Y, and all
            // of them are cleared.
            this.geometrieListe.Clear();

            this.umrissListeObenX.Clear();
            this.umrissListeObenY.Clear();
            this.umrissListeUntenX.Clear();
            this.umrissListeUntenY.Clear();

            this.verteilungsListeObenX.Clear();
            this.verteilungsListeObenY.Clear();
            this.verteilungsListeUntenX.Clear();
            this.verteilungsListeUntenY.Clear();

            this.anschlussListeObenX.Clear();
            this.anschlussListeObenY.Clear();
            this.anschlussListeUntenX.Clear();
            this.anschlussListeUntenY.Clear();

            this.femLinienListeObenX.Clear();
            this.femLinienListeObenY.Clear();
            this.femLinienListeUntenX.Clear();
            this.femLinienListeUntenY.Clear();

            this.femHlElListeObenX.Clear();
            this.femHlElListeObenY.Clear();
            this.femHlElListeUntenX.Clear();
            this.femHlElListeUntenY.Clear();

            this.femTextObenX.ClearElemente();
            this.femTextObenY.ClearElemente();
            this.femTextUntenX.ClearElemente();
            this.femTextUntenY.ClearElemente();

            this.hlWerteObenX.Clear();
            this.hlWerteObenY.Clear();
            this.hlWerteUntenX.Clear();
            this.hlWerteUntenY.Clear();

            this.uKorbListeObenX.Clear();
            this.uKorbListeObenY.Clear();
            this.uKorbListeUntenX.Clear();
            this.uKorbListeUntenY.Clear();

            ClearSelectedMattenList();

            this.currentUmriss = new clsUmriss();
            this.currentVerteilung = new clsVerteilung();
            this.currentAnschlussVerteilung = new clsAnschlussVerteilung();
            this.currentDistanzKorbVerteilung = null;
            this.currentRandMarkierung = new clsRandMarkierung();

            this.tmpUmrissDrawElements.ClearElemente();
            this.tmpMattenDrawElements.ClearElemente();
            this.tmpAnschlussDrawElements.ClearElemente();

            this.femNodeDrawElements.ClearElemente();

            this.hilfsElemente.ClearElemente();
            this.allDrawElements.ClearElemente();

            this.allDrawElements.StartElement = 0;
            // The draw range is set after clearing, from whatever count the element model has at
            // that point.
            this.allDrawElements.EndeElement = allDrawElements.EleModell.Count - 1;

            this.importFemElemente = new clsFemElement[4];

            this.femToolBtn.Enabled = false;

            openTWRFileDialog.FilterIndex = 1;
            einzelMattenViewPos = 0;
            mattenPositionsZaehler = 0;
            femGridAnzHL = 0;
            // Undo history is emptied, so both undo and redo buttons are disabled to match.
            cmdManager.Clear();

            undoToolBtn.Enabled = false;
            redoToolBtn.Enabled = false;
            
            this.positionierung.Reset();
            
            // Edit mode and view state are replaced before the measuring check below, because Init
            // is called on the new edit mode.
            viewEditMode = new NormalEditModus(this);
            viewState = new ViewUntenXState(this);

            // An active measuring tool is ended here: its temporary mode is cleared, the button is
            // unchecked and its temporary drawing is removed.
            if (tmpMode != null && messenToolBtn.Checked)
            {
                this.ChangeTmpState(null);
                viewEditMode.Init(this);

                messenToolBtn.Checked = false;
                tmpDrawElements.ClearElemente();
                UpdateMainView();

            }

            this.lgc.FemChecked(false);

            titleZusatzText = "";
            // The title falls back to the base text because the extra text was just emptied.
            this.Text = titleText;

            UpdateMainView();

            verticalSplit.Panel1Collapsed = true;
            // With no file path, a later save has no previous file to write to.
            filePath = null;

        }

        /// <summary>
        /// Returns delta X, delta Y, straight-line length and slope in degrees. For example, (0,0)
        /// and (3,4) give 3, 4, 5 and Asin(0.8) ≈ 53.13°. Both deltas are absolute values, so the
        /// slope is always between 0 and 90 degrees. For identical points the length is 0, and the
        /// slope comes out as NaN from 0/0.
        /// </summary>
        public double[] GetMessWerte(DPoint p1, DPoint p2)
        {
            double[] retWerte = new double[4];

            retWerte[0] = Math.Abs(p2.x0 - p1.x0);                                      // Delta X
            retWerte[1] = Math.Abs(p2.y0 - p1.y0);                                      // Delta Y

            retWerte[2] = Math.Sqrt((retWerte[0]*retWerte[0]) + (retWerte[1]*retWerte[1]));
                                                                                        // Länge der Geraden

            retWerte[3] = Math.Asin(retWerte[1] / retWerte[2]) * 180 / Math.PI;         // Steigung [°]

            return retWerte;
        }

        private void SendMailToObvozo()
        {
            // The temporary file is written first because its path is attached to the mail below.
            SaveTmpRuwaFileToDisk();

            string recipient = "bestellung@lieferant.example";
            // Project data fills the object, subject and contractor lines of the mail body.
            clsProjekt pData = new clsProjekt();
            ruwaTec.GetProjekt(pData);

            string mailSubject = "ruwatec-Bestellliste";

            string mailBody = "Sehr geehrtes OBVOZO-Team, " +
                                "\n\nSie erhalten im Anhang die ruwatec-Bestellliste." +
                                "\n\n" +
                                "\n\nObjektname:\t\t" +
                                pData.ProjektObjekt1 +
                                "\n\t\t\t" +
                                pData.ProjektObjekt2 +
                                "\n\nBauteil:\t\t" +
                                pData.ProjektBauteil +
                                "\n\nUnternehmer:\t" +
                                pData.ProjektUnternehmer1 +
                                "\n\t\t\t" +
                                pData.ProjektUnternehmer2 +
                                "\n\t\t\t" +
                                pData.ProjektUnternehmer3 +
                                "\n\nLiefertermin:\t" +
                                pData.ProjektLiefertermin +
                                "\n\nListe Nr.:\t\t" +
                                pData.ProjektListeNr +
                                "\n\nWeiteres:" +
                                "\n\n\nMit freundlichen Grüssen," +
                                "\n";


            mailer = new MailSender(mailSubject, mailBody, 9, this.Handle);
            try
            {

                mailer.AddAttachment(tmpFilePath);
                mailer.AddRecipient(recipient, HowTo.MAPI_TO);

                // Mail is sent on its own thread so the form is not blocked. It runs as a
                // background thread so it does not keep the process alive, and STA apartment state
                // is set because the mail call runs on that thread.
                Thread thread = new Thread(mailer.SendMailAsync);

                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();

            }
            catch (Exception ex)
            {
                // Only errors from setup and thread start are caught here; exceptions raised
                // inside SendMailAsync occur on the other thread.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the position of the last basket whose name equals the given text, found through
        /// IndexOf. If no name matches the result is 0, which cannot be told apart from a match at
        /// the first position.
        /// </summary>
        private int GetDistanzkorbIndex(string bezeichnung)
        {
            int index = 0;

            foreach (clsDistanzKorb dk in distanzKoerbe)
            {
                if (dk.Bezeichnung.Equals(bezeichnung))
                {
                    index = distanzKoerbe.IndexOf(dk);
                }
            }

            return index;
        }

        /// <summary>
        /// Works the same way as GetDistanzkorbIndex but compares mat names in the form mat list:
        /// the last match wins, and the result is 0 when nothing is found.
        /// </summary>
        private int GetFormmattenIndex(string bezeichnung)
        {
            int index = 0;

            foreach (norviTec.clsMattenElement mep in formMatten)
            {
                if (mep.MattenName.Equals(bezeichnung))
                {
                    index = formMatten.IndexOf(mep);
                }
            }

            return index;
        }

        /// <summary>
        /// Copies each stored print option into a new PrintSettings object. SavePrintSettings
        /// writes the same fields back, so a new option must be added to both methods.
        /// </summary>
        private static PrintSettings LesePrintSettings() 
        {
            PrintSettings pSettings = new PrintSettings();
            
            pSettings.DruckerName  = Properties.Settings.Default.DruckerName;
            pSettings.MattenSkizze = Properties.Settings.Default.MattenSkizze;
            pSettings.LineareBemassung = Properties.Settings.Default.LineareBemassung;
            pSettings.LageBemassung    = Properties.Settings.Default.LageBemassung;
            pSettings.MattenTabelle    = Properties.Settings.Default.MattenTabelle;
            pSettings.GesamtGewicht    = Properties.Settings.Default.GesamtGewicht;
            pSettings.AnschlussSysteme = Properties.Settings.Default.AnschlussSysteme;
            pSettings.UnternehmerListe = Properties.Settings.Default.UnternehmerListe;
            pSettings.DateinameAusgeben = Properties.Settings.Default.DateinameAusgeben;
            pSettings.MitDurchmesser = Properties.Settings.Default.MitDurchmesser;
            pSettings.StatusAusgeben = Properties.Settings.Default.StatusAusgeben;
            return pSettings;
        }

        private static void SavePrintSettings(PrintSettings pSettings)
        {
            Properties.Settings.Default.DruckerName = pSettings.DruckerName;
            Properties.Settings.Default.MattenSkizze = pSettings.MattenSkizze;
            Properties.Settings.Default.LineareBemassung = pSettings.LineareBemassung;
            Properties.Settings.Default.LageBemassung = pSettings.LageBemassung;
            Properties.Settings.Default.MattenTabelle = pSettings.MattenTabelle;
            Properties.Settings.Default.GesamtGewicht = pSettings.GesamtGewicht;
            Properties.Settings.Default.AnschlussSysteme = pSettings.AnschlussSysteme;
            Properties.Settings.Default.UnternehmerListe = pSettings.UnternehmerListe;
            Properties.Settings.Default.DateinameAusgeben = pSettings.DateinameAusgeben;
            Properties.Settings.Default.MitDurchmesser = pSettings.MitDurchmesser;
            Properties.Settings.Default.StatusAusgeben = pSettings.StatusAusgeben;
            // Save persists the changed values; without it they would last only for the current
            // session.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Places the logo at the right edge of the client area and just below the top of the main
        /// view, inset by 8 pixels. With a client width of 800 and a logo width of 100, x becomes
        /// 692.
        /// </summary>
        private void SetLogoPicBoxLocation()
        {
            const int offset = 8;
            int width  = logoPicBox.Width;

            logoPicBox.Location = new Point(this.ClientRectangle.Width - width - offset, mainView.Location.Y + offset);

        }

        /// <summary>
        /// Checks only the distribution list of the view whose tool button is checked, testing
        /// buttons in the order upper X, upper Y, lower X, lower Y. It returns true at the first
        /// faulty mat, and false when no faulty mat is found or no view button is checked.
        /// </summary>
        private bool IstFehlerhaftVorhanden() 
        {
            if (obenXToolBtn.Checked)
            {
                foreach (clsVerteilung verteilung in verteilungsListeObenX)
                    foreach (clsMatte matte in verteilung.MattenListe)
                        if (matte.Zustand == MattenZustand.Fehlerhaft) { return true; }
            }
            else if (obenYToolBtn.Checked)
            {
                foreach (clsVerteilung verteilung in verteilungsListeObenY)
                    foreach (clsMatte matte in verteilung.MattenListe)
                        if (matte.Zustand == MattenZustand.Fehlerhaft) { return true; }
            }
            else if(untenXToolBtn.Checked)
            {
                foreach (clsVerteilung verteilung in verteilungsListeUntenX)
                    foreach (clsMatte matte in verteilung.MattenListe)
                        if (matte.Zustand == MattenZustand.Fehlerhaft) { return true; }
            }
            else if(untenYToolBtn.Checked)
            {
                foreach (clsVerteilung verteilung in verteilungsListeUntenY)
                    foreach (clsMatte matte in verteilung.MattenListe)
                        if (matte.Zustand == MattenZustand.Fehlerhaft) { return true; }
            }
            return false;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Designer components are disposed only on an explicit dispose, not from a finalizer; the
        /// base form then releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

    }
}
