#region Usings

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alraNor;
using alraNor.Anschluesse;

#endregion

namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    /// <summary>
    /// Layoutpanel des AnschlussAuswahlDialogs fuer die AnschlussArt Fuge.
    /// </summary>
    public partial class PanelAnschlussFuge : UserControl
    {
        #region private Felder

        private AnschlussAuswahlDlg parentDlg;
        private BewehrungsAnschlussElement selectedElement;
        private AbgehendeWand aWand = null;
        /// <summary>
        /// One instance for the panel's lifetime; every update and every read of the property works
        /// on it.
        /// </summary>
        private BewehrungsAnschluss ba = new BewehrungsAnschluss();

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Liefert den an diesem Anschluss waehlbaren Bewehrungsanschluss.
        /// </summary>
        public BewehrungsAnschluss BewehrungsAnschluss
        {
            get
            {
                // Radio button changes only update aWand, so the wall is reassigned on every read;
                // the laid-out elements stay those of the last UpdateBewehrungsAnschluss.
                ba.AbgehendeWand = aWand;
                return ba;
            }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initialisiert das Panel.<br/>
        /// Setzt das fest verbaute Bewehrungssystem, die vom Anwender zu
        /// waehlende Bezeichnung und die zu dieser Bewehrungsbezeichnung
        /// berechneten Bewehrungsanschlusselemente.<br/>
        /// Bestimmt innen oder aussen als mögliche Wand fuer die abgehende Wand
        /// und waehlt in der Default einstellung innen vor. Es wird aber trotzdem 
        /// ein Bewehrungsanschluss berechnet.
        /// </summary>
        /// <param name="parent">Parent Dialogfenster.</param>
        public PanelAnschlussFuge(AnschlussAuswahlDlg parent)
        {
            InitializeComponent();
            parentDlg = parent;

            // Only one system is offered, and cb_System has no handler.
            cb_System.Items.Add("EBEA");
            cb_System.SelectedIndex = 0;
            // Selecting the first designation already raises cb_Bez_SelectedIndexChanged before
            // the radio buttons are set; with a single outgoing wall this lays out elements once
            // before the call below.
            SetupBezComboBox();
            // Items read "Pos. <designation>", so the second token is the designation: "Pos. A1"
            // gives "A1". A designation containing a space is cut at that space.
            string[] s = cb_Bez.Text.Split(' ');
            selectedElement = parent.MainForm.CloneBewehrungsElementFromList(s[1]);

            InitRadioButtons(parent.AnschlussBereich);

            // With no outgoing wall, or more than two, aWand stays null and nothing is laid out.
            if (aWand != null)
            {
                // Bewehrungsanschluesse fuer jeden Anschluss initialisieren.
                UpdateBewehrungsAnschluss();
            }
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// Setzt die ComboBox fuer die Bewehrungselementebezeichnungen auf.<br/>
        /// Erstellt die unter den einzelnen Elementen befindlichen, unterschiedlichen
        /// Bezeichnungen und fuegt diese in das ComboBox-Element ein.
        /// </summary>
        private void SetupBezComboBox()
        {
            // Liste der verschiedenen Bezeichnungen ermitteln
            List<string> liste = new List<string>();
            // Distinct designations in order of first appearance; an empty list makes
            // SelectedIndex = 0 throw.
            foreach (BewehrungsAnschlussElement bae in parentDlg.EbeaListe)
            {
                if (!liste.Contains(bae.Bezeichnung))
                {
                    liste.Add(bae.Bezeichnung);
                }
            }
            // die Bezeichnungen in die ComboBox eintragen
            foreach (string s in liste)
            {
                cb_Bez.Items.Add("Pos. " + s);
            }

            // Element waehlen
            cb_Bez.SelectedIndex = 0;
        }

        /// <summary>
        /// Initialisierung der RadioButtons zur Bestimmung der aktiven Wand.<br/>
        /// Wenn der Fugenanschluss aus zwei abgehenden Wanden besteht, wird zusaetzlich
        /// der Buttom Innen als vorausgewählt gesetzt.
        /// </summary>
        /// <param name="ab">Der Anschlussbereich.</param>
        private void InitRadioButtons(AnschlussBereich ab)
        {
            // With one wall the buttons stay disabled and only show its side; with two they are
            // enabled and innen is preselected.
            if (ab.AbgehendeWaende.Count == 1)
            {
                // einzelne abgehende Wand
                aWand = ab.AbgehendeWaende[0];
                if (aWand.Seite.Equals(WandSeite.Aussen))   // Wand ist aussen
                {
                    // dann aussen Button anwaehlen und innen abwaehlen
                    radioButton_out.Checked = true;
                    radioButton_in.Checked = false;
                }
                if (aWand.Seite.Equals(WandSeite.Innen))    // Wand ist innen
                {
                    // dann innen Button anwaehlen und aussen abwaehlen
                    radioButton_in.Checked = true;
                    radioButton_out.Checked = false;
                }
            }
            else if (ab.AbgehendeWaende.Count == 2)
            {
                // Fugenanschluss soll innen ausgeführt werden: gesonderter Bewehrungsanschluss 
                // fuer innen und aussen
                radioButton_in.Checked = true;
                radioButton_out.Checked = false;
                radioButton_in.Enabled = true;
                radioButton_out.Enabled = true;
                // Checking radioButton_in has already set aWand through its handler; the loop sets
                // the inner wall again.
                foreach (AbgehendeWand aw in ab.AbgehendeWaende)
                {
                    if (aw.Seite.Equals(WandSeite.Innen))
                    {
                        aWand = aw;
                    }
                }
            }
        }

        /// <summary>
        /// Waehlt die abgehende Wand in Abhängigkeit der Anzahl der abgehenden Wände aus.
        /// </summary>
        /// <param name="ab">Der Anschlussbereich.</param>
        private void WaehleAbgehendeWand(AnschlussBereich ab)
        {
            if (ab.AbgehendeWaende.Count == 1)
            {
                aWand = ab.AbgehendeWaende[0];
            }
            else if (ab.AbgehendeWaende.Count == 2)
            {
                // Both buttons sit in groupBox1, so at most one is checked.
                if (radioButton_in.Checked == true)
                {
                    foreach (AbgehendeWand aw in ab.AbgehendeWaende)
                    {
                        if (aw.Seite.Equals(WandSeite.Innen))
                        {
                            aWand = aw;
                        }
                    }
                }
                if (radioButton_out.Checked == true)
                {
                    foreach (AbgehendeWand aw in ab.AbgehendeWaende)
                    {
                        if (aw.Seite.Equals(WandSeite.Aussen))
                        {
                            aWand = aw;
                        }
                    }
                }
            }
        }

        #endregion

        #region Event-Handling

        private void cb_Bez_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Auswahl des Bewehrungs-Elements
            string[] s = cb_Bez.Text.Split(' ');
            selectedElement = parentDlg.MainForm.CloneBewehrungsElementFromList(s[1]);
            // Abgehende Wand waehlen
            WaehleAbgehendeWand(parentDlg.AnschlussBereich);
            // Bewehrungsanschluesse fuer alle Anschlüsse aktualisieren
            if (aWand != null)
            {
                UpdateBewehrungsAnschluss();
            }
        }

        /// <summary>
        /// radioButton_out has no handler: checking it unchecks this button, which lands in the
        /// else branch and picks the outer wall. No new layout is computed here.
        /// </summary>
        private void radioButton_in_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_in.Checked == true)
            {
                foreach (AbgehendeWand aw in parentDlg.AnschlussBereich.AbgehendeWaende)
                {
                    if (aw.Seite.Equals(WandSeite.Innen))
                    {
                        aWand = aw;
                    }
                }
            }
            else
            {
                foreach (AbgehendeWand aw in parentDlg.AnschlussBereich.AbgehendeWaende)
                {
                    if (aw.Seite.Equals(WandSeite.Aussen))
                    {
                        aWand = aw;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Lays out elements for the chosen designation against the full EbeaListe at the current
        /// wall; both callers in this panel call it only when aWand is set.
        /// </summary>
        public void UpdateBewehrungsAnschluss()
        {
            ba.AbgehendeWand = aWand;
            ba.VerlegeBewehrungsElemente(selectedElement, parentDlg.EbeaListe);
        }

        
    }
}
