/*
 * Makes deleting the selected objects undoable. Execute saves a snapshot of CurrentProjectElements
 * and the current grid status before Form1.RemoveSelectedObjects deletes the objects. Undo and
 * Redo swap both with the live values: they capture the present pair, restore the stored elements,
 * switch to the stored grid panel and rebuild the tree and view. They then keep the captured pair
 * for the reverse step.
 */
namespace valsaNo.Commands.Remove
{
    public class CmdRemoveSelectedObjects : Command
    {
        private Form1 mf;
        /// <summary>
        /// This is kept in step with the memento, so the grid panel matches whichever state is
        /// restored.
        /// </summary>
        private GridStatus gridStatus;

        public CmdRemoveSelectedObjects(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            this.memento.Save(this.mf.CurrentProjectElements);
            this.gridStatus = mf.CurrentGridStatus;

            this.mf.RemoveSelectedObjects();
        }

        public override void Undo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);
            GridStatus tmpGridStatus = mf.CurrentGridStatus;

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.SwitchCurrentGridPanel(this.gridStatus);

            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            this.memento = tmpMemento;
            this.gridStatus = tmpGridStatus;
        }

        public override void Redo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);
            GridStatus tmpGridStatus = mf.CurrentGridStatus;

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.SwitchCurrentGridPanel(this.gridStatus);

            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            this.memento = tmpMemento;
            this.gridStatus = tmpGridStatus;
        }
    }
}
