namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    partial class PanelAnschlussTKreuzTypI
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
            this.ml_CB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mr_CB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mattenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mattenGroupBox
            // 
            this.mattenGroupBox.Controls.Add(this.checkBox1);
            this.mattenGroupBox.Controls.Add(this.ml_CB);
            this.mattenGroupBox.Controls.Add(this.label3);
            this.mattenGroupBox.Controls.Add(this.mr_CB);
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
            // ml_CB
            // 
            this.ml_CB.FormattingEnabled = true;
            this.ml_CB.Location = new System.Drawing.Point(79, 19);
            this.ml_CB.Name = "ml_CB";
            this.ml_CB.Size = new System.Drawing.Size(121, 21);
            this.ml_CB.TabIndex = 2;
            this.ml_CB.SelectedIndexChanged += new System.EventHandler(this.ml_CB_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "rechts:";
            // 
            // mr_CB
            // 
            this.mr_CB.Enabled = false;
            this.mr_CB.FormattingEnabled = true;
            this.mr_CB.Location = new System.Drawing.Point(79, 46);
            this.mr_CB.Name = "mr_CB";
            this.mr_CB.Size = new System.Drawing.Size(121, 21);
            this.mr_CB.TabIndex = 3;
            this.mr_CB.SelectionChangeCommitted += new System.EventHandler(this.mr_CB_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "links:";
            // 
            // PanelAnschlussTKreuzTypI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mattenGroupBox);
            this.Name = "PanelAnschlussTKreuzTypI";
            this.Size = new System.Drawing.Size(300, 150);
            this.mattenGroupBox.ResumeLayout(false);
            this.mattenGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox mattenGroupBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox ml_CB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox mr_CB;
        private System.Windows.Forms.Label label4;
    }
}
