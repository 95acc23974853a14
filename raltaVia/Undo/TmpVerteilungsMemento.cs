/*
 * Holds an undo snapshot of a single clsVerteilung taken with its Clone, while VerteilungsMemento
 * snapshots a whole list of them.
 */
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    /// <summary>
    /// Undo for Verteilungen (clsVerteilung)
    /// </summary>
    public class TmpVerteilungsMemento : IMemento
    {
        private clsVerteilung verteilungsMemento;

        public TmpVerteilungsMemento(clsVerteilung vertMem)
        {
            this.verteilungsMemento = new clsVerteilung();
            this.verteilungsMemento = (clsVerteilung)vertMem.Clone();
        }

        public clsVerteilung getState()
        {
            return this.verteilungsMemento;
        }
    }
}
