/*
 * Accepts the pending DistanzKorb element as an undoable step. Execute saves the DistanzKorb grid,
 * temporary outline and distribution states before UebernehmeDistanzKorbElement runs, and Undo and
 * Redo swap all three with the current state.
 */
using raltaVia.Undo;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdUKorbUebernehmen : Command
    {
        #region member
        
        private MainFrame mf;
        private IMemento tmpUmrissMemento;
        /// <summary>
        /// Distribution snapshot; in this command the inherited memento field holds the grid state
        /// instead.
        /// </summary>
        private IMemento uKorbMemento;


        #endregion
        
        #region constructor

        public CmdUKorbUebernehmen(MainFrame mf)
        {
            this.mf = mf;
        }
        #endregion

        public override void Execute()
        {
            memento = mf.GetDistanzKorbGridMemento();
            tmpUmrissMemento = mf.GetTmpUmrissMemento();
            uKorbMemento = mf.GetDistanzKorbVerteilungsMemento();
            mf.UebernehmeDistanzKorbElement();

        }
        public override void Undo()
        {
            // Each block stores the current state in tmp, applies the saved one, then keeps tmp
            // for the opposite direction.
            IMemento tmp = mf.GetDistanzKorbGridMemento();
            mf.SetDistanzKorbGridMemento((DistanzKorbGridMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento((TmpUmrissMemento)this.tmpUmrissMemento);
            this.tmpUmrissMemento = tmp;

            tmp = mf.GetDistanzKorbVerteilungsMemento();
            mf.SetDistanzKorbVerteilungsMemento((DistanzKorbVerteilungsMemento)uKorbMemento);
            this.uKorbMemento = tmp;

            // After Undo no preview follows the cursor and the grid shows TYPE mode.
            mf.MainView.SetMausElemente();
            mf.UKorbGridController.Modus = raltaVia.Controller.GridController.UKorbGridController.AnzeigeModus.TYPE;
        }
        public override void Redo()
        {
            IMemento tmp = mf.GetDistanzKorbGridMemento();
            mf.SetDistanzKorbGridMemento((DistanzKorbGridMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento((TmpUmrissMemento)this.tmpUmrissMemento);
            this.tmpUmrissMemento = tmp;

            tmp = mf.GetDistanzKorbVerteilungsMemento();
            mf.SetDistanzKorbVerteilungsMemento((DistanzKorbVerteilungsMemento)uKorbMemento);
            this.uKorbMemento = tmp;

            // After Redo the grid shows TEXT mode, and a DistanzKorb text built at the origin
            // follows the cursor, ready to be placed by a click.
            mf.MainView.SetMausElemente(mf.CurrentDistanzKorbVerteilung.ErstelleDistanzKorbText(0.0, 0.0));
            mf.UKorbGridController.Modus = raltaVia.Controller.GridController.UKorbGridController.AnzeigeModus.TEXT;
        }
    }
}
