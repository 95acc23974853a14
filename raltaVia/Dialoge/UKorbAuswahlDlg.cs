using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace raltaVia.Dialoge
{
    /// <summary>
    /// Auswahl eines Distanzkorbs aus Distanzkoerbe.xml.
    /// </summary>
    public class UKorbAuswahlDlg : System.Windows.Forms.Form
    {
        private List<clsDistanzKorb> distanzKoerbe;

        private System.Windows.Forms.ListBox koerbeListBox;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;

        public UKorbAuswahlDlg(List<clsDistanzKorb> distanzKoerbe)
        {
            this.distanzKoerbe = distanzKoerbe;
            InitializeComponent();
            foreach (clsDistanzKorb dk in distanzKoerbe)
                koerbeListBox.Items.Add(dk.Bezeichnung);
            // Preselecting enables OK. An empty list leaves OK disabled.
            if (koerbeListBox.Items.Count > 0)
                koerbeListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Der gewählte Distanzkorb
        /// </summary>
        public clsDistanzKorb SelectedKorb
        {
            // The list and list box indexes match because the constructor adds entries in list
            // order. With no selection the index is -1 and the indexer throws.
            get { return distanzKoerbe[koerbeListBox.SelectedIndex]; }
        }

        private void koerbeListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ok_btn.Enabled = koerbeListBox.SelectedIndex >= 0;
        }

        private void koerbeListBox_DoubleClick(object sender, EventArgs e)
        {
            if (koerbeListBox.SelectedIndex >= 0)
            {
                // This closes the modal dialog with the same result as OK.
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.koerbeListBox = new System.Windows.Forms.ListBox();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // koerbeListBox
            // 
            this.koerbeListBox.Location = new System.Drawing.Point(12, 12);
            this.koerbeListBox.Name = "koerbeListBox";
            this.koerbeListBox.Size = new System.Drawing.Size(226, 160);
            this.koerbeListBox.TabIndex = 0;
            this.koerbeListBox.SelectedIndexChanged += new System.EventHandler(this.koerbeListBox_SelectedIndexChanged);
            this.koerbeListBox.DoubleClick += new System.EventHandler(this.koerbeListBox_DoubleClick);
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
            // UKorbAuswahlDlg
            // 
            this.AcceptButton = this.ok_btn;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(250, 219);
            this.Controls.Add(this.koerbeListBox);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.cancel_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UKorbAuswahlDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Distanzkorb wählen";
            this.ResumeLayout(false);
        }
    }
}
