#region Usings

using System;
using System.Windows.Forms;
using alraNor;

#endregion

namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    /// <summary>
    /// Layoutpanel des AnschlussAuswahlDialogs fuer die AnschlussArt TKreuzTypII.
    /// </summary>
    public partial class PanelAnschlussTKreuzTypII : UserControl
    {
        #region private Felder

        private AnschlussAuswahlDlg parent;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Liefert die Matte am Anschluss der abgehenden Wand zurueck.
        /// </summary>
        public Matte Matte
        {
            get { return matte; }
        }

        private Matte matte;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Initialiisiert des Panel.<br/>
        /// Fuegt die verfuegbaren Matten in die Matten-Combobox.<br/>
        /// Waehlt Default-Loesung vor.
        /// </summary>
        /// <param name="parent">Parent Dialogfenster.</param>
        public PanelAnschlussTKreuzTypII(AnschlussAuswahlDlg parent)
        {
            InitializeComponent();
            this.parent = parent;

            // Only "AU" mats, as in the other panels; with none, SelectedIndex = 0 throws.
            foreach (Matte mat in parent.AnschlussMatten)
            {
                if (mat.Bezeichnung.StartsWith("AU"))
                {
                    matte_CB.Items.Add(mat.Bezeichnung);
                }
            }
            matte_CB.SelectedIndex = 0;

            matte = parent.MainForm.CloneMatteFromList(matte_CB.Text);
        }

        #endregion

        #region Event-Handling

        private void matte_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (matte != null)
            {
                matte = parent.MainForm.CloneMatteFromList(matte_CB.Text);
            }
        }

        #endregion
    }
}
