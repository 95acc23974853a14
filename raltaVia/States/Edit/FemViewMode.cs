/*
 * Viewing mode for FEM results: Init shows the FEM view grid panel with an arrow cursor, and no
 * click handlers are overridden, so clicks only get the base behaviour.
 */
namespace raltaVia.States.Edit
{
    class FemViewMode : ViewEditModus
    {        
        MainFrame mf;      

        public FemViewMode(MainFrame mf) {
            Init(mf);
        }

        public override void Init(MainFrame mf) {
            base.Init(mf);
            this.mf = mf;

            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.FEM_VIEW);

            this.mf.MainView.SetMausCursorKreuz = false;
            this.mf.MainView.SetMausCursorQuadrat = false;
            this.mf.MainView.SetMausCursorPfeil = true;
        }
    }    
}
