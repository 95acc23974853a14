using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace raltaVia
{
    /// <summary>
    /// Startbildschirm: Logo, Produktname und Version.
    /// </summary>
    public class Splash : Form
    {
        private PictureBox logoPicBox;
        private Label titelLbl;
        private Label versionLbl;

        public Splash()
        {
            InitializeComponent();
            versionLbl.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.logoPicBox = new PictureBox();
            this.titelLbl = new Label();
            this.versionLbl = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // logoPicBox
            // 
            this.logoPicBox.Image = global::raltaVia.Properties.Resources.ruwatec_logo_150x23_pixel;
            this.logoPicBox.Location = new Point(20, 20);
            this.logoPicBox.Name = "logoPicBox";
            this.logoPicBox.Size = new Size(150, 23);
            this.logoPicBox.TabStop = false;
            // 
            // titelLbl
            // 
            this.titelLbl.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.titelLbl.Location = new Point(20, 70);
            this.titelLbl.Name = "titelLbl";
            this.titelLbl.Size = new Size(360, 32);
            this.titelLbl.Text = "ruwatec®-floor";
            // 
            // versionLbl
            // 
            this.versionLbl.Location = new Point(20, 110);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.Size = new Size(360, 20);
            // 
            // Splash
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 160);
            this.Controls.Add(this.logoPicBox);
            this.Controls.Add(this.titelLbl);
            this.Controls.Add(this.versionLbl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Splash";
            ((System.ComponentModel.ISupportInitialize)(this.logoPicBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
