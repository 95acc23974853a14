/*
 * Takes over the previewed distribution of the polygon mat input as an undoable step. Execute
 * captures the distribution, temporary distribution and poly grid mementos before
 * UebernehmeVerteilungsElement runs, then marks the edit mode finished. Undo swaps the three back,
 * returns to polygon mat mode and lays the mats again with the restored grid values to rebuild the
 * dashed preview. Redo swaps them again, clears the preview and returns to mat selection.
 */
using raltaVia.Undo;
using raltaVia.States.Selection;
using norreRio;
using raltaVia.States.Edit;
using zenlalixToolBox7.Memento;


namespace raltaVia.Commands
{
    public class CmdVerlegungUebernehmen : Command
    {
        /*--- Klassenvariablen ---*/
        private MainFrame mf;
        private IMemento secMemento;
        private IMemento gridMemento;

        /*--- Konstruktoren ---*/
        public CmdVerlegungUebernehmen(MainFrame mf)
        {
            this.mf = mf;
        }

        public override void Execute()
        {
            memento = mf.GetVerteilungsMemento();
            secMemento = mf.GetTmpVerteilungsMemento();
            gridMemento = mf.GetPolyGridMemento();
            mf.UebernehmeVerteilungsElement();
            mf.EditModus.Finished = true;
        }

        public override void Undo()
        {
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento as VerteilungsMemento);
            memento = tempMemento;

            IMemento tempMemento2 = mf.GetTmpVerteilungsMemento();
            mf.SetTmpVerteilungsMemento(secMemento as TmpVerteilungsMemento);
            secMemento = tempMemento2;

            IMemento tempMemento3 = mf.GetPolyGridMemento();
            mf.SetPolyGridMemento(gridMemento as PolyGridMemento);
            gridMemento = tempMemento3;

            // The mode switch and VerlegeMatten come after the grid memento is restored, so the
            // mats are laid with the grid values from before the takeover.
            mf.ChangeViewEditMode(new PolygonMattenModus(mf));

            mf.VerlegeMatten(mf.PolyMattenGridController.BreiteAnfang,
                mf.PolyMattenGridController.Breite,
                mf.PolyMattenGridController.Laenge,
                mf.PolyMattenGridController.VerlegeWinkel,
                mf.PolyMattenGridController.LUeb,
                mf.PolyMattenGridController.QUeb,
                mf.PolyMattenGridController.Verteilung);

            mf.TmpMattenDrawingElements.ClearElemente();
            // Each drawing element of the newly laid mats is set dashed and added to the temporary
            // elements as the preview.
            foreach (clsMatte m in mf.CurrentVerteilung.MattenListe)
            {
                foreach (clsElement e in m.ZeichnungsElemente.EleModell)
                {
                    e.LinienTyp = Configuration.LineTypeGestrichelt;
                    mf.TmpMattenDrawingElements.AddElement(e);
                }
            }
            // Undo returns to list-mat entry, whatever mat type the grid holds.
            mf.SetPolyMattenGridStatus(MainFrame.PolyMattenModus.MATTEN_EINGABE_LISTENMATTE);
            mf.UpdateMainView();
        }

        public override void Redo()
        {
            // Swaps in a different order from Undo, temporary distribution first. Each swap still
            // keeps the replaced state for the next Undo.
            IMemento tempMemento2 = mf.GetTmpVerteilungsMemento();
            mf.SetTmpVerteilungsMemento(secMemento as TmpVerteilungsMemento);
            secMemento = tempMemento2;

            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento as VerteilungsMemento);
            memento = tempMemento;

            IMemento tempMemento3 = mf.GetPolyGridMemento();
            mf.SetPolyGridMemento(gridMemento as PolyGridMemento);
            gridMemento = tempMemento3;

            mf.TmpMattenDrawingElements.ClearElemente();
            mf.EditModus.Finished = true;
            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
        }
    }
}
