using System;
using System.Windows.Forms;
using alraNor;
using alraNor.Anschluesse;
using alraNor.Anschluesse.Decke;

namespace valsaNo.Dialoge
{
    /// <summary>
    /// Auswahl des Deckenanschlusses der aktuellen Wand und seiner Anschlussmatten ("AU"-Matten
    /// aus forwa2000.xml, wie im Dialog der Wandanschlüsse).
    /// </summary>
    public class DeckenAnschlussAuswahlDlg : Form
    {
        private Form1 mf;

        private ComboBox anschlussArt_CB;
        private ComboBox matte_CB;
        private ComboBox matteRechts_CB;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button okBtn;
        private Button cancelBtn;

        // Reihenfolge der Einträge in anschlussArt_CB
        private string[] anschlussArten = { "Wandende", "Ecke Typ I", "Ecke Typ II", "durchgehend Typ I", "durchgehend Typ II" };

        public DeckenAnschlussAuswahlDlg(Form1 mf)
        {
            InitializeComponent();
            this.mf = mf;

            anschlussArt_CB.Items.AddRange(anschlussArten);
            // With no "AU" mats, setting SelectedIndex to 0 below throws, as in the wall panels.
            foreach (Matte mat in mf.GetMattenFromXmlFile("forwa2000.xml"))
            {
                if (mat.Bezeichnung.StartsWith("AU"))
                {
                    matte_CB.Items.Add(mat.Bezeichnung);
                    matteRechts_CB.Items.Add(mat.Bezeichnung);
                }
            }
            matte_CB.SelectedIndex = 0;
            matteRechts_CB.SelectedIndex = 0;
            // Set last, so its SelectedIndexChanged handler already sees filled mat lists. Index 0
            // is not 4, so this also disables matteRechts_CB.
            anschlussArt_CB.SelectedIndex = 0;
        }

        /// <summary>
        /// Baut bei jedem Lesen einen neuen Deckenanschluss aus der Auswahl, mit frisch geklonten
        /// Matten, positioniert an der aktuellen Wand.
        /// </summary>
        public Anschluss AnschlussOutput
        {
            get
            {
                Wand w = mf.CurrentProjectElements.CurrentWand;
                // Each read of the property clones new mats, so two reads give two independent
                // connections.
                Matte m = mf.CloneMatteFromList(matte_CB.Text);
                // The case numbers must follow the order of anschlussArten. With no selection
                // (-1), the getter returns null.
                switch (anschlussArt_CB.SelectedIndex)
                {
                    case 0: return new AnschlussDeckeEnde(m, w, true);
                    case 1: return new AnschlussDeckeEckeTypI(m, w, true);
                    case 2: return new AnschlussDeckeEckeTypII(m, w, true);
                    case 3: return new AnschlussDeckeDurchgehendTypI(m, w, true);
                    // Only this type reads the right-hand mat; it is cloned separately from the
                    // first.
                    case 4: return new AnschlussDeckeDurchgehendTypII(m, mf.CloneMatteFromList(matteRechts_CB.Text), w, true);
                }
                return null;
            }
        }

        private void anschlussArt_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nur "durchgehend Typ II" hat eine zweite Matte.
            matteRechts_CB.Enabled = anschlussArt_CB.SelectedIndex == 4;
        }

        private void DeckenAnschlussAuswahlDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview is set, so Escape reaches this handler even while a combo box has
                // focus.
                this.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.anschlussArt_CB = new ComboBox();
            this.matte_CB = new ComboBox();
            this.matteRechts_CB = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Anschluss:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Text = "Matte:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Text = "Matte rechts:";
            this.anschlussArt_CB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.anschlussArt_CB.Location = new System.Drawing.Point(100, 12);
            this.anschlussArt_CB.Size = new System.Drawing.Size(150, 21);
            this.anschlussArt_CB.TabIndex = 0;
            this.anschlussArt_CB.SelectedIndexChanged += new EventHandler(this.anschlussArt_CB_SelectedIndexChanged);
            this.matte_CB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.matte_CB.Location = new System.Drawing.Point(100, 39);
            this.matte_CB.Size = new System.Drawing.Size(150, 21);
            this.matte_CB.TabIndex = 1;
            this.matteRechts_CB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.matteRechts_CB.Location = new System.Drawing.Point(100, 66);
            this.matteRechts_CB.Size = new System.Drawing.Size(150, 21);
            this.matteRechts_CB.TabIndex = 2;
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(94, 100);
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "Ok";
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(175, 100);
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Abbrechen";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.anschlussArt_CB);
            this.Controls.Add(this.matte_CB);
            this.Controls.Add(this.matteRechts_CB);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(262, 135);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Text = "Deckenanschlüsse";
            this.KeyDown += new KeyEventHandler(this.DeckenAnschlussAuswahlDlg_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
