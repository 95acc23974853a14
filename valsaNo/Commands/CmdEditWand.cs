
/*
 * Wraps one Wand edit from the property list as an undoable command. Execute snapshots Form1's
 * CurrentProjectElements into the inherited memento, and then Form1.EditWand applies the event.
 * Undo and Redo run the same swap: they snapshot the present state, restore the stored one, redraw
 * the tree, the Wand grid and the zoomed view, and then keep the new snapshot for the opposite
 * step.
 */
namespace valsaNo.Commands
{
    public class CmdEditWand : Command
    {
        #region private member

        private Form1 mf;
        private AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e;

        #endregion

        public CmdEditWand(Form1 mf, AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            this.mf = mf;
            this.e = e;
        }

        public override void Execute()
        {
            this.memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            this.mf.EditWand(e);
        }

        public override void Undo()
        {
            // This snapshot is taken before the restore, so the edited state survives for Redo.
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateWandGrid();
            mf.UpdateViewWithZoom();

            this.memento = tmpMemento;
        }

        public override void Redo()
        {
            Memento tmpMemento = new Memento();
            tmpMemento.Save(mf.CurrentProjectElements);

            mf.CurrentProjectElements = (CurrentProjectElements)this.memento.Restore();
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateWandGrid();
            mf.UpdateViewWithZoom();

            this.memento = tmpMemento;
        }
    }
}
