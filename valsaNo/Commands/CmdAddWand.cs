using alraNor;

namespace valsaNo.Commands
{
    /// <summary>
    /// Adds a new, default-constructed Wand to the project as an undoable step. Execute records the
    /// project elements and grid panel before AddWand runs. Undo and Redo share one body that
    /// exchanges live and recorded state, so alternating calls toggle.
    /// </summary>
    public class CmdAddWand : Command
    {
        Form1 mf;
        /// <summary>
        /// Grid panel paired with the state in memento.
        /// </summary>
        GridStatus gridStatus;

        public CmdAddWand(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            gridStatus = mf.CurrentGridStatus;

            mf.AddWand(new Wand());
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            // Unlike the other add commands here, the toolbar and menu add buttons are also
            // refreshed after the restore, before the view is redrawn.
            mf.UpdateAddToolbarAndMenueBtns();
            mf.UpdateView();

            // The replaced state and panel become the target of the next Undo or Redo.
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
            mf.UpdateAddToolbarAndMenueBtns();
            mf.UpdateView();

            memento = currentMemento;
            gridStatus = currentGridStatus;
        }
    }
}
