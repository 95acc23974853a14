/*
 * Starts the Windows Forms application. It initializes the logger and checks the HideSplashScreen
 * setting. It then runs a MainFrame either directly or inside a SplashAppContext paired with a
 * Splash form. When command-line arguments are present, the first one ending in .twr is passed to
 * the MainFrame constructor. Any exception thrown during startup or out of Application.Run is
 * reported in an error message box, after which Main returns.
 */
using System;
using System.Windows.Forms;
using raltaVia.Properties;
using raltaVia.Utilities;

namespace raltaVia
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Logger.GetInstance();
            Logger.Log("Programm startet...");
            Logger.Log("--------------------------------------");
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Settings settings = new Settings();
                if (!settings.HideSplashScreen)
                {
                    Logger.Log("SplashScreen wird angezeigt.");
                    SplashAppContext sac = null;
                    if (args.Length > 0)
                    {
                        String s = GetUebergebeneDatei(args);
                        sac = new SplashAppContext(new MainFrame(s), new Splash());
                    }
                    else
                    {
                        sac = new SplashAppContext(new MainFrame(), new Splash());
                    }
                    Logger.Log("Setze SplashScreen auf 15s.");
                    // Set before Application.Run, so the context already has its display time when
                    // the message loop starts.
                    sac.SecondsSplashShown = 15;
                    Logger.Log("Application -> Run");
                    Application.Run(sac);
                }
                else
                {
                    Logger.Log("SplashScreen wird nicht angezeigt.");
                    Logger.Log("Application -> Run");

                    if (args.Length > 0)
                    {
                        String s = GetUebergebeneDatei(args);
                        Application.Run(new MainFrame(s));
                    }
                    else
                        Application.Run(new MainFrame());

                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Bei der Ausführung des Programms ist folgender Fehler aufgetreten:\n\n" + e.Message, "Unerwarteter Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static String GetUebergebeneDatei(String[] args)
        {
            // Stays empty when no argument ends in .twr, so the MainFrame(string) constructor then
            // receives an empty string.
            String s = "";
            for (int i = 0; i < args.Length; i++)
            {
                // Lowercasing makes the extension test case-insensitive, but the returned path is
                // the lowercased form too; for example "Plan.TWR" is returned as "plan.twr".
                String str = args[i].ToLower();
                if (str.EndsWith(".twr"))
                {
                    s = str;
                    // Only the first matching argument is used; later .twr arguments are ignored.
                    break;
                }
            }
            return s;
        }
    }
}
