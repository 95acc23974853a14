namespace valsaNo.Dialoge.EingabePanel.WandPanel
{
    partial class PanelAnschlussTKreuzTypII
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
            this.matte_CB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mattenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mattenGroupBox
            // 
            this.mattenGroupBox.Controls.Add(this.matte_CB);
            this.mattenGroupBox.Controls.Add(this.label1);
            this.mattenGroupBox.Location = new System.Drawing.Point(3, 3);
            this.mattenGroupBox.Name = "mattenGroupBox";
            this.mattenGroupBox.Size = new System.Drawing.Size(294, 50);
            this.mattenGroupBox.TabIndex = 2;
            this.mattenGroupBox.TabStop = false;
            this.mattenGroupBox.Text = "Anschlussmatte";
            // 
            // matte_CB
            // 
            this.matte_CB.FormattingEnabled = true;
            this.matte_CB.Location = new System.Drawing.Point(79, 19);
            this.matte_CB.Name = "matte_CB";
            this.matte_CB.Size = new System.Drawing.Size(121, 21);
            this.matte_CB.TabIndex = 1;
            this.matte_CB.SelectedIndexChanged += new System.EventHandler(this.matte_CB_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Matte:";
            // 
            // PanelAnschlussTKreuzTypII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mattenGroupBox);
            this.Name = "PanelAnschlussTKreuzTypII";
            this.Size = new System.Drawing.Size(300, 150);
            this.mattenGroupBox.ResumeLayout(false);
            this.mattenGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox mattenGroupBox;
        private System.Windows.Forms.ComboBox matte_CB;
        private System.Windows.Forms.Label label1;
    }
}
