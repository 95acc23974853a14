using System.Drawing;
using raltaVia.Commands;
using raltaVia.States.Selection;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Edit
{
    /// <summary>
    /// Modus zum Verlegen einzelner Matten. Jeder Linksklick legt die Matte aus dem
    /// Einzelmatten-Grid am gefangenen Punkt ab (CmdEinzelMatteVerlegen).
    /// </summary>
    public class EinzelMattenModus : ViewEditModus
    {
        MainFrame mf;

        public EinzelMattenModus(MainFrame mf)
        {
            Init(mf);
        }

        public override void Init(MainFrame mf)
        {
            base.Init(mf);
            // Must be set before SetFolienToCatch, which reads this field.
            this.mf = mf;
            this.mf.MainView.FangModus = 7;
            this.mf.MainView.SetMausCursorQuadrat = true;
            this.mf.MainView.SetMausCursorKreuz = true;
            this.mf.MainView.SetMausCursorPfeil = false;
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.EINZEL_MATTE);
            this.mf.SetViewToolBarButtons(mf.MattenLage);
            this.mf.MainView.SetMausElemente();
            SetFolienToCatch();
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);
            mf.EinzelMattenModusCM.Show(mf.MainView, new Point(x, y));
        }

        public override void LeftMouseClick(MausEventArgs args)
        {
            base.LeftMouseClick(args);
            // Every click runs a new command, and the mode is not left after a placement.
            mf.CommandManager.ExecuteCommand(new CmdEinzelMatteVerlegen(mf, args));
        }

        /// <summary>
        /// Same three layers as in AnschlussMattenMode.
        /// </summary>
        public override void SetFolienToCatch()
        {
            mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = false;
        }

        /// <summary>
        /// Beendet die Einzelverlegung: die Mattenvorschau verschwindet von der Maus, und es geht
        /// in die Mattenauswahl.
        /// </summary>
        public override void Close()
        {
            base.Close();
            // The mouse elements are refreshed after the base close, so the mat preview does not
            // stay on the cursor in selection mode.
            mf.MainView.SetMausElemente();
            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
        }
    }
}
