/*
 * Makes removing a Decken-Anschluss undoable. Execute snapshots CurrentProjectElements and records
 * which grid panel is active before Form1.RemoveDeckenAnschluss runs. Undo and Redo each capture
 * the live elements and grid status, restore the stored pair, switch back to the stored panel, and
 * rebuild the tree and view. They then store the captured pair, so each call swaps between the
 * states before and after the removal.
 */
namespace valsaNo.Commands.Remove
{
    public class CmdRemoveDeckenAnschluss : Command
    {
        private Form1 mf;
        /// <summary>
        /// This is the grid panel that was active when the stored snapshot was taken; it is swapped
        /// together with the memento.
        /// </summary>
        private GridStatus gridStatus;

        public CmdRemoveDeckenAnschluss(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            this.memento.Save(this.mf.CurrentProjectElements);
            this.gridStatus = mf.CurrentGridStatus;

            this.mf.RemoveDeckenAnschluss();
        }

        public override void Undo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);
            GridStatus tmpGridStatus = mf.CurrentGridStatus;

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            // This brings back the panel that was shown together with the restored elements.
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
