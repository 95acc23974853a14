/*
 * Makes opening a file undoable by snapshotting Form1's CurrentProjectElements before
 * Form1.OpenFile runs. Undo and Redo share one body: snapshot the present state, put the stored
 * snapshot back, rebuild the tree and view, and then keep the present snapshot. Repeated Undo and
 * Redo calls therefore alternate between the states before and after opening.
 */
namespace valsaNo.Commands
{
    public class CmdOpenFile : Command
    {
        private Form1 mf;

        public CmdOpenFile(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            this.mf.OpenFile();
        }

        public override void Undo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            this.memento = tmpMemento;
        }

        public override void Redo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            this.memento = tmpMemento;
        }
    }
}
