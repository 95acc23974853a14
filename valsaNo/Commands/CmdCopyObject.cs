
/*
 * Copies a given object through CopyObject as an undoable step. Execute records the project
 * elements first; Undo and Redo exchange the live elements with the recorded ones. No grid panel
 * is recorded, so the active panel stays as it is on restore.
 */
namespace valsaNo.Commands
{
    public class CmdCopyObject : Command
    {
        Form1 mf;
        /// <summary>
        /// Object handed to CopyObject in Execute; Redo does not use it again.
        /// </summary>
        object objToCopy;

        public CmdCopyObject(Form1 mf, object objToCopy)
        {
            this.mf = mf;
            this.objToCopy = objToCopy;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);

            mf.CopyObject(objToCopy);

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
