/*
 * Base for undoable actions: Execute fills memento, and Undo and Redo exchange it with the current
 * state.
 */
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public abstract class Command
    {

        #region member

        protected IMemento memento;
        
        #endregion


        public abstract void Execute();
        public abstract void Undo();
        public abstract void Redo();
    }
}
