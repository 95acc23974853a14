using System;
using System.Collections.Generic;
using System.Windows.Forms;
using norviTec;

namespace raltaVia.Dialoge
{
    /// <summary>
    /// Auswahl eines Anschlusssystems aus den Formmatten (forwa2000.dat).
    /// </summary>
    public class AnschlussMattenAuswahlDlg : System.Windows.Forms.Form
    {
        private List<clsMattenElement> formMatten;

        private System.Windows.Forms.ListBox mattenListBox;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;

        public AnschlussMattenAuswahlDlg(List<clsMattenElement> formMatten)
        {
            this.formMatten = formMatten;
            InitializeComponent();
            // Items are added in list order, so the list box index is used directly as the index
            // into formMatten. Sorting or filtering the items would break that.
            foreach (clsMattenElement me in formMatten)
                mattenListBox.Items.Add(me.MattenName + "   (L = " + me.Laenge.ToString("0.00") + " m)");
            // An empty list leaves nothing selected, and OK stays disabled.
            if (mattenListBox.Items.Count > 0)
                mattenListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Das gewählte Anschlusssystem
        /// </summary>
        public clsMattenElement MattenElement
        {
            // With no selection, SelectedIndex is −1 and the list indexer throws
            // ArgumentOutOfRangeException.
            get { return formMatten[mattenListBox.SelectedIndex]; }
        }

        /// <summary>
        /// Der Typ (Name) des gewählten Anschlusssystems
        /// </summary>
        public string SelectedTyp
        {
            get { return MattenElement.MattenName; }
        }

        private void mattenListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ok_btn.Enabled = mattenListBox.SelectedIndex >= 0;
        }

        private void InitializeComponent()
        {
            this.mattenListBox = new System.Windows.Forms.ListBox();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mattenListBox
            // 
            this.mattenListBox.Location = new System.Drawing.Point(12, 12);
            this.mattenListBox.Name = "mattenListBox";
            this.mattenListBox.Size = new System.Drawing.Size(226, 160);
            this.mattenListBox.TabIndex = 0;
            this.mattenListBox.SelectedIndexChanged += new System.EventHandler(this.mattenListBox_SelectedIndexChanged);
            this.mattenListBox.DoubleClick += new System.EventHandler(this.mattenListBox_DoubleClick);
            // 
            // ok_btn
            // 
            this.ok_btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_btn.Enabled = false;
            this.ok_btn.Location = new System.Drawing.Point(12, 182);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(100, 25);
            this.ok_btn.TabIndex = 1;
            this.ok_btn.Text = "OK";
            // 
            // cancel_btn
            // 
            this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_btn.Location = new System.Drawing.Point(138, 182);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(100, 25);
            this.cancel_btn.TabIndex = 2;
            this.cancel_btn.Text = "Abbrechen";
            // 
            // AnschlussMattenAuswahlDlg
            // 
            this.AcceptButton = this.ok_btn;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(250, 219);
            this.Controls.Add(this.mattenListBox);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.cancel_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnschlussMattenAuswahlDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anschlusssystem wählen";
            this.ResumeLayout(false);
        }

        private void mattenListBox_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK, just like the OK button.
            if (mattenListBox.SelectedIndex >= 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
