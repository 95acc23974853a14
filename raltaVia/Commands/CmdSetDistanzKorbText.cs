/*
 * Places the text of the current DistanzKorb distribution at the clicked point and commits the
 * distribution, as an undoable step. Execute saves the DistanzKorb grid, temporary outline and
 * distribution states, runs SetText and marks the edit mode finished. Undo swaps the states back
 * and reopens UKorbMode with the grid in TEXT mode and a text preview on the cursor. Redo swaps
 * them forward, selects MatteSelectionMode and shows the grid in AREA mode.
 */
using raltaVia.Undo;
using raltaVia.Controller.GridController;
using raltaVia.States.Edit;
using raltaVia.States.Selection;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdSetDistanzKorbText : Command
    {
        #region member

        private MainFrame mf;
        private zenviTix.uscEleView.MausEventArgs args;
        private IMemento gridMemento;
        private IMemento tmpUmrissMemento;

        #endregion
        #region constructor

        public CmdSetDistanzKorbText(MainFrame mf, zenviTix.uscEleView.MausEventArgs args)
        {
            this.mf = mf;
            this.args = args;
        }
        #endregion
        public override void Execute()
        {
            gridMemento = mf.GetDistanzKorbGridMemento();
            tmpUmrissMemento = mf.GetTmpUmrissMemento();
            // The inherited memento field holds the distribution state.
            memento = mf.GetDistanzKorbVerteilungsMemento();
            
            SetText(args);
            mf.EditModus.Finished = true;
        }
        public override void Undo()
        {
            IMemento tmp = mf.GetDistanzKorbVerteilungsMemento();
            mf.SetDistanzKorbVerteilungsMemento((DistanzKorbVerteilungsMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento((TmpUmrissMemento)this.tmpUmrissMemento);
            this.tmpUmrissMemento = tmp;

            tmp = mf.GetDistanzKorbGridMemento();
            mf.SetDistanzKorbGridMemento((DistanzKorbGridMemento)this.gridMemento);
            this.gridMemento = tmp;

            // Undo puts the user back at the moment before the click: DistanzKorb editing, with
            // the text preview built at the origin on the cursor.
            mf.ChangeViewEditMode(new UKorbMode(mf));
            mf.dKorbMode = MainFrame.DistanzkorbMode.TEXT;
            mf.UKorbGridController.Modus = UKorbGridController.AnzeigeModus.TEXT;
            mf.MainView.SetMausElemente(mf.CurrentDistanzKorbVerteilung.ErstelleDistanzKorbText(0.0,0.0));
        }
        public override void Redo()
        {
            IMemento tmp = mf.GetDistanzKorbVerteilungsMemento();
            mf.SetDistanzKorbVerteilungsMemento((DistanzKorbVerteilungsMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento((TmpUmrissMemento)this.tmpUmrissMemento);
            this.tmpUmrissMemento = tmp;

            tmp = mf.GetDistanzKorbGridMemento();
            mf.SetDistanzKorbGridMemento((DistanzKorbGridMemento)this.gridMemento);
            this.gridMemento = tmp;

            mf.EditModus.Finished = true;
            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
            mf.UKorbGridController.Modus = UKorbGridController.AnzeigeModus.AREA;
            mf.MainView.SetMausElemente();
        }
        private void SetText(zenviTix.uscEleView.MausEventArgs args)
        {
            // Text elements are created at the click before the distribution is added to
            // CurrentUKorbListe.
            mf.CurrentDistanzKorbVerteilung.TextZeichnungsElemente = mf.CurrentDistanzKorbVerteilung.ErstelleDistanzKorbText(args.xKlick, args.yKlick);
            mf.CurrentUKorbListe.Add(mf.CurrentDistanzKorbVerteilung);
            // AddTempToList runs before ClearTempList, so it reads the temporary positioning list
            // before that list is emptied.
            mf.Positionierung.AddTempToList();
            mf.Positionierung.ClearTempList();
            // Setting dKorbMode to OFF ends the placing step; the view is redrawn before the edit
            // mode closes and the mouse preview is removed.
            mf.dKorbMode = MainFrame.DistanzkorbMode.OFF;
            mf.UpdateMainView();
            mf.EditModus.Close();
            mf.MainView.SetMausElemente();
        }
    }
}
