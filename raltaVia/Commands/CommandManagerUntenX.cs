using System.Collections.Generic;

namespace raltaVia.Commands {
  /// <summary>
  /// Keeps the undo and redo history of one view and sets the main frame's undo and redo buttons to
  /// match.
  /// </summary>
  public class CommandManagerUntenX : CommandManager {

    // keep a reference for enabling undo and redo buttons
    MainFrame mf;

    public CommandManagerUntenX(MainFrame mf){
      this.mf = mf;
    }

    /// <summary>
    /// Execute the command and place it on the command stack.
    /// </summary>
    /// <param name="cmd">
    /// The <code>Command</code> to execute.
    /// </param>
    public override void ExecuteCommand( Command cmd ) {
      // Runs before the push, so a command whose Execute throws never reaches the stack.
      cmd.Execute();
      commandStack.Push( cmd );
      // A new command ends the redo branch, so anything undone before it can no longer be redone.
      undoneStack.Clear();
      mf.RedoToolBtn.Enabled = false;
      mf.UndoToolBtn.Enabled = true;
    }

    /// <summary>
    /// Undo the most recent command and update the
    /// state of the undo and redo buttons.
    /// </summary>
    public override void Undo() {
      if(commandStack.Count != 0) {
        Command cmd = commandStack.Pop();
        cmd.Undo();
        undoneStack.Push(cmd);
        mf.RedoToolBtn.Enabled = true;
        if(commandStack.Count > 0) {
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
      if(undoneStack.Count != 0) {
        Command cmd = undoneStack.Pop();
        cmd.Redo();
        commandStack.Push(cmd);
        mf.UndoToolBtn.Enabled = true;
        if(undoneStack.Count > 0) {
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
      if(commandStack.Count != 0) {
        Command cmd = commandStack.Pop();
        // Unlike Undo, the redo button is left as it is.
        cmd.Undo();
        // don't save to undone stack for this application    
        if(commandStack.Count > 0) {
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
      // Enumerating a Stack goes from top to bottom, so the copy comes out reversed; BackToMarker
      // reads only its Count.
      foreach(Command item in commandStack) {
        saveCommandStack.Push(item);
      }
      saveUndoneStack.Clear();
      foreach(Command item in undoneStack) {
        saveUndoneStack.Push(item);
      }

    }

    /// <summary>
    /// undo - back to marker point - all commands are undone - but NOT deleted!
    /// </summary>
    public override void BackToMarker() {
      // With 7 commands now and 4 at the marker this gives 3 undos. A zero or negative difference
      // undoes nothing.
      int howmuch = commandStack.Count - saveCommandStack.Count;
      for(int i = 0; i < howmuch; i++) {
        // UndoOnly does not push to the undone stack, so these steps cannot be redone.
        this.UndoOnly();
      }
      if(howmuch > 0) {
        undoneStack.Clear();
        mf.RedoToolBtn.Enabled = false;
      }
    }

  }
}
