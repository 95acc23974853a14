using System;
using System.Windows.Forms;

namespace raltaVia.Dialoge
{
    /// <summary>
    /// Info über das Programm: Produkt, Version und Hersteller.
    /// </summary>
    public class InfoDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label produktLbl;
        private System.Windows.Forms.Label versionLbl;
        private System.Windows.Forms.Label firmaLbl;
        private System.Windows.Forms.Button ok_btn;

        public InfoDlg(Version version)
        {
            InitializeComponent();
            produktLbl.Text = Application.ProductName;
            // Throws NullReferenceException if version is null.
            versionLbl.Text = "Version " + version.ToString();
            firmaLbl.Text = Application.CompanyName;
        }

        private void ok_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape also closes, since CancelButton is the OK button.
        /// </summary>
        private void InitializeComponent()
        {
            this.produktLbl = new System.Windows.Forms.Label();
            this.versionLbl = new System.Windows.Forms.Label();
            this.firmaLbl = new System.Windows.Forms.Label();
            this.ok_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // produktLbl
            // 
            this.produktLbl.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.produktLbl.Location = new System.Drawing.Point(12, 15);
            this.produktLbl.Name = "produktLbl";
            this.produktLbl.Size = new System.Drawing.Size(276, 24);
            // 
            // versionLbl
            // 
            this.versionLbl.Location = new System.Drawing.Point(12, 48);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.Size = new System.Drawing.Size(276, 20);
            // 
            // firmaLbl
            // 
            this.firmaLbl.Location = new System.Drawing.Point(12, 72);
            this.firmaLbl.Name = "firmaLbl";
            this.firmaLbl.Size = new System.Drawing.Size(276, 20);
            // 
            // ok_btn
            // 
            this.ok_btn.Location = new System.Drawing.Point(188, 104);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(100, 25);
            this.ok_btn.TabIndex = 0;
            this.ok_btn.Text = "OK";
            this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
            // 
            // InfoDlg
            // 
            this.AcceptButton = this.ok_btn;
            this.CancelButton = this.ok_btn;
            this.ClientSize = new System.Drawing.Size(300, 141);
            this.Controls.Add(this.produktLbl);
            this.Controls.Add(this.versionLbl);
            this.Controls.Add(this.firmaLbl);
            this.Controls.Add(this.ok_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Info";
            this.ResumeLayout(false);
        }
    }
}
