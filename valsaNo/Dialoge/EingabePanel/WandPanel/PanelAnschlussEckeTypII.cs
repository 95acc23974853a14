/*
 * Lets the user pick two mats for a corner connection of type II, one for the wall and one for the
 * outgoing wall, from those mats in the parent dialog's list whose designation starts with "AU". A
 * private clone of each chosen mat is kept, made through the parent's main form. The constructor
 * fills both combo boxes with the same entries and clones the first entry for both. The change
 * handlers replace the clones when a selection changes. While the "identical" check box is
 * checked, the second box is disabled and mirrors every change of the first.
 */
#region Usings

using System;
using System.Windows.Forms;
using alraNor;

#endregion

namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    /// <summary>
    /// Layoutpanel des AnschlussAuswahlDialogs fuer die AnschlussArt EckeTypII.
    /// </summary>
    public partial class PanelAnschlussEckeTypII : UserControl
    {
        #region private Felder

        /// <summary>
        /// Supplies the mat list and, through MainForm, the cloning of a mat by its designation.
        /// </summary>
        private AnschlussAuswahlDlg parent;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Liefert die Matte im Eckbereich der Wand zurueck.
        /// </summary>
        public Matte MatteWand
        {
            get { return wandMatte; }
        }

        /// <summary>
        /// Stays null until the constructor's last lines run, so the handlers ignore the events
        /// fired while the boxes are being filled.
        /// </summary>
        private Matte wandMatte;

        /// <summary>
        /// Liefert die Matte im Ecbereich der abgehenden Wand zurueck.
        /// </summary>
        public Matte MatteAbgWand
        {
            get { return abgWandMatte; }
        }

        private Matte abgWandMatte;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initialiisiert des Panel.<br/>
        /// Fuegt die verfuegbaren Matten in die Matten-Combobox.<br/>
        /// Waehlt Default-Loesung vor.
        /// </summary>
        /// <param name="parent">Parent Dialogfenster.</param>
        public PanelAnschlussEckeTypII(AnschlussAuswahlDlg parent)
        {
            InitializeComponent();
            this.parent = parent;

            // Both boxes get the same entries in the same order, so an index found in one is valid
            // in the other.
            foreach (Matte mat in parent.AnschlussMatten)
            {
                if (mat.Bezeichnung.StartsWith("AU"))
                {
                    wand_CB.Items.Add(mat.Bezeichnung);
                    abgWand_CB.Items.Add(mat.Bezeichnung);
                }
            }
            // Throws if no mat starts with "AU". Raises the selection handlers, which do nothing
            // yet because both mats are still null.
            wand_CB.SelectedIndex = 0;
            abgWand_CB.SelectedIndex = 0;

            wandMatte = parent.MainForm.CloneMatteFromList(wand_CB.Text);
            abgWandMatte = parent.MainForm.CloneMatteFromList(abgWand_CB.Text);
        }

        #endregion

        #region Event-Handling

        private void wand_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (wandMatte != null)
            {
                wandMatte = parent.MainForm.CloneMatteFromList(wand_CB.Text);
                if (checkBox1.Checked)
                {
                    if (abgWandMatte != null)
                    {
                        int selIndex = 0;
                        // Linear search for the wall's entry, e.g. if it is the second entry, the
                        // loop breaks with selIndex 1.
                        foreach (string item in abgWand_CB.Items)
                        {
                            if (item.Equals(wand_CB.Text))
                            {
                                break;
                            }
                            selIndex++;
                        }
                        // Raises abgWand_CB_SelectedIndexChanged, which already clones this mat;
                        // the next line assigns it once more.
                        abgWand_CB.SelectedIndex = selIndex;
                        abgWandMatte = parent.MainForm.CloneMatteFromList(wand_CB.Text);
                    }
                }
            }
        }

        private void abgWand_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (abgWandMatte != null)
            {
                abgWandMatte = parent.MainForm.CloneMatteFromList(abgWand_CB.Text);
            }
        }

        /// <summary>
        /// Checking copies the wall mat to the outgoing wall and locks the second box; unchecking
        /// only unlocks it and keeps the current clone.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                abgWand_CB.Enabled = false;
                int selIndex = 0;
                foreach (string item in abgWand_CB.Items)
                {
                    if (item.Equals(wand_CB.Text))
                    {
                        break;
                    }
                    selIndex++;
                }
                abgWand_CB.SelectedIndex = selIndex;
                abgWandMatte = parent.MainForm.CloneMatteFromList(wand_CB.Text);
            }
            else
            {
                abgWand_CB.Enabled = true;
            }
        }

        #endregion
    }
}
