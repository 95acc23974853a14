/*
 * Adds a Matte with fixed start values to one side of the current Wand as an undoable step.
 * Execute records the project elements and grid panel, builds the Matte and passes it with the
 * chosen WandSeite to AddMatte. Undo and Redo share one body that exchanges live and recorded
 * state.
 */
using alraNor;

namespace valsaNo.Commands
{
    public class CmdAddMatte : Command
    {
        Form1 mf;
        GridStatus gridStatus;
        /// <summary>
        /// Side passed unchanged to AddMatte.
        /// </summary>
        WandSeite seite;

        public CmdAddMatte(Form1 mf, WandSeite seite)
        {
            this.mf=mf;
            this.seite = seite;
        }

        public override void Execute()
        {
            memento = new Memento();
            memento.Save(mf.CurrentProjectElements);
            gridStatus = mf.CurrentGridStatus;
            
            // The start values go to the Matte constructor in this order: 0.0, 0.0, defaultLaenge
            // 3.0, defaultBreite 2.5, defaultYPosition 0.25, defaultXPosition 0.2.
            double defaultLaenge = 3.0;
            double defaultBreite = 2.5;
            double defaultYPosition = 0.25;
            double defaultXPosition = 0.2;
            
            Matte matte = new Matte(0.0, 0.0, defaultLaenge, defaultBreite, defaultYPosition, defaultXPosition);
            mf.AddMatte(matte, seite);
            mf.UpdateView();
        }

        public override void Undo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            // The restored state is shown in the grid panel that was active when it was recorded.
            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            // The replaced state and panel become the target of the next Undo or Redo.
            memento = currentMemento;
            gridStatus = currentGridStatus;
        }

        public override void Redo()
        {
            Memento currentMemento = new Memento();
            currentMemento.Save(mf.CurrentProjectElements);
            GridStatus currentGridStatus = mf.CurrentGridStatus;

            mf.CurrentProjectElements = (CurrentProjectElements)memento.Restore();
            mf.SwitchCurrentGridPanel(gridStatus);
            mf.FillTreeView(mf.CurrentProjectElements.CurrentProjekt);
            mf.UpdateView();

            memento = currentMemento;
            gridStatus = currentGridStatus;
        }
    }
}
