/*
 * Adds an AbgehendeWand, built from the current Wand, to the project as an undoable step. Execute
 * records the project elements and the active grid panel before the change. Undo and Redo share
 * one body: each puts the recorded state back and records the state it replaced, so alternating
 * calls move between before and after.
 */
using alraNor;

namespace valsaNo.Commands
{
    public class CmdAddAbgehendeWand : Command
    {
        Form1 mf;
        /// <summary>
        /// Grid panel that was active when memento was filled; it is switched back to together with
        /// that state.
        /// </summary>
        GridStatus gridStatus;

        public CmdAddAbgehendeWand(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            gridStatus = mf.CurrentGridStatus;
            
            AbgehendeWand wand = new AbgehendeWand(
                       mf.CurrentProjectElements.CurrentWand);
            mf.AddAbgehendeWand(wand);
            mf.UpdateView();
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            // The whole CurrentProjectElements is replaced, so the tree view is filled again from
            // the restored project before the redraw.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();
            
            // Holding on to the replaced state is what lets the next Redo return to it.
            memento = currentMemento;
            gridStatus = currentGridStatus;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            memento = currentMemento;
            gridStatus = currentGridStatus;
        }
    }
}
