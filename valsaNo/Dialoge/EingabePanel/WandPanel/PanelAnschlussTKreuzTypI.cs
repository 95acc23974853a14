#region Usings

using System;
using System.Windows.Forms;
using alraNor;

#endregion

namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    /// <summary>
    /// Layoutpanel des AnschlussAuswahlDialogs fuer die AnschlussArt TKreuzTypI.
    /// </summary>
    public partial class PanelAnschlussTKreuzTypI : UserControl
    {
        #region private Felder

        private AnschlussAuswahlDlg parent;

        #endregion

        #region Eigenschaften

        public Matte MatteLinks
        {
            get { return ml; }
        }

        private Matte ml;

        public Matte MatteRechts
        {
            get { return mr; }
        }

        private Matte mr;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initialiisiert des Panel.<br/>
        /// Fuegt die verfuegbaren Matten in die Matten-Combobox.<br/>
        /// Waehlt Default-Loesung vor.
        /// </summary>
        /// <param name="parent">Parent Dialogfenster.</param>
        public PanelAnschlussTKreuzTypI(AnschlussAuswahlDlg parent)
        {
            InitializeComponent();
            this.parent = parent;

            // Only "AU" mats, in the same order in both boxes; with none, SelectedIndex = 0
            // throws.
            foreach (Matte mat in parent.AnschlussMatten)
            {
                if (mat.Bezeichnung.StartsWith("AU"))
                {
                    ml_CB.Items.Add(mat.Bezeichnung);
                    mr_CB.Items.Add(mat.Bezeichnung);
                }
            }
            // ml_CB sits beside "links:" and mr_CB beside "rechts:". Selecting here
            // raises ml_CB_SelectedIndexChanged while ml is still null, so it does nothing.
            ml_CB.SelectedIndex = 0;
            mr_CB.SelectedIndex = 0;

            ml = parent.MainForm.CloneMatteFromList(ml_CB.Text);
            mr = parent.MainForm.CloneMatteFromList(mr_CB.Text);
        }

        #endregion

        #region Event-Handling

        private void ml_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ml != null)
            {
                ml = parent.MainForm.CloneMatteFromList(ml_CB.Text);
                if (checkBox1.Checked)
                {
                    if (mr != null)
                    {
                        int selIndex = 0;
                        foreach (string item in mr_CB.Items)
                        {
                            if (item.Equals(ml_CB.Text))
                            {
                                break;
                            }
                            selIndex++;
                        }
                        mr_CB.SelectedIndex = selIndex;
                        // The selection above does not reach mr_CB_SelectedIndexChanged, hence the
                        // explicit assignment.
                        mr = parent.MainForm.CloneMatteFromList(ml_CB.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted, so it runs only on a user choice, never when the code
        /// sets SelectedIndex.
        /// </summary>
        private void mr_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mr != null)
            {
                mr = parent.MainForm.CloneMatteFromList(mr_CB.SelectedItem.ToString());
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                // While the mats are identical the right box is disabled and mirrors the left
                // one; the loop finds the match because both boxes hold the same items.
                mr_CB.Enabled = false;
                int selIndex = 0;
                foreach (string item in mr_CB.Items)
                {
                    if (item.Equals(ml_CB.Text))
                    {
                        break;
                    }
                    selIndex++;
                }
                mr_CB.SelectedIndex = selIndex;
                mr = parent.MainForm.CloneMatteFromList(ml_CB.Text);
            }
            else
            {
                mr_CB.Enabled = true;
            }
        }
        #endregion
    }
}
