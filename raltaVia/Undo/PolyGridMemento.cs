/*
 * Undo memento holding the Clone of a PolyMattenGridController made at construction; getState
 * hands back that stored object.
 */
using raltaVia.Controller.GridController;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    public class PolyGridMemento : IMemento
    {
        private PolyMattenGridController pmgcMemento;

        public PolyGridMemento(PolyMattenGridController pmgcMem)
        {
            pmgcMemento = (PolyMattenGridController)pmgcMem.Clone();
        }

        public PolyMattenGridController getState()
        {
            return pmgcMemento;
        }
    }
}
