/*
 * Makes creating a new project undoable. Execute snapshots Form1's CurrentProjectElements before
 * Form1.NewProject runs. Undo and Redo each save the present state, restore the stored snapshot
 * and rebuild the tree and view. They then hold the saved state, so the next call flips back.
 */
namespace valsaNo.Commands
{
    public class CmdNewProject : Command
    {
        private Form1 mf;

        public CmdNewProject(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            this.mf.NewProject();
        }

        public override void Undo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            // The tree is rebuilt from the project in the restored object, not from the one it
            // replaced.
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
