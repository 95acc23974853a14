/*
 * Adds a DeckenAnschluss given at construction as an undoable step. Execute records the project
 * elements and grid panel, then hands the Anschluss to AddDeckenAnschlussFromDlg. Undo and Redo
 * exchange the live state with the recorded one rather than adding again.
 */
using alraNor.Anschluesse;

namespace valsaNo.Commands
{
    public class CmdAddDeckenAnschluss : Command
    {
        Form1 mf;
        /// <summary>
        /// Used only by Execute; Redo restores recorded state and does not pass it on a second
        /// time.
        /// </summary>
        Anschluss anschluss;
        GridStatus gridStatus;

        public CmdAddDeckenAnschluss(Form1 mf, Anschluss anschluss)
        {
            this.mf = mf;
            this.anschluss = anschluss;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            gridStatus = mf.CurrentGridStatus;

            mf.AddDeckenAnschlussFromDlg(anschluss);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            // Replacing the project elements means the tree has to be filled again from the
            // restored project.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            // Keeping the replaced state lets the following Redo restore it.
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
