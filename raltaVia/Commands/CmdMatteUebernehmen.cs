/*
 * Makes every selected mat take over the data of one reference mat picked with the mouse, as an
 * undoable step. Execute stores the distribution memento first, and Undo and Redo swap it with the
 * live state.
 */
using System.Collections;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;
using raltaVia.Undo;
using norreRio;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    class CmdMatteUebernehmen : Command
    {
        /*--- Klassenvariablen ---*/
        private MainFrame mf;
        private MausEventArgs args = null;


        /*--- Konstruktoren ---*/
        public CmdMatteUebernehmen(MainFrame mf, MausEventArgs args)
        {
            this.mf = mf;
            this.args = args;
        }

        public override void Execute()
        {
            memento = mf.GetVerteilungsMemento();
            UebernehmeMatten(args);
        }

        public override void Undo()
        {
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento as VerteilungsMemento);
            memento = tempMemento;
        }

        public override void Redo()
        {
            IMemento tempMemento = mf.GetVerteilungsMemento();
            mf.SetVerteilungsMemento(memento as VerteilungsMemento);
            memento = tempMemento;
        }

        private void UebernehmeMatten(MausEventArgs args)
        {
            ArrayList selRefs = args.Elemente;

            // Only a single picked element counts as the reference. Otherwise nothing is copied,
            // but the temporary state and cursor are still reset below.
            if (selRefs.Count == 1)
            {
                clsElement refMatte = (clsElement)selRefs[0];
                clsMatte refMat = null;
                foreach (clsVerteilung v in mf.CurrentVerteilungsListe)
                {
                    foreach (clsMatte m in v.MattenListe)
                    {
                        // The reference is the mat whose ID equals the element's tag. The break
                        // leaves only the inner loop, so a later match in another distribution
                        // would replace it.
                        if (m.ID.Equals(refMatte.tag))
                        {
                            refMat = m;
                            break;
                        }
                    }
                }

                clsMatte mtemp;
                foreach (clsMatte sm in mf.SelectedMatten)
                {
                    mtemp = sm;
                    mtemp.Uebernehme(refMat);
                }
                // Redraws all mats once, after every selected mat has been updated.
                mf.UpdateAllMattenDrawings();
            }
            // Ends the temporary pick state and switches the cursor from square back to cross.
            mf.ChangeTmpState(null);
            mf.MainView.SetMausCursorQuadrat = false;
            mf.MainView.SetMausCursorKreuz = true;
        }
    }
}
