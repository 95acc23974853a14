/*
 * Temporary mode in which only mats can be caught, shown with a square cursor. Each left click is
 * handed to CmdMatteUebernehmen through the command manager, and the mode stays active afterwards.
 */
using raltaVia.Commands;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Tmp
{
    class ChooseMatReferenceMode : ViewEditModus
    {
        MainFrame mf;
        			
        public ChooseMatReferenceMode(MainFrame mf)
        {
			Init(mf);
        }

        public override void Init(MainFrame mf)
        {
            base.Init(mf);
            this.mf = mf;
            this.mf.MainView.FangModus = 5;            
            // The geometry and outline layers are excluded, while the connection and basket layers
            // keep their previous setting.
            this.mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            this.mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = true;
            this.mf.MainView.SetMausCursorKreuz = false;
            this.mf.MainView.SetMausCursorQuadrat = true;
            this.mf.MainView.SetMausCursorPfeil = false;
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.SELECTION);
        }
         
        public override void LeftMouseClick(MausEventArgs args) {
            base.LeftMouseClick(args);
            mf.CommandManager.ExecuteCommand(new CmdMatteUebernehmen(mf, args));
        }
    }
}
