/*
 * Keeps the undo and redo history of the ObenX layer view and sets the main frame's Undo and Redo
 * buttons after each change. Executed commands go onto commandStack, Undo moves the top command to
 * undoneStack and Redo moves it back, and a new command empties undoneStack. SetMarker records the
 * history depth. BackToMarker undoes and discards as many commands as the history has grown since
 * then.
 */
using System.Collections.Generic;

namespace raltaVia.Commands
{
    public class CommandManagerObenX : CommandManager
    {
        #region private member

        private MainFrame mf;
        private Stack<Command> saveCommandStack = new Stack<Command>();
        private Stack<Command> saveUndoneStack = new Stack<Command>();

        #endregion

        #region constructor

        public CommandManagerObenX(MainFrame mf)
        {
            this.mf = mf;
        }
        #endregion
        public override void ExecuteCommand(Command cmd)
        {
            // The command runs before it is pushed, so a command whose Execute throws never enters
            // the history. Any new command also invalidates the redo history.
            cmd.Execute();
            commandStack.Push(cmd);
            undoneStack.Clear();
            mf.RedoToolBtn.Enabled = false;
            mf.UndoToolBtn.Enabled = true;
           
        }
        public override void Undo()
        {
            if (commandStack.Count != 0)
            {
                Command cmd = commandStack.Pop();
                cmd.Undo();
                undoneStack.Push(cmd);
                mf.RedoToolBtn.Enabled = true;
                if (commandStack.Count > 0)
                {
                    mf.UndoToolBtn.Enabled = true;
                }
                else
                {
                    mf.UndoToolBtn.Enabled = false;
                }
             }
            else
            {
                mf.RedoToolBtn.Enabled = true;
            }
        }
        public override void Redo()
        {
            if (undoneStack.Count != 0)
            {
                Command cmd = undoneStack.Pop();
                cmd.Redo();
                commandStack.Push(cmd);
                mf.UndoToolBtn.Enabled = true;
                if (undoneStack.Count > 0)
                {
                    mf.RedoToolBtn.Enabled = true;
                }
                else
                {
                    mf.RedoToolBtn.Enabled = false;
                }
            }
            else
            {
                mf.RedoToolBtn.Enabled = false;
            }

        }
        /// <summary>
        /// Like Undo, but the command is dropped instead of going to undoneStack, so it cannot be
        /// redone.
        /// </summary>
        public override void UndoOnly()
        {
            if (commandStack.Count != 0)
            {
                Command cmd = commandStack.Pop();
                cmd.Undo();
                
                if (commandStack.Count > 0)
                {
                    mf.UndoToolBtn.Enabled = true;
                }
                else
                {
                    mf.UndoToolBtn.Enabled = false;
                }
            }
            else
            {
                mf.RedoToolBtn.Enabled = true;
            }
        }
        public override void Clear()
        {
            commandStack.Clear();
            undoneStack.Clear();
        }
        public override void SetMarker()
        {
            saveCommandStack.Clear();
            saveUndoneStack.Clear();
            // Enumerating a Stack goes from top to bottom, so the saved copy holds the commands in
            // reverse order; BackToMarker uses only its count.
            foreach (Command cmd in commandStack)
            {
                saveCommandStack.Push(cmd);
            }
            foreach (Command cmd in undoneStack)
            {
                saveUndoneStack.Push(cmd);
            }
        }
        public override void BackToMarker()
        {
            // Example: 3 commands at SetMarker and 5 now give loop 2, so the two newest are undone
            // and discarded. If the history is no deeper than at the marker, nothing changes.
            int loop = commandStack.Count - saveCommandStack.Count;
            for (int i = 0; i < loop; i++)
            {
                UndoOnly();
            }
            if (loop > 0)
            {
                undoneStack.Clear();
                mf.RedoToolBtn.Enabled = false;
            }
        }

    }
}
