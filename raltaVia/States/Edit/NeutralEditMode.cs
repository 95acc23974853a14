/*
 * Idle mode that only stores the frame; Init is not called, so cursor, panels and layers stay as
 * they were.
 */
namespace raltaVia.States.Edit
{
    public class NeutralEditMode : ViewEditModus
    {
        MainFrame mf;

        public NeutralEditMode(MainFrame mainFrame)
        {
            this.mf = mainFrame;
        }		
    }
}
