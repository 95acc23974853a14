using System.Collections.Generic;

namespace valsaNo.Commands
{
    /// <summary>
    /// Manager for ExecuteCommand, Undo and Redo
    /// </summary>
    public class CommandManager
    {
        #region private member

        /// <summary>
        /// Executed or redone commands sit here, newest on top; Undo pops from this stack.
        /// </summary>
        private Stack<Command> commandStack = new Stack<Command>();
        /// <summary>
        /// Undone commands sit here; any newly executed command clears it.
        /// </summary>
        private Stack<Command> undoneStack = new Stack<Command>();
        private Form1 mf;

        #endregion

        #region public property
        /// <summary>
        /// Stack with the commands for Undo-Postions
        /// </summary>
        public Stack<Command> UndoStack
        {
            get { return commandStack; }
        }
      
        /// <summary>
        /// Stack with the commands for Redo-Postions
        /// </summary>
        public Stack<Command> RedoStack
        {
            get { return undoneStack; }
        }
        #endregion

        /// <summary>
        /// Constructor - needs instance of Form1
        /// </summary>
        /// <param name="mf">instance of Form1</param>
        public CommandManager(Form1 mf)
        {
            this.mf = mf;
        }

        /// <summary>
        /// makes action and sets activate Undo | sets a element to the UndoStack
        /// </summary>
        /// <param name="cmd">All new made Element</param>
        public void ExecuteCommand(Command cmd)
        {
            // Execute runs before the push, so an exception in Execute leaves the command off the
            // undo stack.
            cmd.Execute();
            commandStack.Push(cmd);
            mf.EnableUndoBtns();
            // A new action invalidates the redo history, because redone commands would swap in
            // states built on the replaced branch.
            this.ClearRedo();

            // Any executed command marks the project as changed, even if Execute changed nothing.
            mf.ProjectHasChanged = true;
        }

        /// <summary>
        /// Undo - managment
        /// - undoes the last command
        /// - switch undone to redone 
        /// - enable / disable btns in menu
        /// </summary>
        public void Undo()
        {
            // With an empty stack nothing is undone; the buttons are only disabled.
            if (commandStack.Count != 0)
            {
                Command commandToUndo = commandStack.Pop();
                commandToUndo.Undo();
                undoneStack.Push(commandToUndo);

                mf.EnableRedoBtns();
                // The undo buttons stay enabled only while more commands remain.
                if (commandStack.Count <= 0)
                    mf.DisableUndoBtns();
                else
                    mf.EnableUndoBtns();
            }
            else
                mf.DisableUndoBtns();
            
        }

        /// <summary>
        /// Redo - management
        /// - redoes the last undone command
        /// - switch redone to undone
        /// - enable / disable btns in menu
        /// </summary>
        public void Redo()
        {
            if (undoneStack.Count != 0)
            {
                // Redo moves the command back to the undo stack so it can be undone again.
                Command commandToUndo = undoneStack.Pop();
                commandToUndo.Redo();
                commandStack.Push(commandToUndo);

                mf.EnableUndoBtns();
                if (undoneStack.Count <= 0)
                    mf.DisableRedoBtns();
                else
                    mf.EnableRedoBtns();
            }
            else
                mf.DisableRedoBtns();
        }

        /// <summary>
        /// removes just UndoStack
        /// </summary>
        public void ClearUndo()
        {
            // Leaves the undo buttons as they are; Clear disables only the redo buttons.
            commandStack.Clear();
        }

        /// <summary>
        /// removes just RedoStack
        /// </summary>
        public void ClearRedo()
        {
            undoneStack.Clear();
            mf.DisableRedoBtns();
        }

        /// <summary>
        /// removes both stacks
        /// </summary>
        public void Clear()
        {
            this.ClearUndo();
            this.ClearRedo();
        }
    }
}
