/*
 * Applies a spin button click from the property list to ZuVerlegendeMatten as an undoable step.
 * Execute records that list and passes the event to EditMattenBereichSpin; Undo and Redo exchange
 * the live list with the recorded one and refresh the MattenBereich grid. The project elements are
 * not recorded.
 */
using System.Collections.Generic;
using AxFLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.Commands.Edit
{
    public class CmdEditMattenBereichSpin : Command
    {
        Form1 mf;
        /// <summary>
        /// Spin button event arguments, used only by Execute.
        /// </summary>
        _DFLPropListEvents_SpinButtonClickedEvent e;

        public CmdEditMattenBereichSpin(Form1 mf,
            _DFLPropListEvents_SpinButtonClickedEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.ZuVerlegendeMatten);

            mf.EditMattenBereichSpin(e);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.ZuVerlegendeMatten);

            // The restored list replaces the live one, so the grid is refreshed from it.
            mf.ZuVerlegendeMatten = (List<Matte>)memento.Restore();
            mf.UpdateMattenBereichsGrid();
            mf.UpdateView();

            // The replaced list is kept for the next Redo.
            memento = currentMemento;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.ZuVerlegendeMatten);

            mf.ZuVerlegendeMatten = (List<Matte>)memento.Restore();
            mf.UpdateMattenBereichsGrid();
            mf.UpdateView();

            memento = currentMemento;

        }
    }
}
