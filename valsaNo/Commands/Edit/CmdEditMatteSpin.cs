using AxFLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.Commands.Edit
{
    public class CmdEditMatteSpin : Command
    {
        Form1 mf;
        _DFLPropListEvents_SpinButtonClickedEvent e;

        public CmdEditMatteSpin(Form1 mf, 
            _DFLPropListEvents_SpinButtonClickedEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            memento = new Memento();
            // Only the current mat is saved, not the whole project.
            memento.Save(mf.CurrentProjectElements.CurrentMatte);

            mf.EditMatteSpin(e);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            // Capture the live mat before restoring.
            currentMemento.Save(mf.CurrentProjectElements.CurrentMatte);

            // The restored mat replaces the current mat reference; other places referring to the
            // previous mat object still see the old one.
            mf.CurrentProjectElements.CurrentMatte = 
                (Matte)memento.Restore();
            // The current wall is reset to the restored mat's wall to keep both in step.
            mf.CurrentProjectElements.CurrentWand = 
                mf.CurrentProjectElements.CurrentMatte.Wand;
            mf.UpdateMatteGrid();
            mf.UpdateView();

            // The memento now holds the mat just replaced.
            memento = currentMemento;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements.CurrentMatte);

            mf.CurrentProjectElements.CurrentMatte = 
                (Matte)memento.Restore();
            mf.CurrentProjectElements.CurrentWand = 
                mf.CurrentProjectElements.CurrentMatte.Wand;
            mf.UpdateMatteGrid();
            mf.UpdateView();

            memento = currentMemento;

        }
    }
}
