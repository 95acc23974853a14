/*
 * Wraps editing of mat attributes as an undoable step. The attribute state is saved before
 * EditAttributes runs, and Undo and Redo each swap the saved state with the current one.
 */
using raltaVia.Undo;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    class CmdMattenAttributeBearbeiten : Command
    {
        #region member

        private MainFrame mf;

        #endregion

        #region constructor

        public CmdMattenAttributeBearbeiten(MainFrame mFrame)
        {
            mf = mFrame;
        }

        #endregion

        public override void Execute()
        {
            memento = mf.GetAttributMemento();
            mf.EditAttributes();
        }
        public override void Undo()
        {
            // The current state is kept in tmp so the next Redo can reapply it.
            IMemento tmp = mf.GetAttributMemento();
            mf.SetAttributMemento((AttributMemento)this.memento);
            this.memento = tmp;
        }
        public override void Redo()
        {
            IMemento tmp = mf.GetAttributMemento();
            mf.SetAttributMemento((AttributMemento)this.memento);
            this.memento = tmp;
        }
    }
}
