/*
 * Adds a WandSchnitt for the current Wand as an undoable step. Execute records the project
 * elements and grid panel before AddWandSchnitt runs; Undo and Redo share one body that restores
 * the recorded state and keeps the replaced one for the next call.
 */
using alraNor;

namespace valsaNo.Commands
{
    public class CmdAddSchnitt : Command
    {
        Form1 mf;
        /// <summary>
        /// Grid panel paired with the state in memento.
        /// </summary>
        GridStatus gridStatus;

        public CmdAddSchnitt(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            gridStatus = mf.CurrentGridStatus;
            // The WandSchnitt is built from whichever Wand is current when Execute runs.
            mf.AddWandSchnitt(new WandSchnitt(mf.CurrentProjectElements.CurrentWand));
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            // The whole element set is replaced, so the tree is filled again from the restored
            // project.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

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
