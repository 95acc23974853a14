/*
 * Modal dialog that asks for one or both sides of a pair, either Unten/Oben or Links/Rechts, and
 * returns them as a bitmask. Each public method shows one pair via SetEnabledHochQuer, clears
 * FlagShow and blocks in ShowDialog. Only cmdBerechnung_Click sets FlagShow before closing, so
 * Abbruch, Escape or closing the window return 0. After a confirmed close, bit 1 means Unten or
 * Links and bit 2 means Oben or Rechts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace selveTra
{
    public partial class clsStabBearbeiten : Form
    {
        public clsStabBearbeiten()
        {
           // This call is required by the Windows Form Designer.
           InitializeComponent();
        }

        /// <summary>
        /// Is 0 while the dialog is open or after a cancel, and 1 after Berechnung; it is then
        /// reused to hold the returned side mask.
        /// </summary>
        private int FlagShow;

        /// <summary>
        /// Returns 0 on cancel, otherwise the mask of the Unten/Oben pair; for example, only Oben
        /// checked gives 2. Check states carry over between calls on the same instance, as nothing
        /// here resets them.
        /// </summary>
        public int ZeigeBuendigLD()
        {
            SetEnabledHochQuer(false);
            FlagShow = 0;
            this.ShowDialog();
            if (FlagShow != 0)
            {
                FlagShow = 0;
                if (this.cheUnten.Checked == true) FlagShow |= 1;
                if (this.cheOben.Checked == true) FlagShow |= 2;
            }
            return FlagShow;
        }

        public int ZeigeBuendigQD()
        {
            SetEnabledHochQuer(true);
            FlagShow = 0;
            this.ShowDialog();
            if (FlagShow != 0)
            {
                FlagShow = 0;
                if (this.cheLinks.Checked == true)
                    FlagShow |= 1;
                if (this.cheRechts.Checked == true)
                    FlagShow |= 2;
            }
            return FlagShow;
        }

        /// <summary>
        /// True shows the Links/Rechts pair and its picture, false shows the Unten/Oben pair;
        /// exactly one pair is visible after each call.
        /// </summary>
        private void SetEnabledHochQuer(bool Flag)
        {
            this.cheLinks.Visible = Flag;
            this.cheRechts.Visible = Flag;
            this.picQD.Visible = Flag;
            this.cheOben.Visible = !Flag;
            this.cheUnten.Visible = !Flag;
            this.picLD.Visible = !Flag;
        }

        public int ZeigeGleicheLaengeQD()
        {
            SetEnabledHochQuer(true);
            FlagShow = 0;
            this.ShowDialog();
            if (FlagShow != 0)
            {
                FlagShow = 0;
                if (this.cheLinks.Checked == true)
                    FlagShow |= 1;
                if (this.cheRechts.Checked == true)
                    FlagShow |= 2;
            }
            return FlagShow;
        }

        public int ZeigeGleicheLaengeLD()
        {
            SetEnabledHochQuer(false);
            FlagShow = 0;
            this.ShowDialog();
            if (FlagShow != 0)
            {
                FlagShow = 0;
                if (this.cheUnten.Checked == true) FlagShow  |= 1;
                if (this.cheOben.Checked == true) FlagShow |= 2;
            }
            return FlagShow;
        }

        #region ereignisse

     
        private void cmdAbbruch_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdBerechnung_Click(object sender, EventArgs e)
        {
            FlagShow = 1;
            this.Close();
        }

        /// <summary>
        /// Unchecking one box of a pair checks the other, so a confirmed result is never 0; the
        /// partner's own handler then sees a checked box and does nothing.
        /// </summary>
        private void cheUnten_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cheUnten.Checked == false)
                this.cheOben.Checked = true;
        }

        private void cheOben_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cheOben.Checked == false)
                this.cheUnten.Checked = true;
        }

        private void cheLinks_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cheLinks.Checked == false)
                this.cheRechts.Checked = true;
        }

        private void cheRechts_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cheRechts.Checked == false)
                this.cheLinks.Checked = true;
        }

        #endregion

        /// <summary>
        /// KeyPreview lets the form see Escape (character 27) first; closing here leaves FlagShow
        /// at 0, like Abbruch.
        /// </summary>
        private void clsStabBearbeiten_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (27 == e.KeyChar)
            {
                this.Close();
                e.Handled = true;
            }
        }

    }
}
