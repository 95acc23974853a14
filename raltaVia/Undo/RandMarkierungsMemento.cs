/*
 * Holds an undo snapshot of a clsRandMarkierung and returns that same stored object from getState.
 */
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    /// <summary>
    /// Undo for clsRandMarkierung
    /// </summary>
    public class RandMarkierungsMemento : IMemento
    {
        private Utilities.clsRandMarkierung marke;

        public RandMarkierungsMemento(Utilities.clsRandMarkierung rm)
        {
            // Clone is a memberwise copy, so the coordinates are frozen but the drawing element
            // collection stays shared with rm.
            this.marke = (Utilities.clsRandMarkierung)rm.Clone();
        }

        public Utilities.clsRandMarkierung getState() {
            return this.marke;
        }
    }
}
