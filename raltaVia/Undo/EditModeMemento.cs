/*
 * Memento with no state; constructing it stores nothing.
 */
using zenlalixToolBox7.Memento;

namespace raltaVia.Undo
{
    public class EditModeMemento : IMemento
    {
        

        public EditModeMemento()
        {
        }
    }
}
