/*
 * Holds a property-list grid control and exposes it read-only through Grid, without adding any
 * rows.
 */
using AxFLPROPLIST_Ellelor;

namespace raltaVia.Controller.GridController {
  class InfoGridController {
    private AxFLPropList grid;

    public InfoGridController(AxFLPropList grid) {
      this.grid = grid;
    }

    public AxFLPropList Grid { get { return grid; } }
  }
}
