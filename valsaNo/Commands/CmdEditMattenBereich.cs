using System.Collections.Generic;
using AxFLPROPLIST_Ellelor;
using alraNor;
namespace valsaNo.Commands
{
    /// <summary>
    /// Applies a property change from the property list to ZuVerlegendeMatten as an undoable step.
    /// Execute records that list and passes the event to EditMattenBereich. Undo and Redo exchange
    /// the live list with the recorded one and refresh the MattenBereich grid.
    /// </summary>
    public class CmdEditMattenBereich : Command
    {
        Form1 mf;
        /// <summary>
        /// Event arguments of the property change, kept from construction and used only by Execute.
        /// </summary>
        _DFLPropListEvents_OnPropertyChangedExEvent e;

        public CmdEditMattenBereich(Form1 mf, _DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.ZuVerlegendeMatten);

            mf.EditMattenBereich(e);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.ZuVerlegendeMatten);

            // The restored list replaces the live one, so the grid is refreshed from it before the
            // redraw.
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
