using System.Diagnostics;


namespace selveTra
{
    [DebuggerStepThrough()]
    public partial class clsStabBearbeiten
    {
        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        //Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        //Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.cheOben = new System.Windows.Forms.CheckBox();
            this.cheUnten = new System.Windows.Forms.CheckBox();
            this.cmdBerechnung = new System.Windows.Forms.Button();
            this.cmdAbbruch = new System.Windows.Forms.Button();
            this.cheLinks = new System.Windows.Forms.CheckBox();
            this.cheRechts = new System.Windows.Forms.CheckBox();
            this.picQD = new System.Windows.Forms.PictureBox();
            this.picLD = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picQD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLD)).BeginInit();
            this.SuspendLayout();
            //
            //cheOben
            //
            this.cheOben.AutoSize = true;
            this.cheOben.Checked = true;
            this.cheOben.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cheOben.Location = new System.Drawing.Point(118, 25);
            this.cheOben.Name = "cheOben";
            this.cheOben.Size = new System.Drawing.Size(52, 17);
            this.cheOben.TabIndex = 0;
            this.cheOben.Text = "Oben";
            this.cheOben.UseVisualStyleBackColor = true;
            this.cheOben.CheckedChanged += new System.EventHandler(this.cheOben_CheckedChanged);
            //
            //cheUnten
            //
            this.cheUnten.AutoSize = true;
            this.cheUnten.Checked = true;
            this.cheUnten.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cheUnten.Location = new System.Drawing.Point(118, 150);
            this.cheUnten.Name = "cheUnten";
            this.cheUnten.Size = new System.Drawing.Size(55, 17);
            this.cheUnten.TabIndex = 1;
            this.cheUnten.Text = "Unten";
            this.cheUnten.UseVisualStyleBackColor = true;
            this.cheUnten.CheckedChanged += new System.EventHandler(this.cheUnten_CheckedChanged);
            //
            //cmdBerechnung
            //
            this.cmdBerechnung.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdBerechnung.Location = new System.Drawing.Point(96, 232);
            this.cmdBerechnung.Name = "cmdBerechnung";
            this.cmdBerechnung.Size = new System.Drawing.Size(89, 28);
            this.cmdBerechnung.TabIndex = 4;
            this.cmdBerechnung.Text = "Berechnung";
            this.cmdBerechnung.UseVisualStyleBackColor = true;
            this.cmdBerechnung.Click += new System.EventHandler(this.cmdBerechnung_Click);
            //
            //cmdAbbruch
            //
            this.cmdAbbruch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAbbruch.Location = new System.Drawing.Point(191, 232);
            this.cmdAbbruch.Name = "cmdAbbruch";
            this.cmdAbbruch.Size = new System.Drawing.Size(89, 28);
            this.cmdAbbruch.TabIndex = 5;
            this.cmdAbbruch.Text = "Abbruch";
            this.cmdAbbruch.UseVisualStyleBackColor = true;
            this.cmdAbbruch.Click += new System.EventHandler(this.cmdAbbruch_Click);
            //
            //cheLinks
            //
            this.cheLinks.AutoSize = true;
            this.cheLinks.Checked = true;
            this.cheLinks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cheLinks.Location = new System.Drawing.Point(12, 83);
            this.cheLinks.Name = "cheLinks";
            this.cheLinks.Size = new System.Drawing.Size(51, 17);
            this.cheLinks.TabIndex = 6;
            this.cheLinks.Text = "Links";
            this.cheLinks.UseVisualStyleBackColor = true;
            this.cheLinks.CheckedChanged += new System.EventHandler(this.cheLinks_CheckedChanged);
            //
            //cheRechts
            //
            this.cheRechts.AutoSize = true;
            this.cheRechts.Checked = true;
            this.cheRechts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cheRechts.Location = new System.Drawing.Point(220, 83);
            this.cheRechts.Name = "cheRechts";
            this.cheRechts.Size = new System.Drawing.Size(60, 17);
            this.cheRechts.TabIndex = 7;
            this.cheRechts.Text = "Rechts";
            this.cheRechts.UseVisualStyleBackColor = true;
            this.cheRechts.CheckedChanged += new System.EventHandler(this.cheRechts_CheckedChanged);
            //
            //picQD
            //
            this.picQD.BackColor = System.Drawing.Color.Black;
            this.picQD.Location = new System.Drawing.Point(69, 83);
            this.picQD.Name = "picQD";
            this.picQD.Size = new System.Drawing.Size(142, 17);
            this.picQD.TabIndex = 8;
            this.picQD.TabStop = false;
            //
            //picLD
            //
            this.picLD.BackColor = System.Drawing.Color.Black;
            this.picLD.Location = new System.Drawing.Point(118, 45);
            this.picLD.Name = "picLD";
            this.picLD.Size = new System.Drawing.Size(16, 99);
            this.picLD.TabIndex = 9;
            this.picLD.TabStop = false;
            //
            //clsStabBearbeiten
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 272);
            this.Controls.Add(this.picLD);
            this.Controls.Add(this.picQD);
            this.Controls.Add(this.cheRechts);
            this.Controls.Add(this.cheLinks);
            this.Controls.Add(this.cmdBerechnung);
            this.Controls.Add(this.cmdAbbruch);
            this.Controls.Add(this.cheUnten);
            this.Controls.Add(this.cheOben);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "clsStabBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.clsStabBearbeiten_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picQD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cheOben;
        private System.Windows.Forms.CheckBox cheUnten;
        private System.Windows.Forms.Button cmdBerechnung;
        private System.Windows.Forms.Button cmdAbbruch;
        private System.Windows.Forms.CheckBox cheLinks;
        private System.Windows.Forms.CheckBox cheRechts;
        private System.Windows.Forms.PictureBox picQD;
        private System.Windows.Forms.PictureBox picLD;
    }
}
