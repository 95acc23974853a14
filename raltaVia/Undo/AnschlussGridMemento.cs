/*
 * Undo memento holding the Clone of an AnschlussMattenGridController made at construction;
 * getState returns that same stored object on every call.
 */
using raltaVia.Controller.GridController;
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    public class AnschlussGridMemento : IMemento
    {
        private AnschlussMattenGridController amgcMemento;

        public AnschlussGridMemento(AnschlussMattenGridController amgcMem)
        {
            amgcMemento = (AnschlussMattenGridController)amgcMem.Clone();
        }

        public AnschlussMattenGridController getState()
        {
            return amgcMemento;
        }
    }
}
