
/*
 * Base of the undoable commands; memento holds the state the next Undo or Redo restores.
 */
namespace valsaNo.Commands
{
    public abstract class Command
    {
        protected Memento memento;
        public abstract void Execute();
        public abstract void Undo();
        public abstract void Redo();
    }
}
