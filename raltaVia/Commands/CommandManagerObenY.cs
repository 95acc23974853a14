/*
 * Keeps the undo and redo history of the ObenY layer view. It uses the same stack handling and
 * button updates as the ObenX manager, but with its own stacks and marker.
 */
using System.Collections.Generic;

namespace raltaVia.Commands
{
    public class CommandManagerObenY : CommandManager
    {
        private MainFrame mf;
        private Stack<Command> saveCommandStack = new Stack<Command>();
        private Stack<Command> saveUndoneStack = new Stack<Command>();

        public CommandManagerObenY(MainFrame mf)
        {
            this.mf = mf;
        }
        public override void ExecuteCommand(Command cmd)
        {
            cmd.Execute();
            commandStack.Push(cmd);
            // Executing a new command empties undoneStack and disables Redo, since the undone
            // commands no longer follow from the current state.
            undoneStack.Clear();
            mf.RedoToolBtn.Enabled = false;
            mf.UndoToolBtn.Enabled = true;

        }
        public override void Undo()
        {
            // Undo reverts the newest command and moves it to undoneStack; the Undo button stays
            // enabled only while older commands remain.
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
            // Redo reapplies the newest undone command and pushes it back onto commandStack; the
            // Redo button stays enabled only while more undone commands remain.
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
        /// Reverts the newest command without keeping it for Redo; BackToMarker calls this once per
        /// command added since SetMarker.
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
        /// <summary>
        /// Records the current history; the copied stacks are in reverse order because a Stack
        /// enumerates from top to bottom.
        /// </summary>
        public override void SetMarker()
        {
            saveCommandStack.Clear();
            saveUndoneStack.Clear();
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
            // Only counts are compared. With a marker at depth 2 and a history of depth 4, the top
            // 2 commands are undone and discarded, then undoneStack is cleared and Redo disabled.
            // A depth at or below the marker leaves everything as it is.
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
