using AxFLPROPLIST_Ellelor;

namespace valsaNo.Commands.Edit
{
    /// <summary>
    /// Applies a property change to an AbgehendeWand as an undoable step. Execute records the
    /// project elements and passes the event to EditAbgehendeWand; Undo and Redo exchange live and
    /// recorded elements, then refresh tree, AbgehendeWand grid and view.
    /// </summary>
    public class CmdEditAbgehendeWand : Command 
    {

        Form1 mf;
        /// <summary>
        /// Event arguments of the property change, used only by Execute.
        /// </summary>
        _DFLPropListEvents_OnPropertyChangedExEvent e;

        public CmdEditAbgehendeWand(Form1 mf, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);

            mf.EditAbgehendeWand(e);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);

            // The whole element set is replaced, so the tree and AbgehendeWand grid are filled
            // again from it.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateAbgehendeWandGrid();
            mf.UpdateView();

            // The replaced state is kept for the next Redo.
            memento = currentMemento;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateAbgehendeWandGrid();
            mf.UpdateView();
            
            memento = currentMemento;
        }
    }
}
