/*
 * Lets the user add, remove and adjust the cross and lengthwise bends of a prototype mat, and
 * pushes each edit to the main form's view. A list box is bound to the bend collection for the
 * chosen direction. Selecting an entry loads its position, angle and diameter into the text boxes
 * and sliders. A slider writes into the selected bend from its ValueChanged handler. A text box
 * writes in its Validated handler, after Validating has checked its pattern and range. Adding a
 * bend copies the prototype's bends onto every mat in the list passed in. The position slider
 * counts thousandths of a metre and the angle slider whole degrees.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using alraNor;
using valsaNo.Events;

#endregion

namespace valsaNo.Dialoge
{
    /// <summary>
    /// Edits the bends of a prototype mat, with positions in metres and angles in degrees. Each
    /// change redraws the main view through mf.
    /// </summary>
    public class MattenBiegungDlg : Form
    {
        /// <summary>
        /// Main form; each handler that changes a bend calls its UpdateView, and adding or removing
        /// also uses its project elements and change event.
        /// </summary>
        private Form1 mf;
        /// <summary>
        /// The mat being edited; its QuerBiegungen and LaengsBiegungen lists serve in turn as the
        /// list box data source.
        /// </summary>
        private Matte prototypeMatte;
        /// <summary>
        /// Each handler reassigns this from the list selection before writing to it, so it carries
        /// nothing from one call to the next.
        /// </summary>
        private MattenBiegung biegung;
        private IContainer components;
        private ListBox listBox;
        private Button button1;
        private Button button2;
        private Button AddBtn;
        private Button RemoveBtn;
        private Label label1;
        private Label label2;
        private TextBox tb_d;
        private TextBox tb_winkel;
        private TextBox tb_position;
        private TrackBar trackBarPosition;
        private TrackBar trackBarWinkel;
        private RadioButton radioButtonQuer;
        private RadioButton radioButtonLaengs;
        private GroupBox groupBox1;
        private Panel eingabePanel;
        private Label label3;
        private ErrorProvider errorProvider;
        /// <summary>
        /// This initial empty list is replaced by the caller's list in the constructor.
        /// </summary>
        private List<Matte> zuVerlegendeMatten = new List<Matte>();

        /// <summary>
        /// Accepts an optional leading digit or minus sign, then digits, at most one '.' or ',' and
        /// more digits. "-1,5" and "2.75" match. The empty string also matches, and tb_d_Validating
        /// rejects it with a separate length check.
        /// </summary>
        private string pattern = @"^(\d|-)?(\d)*(\,|\.)?\d*$";

        #region Constructor

        /// <summary>
        /// m is the prototype whose bends are edited, and matten holds the mats that take over its
        /// bends when one is added.
        /// </summary>
        public MattenBiegungDlg(Form1 mf, Matte m, List<Matte> matten)
        {
            // Must run first, because InitList sets properties on the controls it creates.
            InitializeComponent();

            this.mf = mf;
            prototypeMatte = m;
            // The caller's list is kept, not copied, so bends copied in addBtn_Click reach the
            // caller's mats.
            zuVerlegendeMatten = matten;

            InitList();

            tb_position.Focus();
        }

        #endregion

        #region Init Listbox

        private void InitList()
        {
            LoadListBox();
        }

        /// <summary>
        /// Binds to the cross bends, since the designer starts with radioButtonQuer checked.
        /// </summary>
        private void LoadListBox()
        {
            // The position slider works in thousandths of the mat length, so a Laenge of 2.5 gives
            // Maximum 2500.
            trackBarPosition.Maximum = (int) (prototypeMatte.Laenge*1000);
            listBox.Items.Clear();
            listBox.DataSource = prototypeMatte.QuerBiegungen;
            listBox.DisplayMember = "Position";

            // The input panel starts disabled in the designer and is enabled here only if there is
            // already a bend to edit; otherwise the first add enables it.
            if (prototypeMatte.QuerBiegungen.Count > 0)
            {
                eingabePanel.Enabled = true;
            }
        }

        private void RefreshListBox()
        {

            // Refresh makes the bound list box re-read the collection. addBtn_Click relies on this
            // before it selects the last index.
            if (radioButtonQuer.Checked)
            {
                ((CurrencyManager) BindingContext[prototypeMatte.QuerBiegungen]).Refresh();
                // Cross bends range over the mat length and lengthwise bends over its width, so
                // the slider maximum follows the chosen direction.
                trackBarPosition.Maximum = (int) (prototypeMatte.Laenge*1000);
            }
            if (radioButtonLaengs.Checked)
            {
                ((CurrencyManager) BindingContext[prototypeMatte.LaengsBiegungen]).Refresh();
                trackBarPosition.Maximum = (int) (prototypeMatte.Breite*1000);
            }


        }
        #endregion

        #region Form events


        /// <summary>
        /// Copies the selected bend into the inputs; setting the sliders here raises their
        /// ValueChanged handlers as well.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the bound list is empty or nothing is selected, and the
            // inputs then keep their previous text.
            if (listBox.SelectedItem == null)
            {
                return;
            }
            tb_position.Text = ((MattenBiegung) listBox.SelectedItem).Position.ToString("0.00");
            tb_winkel.Text = ((MattenBiegung) listBox.SelectedItem).BiegeWinkel.ToString("0.00");
            // The bend stores a radius, while tb_d shows the diameter, which is twice that radius.
            double d = (((MattenBiegung) listBox.SelectedItem).BiegeRadius*2);
            tb_d.Text = d.ToString("0.00");
            // If the slider value changes, its ValueChanged handler writes the truncated value
            // back into the selected bend, so a position of 1.2345 ends as 1.234.
            trackBarPosition.Value = (int) (((MattenBiegung) listBox.SelectedItem).Position*1000);
            // The cast truncates the angle, so 12.7 puts the slider at 12, and if that changes the
            // slider, its handler writes 12 back into the bend.
            trackBarWinkel.Value = (int) (((MattenBiegung) listBox.SelectedItem).BiegeWinkel);
        }

        #endregion

        #region Button events

        private void addBtn_Click(object sender, EventArgs e)
        {
            eingabePanel.Enabled = true;

            // A new bend starts at half the mat width with angle 0 in both directions, and the
            // slider is moved to the same point below.
            MattenBiegung newBiegung = new MattenBiegung(prototypeMatte.Breite*0.5, 0, 0);
            if (radioButtonQuer.Checked)
            {
                prototypeMatte.QuerBiegungen.Add(newBiegung);
            }
            else
            {
                prototypeMatte.LaengsBiegungen.Add(newBiegung);
            }

            // Records the new bend as the current one in the main form's project elements.
            mf.CurrentProjectElements.CurrentMattenBiegung = newBiegung;

            RefreshListBox();
            if (radioButtonQuer.Checked)
            {
                // Selecting the last index raises listBox_SelectedIndexChanged, which loads the
                // new bend into the text boxes and sliders.
                listBox.SelectedIndex = prototypeMatte.QuerBiegungen.Count - 1;
            }
            else
            {
                listBox.SelectedIndex = prototypeMatte.LaengsBiegungen.Count - 1;
            }

            // Every mat being placed copies the prototype's bends, so the new bend appears on all
            // of them.
            foreach (Matte m in zuVerlegendeMatten)
            {
                m.UebernehmeBiegungenVon(prototypeMatte);
            }

            // With a Breite of 1.2 the slider goes to 600, and if that changes its value,
            // trackBarPosition_ValueChanged writes 0.6 into the selected bend.
            trackBarPosition.Value = (int) (prototypeMatte.Breite*0.5 *1000);
            trackBarWinkel.Value = 0;
            mf.UpdateView();
        }

        /// <summary>
        /// Removes a bend of the chosen direction, then refreshes the list, raises the main form's
        /// change event for the prototype and redraws.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            double position;
            // If the position text does not parse, nothing is removed and the view is not redrawn.
            if (!double.TryParse(tb_position.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out position))
            {
                return;
            }
            if (radioButtonQuer.Checked)
            {
                // The bend to remove is found by the position text, not by the list selection. The
                // text is parsed with the current culture.
                prototypeMatte.RemoveQuerBiegung(position);
            }
            if (radioButtonLaengs.Checked)
            {
                prototypeMatte.RemoveLaengsBiegung(position);
            }
            RefreshListBox();
            mf.OnVerteilungChanged(new VerteilungChangedEventArgs(prototypeMatte));
            mf.UpdateView();
        }

        #endregion

        #region Eingabe überprüfen

        /// <summary>
        /// Setting e.Cancel keeps focus in the box and stops tb_position_Validated from running, so
        /// the bend is not changed.
        /// </summary>
        private void tb_position_Validating(object sender, CancelEventArgs e)
        {
            if (!Regex.IsMatch(tb_position.Text, pattern))
            {
                errorProvider.SetError(tb_position, "Die Eingabe ist nicht zulässig!");
                e.Cancel = true;
            }
            else
            {
                errorProvider.SetError(tb_position, "");
                // Both '.' and ',' become the current culture's decimal separator so the parse
                // below accepts either. Under a culture using ',', "1.25" becomes "1,25" and
                // parses as 1.25.
                tb_position.Text = tb_position.Text.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                tb_position.Text = tb_position.Text.Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

                double number;
                // Text can match the pattern and still fail here; "-" alone matches the pattern
                // but is not a number, and so does the empty string.
                if (!double.TryParse(tb_position.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
                {
                    errorProvider.SetError(tb_position, "Die Eingabe ist nicht zulässig!");
                    e.Cancel = true;
                    return;
                }
                // The slider holds thousandths, so its bounds divided by 1000 give the range in
                // metres. A Laenge of 2.5 gives Maximum 2500 and a limit of 2.50 m, so text and
                // slider share one range.
                double maximum = trackBarPosition.Maximum/1000.0;
                double minimum = trackBarPosition.Minimum/1000.0;
                if (number > maximum)
                {
                    errorProvider.SetError(tb_position, "Der Maximalwert von " + maximum.ToString("0.00") + " m wurde überschritten.");
                    e.Cancel = true;
                }
                else if (number < minimum)
                {
                    errorProvider.SetError(tb_position, "Der Minimalwert von " + minimum.ToString("0.00") + " m wurde unterschritten.");
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tb_position, "");
                }
                
            }
        }


        /// <summary>
        /// Follows the same steps as tb_position_Validating, but the bounds are the slider's limits
        /// in degrees with no scaling.
        /// </summary>
        private void tb_winkel_Validating(object sender, CancelEventArgs e)
        {
            if (!Regex.IsMatch(tb_winkel.Text, pattern))
            {
                errorProvider.SetError(tb_winkel, "Die Eingabe ist nicht zulässig!");
                e.Cancel = true;
            }
            else
            {
                errorProvider.SetError(tb_winkel, "");
                tb_winkel.Text = tb_winkel.Text.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                tb_winkel.Text = tb_winkel.Text.Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

                double number;
                if (!double.TryParse(tb_winkel.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
                {
                    errorProvider.SetError(tb_winkel, "Die Eingabe ist nicht zulässig!");
                    e.Cancel = true;
                    return;
                }
                // The angle bounds come from the slider, which the designer sets to -180 to 180
                // degrees.
                double maximum = trackBarWinkel.Maximum;
                double minimum = trackBarWinkel.Minimum;
                if (number > maximum)
                {
                    errorProvider.SetError(tb_winkel, "Der Maximalwert von " + maximum.ToString("0.00") + "° wurde überschritten.");
                    e.Cancel = true;
                }else if (number < minimum)
                {
                    errorProvider.SetError(tb_winkel, "Der Minimalwert von " + minimum.ToString("0.00") + "° wurde unterschritten.");
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tb_winkel, "");
                }
            }
        }

        /// <summary>
        /// No error text is set on failure, and no Validated handler is attached, so the diameter
        /// typed here is not written to a bend. The designer hides this box and its label.
        /// </summary>
        private void tb_d_Validating(object sender, CancelEventArgs e)
        {
            if (!Regex.IsMatch(tb_d.Text, pattern) || (tb_d.Text.Length == 0))
            {
                e.Cancel = true;
            }
            else
            {
                // Unlike the other boxes, '.' is replaced with a fixed ',' regardless of culture.
                tb_d.Text = tb_d.Text.Replace('.', ',');
            }
        }

        #endregion

        private void tb_position_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Moving focus raises Validating and Validated on this box, so Enter applies the
                // typed position before the angle box gets focus.
                tb_winkel.Focus();
            }
        }

        /// <summary>
        /// Enter here moves focus back to the position box, so Enter alternates between the two
        /// boxes and validates each one as it leaves.
        /// </summary>
        private void tb_winkel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tb_position.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus to the position box, which raises Validating on this box.
        /// </summary>
        private void tb_d_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tb_position.Focus();
            }
        }

        /// <summary>
        /// Raised both by dragging and whenever code sets Value, as in the list selection,
        /// addBtn_Click and tb_winkel_Validated.
        /// </summary>
        private void trackBarWinkel_ValueChanged(object sender, EventArgs e)
        {
            double value = trackBarWinkel.Value;
            if (radioButtonQuer.Checked)
            {
                // The bend is written only when the current direction has bends. The text box
                // follows the slider either way.
                if ((prototypeMatte.QuerBiegungen.Count > 0))
                {
                    biegung = (MattenBiegung)listBox.SelectedItem;
                    biegung.BiegeWinkel = value;
                    mf.UpdateView();
                }
            }
            else
            {
                if ((prototypeMatte.LaengsBiegungen.Count > 0))
                {
                    biegung = (MattenBiegung)listBox.SelectedItem;
                    biegung.BiegeWinkel = value;
                    mf.UpdateView();
                }
            }

            // Setting Text does not raise Validating; only a change of focus does.
            tb_winkel.Text = value.ToString("0.00");
        }

        /// <summary>
        /// Converts thousandths back to metres: a slider value of 1234 gives 1.234.
        /// </summary>
        private void trackBarPosition_ValueChanged(object sender, EventArgs e)
        {
            double value = (trackBarPosition.Value) / 1000.0;
            if (radioButtonQuer.Checked)
            {
                if ((prototypeMatte.QuerBiegungen.Count > 0))
                {
                    biegung = (MattenBiegung)listBox.SelectedItem;
                    biegung.Position = value;
                    mf.UpdateView();
                }
            }
            else
            {
                if ((prototypeMatte.LaengsBiegungen.Count > 0))
                {
                    biegung = (MattenBiegung)listBox.SelectedItem;
                    biegung.Position = value;
                    mf.UpdateView();
                }
            }

            // The text shows two decimals, so 1.234 is displayed as 1.23 in the current culture's
            // format.
            tb_position.Text = value.ToString("0.00");
        }

        /// <summary>
        /// Raised when the button is checked and when it is unchecked. Between this handler and
        /// radioButtonLaengs_CheckedChanged, the button that loses its check sets the data source
        /// to the other direction's list.
        /// </summary>
        private void radioButtonQuer_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButtonQuer.Checked)
            {
                listBox.DataSource = prototypeMatte.LaengsBiegungen;
            }
            // Only enables the panel; neither direction handler disables it again.
            if (prototypeMatte.LaengsBiegungen.Count > 0)
            {
                eingabePanel.Enabled = true;
            }
            RefreshListBox();
        }

        private void radioButtonLaengs_CheckedChanged(object sender, EventArgs e)
        {
            // Here the refresh runs before the data source switch, the reverse of the order in
            // radioButtonQuer_CheckedChanged.
            RefreshListBox();
            if (!radioButtonLaengs.Checked)
            {
                listBox.DataSource = prototypeMatte.QuerBiegungen;
            }
            if (prototypeMatte.QuerBiegungen.Count > 0)
            {
                eingabePanel.Enabled = true;
            }
        }

        /// <summary>
        /// Runs only after tb_winkel_Validating succeeded, and writes the typed angle into the
        /// selected bend of the chosen direction.
        /// </summary>
        private void tb_winkel_Validated(object sender, EventArgs e)
        {
            double value = Convert.ToDouble(tb_winkel.Text);
            if (radioButtonQuer.Checked)
            {
                if ((prototypeMatte.QuerBiegungen.Count > 0))
                {
                    biegung = (MattenBiegung) listBox.SelectedItem;
                    biegung.BiegeWinkel = value;
                    mf.UpdateView();
                }
            }
            else
            {
                if ((prototypeMatte.LaengsBiegungen.Count > 0))
                {
                    biegung = (MattenBiegung)listBox.SelectedItem;
                    biegung.BiegeWinkel = value;
                    mf.UpdateView();
                }
            }

            tb_winkel.Text = value.ToString("0.00");
            // The cast truncates: a typed 45.7 moves the slider to 45, and its handler then
            // overwrites the bend with 45 whenever the slider was not already at 45.
            trackBarWinkel.Value =(int) value;
        }

        /// <summary>
        /// Writes the typed position into the selected bend of the chosen direction, then puts the
        /// text and slider in step with it.
        /// </summary>
        private void tb_position_Validated(object sender, EventArgs e)
        {
            // Parsed with the current culture, like the text that tb_position_Validating prepared.
            double value = Convert.ToDouble(tb_position.Text);
            if (radioButtonQuer.Checked)
            {
                if ((prototypeMatte.QuerBiegungen.Count > 0))
                {
                    biegung = (MattenBiegung) listBox.SelectedItem;
                    biegung.Position = value;
                    mf.UpdateView();
                }
            }
            else
            {
                if ((prototypeMatte.LaengsBiegungen.Count > 0))
                {
                    biegung = (MattenBiegung)listBox.SelectedItem;
                    biegung.Position = value;
                    mf.UpdateView();
                }
            }
            tb_position.Text = value.ToString("0.00");
            // Validated runs only when Validating did not cancel, so value * 1000 lies within the
            // slider's bounds. Setting the slider raises trackBarPosition_ValueChanged, which
            // writes the position again in whole thousandths: 1.2345 gives 1234 and then 1.234.
            trackBarPosition.Value =(int) (value * 1000);
        }

        /// <summary>
        /// Escape closes and frees the form through Dispose; no DialogResult is assigned here.
        /// </summary>
        private void MattenBiegungDlg_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches the form even while a text box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// components holds the ErrorProvider, which is created with it as its container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// trackBarPosition gets no Maximum here; LoadListBox and RefreshListBox set it from the
        /// mat's size. Ok and Abbrechen only set DialogResult, and bends are written as they are
        /// edited, so neither button changes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.listBox = new ListBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.AddBtn = new Button();
            this.RemoveBtn = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tb_d = new TextBox();
            this.tb_winkel = new TextBox();
            this.tb_position = new TextBox();
            this.trackBarPosition = new TrackBar();
            this.trackBarWinkel = new TrackBar();
            this.radioButtonQuer = new RadioButton();
            this.radioButtonLaengs = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.eingabePanel = new Panel();
            this.label3 = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            ((ISupportInitialize) (this.trackBarPosition)).BeginInit();
            ((ISupportInitialize) (this.trackBarWinkel)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.eingabePanel.SuspendLayout();
            ((ISupportInitialize) (this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new Point(12, 87);
            this.listBox.Name = "listBox";
            this.listBox.Size = new Size(180, 95);
            this.listBox.TabIndex = 0;
            this.listBox.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(212, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(212, 41);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Abbrechen";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // AddBtn
            // 
            this.AddBtn.Location = new Point(212, 70);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new Size(75, 23);
            this.AddBtn.TabIndex = 6;
            this.AddBtn.Text = "Hinzufügen";
            this.AddBtn.UseVisualStyleBackColor = true;
            this.AddBtn.Click += new EventHandler(this.addBtn_Click);
            // 
            // RemoveBtn
            // 
            this.RemoveBtn.Location = new Point(212, 99);
            this.RemoveBtn.Name = "RemoveBtn";
            this.RemoveBtn.Size = new Size(75, 23);
            this.RemoveBtn.TabIndex = 7;
            this.RemoveBtn.Text = "Entfernen";
            this.RemoveBtn.UseVisualStyleBackColor = true;
            this.RemoveBtn.Click += new EventHandler(this.button4_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 88);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Position:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Biegewinkel:";
            // 
            // tb_d
            // 
            this.tb_d.Location = new Point(128, 165);
            this.tb_d.Name = "tb_d";
            this.tb_d.Size = new Size(52, 20);
            this.tb_d.TabIndex = 3;
            this.tb_d.Text = "0,000";
            this.tb_d.Visible = false;
            this.tb_d.KeyDown += new KeyEventHandler(this.tb_d_KeyDown);
            this.tb_d.Validating += new CancelEventHandler(this.tb_d_Validating);
            // 
            // tb_winkel
            // 
            this.tb_winkel.Location = new Point(128, 8);
            this.tb_winkel.Name = "tb_winkel";
            this.tb_winkel.Size = new Size(52, 20);
            this.tb_winkel.TabIndex = 2;
            this.tb_winkel.Text = "0,00";
            this.tb_winkel.Validated += new EventHandler(this.tb_winkel_Validated);
            this.tb_winkel.KeyDown += new KeyEventHandler(this.tb_winkel_KeyDown);
            this.tb_winkel.Validating += new CancelEventHandler(this.tb_winkel_Validating);
            // 
            // tb_position
            // 
            this.tb_position.Location = new Point(128, 85);
            this.tb_position.Name = "tb_position";
            this.tb_position.Size = new Size(52, 20);
            this.tb_position.TabIndex = 1;
            this.tb_position.Text = "0,00";
            this.tb_position.Validated += new EventHandler(this.tb_position_Validated);
            this.tb_position.KeyDown += new KeyEventHandler(this.tb_position_KeyDown);
            this.tb_position.Validating += new CancelEventHandler(this.tb_position_Validating);
            // 
            // trackBarPosition
            // 
            this.trackBarPosition.Location = new Point(0, 111);
            this.trackBarPosition.Name = "trackBarPosition";
            this.trackBarPosition.Size = new Size(275, 45);
            this.trackBarPosition.SmallChange = 10;
            this.trackBarPosition.TabIndex = 8;
            this.trackBarPosition.TickFrequency = 100;
            this.trackBarPosition.ValueChanged += new EventHandler(this.trackBarPosition_ValueChanged);
            // 
            // trackBarWinkel
            // 
            this.trackBarWinkel.Location = new Point(0, 34);
            this.trackBarWinkel.Maximum = 180;
            this.trackBarWinkel.Minimum = -180;
            this.trackBarWinkel.Name = "trackBarWinkel";
            this.trackBarWinkel.Size = new Size(275, 45);
            this.trackBarWinkel.TabIndex = 9;
            this.trackBarWinkel.TickFrequency = 10;
            this.trackBarWinkel.ValueChanged += new EventHandler(this.trackBarWinkel_ValueChanged);
            // 
            // radioButtonQuer
            // 
            this.radioButtonQuer.AutoSize = true;
            this.radioButtonQuer.Checked = true;
            this.radioButtonQuer.Location = new Point(6, 19);
            this.radioButtonQuer.Name = "radioButtonQuer";
            this.radioButtonQuer.Size = new Size(98, 17);
            this.radioButtonQuer.TabIndex = 10;
            this.radioButtonQuer.TabStop = true;
            this.radioButtonQuer.Text = "Querbiegungen";
            this.radioButtonQuer.UseVisualStyleBackColor = true;
            this.radioButtonQuer.CheckedChanged += new EventHandler(this.radioButtonQuer_CheckedChanged);
            // 
            // radioButtonLaengs
            // 
            this.radioButtonLaengs.AutoSize = true;
            this.radioButtonLaengs.Location = new Point(6, 42);
            this.radioButtonLaengs.Name = "radioButtonLaengs";
            this.radioButtonLaengs.Size = new Size(104, 17);
            this.radioButtonLaengs.TabIndex = 11;
            this.radioButtonLaengs.Text = "Längsbiegungen";
            this.radioButtonLaengs.UseVisualStyleBackColor = true;
            this.radioButtonLaengs.CheckedChanged += new EventHandler(this.radioButtonLaengs_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonQuer);
            this.groupBox1.Controls.Add(this.radioButtonLaengs);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(180, 69);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Biegerichtung";
            // 
            // eingabePanel
            // 
            this.eingabePanel.Controls.Add(this.label1);
            this.eingabePanel.Controls.Add(this.tb_position);
            this.eingabePanel.Controls.Add(this.label3);
            this.eingabePanel.Controls.Add(this.tb_d);
            this.eingabePanel.Controls.Add(this.trackBarWinkel);
            this.eingabePanel.Controls.Add(this.trackBarPosition);
            this.eingabePanel.Controls.Add(this.tb_winkel);
            this.eingabePanel.Controls.Add(this.label2);
            this.eingabePanel.Enabled = false;
            this.eingabePanel.Location = new Point(12, 188);
            this.eingabePanel.Name = "eingabePanel";
            this.eingabePanel.Size = new Size(275, 191);
            this.eingabePanel.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 168);
            this.label3.Name = "label3";
            this.label3.Size = new Size(122, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Biegerollendurchmesser:";
            this.label3.Visible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // MattenBiegungDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(297, 391);
            this.Controls.Add(this.eingabePanel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.RemoveBtn);
            this.Controls.Add(this.AddBtn);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(305, 425);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(305, 425);
            this.Name = "MattenBiegungDlg";
            this.ShowIcon = false;
            this.Text = "Mattenbiegungen";
            this.KeyDown += new KeyEventHandler(this.MattenBiegungDlg_KeyDown);
            ((ISupportInitialize) (this.trackBarPosition)).EndInit();
            ((ISupportInitialize) (this.trackBarWinkel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.eingabePanel.ResumeLayout(false);
            this.eingabePanel.PerformLayout();
            ((ISupportInitialize) (this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
