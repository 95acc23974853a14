/*
 * Appends one outline element to the current outline from a mouse click and makes that step
 * undoable. Execute stores MainFrame's temporary outline memento and then adds a line, circle or
 * arc to the outline polygon. The element used is the one among those under the mouse whose edge
 * lies nearest the click, placed at the current outline offset. Undo and Redo swap the stored
 * memento with MainFrame's current one and reset PrevUmrissLinie from the last drawing element.
 * Execute must run before Undo, since only Execute fills memento.
 */
using norreRio;
using zenviTix;
using raltaVia.Undo;
using zenlalixToolBox7.Memento;

namespace raltaVia.Commands
{
    /// <summary>
    /// 
    /// </summary>
    public class CmdAddUmrissLinie : Command
    {
        #region PRIVATE ATTRIBUTE
        /// <summary>
        /// 
        /// </summary>
        private MainFrame mf;

        /// <summary>
        /// 
        /// </summary>
        private uscEleView.MausEventArgs args;
        #endregion

        #region PUBLIC METHODEN
        /// <summary>
        /// 
        /// </summary>
        /// <param name="mf"></param>
        /// <param name="args"></param>
        public CmdAddUmrissLinie(MainFrame mf, uscEleView.MausEventArgs args)
        {
            this.mf = mf;
            this.args = args;

        }

        /// <summary>
        /// 
        /// </summary>
        public override void Execute()
        {
            // The state is captured before anything changes, and even when the click later adds
            // nothing; Undo then restores an unchanged outline.
            memento = mf.GetTmpUmrissMemento();
            AddUmrissLinie(args);
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Undo()
        {
            // Swapping rather than copying leaves the replaced state in memento, so each Redo
            // reverses the preceding Undo and the reverse.
            IMemento mem = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento((TmpUmrissMemento)memento);
            memento = (IMemento)mem;
            // With an empty drawing, PrevUmrissLinie is cleared so the next line is not compared
            // against an element that is gone.
            if (mf.CurrentUmriss.ZeichnungsElemente.EleModell.Count.Equals(0))
                mf.PrevUmrissLinie = null;
            else
                mf.PrevUmrissLinie
                    = (clsElement)mf.CurrentUmriss.ZeichnungsElemente.EleModell[
                        mf.CurrentUmriss.ZeichnungsElemente.EleModell.Count - 1];

            // Undo also returns the mat grid to outline input mode.
            mf.SetPolyMattenGridStatus(MainFrame.PolyMattenModus.UMRISS_EINGABE);
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Redo()
        {
            IMemento mem = mf.GetTmpUmrissMemento();
            mf.SetTmpUmrissMemento((TmpUmrissMemento)memento);
            memento = (IMemento)mem;
                mf.PrevUmrissLinie
                    = (clsElement)mf.CurrentUmriss.ZeichnungsElemente.EleModell[
                        mf.CurrentUmriss.ZeichnungsElemente.EleModell.Count - 1];
        }

        private void AddUmrissLinie(uscEleView.MausEventArgs args)
        {
            // Nothing happens unless outline input is on and at least one element lies under the
            // mouse.
            if (mf.UmrissEingabeStatus == MainFrame.UmrissMode.ON)
            {
                System.Collections.ArrayList gElements = args.Elemente;
                if (gElements.Count >= 1)
                {
                    clsElement gSelectedElement = GetSelectedElement(args);
                    if (gSelectedElement == null)
                        return;
                    // Types other than line, circle and arc add nothing here, yet still become
                    // PrevUmrissLinie, and the drawing is rebuilt below.
                    switch (gSelectedElement.lw)
                    {
                        case ElementTyp.Linie:
                            double currentWinkel = double.MaxValue;
                            double prevWinkel = double.MinValue;
                            double winkelDiff = 0.0;
                            if (mf.PrevUmrissLinie != null)
                            {
                                // These angles are computed only when a previous element exists;
                                // the first line of an outline is always added.
                                currentWinkel = calveLio.clsVektor2D.Punkt2Winkel(gSelectedElement.x0, gSelectedElement.y0, gSelectedElement.x1, gSelectedElement.y1);
                                prevWinkel = calveLio.clsVektor2D.Punkt2Winkel(mf.PrevUmrissLinie.x0, mf.PrevUmrissLinie.y0, mf.PrevUmrissLinie.x1, mf.PrevUmrissLinie.y1);
                                winkelDiff = System.Math.Abs(currentWinkel - prevWinkel);
                                // A line parallel or antiparallel to the previous one is ignored.
                                // For example, angles 30 and 210 differ by 180, so the method
                                // returns without updating PrevUmrissLinie or the drawing.
                                if (winkelDiff > 0.000001 && System.Math.Abs(180.0 - winkelDiff) > 0.000001)
                                    mf.CurrentUmriss.AnzahlUmrissElemente
                                     = mf.CurrentUmriss.Polygon.AddLinie(args.xKlick, args.yKlick, mf.CurrentUmrissAbstand, gSelectedElement.x0, gSelectedElement.y0, gSelectedElement.x1, gSelectedElement.y1);
                                else
                                    return;
                            }
                            else
                                mf.CurrentUmriss.AnzahlUmrissElemente
                                = mf.CurrentUmriss.Polygon.AddLinie(args.xKlick, args.yKlick, mf.CurrentUmrissAbstand, gSelectedElement.x0, gSelectedElement.y0, gSelectedElement.x1, gSelectedElement.y1);
                            break;
                        case ElementTyp.Kreis:
                            // x1 is passed as the circle's radius, matching how GetSelectedElement
                            // reads circles.
                            mf.CurrentUmriss.AnzahlUmrissElemente
                                = mf.CurrentUmriss.Polygon.AddKreis(args.xKlick, args.yKlick, mf.CurrentUmrissAbstand, gSelectedElement.x0, gSelectedElement.y0, gSelectedElement.x1);
                            break;
                        case ElementTyp.Bogen:
                            mf.CurrentUmriss.AnzahlUmrissElemente
                                = mf.CurrentUmriss.Polygon.AddBogen(args.xKlick, args.yKlick, mf.CurrentUmrissAbstand, gSelectedElement.x0, gSelectedElement.y0, gSelectedElement.x1, gSelectedElement.y1, gSelectedElement.z1);
                            break;
                    }
                    mf.PrevUmrissLinie = gSelectedElement;
                    // The drawing is regenerated from the polygon and published as the temporary
                    // draw elements; Undo and Redo take PrevUmrissLinie from the last of these.
                    mf.CurrentUmriss.ZeichnungsElemente = mf.CurrentUmriss.ErzeugeZeichnung();
                    mf.TmpUmrissDrawElements
                        = mf.CurrentUmriss.ZeichnungsElemente;
                    // Focus returns to the main view so the next click or key reaches it.
                    mf.MainView.Focus();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private clsElement GetSelectedElement(uscEleView.MausEventArgs args)
        {
            calveLio.DPoint mausKlick = new calveLio.DPoint(args.xKlick, args.yKlick);
            System.Collections.ArrayList gElements = args.Elemente;
            double minAbstand = double.MaxValue;
            clsElement gMinElement = null;
            // Each candidate is scored by its distance from the click, and the smallest score
            // wins.
            foreach (clsElement gElement in gElements)
            {
                double currentAbstand = double.MaxValue;
                mausKlick = new calveLio.DPoint(args.xKlick, args.yKlick);
                if (gElement.lw == ElementTyp.Linie)
                {
                    calveLio.DDPoint currentLinie = new calveLio.DDPoint(gElement.x0, gElement.y0, gElement.x1, gElement.y1);
                    double currentWinkel = calveLio.clsVektor2D.Punkt2Winkel(currentLinie);
                    // The line's end and the click are rotated about the line's start by the
                    // line's angle, so only the y offset is compared. This gives the distance to
                    // the line through both endpoints, so a click beyond a segment's end can still
                    // score low.
                    calveLio.clsVektor2D.DrehePunktXY(currentWinkel, currentLinie.x0, currentLinie.y0, ref currentLinie.x1, ref currentLinie.y1);
                    // mausKlick is rotated in place; it is reset to the click at the start of
                    // each iteration.
                    calveLio.clsVektor2D.DrehePunktXY(currentWinkel, currentLinie.x0, currentLinie.y0, ref mausKlick.x0, ref mausKlick.y0);
                    currentAbstand = System.Math.Abs(mausKlick.y0 - currentLinie.y0);
                }
                else if (gElement.lw == ElementTyp.Bogen)
                {
                    // For arcs and circles, x1 is the radius and the score is |radius − distance
                    // to centre|. For example, radius 2 with the click 3 from the centre scores 1.
                    double radius = gElement.x1;
                    calveLio.DDPoint mLinie = new calveLio.DDPoint(gElement.x0, gElement.y0, mausKlick.x0, mausKlick.y0);
                    double mLinieLaenge = calveLio.clsVektor2D.Linie2Laenge(mLinie);
                    currentAbstand = System.Math.Abs(radius - mLinieLaenge);
                }
                else if (gElement.lw == ElementTyp.Kreis)
                {
                    double radius = gElement.x1;
                    calveLio.DDPoint mLinie = new calveLio.DDPoint(gElement.x0, gElement.y0, mausKlick.x0, mausKlick.y0);
                    double mLinieLaenge = calveLio.clsVektor2D.Linie2Laenge(mLinie);
                    currentAbstand = System.Math.Abs(radius - mLinieLaenge);
                }

                // The comparison is strict, so on a tie the earlier element is kept. Elements of
                // other types keep double.MaxValue and are never chosen; with no lines, arcs or
                // circles the method returns null.
                if (currentAbstand < minAbstand)
                {
                    gMinElement = gElement;
                    minAbstand = currentAbstand;
                }
            }
            return gMinElement;
        }
        #endregion
    }
}
