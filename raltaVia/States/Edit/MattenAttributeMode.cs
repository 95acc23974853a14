/*
 * Mode for editing mat attributes in their grid panel; any left or right click in the view runs
 * the base handler and then returns to mat selection.
 */
using System;
using raltaVia.States.Selection;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Edit
{
    public class MattenAttributeMode : ViewEditModus
    {
        MainFrame mf;

        public MattenAttributeMode(MainFrame mf)
        {
            Init(mf);
        }

        public override void Init(MainFrame mf)
        {
            // A null frame is rejected with ArgumentNullException before base.Init or any frame
            // member is touched.
            if (mf == null) {
                throw new ArgumentNullException("mf");
            }

            base.Init(mf);

            this.mf = mf;

            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.MATTENATTRIBUTE);

            this.mf.SetMattenAttributeGridStatus();
        }

        public override void LeftMouseClick(MausEventArgs args)
        {
            base.LeftMouseClick(args);

            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);

            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
        }
    }
}
