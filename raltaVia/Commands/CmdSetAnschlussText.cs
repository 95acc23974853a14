/*
 * Places the text of the pending connection at the clicked position and commits the connection to
 * the frame's connection list, as an undoable step. Execute saves the connection grid, temporary
 * connection and connection state, runs SetText and marks the edit mode finished. Undo swaps the
 * three states back and reopens connection-mat editing in TEXT mode with a text preview on the
 * cursor. Redo swaps them forward and returns to mat selection with connection mode OFF.
 */
using raltaVia.Undo;
using norreRio;
using raltaVia.States.Edit;
using raltaVia.States.Selection;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdSetAnschlussText : Command
    {
        #region member

        private MainFrame mf;
        /// <summary>
        /// Click captured at construction; its coordinates become the text anchor.
        /// </summary>
        private zenviTix.uscEleView.MausEventArgs args;
        private IMemento gridMemento;
        private IMemento tmpAnschlussMemento;

        #endregion
        #region constructor

        public CmdSetAnschlussText(MainFrame mf, zenviTix.uscEleView.MausEventArgs args)
        {
            this.mf = mf;
            this.args = args;
        }
        #endregion
        public override void Execute()
        {
            gridMemento = mf.GetAnschlussGridMemento();
            tmpAnschlussMemento = mf.GetTmpAnschlussMemento();
            memento = mf.GetAnschlussMemento();
            
            SetText(args);
            mf.EditModus.Finished = true;
        }
        public override void Undo()
        {
            IMemento tmp = mf.GetAnschlussMemento();
            mf.SetAnschlussMemento((AnschlussMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetTmpAnschlussMemento();
            mf.SetTmpAnschlussMemento((TmpAnschlussMemento)this.tmpAnschlussMemento);
            this.tmpAnschlussMemento = tmp;

            tmp = mf.GetAnschlussGridMemento();
            mf.SetAnschlussGridMemento((AnschlussGridMemento)this.gridMemento);
            this.gridMemento = tmp;
            // Undo returns to the state just before the click: connection-mat editing, TEXT mode,
            // and the text preview built at the origin following the cursor.
            mf.ChangeViewEditMode(new AnschlussMattenMode(mf));
            mf.mode = MainFrame.AnschlussMode.TEXT;
            mf.MainView.SetMausElemente(mf.CurrentAnschlussVerteilung.ErstelleAnschlussText(0.0,0.0));
        }
        public override void Redo()
        {
            IMemento tmp = mf.GetAnschlussMemento();
            mf.SetAnschlussMemento((AnschlussMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetTmpAnschlussMemento();
            mf.SetTmpAnschlussMemento((TmpAnschlussMemento)this.tmpAnschlussMemento);
            this.tmpAnschlussMemento = tmp;

            tmp = mf.GetAnschlussGridMemento();
            mf.SetAnschlussGridMemento((AnschlussGridMemento)this.gridMemento);
            this.gridMemento = tmp;

            mf.EditModus.Finished = true;
            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
            mf.mode = MainFrame.AnschlussMode.OFF;
            mf.MainView.SetMausElemente();
        }
        private void SetText(zenviTix.uscEleView.MausEventArgs args)
        {
            // Each form mat of the current distribution stores the same click point as its text
            // position.
            for (int i = 0; i < mf.CurrentAnschlussVerteilung.FormMattenListe.Count; i++)
            {
                clsFormMatte matte = mf.CurrentAnschlussVerteilung.FormMattenListe[i];
                matte.XText = args.xKlick;
                matte.YText = args.yKlick;
            }
            mf.CurrentAnschlussVerteilung.TextZeichnungsElemente = mf.CurrentAnschlussVerteilung.ErstelleAnschlussText(args.xKlick, args.yKlick);
            // The distribution joins CurrentAnschlussListe only after its text elements are set,
            // so the listed entry already carries them.
            mf.CurrentAnschlussListe.Add(mf.CurrentAnschlussVerteilung);
            mf.mode = MainFrame.AnschlussMode.OFF;
            // set grid controller auf modus 'typ'
            mf.SetAnschlussMattenGridStatus(mf.mode);
            // temporäre Zeichnungselemente leeren
            mf.TmpAnschlussDrawingElements.ClearElemente();
            // Runs after the temporary elements are cleared and changes only the mats of the
            // committed distribution.
            foreach (clsFormMatte matte in mf.CurrentAnschlussVerteilung.FormMattenListe)
            {
                foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                {
                    ele.LinienTyp = Configuration.LineTypeDurchgehend; //bestaetigter Anschluss bekommt durchgehende Linie
                }
            }
            // The view is redrawn before the edit mode closes and the mouse preview is removed.
            mf.UpdateMainView();
            mf.EditModus.Close();
            mf.MainView.SetMausElemente();
        }
    }
}
