/*
 * Wraps MainFrame.MatteBearbeiten as an undoable step. Execute stores the distribution memento
 * before the edit, and Undo and Redo each swap the stored memento with the live one, so calls made
 * in turn move between the states before and after the edit.
 */
using raltaVia.Undo;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    class CmdMatteBearbeiten : Command
    {
        /*--- Klassenvariablen ---*/
        private MainFrame mf;


        /*--- Konstruktoren ---*/
        public CmdMatteBearbeiten(MainFrame mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = mf.GetVerteilungsMemento();
            mf.MatteBearbeiten();
        }

        public override void Undo()
        {
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento as VerteilungsMemento);
            memento = tempMemento;
        }

        public override void Redo()
        {
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento as VerteilungsMemento);
            memento = tempMemento;
        }
    }
}
