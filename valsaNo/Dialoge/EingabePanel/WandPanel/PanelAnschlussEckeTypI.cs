/*
 * Input panel for the corner variant Typ I, where three combo boxes choose the mats for the outer
 * corner element, the wall and the branching wall. Choices come from the dialog's mat list,
 * filtered by name prefix: "W" for the corner, "AI" or "GI" for both wall boxes. Each selection is
 * turned into a separate copy through MainForm.CloneMatteFromList, looked up by the shown name.
 * The dialog reads these copies through the three properties when it builds AnschlussEckeTypI.
 */
using System;
using System.Windows.Forms;
using alraNor;

namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    public partial class PanelAnschlussEckeTypI : UserControl
    {
        AnschlussAuswahlDlg parent;

        Matte eckMatte;
        Matte wandMatte;
        Matte abgWandMatte;

        #region Eigenschaften
        public Matte MatteEcke
        {
            get
            {
                return eckMatte;
            }
        }
        public Matte MatteWand
        {
            get
            {
                return wandMatte;
            }
        }
        public Matte MatteAbgWand
        {
            get
            {
                return abgWandMatte;
            }
        }
        #endregion

        #region Konstruktor        
        public PanelAnschlussEckeTypI(AnschlussAuswahlDlg parent)
        {
            InitializeComponent();

            this.parent = parent;

            foreach (Matte m in parent.AnschlussMatten)
            {
                if (m.Bezeichnung.StartsWith("W"))
                {
                    this.eck_CB.Items.Add(m.Bezeichnung);
                }
            }
            // Needs at least one mat starting with "W". Setting the index raises
            // SelectedIndexChanged while eckMatte is still null, so the handler skips its work and
            // the clone is made explicitly on the next line.
            this.eck_CB.SelectedIndex = 0;
            this.eckMatte = parent.MainForm.CloneMatteFromList(this.eck_CB.Text);

            foreach (Matte m in parent.AnschlussMatten)
            {
                // Both wall boxes get the same entries in the same order.
                if (m.Bezeichnung.StartsWith("AI") || m.Bezeichnung.StartsWith("GI"))
                {
                    this.wand_CB.Items.Add(m.Bezeichnung);
                    this.abgWand_CB.Items.Add(m.Bezeichnung);
                }
            }
            // As with the corner box, these index changes fire while the fields are still null, so
            // the handlers do nothing until the clones below exist.
            this.wand_CB.SelectedIndex = 0;
            this.abgWand_CB.SelectedIndex = 0;

            this.wandMatte = parent.MainForm.CloneMatteFromList(this.wand_CB.Text);
            this.abgWandMatte = parent.MainForm.CloneMatteFromList(this.abgWand_CB.Text);
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// The null check only skips the constructor's initial selection; after that, each change
        /// replaces eckMatte with a fresh clone of the newly chosen mat.
        /// </summary>
        private void eck_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (eckMatte != null)
            {
                this.eckMatte = parent.MainForm.CloneMatteFromList(this.eck_CB.Text);
            }
        }

        private void wand_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (wandMatte != null)
            {
                this.wandMatte = parent.MainForm.CloneMatteFromList(this.wand_CB.Text);
            }
        }

        private void abgWand_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (abgWandMatte != null)
            {
                this.abgWandMatte = parent.MainForm.CloneMatteFromList(this.abgWand_CB.Text);
            }
        }

        #endregion

    }
}
