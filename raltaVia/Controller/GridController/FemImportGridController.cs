/*
 * Adds a scale-factor row and an angle row for FEM import to a property-list grid and keeps their
 * values in fields. The properties change only the fields, so UpdateGrid must be called to show
 * new values.
 */
using System;

using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;

namespace raltaVia.Controller.GridController {
  class FemImportGridController {
    private const string catImp = "FEM Import";

    public const int idMass = 1;
    public const int idWinkel = 2;

    private AxFLPropList grid;
    private double mFaktor;
    private double winkel;

    private System.Drawing.Point p = new System.Drawing.Point(100, 100);

    public FemImportGridController(AxFLPropList grid) {
      this.grid = grid;
      // Factor 1 and angle 0 are set before the rows are added, because those rows show these
      // values.
      mFaktor = 1.0;
      winkel = 0.0;

      this.grid.AddProperty(idMass, catImp, "Maßstabsfaktor", mFaktor,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
      this.grid.SetUnit(idMass, "m");

      this.grid.AddProperty(idWinkel, catImp, "Winkel", winkel,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
      this.grid.SetUnit(idWinkel, "°");
    }

    public void UpdateGrid() {
      grid.SetValue(idMass, mFaktor);
      grid.SetValue(idWinkel, winkel);
    }

    public double Faktor {
      get { return mFaktor; }
      set { mFaktor = value; }
    }

    public double Winkel {
      get { return winkel; }
      set { winkel = value; }
    }
  }
}
