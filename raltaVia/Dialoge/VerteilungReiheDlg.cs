using System;

namespace raltaVia.Dialoge
{
    /// <summary>
    /// Verteilung einer Mattenreihe in Längsrichtung: Anzahl der Matten, Gesamtlänge der Reihe,
    /// Länge der ersten und letzten Matte und Übergreifung. Der gewählte Radioknopf bestimmt, welcher
    /// Wert aus den anderen berechnet wird; mit "gleiche Mattenlängen" (nur Listenmatten) werden
    /// alle Matten gleich lang.
    /// </summary>
    public class VerteilungReiheDlg : System.Windows.Forms.Form
    {
        private MainFrame mf;
        private clsMattenReihe reihe;

        /// <summary>
        /// Wird bei "Übernehmen" ausgelöst; der Dialog bleibt offen.
        /// </summary>
        public event EventHandler Apply;

        public System.Windows.Forms.TextBox TB_AnzahlMatten;
        public System.Windows.Forms.TextBox TB_Gesamtlaenge;
        public System.Windows.Forms.TextBox TB_Laenge_Anfang;
        public System.Windows.Forms.TextBox TB_Laenge_Ende;
        public System.Windows.Forms.TextBox TB_Uebergreifung;
        public System.Windows.Forms.RadioButton RB_Laenge_Anfang;
        public System.Windows.Forms.RadioButton RB_Laenge_Ende;
        public System.Windows.Forms.RadioButton RB_Uebergreifung;
        public System.Windows.Forms.CheckBox CB_Optimierung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.Button apply_btn;

        public VerteilungReiheDlg(MainFrame mf)
        {
            this.mf = mf;
            InitializeComponent();
        }

        /// <summary>
        /// Alle Matten der Reihe werden gleich lang.
        /// </summary>
        public bool GleicheMattenLaengen
        {
            // The box is created disabled and unchecked, so this stays false until it is enabled.
            get { return CB_Optimierung.Checked; }
        }

        /// <summary>
        /// Wird vom Aufrufer gesetzt, wenn er die Übernahme abbricht; die Reihe bleibt dann wie sie
        /// war, und der Dialog zeigt wieder ihre Werte.
        /// </summary>
        public bool DoDialogCanceled { get; set; }

        public void Init(clsMattenReihe reihe)
        {
            this.reihe = reihe;
            TB_AnzahlMatten.Text = reihe.AnzahlMatten.ToString();
            TB_Gesamtlaenge.Text = reihe.GesamtLaenge.ToString("0.000");
            TB_Laenge_Anfang.Text = reihe.Laenge_Anfang.ToString("0.000");
            TB_Laenge_Ende.Text = reihe.Laenge_Ende.ToString("0.000");
            TB_Uebergreifung.Text = reihe.Uebergreifung.ToString("0.000");
        }

        /// <summary>
        /// Gesamtlänge = Anfang + (n - 2) * Mattenlänge + Ende - (n - 1) * Übergreifung, nach der
        /// Länge der ersten Matte aufgelöst. Bei einer Matte ist sie die Gesamtlänge.
        /// </summary>
        public double BerechneLaengeAnfang()
        {
            // Empty or non-numeric text makes Convert throw FormatException. Zero or negative
            // counts take the single-mat branch.
            int n = Convert.ToInt32(TB_AnzahlMatten.Text);
            double gesamtLaenge = Convert.ToDouble(TB_Gesamtlaenge.Text);
            if (n < 2)
                return gesamtLaenge;
            // Example: n = 3, total 14.0, last mat 5.0, mat length 5.0 and overlap 0.5 give 14 - 5
            // - 5 + 1 = 5.0.
            return gesamtLaenge - Convert.ToDouble(TB_Laenge_Ende.Text) - (n - 2) * reihe.MattenLaenge
                   + (n - 1) * Convert.ToDouble(TB_Uebergreifung.Text);
        }

        /// <summary>
        /// Wie BerechneLaengeAnfang, nach der Länge der letzten Matte aufgelöst.
        /// </summary>
        public double BerechneLaengeEnde()
        {
            int n = Convert.ToInt32(TB_AnzahlMatten.Text);
            double gesamtLaenge = Convert.ToDouble(TB_Gesamtlaenge.Text);
            if (n < 2)
                return gesamtLaenge;
            return gesamtLaenge - Convert.ToDouble(TB_Laenge_Anfang.Text) - (n - 2) * reihe.MattenLaenge
                   + (n - 1) * Convert.ToDouble(TB_Uebergreifung.Text);
        }

        /// <summary>
        /// Die Übergreifung, bei der die Matten die Gesamtlänge genau füllen. Eine einzelne Matte
        /// hat keine Übergreifung: der eingetragene Wert bleibt.
        /// </summary>
        public double BerechneUebergreifung()
        {
            int n = Convert.ToInt32(TB_AnzahlMatten.Text);
            if (n < 2)
                return Convert.ToDouble(TB_Uebergreifung.Text);
            // Same example backwards: (5 + 5 + 5 - 14) / 2 = 0.5. n is at least 2 here, so the
            // divisor is never zero.
            return (Convert.ToDouble(TB_Laenge_Anfang.Text) + (n - 2) * reihe.MattenLaenge + Convert.ToDouble(TB_Laenge_Ende.Text)
                    - Convert.ToDouble(TB_Gesamtlaenge.Text)) / (n - 1);
        }

        private void apply_btn_Click(object sender, EventArgs e)
        {
            // Reset before raising Apply, so a cancel from an earlier apply cannot restore the
            // fields now.
            DoDialogCanceled = false;
            if (Apply != null)
                Apply(this, EventArgs.Empty);
            // A handler cancelled, so the boxes are refilled from the unchanged row.
            if (DoDialogCanceled)
                Init(reihe);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_AnzahlMatten = new System.Windows.Forms.TextBox();
            this.TB_Gesamtlaenge = new System.Windows.Forms.TextBox();
            this.TB_Laenge_Anfang = new System.Windows.Forms.TextBox();
            this.TB_Laenge_Ende = new System.Windows.Forms.TextBox();
            this.TB_Uebergreifung = new System.Windows.Forms.TextBox();
            this.RB_Laenge_Anfang = new System.Windows.Forms.RadioButton();
            this.RB_Laenge_Ende = new System.Windows.Forms.RadioButton();
            this.RB_Uebergreifung = new System.Windows.Forms.RadioButton();
            this.CB_Optimierung = new System.Windows.Forms.CheckBox();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.apply_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.Text = "Anzahl Matten:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.Text = "Gesamtlänge [m]:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.Text = "Länge erste Matte [m]:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.Text = "Länge letzte Matte [m]:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.Text = "Übergreifung [m]:";
            // 
            // TB_AnzahlMatten
            // 
            this.TB_AnzahlMatten.Location = new System.Drawing.Point(168, 12);
            this.TB_AnzahlMatten.Name = "TB_AnzahlMatten";
            this.TB_AnzahlMatten.Size = new System.Drawing.Size(80, 20);
            this.TB_AnzahlMatten.TabIndex = 0;
            // 
            // TB_Gesamtlaenge
            // 
            this.TB_Gesamtlaenge.Location = new System.Drawing.Point(168, 40);
            this.TB_Gesamtlaenge.Name = "TB_Gesamtlaenge";
            this.TB_Gesamtlaenge.ReadOnly = true;
            this.TB_Gesamtlaenge.Size = new System.Drawing.Size(80, 20);
            this.TB_Gesamtlaenge.TabIndex = 1;
            // 
            // TB_Laenge_Anfang
            // 
            this.TB_Laenge_Anfang.Location = new System.Drawing.Point(168, 68);
            this.TB_Laenge_Anfang.Name = "TB_Laenge_Anfang";
            this.TB_Laenge_Anfang.Size = new System.Drawing.Size(80, 20);
            this.TB_Laenge_Anfang.TabIndex = 2;
            // 
            // TB_Laenge_Ende
            // 
            this.TB_Laenge_Ende.Location = new System.Drawing.Point(168, 96);
            this.TB_Laenge_Ende.Name = "TB_Laenge_Ende";
            this.TB_Laenge_Ende.Size = new System.Drawing.Size(80, 20);
            this.TB_Laenge_Ende.TabIndex = 3;
            // 
            // TB_Uebergreifung
            // 
            this.TB_Uebergreifung.Location = new System.Drawing.Point(168, 124);
            this.TB_Uebergreifung.Name = "TB_Uebergreifung";
            this.TB_Uebergreifung.Size = new System.Drawing.Size(80, 20);
            this.TB_Uebergreifung.TabIndex = 4;
            // 
            // RB_Laenge_Anfang
            // 
            this.RB_Laenge_Anfang.Location = new System.Drawing.Point(260, 68);
            this.RB_Laenge_Anfang.Name = "RB_Laenge_Anfang";
            this.RB_Laenge_Anfang.Size = new System.Drawing.Size(90, 20);
            this.RB_Laenge_Anfang.TabIndex = 5;
            this.RB_Laenge_Anfang.Text = "berechnen";
            // 
            // RB_Laenge_Ende
            // 
            this.RB_Laenge_Ende.Checked = true;
            this.RB_Laenge_Ende.Location = new System.Drawing.Point(260, 96);
            this.RB_Laenge_Ende.Name = "RB_Laenge_Ende";
            this.RB_Laenge_Ende.Size = new System.Drawing.Size(90, 20);
            this.RB_Laenge_Ende.TabIndex = 6;
            this.RB_Laenge_Ende.TabStop = true;
            this.RB_Laenge_Ende.Text = "berechnen";
            // 
            // RB_Uebergreifung
            // 
            this.RB_Uebergreifung.Location = new System.Drawing.Point(260, 124);
            this.RB_Uebergreifung.Name = "RB_Uebergreifung";
            this.RB_Uebergreifung.Size = new System.Drawing.Size(90, 20);
            this.RB_Uebergreifung.TabIndex = 7;
            this.RB_Uebergreifung.Text = "berechnen";
            // 
            // CB_Optimierung
            // 
            this.CB_Optimierung.Enabled = false;
            this.CB_Optimierung.Location = new System.Drawing.Point(12, 155);
            this.CB_Optimierung.Name = "CB_Optimierung";
            this.CB_Optimierung.Size = new System.Drawing.Size(236, 20);
            this.CB_Optimierung.TabIndex = 8;
            this.CB_Optimierung.Text = "gleiche Mattenlängen";
            // 
            // ok_btn
            // 
            this.ok_btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_btn.Location = new System.Drawing.Point(12, 190);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(100, 25);
            this.ok_btn.TabIndex = 9;
            this.ok_btn.Text = "OK";
            // 
            // cancel_btn
            // 
            this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_btn.Location = new System.Drawing.Point(125, 190);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(100, 25);
            this.cancel_btn.TabIndex = 10;
            this.cancel_btn.Text = "Abbrechen";
            // 
            // apply_btn
            // 
            this.apply_btn.Location = new System.Drawing.Point(238, 190);
            this.apply_btn.Name = "apply_btn";
            this.apply_btn.Size = new System.Drawing.Size(100, 25);
            this.apply_btn.TabIndex = 11;
            this.apply_btn.Text = "Übernehmen";
            this.apply_btn.Click += new System.EventHandler(this.apply_btn_Click);
            // 
            // VerteilungReiheDlg
            // 
            this.AcceptButton = this.ok_btn;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(356, 228);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TB_AnzahlMatten);
            this.Controls.Add(this.TB_Gesamtlaenge);
            this.Controls.Add(this.TB_Laenge_Anfang);
            this.Controls.Add(this.TB_Laenge_Ende);
            this.Controls.Add(this.TB_Uebergreifung);
            this.Controls.Add(this.RB_Laenge_Anfang);
            this.Controls.Add(this.RB_Laenge_Ende);
            this.Controls.Add(this.RB_Uebergreifung);
            this.Controls.Add(this.CB_Optimierung);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.apply_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerteilungReiheDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reihe bearbeiten";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
