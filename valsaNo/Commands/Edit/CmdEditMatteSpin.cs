/*
 * Applies a spin-button click from the property list to a mat and makes it undoable. Execute saves
 * the project elements before EditMatteSpin runs. Undo and Redo are the same swap: save the live
 * state, restore the stored one, rebuild the tree and mat grid and redraw, then keep the replaced
 * state for the opposite step.
 */
using AxFLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.Commands.Edit
{
    public class CmdEditMatteSpin : Command
    {
        Form1 mf;
        /// <summary>
        /// This is a spin-button event, not a property change; it is kept as given and passed on in
        /// Execute.
        /// </summary>
        _DFLPropListEvents_SpinButtonClickedEvent e;

        public CmdEditMatteSpin(Form1 mf, 
            _DFLPropListEvents_SpinButtonClickedEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            // Snapshot of all project elements, so undo reaches the mat in its wall too.
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);

            mf.EditMatteSpin(e);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            // Capture the live state before restoring.
            currentMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateMatteGrid();
            mf.UpdateView();

            // The memento now holds the mat just replaced.
            memento = currentMemento;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateMatteGrid();
            mf.UpdateView();

            memento = currentMemento;

        }
    }
}
