using System.Collections.Generic;

namespace raltaVia.Commands
{
    /// <summary>
    /// Each manager (one per layer view) has its own undo and redo history. The base methods do
    /// nothing.
    /// </summary>
    public abstract class CommandManager
    {
        #region static members

        /// <summary>
        /// The top of commandStack is the next command to undo. The top of undoneStack is the next
        /// command to redo.
        /// </summary>
        protected Stack<Command> commandStack = new Stack<Command>();
        protected Stack<Command> undoneStack = new Stack<Command>();

        #endregion

        #region public properties

        public int GetCommandStackCount()
        {
            return commandStack.Count;
        }
        public int GetUndoneStackCount()
        {
            return undoneStack.Count;
        }

        #endregion

        public virtual void ExecuteCommand(Command cmd)
        {
        }
        public virtual void Undo()
        {
        }
        public virtual void Redo()
        {
        }
        public virtual void UndoOnly()
        {
        }
        public virtual void Clear(){}
        public virtual void SetMarker(){}
        public virtual void BackToMarker() { }
    }
}
