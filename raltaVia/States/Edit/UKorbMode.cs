/*
 * Entry mode for outlines and distance-basket texts. The constructor runs Init and then turns
 * outline input on and distance-basket mode off, so each new instance starts in outline drawing.
 * Left clicks are dispatched on the frame's dKorbMode: OFF adds an outline line and refreshes the
 * length info in the grid, TEXT places a basket text, and other values do nothing. Right clicks
 * offer close or accept depending on the grid's display view. Close clears the temporary drawing
 * and returns to mat selection.
 */
using System;
using raltaVia.Commands;
using System.Drawing;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Edit
{
    public class UKorbMode : ViewEditModus
    {
        MainFrame mf;

        public UKorbMode(MainFrame mf) {
            Init(mf);

            mf.UmrissEingabeStatus = MainFrame.UmrissMode.ON;
            mf.dKorbMode = MainFrame.DistanzkorbMode.OFF;            
        }

        public override void Init(MainFrame mf) {
            if (mf == null) {
                throw new ArgumentNullException("mf");
            }

            base.Init(mf);

            // Each Init call starts the mode unfinished.
            Finished = false;
            this.mf = mf;            
            this.mf.MainView.FangModus = 5;            
            this.mf.MainView.SetMausCursorQuadrat = false;
            this.mf.MainView.SetMausCursorKreuz = true;
            this.mf.MainView.SetMausCursorPfeil = false;
            // Grid entry 1 starts from the frame's current outline distance and entry 4 from zero,
            // and the grid opens in the AREA view.
            this.mf.UKorbGridController.Grid.SetValue(1, mf.CurrentUmrissAbstand);
            this.mf.UKorbGridController.Grid.SetValue(4, 0.0);
            this.mf.UKorbGridController.Modus = raltaVia.Controller.GridController.UKorbGridController.AnzeigeModus.AREA;
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.UKORB);
            this.mf.SetViewToolBarButtons(mf.MattenLage);
            this.mf.MainView.SetMausElemente();
            SetFolienToCatch();
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);
            // At most one of the two menu items is enabled: close only in the AREA view, accept
            // only in the TYPE view. In any other view both stay disabled.
            if (mf.UKorbGridController.Modus == raltaVia.Controller.GridController.UKorbGridController.AnzeigeModus.AREA)
            {
                mf.SchliessenCMUKMenuItem.Enabled = true;
            }
            else {
                mf.SchliessenCMUKMenuItem.Enabled = false;
            }

            if (mf.UKorbGridController.Modus == raltaVia.Controller.GridController.UKorbGridController.AnzeigeModus.TYPE)
            {
                mf.UebernehmenCMUKMenuItem.Enabled = true;
            }
            else
            {
                mf.UebernehmenCMUKMenuItem.Enabled = false;
            }

            mf.UKorbModusCM.Show(mf.MainView, new Point(x, y));
        }

        public override void LeftMouseClick(MausEventArgs args){

            switch (mf.dKorbMode)
            {
                case MainFrame.DistanzkorbMode.OFF:
                    mf.CommandManager.ExecuteCommand(new CmdAddUmrissLinie(mf, args));
                    // The info string is built from the outline's element count after the command
                    // has run, so the count includes the line just added.
                    string umrissLaenge = mf.SetElemInfo(mf.CurrentUmriss.AnzahlUmrissElemente);
                    mf.UKorbGridController.Grid.SetValue(2, umrissLaenge);
                    mf.UKorbGridController.Grid.SetCurrentItem(1);
                    break;
                case MainFrame.DistanzkorbMode.TEXT:
                    mf.CommandManager.ExecuteCommand(new CmdSetDistanzKorbText(mf, args));
                    break;
                case MainFrame.DistanzkorbMode.POLYGON_CLOSED:
                    // Once the polygon is closed, further left clicks are ignored.
                    break;
                default:
                    break;
            }
        }

        public override void SetFolienToCatch()
        {
            mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = false;
        }

        public override void Close() {
            base.Close();
            // Both the temporary outline elements and the previous-line reference are cleared
            // before control passes to mat selection.
            mf.TmpUmrissDrawElements.ClearElemente();
            mf.PrevUmrissLinie = null;
            mf.ChangeViewEditMode(new raltaVia.States.Selection.MatteSelectionMode(mf));
        }

        public override void Cancel()
        {
            base.Cancel();            
            // After the base cancel, the frame resets its distance-basket state.
            mf.CancelDKorbMode();
        }
    }
}
