/*
 * Snapshots a list of clsVerteilung for undo, cloning each element into a new list so later edits
 * to the originals do not reach the stored state; empty input gives an empty list.
 */
using System.Collections.Generic;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    /// <summary>
    /// Undo for Verteilungen (clsVerteilung)
    /// </summary>
    public class VerteilungsMemento : IMemento
    {
        private List<clsVerteilung> verteilungsMemento;

        public VerteilungsMemento(List<clsVerteilung> vertMem)
        {
            this.verteilungsMemento = new List<clsVerteilung>();

            foreach (clsVerteilung vert in vertMem)
            {
                this.verteilungsMemento.Add((clsVerteilung)vert.Clone());
            }
        }

        public List<clsVerteilung> getState()
        {
            return this.verteilungsMemento;
        }
    }
}
