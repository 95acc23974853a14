/*
 * Borderless, semi-transparent popup that lists colour swatches with captions at a given screen
 * point and closes on any mouse click or Escape.
 */
using System.Windows.Forms;
using System.Drawing;

namespace selveTra
{
    public partial class clsStabInfo : Form
    {
        public clsStabInfo()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Bit i of BitsInfo selects entry i of Farbe and Info, and selected rows stack from Y 9 in
        /// steps of 20. For example, BitsInfo 5 shows entries 0 and 2 at Y 9 and 29. Info needs an
        /// entry for every selected index.
        /// </summary>
        public void ZeigeInfo(Point p, int BitsInfo, Color[] Farbe, string[] Info)
        {
            this.Location = p;
            int B = 1;
            int Y = 9;
            for (int i = 0; i < Farbe.Length; i++)
            {
                if ((BitsInfo & B) != 0)
                {
                    Label lbl = new Label();
                    lbl.BackColor = Farbe[i];
                    lbl.Size = new Size(14, 14);
                    lbl.Location = new Point(12, Y);
                    lbl.Text = "";
                    this.Controls.Add(lbl);

                    Label lblText = new Label();
                    lblText.Size = new Size(14, 14);
                    lblText.Location = new Point(32, Y);
                    lblText.AutoSize = true;
                    lblText.Text = Info[i];
                    this.Controls.Add(lblText);

                    Y += 20;
                }
                B *= 2;
            }
            this.ShowDialog();
            // Removes this call's labels so the next call starts from an empty form.
            this.Controls.Clear();
        }

        private void clsStabInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (27 == e.KeyChar)
            {
                this.Close();
                e.Handled = true;
            }
        }

        private void clsStabInfo_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        
    }
}
