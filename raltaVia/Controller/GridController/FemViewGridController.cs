/*
 * Builds a property-list grid for the FEM view. It has a fixed block (maximum as, raster width,
 * number of contour lines, a show-values checkbox and a recalculate button), followed by a value
 * row and a colour row for each contour level. The constructor adds only the fixed block.
 * UpdateGrid clears and rebuilds everything and records the ids of the level rows in idHLs, so
 * callers can map rows back to levels.
 */
using System;
using System.Collections;

using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using clsAcColor;

namespace raltaVia.Controller.GridController {
  public class FemViewGridController {
    private const string catAns = "Ansicht";
    private const string catDar = "Darstellung";

    public const int idMaxAs = 1;
    public const int idRaster = 2;
    public const int idAnzLines = 3;
    public const int idShowWerte = 4;
    public const int idCalcBtn = 5;
    // ab idHL = 6 sind die dynamisch generierten eingaben für Höenlinien.
    // Höhenlinie n hat die Zeilen 4 + 2n (Wert) und 5 + 2n (Farbe).
    public const int idHL1 = 6;
    public const int idHL1Stift = 7;
    public const int idHL2 = 8;
    public const int idHL2Stift = 9;
    public const int idHL3 = 10;
    public const int idHL3Stift = 11;
    public const int idHL4 = 12;
    public const int idHL4Stift = 13;
    public const int idHL5 = 14;
    public const int idHL5Stift = 15;
    public const int idHL6 = 16;
    public const int idHL6Stift = 17;
    public const int idHL7 = 18;
    public const int idHL7Stift = 19;
    public const int idHL8 = 20;
    public const int idHL8Stift = 21;
    public const int idHL9 = 22;
    public const int idHL9Stift = 23;
    public const int idHL10 = 24;
    public const int idHL10Stift = 25;
    public const int idHL11 = 26;

    private AxFLPropList grid;

    private double maxAs;
    private double raster;

    public int AnzahlHoehenlinien { get { return anzHL; } set { anzHL = value; } }
    public double MaxAs { get { return maxAs; } set { maxAs = value; } }
    public double Raster { get { return raster; } set { raster = value; } }

    public int[] stifte;

    /// <summary>
    /// Next free id for the level rows; UpdateGrid resets it to 6 before each rebuild.
    /// </summary>
    private int idHL = 6;
    public ArrayList idHLs = new ArrayList();
    private int anzHL;
    /// <summary>
    /// Upper limit that UpdateGrid applies to anzHL.
    /// </summary>
    private int maxAnzHL = 10;

    /// <summary>
    /// Reads and writes stifte, which is the same array object as Configuration.StifteFemIsoLinien,
    /// so writing here changes that static array too.
    /// </summary>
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
      // Ten zero levels are stored here. The first UpdateGrid keeps them, because their count
      // already matches anzHL.
      for (int i = 0; i < anzHL; i++) {
        hlWerte.Add(0.0);
      }

      // Ansichts Block
      this.grid.AddProperty(idMaxAs, catAns, "max. as", maxAs,
          "Beschreibung", (Int16)3, PropAlignment.AlignRight, eButtonType.ButtonNone, false);
      this.grid.SetUnit(idMaxAs, "cm²/m");

      this.grid.AddProperty(idRaster, catAns, "Rasterweite", raster,
        "Beschreibung", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);

      this.grid.AddProperty(idAnzLines, catAns, "Anzahl Höhenlinien", anzHL,
        "Beschreibung", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);

      this.grid.AddPropertyCheckbox(idShowWerte, catAns, "Werte einblenden",
        showWerte, "", false, eButtonType.ButtonNone, true);

      this.grid.AddProperty(idCalcBtn, catAns, "neu berechnen", 0,
      "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonPick, true);
    }

    /// <summary>
    /// aktualisiert den Grid
    /// </summary>
    public void UpdateGrid() {
      grid.Clear();

      // Clamping to maxAnzHL keeps the index i below the length of StifteFemIsoLinien in the loop
      // further down.
      if (anzHL > maxAnzHL) {
        anzHL = maxAnzHL;
      }

      // Ansichts Block
      grid.AddProperty(idMaxAs, catAns, "max. as", maxAs,
          "Beschreibung", (Int16)3, PropAlignment.AlignRight, eButtonType.ButtonNone, false);
      grid.SetUnit(idMaxAs, "cm²/m");

      grid.AddProperty(idRaster, catAns, "Rasterweite", raster,
        "Beschreibung", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);

      grid.AddProperty(idAnzLines, catAns, "Anzahl Höhenlinien", anzHL,
        "Beschreibung", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);

      grid.AddPropertyCheckbox(idShowWerte, catAns, "Werte einblenden",
        showWerte, "", false, eButtonType.ButtonNone, true);

      grid.AddProperty(idCalcBtn, catAns, "neu berechnen", 0,
      "", (Int16)0, PropAlignment.AlignLeft, eButtonType.ButtonPick, true);

      // Darstellungs Block
      idHLs.Clear();
      idHL = 6;

      int i;

      ClassAcColor cc;

      bool isEmpty = hlWerte.Count==0;
      bool isOtherAnz = !hlWerte.Count.Equals(anzHL);

      // The levels are regenerated evenly only when the list is empty or its count no longer
      // matches anzHL. For example, maxAs 5 and anzHL 4 give 1.25, 2.5, 3.75 and 5. When anzHL is
      // 0 the list stays empty and no division runs.
      if (isEmpty || isOtherAnz) {
        hlWerte.Clear();
        for (i = 0; i < anzHL; i++) {
          hlWerte.Add(maxAs / anzHL * (i + 1));
        }
      }

      // Each level takes two consecutive ids, value first and colour second, so level i (counting
      // from 0) uses ids 6 + 2i and 7 + 2i. idHLs holds them in the same order.
      for (i = 0; i < anzHL; i++) {
        grid.AddProperty(idHL, catDar, "as", hlWerte[i],
        "Beschreibung", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
        grid.SetUnit(idHL, "cm²/m");
        idHLs.Add(idHL);
        idHL++;

        cc = new ClassAcColor();
        grid.AddProperty(idHL, catDar, "Farbe", cc.sColor,
          "", (short)0, PropAlignment.AlignRight, eButtonType.ButtonColorCombo, true);
        // The colour index comes from Configuration.StifteFemIsoLinien, not from the stifte field.
        // Both refer to the same array unless stifte is replaced.
        grid.SetSelectedIndex(idHL, (short)Configuration.StifteFemIsoLinien[i]);
        idHLs.Add(idHL);
        idHL++;
      }
    }
  }
}
