/*
 * Switches the main frame to one of four reinforcement-layer views as an undoable step. Execute
 * records the current view state, then installs the state object that matches the layer given to
 * the constructor. Undo and Redo are the same swap of that record with the current view state.
 */
using raltaVia.Undo;
using raltaVia.States.Views;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdChangeViewState : Command
    {
        #region member

        private MainFrame mf;
        private MainFrame.BewehrungsLage view;

        #endregion

        #region constructor

        public CmdChangeViewState(MainFrame mf, MainFrame.BewehrungsLage view)
        {
            this.mf = mf;
            this.view = view;
        }
        #endregion

        public override void Execute()
        {
            memento = mf.GetViewStateMemento();
            // A layer value outside the four cases leaves the view unchanged, but the memento is
            // still taken, so undoing it restores the same state.
            switch (view)
            {
                case MainFrame.BewehrungsLage.OBEN_X: mf.ChangeViewState(new ViewObenXState(mf)); break;
                case MainFrame.BewehrungsLage.OBEN_Y: mf.ChangeViewState(new ViewObenYState(mf)); break;
                case MainFrame.BewehrungsLage.UNTEN_X: mf.ChangeViewState(new ViewUntenXState(mf)); break;
                case MainFrame.BewehrungsLage.UNTEN_Y: mf.ChangeViewState(new ViewUntenYState(mf)); break;

            }
        }
        public override void Undo()
        {
            IMemento tmp = mf.GetViewStateMemento();
            mf.SetViewStateMemento((ViewStateMemento)this.memento);
            this.memento = tmp;
        }
        public override void Redo()
        {
            IMemento tmp = mf.GetViewStateMemento();
            mf.SetViewStateMemento((ViewStateMemento)this.memento);
            this.memento = tmp;
        }
    }
}
