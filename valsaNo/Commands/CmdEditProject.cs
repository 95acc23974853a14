using AxFLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.Commands
{
    /// <summary>
    /// Applies a property change to the current Projekt as an undoable step. Only CurrentProjekt is
    /// recorded and restored; it is assigned back into the existing CurrentProjectElements, so
    /// other elements keep their live values. Undo and Redo run the same exchange.
    /// </summary>
    public class CmdEditProject : Command
    {
        Form1 mf;
        /// <summary>
        /// Event arguments of the property change, used only by Execute.
        /// </summary>
        _DFLPropListEvents_OnPropertyChangedExEvent e;

        public CmdEditProject(Form1 mf, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements.CurrentProjekt);

            mf.EditProject(e);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements.CurrentProjekt);

            // After the Projekt is replaced, tree and project grid are both filled again from it.
            mf.CurrentProjectElements.CurrentProjekt = (Projekt)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateProjectGrid();
            mf.UpdateView();

            // The replaced Projekt is kept for the next Redo.
            memento = currentMemento;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements.CurrentProjekt);

            mf.CurrentProjectElements.CurrentProjekt = (Projekt)memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateProjectGrid();
            mf.UpdateView();

            memento = currentMemento;

        }
    }
}
