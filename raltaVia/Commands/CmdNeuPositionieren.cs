/*
 * Recomputes positions as an undoable step; the positioning state is captured before
 * PositionenNeuBerechnen changes it.
 */
using raltaVia.Undo;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdNeuPositionieren : Command
    {
        #region member

        private MainFrame mf;

        #endregion

        #region constructor

        public CmdNeuPositionieren(MainFrame mFrame)
        {
            mf = mFrame;
        }

        #endregion
        public override void Execute()
        {
            memento = mf.GetPositionierungsMemento();
            mf.PositionenNeuBerechnen();
        }
        public override void Undo()
        {
            // Undo and Redo are the same exchange: apply the stored state and keep the replaced
            // one, so repeated undo and redo alternate between the two states.
            IMemento tmp = mf.GetPositionierungsMemento();
            mf.SetPositionierungsMemento((PositionierungsMemento)this.memento);
            this.memento = tmp;
        }
        public override void Redo()
        {
            IMemento tmp = mf.GetPositionierungsMemento();
            mf.SetPositionierungsMemento((PositionierungsMemento)this.memento);
            this.memento = tmp;
        }
    }
}
