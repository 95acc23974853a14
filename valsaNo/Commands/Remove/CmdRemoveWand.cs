/*
 * Makes removing the current Wand undoable. Execute snapshots CurrentProjectElements and the grid
 * status, and then passes CurrentWand from the live elements to Form1.RemoveWand. Undo and Redo
 * swap the stored snapshot and grid status with the live ones, switch the grid panel, and rebuild
 * the tree and view. They then keep what was live for the opposite step.
 */
namespace valsaNo.Commands.Remove
{
    public class CmdRemoveWand : Command
    {
        private Form1 mf;
        private GridStatus gridStatus;

        public CmdRemoveWand(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            this.memento.Save(this.mf.CurrentProjectElements);
            this.gridStatus = mf.CurrentGridStatus;

            // The Wand removed is whichever one CurrentWand holds when Execute runs; a null value
            // is passed on as is.
            this.mf.RemoveWand(this.mf.CurrentProjectElements.CurrentWand);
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
