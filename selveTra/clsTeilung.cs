/*
 * Modal dialog for entering bar diameters for the Längsdraht and Querdraht directions and
 * previewing the resulting cross-section per metre. Zeige fills the text boxes, copies the lookup
 * table into rd and blocks in ShowDialog, while FlagZeige gates the live recalculation and carries
 * the outcome. On confirm, each list is split at spaces, commas and semicolons, and the tokens
 * found in rd go to DuLD and DuQD.
 */
using System;
using System.Windows.Forms;
using norviTec;

namespace selveTra
{
    public partial class clsTeilung : Form
    {
        /// <summary>
        /// Is -1 while Zeige fills the boxes and after Berechnung, and 0 while the dialog is open
        /// for editing; the TextChanged and Enter handlers only recalculate at 0.
        /// </summary>
        private int FlagZeige;
        private RundstahlTabelle[] rd;

        public clsTeilung()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region ereignisse

        private void frmTeilung_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (27 == e.KeyChar)
            {
                this.Close();
                e.Handled = true;
            }
        }
      
        #endregion

        /// <summary>
        /// Prefers the caller's earlier input EingLD/EingQD over the values from er. Returns -1
        /// only if both lists contain a known name, and then stores both texts back into
        /// EingLD/EingQD. Otherwise it returns 0, and DuLD may already hold new names when the
        /// Querdraht list fails.
        /// </summary>
        public int Zeige(clsEingabeObvozo er, RundstahlTabelle[] Rundstahl, ref string[] DuLD, ref string[] DuQD,
                         ref string EingLD, ref string EingQD)
        {
            // Held at -1 so the TextChanged events raised by filling the boxes don't compute
            // before rd is filled.
            FlagZeige = -1;
            if (EingLD.Length > 0)
                this.txtDurchmesserLD.Text = EingLD;
            else
                this.txtDurchmesserLD.Text = er.DurchmesserLD;

            this.txtAbstandLD.Text = er.TeilungLD.ToString();

            if (EingQD.Length > 0)
                this.txtDurchmesserQD.Text = EingQD;
            else
                this.txtDurchmesserQD.Text = er.DurchmesserQD;

            this.txtAbstandQD.Text = er.TeilungQD.ToString();

            int j = Rundstahl.Length;
            rd = new RundstahlTabelle[j];
            for (int i = 0; i < j; i++)
            {
                rd[i] = Rundstahl[i];
            }
            // Set to 0 just before showing so that edits recalculate; the first display is
            // computed by clsTeilung_Shown.
            FlagZeige = 0;
            this.ShowDialog();
            if (FlagZeige != 0)
            {
                
                string[] Du;
                Du = this.txtDurchmesserLD.Text.Split(new char[]{' ', ',', ';'});
                if (HoleDurchmesser(Du, ref DuLD) == 0)
                {
                    FlagZeige = 0;
                }
                else
                {
                    Du = this.txtDurchmesserQD.Text.Split(new char[] { ' ', ',', ';'});
                    if (HoleDurchmesser(Du, ref DuQD) == 0)
                    {
                        FlagZeige = 0;
                    }
                    else
                    {
                        EingLD = this.txtDurchmesserLD.Text;
                        EingQD = this.txtDurchmesserQD.Text;
                    }
                }
            }

            return FlagZeige;
        }

     
        private void cmdAbbruch_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdBerechnung_Click(object sender, EventArgs e)
        {
            // A nonzero FlagZeige tells Zeige to validate the input; Abbruch and Escape leave it
            // at 0.
            FlagZeige = -1;
            this.Close();
        }

        private void clsTeilung_Shown(object sender, EventArgs e)
        {
            RechneQuerschnitt(false);
            RechneQuerschnitt(true);
        }

        private void RechneQuerschnitt(bool Querdraht)
        {
            if (Querdraht == true)
            {
                string[] Du = this.txtDurchmesserQD.Text.Split(new char[] { ' ', ',', ';' });
                this.lblQuerschnittQD.Text = RechneAS(Convert.ToDouble(this.txtAbstandQD.Text), Du).ToString();
            }
            else
            {
                string[] Du = this.txtDurchmesserLD.Text.Split(new char[] { ' ', ',', ';' });
                this.lblQuerschnittLD.Text = RechneAS(Convert.ToDouble(this.txtAbstandLD.Text), Du).ToString();
            }
        }

        /// <summary>
        /// Averages the table cross-sections of every token that matches a name, repeats counted,
        /// then scales by 1000/Abstand and rounds half up to two decimals. For example, matches
        /// 0.79 and 1.13 average 0.96, and with Abstand 150 that gives 0.96 × 6.667 = 6.4. No match
        /// gives 0.
        /// </summary>
        private double RechneAS(double Abstand, string[] Durchmesser)
        {
            double Erg = 0;
            int Nenner = 0;
            for (int j = 0; j < Durchmesser.Length; j++)
            {
                for (int i = 0; i < rd.Length; i++)
                {
                    if (Durchmesser[j] == rd[i].RundstahlName)
                    {
                        Nenner++;
                        Erg += rd[i].Querschnitt;
                    }
                }
            }
            if (Nenner > 0)
            {
                Erg /= Nenner;
                Abstand = 1000 / Abstand;
                Erg = (Erg * Abstand);
                Erg = Math.Truncate(Erg * 100 + 0.5) / 100;
            }
            else
                Erg = 0;
            return Erg;
        }

        /// <summary>
        /// Collects each token that exactly matches a table name, repeats included, growing DuNeu
        /// by one slot per match. If nothing matches, DuNeu is left untouched. Returns the match
        /// count.
        /// </summary>
        private int HoleDurchmesser(string[] Durchmesser, ref string[] DuNeu)
        {
            int C = 0;
            for (int j = 0; j < Durchmesser.Length; j++)
            {
                for (int i = 0; i < rd.Length; i++)
                {
                    if (Durchmesser[j] == rd[i].RundstahlName)
                    {
                        Array.Resize(ref DuNeu, C+1);
                        DuNeu[C] = rd[i].RundstahlName;
                        C++;
                    }
                }
            }
            return C;
        }

        private void txtDurchmesserLD_TextChanged(object sender, EventArgs e)
        {
            if (FlagZeige == 0)
                RechneQuerschnitt(false);
        }

        private void txtDurchmesserQD_TextChanged(object sender, EventArgs e)
        {
            if (FlagZeige == 0)
                RechneQuerschnitt(true);
        }

        private void txtDurchmesserLD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter recalculates and is marked handled, so the text box does not process it
            // further.
            if ('\r' == e.KeyChar)
            {
                if (FlagZeige == 0)
                    RechneQuerschnitt(false);
                e.Handled = true;
            }
        }

        private void txtDurchmesserQD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                if (FlagZeige == 0)
                    RechneQuerschnitt(true);
                e.Handled = true;
            }
        }
    }
}
