namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    partial class PanelAnschlussEckeTypII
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.wand_CB = new System.Windows.Forms.ComboBox();
            this.abgWand_CB = new System.Windows.Forms.ComboBox();
            this.mattenGroupBox = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.mattenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "in Wand:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "in abgehender Wand:";
            // 
            // wand_CB
            // 
            this.wand_CB.FormattingEnabled = true;
            this.wand_CB.Location = new System.Drawing.Point(119, 19);
            this.wand_CB.Name = "wand_CB";
            this.wand_CB.Size = new System.Drawing.Size(121, 21);
            this.wand_CB.TabIndex = 2;
            this.wand_CB.SelectedIndexChanged += new System.EventHandler(this.wand_CB_SelectedIndexChanged);
            // 
            // abgWand_CB
            // 
            this.abgWand_CB.Enabled = false;
            this.abgWand_CB.FormattingEnabled = true;
            this.abgWand_CB.Location = new System.Drawing.Point(119, 46);
            this.abgWand_CB.Name = "abgWand_CB";
            this.abgWand_CB.Size = new System.Drawing.Size(121, 21);
            this.abgWand_CB.TabIndex = 3;
            this.abgWand_CB.SelectedIndexChanged += new System.EventHandler(this.abgWand_CB_SelectedIndexChanged);
            // 
            // mattenGroupBox
            // 
            this.mattenGroupBox.Controls.Add(this.checkBox1);
            this.mattenGroupBox.Controls.Add(this.wand_CB);
            this.mattenGroupBox.Controls.Add(this.label2);
            this.mattenGroupBox.Controls.Add(this.abgWand_CB);
            this.mattenGroupBox.Controls.Add(this.label1);
            this.mattenGroupBox.Location = new System.Drawing.Point(3, 3);
            this.mattenGroupBox.Name = "mattenGroupBox";
            this.mattenGroupBox.Size = new System.Drawing.Size(294, 100);
            this.mattenGroupBox.TabIndex = 4;
            this.mattenGroupBox.TabStop = false;
            this.mattenGroupBox.Text = "Anschlussmatten";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(119, 74);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(126, 17);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "Matten sind identisch";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // PanelAnschlussEckeTypII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mattenGroupBox);
            this.Name = "PanelAnschlussEckeTypII";
            this.Size = new System.Drawing.Size(300, 150);
            this.mattenGroupBox.ResumeLayout(false);
            this.mattenGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox wand_CB;
        private System.Windows.Forms.ComboBox abgWand_CB;
        private System.Windows.Forms.GroupBox mattenGroupBox;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
