/*
 * Closes the outline being entered into an area, as an undoable step. Execute captures the
 * temporary outline, outline and distance-basket grid mementos before calling FlaecheSchliessen,
 * and Undo and Redo swap all three with the live state. Undo also turns outline input back on and
 * shows the grid by area; Redo turns input off and shows it by type.
 */
using raltaVia.Undo;
using raltaVia.Controller.GridController;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdFlaecheBilden : Command
    {
        /*--- Klassenvariablen ---*/
        private MainFrame mf;
        private IMemento tmpUmrMemento;
        private IMemento gridMemento;

        /*--- Konstruktoren ---*/
        public CmdFlaecheBilden(MainFrame mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            tmpUmrMemento = mf.GetTmpUmrissMemento();
            memento = mf.GetUmrissMemento();
            gridMemento = mf.GetDistanzKorbGridMemento();
            // Any exception from FlaecheSchliessen is caught and dropped, so Execute returns
            // normally with the mementos already captured.
            try { 
            mf.FlaecheSchliessen();
            } catch {                }
        }

        public override void Undo()
        {
            // Each swap keeps the replaced live state, so the next Redo can restore it.
            IMemento tempMemento = mf.GetUmrissMemento();
            mf.SetUmrissMemento(memento as UmrissMemento);
            memento = tempMemento;

            IMemento tempMemento2 = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento(tmpUmrMemento as TmpUmrissMemento);
            tmpUmrMemento = tempMemento2;

            IMemento tempMemento3 = mf.GetDistanzKorbGridMemento();
            mf.SetDistanzKorbGridMemento(gridMemento as DistanzKorbGridMemento);
            gridMemento = tempMemento3;
            mf.UmrissEingabeStatus = MainFrame.UmrissMode.ON;
            
            mf.UKorbGridController.Modus = UKorbGridController.AnzeigeModus.AREA;
        }

        public override void Redo()
        {
            IMemento tempMemento = mf.GetUmrissMemento();
            mf.SetUmrissMemento(memento as UmrissMemento);
            memento = tempMemento;

            IMemento tempMemento2 = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento(tmpUmrMemento as TmpUmrissMemento);
            tmpUmrMemento = tempMemento2;

            IMemento tempMemento3 = mf.GetDistanzKorbGridMemento();
            mf.SetDistanzKorbGridMemento(gridMemento as DistanzKorbGridMemento);
            gridMemento = tempMemento3;
            // Sets the opposite modes to Undo: outline input off and the grid shown by type.
            mf.UmrissEingabeStatus = MainFrame.UmrissMode.OFF;

            mf.UKorbGridController.Modus = UKorbGridController.AnzeigeModus.TYPE;
        }
    }
}
