/*
 * Sets the start or end of the current edge marking from a mouse click and then lays out the
 * connection mats along it, as an undoable step. Execute snapshots the temporary connection data
 * and the edge marking before PickPoint changes them, and Undo and Redo swap those two snapshots
 * with the current state. PickPoint finds the new point on the marking line and updates the
 * marking's length. It then derives mat start, end and count for the grid controller, lays the
 * mats, and returns the view to connection mode OFF with a cross cursor.
 */
using raltaVia.Undo;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;
using norreRio;
using calveLio;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    public class CmdPickeEckPunkt : Command
    {
        #region member

        private MainFrame mf;
        /// <summary>
        /// Mouse event captured at construction; its element list and click coordinates are read
        /// only when Execute runs.
        /// </summary>
        private MausEventArgs args;
        private IMemento randMemento;

        #endregion

        #region constructor

        public CmdPickeEckPunkt(MainFrame mf, MausEventArgs args)
        {
            this.mf = mf;
            this.args = args;
        }
        #endregion

        public override void Execute()
        {
            // The inherited memento field holds the temporary connection state here.
            memento = mf.GetTmpAnschlussMemento();
            randMemento = mf.GetRandMarkierungsMemento();
            PickPoint(args);
        }
        public override void Undo()
        {
            // Each call swaps the stored snapshots with the current ones, so Undo and Redo run the
            // same code; mode and cursor are not touched here.
            IMemento tmp = mf.GetTmpAnschlussMemento();
            mf.SetTmpAnschlussMemento((TmpAnschlussMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetRandMarkierungsMemento();
            mf.SetRandMarkierungsMemento((RandMarkierungsMemento)this.randMemento);
            this.randMemento = tmp;

            
        }
        public override void Redo()
        {
            IMemento tmp = mf.GetTmpAnschlussMemento();
            mf.SetTmpAnschlussMemento((TmpAnschlussMemento)this.memento);
            this.memento = tmp;

            tmp = mf.GetRandMarkierungsMemento();
            mf.SetRandMarkierungsMemento((RandMarkierungsMemento)this.randMemento);
            this.randMemento = tmp;

            
        }

        private void PickPoint(MausEventArgs args)
        {
            System.Collections.ArrayList eleList = args.Elemente;
            // The current marking as a line from (X0,Y0) to (X1,Y1); in both branches below the
            // picked point is placed on this line.
            DDPoint rand = new DDPoint(mf.CurrentRandMarkierung.X0, mf.CurrentRandMarkierung.Y0, mf.CurrentRandMarkierung.X1, mf.CurrentRandMarkierung.Y1);
            // With exactly one element under the cursor, only a line counts: the new point is
            // where that line crosses the marking line. Other element types change nothing.
            if (eleList.Count == 1)
            {
                clsElement ele = (clsElement)eleList[0];
                if (ele.lw == ElementTyp.Linie)
                {
                    DDPoint eleLine = new DDPoint(ele.x0, ele.y0, ele.x1, ele.y1);
                    double xs = 0;
                    double ys = 0;
                    clsVektor2D.SchnittLinieLinie(rand, eleLine, ref xs, ref ys);
                    // Only STARTPUNKT and ENDPUNKT move a point; in any other mode the length and
                    // mats are still recomputed from the unchanged marking.
                    if (mf.mode == MainFrame.AnschlussMode.STARTPUNKT)
                    {

                        mf.CurrentRandMarkierung.X0 = xs;
                        mf.CurrentRandMarkierung.Y0 = ys;
                    }
                    if (mf.mode == MainFrame.AnschlussMode.ENDPUNKT)
                    {

                        mf.CurrentRandMarkierung.X1 = xs;
                        mf.CurrentRandMarkierung.Y1 = ys;

                    }
                    mf.CurrentRandMarkierung.calcGesamtLaenge();
                    mf.CurrentRandMarkierung.ZeichneMarkierung();
                    // set grid controller matten attribute
                    mf.AnschlussMattenGridController.GesamtLaenge = mf.CurrentRandMarkierung.GesamtLaenge;
                    double gesamtLaenge = 0.0, mattenEnde = 0.0;
                    int mattenAnzahl = 0;
                    // Mat layout along the marking, with MattenAnfang set to the mat length.
                    // Example: GesamtLaenge 10, MattenLaenge 3, MattenAbstand 0.5. The loop steps
                    // the covered length through 3.5, 7 and 10.5, giving count 3 and a final
                    // mattenEnde of -0.5. MattenEnde therefore becomes 3 - 0.5 + 0.5 = 3, which is
                    // the length left after two full mats and their gaps.
                    if (mf.AnschlussMattenGridController.GesamtLaenge > mf.AnschlussMattenGridController.MattenLaenge)
                    {
                        mf.AnschlussMattenGridController.MattenAnfang = mf.AnschlussMattenGridController.MattenLaenge;
                        // The loop ends only when MattenLaenge plus MattenAbstand is positive;
                        // after the last step mattenEnde holds a remainder that is zero or
                        // negative.
                        while (mf.AnschlussMattenGridController.GesamtLaenge > gesamtLaenge)
                        {
                            gesamtLaenge += (mf.AnschlussMattenGridController.MattenLaenge + mf.AnschlussMattenGridController.MattenAbstand);
                            mattenEnde = mf.AnschlussMattenGridController.GesamtLaenge - gesamtLaenge;
                            mattenAnzahl++;
                        }
                        mf.AnschlussMattenGridController.MattenEnde = (mf.AnschlussMattenGridController.MattenLaenge + mattenEnde + mf.AnschlussMattenGridController.MattenAbstand);
                        mf.AnschlussMattenGridController.MattenAnzahl = mattenAnzahl;
                    }
                    else
                    {
                        // A marking no longer than one mat gets a single mat spanning the whole
                        // length, with no end piece.
                        mf.AnschlussMattenGridController.MattenAnfang = mf.AnschlussMattenGridController.GesamtLaenge;
                        mf.AnschlussMattenGridController.MattenEnde = 0;
                        mf.AnschlussMattenGridController.MattenAnzahl = 1;
                    }
                    // The grid controller values set above are both shown in the grid and passed
                    // unchanged to VerlegeFormMatten.
                    mf.AnschlussMattenGridController.UpdateGrid();
                    mf.VerlegeFormMatten(mf.AnschlussMattenGridController.MattenAuswahl,
                                         mf.AnschlussMattenGridController.MattenAnfang,
                                         mf.AnschlussMattenGridController.MattenLaenge,
                                         mf.AnschlussMattenGridController.MattenEnde,
                                         mf.AnschlussMattenGridController.MattenAbstand,
                                         mf.AnschlussMattenGridController.MattenAnzahl,
                                         mf.AnschlussMattenGridController.DiagonalLage);
                    mf.UpdateMainView();
                    // Once a point is set, the pick ends: mode OFF and the cursor switches to the
                    // cross.
                    mf.mode = MainFrame.AnschlussMode.OFF;
                    mf.MainView.FangModus = 5;
                    mf.MainView.SetMausCursorQuadrat = false;
                    mf.MainView.SetMausCursorKreuz = true;
                    mf.MainView.SetMausCursorPfeil = false;

                }
            }
            // With two or more elements, the snap point that GetFangPunkt finds for the click is
            // projected onto the marking line; with no elements nothing happens. The steps after
            // this repeat those of the single-line case.
            if (eleList.Count >= 2)
            {
                DPoint fangPunkt = mf.GetFangPunkt(eleList, new DPoint(args.xKlick, args.yKlick));
                DPoint selPoint = Utils.ProjPunktAufLinie(rand, fangPunkt);
                if (mf.mode == MainFrame.AnschlussMode.STARTPUNKT)
                {

                    mf.CurrentRandMarkierung.X0 = selPoint.x0;
                    mf.CurrentRandMarkierung.Y0 = selPoint.y0;
                }
                if (mf.mode == MainFrame.AnschlussMode.ENDPUNKT)
                {

                    mf.CurrentRandMarkierung.X1 = selPoint.x0;
                    mf.CurrentRandMarkierung.Y1 = selPoint.y0;

                }
                mf.CurrentRandMarkierung.calcGesamtLaenge();
                mf.CurrentRandMarkierung.ZeichneMarkierung();
                // set grid controller matten attribute
                mf.AnschlussMattenGridController.GesamtLaenge = mf.CurrentRandMarkierung.GesamtLaenge;
                double gesamtLaenge = 0.0, mattenEnde = 0.0;
                int mattenAnzahl = 0;
                if (mf.AnschlussMattenGridController.GesamtLaenge > mf.AnschlussMattenGridController.MattenLaenge)
                {
                    mf.AnschlussMattenGridController.MattenAnfang = mf.AnschlussMattenGridController.MattenLaenge;
                    while (mf.AnschlussMattenGridController.GesamtLaenge > gesamtLaenge)
                    {
                        gesamtLaenge += (mf.AnschlussMattenGridController.MattenLaenge + mf.AnschlussMattenGridController.MattenAbstand);
                        mattenEnde = mf.AnschlussMattenGridController.GesamtLaenge - gesamtLaenge;
                        mattenAnzahl++;
                    }
                    mf.AnschlussMattenGridController.MattenEnde = (mf.AnschlussMattenGridController.MattenLaenge + mattenEnde + mf.AnschlussMattenGridController.MattenAbstand);
                    mf.AnschlussMattenGridController.MattenAnzahl = mattenAnzahl;
                }
                else
                {
                    mf.AnschlussMattenGridController.MattenAnfang = mf.AnschlussMattenGridController.GesamtLaenge;
                    mf.AnschlussMattenGridController.MattenEnde = 0;
                    mf.AnschlussMattenGridController.MattenAnzahl = 1;
                }
                mf.AnschlussMattenGridController.UpdateGrid();
                mf.VerlegeFormMatten(mf.AnschlussMattenGridController.MattenAuswahl,
                                     mf.AnschlussMattenGridController.MattenAnfang,
                                     mf.AnschlussMattenGridController.MattenLaenge,
                                     mf.AnschlussMattenGridController.MattenEnde,
                                     mf.AnschlussMattenGridController.MattenAbstand,
                                     mf.AnschlussMattenGridController.MattenAnzahl,
                                     mf.AnschlussMattenGridController.DiagonalLage);
                mf.UpdateMainView();
                mf.mode = MainFrame.AnschlussMode.OFF;
                mf.MainView.FangModus = 5;
                mf.MainView.SetMausCursorQuadrat = false;
                mf.MainView.SetMausCursorKreuz = true;
                mf.MainView.SetMausCursorPfeil = false;
                
            }
        }
    }
}
