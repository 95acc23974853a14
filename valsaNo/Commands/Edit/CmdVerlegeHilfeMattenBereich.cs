/*
 * Makes the dialog-driven Matten-Bereich placement undoable. Unlike the other commands, its
 * snapshot covers only Form1.ZuVerlegendeMatten, a list of alraNor.Matte, and not
 * CurrentProjectElements. Undo and Redo swap that list with the stored one and refresh the tree,
 * the Matten-Bereich grid and the view. They then keep the replaced list for the reverse step.
 */
using System.Collections.Generic;

namespace valsaNo.Commands.Edit
{
    public class CmdVerlegeHilfeMattenBereich : Command
    {
        private Form1 mf;

        public CmdVerlegeHilfeMattenBereich(Form1 mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            memento.Save(mf.ZuVerlegendeMatten);
            this.mf.VerlegeMattenBereichInDlg();
        }

        public override void Undo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.ZuVerlegendeMatten);

            // Only the list is replaced; CurrentProjectElements stays as it is.
            mf.ZuVerlegendeMatten = (List<alraNor.Matte>)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateMattenBereichsGrid();
            mf.UpdateView();

            this.memento = tmpMemento;
        }

        public override void Redo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.ZuVerlegendeMatten);

            mf.ZuVerlegendeMatten = (List<alraNor.Matte>)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateMattenBereichsGrid();
            mf.UpdateView();

            this.memento = tmpMemento;
        }
    }
}
