namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    partial class PanelAnschlussKreuzTypII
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
            this.mol_CB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mor_CB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mul_CB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mur_CB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mattenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mattenGroupBox
            // 
            this.mattenGroupBox.Controls.Add(this.checkBox1);
            this.mattenGroupBox.Controls.Add(this.mol_CB);
            this.mattenGroupBox.Controls.Add(this.label1);
            this.mattenGroupBox.Controls.Add(this.mor_CB);
            this.mattenGroupBox.Controls.Add(this.label2);
            this.mattenGroupBox.Controls.Add(this.mul_CB);
            this.mattenGroupBox.Controls.Add(this.label3);
            this.mattenGroupBox.Controls.Add(this.mur_CB);
            this.mattenGroupBox.Controls.Add(this.label4);
            this.mattenGroupBox.Location = new System.Drawing.Point(3, 3);
            this.mattenGroupBox.Name = "mattenGroupBox";
            this.mattenGroupBox.Size = new System.Drawing.Size(294, 144);
            this.mattenGroupBox.TabIndex = 9;
            this.mattenGroupBox.TabStop = false;
            this.mattenGroupBox.Text = "Anschlussmatten";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(119, 127);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(126, 17);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "Matten sind identisch";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // mol_CB
            // 
            this.mol_CB.Enabled = true;
            this.mol_CB.FormattingEnabled = true;
            this.mol_CB.Location = new System.Drawing.Point(119, 19);
            this.mol_CB.Name = "mol_CB";
            this.mol_CB.Size = new System.Drawing.Size(121, 21);
            this.mol_CB.TabIndex = 1;
            this.mol_CB.SelectedIndexChanged += new System.EventHandler(this.mol_CB_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Innenseite links:";
            // 
            // mor_CB
            // 
            this.mor_CB.Enabled = false;
            this.mor_CB.FormattingEnabled = true;
            this.mor_CB.Location = new System.Drawing.Point(119, 46);
            this.mor_CB.Name = "mor_CB";
            this.mor_CB.Size = new System.Drawing.Size(121, 21);
            this.mor_CB.TabIndex = 3;
            this.mor_CB.SelectionChangeCommitted += new System.EventHandler(this.andere_CB_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Innenseite rechts:";
            // 
            // mul_CB
            // 
            this.mul_CB.Enabled = false;
            this.mul_CB.FormattingEnabled = true;
            this.mul_CB.Location = new System.Drawing.Point(119, 73);
            this.mul_CB.Name = "mul_CB";
            this.mul_CB.Size = new System.Drawing.Size(121, 21);
            this.mul_CB.TabIndex = 5;
            this.mul_CB.SelectionChangeCommitted += new System.EventHandler(this.andere_CB_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Aussenseite links:";
            // 
            // mur_CB
            // 
            this.mur_CB.Enabled = false;
            this.mur_CB.FormattingEnabled = true;
            this.mur_CB.Location = new System.Drawing.Point(119, 100);
            this.mur_CB.Name = "mur_CB";
            this.mur_CB.Size = new System.Drawing.Size(121, 21);
            this.mur_CB.TabIndex = 7;
            this.mur_CB.SelectionChangeCommitted += new System.EventHandler(this.andere_CB_SelectionChangeCommitted);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Aussenseite rechts:";
            // 
            // PanelAnschlussKreuzTypII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mattenGroupBox);
            this.Name = "PanelAnschlussKreuzTypII";
            this.Size = new System.Drawing.Size(300, 150);
            this.mattenGroupBox.ResumeLayout(false);
            this.mattenGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox mattenGroupBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox mol_CB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox mor_CB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox mul_CB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox mur_CB;
        private System.Windows.Forms.Label label4;
    }
}
