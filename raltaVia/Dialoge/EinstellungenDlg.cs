using System;
using raltaVia.Properties;

namespace raltaVia.Dialoge
{
    /// <summary>
    /// Einstellungen für den Druck der Positionen und Listen (die Vorgaben, mit denen der
    /// Matteneditor druckt). "OK" speichert sie.
    /// </summary>
    public class EinstellungenDlg : System.Windows.Forms.Form
    {
        private MainFrame mf;

        private System.Windows.Forms.Label druckerLbl;
        private System.Windows.Forms.TextBox druckerTb;
        private System.Windows.Forms.CheckBox mattenSkizzeCb;
        private System.Windows.Forms.CheckBox lineareBemassungCb;
        private System.Windows.Forms.CheckBox lageBemassungCb;
        private System.Windows.Forms.CheckBox mattenTabelleCb;
        private System.Windows.Forms.CheckBox gesamtGewichtCb;
        private System.Windows.Forms.CheckBox anschlussSystemeCb;
        private System.Windows.Forms.CheckBox unternehmerListeCb;
        private System.Windows.Forms.CheckBox dateinameAusgebenCb;
        private System.Windows.Forms.CheckBox mitDurchmesserCb;
        private System.Windows.Forms.CheckBox statusAusgebenCb;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;

        public EinstellungenDlg(MainFrame mf)
        {
            this.mf = mf;
            // An owned form stays above its owner and is minimised with it.
            this.Owner = mf;
            InitializeComponent();

            // Runs after InitializeComponent, because the check boxes exist only once NeueCheckBox
            // has created them there.
            Settings s = Settings.Default;
            druckerTb.Text = s.DruckerName;
            mattenSkizzeCb.Checked = s.MattenSkizze;
            lineareBemassungCb.Checked = s.LineareBemassung;
            lageBemassungCb.Checked = s.LageBemassung;
            mattenTabelleCb.Checked = s.MattenTabelle;
            gesamtGewichtCb.Checked = s.GesamtGewicht;
            anschlussSystemeCb.Checked = s.AnschlussSysteme;
            unternehmerListeCb.Checked = s.UnternehmerListe;
            dateinameAusgebenCb.Checked = s.DateinameAusgeben;
            mitDurchmesserCb.Checked = s.MitDurchmesser;
            statusAusgebenCb.Checked = s.StatusAusgeben;
        }

        private void ok_btn_Click(object sender, EventArgs e)
        {
            Settings s = Settings.Default;
            s.DruckerName = druckerTb.Text;
            s.MattenSkizze = mattenSkizzeCb.Checked;
            s.LineareBemassung = lineareBemassungCb.Checked;
            s.LageBemassung = lageBemassungCb.Checked;
            s.MattenTabelle = mattenTabelleCb.Checked;
            s.GesamtGewicht = gesamtGewichtCb.Checked;
            s.AnschlussSysteme = anschlussSystemeCb.Checked;
            s.UnternehmerListe = unternehmerListeCb.Checked;
            s.DateinameAusgeben = dateinameAusgebenCb.Checked;
            s.MitDurchmesser = mitDurchmesserCb.Checked;
            s.StatusAusgeben = statusAusgebenCb.Checked;
            // The assignments above already change Settings.Default for the running program. Save
            // persists them so they survive a restart.
            s.Save();
            Close();
        }

        /// <summary>
        /// Nothing is written back, so the stored settings stay as they were.
        /// </summary>
        private void cancel_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Adds the box to Controls itself, so InitializeComponent must not add it again. An x of
        /// 12 lines it up with the printer label, and callers step y by 22 for a 20 px box.
        /// </summary>
        private System.Windows.Forms.CheckBox NeueCheckBox(string name, string text, int y, int tabIndex)
        {
            System.Windows.Forms.CheckBox cb = new System.Windows.Forms.CheckBox();
            cb.Location = new System.Drawing.Point(12, y);
            cb.Name = name;
            cb.Size = new System.Drawing.Size(276, 20);
            cb.TabIndex = tabIndex;
            cb.Text = text;
            this.Controls.Add(cb);
            return cb;
        }

        private void InitializeComponent()
        {
            this.druckerLbl = new System.Windows.Forms.Label();
            this.druckerTb = new System.Windows.Forms.TextBox();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // druckerLbl
            // 
            this.druckerLbl.Location = new System.Drawing.Point(12, 15);
            this.druckerLbl.Name = "druckerLbl";
            this.druckerLbl.Size = new System.Drawing.Size(60, 20);
            this.druckerLbl.Text = "Drucker:";
            // 
            // druckerTb
            // 
            this.druckerTb.Location = new System.Drawing.Point(78, 12);
            this.druckerTb.Name = "druckerTb";
            this.druckerTb.Size = new System.Drawing.Size(210, 20);
            this.druckerTb.TabIndex = 0;
            // 
            // Kontrollkästchen der Druckinhalte
            // 
            this.mattenSkizzeCb = NeueCheckBox("mattenSkizzeCb", "Mattenskizze", 44, 1);
            this.lineareBemassungCb = NeueCheckBox("lineareBemassungCb", "Lineare Bemaßung", 66, 2);
            this.lageBemassungCb = NeueCheckBox("lageBemassungCb", "Lagenbemaßung", 88, 3);
            this.mattenTabelleCb = NeueCheckBox("mattenTabelleCb", "Mattentabelle", 110, 4);
            this.gesamtGewichtCb = NeueCheckBox("gesamtGewichtCb", "Gesamtgewicht", 132, 5);
            this.anschlussSystemeCb = NeueCheckBox("anschlussSystemeCb", "Anschlusssysteme", 154, 6);
            this.unternehmerListeCb = NeueCheckBox("unternehmerListeCb", "Unternehmerliste", 176, 7);
            this.dateinameAusgebenCb = NeueCheckBox("dateinameAusgebenCb", "Dateiname ausgeben", 198, 8);
            this.mitDurchmesserCb = NeueCheckBox("mitDurchmesserCb", "mit Durchmesser", 220, 9);
            this.statusAusgebenCb = NeueCheckBox("statusAusgebenCb", "Status ausgeben", 242, 10);
            // 
            // ok_btn
            // 
            this.ok_btn.Location = new System.Drawing.Point(82, 276);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(100, 25);
            this.ok_btn.TabIndex = 11;
            this.ok_btn.Text = "OK";
            this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new System.Drawing.Point(188, 276);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(100, 25);
            this.cancel_btn.TabIndex = 12;
            this.cancel_btn.Text = "Abbrechen";
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // EinstellungenDlg
            // 
            this.AcceptButton = this.ok_btn;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(300, 313);
            this.Controls.Add(this.druckerLbl);
            this.Controls.Add(this.druckerTb);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.cancel_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EinstellungenDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
