using System.Diagnostics;

namespace selveTra
{
    [DebuggerStepThrough()]
    partial class clsTeilung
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
            this.cmdBerechnung = new System.Windows.Forms.Button();
            this.cmdAbbruch = new System.Windows.Forms.Button();
            this.grpLD = new System.Windows.Forms.GroupBox();
            this.lblQuerschnittLD = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAbstandLD = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDurchmesserLD = new System.Windows.Forms.TextBox();
            this.grpQD = new System.Windows.Forms.GroupBox();
            this.lblQuerschnittQD = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAbstandQD = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDurchmesserQD = new System.Windows.Forms.TextBox();
            this.grpLD.SuspendLayout();
            this.grpQD.SuspendLayout();
            this.SuspendLayout();
            //
            //cmdBerechnung
            //
            this.cmdBerechnung.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdBerechnung.Location = new System.Drawing.Point(402, 167);
            this.cmdBerechnung.Name = "cmdBerechnung";
            this.cmdBerechnung.Size = new System.Drawing.Size(89, 28);
            this.cmdBerechnung.TabIndex = 4;
            this.cmdBerechnung.Text = "Berechnung";
            this.cmdBerechnung.UseVisualStyleBackColor = true;
            this.cmdBerechnung.Click += new System.EventHandler(this.cmdBerechnung_Click);
            //
            //cmdAbbruch
            //
            this.cmdAbbruch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAbbruch.Location = new System.Drawing.Point(497, 167);
            this.cmdAbbruch.Name = "cmdAbbruch";
            this.cmdAbbruch.Size = new System.Drawing.Size(89, 28);
            this.cmdAbbruch.TabIndex = 5;
            this.cmdAbbruch.Text = "Abbruch";
            this.cmdAbbruch.UseVisualStyleBackColor = true;
            this.cmdAbbruch.Click += new System.EventHandler(this.cmdAbbruch_Click);
            //
            //grpLD
            //
            this.grpLD.Controls.Add(this.lblQuerschnittLD);
            this.grpLD.Controls.Add(this.label3);
            this.grpLD.Controls.Add(this.txtAbstandLD);
            this.grpLD.Controls.Add(this.label2);
            this.grpLD.Controls.Add(this.label1);
            this.grpLD.Controls.Add(this.txtDurchmesserLD);
            this.grpLD.Location = new System.Drawing.Point(12, 12);
            this.grpLD.Name = "grpLD";
            this.grpLD.Size = new System.Drawing.Size(284, 149);
            this.grpLD.TabIndex = 6;
            this.grpLD.TabStop = false;
            this.grpLD.Text = "Längsdraht";
            //
            //lblQuerschnittLD
            //
            this.lblQuerschnittLD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuerschnittLD.Location = new System.Drawing.Point(158, 96);
            this.lblQuerschnittLD.Name = "lblQuerschnittLD";
            this.lblQuerschnittLD.Size = new System.Drawing.Size(99, 20);
            this.lblQuerschnittLD.TabIndex = 6;
            //
            //label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Querschnitt [cm²/m]";
            //
            //txtAbstandLD
            //
            this.txtAbstandLD.Enabled = false;
            this.txtAbstandLD.Location = new System.Drawing.Point(9, 94);
            this.txtAbstandLD.Name = "txtAbstandLD";
            this.txtAbstandLD.Size = new System.Drawing.Size(99, 20);
            this.txtAbstandLD.TabIndex = 3;
            //
            //label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Abstand [mm]";
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Durchmesser [mm]";
            //
            //txtDurchmesserLD
            //
            this.txtDurchmesserLD.Location = new System.Drawing.Point(9, 44);
            this.txtDurchmesserLD.Name = "txtDurchmesserLD";
            this.txtDurchmesserLD.Size = new System.Drawing.Size(248, 20);
            this.txtDurchmesserLD.TabIndex = 0;
            this.txtDurchmesserLD.TextChanged += new System.EventHandler(this.txtDurchmesserLD_TextChanged);
            this.txtDurchmesserLD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDurchmesserLD_KeyPress);
            //
            //grpQD
            //
            this.grpQD.Controls.Add(this.lblQuerschnittQD);
            this.grpQD.Controls.Add(this.label4);
            this.grpQD.Controls.Add(this.txtAbstandQD);
            this.grpQD.Controls.Add(this.label6);
            this.grpQD.Controls.Add(this.label7);
            this.grpQD.Controls.Add(this.txtDurchmesserQD);
            this.grpQD.Location = new System.Drawing.Point(302, 12);
            this.grpQD.Name = "grpQD";
            this.grpQD.Size = new System.Drawing.Size(284, 149);
            this.grpQD.TabIndex = 7;
            this.grpQD.TabStop = false;
            this.grpQD.Text = "Querdraht";
            //
            //lblQuerschnittQD
            //
            this.lblQuerschnittQD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuerschnittQD.Location = new System.Drawing.Point(158, 96);
            this.lblQuerschnittQD.Name = "lblQuerschnittQD";
            this.lblQuerschnittQD.Size = new System.Drawing.Size(99, 20);
            this.lblQuerschnittQD.TabIndex = 11;
            //
            //label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(155, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Querschnitt [cm²/m]";
            //
            //txtAbstandQD
            //
            this.txtAbstandQD.Enabled = false;
            this.txtAbstandQD.Location = new System.Drawing.Point(9, 94);
            this.txtAbstandQD.Name = "txtAbstandQD";
            this.txtAbstandQD.Size = new System.Drawing.Size(99, 20);
            this.txtAbstandQD.TabIndex = 9;
            //
            //label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Abstand [mm]";
            //
            //label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Durchmesser [mm]";
            //
            //txtDurchmesserQD
            //
            this.txtDurchmesserQD.Location = new System.Drawing.Point(9, 44);
            this.txtDurchmesserQD.Name = "txtDurchmesserQD";
            this.txtDurchmesserQD.Size = new System.Drawing.Size(248, 20);
            this.txtDurchmesserQD.TabIndex = 6;
            this.txtDurchmesserQD.TextChanged += new System.EventHandler(this.txtDurchmesserQD_TextChanged);
            this.txtDurchmesserQD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDurchmesserQD_KeyPress);
            //
            //clsTeilung
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 204);
            this.Controls.Add(this.grpQD);
            this.Controls.Add(this.grpLD);
            this.Controls.Add(this.cmdBerechnung);
            this.Controls.Add(this.cmdAbbruch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "clsTeilung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Teilung neu erzeugen";
            this.Shown += new System.EventHandler(this.clsTeilung_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmTeilung_KeyPress);
            this.grpLD.ResumeLayout(false);
            this.grpLD.PerformLayout();
            this.grpQD.ResumeLayout(false);
            this.grpQD.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Button cmdBerechnung;
        private System.Windows.Forms.Button cmdAbbruch;
        private System.Windows.Forms.GroupBox grpLD;
        private System.Windows.Forms.GroupBox grpQD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDurchmesserLD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAbstandLD;
        private System.Windows.Forms.TextBox txtAbstandQD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDurchmesserQD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblQuerschnittLD;
        private System.Windows.Forms.Label lblQuerschnittQD;
    }
}
