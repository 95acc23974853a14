/*
 * Holds an undo snapshot of one clsUmriss, taken with its Clone at construction and returned as
 * the same object by every getState call.
 */
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    /// <summary>
    /// Undo for clsUmriss
    /// </summary>
    public class TmpUmrissMemento : IMemento
    {
        private clsUmriss umrissMemento;

        public TmpUmrissMemento(clsUmriss umrissMem)
        {
            this.umrissMemento = new clsUmriss();
            this.umrissMemento = (clsUmriss)umrissMem.Clone();
        }

        public clsUmriss getState()
        {
            return this.umrissMemento;
        }
    }
}
