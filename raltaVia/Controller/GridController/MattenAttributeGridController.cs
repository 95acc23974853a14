/*
 * Holds the attribute values of a mat (two factors kept as text, an alternative position label, a
 * supplementary text and two flags) and mirrors them into a property-list grid. The constructor
 * sets defaults and builds the grid rows through InitGrid. The property setters only store values,
 * so a caller must call UpdateGrid after changing them to show the new values. The remaining
 * methods switch the placeholder text of the two checkbox rows and show or hide those rows, always
 * addressing a row by its id constant.
 */
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;

namespace raltaVia.Controller.GridController {
  public class MattenAttributeGridController {

    /// <summary>
    /// Category under which all six rows are added in InitGrid.
    /// </summary>
    private const string catAttribute = "Attribute";
    /// <summary>
    /// Each id keys one grid row and is passed to AddProperty, SetValue, SetCheckTexts and
    /// SetVisible, so the six values must stay distinct.
    /// </summary>
    public const int idBauteilfaktor = 1;
    public const int idVerlegefaktor = 2;
    public const int idPositionsBezeichnung = 3;
    public const int idMatteGebogenText = 4;
    public const int idSpezialMatte = 5;
    public const int idErgaenzungstext = 6;

    private AxFLPropList grid;

    private string btFaktor;
    private string vFaktor;
    private string posBez;
    private string ergaenzungsText = string.Empty ;

    private bool showMatteGebogenText;
    private bool isSpezialMatte;

    /// <summary>
    /// Setters here and below store the value only; the grid changes on the next UpdateGrid or
    /// InitGrid call.
    /// </summary>
    public string Bauteilfaktor {
      get { return btFaktor; }
      set { btFaktor = value; }
    }

    public string ErgaenzungsText {
      get { return ergaenzungsText; }
      set { ergaenzungsText = value; }
    }

    public string Verlegefaktor {
      get { return vFaktor; }
      set { vFaktor = value; }
    }

    public string PositionsBezeichnung {
      get { return posBez; }
      set { posBez = value; }
    }

    public bool ShowMatteGebogenText {
      get { return showMatteGebogenText; }
      set { showMatteGebogenText = value; }
    }

    public bool IsSpezialMatte {
      get { return isSpezialMatte; }
      set { isSpezialMatte = value; }
    }

    /// <summary>
    /// Both factors start as "1", the texts empty and both flags false; InitGrid then fills the
    /// grid before the constructor returns.
    /// </summary>
    public MattenAttributeGridController(AxFLPropList grid) {
      this.grid = grid;
      btFaktor = "1";
      vFaktor = "1";
      posBez = "";
      ergaenzungsText = string.Empty;
      showMatteGebogenText = false;
      isSpezialMatte = false;
      InitGrid();
    }

    /// <summary>
    /// Clears the grid and re-adds all six rows from the current field values, so calling it again
    /// rebuilds the grid rather than duplicating rows; rows are added in this order, position label
    /// first and the two checkboxes last.
    /// </summary>
    public void InitGrid() {
      grid.Clear();
      grid.AddProperty(idPositionsBezeichnung, catAttribute,
        "altern. Positionsbezeichnung", posBez, "", 2,
        PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
      grid.AddProperty(idErgaenzungstext, catAttribute,
        "Ergänzungstext", ergaenzungsText, "", 2,
        PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
      grid.AddProperty(idBauteilfaktor, catAttribute,
        "Bauteilfaktor", btFaktor, "", 2,
        PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
      grid.AddProperty(idVerlegefaktor, catAttribute,
        "Verlegefaktor", vFaktor, "", 2,
        PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
      grid.AddPropertyCheckbox(idMatteGebogenText, catAttribute,
        "Matte gebogen", showMatteGebogenText, "", false,
        eButtonType.ButtonElipsis, true);
      grid.AddPropertyCheckbox(idSpezialMatte, catAttribute,
        "Spezialmatte", isSpezialMatte, "", false,
        eButtonType.ButtonElipsis, true);
    }

    /// <summary>
    /// Writes the current fields into rows that already exist under these ids, so InitGrid must
    /// have run first; rows are not recreated.
    /// </summary>
    public void UpdateGrid() {
      grid.SetValue(idPositionsBezeichnung, posBez);
      grid.SetValue(idErgaenzungstext, ergaenzungsText);
      grid.SetValue(idBauteilfaktor, btFaktor);
      grid.SetValue(idVerlegefaktor, vFaktor);
      grid.SetValue(idMatteGebogenText, showMatteGebogenText);
      grid.SetValue(idSpezialMatte, isSpezialMatte);
    }

    public void EnableSpezialMatteVariiertText() {
      // The same text is set for both check states.
      grid.SetCheckTexts(idSpezialMatte, "*variiert*", "*variiert*");
    }

    /// <summary>
    /// Empties both check texts set by EnableSpezialMatteVariiertText.
    /// </summary>
    public void DisableSpezialMatteVariiertText() {
      grid.SetCheckTexts(idSpezialMatte, "", "");
    }

    /// <summary>
    /// Same pairing as the Spezialmatte methods: Enable sets the placeholder for both check states,
    /// Disable empties both.
    /// </summary>
    public void EnableMatteGebogenVariiertText() {
      grid.SetCheckTexts(idMatteGebogenText, "*variiert*", "*variiert*");
    }

    public void DisableMatteGebogenVariiertText() {
      grid.SetCheckTexts(idMatteGebogenText, "", "");
    }

    /// <summary>
    /// SetVisible takes 1 to show and 0 to hide; the row and its value are kept either way.
    /// </summary>
    public void ShowMatteGebogenAttribut() {
      grid.SetVisible(idMatteGebogenText, 1);
    }

    public void HideMatteGebogenAttribut() {
      grid.SetVisible(idMatteGebogenText, 0);
    }

    public void ShowSpezialMatteAttribut() {
      grid.SetVisible(idSpezialMatte, 1);
    }

    public void HideSpezialMatteAttribut() {
      grid.SetVisible(idSpezialMatte, 0);
    }
  }
}
