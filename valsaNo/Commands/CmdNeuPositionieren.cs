
/*
 * Makes NeuPositionieren undoable. Execute records the project elements before the call; Undo and
 * Redo exchange live and recorded elements, then fill the tree and Matte grid again and redraw. No
 * grid panel is recorded.
 */
namespace valsaNo.Commands
{
    public class CmdNeuPositionieren : Command
    {
        Form1 mf;

        public CmdNeuPositionieren(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);

            mf.NeuPositionieren();
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);

            // The whole element set is replaced, so tree and Matte grid must be filled again from
            // it.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateMatteGrid();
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
            mf.UpdateMatteGrid();
            mf.UpdateView();

            memento = currentMemento;

        }
    }
}
