/*
 * Adds a WandAussparung for the current Wand as an undoable step, recording the project elements
 * and active grid panel before AddWandAussparung runs. Undo and Redo run the same exchange of live
 * and recorded state, so each call reverses the one before it.
 */
using alraNor;

namespace valsaNo.Commands
{
    public class CmdAddAussparung : Command
    {
        Form1 mf;
        /// <summary>
        /// Grid panel paired with the state held in memento.
        /// </summary>
        GridStatus gridStatus;

        public CmdAddAussparung(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            gridStatus = mf.CurrentGridStatus;
            // The WandAussparung is built from whichever Wand is current when Execute runs.
            mf.AddWandAussparung(new WandAussparung(
                       mf.CurrentProjectElements.CurrentWand));
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            // The restored elements replace the live ones, so the tree is filled again from the
            // restored project.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            // The state just replaced becomes the target of the next Undo or Redo.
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
