#region Usings

using System;
using System.Windows.Forms;
using alraNor;

#endregion

namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    /// <summary>
    /// Layoutpanel des AnschlussAuswahlDialogs fuer die AnschlussArt KreuzTypI.
    /// </summary>
    public partial class PanelAnschlussKreuzTypI : UserControl
    {
        #region private Felder

        private AnschlussAuswahlDlg parent;

        #endregion

        #region Eigenschaften

        public Matte MatteOben
        {
            get { return mo; }
        }

        private Matte mo;

        public Matte MatteUnten
        {
            get { return mu; }
        }

        /// <summary>
        /// Both fields stay null until the constructor ends; the handlers skip while they are null,
        /// so setting SelectedIndex during setup clones nothing early.
        /// </summary>
        private Matte mu;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initialiisiert des Panel.<br/>
        /// Fuegt die verfuegbaren Matten in die Matten-Combobox.<br/>
        /// Waehlt Default-Loesung vor.
        /// </summary>
        /// <param name="parent">Parent Dialogfenster.</param>
        public PanelAnschlussKreuzTypI(AnschlussAuswahlDlg parent)
        {
            InitializeComponent();
            this.parent = parent;

            foreach (Matte mat in parent.AnschlussMatten)
            {
                if (mat.Bezeichnung.StartsWith("AU"))
                {
                    mo_CB.Items.Add(mat.Bezeichnung);
                    mu_CB.Items.Add(mat.Bezeichnung);
                }
            }
            // Throws if no mat starts with "AU".
            mo_CB.SelectedIndex = 0;
            mu_CB.SelectedIndex = 0;

            mo = parent.MainForm.CloneMatteFromList(mo_CB.Text);
            mu = parent.MainForm.CloneMatteFromList(mu_CB.Text);
        }

        #endregion

        #region Event-Handling

        private void mo_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mo != null)
            {
                mo = parent.MainForm.CloneMatteFromList(mo_CB.Text);
                if (checkBox1.Checked)
                {
                    if (mu != null)
                    {
                        // Finds the inner-side entry in the outer-side list; both lists are built
                        // the same way, so e.g. the third entry gives selIndex 2.
                        int selIndex = 0;
                        foreach (string item in mu_CB.Items)
                        {
                            if (item.Equals(mo_CB.Text))
                            {
                                break;
                            }
                            selIndex++;
                        }
                        // mu_CB listens to SelectionChangeCommitted, which user action raises but
                        // this assignment does not, so mu is set explicitly on the next line.
                        mu_CB.SelectedIndex = selIndex;
                        mu = parent.MainForm.CloneMatteFromList(mo_CB.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the user commits a choice in mu_CB, which needs the box enabled, i.e. the
        /// check box unchecked.
        /// </summary>
        private void mu_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mu != null)
            {
                mu = parent.MainForm.CloneMatteFromList(mu_CB.SelectedItem.ToString());
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                mu_CB.Enabled = false;
                int selIndex = 0;
                foreach (string item in mu_CB.Items)
                {
                    if (item.Equals(mo_CB.Text))
                    {
                        break;
                    }
                    selIndex++;
                }
                mu_CB.SelectedIndex = selIndex;
                mu = parent.MainForm.CloneMatteFromList(mo_CB.Text);
            }
            else
            {
                // Unchecking keeps mu unchanged and only lets the user pick another outer-side
                // mat.
                mu_CB.Enabled = true;
            }
        }
        #endregion
    }
}
