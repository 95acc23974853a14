/*
 * Mode in which each left click is passed, with its mouse data, to a CmdReiheUebernehmen command.
 * Init makes the mat layer catchable but not the geometry or outline layers, shows the square
 * cursor and activates the selection grid panel.
 */
using zenviTix;
using raltaVia.Commands;

namespace raltaVia.States.Tmp
{
	public class ChooseRowReferenceMode : ViewEditModus
	{
		MainFrame mf;
        public ChooseRowReferenceMode(MainFrame mf)
		{
            Init(mf);
		}

		public override void Init(MainFrame mf)
		{
			base.Init(mf);
			this.mf = mf;
			this.mf.MainView.FangModus = FangModi.Element;
			this.mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = true;
			this.mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
			this.mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = true;
			this.mf.MainView.SetMausCursorKreuz = false;
			this.mf.MainView.SetMausCursorQuadrat = true;
			this.mf.MainView.SetMausCursorPfeil = false;
			this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.SELECTION);
		}


		public override void LeftMouseClick(uscEleView.MausEventArgs args)
		{	
			base.LeftMouseClick(args);
			mf.CommandManager.ExecuteCommand(new CmdReiheUebernehmen(mf, args));
		}

	}
}
