
/*
 * Makes an Aussparung edit from the property list undoable. Execute snapshots
 * CurrentProjectElements into the inherited memento, and then Form1.EditAussparung applies the
 * change event. Undo and Redo are identical swaps: they snapshot the live state, restore the
 * stored one, and refresh the tree, the Aussparung grid and the view. They then keep the replaced
 * state for the reverse step.
 */
namespace valsaNo.Commands.Edit
{
    public class CmdEditAussparung : Command
    {
        private Form1 mf;
        private AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e;

        public CmdEditAussparung(Form1 mf, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            this.mf.EditAussparung(e);
        }

        public override void Undo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateAussparungsGrid();
            mf.UpdateView();

            // Without this swap, Redo would restore the pre-edit state again instead of the edited
            // one.
            this.memento = tmpMemento;
        }

        public override void Redo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateAussparungsGrid();
            mf.UpdateView();

            this.memento = tmpMemento;
        }
    }
}
