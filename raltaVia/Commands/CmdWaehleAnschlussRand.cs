/*
 * Handles a mouse click that picks an edge for connection mats. It finds the clicked element
 * nearest to the click point. For a line, it builds an edge marking, works out the mat layout
 * along it, writes the layout into the connection-mat grid controller and lays the mats. Execute
 * first saves MainFrame's temporary connection state and edge-marking state. Undo and Redo both
 * swap those saved states with the current ones, so each call switches between the state before
 * the pick and the state after it.
 */
using System;
using System.Collections;

using zenlalixToolBox7;
using zenviTix;
using norreRio;
using calveLio;
using raltaVia.Undo;
using raltaVia.Utilities;
using raltaVia.Controller.GridController;
using zenlalixToolBox7.Memento;


namespace raltaVia.Commands {
  public class CmdWaehleAnschlussRand : Command {
    private MainFrame mf;

    private uscEleView.MausEventArgs args;

    /// <summary>
    /// Edge-marking state saved before the pick, kept beside the inherited memento field that holds
    /// the temporary connection state.
    /// </summary>
    private IMemento randMemento;

    public CmdWaehleAnschlussRand(MainFrame mf, uscEleView.MausEventArgs args) {
      this.mf = mf;
      this.args = args;
    }
    public override void Execute() {
      // Both states are read before ChooseElement changes them, so they describe the situation
      // before this pick.
      memento = mf.GetTmpAnschlussMemento();
      randMemento = mf.GetRandMarkierungsMemento();

      ChooseElement(args);
    }
    public override void Undo() {
      // Swaps the stored state with the current one, so Undo followed by Redo switches back and
      // forth between the two states.
      IMemento momento = mf.GetTmpAnschlussMemento();
      mf.SetTmpAnschlussMemento((TmpAnschlussMemento)memento);
      memento = momento;

      IMemento randMomento = mf.GetRandMarkierungsMemento();
      mf.SetRandMarkierungsMemento((RandMarkierungsMemento)randMemento);
      randMemento = randMomento;

    }
    public override void Redo() {
      IMemento momento = mf.GetTmpAnschlussMemento();
      mf.SetTmpAnschlussMemento((TmpAnschlussMemento)memento);
      memento = momento;

      IMemento randMomento = mf.GetRandMarkierungsMemento();
      mf.SetRandMarkierungsMemento((RandMarkierungsMemento)randMemento);
      randMemento = randMomento;
    }

    /// <summary>
    /// Only a line element leads to a marking and a mat layout. For a circle or an arc the switch
    /// adds nothing and the method ends without changing any state.
    /// </summary>
    private void ChooseElement(uscEleView.MausEventArgs args) {
      clsPolygonSuchen poly = new clsPolygonSuchen();

      ArrayList elemente = args.Elemente;
      if (elemente.Count >= 1) {
        clsElement e = GetSelectedElement(args);
        if (e == null)
          return;

        switch (e.lw) {
          case ElementTyp.Linie:
            poly.AddLinie(args.xKlick, args.yKlick, mf.AnschlussMattenGridController.Abstand, e.x0, e.y0, e.x1, e.y1);
            break;
          case ElementTyp.Kreis:
            break;
          case ElementTyp.Bogen:
            break;
        }
        if (e.lw == ElementTyp.Linie) {

          // The corner distances are cleared for the new edge. The marking's total length must be
          // computed before the mat layout below reads GesamtLaenge.
          mf.AnschlussMattenGridController.AbstandAnfang = 0.0;
          mf.AnschlussMattenGridController.AbstandEnde = 0.0;
          mf.CurrentRandMarkierung = new clsRandMarkierung(poly);
          mf.CurrentRandMarkierung.ZeichneMarkierung();

          mf.CurrentRandMarkierung.calcGesamtLaenge();
          mf.AnschlussMattenGridController.GesamtLaenge = mf.CurrentRandMarkierung.GesamtLaenge;

          double l = 0.0;
          int zaehl = 0;
          double pos = 0.0;
          // Example with GesamtLaenge 10, MattenLaenge 5 and MattenAbstand -0.25: each step adds
          // 4.75, so l runs 4.75, 9.5, 14.25. The loop stops with zaehl 3 and pos -4.25, so
          // MattenEnde = 5 - 4.25 - 0.25 = 0.5.
          if (mf.AnschlussMattenGridController.GesamtLaenge >= mf.AnschlussMattenGridController.MattenLaenge) {
            mf.AnschlussMattenGridController.MattenAnfang = mf.AnschlussMattenGridController.MattenLaenge;
            while (mf.AnschlussMattenGridController.GesamtLaenge > l) {
              l += mf.AnschlussMattenGridController.MattenLaenge + mf.AnschlussMattenGridController.MattenAbstand;
              pos = mf.AnschlussMattenGridController.GesamtLaenge - l;
              zaehl++;
            }
            mf.AnschlussMattenGridController.MattenEnde = mf.AnschlussMattenGridController.MattenLaenge + pos + mf.AnschlussMattenGridController.MattenAbstand;
            mf.AnschlussMattenGridController.MattenAnzahl = zaehl;
          } else {
            mf.AnschlussMattenGridController.MattenAbstand = 0;
            mf.AnschlussMattenGridController.MattenAnfang = mf.AnschlussMattenGridController.GesamtLaenge;
            mf.AnschlussMattenGridController.MattenEnde = 0;
            mf.AnschlussMattenGridController.MattenAnzahl = 1;

          }
          // The grid is refreshed from the controller first, then the same controller values are
          // passed on to VerlegeFormMatten.
          mf.AnschlussMattenGridController.UpdateGrid();
          mf.VerlegeFormMatten(
            mf.AnschlussMattenGridController.MattenAuswahl,
            mf.AnschlussMattenGridController.MattenAnfang,
            mf.AnschlussMattenGridController.MattenLaenge,
            mf.AnschlussMattenGridController.MattenEnde,
            mf.AnschlussMattenGridController.MattenAbstand,
            mf.AnschlussMattenGridController.MattenAnzahl,
            mf.AnschlussMattenGridController.DiagonalLage);

          // The accept and distribution buttons are enabled only once mats have been laid for a line.
          mf.AnschlussMattenGridController.Grid.SetEnabled(AnschlussMattenGridController.idUebernehmenBtn, 1);
          mf.AnschlussMattenGridController.Grid.SetEnabled(AnschlussMattenGridController.idVerlegeBtn, 1);

          mf.UpdateMainView();
        }
      }
    }

    /// <summary>
    /// ermittelt das ClickElement nach einem Mausklick
    /// </summary>
    private clsElement GetSelectedElement(uscEleView.MausEventArgs args) {
      // The click point is kept unrotated; each line rotates its own copy of it.
      DPoint startPoint = new DPoint(args.xKlick, args.yKlick);
      ArrayList elemente = args.Elemente;
      // Keeps the element with the smallest distance. Because the comparison is strict, the first
      // of several equal candidates wins. An element of any other type keeps Double.MaxValue and
      // is never chosen, so the result is null for an empty list or one with no line, circle or
      // arc.
      double minAbstand = Double.MaxValue;
      clsElement klickElement = null;
      foreach (clsElement e in elemente) {
        double abstand = Double.MaxValue;
        if (e.lw == ElementTyp.Linie) {
          // For a line, the far endpoint and a copy of the click point are both rotated around the
          // first endpoint by the line's angle. The distance is the rotated click's y offset from
          // that endpoint.
          DDPoint p = new DDPoint(e.x0, e.y0, e.x1, e.y1);
          double alpha = clsVektor2D.Punkt2Winkel(p);
          clsVektor2D.DrehePunktXY(alpha, p.x0, p.y0, ref p.x1, ref p.y1);
          DPoint klickPunkt = new DPoint(startPoint.x0, startPoint.y0);
          clsVektor2D.DrehePunktXY(alpha, p.x0, p.y0, ref klickPunkt.x0, ref klickPunkt.y0);
          abstand = Math.Abs(klickPunkt.y0 - p.y0);
        } else if (e.lw == ElementTyp.Kreis) {
          // Circles and arcs keep their radius in x1. The distance is the gap between the radius
          // and the click's distance from the centre; for example, centre (0,0), radius 2 and
          // click (3,0) give 1.
          double radius = e.x1;
          DDPoint p = new DDPoint(e.x0, e.y0, startPoint.x0, startPoint.y0);
          double strecke = clsVektor2D.Linie2Laenge(p);
          abstand = Math.Abs(radius - strecke);
        } else if (e.lw == ElementTyp.Bogen) {
          double radius = e.x1;
          DDPoint p = new DDPoint(e.x0, e.y0, startPoint.x0, startPoint.y0);
          double strecke = clsVektor2D.Linie2Laenge(p);
          abstand = Math.Abs(radius - strecke);
        }
        if (abstand < minAbstand) {
          klickElement = e;
          minAbstand = abstand;
        }
      }
      return klickElement;
    }
  }
}
