
/*
 * Makes Paste undoable. Execute records the project elements before pasting; Undo and Redo
 * exchange live and recorded elements, fill the tree again and redraw, leaving the active grid
 * panel as it is.
 */
namespace valsaNo.Commands
{
    public class CmdPasteObject : Command
    {
        Form1 mf;

        public CmdPasteObject(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);

            mf.Paste();

        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);

            // The restored elements replace the live ones, so the tree is filled again from the
            // restored project.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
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
            mf.UpdateView();

            memento = currentMemento;

        }
    }
}
