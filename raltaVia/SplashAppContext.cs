/*
 * Starts with the splash form as the context's main form. When the splash is first shown, a timer
 * runs for the set number of seconds and then closes it. That close makes the real main form the
 * main form and shows it, so the message loop keeps running until that form closes.
 */
using System;
using System.Windows.Forms;

namespace raltaVia
{
    /// <summary>
    /// Zeigt zuerst den Startbildschirm für SecondsSplashShown Sekunden, dann das Hauptfenster.
    /// Die Anwendung endet, wenn das Hauptfenster geschlossen wird.
    /// </summary>
    public class SplashAppContext : ApplicationContext
    {
        private Form mainForm;
        private Form splashForm;
        private Timer splashTimer = new Timer();
        private int secondsSplashShown = 3;

        public SplashAppContext(Form mainForm, Form splashForm)
            : base(splashForm)
        {
            this.mainForm = mainForm;
            this.splashForm = splashForm;
            this.splashForm.Shown += new EventHandler(splashForm_Shown);
            this.splashTimer.Tick += new EventHandler(splashTimer_Tick);
        }

        public int SecondsSplashShown
        {
            get { return secondsSplashShown; }
            set { secondsSplashShown = value; }
        }

        private void splashForm_Shown(object sender, EventArgs e)
        {
            // The interval is read here rather than in the constructor, so SecondsSplashShown can
            // change until the splash appears; 3 seconds gives 3000 ms.
            splashTimer.Interval = secondsSplashShown * 1000;
            splashTimer.Start();
        }

        private void splashTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first means the timer closes the splash only once.
            splashTimer.Stop();
            splashForm.Close();
        }

        /// <summary>
        /// Schliesst der Startbildschirm, wird das Hauptfenster zum Hauptformular und gezeigt.
        /// </summary>
        protected override void OnMainFormClosed(object sender, EventArgs e)
        {
            if (sender == splashForm)
            {
                MainForm = mainForm;
                mainForm.Show();
            }
            else
            {
                base.OnMainFormClosed(sender, e);
            }
        }
    }
}
