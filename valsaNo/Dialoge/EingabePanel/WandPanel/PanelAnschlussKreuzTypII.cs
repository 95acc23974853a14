#region Usings

using System;
using System.Windows.Forms;
using alraNor;

#endregion

namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    /// <summary>
    /// Layoutpanel des AnschlussAuswahlDialogs fuer die AnschlussArt KreuzTypII.
    /// </summary>
    public partial class PanelAnschlussKreuzTypII : UserControl
    {
        #region private Felder

        private AnschlussAuswahlDlg parent;

        #endregion

        #region Eigenschaften

        public Matte MatteOL
        {
            get { return mol; }
        }

        private Matte mol;

        public Matte MatteOR
        {
            get { return mor; }
        }

        private Matte mor;

        public Matte MatteUL
        {
            get { return mul; }
        }

        private Matte mul;

        public Matte MatteUR
        {
            get { return mur; }
        }

        private Matte mur;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initialiisiert des Panel.<br/>
        /// Fuegt die verfuegbaren Matten in die Matten-Comboboxen.<br/>
        /// Waehlt Default-Loesung vor.
        /// </summary>
        /// <param name="parent">Parent Dialogfenster.</param>
        public PanelAnschlussKreuzTypII(AnschlussAuswahlDlg parent)
        {
            InitializeComponent();
            this.parent = parent;

            // Only "AU" mats, in the same order in all four boxes; with none, SelectedIndex = 0
            // throws.
            foreach (Matte mat in parent.AnschlussMatten)
            {
                if (mat.Bezeichnung.StartsWith("AU"))
                {
                    mol_CB.Items.Add(mat.Bezeichnung);
                    mor_CB.Items.Add(mat.Bezeichnung);
                    mul_CB.Items.Add(mat.Bezeichnung);
                    mur_CB.Items.Add(mat.Bezeichnung);
                }
            }
            mol_CB.SelectedIndex = 0;
            mor_CB.SelectedIndex = 0;
            mul_CB.SelectedIndex = 0;
            mur_CB.SelectedIndex = 0;

            mol = parent.MainForm.CloneMatteFromList(mol_CB.Text);
            mor = parent.MainForm.CloneMatteFromList(mor_CB.Text);
            mul = parent.MainForm.CloneMatteFromList(mul_CB.Text);
            mur = parent.MainForm.CloneMatteFromList(mur_CB.Text);
        }

        #endregion

        #region Event-Handling

        private void mol_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mol != null)
            {
                mol = parent.MainForm.CloneMatteFromList(mol_CB.Text);
                if (checkBox1.Checked)
                {
                    GleicheMattenSetzen();
                }
            }
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted of the three other boxes, so it runs only on a user
        /// choice.
        /// </summary>
        private void andere_CB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            mor = parent.MainForm.CloneMatteFromList(mor_CB.Text);
            mul = parent.MainForm.CloneMatteFromList(mul_CB.Text);
            mur = parent.MainForm.CloneMatteFromList(mur_CB.Text);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // While the mats are identical the three other boxes are disabled and mirror the
            // first one.
            mor_CB.Enabled = !checkBox1.Checked;
            mul_CB.Enabled = !checkBox1.Checked;
            mur_CB.Enabled = !checkBox1.Checked;
            if (checkBox1.Checked)
            {
                GleicheMattenSetzen();
            }
        }

        /// <summary>
        /// All boxes hold the same items in the same order, so the first box's index fits them all.
        /// </summary>
        private void GleicheMattenSetzen()
        {
            mor_CB.SelectedIndex = mol_CB.SelectedIndex;
            mul_CB.SelectedIndex = mol_CB.SelectedIndex;
            mur_CB.SelectedIndex = mol_CB.SelectedIndex;
            mor = parent.MainForm.CloneMatteFromList(mol_CB.Text);
            mul = parent.MainForm.CloneMatteFromList(mol_CB.Text);
            mur = parent.MainForm.CloneMatteFromList(mol_CB.Text);
        }
        #endregion
    }
}
