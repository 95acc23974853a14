/*
 * Outline entry for polygon mats. Each left click adds an outline line through the command
 * manager, and a right click opens the polygon mat context menu. Close clears the temporary
 * outline drawing but does not switch modes.
 */
using raltaVia.Commands;
using System.Drawing;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Edit
{
    public class UmrissMode : ViewEditModus
    {
        MainFrame mf;

        public UmrissMode(MainFrame mf) {
            Init(mf);
            // Outline input is switched on only after Init has set up the view.
            mf.UmrissEingabeStatus = MainFrame.UmrissMode.ON;
        }

        public override void Init(MainFrame mf)
        {
            base.Init(mf);
            this.mf = mf;            
            // The main view gets focus before the cursor, panel and catch layers are set.
            this.mf.MainView.Focus();
            this.mf.MainView.SetMausCursorKreuz = true;
            this.mf.MainView.SetMausCursorQuadrat = false;
            this.mf.MainView.SetMausCursorPfeil = false;
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.POLY_MATTE);
            this.mf.MainView.SetMausElemente();
            SetFolienToCatch();
        }

        public override void RightMouseClick(int x, int y) {
            base.RightMouseClick(x, y);
            mf.PolyMattenModusCM.Show(mf.MainView, new Point(x, y));
        }

        public override void LeftMouseClick(MausEventArgs args)
        {            
            // The base left-click handler is not run here; every click goes straight into a
            // command, so it can be handled by the command manager.
            mf.CommandManager.ExecuteCommand(new CmdAddUmrissLinie(mf, args));
        }

        public override void SetFolienToCatch()
        {
            mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = false;
        }

        public override void Close() {
            base.Close();
            mf.TmpUmrissDrawElements.ClearElemente();            
        }
    }
}
