namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    partial class PanelAnschlussKreuzTypI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mattenGroupBox = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.mo_CB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mu_CB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mattenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mattenGroupBox
            // 
            this.mattenGroupBox.Controls.Add(this.checkBox1);
            this.mattenGroupBox.Controls.Add(this.mo_CB);
            this.mattenGroupBox.Controls.Add(this.label3);
            this.mattenGroupBox.Controls.Add(this.mu_CB);
            this.mattenGroupBox.Controls.Add(this.label4);
            this.mattenGroupBox.Location = new System.Drawing.Point(3, 3);
            this.mattenGroupBox.Name = "mattenGroupBox";
            this.mattenGroupBox.Size = new System.Drawing.Size(294, 100);
            this.mattenGroupBox.TabIndex = 5;
            this.mattenGroupBox.TabStop = false;
            this.mattenGroupBox.Text = "Anschlussmatten";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(79, 73);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(126, 17);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "Matten sind identisch";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // mo_CB
            // 
            this.mo_CB.FormattingEnabled = true;
            this.mo_CB.Location = new System.Drawing.Point(79, 19);
            this.mo_CB.Name = "mo_CB";
            this.mo_CB.Size = new System.Drawing.Size(121, 21);
            this.mo_CB.TabIndex = 2;
            this.mo_CB.SelectedIndexChanged += new System.EventHandler(this.mo_CB_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Aussenseite:";
            // 
            // mu_CB
            // 
            this.mu_CB.Enabled = false;
            this.mu_CB.FormattingEnabled = true;
            this.mu_CB.Location = new System.Drawing.Point(79, 46);
            this.mu_CB.Name = "mu_CB";
            this.mu_CB.Size = new System.Drawing.Size(121, 21);
            this.mu_CB.TabIndex = 3;
            this.mu_CB.SelectionChangeCommitted += new System.EventHandler(this.mu_CB_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Innenseite:";
            // 
            // PanelAnschlussKreuzTypI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mattenGroupBox);
            this.Name = "PanelAnschlussKreuzTypI";
            this.Size = new System.Drawing.Size(300, 150);
            this.mattenGroupBox.ResumeLayout(false);
            this.mattenGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox mattenGroupBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox mo_CB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox mu_CB;
        private System.Windows.Forms.Label label4;
    }
}
