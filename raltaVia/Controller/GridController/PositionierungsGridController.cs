/*
 * Holds a start position and a gap-closing flag and shows them in a property-list grid together
 * with a button row. Unlike the mat attribute controller, both property setters push the change to
 * the grid at once through UpdateGrid.
 */
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;

namespace raltaVia.Controller.GridController {
  public class PositionierungsGridController {

    private const string catPositionierung = "Positionierung";
    public const int idStartPos = 1;
    public const int idClose = 2;
    public const int idNewBtn = 3;

    private AxFLPropList grid;

    private int startPosition;
    private bool close;

    /// <summary>
    /// Setting it writes both stored values into the grid immediately.
    /// </summary>
    public int StartPosition {
      get { return startPosition; }
      set { 
        startPosition = value; 
        UpdateGrid();
      }
    }

    /// <summary>
    /// Backed by the close field and shown as the "Lücken schließen" checkbox row.
    /// </summary>
    public bool LueckenFuellen {
      get { return close; }
      set { 
        close = value; 
        UpdateGrid();
      }
    }

    public PositionierungsGridController(AxFLPropList grid) {
      this.grid = grid;
      startPosition = 1;
      close = false;
      InitGrid();
    }

    public void InitGrid() {
      grid.Clear();
      grid.AddProperty(idStartPos, catPositionierung,
        "Startposition", startPosition, "", 1,
        PropAlignment.AlignLeft, eButtonType.ButtonNone, true);
      grid.AddPropertyCheckbox(idClose, catPositionierung,
        "Lücken schließen", close, "", true,
        eButtonType.ButtonNone, true);
      // Button row with no backing field; UpdateGrid never writes to it.
      grid.AddProperty(idNewBtn, catPositionierung,
        "neu positionieren", 0, "", 0, 
        PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
    }

    /// <summary>
    /// Refreshes only the start position and checkbox rows, which InitGrid must already have
    /// created.
    /// </summary>
    public void UpdateGrid() {
      grid.SetValue(idStartPos, startPosition);
      grid.SetValue(idClose, close);
    }
  }

}
