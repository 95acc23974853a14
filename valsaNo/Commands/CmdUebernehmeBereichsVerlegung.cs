using System.Collections.Generic;
using alraNor;

namespace valsaNo.Commands
{
    /// <summary>
    /// Applies a Verlegung for one Lage as an undoable step that touches two pieces of state: the
    /// project elements and ZuVerlegendeMatten. Execute records both plus the grid panel, then
    /// calls ApplyVerlegung. Undo and Redo record all three live values, restore the recorded ones
    /// together and keep the replaced ones, so alternating calls toggle. Both states are restored
    /// before the panel switch and tree fill, so those see a matching pair.
    /// </summary>
    public class CmdUebernehmeBereichsVerlegung : Command
    {
        Form1 mf;
        /// <summary>
        /// Lage passed to ApplyVerlegung; not used by Undo or Redo.
        /// </summary>
        int selectedLage;
        /// <summary>
        /// Holds ZuVerlegendeMatten alongside memento, which holds the project elements; the two
        /// are always swapped together.
        /// </summary>
        Memento zusatzMemento;
        GridStatus gridStatus;

        public CmdUebernehmeBereichsVerlegung(Form1 mf, int selectedLage)
        {
            this.mf = mf;
            this.selectedLage = selectedLage;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);

            zusatzMemento = new Memento();
            zusatzMemento.Save(mf.ZuVerlegendeMatten);

            gridStatus = mf.CurrentGridStatus;
            
            mf.ApplyVerlegung(selectedLage);
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            Memento currentZusatzMemento = new Memento();
            currentZusatzMemento.Save(mf.ZuVerlegendeMatten);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            // Both are restored before the panel and tree are refreshed, so neither refresh sees
            // one restored and one live state.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.ZuVerlegendeMatten = (List<Matte>)zusatzMemento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            // All three replaced values are kept for the next Redo.
            memento = currentMemento;
            zusatzMemento = currentZusatzMemento;
            gridStatus = currentGridStatus;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            Memento currentZusatzMemento = new Memento();
            currentZusatzMemento.Save(mf.ZuVerlegendeMatten);
            GridStatus currentGridStatus = mf.CurrentGridStatus;


            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.ZuVerlegendeMatten = (List<Matte>)zusatzMemento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);

            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            memento = currentMemento;
            zusatzMemento = currentZusatzMemento;
            gridStatus = currentGridStatus;
        }
    }
}
