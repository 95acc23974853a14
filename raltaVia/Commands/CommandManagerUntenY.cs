using System.Collections.Generic;

namespace raltaVia.Commands {
  /// <summary>
  /// Same undo and redo handling as the other view's manager, with its own stacks and marker.
  /// </summary>
  public class CommandManagerUntenY : CommandManager {

    // keep a reference for enabling undo and redo buttons
    MainFrame mf;

    public CommandManagerUntenY(MainFrame mf) {
      this.mf = mf;
    }

    /// <summary>
    /// Execute the command and place it on the command stack.
    /// </summary>
    /// <param name="cmd">
    /// The <code>Command</code> to execute.
    /// </param>
    public override void ExecuteCommand(Command cmd) {
      // Runs before the push, so a command whose Execute throws is never recorded.
      cmd.Execute();
      commandStack.Push(cmd);
      // Executing anything new drops the redo history.
      undoneStack.Clear();
      mf.RedoToolBtn.Enabled = false;
      mf.UndoToolBtn.Enabled = true;
    }

    /// <summary>
    /// Undo the most recent command and update the
    /// state of the undo and redo buttons.
    /// </summary>
    public override void Undo() {
      if (commandStack.Count != 0) {
        Command cmd = commandStack.Pop();
        cmd.Undo();
        undoneStack.Push(cmd);
        mf.RedoToolBtn.Enabled = true;
        if (commandStack.Count > 0) {
          mf.UndoToolBtn.Enabled = true;
        } else {
          mf.UndoToolBtn.Enabled = false;
        }
      } else {
        mf.RedoToolBtn.Enabled = true;
      }
    }

    /// <summary>
    /// Redo the most recently undone command and update the
    /// state of the undo and redo buttons.
    /// </summary>
    public override void Redo() {
      if (undoneStack.Count != 0) {
        Command cmd = undoneStack.Pop();
        cmd.Redo();
        commandStack.Push(cmd);
        mf.UndoToolBtn.Enabled = true;
        if (undoneStack.Count > 0) {
          mf.RedoToolBtn.Enabled = true;
        } else {
          mf.RedoToolBtn.Enabled = false;
        }
      } else {
        mf.RedoToolBtn.Enabled = false;
      }
    }

    /// <summary>
    /// Clear the Undo/Redo stacks
    /// </summary>
    public override void Clear() {
      commandStack.Clear();
      undoneStack.Clear();
    }

    /// <summary>
    /// undo without remembering them in undoneStack
    /// </summary>
    public override void UndoOnly() {
      if (commandStack.Count != 0) {
        Command cmd = commandStack.Pop();
        // The redo button keeps its current state here.
        cmd.Undo();
        // don't save to undone stack for this application    
        if (commandStack.Count > 0) {
          mf.UndoToolBtn.Enabled = true;
        } else {
          mf.UndoToolBtn.Enabled = false;
        }
      } else {
        mf.RedoToolBtn.Enabled = true;
      }
    }

    Stack<Command> saveCommandStack = new Stack<Command>(); 
    Stack<Command> saveUndoneStack = new Stack<Command>();

    /// <summary>
    /// set an undo point - when doing undo only this stack is used
    /// since saved undoneStack is not relevant for the goal - only for a better
    /// user experience by clicking undo, redo, undo ...
    /// this method is used sometimesly - not very often
    /// </summary>
    public override void SetMarker() {
      // save command stacks:
      saveCommandStack.Clear();
      // A Stack enumerates from the top, so the saved copy is in reverse order; only its Count is
      // used later.
      foreach (Command item in commandStack) {
        saveCommandStack.Push(item);
      }
      saveUndoneStack.Clear();
      foreach (Command item in undoneStack) {
        saveUndoneStack.Push(item);
      }

    }

    /// <summary>
    /// undo - back to marker point - all commands are undone - but NOT deleted!
    /// </summary>
    public override void BackToMarker() {
      // For example, 5 commands now against 2 at the marker undoes 3. If fewer commands exist than
      // at the marker, the loop does not run.
      int howmuch = commandStack.Count - saveCommandStack.Count;
      for (int i = 0; i < howmuch; i++) {
        // Steps undone here are not added to the undone stack and cannot be redone.
        this.UndoOnly();
      }
      if (howmuch > 0) {
        undoneStack.Clear();
        mf.RedoToolBtn.Enabled = false;
      }
    }

  }
}
