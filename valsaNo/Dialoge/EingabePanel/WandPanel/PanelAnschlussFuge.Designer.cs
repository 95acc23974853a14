namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    partial class PanelAnschlussFuge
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
            this.cb_System = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Bez = new System.Windows.Forms.ComboBox();
            this.radioButton_in = new System.Windows.Forms.RadioButton();
            this.radioButton_out = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_System
            // 
            this.cb_System.FormattingEnabled = true;
            this.cb_System.Location = new System.Drawing.Point(83, 23);
            this.cb_System.Name = "cb_System";
            this.cb_System.Size = new System.Drawing.Size(121, 21);
            this.cb_System.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "System:";
            // 
            // cb_Bez
            // 
            this.cb_Bez.FormattingEnabled = true;
            this.cb_Bez.Location = new System.Drawing.Point(83, 50);
            this.cb_Bez.Name = "cb_Bez";
            this.cb_Bez.Size = new System.Drawing.Size(121, 21);
            this.cb_Bez.TabIndex = 2;
            this.cb_Bez.SelectedIndexChanged += new System.EventHandler(this.cb_Bez_SelectedIndexChanged);
            // 
            // radioButton_in
            // 
            this.radioButton_in.AutoSize = true;
            this.radioButton_in.Enabled = false;
            this.radioButton_in.Location = new System.Drawing.Point(83, 77);
            this.radioButton_in.Name = "radioButton_in";
            this.radioButton_in.Size = new System.Drawing.Size(51, 17);
            this.radioButton_in.TabIndex = 3;
            this.radioButton_in.TabStop = true;
            this.radioButton_in.Text = "innen";
            this.radioButton_in.UseVisualStyleBackColor = true;
            this.radioButton_in.CheckedChanged += new System.EventHandler(this.radioButton_in_CheckedChanged);
            // 
            // radioButton_out
            // 
            this.radioButton_out.AutoSize = true;
            this.radioButton_out.Enabled = false;
            this.radioButton_out.Location = new System.Drawing.Point(145, 77);
            this.radioButton_out.Name = "radioButton_out";
            this.radioButton_out.Size = new System.Drawing.Size(59, 17);
            this.radioButton_out.TabIndex = 4;
            this.radioButton_out.TabStop = true;
            this.radioButton_out.Text = "aussen";
            this.radioButton_out.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Bezeichnung:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_System);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radioButton_out);
            this.groupBox1.Controls.Add(this.cb_Bez);
            this.groupBox1.Controls.Add(this.radioButton_in);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(291, 108);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bewehrungssystem";
            // 
            // PanelAnschlussFuge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelAnschlussFuge";
            this.Size = new System.Drawing.Size(300, 276);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cb_System;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Bez;
        private System.Windows.Forms.RadioButton radioButton_in;
        private System.Windows.Forms.RadioButton radioButton_out;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
