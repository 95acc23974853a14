namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    partial class PanelAnschlussEckeTypI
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.eck_CB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.wand_CB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.abgWand_CB = new System.Windows.Forms.ComboBox();
            this.mattenGroupBox = new System.Windows.Forms.GroupBox();
            this.mattenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "äußeres Eckelement:";
            // 
            // eck_CB
            // 
            this.eck_CB.FormattingEnabled = true;
            this.eck_CB.Location = new System.Drawing.Point(128, 23);
            this.eck_CB.Name = "eck_CB";
            this.eck_CB.Size = new System.Drawing.Size(121, 21);
            this.eck_CB.TabIndex = 1;
            this.eck_CB.SelectedIndexChanged += new System.EventHandler(this.eck_CB_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "in Wand:";
            // 
            // wand_CB
            // 
            this.wand_CB.FormattingEnabled = true;
            this.wand_CB.Location = new System.Drawing.Point(128, 50);
            this.wand_CB.Name = "wand_CB";
            this.wand_CB.Size = new System.Drawing.Size(121, 21);
            this.wand_CB.TabIndex = 3;
            this.wand_CB.SelectedIndexChanged += new System.EventHandler(this.wand_CB_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "in abgehender Wand:";
            // 
            // abgWand_CB
            // 
            this.abgWand_CB.FormattingEnabled = true;
            this.abgWand_CB.Location = new System.Drawing.Point(128, 77);
            this.abgWand_CB.Name = "abgWand_CB";
            this.abgWand_CB.Size = new System.Drawing.Size(121, 21);
            this.abgWand_CB.TabIndex = 5;
            this.abgWand_CB.SelectedIndexChanged += new System.EventHandler(this.abgWand_CB_SelectedIndexChanged);
            // 
            // mattenGroupBox
            // 
            this.mattenGroupBox.Controls.Add(this.label1);
            this.mattenGroupBox.Controls.Add(this.abgWand_CB);
            this.mattenGroupBox.Controls.Add(this.eck_CB);
            this.mattenGroupBox.Controls.Add(this.label3);
            this.mattenGroupBox.Controls.Add(this.label2);
            this.mattenGroupBox.Controls.Add(this.wand_CB);
            this.mattenGroupBox.Location = new System.Drawing.Point(3, 3);
            this.mattenGroupBox.Name = "mattenGroupBox";
            this.mattenGroupBox.Size = new System.Drawing.Size(294, 118);
            this.mattenGroupBox.TabIndex = 6;
            this.mattenGroupBox.TabStop = false;
            this.mattenGroupBox.Text = "Anschlussmatten";
            // 
            // PanelAnschlussEckeTypI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mattenGroupBox);
            this.Name = "PanelAnschlussEckeTypI";
            this.Size = new System.Drawing.Size(300, 150);
            this.mattenGroupBox.ResumeLayout(false);
            this.mattenGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox eck_CB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox wand_CB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox abgWand_CB;
        private System.Windows.Forms.GroupBox mattenGroupBox;
    }
}
