/*
 * Accepts the pending connection element into the frame as an undoable step. Execute snapshots
 * three things before calling UebernehmeAnschlussElement: the edge marking, the temporary
 * connection data and the connection data. Undo and Redo each swap those three snapshots with the
 * frame's current state, so one stored set serves both directions. Each then sets the connection
 * mode and the mouse preview to match.
 */
using raltaVia.Undo;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdAnschlussUebernehmen : Command
    {
        #region member
        
        private MainFrame mf;
        private IMemento tmpMemento;
        private IMemento randMemento;

        #endregion
        
        #region constructor

        public CmdAnschlussUebernehmen(MainFrame mf)
        {
            this.mf = mf;
        }
        #endregion

        public override void Execute()
        {
            randMemento = mf.GetRandMarkierungsMemento();
            tmpMemento = mf.GetTmpAnschlussMemento();
            // The inherited memento field holds the connection state, and the two private fields
            // hold the extra snapshots.
            memento = mf.GetAnschlussMemento();
            mf.UebernehmeAnschlussElement();

        }
        public override void Undo()
        {
            IMemento tmp = mf.GetAnschlussMemento();
            mf.SetAnschlussMemento((AnschlussMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetTmpAnschlussMemento();
            mf.SetTmpAnschlussMemento((TmpAnschlussMemento)this.tmpMemento);
            this.tmpMemento = tmp;

            tmp = mf.GetRandMarkierungsMemento();
            mf.SetRandMarkierungsMemento((RandMarkierungsMemento)this.randMemento);
            this.randMemento = tmp;

            mf.MainView.SetMausElemente();
            mf.mode = MainFrame.AnschlussMode.OFF;
            mf.SetAnschlussMattenGridStatus(mf.mode);
        }
        public override void Redo()
        {
            // Redo restores in the reverse order of Undo. It then returns to TEXT mode, with a
            // connection text built at the origin attached to the cursor so it can be placed
            // again.
            IMemento tmp = mf.GetRandMarkierungsMemento();
            mf.SetRandMarkierungsMemento((RandMarkierungsMemento)this.randMemento);
            this.randMemento = tmp;

            tmp = mf.GetTmpAnschlussMemento();
            mf.SetTmpAnschlussMemento((TmpAnschlussMemento)this.tmpMemento);
            this.tmpMemento = tmp;

            tmp = mf.GetAnschlussMemento();
            mf.SetAnschlussMemento((AnschlussMemento)this.memento);
            this.memento = tmp;

            
            mf.MainView.SetMausElemente(mf.CurrentAnschlussVerteilung.ErstelleAnschlussText(0.0,0.0));
            mf.mode = MainFrame.AnschlussMode.TEXT;
            mf.SetAnschlussMattenGridStatus(mf.mode);
        }
    }
}
