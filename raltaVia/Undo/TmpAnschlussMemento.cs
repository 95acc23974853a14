/*
 * Holds an undo snapshot of one clsAnschlussVerteilung, taken with its Clone when built; getState
 * returns the stored object itself, so changing the result changes the snapshot.
 */
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    /// <summary>
    /// Undo for clsAnschlussVerteilung
    /// </summary>
    public class TmpAnschlussMemento : IMemento
    {
        private clsAnschlussVerteilung anschlussMemento;

        public TmpAnschlussMemento(clsAnschlussVerteilung anschlMem)
        {
            this.anschlussMemento = new clsAnschlussVerteilung();
            this.anschlussMemento = (clsAnschlussVerteilung)anschlMem.Clone();
        }

        public clsAnschlussVerteilung getState()
        {
            return this.anschlussMemento;
        }
    }
}
