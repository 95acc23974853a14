using System;

namespace raltaVia.Dialoge
{
    /// <summary>
    /// Verlegehilfe einer Verteilung quer zu den Matten: Verlegebreite, Anzahl der Reihen, Breite
    /// der ersten und letzten Reihe und Übergreifung. Der gewählte Radioknopf bestimmt, welcher
    /// Wert aus den anderen berechnet wird; mit "gleiche Mattenbreiten" (nur Listenmatten) werden
    /// alle Reihen gleich breit.
    /// </summary>
    public class VerlegeDlg : System.Windows.Forms.Form
    {
        private MainFrame mf;

        /// <summary>
        /// Breite der mittleren Reihen (Mattenbreite)
        /// </summary>
        private double breite;

        /// <summary>
        /// Wird bei "Übernehmen" ausgelöst; der Dialog bleibt offen.
        /// </summary>
        public event EventHandler Apply;

        public System.Windows.Forms.TextBox TB_VerlegeBreite;
        public System.Windows.Forms.TextBox TB_AnzahlReihen;
        public System.Windows.Forms.TextBox TB_Breite_Anfang;
        public System.Windows.Forms.TextBox TB_Breite_Ende;
        public System.Windows.Forms.TextBox TB_Uebergreifung;
        public System.Windows.Forms.RadioButton RB_Breite_Anfang;
        public System.Windows.Forms.RadioButton RB_Breite_Ende;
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

        public VerlegeDlg(MainFrame mf)
        {
            this.mf = mf;
            InitializeComponent();
        }

        /// <summary>
        /// Alle Reihen werden gleich breit verlegt.
        /// </summary>
        public bool GleicheMattenBreiten
        {
            // The box starts disabled and this class never enables it, so it reads false unless
            // the caller enables it.
            get { return CB_Optimierung.Checked; }
        }

        public void Init(double verlegeBreite, int anzReihen, double breite, double qUeb, double rowBreite1, double rowBreiteN)
        {
            this.breite = breite;
            TB_VerlegeBreite.Text = verlegeBreite.ToString("0.000");
            TB_AnzahlReihen.Text = anzReihen.ToString();
            TB_Breite_Anfang.Text = rowBreite1.ToString("0.000");
            TB_Breite_Ende.Text = rowBreiteN.ToString("0.000");
            TB_Uebergreifung.Text = qUeb.ToString("0.000");
        }

        /// <summary>
        /// Verlegebreite = Anfang + (n - 2) * Breite + Ende - (n - 1) * Übergreifung, nach der
        /// Breite der ersten Reihe aufgelöst. Bei einer Reihe ist sie die Verlegebreite.
        /// </summary>
        public double BerechneBreiteAnfang()
        {
            // Non-numeric text throws FormatException in all three methods.
            int n = Convert.ToInt32(TB_AnzahlReihen.Text);
            double verlegeBreite = Convert.ToDouble(TB_VerlegeBreite.Text);
            if (n < 2)
                return verlegeBreite;
            // Example: Verlegebreite 10, 4 rows, breite 2.5, Ende 2.0 and Übergreifung 0.5 give 10
            // - 2.0 - 5.0 + 1.5 = 4.5.
            return verlegeBreite - Convert.ToDouble(TB_Breite_Ende.Text) - (n - 2) * breite
                   + (n - 1) * Convert.ToDouble(TB_Uebergreifung.Text);
        }

        /// <summary>
        /// Wie BerechneBreiteAnfang, nach der Breite der letzten Reihe aufgelöst.
        /// </summary>
        public double BerechneBreiteEnde()
        {
            int n = Convert.ToInt32(TB_AnzahlReihen.Text);
            double verlegeBreite = Convert.ToDouble(TB_VerlegeBreite.Text);
            if (n < 2)
                return verlegeBreite;
            return verlegeBreite - Convert.ToDouble(TB_Breite_Anfang.Text) - (n - 2) * breite
                   + (n - 1) * Convert.ToDouble(TB_Uebergreifung.Text);
        }

        /// <summary>
        /// Die Übergreifung, bei der die Reihen die Verlegebreite genau füllen. Eine einzelne
        /// Reihe hat keine Übergreifung: der eingetragene Wert bleibt.
        /// </summary>
        public double BerechneUebergreifung()
        {
            int n = Convert.ToInt32(TB_AnzahlReihen.Text);
            // This also keeps the division below from dividing by zero at n = 1. An n of 0 or less
            // takes this path too.
            if (n < 2)
                return Convert.ToDouble(TB_Uebergreifung.Text);
            // Example: Anfang 3, Ende 3, 4 rows, breite 2.5 and Verlegebreite 10 give (3 + 5 + 3 -
            // 10) / 3 ≈ 0.333.
            return (Convert.ToDouble(TB_Breite_Anfang.Text) + (n - 2) * breite + Convert.ToDouble(TB_Breite_Ende.Text)
                    - Convert.ToDouble(TB_VerlegeBreite.Text)) / (n - 1);
        }

        private void apply_btn_Click(object sender, EventArgs e)
        {
            // This button has no DialogResult, so the dialog stays open after Apply.
            if (Apply != null)
                Apply(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TB_VerlegeBreite = new System.Windows.Forms.TextBox();
            this.TB_AnzahlReihen = new System.Windows.Forms.TextBox();
            this.TB_Breite_Anfang = new System.Windows.Forms.TextBox();
            this.TB_Breite_Ende = new System.Windows.Forms.TextBox();
            this.TB_Uebergreifung = new System.Windows.Forms.TextBox();
            this.RB_Breite_Anfang = new System.Windows.Forms.RadioButton();
            this.RB_Breite_Ende = new System.Windows.Forms.RadioButton();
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
            this.label1.Text = "Verlegebreite [m]:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.Text = "Anzahl Reihen:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.Text = "Breite erste Reihe [m]:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.Text = "Breite letzte Reihe [m]:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.Text = "Übergreifung [m]:";
            // 
            // TB_VerlegeBreite
            // 
            this.TB_VerlegeBreite.Location = new System.Drawing.Point(168, 12);
            this.TB_VerlegeBreite.Name = "TB_VerlegeBreite";
            this.TB_VerlegeBreite.Size = new System.Drawing.Size(80, 20);
            this.TB_VerlegeBreite.TabIndex = 0;
            // 
            // TB_AnzahlReihen
            // 
            this.TB_AnzahlReihen.Location = new System.Drawing.Point(168, 40);
            this.TB_AnzahlReihen.Name = "TB_AnzahlReihen";
            this.TB_AnzahlReihen.Size = new System.Drawing.Size(80, 20);
            this.TB_AnzahlReihen.TabIndex = 1;
            // 
            // TB_Breite_Anfang
            // 
            this.TB_Breite_Anfang.Location = new System.Drawing.Point(168, 68);
            this.TB_Breite_Anfang.Name = "TB_Breite_Anfang";
            this.TB_Breite_Anfang.Size = new System.Drawing.Size(80, 20);
            this.TB_Breite_Anfang.TabIndex = 2;
            // 
            // TB_Breite_Ende
            // 
            this.TB_Breite_Ende.Location = new System.Drawing.Point(168, 96);
            this.TB_Breite_Ende.Name = "TB_Breite_Ende";
            this.TB_Breite_Ende.Size = new System.Drawing.Size(80, 20);
            this.TB_Breite_Ende.TabIndex = 3;
            // 
            // TB_Uebergreifung
            // 
            this.TB_Uebergreifung.Location = new System.Drawing.Point(168, 124);
            this.TB_Uebergreifung.Name = "TB_Uebergreifung";
            this.TB_Uebergreifung.Size = new System.Drawing.Size(80, 20);
            this.TB_Uebergreifung.TabIndex = 4;
            // 
            // RB_Breite_Anfang
            // 
            this.RB_Breite_Anfang.Location = new System.Drawing.Point(260, 68);
            this.RB_Breite_Anfang.Name = "RB_Breite_Anfang";
            this.RB_Breite_Anfang.Size = new System.Drawing.Size(90, 20);
            this.RB_Breite_Anfang.TabIndex = 5;
            this.RB_Breite_Anfang.Text = "berechnen";
            // 
            // RB_Breite_Ende
            // 
            this.RB_Breite_Ende.Checked = true;
            this.RB_Breite_Ende.Location = new System.Drawing.Point(260, 96);
            this.RB_Breite_Ende.Name = "RB_Breite_Ende";
            this.RB_Breite_Ende.Size = new System.Drawing.Size(90, 20);
            this.RB_Breite_Ende.TabIndex = 6;
            this.RB_Breite_Ende.TabStop = true;
            this.RB_Breite_Ende.Text = "berechnen";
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
            this.CB_Optimierung.Text = "gleiche Mattenbreiten";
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
            // VerlegeDlg
            // 
            this.AcceptButton = this.ok_btn;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(356, 228);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TB_VerlegeBreite);
            this.Controls.Add(this.TB_AnzahlReihen);
            this.Controls.Add(this.TB_Breite_Anfang);
            this.Controls.Add(this.TB_Breite_Ende);
            this.Controls.Add(this.TB_Uebergreifung);
            this.Controls.Add(this.RB_Breite_Anfang);
            this.Controls.Add(this.RB_Breite_Ende);
            this.Controls.Add(this.RB_Uebergreifung);
            this.Controls.Add(this.CB_Optimierung);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.apply_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerlegeDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verlegung in der Breite";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
