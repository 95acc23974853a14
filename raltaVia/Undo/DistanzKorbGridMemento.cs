/*
 * Undo memento holding the Clone of a UKorbGridController made at construction; getState returns
 * that stored object.
 */
using raltaVia.Controller.GridController;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    public class DistanzKorbGridMemento : IMemento
    {
        private UKorbGridController ukgcMemento;

        public DistanzKorbGridMemento(UKorbGridController ukgcMem)
        {
            ukgcMemento = (UKorbGridController)ukgcMem.Clone();
        }

        public UKorbGridController getState()
        {
            return ukgcMemento;
        }
    }
}
