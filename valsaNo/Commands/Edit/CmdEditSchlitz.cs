/*
 * Applies a property change to a Schlitz as an undoable step. Execute records the project elements
 * and passes the event to EditSchlitz; Undo and Redo exchange live and recorded elements, then
 * refresh tree, Schlitz grid and view.
 */
using AxFLPROPLIST_Ellelor;

namespace valsaNo.Commands.Edit
{
    public class CmdEditSchlitz : Command
    {
        Form1 mf;
        /// <summary>
        /// Event arguments of the property change, used only by Execute.
        /// </summary>
        _DFLPropListEvents_OnPropertyChangedExEvent e;

        public CmdEditSchlitz(Form1 mf, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);

            mf.EditSchlitz(e);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);

            // The whole element set is replaced, so the tree and Schlitz grid are filled again
            // from it.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateSchlitzGrid();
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
            mf.UpdateSchlitzGrid();
            mf.UpdateView();

            memento = currentMemento;
        }
    }
}
