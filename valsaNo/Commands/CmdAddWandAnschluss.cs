/*
 * Adds a caller-supplied wall connection and makes the change undoable. Execute saves the project
 * elements and the grid panel shown at that moment, then hands the connection to
 * AddWandAnschlussFromDlg. Undo and Redo do the same swap: save the live state, restore the stored
 * one, refresh the panel, tree and view, then keep the replaced state.
 */
using alraNor.Anschluesse;

namespace valsaNo.Commands
{
    public class CmdAddWandAnschluss : Command
    {
        Form1 mf;
        Anschluss anschluss;
        GridStatus gridStatus;

        public CmdAddWandAnschluss(Form1 mf, Anschluss anschluss)
        {
            this.mf = mf;
            this.anschluss = anschluss;
        }

        public override void Execute()
        {
            // The snapshot must be taken before the add, or Undo would restore a state that
            // already holds the connection.
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            gridStatus = mf.CurrentGridStatus;

            mf.AddWandAnschlussFromDlg(anschluss);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            memento = currentMemento;
            gridStatus = currentGridStatus;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            memento = currentMemento;
            gridStatus = currentGridStatus;
        }
    }
}
