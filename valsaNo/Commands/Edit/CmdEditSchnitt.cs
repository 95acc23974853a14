
/*
 * Makes a Schnitt edit from the property list undoable. Before Form1.EditSchnitt applies the
 * change event, Execute snapshots CurrentProjectElements. Undo and Redo share one body that
 * snapshots the live state, restores the stored snapshot, and refreshes the tree, the Schnitt grid
 * and the view. It then keeps the live snapshot, so CommandManager's alternating Undo and Redo
 * calls flip between the states before and after the edit.
 */
namespace valsaNo.Commands.Edit
{
    public class CmdEditSchnitt : Command
    {
        private Form1 mf;
        private AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e;

        public CmdEditSchnitt(Form1 mf, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            this.mf.EditSchnitt(e);
        }

        public override void Undo()
        {
            // This must be taken before the assignment below, which would otherwise discard the
            // current state.
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateSchnittGrid();
            mf.UpdateView();

            this.memento = tmpMemento;
        }

        public override void Redo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateSchnittGrid();
            mf.UpdateView();

            this.memento = tmpMemento;
        }
    }
}
