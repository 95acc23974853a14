/*
 * Shows a modal dialog for the FEM calculation parameters and copies them between the dialog and
 * an EingabeFEM object. Zeige fills the controls from that object, runs the dialog, and writes
 * values back only when Berechnung closed it. The spacing lines typed for the extra layers decide
 * how many columns of bar-diameter check lists are built. Each column's checks are mirrored into a
 * parallel ListChecked array, and that array is what gets written back. Check changes, Enter keys
 * and the Shown event recompute the running cross-section labels and store the final total in
 * MaxQuerschnittFEM. The diameter table passed to InitParameterFEM or InitDuParameterFEM becomes
 * the items of every column; until then DuRund is empty and the columns have no entries.
 */
namespace selveTra
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class clsRuwaFEM : Form
    {
        /// <summary>
        /// False while InitializeComponent runs. Setting the group's size there raises Resize
        /// before any columns or labels exist, and grpDurchmesser_Resize returns early on this
        /// flag.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// Result of the dialog: -1 after Berechnung, otherwise 0. Zeige resets it before each
        /// showing and returns it.
        /// </summary>
        private int FlagZeige;
        /// <summary>
        /// Total of all visible columns as last computed by ZeigeQuerschnittZulage, truncated to
        /// three decimals. It is 0 when no column has both a checked diameter and a positive
        /// spacing.
        /// </summary>
        public double MaxQuerschnittFEM;
        private IContainer components;
        private Button cmdBerechnung;
        private Button cmdAbbruch;
        private GroupBox grpAbstand;
        private Label lblGrundabstand;
        private TextBox txtAbstandZulage;
        private Label lblAbstand;
        private GroupBox grpParameter;
        private Label lblStahlguete;
        private Label lblBetonGuete;
        private GroupBox grpLandesNorm;
        private RadioButton optNormSIA;
        private RadioButton optNorm1045_1;
        private TextBox txtVersatzmass;
        private Label lblVersatzmass;
        private ComboBox cmbStahlGuete;
        private ComboBox cmbBetonGuete;
        private GroupBox grpVerbund;
        private RadioButton optVerbundII;
        private RadioButton optVerbundI;
        private GroupBox grpDurchmesser;
        private TextBox txtAbstandGrundBewehrung;
        /// <summary>
        /// Diameter table whose names fill every column and whose Querschnitt values feed the sums.
        /// Its order defines the item index k used by clb, DuChecked and ef.GetAuswahlDu.
        /// </summary>
        private RundstahlTabelle[] DuRund = new RundstahlTabelle[0];
        /// <summary>
        /// One check list per layer, with index 0 for the base reinforcement. The array can hold
        /// more lists than there are layers; the extra ones are hidden.
        /// </summary>
        private CheckedListBox[] clb = new CheckedListBox[0];
        /// <summary>
        /// Recreated on every InitDurchmesser call with exactly one label per visible column. Its
        /// length is the column count that grpDurchmesser_Resize lays out.
        /// </summary>
        private Label[] lblZulage = new Label[0];
        /// <summary>
        /// Parallel to clb, keeping each column's check states independently of the list control.
        /// The sums and the write-back read these, not the lists.
        /// </summary>
        private ListChecked[] DuChecked = new ListChecked[0];

        public clsRuwaFEM()
        {
            this.isInitialized = false;
            this.InitializeComponent();
            this.isInitialized = true;
        }

        /// <summary>
        /// Sets the dialog defaults before the first Zeige: SIA norm, bond zone I, the first steel
        /// entry and an offset of 170, then installs the diameter table.
        /// </summary>
        public void InitParameterFEM(RundstahlTabelle[] RundDu)
        {
            // The norm must be set first. Its CheckedChanged handler fills the steel list, and
            // only then does SelectedIndex 0 exist.
            this.optNormSIA.Checked = true;
            this.optVerbundI.Checked = true;
            this.cmbStahlGuete.SelectedIndex = 0;
            this.txtVersatzmass.Text = "170";
            this.InitDuParameterFEM(RundDu);
        }

        public void InitDuParameterFEM(RundstahlTabelle[] RundDu)
        {
            // The dialog keeps its own array, so the caller may replace entries of its array
            // without changing the columns.
            DuRund = new RundstahlTabelle[RundDu.Length];
            for (int y = 0; y < RundDu.Length; y++)
            {
                DuRund[y] = RundDu[y];
            }
            // Rebuilds the columns so that lists with a different item count are refilled from the
            // new table.
            this.InitDurchmesser();
        }

        /// <summary>
        /// Returns -1 when the user confirmed with Berechnung and 0 otherwise. Only in the first
        /// case are the values in ef overwritten.
        /// </summary>
        public int Zeige(EingabeFEM ef)
        {
            this.FlagZeige = 0;
            // The concrete list is refilled on every call, so repeated calls never add duplicates.
            this.cmbBetonGuete.Items.Clear();
            this.cmbBetonGuete.Items.Add("C12/15");
            this.cmbBetonGuete.Items.Add("C16/20");
            this.cmbBetonGuete.Items.Add("C20/25");
            this.cmbBetonGuete.Items.Add("C25/30");
            this.cmbBetonGuete.Items.Add("C30/37");
            this.cmbBetonGuete.Items.Add("C35/45");
            this.cmbBetonGuete.Items.Add("C40/50");
            this.cmbBetonGuete.Items.Add("C45/55");
            this.cmbBetonGuete.Items.Add("C50/60");
            this.cmbBetonGuete.Items.Add("C55/67");
            this.cmbBetonGuete.Items.Add("C60/75");
            this.cmbBetonGuete.Items.Add("C70/85");
            this.cmbBetonGuete.Items.Add("C80/95");
            this.cmbBetonGuete.Items.Add("C90/105");
            this.cmbBetonGuete.Items.Add("C100/115");
            this.txtAbstandGrundBewehrung.Text = ef.Grundabstand.ToString();
            // Any nonzero LandesNorm selects SIA. The write-back stores 1 for SIA and 0 for DIN,
            // so a value such as 2 reads back as 1.
            if (ef.LandesNorm != 0)
            {
                this.optNormSIA.Checked = true;
            }
            else
            {
                this.optNorm1045_1.Checked = true;
            }
            if (ef.Verbund != 0)
            {
                this.optVerbundII.Checked = true;
            }
            else
            {
                this.optVerbundI.Checked = true;
            }
            this.txtVersatzmass.Text = ef.Versatzmass.ToString();
            int count = this.cmbBetonGuete.Items.Count;
            for (int betonIndex = 0; betonIndex < count; betonIndex++)
            {
                string betonName = (string)this.cmbBetonGuete.Items[betonIndex];
                // The first item whose name starts with the grade is selected. For example, 25
                // selects "C25/30". Both the "B" and "C" prefixes are accepted.
                if (betonName.StartsWith("B" + ef.Betonguete.ToString()))
                {
                    this.cmbBetonGuete.SelectedIndex = betonIndex;
                    break;
                }
                if (betonName.StartsWith("C" + ef.Betonguete.ToString()))
                {
                    this.cmbBetonGuete.SelectedIndex = betonIndex;
                    break;
                }
            }
            count = this.cmbStahlGuete.Items.Count;
            // The text is set as a fallback in case no list entry contains the grade.
            this.cmbStahlGuete.SelectedIndex = -1;
            // cmbStahlGuete is an editable combo box, so the grade can stand as free text even if
            // no list entry matches it.
            this.cmbStahlGuete.Text = ef.Stahlguete.ToString();
            for (int i = 0; i < count; i++)
            {
                string stahlName = (string)this.cmbStahlGuete.Items[i];
                if (stahlName.Contains(ef.Stahlguete.ToString()))
                {
                    this.cmbStahlGuete.SelectedIndex = i;
                    break;
                }
            }
            string abstaende = "";
            count = ef.AnzahlZulagen;
            for (int j = 0; j < count; j++)
            {
                abstaende += ef.GetAbstandZulagen(j).ToString() + "\r\n";
            }
            // One spacing per line, each followed by CRLF. InitDurchmesser reads these lines back,
            // so the text must be set before it runs.
            this.txtAbstandZulage.Text = abstaende;
            // Builds one column per spacing plus the base column. DuChecked then has enough
            // entries for the loop below.
            this.InitDurchmesser();
            // Layer 0 is the base reinforcement and layers 1..n are the extra layers, so there is
            // always one more diameter column than spacings.
            count++;
            for (int m = 0; m < count; m++)
            {
                for (int k = 0; k < this.DuRund.Length; k++)
                {
                    bool @checked = ef.GetAuswahlDu(m, k);
                    this.DuChecked[m].SetChecked(k, @checked);
                    // Setting the check raises ItemCheck, which also writes DuChecked and
                    // recomputes the labels.
                    this.clb[m].SetItemChecked(k, @checked);
                }
            }
            // The lists already have the right item count, so they and their checks are kept. The
            // labels are recreated with plain text, and the Shown handler fills in their sums.
            this.InitDurchmesser();
            this.ShowDialog();
            // FlagZeige is -1 only after Berechnung. Cancel, Esc or closing the window leave it at
            // 0, and then ef is left untouched.
            if (this.FlagZeige != 0)
            {
                ef.LandesNorm = 0;
                if (this.optNormSIA.Checked)
                {
                    ef.LandesNorm = 1;
                }
                ef.Verbund = 0;
                if (this.optVerbundII.Checked)
                {
                    ef.Verbund = 1;
                }
                // Text without digits gives 0, e.g. an empty offset box.
                ef.Versatzmass = this.SucheIntWert(this.txtVersatzmass.Text);
                // "C25/30" reads back as 25. When no entry is selected, the stored grade is kept.
                if (this.cmbBetonGuete.SelectedIndex >= 0)
                {
                    ef.Betonguete = this.SucheIntWert((string)this.cmbBetonGuete.Items[this.cmbBetonGuete.SelectedIndex]);
                }
                // The steel grade is read from the combo text, so "B500A/B", "BSt 500 S" or a
                // typed "500" all give 500.
                ef.Stahlguete = this.SucheIntWert(this.cmbStahlGuete.Text);
                // The number of extra layers written back is taken from the text box at close
                // time, with blank and zero lines dropped.
                int[] zulagen = this.HoleAbstandZulagen();
                count = zulagen.Length;
                ef.InitAbstandZulagen(count);
                for (int n = 0; n < count; n++)
                {
                    ef.SetAbstandZulagen(n, zulagen[n]);
                }
                count++;
                // Layer count is spacings plus one for the base layer, matching the columns built
                // by InitDurchmesser.
                ef.InitAuswahlDu(count, this.DuRund.Length);
                for (int lage = 0; lage < count; lage++)
                {
                    for (int du = 0; du < this.DuRund.Length; du++)
                    {
                        ef.SetAuswahlDu(lage, du, this.DuChecked[lage].GetChecked(du));
                    }
                }
            }
            return this.FlagZeige;
        }

        private void cmdAbbruch_Click(object sender, EventArgs e)
        {
            // cmdAbbruch also has DialogResult Cancel. Either way FlagZeige stays 0.
            this.Close();
        }

        private void cmdBerechnung_Click(object sender, EventArgs e)
        {
            // Marks the dialog as confirmed before closing. Zeige checks this value after
            // ShowDialog returns.
            this.FlagZeige = -1;
            this.Close();
        }

        private void optNorm1045_1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optNorm1045_1.Checked)
            {
                // The current grade is passed along so the same grade is reselected in the new
                // norm's list, e.g. 500 matches "BSt 500 S".
                this.FuelleStahlGuete2(this.HoleStahlGuete());
                this.optVerbundI.Enabled = true;
                this.optVerbundII.Enabled = true;
            }
        }

        private void optNormSIA_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optNormSIA.Checked)
            {
                this.FuelleStahlGuete1(this.HoleStahlGuete());
                // Under SIA the bond zone cannot be changed, but its value is still written back
                // to ef.
                this.optVerbundI.Enabled = false;
                this.optVerbundII.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the steel list for SIA with a single entry. The entry is selected only when the
        /// grade, e.g. 500, matches "B500". Otherwise this method selects nothing.
        /// </summary>
        private void FuelleStahlGuete1(int Guete)
        {
            this.cmbStahlGuete.Items.Clear();
            this.cmbStahlGuete.Items.Add("B500A/B");
            int count = this.cmbStahlGuete.Items.Count;
            for (int i = 0; i < count; i++)
            {
                string stahlName = (string)this.cmbStahlGuete.Items[i];
                if (stahlName.StartsWith("B" + Guete.ToString()))
                {
                    this.cmbStahlGuete.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Same as FuelleStahlGuete1 for the DIN list. The prefix "BSt " plus the grade must match,
        /// so 500 selects "BSt 500 S".
        /// </summary>
        private void FuelleStahlGuete2(int Guete)
        {
            this.cmbStahlGuete.Items.Clear();
            this.cmbStahlGuete.Items.Add("BSt 500 S");
            int count = this.cmbStahlGuete.Items.Count;
            for (int i = 0; i < count; i++)
            {
                string stahlName = (string)this.cmbStahlGuete.Items[i];
                if (stahlName.StartsWith("BSt " + Guete.ToString()))
                {
                    this.cmbStahlGuete.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Reads the number from the selected concrete entry, e.g. "C30/37" gives 30.
        /// </summary>
        private double HoleBetonGuete()
        {
            int selectedIndex = this.cmbBetonGuete.SelectedIndex;
            if (selectedIndex >= 0)
            {
                return (double) this.SucheIntWert((string) this.cmbBetonGuete.Items[selectedIndex]);
            }
            // 25 is the default when no concrete grade is selected.
            return 25.0;
        }

        private int HoleStahlGuete()
        {
            return this.SucheIntWert(this.cmbStahlGuete.Text);
        }

        /// <summary>
        /// Returns the first run of decimal digits in the text as an int and ignores the rest. For
        /// example, "C25/30" gives 25, "BSt 500 S" gives 500 and "-5" gives 5. Text without digits
        /// gives 0. A digit run too long for int makes Convert.ToInt32 throw an OverflowException.
        /// </summary>
        private int SucheIntWert(string Info)
        {
            string result = "";
            bool flag = false;
            foreach(char c in Info.ToCharArray())
            {
                // ':' is the character right after '9', so this range covers exactly '0' to '9'.
                if ((c >= '0') && (c < ':'))
                {
                    result = result + c;
                    flag = true;
                }
                else if (flag)
                {
                    break;
                }
            }
            if (result.Length > 0)
            {
                return Convert.ToInt32(result);
            }
            return 0;
        }

        private void txtAbstandZulage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress comes before the multiline box inserts the new line. The line just typed is
            // therefore already complete in Lines, and the Enter still adds a line.
            if ('\r' == e.KeyChar)
            {
                this.InitDurchmesser();
                this.ZeigeQuerschnittZulage();
            }
        }

        /// <summary>
        /// Collects the positive number of each line in order. Blank lines, lines without digits
        /// and zeros are skipped. For example, the lines "150", "" and "0" with "200" give [150,
        /// 200].
        /// </summary>
        private int[] HoleAbstandZulagen()
        {
            int[] abstaende = new int[0];
            string[] lines = this.txtAbstandZulage.Lines;
            for (int line = 0; line < lines.Length; line++)
            {
                int wert = this.SucheIntWert(lines[line].Trim());
                if (wert > 0)
                {
                    int length = abstaende.Length;
                    Array.Resize<int>(ref abstaende, length + 1);
                    abstaende[length] = wert;
                }
            }
            return abstaende;
        }

        /// <summary>
        /// Lays out one column per layer, with the base layer first, across the width of the
        /// diameter group and a label above each column. For example, at the designer size of 639
        /// by 219 with two spacings, there are 3 columns of width 210. Each list is 201 by 187 at
        /// top 29, and each label sits at top 14.
        /// </summary>
        private void InitDurchmesser()
        {
            int[] abstaende = this.HoleAbstandZulagen();
            // Removes all lists and labels from the group. The lists themselves stay in clb and
            // are added back below.
            this.grpDurchmesser.Controls.Clear();
            int anzahl = abstaende.Length + 1;
            int left = 9;
            int top = 0x1d;
            int rand = 9;
            int height = (this.grpDurchmesser.Height - 9) - (top / 2);
            int spaltenBreite = (this.grpDurchmesser.Width - 9) / anzahl;
            // The arrays only grow. Existing lists are reused, so their check states survive a
            // change in the number of layers. Surplus lists are only hidden further down.
            if (anzahl > this.clb.Length)
            {
                Array.Resize<CheckedListBox>(ref this.clb, anzahl);
                Array.Resize<ListChecked>(ref this.DuChecked, anzahl);
            }
            // The labels are not reused, so any sum text on them is lost until
            // ZeigeQuerschnittZulage runs again.
            this.lblZulage = new Label[anzahl];
            this.grpDurchmesser.SuspendLayout();
            int i = 0;
            while (i < anzahl)
            {
                if (this.clb[i] == null)
                {
                    this.DuChecked[i] = new ListChecked(this.DuRund.Length);
                    this.clb[i] = new CheckedListBox();
                    // The Tag holds the column index that cmbListDu_Click uses to find the
                    // matching DuChecked entry.
                    this.clb[i].Tag = i;
                    for (int j = 0; j < this.DuRund.Length; j++)
                    {
                        this.clb[i].Items.Add(this.DuRund[j].RundstahlName);
                    }
                    this.clb[i].ItemCheck += new ItemCheckEventHandler(this.cmbListDu_Click);
                }
                else if (this.clb[i].Items.Count != this.DuRund.Length)
                {
                    this.DuChecked[i] = new ListChecked(this.DuRund.Length);
                    this.clb[i].Items.Clear();
                    for (int k = 0; k < this.DuRund.Length; k++)
                    {
                        this.clb[i].Items.Add(this.DuRund[k].RundstahlName);
                    }
                }
                this.clb[i].Location = new Point(left, top);
                this.clb[i].Size = new Size(spaltenBreite - rand, height - rand);
                this.clb[i].Visible = true;
                this.grpDurchmesser.Controls.Add(this.clb[i]);
                this.lblZulage[i] = new Label();
                this.lblZulage[i].Location = new Point(left, (top - rand) - 6);
                this.lblZulage[i].AutoSize = true;
                if (i == 0)
                {
                    this.lblZulage[i].Text = "Grundbewehrung";
                }
                else
                {
                    this.lblZulage[i].Text = i.ToString() + ". Zulage";
                }
                this.grpDurchmesser.Controls.Add(this.lblZulage[i]);
                left += spaltenBreite;
                i++;
            }
            // The remaining lists stay in clb and keep their DuChecked states, but they are not
            // re-added to the group.
            while (i < this.clb.Length)
            {
                this.clb[i].Visible = false;
                i++;
            }
            this.grpDurchmesser.ResumeLayout();
        }

        /// <summary>
        /// Repositions only the visible columns by reusing the first column's top and left offsets.
        /// The first column's left offset also serves as the margin, so the width split matches
        /// InitDurchmesser.
        /// </summary>
        private void grpDurchmesser_Resize(object sender, EventArgs e)
        {
            if (this.isInitialized)
            {
                int top = this.lblZulage[0].Top;
                int clbTop = this.clb[0].Top;
                int left = this.clb[0].Left;
                int rand = left;
                int height = (this.grpDurchmesser.Height - left) - (clbTop / 2);
                int anzahl = this.lblZulage.Length;
                int spaltenBreite = (this.grpDurchmesser.Width - left) / anzahl;
                for (int i = 0; i < anzahl; i++)
                {
                    this.clb[i].Location = new Point(left, clbTop);
                    this.clb[i].Size = new Size(spaltenBreite - rand, height - rand);
                    this.lblZulage[i].Location = new Point(left, top);
                    left += spaltenBreite;
                }
            }
        }

        /// <summary>
        /// For each visible column, the last checked diameter area is divided by that layer's
        /// spacing and scaled per metre. The results are summed from left to right into the labels.
        /// </summary>
        private void ZeigeQuerschnittZulage()
        {
            int grundAbstand = this.SucheIntWert(this.txtAbstandGrundBewehrung.Text);
            int[] zulagen = this.HoleAbstandZulagen();
            int length = this.clb.Length;
            double summe = 0.0;
            // Hidden columns left over from an earlier layout are still in clb and are skipped
            // here.
            for (int i = 0; i < length; i++)
            {
                if (this.clb[i].Visible)
                {
                    int index = -1;
                    double querschnitt = 0.0;
                    for (int j = 0; j < this.DuRund.Length; j++)
                    {
                        // When several diameters are checked in a column, the last checked one
                        // (highest index) is the one used.
                        if (this.DuChecked[i].GetChecked(j))
                        {
                            index = j;
                        }
                    }
                    // Column 0 is the base reinforcement; column i is the i-th extra layer with its
                    // own spacing.
                    int abstand = (i > 0 && i <= zulagen.Length) ? zulagen[i - 1] : grundAbstand;
                    if ((index >= 0) && (abstand > 0))
                    {
                        // Cross-section per metre from one bar area and a spacing in mm. For
                        // example, an area of 1.131 at 150 mm gives 1.131 / 150 * 1000 = 7.54
                        // cm²/m.
                        querschnitt = (this.DuRund[index].Querschnitt / Convert.ToDouble(abstand)) * 1000.0;
                    }
                    string str = "";
                    if (querschnitt > 0.0)
                    {
                        summe += querschnitt;
                        // The running total is cut, not rounded, to three decimals, so each label
                        // shows the sum of its own column and all columns to its left.
                        summe = Math.Truncate((double) (summe * 1000.0)) / 1000.0;
                        str = " - " + summe.ToString() + " cm²/m";
                    }
                    if (i == 0)
                    {
                        this.lblZulage[i].Text = "Grundbewehrung" + str;
                    }
                    else
                    {
                        this.lblZulage[i].Text = i.ToString() + ". Zulage" + str;
                    }
                }
            }
            this.MaxQuerschnittFEM = summe;
        }

        private void txtAbstandZulage_Validated(object sender, EventArgs e)
        {
            // Rebuilds the columns when focus leaves the spacing box, so the column count follows
            // the number of spacing lines.
            this.InitDurchmesser();
        }

        private void txtAbstandGrundBewehrung_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                this.ZeigeQuerschnittZulage();
                // Suppresses the Enter character in the single-line box.
                e.Handled = true;
            }
        }

        private void txtAbstandGrundBewehrung_Validated(object sender, EventArgs e)
        {
            // The base spacing only affects column 0's value, so the columns are not rebuilt here.
            this.ZeigeQuerschnittZulage();
        }

        private void clsRuwaFEM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview lets the form see Esc before the focused control. Closing here leaves
            // FlagZeige at 0, which counts as cancel.
            if (0x1b == e.KeyChar)
            {
                this.Close();
                e.Handled = true;
            }
        }

        /// <summary>
        /// ItemCheck fires before the list changes its state, so the new state is taken from
        /// e.NewValue and mirrored into DuChecked before the sum is recomputed. Reading the list's
        /// own CheckedItems here would still give the old state.
        /// </summary>
        private void cmbListDu_Click(object sender, ItemCheckEventArgs e)
        {
            // The Tag set in InitDurchmesser maps the sender list to its column in DuChecked.
            int index = (int) ((CheckedListBox) sender).Tag;
            if (e.NewValue == CheckState.Checked)
            {
                this.DuChecked[index].SetChecked(e.Index, true);
            }
            else
            {
                this.DuChecked[index].SetChecked(e.Index, false);
            }
            this.ZeigeQuerschnittZulage();
        }

        private void clsRuwaFEM_Shown(object sender, EventArgs e)
        {
            // Zeige recreated the labels after setting the checks, so the sums are computed again
            // once the dialog is on screen.
            this.ZeigeQuerschnittZulage();
        }

        /// <summary>
        /// Only the designer container is disposed here. The dynamically created lists and labels
        /// belong to the form through the group's Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. KeyPreview is switched on here so that Esc reaches the form handler.
        /// The diameter group is anchored on all sides, so resizing the window raises its Resize
        /// event.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdBerechnung = new Button();
            this.cmdAbbruch = new Button();
            this.grpAbstand = new GroupBox();
            this.txtAbstandGrundBewehrung = new TextBox();
            this.txtAbstandZulage = new TextBox();
            this.lblAbstand = new Label();
            this.lblGrundabstand = new Label();
            this.grpParameter = new GroupBox();
            this.txtVersatzmass = new TextBox();
            this.lblVersatzmass = new Label();
            this.cmbStahlGuete = new ComboBox();
            this.cmbBetonGuete = new ComboBox();
            this.lblStahlguete = new Label();
            this.lblBetonGuete = new Label();
            this.grpLandesNorm = new GroupBox();
            this.optNormSIA = new RadioButton();
            this.optNorm1045_1 = new RadioButton();
            this.grpVerbund = new GroupBox();
            this.optVerbundII = new RadioButton();
            this.optVerbundI = new RadioButton();
            this.grpDurchmesser = new GroupBox();
            this.grpAbstand.SuspendLayout();
            this.grpParameter.SuspendLayout();
            this.grpLandesNorm.SuspendLayout();
            this.grpVerbund.SuspendLayout();
            base.SuspendLayout();
            this.cmdBerechnung.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdBerechnung.Location = new Point(0x1c8, 20);
            this.cmdBerechnung.Name = "cmdBerechnung";
            this.cmdBerechnung.Size = new Size(0x59, 0x1c);
            this.cmdBerechnung.TabIndex = 2;
            this.cmdBerechnung.Text = "Berechnung";
            this.cmdBerechnung.UseVisualStyleBackColor = true;
            this.cmdBerechnung.Click += new EventHandler(this.cmdBerechnung_Click);
            this.cmdAbbruch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdAbbruch.DialogResult = DialogResult.Cancel;
            this.cmdAbbruch.Location = new Point(0x227, 20);
            this.cmdAbbruch.Name = "cmdAbbruch";
            this.cmdAbbruch.Size = new Size(0x59, 0x1c);
            this.cmdAbbruch.TabIndex = 3;
            this.cmdAbbruch.Text = "Abbruch";
            this.cmdAbbruch.UseVisualStyleBackColor = true;
            this.cmdAbbruch.Click += new EventHandler(this.cmdAbbruch_Click);
            this.grpAbstand.Controls.Add(this.txtAbstandGrundBewehrung);
            this.grpAbstand.Controls.Add(this.txtAbstandZulage);
            this.grpAbstand.Controls.Add(this.lblAbstand);
            this.grpAbstand.Controls.Add(this.lblGrundabstand);
            this.grpAbstand.Location = new Point(7, 12);
            this.grpAbstand.Name = "grpAbstand";
            this.grpAbstand.Size = new Size(0x8a, 144);
            this.grpAbstand.TabIndex = 0x12;
            this.grpAbstand.TabStop = false;
            this.grpAbstand.Text = "Abstand  [mm]";
            this.txtAbstandGrundBewehrung.Enabled = false;
            this.txtAbstandGrundBewehrung.Location = new Point(9, 0x20);
            this.txtAbstandGrundBewehrung.Name = "txtAbstandGrundBewehrung";
            this.txtAbstandGrundBewehrung.Size = new Size(0x77, 20);
            this.txtAbstandGrundBewehrung.TabIndex = 0x14;
            this.txtAbstandGrundBewehrung.Validated += new EventHandler(this.txtAbstandGrundBewehrung_Validated);
            this.txtAbstandGrundBewehrung.KeyPress += new KeyPressEventHandler(this.txtAbstandGrundBewehrung_KeyPress);
            this.txtAbstandZulage.Location = new Point(9, 0x48);
            this.txtAbstandZulage.Multiline = true;
            this.txtAbstandZulage.Name = "txtAbstandZulage";
            this.txtAbstandZulage.ScrollBars = ScrollBars.Vertical;
            this.txtAbstandZulage.Size = new Size(0x77, 0x3f);
            this.txtAbstandZulage.TabIndex = 12;
            this.txtAbstandZulage.Validated += new EventHandler(this.txtAbstandZulage_Validated);
            this.txtAbstandZulage.KeyPress += new KeyPressEventHandler(this.txtAbstandZulage_KeyPress);
            this.lblAbstand.AutoSize = true;
            this.lblAbstand.Location = new Point(6, 0x38);
            this.lblAbstand.Name = "lblAbstand";
            this.lblAbstand.Size = new Size(0x2e, 13);
            this.lblAbstand.TabIndex = 11;
            this.lblAbstand.Text = "Zulagen";
            this.lblGrundabstand.AutoSize = true;
            this.lblGrundabstand.Location = new Point(6, 0x10);
            this.lblGrundabstand.Name = "lblGrundabstand";
            this.lblGrundabstand.Size = new Size(0x59, 13);
            this.lblGrundabstand.TabIndex = 9;
            this.lblGrundabstand.Text = "Grundbewehrung";
            this.grpParameter.Controls.Add(this.txtVersatzmass);
            this.grpParameter.Controls.Add(this.lblVersatzmass);
            this.grpParameter.Controls.Add(this.cmbStahlGuete);
            this.grpParameter.Controls.Add(this.cmbBetonGuete);
            this.grpParameter.Controls.Add(this.lblStahlguete);
            this.grpParameter.Controls.Add(this.lblBetonGuete);
            this.grpParameter.Location = new Point(0x135, 12);
            this.grpParameter.Name = "grpParameter";
            this.grpParameter.Size = new Size(0x8a, 144);
            this.grpParameter.TabIndex = 0x13;
            this.grpParameter.TabStop = false;
            this.grpParameter.Text = "Bewehrungsparameter";
            this.txtVersatzmass.Location = new Point(9, 0x70);
            this.txtVersatzmass.Name = "txtVersatzmass";
            this.txtVersatzmass.Size = new Size(0x77, 20);
            this.txtVersatzmass.TabIndex = 0x13;
            this.lblVersatzmass.AutoSize = true;
            this.lblVersatzmass.Location = new Point(6, 0x60);
            this.lblVersatzmass.Name = "lblVersatzmass";
            this.lblVersatzmass.Size = new Size(0x5e, 13);
            this.lblVersatzmass.TabIndex = 0x12;
            this.lblVersatzmass.Text = "Versatzmass  [mm]";
            this.cmbStahlGuete.FormattingEnabled = true;
            this.cmbStahlGuete.Location = new Point(9, 0x48);
            this.cmbStahlGuete.Name = "cmbStahlGuete";
            this.cmbStahlGuete.Size = new Size(0x77, 0x15);
            this.cmbStahlGuete.TabIndex = 0x11;
            this.cmbBetonGuete.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBetonGuete.FormattingEnabled = true;
            this.cmbBetonGuete.Location = new Point(9, 0x20);
            this.cmbBetonGuete.Name = "cmbBetonGuete";
            this.cmbBetonGuete.Size = new Size(0x77, 0x15);
            this.cmbBetonGuete.TabIndex = 0x10;
            this.lblStahlguete.AutoSize = true;
            this.lblStahlguete.Location = new Point(6, 0x38);
            this.lblStahlguete.Name = "lblStahlguete";
            this.lblStahlguete.Size = new Size(0x63, 13);
            this.lblStahlguete.TabIndex = 15;
            this.lblStahlguete.Text = "Stahllgüte  [MN/m²]";
            this.lblBetonGuete.AutoSize = true;
            this.lblBetonGuete.Location = new Point(6, 0x10);
            this.lblBetonGuete.Name = "lblBetonGuete";
            this.lblBetonGuete.Size = new Size(0x65, 13);
            this.lblBetonGuete.TabIndex = 14;
            this.lblBetonGuete.Text = "Betongüte  [MN/m²]";
            this.grpLandesNorm.Controls.Add(this.optNormSIA);
            this.grpLandesNorm.Controls.Add(this.optNorm1045_1);
            this.grpLandesNorm.Location = new Point(0x97, 12);
            this.grpLandesNorm.Name = "grpLandesNorm";
            this.grpLandesNorm.Size = new Size(0x98, 0x45);
            this.grpLandesNorm.TabIndex = 20;
            this.grpLandesNorm.TabStop = false;
            this.grpLandesNorm.Text = "Landesnorm";
            this.optNormSIA.AutoSize = true;
            this.optNormSIA.Location = new Point(6, 0x2a);
            this.optNormSIA.Name = "optNormSIA";
            this.optNormSIA.Size = new Size(0x5b, 0x11);
            this.optNormSIA.TabIndex = 5;
            this.optNormSIA.TabStop = true;
            this.optNormSIA.Text = "SIA (Schweiz)";
            this.optNormSIA.UseVisualStyleBackColor = true;
            this.optNormSIA.CheckedChanged += new EventHandler(this.optNormSIA_CheckedChanged);
            this.optNorm1045_1.AutoSize = true;
            this.optNorm1045_1.Location = new Point(6, 0x13);
            this.optNorm1045_1.Name = "optNorm1045_1";
            this.optNorm1045_1.Size = new Size(80, 0x11);
            this.optNorm1045_1.TabIndex = 4;
            this.optNorm1045_1.TabStop = true;
            this.optNorm1045_1.Text = "DIN 1045-1";
            this.optNorm1045_1.UseVisualStyleBackColor = true;
            this.optNorm1045_1.CheckedChanged += new EventHandler(this.optNorm1045_1_CheckedChanged);
            this.grpVerbund.Controls.Add(this.optVerbundII);
            this.grpVerbund.Controls.Add(this.optVerbundI);
            this.grpVerbund.Location = new Point(0x97, 0x58);
            this.grpVerbund.Name = "grpVerbund";
            this.grpVerbund.Size = new Size(0x98, 0x44);
            this.grpVerbund.TabIndex = 0x15;
            this.grpVerbund.TabStop = false;
            this.grpVerbund.Text = "Verbundbereich";
            this.optVerbundII.AutoSize = true;
            this.optVerbundII.Location = new Point(6, 0x2a);
            this.optVerbundII.Name = "optVerbundII";
            this.optVerbundII.Size = new Size(0x4a, 0x11);
            this.optVerbundII.TabIndex = 3;
            this.optVerbundII.TabStop = true;
            this.optVerbundII.Text = "Verbund II";
            this.optVerbundII.UseVisualStyleBackColor = true;
            this.optVerbundI.AutoSize = true;
            this.optVerbundI.Location = new Point(6, 0x13);
            this.optVerbundI.Name = "optVerbundI";
            this.optVerbundI.Size = new Size(0x47, 0x11);
            this.optVerbundI.TabIndex = 2;
            this.optVerbundI.TabStop = true;
            this.optVerbundI.Text = "Verbund I";
            this.optVerbundI.UseVisualStyleBackColor = true;
            this.grpDurchmesser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpDurchmesser.Location = new Point(7, 0xa2);
            this.grpDurchmesser.Name = "grpDurchmesser";
            this.grpDurchmesser.Size = new Size(0x27f, 0xdb);
            this.grpDurchmesser.TabIndex = 0x16;
            this.grpDurchmesser.TabStop = false;
            this.grpDurchmesser.Text = "Durchmesser für Grundbewehrung und Zulagen";
            this.grpDurchmesser.Resize += new EventHandler(this.grpDurchmesser_Resize);
            this.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x28c, 0x182);
            base.Controls.Add(this.grpDurchmesser);
            base.Controls.Add(this.grpVerbund);
            base.Controls.Add(this.grpLandesNorm);
            base.Controls.Add(this.grpParameter);
            base.Controls.Add(this.grpAbstand);
            base.Controls.Add(this.cmdBerechnung);
            base.Controls.Add(this.cmdAbbruch);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            base.Name = "clsRuwaFEM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parameter für FEM-Berechnung";
            base.Shown += new EventHandler(this.clsRuwaFEM_Shown);
            base.KeyPress += new KeyPressEventHandler(this.clsRuwaFEM_KeyPress);
            this.grpAbstand.ResumeLayout(false);
            this.grpAbstand.PerformLayout();
            this.grpParameter.ResumeLayout(false);
            this.grpParameter.PerformLayout();
            this.grpLandesNorm.ResumeLayout(false);
            this.grpLandesNorm.PerformLayout();
            this.grpVerbund.ResumeLayout(false);
            this.grpVerbund.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
