/*
 * Closes the polygon outline of the poly-mat input as an undoable step. Execute captures four
 * mementos before UmrissSchliessen runs: the outline, the temporary distribution, the temporary
 * outline and the poly grid. Undo and Redo swap each of them with the live state. Undo then clears
 * the preview and returns the grid to outline entry. Redo rebuilds the dashed preview from the
 * current distribution and switches to mat entry.
 */
using raltaVia.Undo;
using norreRio;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdPolygonSchliessen : Command
    {
        /*--- Klassenvariablen ---*/
        private MainFrame mf;
        
        //Zusätzliche Klassenvariablen für Undo/Redo
        private IMemento secMemento;
        /// <summary>
        /// Together with memento and secMemento, holds the state swapped on each Undo and Redo.
        /// </summary>
        private IMemento tmpUmrMemento;
        private IMemento gridMemento;

        /*--- Konstruktoren ---*/
        public CmdPolygonSchliessen(MainFrame mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = mf.GetUmrissMemento();
            secMemento = mf.GetTmpVerteilungsMemento();
            tmpUmrMemento = mf.GetTmpUmrissMemento();
            gridMemento = mf.GetPolyGridMemento();
            mf.UmrissSchliessen();
        }

        public override void Undo()
        {
            IMemento tempMemento = mf.GetUmrissMemento();
            mf.SetUmrissMemento(memento as UmrissMemento);
            memento = tempMemento;

            IMemento tempMemento2 = mf.GetTmpVerteilungsMemento();
            mf.SetTmpVerteilungsMemento(secMemento as TmpVerteilungsMemento);
            secMemento = tempMemento2;

            IMemento tempMemento3 = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento(tmpUmrMemento as TmpUmrissMemento);
            tmpUmrMemento = tempMemento3;

            IMemento tempMemento4 = mf.GetPolyGridMemento();
            mf.SetPolyGridMemento(gridMemento as PolyGridMemento);
            gridMemento = tempMemento4;

            // Clears the mat preview, puts the grid and outline input back into outline entry,
            // then redraws.
            mf.TmpMattenDrawingElements.ClearElemente();
            mf.SetPolyMattenGridStatus(MainFrame.PolyMattenModus.UMRISS_EINGABE);
            mf.UmrissEingabeStatus = MainFrame.UmrissMode.ON;
            mf.UpdateMainView();

        }

        public override void Redo()
        {
            IMemento tempMemento = mf.GetUmrissMemento();
            mf.SetUmrissMemento(memento as UmrissMemento);
            memento = tempMemento;

            IMemento tempMemento2 = mf.GetTmpVerteilungsMemento();
            mf.SetTmpVerteilungsMemento(secMemento as TmpVerteilungsMemento);
            secMemento = tempMemento2;

            IMemento tempMemento3 = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento(tmpUmrMemento as TmpUmrissMemento);
            tmpUmrMemento = tempMemento3;

            IMemento tempMemento4 = mf.GetPolyGridMemento();
            mf.SetPolyGridMemento(gridMemento as PolyGridMemento);
            gridMemento = tempMemento4;

            // Rebuilds the preview from the restored current distribution: every drawing element
            // of every mat is set dashed and added to the temporary elements.
            mf.TmpMattenDrawingElements.ClearElemente();
            foreach (clsMatte m in mf.CurrentVerteilung.MattenListe)
            {
                foreach (clsElement e in m.ZeichnungsElemente.EleModell)
                {
                    e.LinienTyp = Configuration.LineTypeGestrichelt;
                    mf.TmpMattenDrawingElements.AddElement(e);
                }
            }

            // Index 1 selects stock-mat entry; any other index selects list-mat entry.
            if (mf.PolyMattenGridController.SelectedMattenTypIndex.Equals(1))
            {
                //LAGERMATTEN
                mf.SetPolyMattenGridStatus(MainFrame.PolyMattenModus.MATTEN_EINGABE_LAGERMATTE);
            }
            else
            {
                //LISTENMATTEN
                mf.SetPolyMattenGridStatus(MainFrame.PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);        
            }
            // Outline input is switched off, matching the closed outline that Redo restores.
            mf.UmrissEingabeStatus = MainFrame.UmrissMode.OFF;
            mf.UpdateMainView();
        }
    }
}
