/*
 * Lets the user pick a wall junction variant for the project's current junction area and enter the
 * mats for it. The constructor reads the current area from the main form, loads the mat list and
 * the EBEA list from XML files, and builds one input panel per variant, each of which gets this
 * dialog so it can read those lists. It then fills the list view with the variants allowed for the
 * area type. Clicking an item stores its name in anschlussArt and shows the matching panel.
 * Afterwards a caller reads AnschlussOutput, which builds a junction object from that panel's
 * current mats; the type-name strings used as item names must match the cases in both switches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alraNor.Anschluesse;
using valsaNo.Dialoge.EingabePanel.WandPanel;
using alraNor;

namespace valsaNo.Dialoge
{
    public partial class AnschlussAuswahlDlg : Form
    {
        /// <summary>
        /// Main form, used for the current project elements and the XML loaders; the panels reach
        /// it through MainForm.
        /// </summary>
        Form1 mf;

        /// <summary>
        /// Mat catalogue from the XML file; the panels read it in their constructors to fill their
        /// combo boxes.
        /// </summary>
        List<Matte> anschlussMatten;
        List<Matte> einbauMatten = new List<Matte>();

        /// <summary>
        /// Entries loaded from EBEA.xml, exposed to the panels as EbeaListe.
        /// </summary>
        List<BewehrungsAnschlussElement> ebeaAnschluesse;

        /// <summary>
        /// Captured once in the constructor and passed to every junction built in AnschlussOutput.
        /// </summary>
        AnschlussBereich anschlussBereich;
        /// <summary>
        /// Name of the clicked list item, which is a junction type name such as
        /// "AnschlussEckeTypI"; it stays empty until the first click.
        /// </summary>
        string anschlussArt;

        /// <summary>
        /// Backing value for AnschlussOutput; the setter stores it, but the getter overwrites it
        /// whenever anschlussArt names a known variant.
        /// </summary>
        Anschluss outputAnschluss;

        PanelWandEnde panelWandEnde;
        PanelAnschlussEckeTypI panelEckeTypI;
        PanelAnschlussEckeTypII panelEckeTypII;
        PanelAnschlussTKreuzTypI panelTKreuzTypI;
        PanelAnschlussTKreuzTypII panelTKreuzTypII;
        PanelAnschlussKreuzTypI panelKreuzTypI;
        PanelAnschlussKreuzTypII panelKreuzTypII;
        PanelAnschlussFuge panelFuge;

        #region Eigenschaften
        public string AnschlussArt
        {
            get { return anschlussArt; }
        }

        /// <summary>
        /// Each read builds a new junction object from the chosen panel's current selections, so
        /// two reads give separate instances. With anschlussArt still empty, no case matches and
        /// the getter returns whatever outputAnschluss last held, which is null unless the setter
        /// was used.
        /// </summary>
        public Anschluss AnschlussOutput
        {
            get
            {
                // One case per name that FillListView can put in the list; the matching panel
                // supplies the mats.
                switch (anschlussArt)
                {
                    case "AnschlussEnde":
                        outputAnschluss = new AnschlussEnde(panelWandEnde.Matte, anschlussBereich, true);
                        break;
                    case "AnschlussEckeTypI":
                        outputAnschluss = new AnschlussEckeTypI(anschlussBereich, panelEckeTypI.MatteEcke, panelEckeTypI.MatteWand, panelEckeTypI.MatteAbgWand, true);
                        break;
                    case "AnschlussEckeTypII":
                        outputAnschluss = new AnschlussEckeTypII(anschlussBereich, panelEckeTypII.MatteWand, panelEckeTypII.MatteAbgWand, true);
                        break;
                    case "AnschlussTKreuzTypI":
                        outputAnschluss = new AnschlussTKreuzTypI(anschlussBereich, panelTKreuzTypI.MatteLinks, panelTKreuzTypI.MatteRechts, true);
                        break;
                    case "AnschlussTKreuzTypII":
                        outputAnschluss = new AnschlussTKreuzTypII(anschlussBereich, panelTKreuzTypII.Matte, true);
                        break;
                    case "AnschlussKreuzTypI":
                        outputAnschluss = new AnschlussKreuzTypI(anschlussBereich, panelKreuzTypI.MatteOben, panelKreuzTypI.MatteUnten, true);
                        break;
                    case "AnschlussKreuzTypII":
                        outputAnschluss = new AnschlussKreuzTypII(anschlussBereich, panelKreuzTypII.MatteOL, panelKreuzTypII.MatteOR, panelKreuzTypII.MatteUL, panelKreuzTypII.MatteUR, true);
                        break;
                    case "AnschlussFuge":
                        // The joint variant does not build its junction here; it takes the object
                        // its panel already holds.
                        outputAnschluss = panelFuge.BewehrungsAnschluss;
                        break;
                }
                return outputAnschluss;
            }
            set
            {
                outputAnschluss = value;
            }
        }

        public List<Matte> AnschlussMatten
        {
            get { return anschlussMatten; }
        }

        public List<BewehrungsAnschlussElement> EbeaListe
        {
            get { return ebeaAnschluesse; }
        }

        public Form1 MainForm
        {
            get { return mf; }
        }

        public AnschlussBereich AnschlussBereich
        {
            get { return anschlussBereich; }
        }
        #endregion

        /// <summary>
        /// The order matters: mf and anschlussMatten must be set before the panels are built,
        /// because the panel constructors read MainForm and AnschlussMatten from this dialog.
        /// </summary>
        public AnschlussAuswahlDlg(Form1 mf)
        {
            InitializeComponent();

            this.mf = mf;
            // Empty means no variant chosen yet.
            anschlussArt = "";
            anschlussBereich = mf.CurrentProjectElements.CurrentAnschlussBereich;
            // Loaded before the panels are created, since e.g. PanelAnschlussEckeTypI fills its
            // combo boxes from this list in its constructor.
            this.anschlussMatten = mf.GetMattenFromXmlFile("forwa2000.xml");
            this.ebeaAnschluesse = mf.GetBewehrungsAnschlussFromXmlFile("EBEA.xml");

            //Eingabe-Panel initialisieren
            panelWandEnde = new PanelWandEnde(this);
            // Every panel is built up front, even for variants the list will not offer. Each
            // instance lives as long as the dialog, so its inputs survive switching between
            // variants.
            panelEckeTypI = new PanelAnschlussEckeTypI(this);
            panelEckeTypII = new PanelAnschlussEckeTypII(this);
            panelTKreuzTypI = new PanelAnschlussTKreuzTypI(this);
            panelTKreuzTypII = new PanelAnschlussTKreuzTypII(this);
            panelKreuzTypII = new PanelAnschlussKreuzTypII(this);
            panelKreuzTypI = new PanelAnschlussKreuzTypI(this);
            panelFuge = new PanelAnschlussFuge(this);

            // Runs last, after the panels exist.
            FillListView();
        }

        #region Methoden
        /// <summary>
        /// Füllt die Liste mit den Wandanschlussvarianten
        /// </summary>
        private void FillListView()
        {
            // Reads the same main-form property the constructor stored in anschlussBereich.
            AnschlussBereich aktueller = mf.CurrentProjectElements.CurrentAnschlussBereich;
            // The Name of each Type here becomes the key of its list item.
            List<Type> listeDerAnschlussArten = new List<Type>();
            // The junction type decides which variants are offered. NONE and any type
            // not listed leave the list empty, so no panel can be opened and AnschlussOutput
            // builds nothing.
            switch (aktueller.AnschlussBereichsTyp)
            {
                case AnschlussBereichsTyp.ENDE_LINKS:
                case AnschlussBereichsTyp.ENDE_RECHTS:
                    listeDerAnschlussArten.Add(typeof(AnschlussEnde));
                    break;
                case AnschlussBereichsTyp.KREUZ:
                    listeDerAnschlussArten.Add(typeof(AnschlussKreuzTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussKreuzTypII));
                    break;
                case AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_AUSSEN:
                case AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_AUSSEN:
                case AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_INNEN:
                case AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_INNEN:
                case AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGEN:
                case AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGEN:
                     listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    listeDerAnschlussArten.Add(typeof(AnschlussEnde));
                    break;

                case AnschlussBereichsTyp.KREUZ_ENDE_LINKS:
                case AnschlussBereichsTyp.KREUZ_ENDE_RECHTS:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    listeDerAnschlussArten.Add(typeof(AnschlussEnde));
                    break;

                case AnschlussBereichsTyp.KREUZ_FUGE_INNEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    listeDerAnschlussArten.Add(typeof(AnschlussTKreuzTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussTKreuzTypII));
                    break;

                case AnschlussBereichsTyp.KREUZ_FUGE_AUSSEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    listeDerAnschlussArten.Add(typeof(AnschlussTKreuzTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussTKreuzTypII));
                    break;

                case AnschlussBereichsTyp.KREUZ_FUGEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    break;

                case AnschlussBereichsTyp.TKREUZ_AUSSEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussTKreuzTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussTKreuzTypII));
                    break;
                case AnschlussBereichsTyp.TKREUZ_AUSSEN_FUGE:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    break;

                case AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussEckeTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussEckeTypII));
                    break;

                case AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN_FUGE:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    listeDerAnschlussArten.Add(typeof(AnschlussEnde));
                    break;

                case AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussEckeTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussEckeTypII));
                    break;

                case AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN_FUGE:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    listeDerAnschlussArten.Add(typeof(AnschlussEnde));
                    break;

                case AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussEckeTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussEckeTypII));
                    break;

                case AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN_FUGE:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    listeDerAnschlussArten.Add(typeof(AnschlussEnde));
                    break;

                case AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussEckeTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussEckeTypII));
                    break;

                case AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN_FUGE:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    listeDerAnschlussArten.Add(typeof(AnschlussEnde));
                    break;

                case AnschlussBereichsTyp.TKREUZ_INNEN:
                    listeDerAnschlussArten.Add(typeof(AnschlussTKreuzTypI));
                    listeDerAnschlussArten.Add(typeof(AnschlussTKreuzTypII));
                    break;
                case AnschlussBereichsTyp.TKREUZ_INNEN_FUGE:
                    listeDerAnschlussArten.Add(typeof(AnschlussFuge));
                    break;
                case AnschlussBereichsTyp.NONE:
                    break;
            }
            // The item name is the key that listView_MouseClick reads and that OpenEingabePanel
            // and AnschlussOutput switch on. ImageIndex follows the image order set in the
            // designer, e.g. AnschlussFuge gets index 7, the image keyed "Fuge.png".
            foreach (Type t in listeDerAnschlussArten)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Name = t.Name;
                switch (t.Name)
                {
                    case "AnschlussEnde":
                        lvi.ImageIndex = 0;
                        lvi.Text = "Wandabschluss";
                        lvi.SubItems.Add("");
                        break;
                    case "AnschlussEckeTypI":
                        lvi.ImageIndex = 1;
                        lvi.Text = "Wandecke";
                        lvi.SubItems.Add("Typ I");
                        break;
                    case "AnschlussEckeTypII":
                        lvi.ImageIndex = 2;
                        lvi.Text = "Wandecke";
                        lvi.SubItems.Add("Typ II");
                        break;
                    case "AnschlussTKreuzTypI":
                        lvi.ImageIndex = 3;
                        lvi.Text = "Anschluss an abgehende Wand";
                        lvi.SubItems.Add("Typ I");
                        break;
                    case "AnschlussTKreuzTypII":
                        lvi.ImageIndex = 4;
                        lvi.Text = "Anschluss an abgehende Wand";
                        lvi.SubItems.Add("Typ II");
                        break;
                    case "AnschlussKreuzTypI":
                        lvi.ImageIndex = 5;
                        lvi.Text = "Anschluss gegenüberliegender Wände";
                        lvi.SubItems.Add("Typ I");
                        break;
                    case "AnschlussKreuzTypII":
                        lvi.ImageIndex = 6;
                        lvi.Text = "Anschluss gegenüberliegender Wände";
                        lvi.SubItems.Add("Typ II");
                        break;
                    case "AnschlussFuge":
                        lvi.ImageIndex = 7;
                        lvi.Text = "Anschlussfuge mit Bewehrungssystem";
                        lvi.SubItems.Add("EBEA");
                        break;
                }

                // Every case above adds exactly one subitem (AnschlussEnde adds an empty one), so
                // index 1 exists for all eight types the list can hold.
                lvi.SubItems[1].ForeColor = System.Drawing.Color.Gray;
                this.listView.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn ein Listenelement angeklickt wird
        /// </summary>
        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // MultiSelect is off, so the clicked item is the only selected one; its name is the
            // type name set in FillListView.
            anschlussArt = this.listView.SelectedItems[0].Name;
            // Clicking the same item again shows the same panel instance with its earlier
            // selections.
            this.OpenEingabePanel(anschlussArt);
            
        }

        /// <summary>
        /// Öffnet das passende Eingabe-Panel für den ausgewählten Anschluss
        /// </summary>
        private void OpenEingabePanel(string anschlussArt)
        {
            // Only one panel is shown at a time. Clear only detaches the previous panel; the
            // dialog's fields still reference it, so it keeps its state for a later click.
            this.eingabePanel.Controls.Clear();
            switch (anschlussArt)
            {
                case "AnschlussEnde":
                    this.eingabePanel.Controls.Add(panelWandEnde);
                    break;
                case "AnschlussEckeTypI":
                    this.eingabePanel.Controls.Add(panelEckeTypI);
                    break;
                case "AnschlussEckeTypII":
                    this.eingabePanel.Controls.Add(panelEckeTypII);
                    break;
                case "AnschlussTKreuzTypI":
                    this.eingabePanel.Controls.Add(panelTKreuzTypI);
                    break;
                case "AnschlussTKreuzTypII":
                    this.eingabePanel.Controls.Add(panelTKreuzTypII);
                    break;
                case "AnschlussKreuzTypI":
                    this.eingabePanel.Controls.Add(panelKreuzTypI);
                    break;
                case "AnschlussKreuzTypII":
                    this.eingabePanel.Controls.Add(panelKreuzTypII);
                    break;
                case "AnschlussFuge":
                        this.eingabePanel.Controls.Add(panelFuge);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// KeyPreview is on, so the form sees Escape before the focused child control does.
        /// </summary>
        private void AnschlussAuswahlDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {             
                this.Dispose();
            }
        }  
    }
}
