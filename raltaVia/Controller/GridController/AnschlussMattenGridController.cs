/*
 * Holds the inputs and computed values for laying connection mats along a picked edge, and mirrors
 * them into a property-list grid with one row per numbered id. The constructor seeds the fields
 * from a mat element and builds the rows through InitGrid. Callers such as the edge-pick command
 * set the properties and then call UpdateGrid to push them to the grid. ResetGrid first reads the
 * mat choice, mat length and start length back from the grid, then clears the rest. Clone makes a
 * shallow copy, so copies share the same grid control.
 */
using System;

using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using norviTec;

namespace raltaVia.Controller.GridController {
  public class AnschlussMattenGridController : ICloneable {

    /// <summary>
    /// Category captions under which InitGrid groups the rows.
    /// </summary>
    private const string catRand = "Rand";
    private const string catEck1 = "Anfang";
    private const string catEck2 = "Ende";
    private const string catMatte = "Matte";

    /// <summary>
    /// The ids are the row keys for AddProperty, SetValue, GetValue and SetEnabled, so each must
    /// stay unique. idPosBez sits outside the running sequence.
    /// </summary>
    public const int idAbstand = 1; // RandAbstand
    public const int idElemInfo = 2; // RandElement
    public const int idGesamtLaenge = 3; // GesamtLaenge
    public const int idEck1 = 4; // Eckabstand zu Anfang
    public const int idEck1PickBtn = 5; // Button ausrichten an Anfang
    public const int idEck2 = 6; // Eckabstand zu Ende
    public const int idEck2PickBtn = 7; // Button ausrichten an Ende
    public const int idMattenAuswahl = 8; // MattenAuswahl
    public const int idPosBez = 20;
    public const int idMattenLaenge = 9; // MattenLänge
    public const int idMattenAbstand = 10; // MattenAbstand/Stoss
    public const int idMattenAnfang = 11; // Mattenlänge am Anfang
    public const int idMattenEnde = 12; // Mattenlänge am Ende
    public const int idMattenAnzahl = 13; // MattenAnzahl

    public const int idBauteilFaktor = 14;
    public const int idVerlegeFaktor = 15;

    public const int idVerlegeBtn = 16; // neu Matten verlegen
    public const int idDarstellungCB = 17; // Darstellung Rechteck oder Linie
    public const int idDiagonaleCB = 18; // Diagonale Typ 1 oder Typ 2
    public const int idUebernehmenBtn = 19; // verlegte Matten übernehmen.

    private AxFLPropList grid;

    //Eingabewerte
    private double randAbstand;
    private double eckAbstandStart, eckAbstandEnde;
    private string mattenAuswahl;
    private string posBez;

    // berechnete Werte
    private double gesamtLaenge;
    /// <summary>
    /// These values are filled in by the edge-pick command from the total length, using its layout
    /// loop.
    /// </summary>
    private double mattenLaenge;
    private double mattenAbstand;
    private double mattenAnfang;
    private double mattenEnde;
    private int mattenAnzahl;
    private int btFaktor;
    private int vFaktor;

    private int diagonalLage;

    public double Abstand { get { return randAbstand; } set { randAbstand = value; } }
    public double AbstandAnfang { get { return eckAbstandStart; } set { eckAbstandStart = value; } }
    public double AbstandEnde { get { return eckAbstandEnde; } set { eckAbstandEnde = value; } }
    public double GesamtLaenge { get { return gesamtLaenge; } set { gesamtLaenge = value; } }
    public double MattenLaenge { get { return mattenLaenge; } set { mattenLaenge = value; } }
    public double MattenAbstand { get { return mattenAbstand; } set { mattenAbstand = value; } }
    public double MattenAnfang { get { return mattenAnfang; } set { mattenAnfang = value; } }
    public double MattenEnde { get { return mattenEnde; } set { mattenEnde = value; } }
    public int MattenAnzahl { get { return mattenAnzahl; } set { mattenAnzahl = value; } }
    public string MattenAuswahl { get { return mattenAuswahl; } set { mattenAuswahl = value; } }

    public string PositionsBezeichnung { get { return posBez; } set { posBez = value; } }

    public AxFLPropList Grid { get { return grid; } }
    public int DiagonalLage { get { return diagonalLage; } set { diagonalLage = value; } }
    public int Bauteilfaktor { get { return btFaktor; } set { btFaktor = value; } }
    public int Verlegefaktor { get { return vFaktor; } set { vFaktor = value; } }

    private String[] darstellung = new string[] { "Rechteck", "Linie" };

    private String[] diagonale = new string[] { "Typ 1", "Typ 2" };


    /// <summary>
    /// The fields get their starting values before InitGrid runs, because InitGrid uses them as the
    /// initial row values. mattenElement supplies the mat name and its length, and that length also
    /// serves as the start length.
    /// </summary>
    public AnschlussMattenGridController(AxFLPropList grid, clsMattenElement mattenElement) {
      this.grid = grid;

      // Anfangswerte
      randAbstand = 0;
      eckAbstandStart = 0.0;
      eckAbstandEnde = 0.0;
      gesamtLaenge = 0.0;
      mattenAuswahl = mattenElement.MattenName;
      posBez = String.Empty;
      mattenLaenge = mattenElement.Laenge;
      // The gap starts negative, so each step of the layout loop is shorter than one mat length.
      mattenAbstand = -0.25;
      mattenAnfang = mattenElement.Laenge;
      mattenEnde = 0.0;
      mattenAnzahl = 0;
      diagonalLage = 0;
      btFaktor = 1;
      vFaktor = 1;

      InitGrid();
    }

    /// <summary>
    /// löscht alle bisherigen Eingaben
    /// </summary>
    public void ResetGrid() {
      //Eingabewerte
      randAbstand = 0.0;
      eckAbstandStart = 0.0;
      eckAbstandEnde = 0.0;

      // berechnete Werte
      gesamtLaenge = 0.0;
      // Values the user may have edited are read back from the grid first. UpdateGrid at the end
      // then rewrites every row from the fields.
      mattenAuswahl = grid.GetValue(idMattenAuswahl).ToString();
      mattenLaenge = Convert.ToDouble(grid.GetValue(idMattenLaenge));
      // A mat name starting with "AU" gets a zero gap and any other name gets -0.35, which differs
      // from the -0.25 set in the constructor.
      if (mattenAuswahl.StartsWith("AU")) {
        mattenAbstand = 0.0;
      } else {
        mattenAbstand = -0.35;
      }
      posBez = String.Empty;
      mattenAnfang = Convert.ToDouble(grid.GetValue(idMattenAnfang));
      mattenEnde = 0.0;
      mattenAnzahl = 0;
      diagonalLage = 0;

      UpdateGrid();
    }

    public void InitGrid() {
      // The rows are rebuilt after Clear in the order listed here, each taking its current field
      // value.
      grid.Clear();

      grid.AddProperty(idAbstand, catRand, "Randabstand", randAbstand,
       "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
      grid.SetUnit(idAbstand, "m");

      grid.AddProperty(idElemInfo, catRand, "Element wählen", "",
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, false);

      grid.AddProperty(idGesamtLaenge, catRand, "Gesamtlänge", gesamtLaenge,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, false);
      grid.SetUnit(idGesamtLaenge, "m");

      grid.AddProperty(idEck1PickBtn, catEck1, "ausrichten an ->", 0,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonPick, true);

      grid.AddProperty(idEck1, catEck1, "Eckabstand Anfang", eckAbstandStart,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
      grid.SetUnit(idEck1, "m");

      grid.AddProperty(idEck2PickBtn, catEck2, "ausrichten an ->", 0,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonPick, true);

      grid.AddProperty(idEck2, catEck2, "Eckabstand Ende", eckAbstandEnde,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
      grid.SetUnit(idEck2, "m");

      grid.AddProperty(idMattenAuswahl, catMatte, "Mattenauswahl", mattenAuswahl,
         "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonElipsis, true);

      grid.AddProperty(idPosBez, catMatte, "altern. Positionsbezeichnung", posBez,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true); // 20 positionsbezeichnung

      grid.AddProperty(idMattenLaenge, catMatte, "Mattenlänge", mattenLaenge,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, false);
      grid.SetUnit(idMattenLaenge, "m");

      grid.AddProperty(idMattenAbstand, catMatte, "Mattenabstand / -stoss", mattenAbstand,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
      grid.SetUnit(idMattenAbstand, "m");

      grid.AddProperty(idMattenAnfang, catMatte, "Mattenlänge (Anfang)", mattenAnfang,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
      grid.SetUnit(idMattenAnfang, "m");

      grid.AddProperty(idMattenEnde, catMatte, "Mattenlänge (Ende)", mattenEnde,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
      grid.SetUnit(idMattenEnde, "m");

      grid.AddProperty(idMattenAnzahl, catMatte, "Mattenanzahl", mattenAnzahl,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, false);

      grid.AddProperty(idBauteilFaktor, catMatte, "Bauteilfaktor", btFaktor,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);

      grid.AddProperty(idVerlegeFaktor, catMatte, "Verlegefaktor", vFaktor,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);

      // Both buttons are added with false as the last argument. The edge-pick command later turns
      // them on through Grid.SetEnabled once mats have been laid.
      grid.AddProperty(idVerlegeBtn, catMatte, "Verteilung bearbeiten", 0,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonElipsis, false);

      grid.AddProperty(idUebernehmenBtn, catMatte, "Übernehmen", 0,
        "", (Int16)2, PropAlignment.AlignRight, eButtonType.ButtonPick, false);
    }
    public void UpdateGrid() {
      // Writes every field to its row but leaves the pick-button rows untouched. The element-info
      // row is always blanked.
      grid.SetValue(idAbstand, randAbstand);
      grid.SetValue(idElemInfo, "");

      grid.SetValue(idGesamtLaenge, gesamtLaenge);
      grid.SetValue(idEck1, eckAbstandStart);
      grid.SetValue(idEck2, eckAbstandEnde);
      grid.SetValue(idMattenAuswahl, mattenAuswahl);
      grid.SetValue(idPosBez, posBez);
      grid.SetValue(idMattenLaenge, mattenLaenge);
      grid.SetValue(idMattenAbstand, mattenAbstand);
      grid.SetValue(idMattenAnfang, mattenAnfang);
      grid.SetValue(idMattenEnde, mattenEnde);
      grid.SetValue(idMattenAnzahl, mattenAnzahl);

      grid.SetValue(idBauteilFaktor, btFaktor);
      grid.SetValue(idVerlegeFaktor, vFaktor);
    }
    public object Clone()
      {
 	    // MemberwiseClone copies the fields one by one, so the grid control and the string arrays
 	    // are shared with the original.
 	    return this.MemberwiseClone();
      }
  }
}
