/*
 * Checks mat sizes against transport limits and shows at most one pop-up at a time through a
 * TaskbarNotifier. The public check methods compare length and width in metres with fixed
 * thresholds and then either show a message or hide the current one. The isNotifierActive flag
 * records whether a pop-up is visible. CheckAbmessungen scans a whole distribution, marks
 * undersized mats and picks one combined message. Two comparers order mats by X and MatteObvozo
 * items by Distanz.
 */
using System;
using System.Collections.Generic;

namespace raltaVia.Utilities
{
    /// <summary>
    /// Benachrichtung ueber Besonderheiten der ausgelegten Matten des Nutzers fuer die Input Methode
    /// </summary>
    public class MattenHinweis
    {
        private double aktuelleLaenge;
        private double aktuelleBreite;

        private clsMatte matte;
        /// <summary>
        /// The constructor replaces this instance with the notifier passed in.
        /// </summary>
        private TaskbarNotifier.TaskbarNotifier notifier = new TaskbarNotifier.TaskbarNotifier();
        /// <summary>
        /// This is true only between Popup and Hide, so notifier.Hide is called only while a pop-up
        /// is visible.
        /// </summary>
        private bool isNotifierActive = false;

        /// <summary>
        /// Thresholds are in metres and all comparisons are strict, so a mat exactly 9.00 m long
        /// triggers nothing.
        /// </summary>
        private double hinweisMattenLaenge = 9.0;
        private double hinweisMattenBreite = 2.5;
        /// <summary>
        /// The minimum check in CheckAbmessungen uses MindestAbmessungsCheck.MindestAbmessung
        /// instead of this field.
        /// </summary>
        private double mindestAbmessung = 0.8;
        private double warnMattenBreite = 3.0;

        private string meldungEmpfehlung = String.Empty;
        private string meldungMindestAbmessung = String.Empty;
        private string warnung = String.Empty;
        





        /// <summary>
        /// Benachrichtungssystem uebergeben.
        /// </summary>
        /// <param name="notifier">Benachrichtungssystem</param>
        public MattenHinweis(TaskbarNotifier.TaskbarNotifier notifier)
        {
            this.notifier = notifier;
            // The texts are built once from the threshold fields, and "{0:0.00}" renders 9.0 as
            // 9.00. Changing a threshold later does not update the text.
            meldungEmpfehlung = System.String.Format("Empfehlung: Optimale Mattengröße \n{0:0.00} m x {1:0.00} m erlaubt\nkostengünstige Transporte.", hinweisMattenLaenge, hinweisMattenBreite);
            meldungMindestAbmessung = System.String.Format("Die markierten Matten unterschreiten die Mindestabmessung von 800 mm.");
            warnung = System.String.Format("Warnung: Bei Breiten > {0:0.00} m müssen Transportmöglichkeiten abgeklärt werden.", warnMattenBreite);
        }

        /// <summary>
        /// Hinweis auf dem Bildschirm anzeigen.
        /// </summary>
        private void ShowMattenHinweis(string hinweis, MeldungsTyp typ)
        {
            // Hiding first leaves the flag false, so the block below always runs and the new text
            // replaces any visible pop-up.
            HideMattenHinweis();

            if (!isNotifierActive)
            {
                string title = "ruwatec®-floor Hinweis";
                notifier.TitleText = title;
                // For any other type, the notifier keeps whatever image it had before.
                switch (typ)
                {
                    case MeldungsTyp.Hinweis:
                        notifier.Image = Properties.Resources.info;
                        break;
                    case MeldungsTyp.Warnung:
                        notifier.Image = Properties.Resources.Warning;
                        break;
                    default:
                        break;
                }
                
                notifier.ContentText = hinweis;
                notifier.Popup();
                isNotifierActive = true;
            }
        }

        /// <summary>
        /// Hinweis auf dem Bildschirm ausblenden.
        /// </summary>
        private void HideMattenHinweis()
        {
            if (isNotifierActive)
            {
                notifier.Hide();
                isNotifierActive = false;
            }
        }

        /// <summary>
        /// Testen, ob der Benutzer ueber die Mattenmasse informiert werden soll.
        /// </summary>
        /// <param name="matte">Matte</param>
        public void Check(norviTec.clsMattenElement matte)
        {
            // A mat over 9.0 m long or 2.5 m wide gets a message, and a width over 3.0 m makes it
            // a warning. For example, 8 x 3.2 gives the warning and 10 x 2.0 gives the
            // recommendation. Anything smaller hides the pop-up.
            if (matte.Laenge > hinweisMattenLaenge || matte.Breite > hinweisMattenBreite)
            {
                if (matte.Breite > warnMattenBreite)
                { ShowMattenHinweis(warnung, MeldungsTyp.Warnung); }
                else { ShowMattenHinweis(meldungEmpfehlung, MeldungsTyp.Hinweis); }
                
            }
            else
            {
                HideMattenHinweis();
            }
        }

        public void CheckLaenge(double laenge)
        {
            // Length alone can only lead to the recommendation, never the warning.
            if (laenge > hinweisMattenLaenge)
            {
                ShowMattenHinweis(meldungEmpfehlung, MeldungsTyp.Hinweis);
            }
            else
            {
                HideMattenHinweis();
            }
        }

        public void CheckBreite(double breite)
        {
            // For example, 2.8 shows the recommendation, 3.1 shows the warning, and 2.5 hides the
            // pop-up.
            if (breite > hinweisMattenBreite)
            {
                if (breite > warnMattenBreite)
                { ShowMattenHinweis(warnung, MeldungsTyp.Warnung); }
                else { ShowMattenHinweis(meldungEmpfehlung, MeldungsTyp.Hinweis); }
            }
            else
            {
                HideMattenHinweis();
            }
        }
        

        public void SetMindestAbmessungNotification(bool show)
        {

                // Lets the caller switch the minimum-size message on or off directly.
                if (show)
                { ShowMattenHinweis(meldungMindestAbmessung, MeldungsTyp.Hinweis); }
                else
                { HideMattenHinweis(); }
        }

        public void CheckAbmessungen(clsVerteilung verteilung)
        {
            // The flags collect results over all mats, so only one message decision is made after
            // the loop.
            bool showWarnung = false;
            bool showHinweis = false;
            bool showHinweisMin = false;

            foreach (clsMatte matte in verteilung.MattenListe)
            {
                if (MindestAbmessungsCheck.IsTooSmall(matte))
                {
                    showHinweisMin = true;
                    // Undersized mats are marked as fatal. Mats that pass are not reset here, so
                    // an earlier mark stays.
                    matte.Zustand = norviTec.MattenZustand.FatalerFehler;
                }
                if (matte.Laenge > hinweisMattenLaenge || matte.Breite > hinweisMattenBreite)
                { 
                    if (matte.Breite > warnMattenBreite)
                    { showWarnung = true; }
                    else { showHinweis = true; }

                }
            }// Foreach

            // Two-part messages get a taller pop-up. If undersized, warning-width and
            // recommendation mats all occur, this branch wins and the warning text is not shown.
            // For example, mats of 0.5 x 1.0 and 10 x 2.0 give the minimum text plus the
            // recommendation.
            if(showHinweisMin && showHinweis)
            {
                notifier.Size = new System.Drawing.Size(300, 200);
                ShowMattenHinweis(meldungMindestAbmessung + "\n\n\n" + meldungEmpfehlung, MeldungsTyp.Hinweis);
            }
            else if(showHinweisMin && showWarnung)
            {
                notifier.Size = new System.Drawing.Size(300, 200);
                ShowMattenHinweis(meldungMindestAbmessung + "\n\n\n" + warnung, MeldungsTyp.Warnung);
            }
            else
            {
                // Without undersized mats, a warning is shown last and replaces any hint; with
                // no flag set nothing is hidden either, so an earlier pop-up stays visible.
                notifier.Size = new System.Drawing.Size(300, 100);
                if (showHinweisMin) { ShowMattenHinweis(meldungMindestAbmessung, MeldungsTyp.Hinweis); }
                if (showHinweis) { ShowMattenHinweis(meldungEmpfehlung, MeldungsTyp.Hinweis); }
                if (showWarnung) { ShowMattenHinweis(warnung, MeldungsTyp.Warnung); }
            }
        }

        /// <summary>
        /// Notifier ausblenden
        /// </summary>
        public void Hide()
        {
            // Public entry point for hiding, such as when the input ends.
            HideMattenHinweis();
        }
    }

    /// <summary>
    /// Check ob eine Matte / Rechteckversion Seiten kleiner 800mm hat.
    /// </summary>
    public static class MindestAbmessungsCheck
    {
        public static double MindestAbmessung
        {
            // Fixed at 0.8 m, which is the 800 mm named in the message text.
            get { return 0.8; }
            
        }

        public static bool IsTooSmall(clsMatte matte)
        {
            // Either side under 0.8 is enough. A side of exactly 0.8 passes.
            if (matte.Breite < MindestAbmessung || matte.Laenge < MindestAbmessung)
            { return true; }
            return false;
        }

    }

    /// <summary>
    /// Utility class to sort mats after X-Position.
    /// </summary>
    public class SortMattenByXPos : IComparer<clsMatte>
    {
        public int Compare(clsMatte x, clsMatte y)
        {
            clsMatte matte1 = (clsMatte)x;
            clsMatte matte2 = (clsMatte)y;
            // Sorts in ascending X. Equal X returns 0, and List.Sort is not stable, so mats with
            // the same X may change order.
            if (matte1.X < matte2.X)
                return -1;
            else if (matte1.X == matte2.X)
                return 0;
            else
                return 1;
        }
    }

    /// <summary>
    /// Utility class to sort aan MattenRuwa(ProtoElement Wrapper nach sortieren.
    /// </summary>
    public class SortStabByDistance : IComparer<norviTec.MatteObvozo>
    {
        public int Compare(norviTec.MatteObvozo x, norviTec.MatteObvozo y)
        {
            norviTec.MatteObvozo stab1 = (norviTec.MatteObvozo)x;
            norviTec.MatteObvozo stab2 = (norviTec.MatteObvozo)y;
            // Sorts in ascending Distanz, so the nearest item comes first.
            if (stab1.Distanz < stab2.Distanz)
                return -1;
            else if (stab1.Distanz == stab2.Distanz)
                return 0;
            else
                return 1;
        }

        
    }
    
}
