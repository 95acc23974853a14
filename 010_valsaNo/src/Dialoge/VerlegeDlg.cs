using System;
using System.Windows.Forms;

namespace valsaNo.Dialoge
{
    /// <summary>
    /// Verlegehilfe fuer einen Mattenbereich: Verlegebreite, Anzahl der Matten, Uebergreifung,
    /// Breite der ersten und der letzten Matte. Entweder werden gleiche Mattenbreiten aus Anzahl
    /// und Uebergreifung bestimmt, oder die Uebergreifung aus den Breiten. Zahlen stehen in der
    /// Schreibweise der aktuellen Kultur, wie Form1 sie liest.
    /// </summary>
    public class VerlegeDlg : Form
    {
        private Form1 mf;
        // Breite der Matten zwischen der ersten und der letzten
        private double breite;

        public TextBox TB_VerlegeBreite;
        public TextBox TB_AnzahlReihen;
        public TextBox TB_Uebergreifung;
        public TextBox TB_Breite_Anfang;
        public TextBox TB_Breite_Ende;
        public CheckBox CB_Optimierung;
        public RadioButton RB_GleicheBreiten;
        public RadioButton RB_Uebergreifung;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Button okBtn;
        private Button abbrechenBtn;
        private Button uebernehmenBtn;

        /// <summary>
        /// Wird ausgeloest, wenn der Anwender "Übernehmen" klickt; der Dialog bleibt offen.
        /// </summary>
        public event EventHandler Apply;

        public VerlegeDlg(Form1 mf)
        {
            this.mf = mf;
            InitializeComponent();
        }

        /// <summary>
        /// True, wenn alle Matten gleich breit verlegt werden sollen.
        /// </summary>
        public bool GleicheMattenBreiten
        {
            get { return RB_GleicheBreiten.Checked; }
        }

        public void Init(double verlegeBreite, int anzahlReihen, double breite, double uebergreifung, double breiteAnfang, double breiteEnde)
        {
            this.breite = breite;
            TB_VerlegeBreite.Text = verlegeBreite.ToString("0.000");
            TB_AnzahlReihen.Text = anzahlReihen.ToString();
            TB_Uebergreifung.Text = uebergreifung.ToString("0.000");
            TB_Breite_Anfang.Text = breiteAnfang.ToString("0.000");
            TB_Breite_Ende.Text = breiteEnde.ToString("0.000");
        }

        /// <summary>
        /// Uebergreifung, bei der n Matten (erste und letzte mit ihren Breiten, die anderen mit der
        /// Mattenbreite) die Verlegebreite genau decken: (b1 + (n - 2) * b + bn - L) / (n - 1).
        /// Bei einer Matte bleibt die eingegebene Uebergreifung.
        /// </summary>
        public double BerechneUebergreifung()
        {
            double verlegeBreite = Convert.ToDouble(TB_VerlegeBreite.Text);
            int n = Convert.ToInt32(TB_AnzahlReihen.Text);
            double breiteAnfang = Convert.ToDouble(TB_Breite_Anfang.Text);
            double breiteEnde = Convert.ToDouble(TB_Breite_Ende.Text);
            if (n < 2)
                return Convert.ToDouble(TB_Uebergreifung.Text);
            return (breiteAnfang + (n - 2) * breite + breiteEnde - verlegeBreite) / (n - 1);
        }

        private void RB_CheckedChanged(object sender, EventArgs e)
        {
            // Das berechnete Feld ist nicht editierbar.
            TB_Uebergreifung.ReadOnly = RB_Uebergreifung.Checked;
            TB_Breite_Anfang.ReadOnly = RB_GleicheBreiten.Checked;
            TB_Breite_Ende.ReadOnly = RB_GleicheBreiten.Checked;
        }

        private void uebernehmenBtn_Click(object sender, EventArgs e)
        {
            if (Apply != null)
                Apply(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.TB_VerlegeBreite = new TextBox();
            this.TB_AnzahlReihen = new TextBox();
            this.TB_Uebergreifung = new TextBox();
            this.TB_Breite_Anfang = new TextBox();
            this.TB_Breite_Ende = new TextBox();
            this.CB_Optimierung = new CheckBox();
            this.RB_GleicheBreiten = new RadioButton();
            this.RB_Uebergreifung = new RadioButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.okBtn = new Button();
            this.abbrechenBtn = new Button();
            this.uebernehmenBtn = new Button();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3, label4, label5 };
            TextBox[] boxes = { TB_VerlegeBreite, TB_AnzahlReihen, TB_Uebergreifung, TB_Breite_Anfang, TB_Breite_Ende };
            string[] texte = { "Verlegebreite [m]:", "Anzahl Matten:", "Übergreifung [m]:", "Breite erste Matte [m]:", "Breite letzte Matte [m]:" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + 27 * i);
                labels[i].Text = texte[i];
                boxes[i].Location = new System.Drawing.Point(160, 12 + 27 * i);
                boxes[i].Size = new System.Drawing.Size(100, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.TB_VerlegeBreite.ReadOnly = true;
            this.RB_GleicheBreiten.AutoSize = true;
            this.RB_GleicheBreiten.Checked = true;
            this.RB_GleicheBreiten.Location = new System.Drawing.Point(15, 150);
            this.RB_GleicheBreiten.Text = "gleiche Mattenbreiten";
            this.RB_GleicheBreiten.TabIndex = 5;
            this.RB_GleicheBreiten.CheckedChanged += new EventHandler(this.RB_CheckedChanged);
            this.RB_Uebergreifung.AutoSize = true;
            this.RB_Uebergreifung.Location = new System.Drawing.Point(15, 173);
            this.RB_Uebergreifung.Text = "Übergreifung aus den Breiten berechnen";
            this.RB_Uebergreifung.TabIndex = 6;
            this.RB_Uebergreifung.CheckedChanged += new EventHandler(this.RB_CheckedChanged);
            this.CB_Optimierung.AutoSize = true;
            this.CB_Optimierung.Enabled = false;
            this.CB_Optimierung.Location = new System.Drawing.Point(15, 199);
            this.CB_Optimierung.Text = "Optimierung";
            this.CB_Optimierung.TabIndex = 7;
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(12, 230);
            this.okBtn.Size = new System.Drawing.Size(80, 23);
            this.okBtn.Text = "OK";
            this.okBtn.TabIndex = 8;
            this.abbrechenBtn.DialogResult = DialogResult.Cancel;
            this.abbrechenBtn.Location = new System.Drawing.Point(98, 230);
            this.abbrechenBtn.Size = new System.Drawing.Size(80, 23);
            this.abbrechenBtn.Text = "Abbrechen";
            this.abbrechenBtn.TabIndex = 9;
            this.uebernehmenBtn.Location = new System.Drawing.Point(184, 230);
            this.uebernehmenBtn.Size = new System.Drawing.Size(80, 23);
            this.uebernehmenBtn.Text = "Übernehmen";
            this.uebernehmenBtn.TabIndex = 10;
            this.uebernehmenBtn.Click += new EventHandler(this.uebernehmenBtn_Click);
            this.Controls.Add(this.RB_GleicheBreiten);
            this.Controls.Add(this.RB_Uebergreifung);
            this.Controls.Add(this.CB_Optimierung);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.abbrechenBtn);
            this.Controls.Add(this.uebernehmenBtn);
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.abbrechenBtn;
            this.ClientSize = new System.Drawing.Size(276, 265);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Verlegehilfe";
            this.ResumeLayout(false);
            this.PerformLayout();
            RB_CheckedChanged(this, EventArgs.Empty);
        }
    }
}
