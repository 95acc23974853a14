/*
 * Snapshots a list of clsUmriss for undo by copying it into a new list, so adding to or removing
 * from the source list later does not affect it.
 */
using System.Collections.Generic;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    /// <summary>
    /// Undo for clsUmriss
    /// </summary>
    public class UmrissMemento : IMemento
    {
        private List<clsUmriss> umrissMemento;

        public UmrissMemento(List<clsUmriss> umrissMem)
        {
            this.umrissMemento = new List<clsUmriss>();

            foreach (clsUmriss umr in umrissMem)
            {
                // The outline itself is not cloned, so later edits to an outline show through the
                // snapshot.
                this.umrissMemento.Add(umr);
            }
        }

        public List<clsUmriss> getState()
        {
            return this.umrissMemento;
        }
    }
}
