/*
 * Makes deleting the current selection undoable. Execute takes snapshots of the distribution,
 * outline, connection and distance-basket states from the main frame and then deletes. Undo and
 * Redo both exchange each live state with its stored snapshot. The inherited memento field holds
 * the distribution snapshot, and the three fields below hold the others. Undo relies on Execute
 * having filled all four fields first.
 */
using raltaVia.Undo;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdDeleteSelection : Command
    {
        private MainFrame mf;
        /// <summary>
        /// After each swap, this holds whichever outline state is not currently live.
        /// </summary>
        private IMemento umrissMemento;
        private IMemento anschlussMemento;
        private IMemento dKorbMemento;

        public CmdDeleteSelection(MainFrame mFrame)
        {
            mf = mFrame;
        }

        public override void Execute()
        {
            // All four states are saved before deleting, because a deletion can touch
            // distributions, outlines, connections and baskets.
            memento = mf.GetVerteilungsMemento();
            umrissMemento = mf.GetUmrissMemento();
            anschlussMemento = mf.GetAnschlussMemento();
            dKorbMemento = mf.GetDistanzKorbVerteilungsMemento();
            // The snapshots are taken before this call, so they describe the state from before the
            // deletion.
            mf.DeleteSelection();
        }

        public override void Undo()
        {
            // Each of the four states is swapped with its stored copy. This makes Undo and Redo
            // the same operation.
            IMemento mem = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento((VerteilungsMemento)memento);
            memento = (IMemento)mem;

            mem = mf.GetUmrissMemento();
            mf.SetUmrissMemento((UmrissMemento)umrissMemento);
            umrissMemento = (IMemento)mem;

            mem = mf.GetAnschlussMemento();
            mf.SetAnschlussMemento((AnschlussMemento)anschlussMemento);
            anschlussMemento = (IMemento)mem;

            mem = mf.GetDistanzKorbVerteilungsMemento();
            mf.SetDistanzKorbVerteilungsMemento((DistanzKorbVerteilungsMemento)dKorbMemento);
            dKorbMemento = (IMemento)mem;
        }

        public override void Redo()
        {
            // Redo repeats Undo's swaps. After an Undo, the fields hold the state from after the
            // deletion, so swapping again brings that state back.
            IMemento mem = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento((VerteilungsMemento)memento);
            memento = (IMemento)mem;

            mem = mf.GetUmrissMemento();
            mf.SetUmrissMemento((UmrissMemento)umrissMemento);
            umrissMemento = (IMemento)mem;

            mem = mf.GetAnschlussMemento();
            mf.SetAnschlussMemento((AnschlussMemento)anschlussMemento);
            anschlussMemento = (IMemento)mem;

            mem = mf.GetDistanzKorbVerteilungsMemento();
            mf.SetDistanzKorbVerteilungsMemento((DistanzKorbVerteilungsMemento)dKorbMemento);
            dKorbMemento = (IMemento)mem;
        }
    }
}
