/*
 * Makes a mat-row edit undoable. Execute stores the distribution state in the inherited memento
 * and then edits the row. Undo and Redo each swap the live distribution state with the stored one,
 * so calling them in turn toggles between the states from before and after the edit.
 */
using raltaVia.Undo;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdEditRow : Command
    {
        private MainFrame mf;

        public CmdEditRow(MainFrame mf)
        {
            this.mf = mf;

        }

        public override void Execute()
        {
            // Only the distribution state is saved. Row editing is assumed to change nothing else.
            memento = mf.GetVerteilungsMemento();
            mf.EditMatRow();
        }

        public override void Undo()
        {
            IMemento mem = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento((VerteilungsMemento)memento);
            memento = (IMemento)mem;
        }

        public override void Redo()
        {
            IMemento mem = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento((VerteilungsMemento)memento);
            memento = (IMemento)mem;
        }
    }
}
