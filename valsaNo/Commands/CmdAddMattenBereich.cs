using System.Collections.Generic;
using alraNor;

namespace valsaNo.Commands
{
    /// <summary>
    /// Adds a Matte to ZuVerlegendeMatten for one side of the current Wand as an undoable step.
    /// Execute and Undo/Redo work on that list alone, not on the project elements, so the tree view
    /// is not filled again after a restore. Undo and Redo exchange the live list with the recorded
    /// one.
    /// </summary>
    public class CmdAddMattenBereich : Command
    {
        Form1 mf;
        GridStatus gridStatus;
        WandSeite seite;

        public CmdAddMattenBereich(Form1 mf, WandSeite seite)
        {
            this.mf = mf;
            this.seite = seite;
        }

        public override void Execute()
        {
            memento = new Memento();
            // Only the list ZuVerlegendeMatten is recorded; changes that AddMattenInBereich makes
            // elsewhere are outside this undo.
            memento.Save(mf.ZuVerlegendeMatten);
            gridStatus = mf.CurrentGridStatus;

            // Same start values as in CmdAddMatte: 0.0, 0.0, 3.0, 2.5, 0.25, 0.2.
            Matte matte =  new Matte(0.0, 0.0, 3.0, 2.5, 0.25, 0.2);
            // The Matte is tied to the current Wand before it is handed over.
            matte.Wand =  mf.CurrentProjectElements.CurrentWand;
            mf.AddMattenInBereich(matte, seite);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.ZuVerlegendeMatten);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            // The restored list replaces the live one as a whole.
            mf.ZuVerlegendeMatten = (List<Matte>)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.UpdateView();

            memento = currentMemento;
            gridStatus = currentGridStatus;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.ZuVerlegendeMatten);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            mf.ZuVerlegendeMatten = (List<Matte>)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.UpdateView();

            memento = currentMemento;
            gridStatus = currentGridStatus;
        }
    }
}
