using System;
using System.Collections;

using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using clsAcColor;

namespace raltaVia.Controller.GridController {
  /// <summary>
  /// Grid panel for FEM contour lines; the rows from id 6 onward are built again on every update,
  /// two per line.
  /// </summary>
  public class FemViewGridController {
    private const string catAns = "Ansicht";
    private const string catDar = "Darstellung";

    public const int idMaxAs = 1;
    public const int idRaster = 2;
    public const int idAnzLines = 3;
    public const int idShowWerte = 4;
    public const int idCalcBtn = 5;
    // ab idHL = 6 sind die dynamisch generierten eingaben für Höenlinien.

    private AxFLPropList grid;

    private double maxAs;
    private double raster;

    public int AnzahlHoehenlinien { get { return anzHL; } set { anzHL = value; } }
    public double MaxAs { get { return maxAs; } set { maxAs = value; } }
    public double Raster { get { return raster; } set { raster = value; } }

    /// <summary>
    /// This starts as the same array object as Configuration.StifteFemIsoLinien, so writes through
    /// the indexer change the shared configuration.
    /// </summary>
    public int[] stifte;

    private int idHL = 6;
    public ArrayList idHLs = new ArrayList();
    private int anzHL;
    private int maxAnzHL = 10;

    public int this[int i] {
      get { return stifte[i]; }
      set { stifte[i] = value; }
    }

    private ArrayList hlWerte = new ArrayList();
    public ArrayList IDHLs { get { return idHLs; } }
    public ArrayList HlWerte { get { return hlWerte; } set { hlWerte = value; } }

    private bool showWerte;

    public bool ShowWerte { get { return showWerte; } set { showWerte = value; } }

    public FemViewGridController(AxFLPropList grid) {
      this.grid = grid;

      maxAs = 0.0;
      raster = 0.1;
      anzHL = 10;
      stifte = Configuration.StifteFemIsoLinien;
      showWerte = false;
      // One zero value for each of the ten default contour lines.
      for (int i = 0; i < anzHL; i++) {
        hlWerte.Add(0.0);
      }

      // Ansichts Block
      this.grid.AddProperty(idMaxAs, catAns, "max. as", maxAs,
          "Beschreibung", (Int16)3, PropAlignment.Right, eButtonType.OneLineEdit, false);
      this.grid.SetUnit(idMaxAs, "cm²/m");

      this.grid.AddProperty(idRaster, catAns, "Rasterweite", raster,
        "Beschreibung", (Int16)2, PropAlignment.Right, eButtonType.OneLineEdit, true);

      this.grid.AddProperty(idAnzLines, catAns, "Anzahl Höhenlinien", anzHL,
        "Beschreibung", (Int16)2, PropAlignment.Right, eButtonType.OneLineEdit, true);

      this.grid.AddPropertyCheckbox(idShowWerte, catAns, "Werte einblenden",
        showWerte, "", false, eButtonType.OneLineEdit, true);

      this.grid.AddProperty(idCalcBtn, catAns, "neu berechnen", 0,
      "", (Int16)0, PropAlignment.Left, eButtonType.PickButton, true);
    }

    /// <summary>
    /// aktualisiert den Grid
    /// </summary>
    public void UpdateGrid() {
      // The whole grid is rebuilt, because the number of contour rows may have changed.
      grid.Clear();

      // The count is capped at 10 because that is how many pen entries exist in
      // StifteFemIsoLinien, which is indexed by i below.
      if (anzHL > maxAnzHL) {
        anzHL = maxAnzHL;
      }

      // Ansichts Block
      grid.AddProperty(idMaxAs, catAns, "max. as", maxAs,
          "Beschreibung", (Int16)3, PropAlignment.Right, eButtonType.OneLineEdit, false);
      grid.SetUnit(idMaxAs, "cm²/m");

      grid.AddProperty(idRaster, catAns, "Rasterweite", raster,
        "Beschreibung", (Int16)2, PropAlignment.Right, eButtonType.OneLineEdit, true);

      grid.AddProperty(idAnzLines, catAns, "Anzahl Höhenlinien", anzHL,
        "Beschreibung", (Int16)2, PropAlignment.Right, eButtonType.OneLineEdit, true);

      grid.AddPropertyCheckbox(idShowWerte, catAns, "Werte einblenden",
        showWerte, "", false, eButtonType.OneLineEdit, true);

      grid.AddProperty(idCalcBtn, catAns, "neu berechnen", 0,
      "", (Int16)0, PropAlignment.Left, eButtonType.PickButton, true);

      // Darstellungs Block
      idHLs.Clear();
      idHL = 6;

      int i;

      ClassAcColor cc;

      bool isEmpty = hlWerte.Count==0;
      // Values the user typed are kept only while the count stays the same; otherwise they are
      // spread evenly again.
      bool isOtherAnz = !hlWerte.Count.Equals(anzHL);

      if (isEmpty || isOtherAnz) {
        hlWerte.Clear();
        for (i = 0; i < anzHL; i++) {
          // Levels are evenly spaced up to maxAs. Example: maxAs 10 with 4 lines gives 2.5, 5,
          // 7.5, 10.
          hlWerte.Add(maxAs / anzHL * (i + 1));
        }
      }

      for (i = 0; i < anzHL; i++) {
        grid.AddProperty(idHL, catDar, "as", hlWerte[i],
        "Beschreibung", (Int16)2, PropAlignment.Right, eButtonType.OneLineEdit, true);
        grid.SetUnit(idHL, "cm²/m");
        // idHLs lists value and colour ids in turn, so even positions are values and odd positions
        // are colours.
        idHLs.Add(idHL);
        idHL++;

        cc = new ClassAcColor();
        grid.AddProperty(idHL, catDar, "Farbe", cc.sColor,
          "", (short)0, PropAlignment.Right, eButtonType.ComboBox, true);
        // The colour is always taken from the configuration, not from stifte, so a change made
        // through the indexer does not appear here.
        grid.SetSelectedIndex(idHL, (short)Configuration.StifteFemIsoLinien[i]);
        idHLs.Add(idHL);
        idHL++;
      }
    }
  }
}
