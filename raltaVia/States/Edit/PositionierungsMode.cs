/*
 * Positioning mode shown with its own grid panel; a left click returns to mat selection, while a
 * right click only runs the base handler and keeps this mode active.
 */
using System;
using raltaVia.States.Selection;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Edit
{
    public class PositionierungsMode : ViewEditModus
    {
        MainFrame mf;		

        public PositionierungsMode(MainFrame mf)
        {
            Init(mf);
        }

        public override void Init(MainFrame mf)
        {
            // A null frame fails here, before base.Init sees it.
            if (mf == null) {
                throw new ArgumentNullException("mf");
            }

            base.Init(mf);
            this.mf = mf;

            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.POSITIONIERUNG);
        }

        public override void LeftMouseClick(MausEventArgs args)
        {
            base.LeftMouseClick(args);

            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);
        }						
    }
}
