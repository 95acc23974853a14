using System.Drawing;
using raltaVia.Commands;
using raltaVia.States.Selection;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Edit
{
    /// <summary>
    /// Modus für Anschlusssysteme. Was ein Linksklick tut, hängt von mf.mode ab: OFF wählt den
    /// Rand, STARTPUNKT und ENDPUNKT setzen einen Eckpunkt, TEXT setzt die Beschriftung.
    /// </summary>
    public class AnschlussMattenMode : ViewEditModus
    {
        MainFrame mf;

        public AnschlussMattenMode(MainFrame mf)
        {
            // Init leaves mf.mode alone, so the reset to OFF happens here and the first left click
            // selects the edge.
            Init(mf);
            mf.mode = MainFrame.AnschlussMode.OFF;
            mf.SetAnschlussMattenGridStatus(mf.mode);
        }

        public override void Init(MainFrame mf)
        {
            base.Init(mf);
            // Init can run again on an existing mode, and clearing Finished makes it usable again.
            Finished = false;
            // Set before SetFolienToCatch below, which reads this field.
            this.mf = mf;
            this.mf.MainView.FangModus = 5;
            this.mf.MainView.SetMausCursorQuadrat = false;
            this.mf.MainView.SetMausCursorKreuz = true;
            this.mf.MainView.SetMausCursorPfeil = false;
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.ANSCHLUSS_BEW);
            this.mf.SetViewToolBarButtons(mf.MattenLage);
            this.mf.MainView.SetMausElemente();
            SetFolienToCatch();
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);
            mf.AnschlussModusCM.Show(mf.MainView, new Point(x, y));
        }

        public override void LeftMouseClick(MausEventArgs args)
        {
            base.LeftMouseClick(args);
            // Any other mode runs no command, and only the base click handling happens.
            switch (mf.mode)
            {
                case MainFrame.AnschlussMode.OFF:
                    mf.CommandManager.ExecuteCommand(new CmdWaehleAnschlussRand(mf, args));
                    break;
                case MainFrame.AnschlussMode.STARTPUNKT:
                case MainFrame.AnschlussMode.ENDPUNKT:
                    mf.CommandManager.ExecuteCommand(new CmdPickeEckPunkt(mf, args));
                    break;
                case MainFrame.AnschlussMode.TEXT:
                    mf.CommandManager.ExecuteCommand(new CmdSetAnschlussText(mf, args));
                    break;
            }
        }

        /// <summary>
        /// Only these three layers are made catchable. Other layers keep their setting.
        /// </summary>
        public override void SetFolienToCatch()
        {
            mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = false;
        }

        /// <summary>
        /// Der Anschluss ist übernommen und beschriftet: zurück in die Mattenauswahl.
        /// </summary>
        public override void Close()
        {
            base.Close();
            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
        }

        public override void Cancel()
        {
            base.Cancel();
            // Leaving is handed to mf.CancelAnschlussMode instead of a mode change.
            mf.CancelAnschlussMode();
        }
    }
}
