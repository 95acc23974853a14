/*
 * Handles the single click that places an imported FEM result. The click raises the grid's raster
 * to a minimum derived from the element count and positions the four FEM elements at the click
 * point. It also draws the current element there, builds the labels and swaps the side panels.
 * Init only sets a cross cursor and the import grid panel. LeftMouseClick ends by replacing this
 * mode with mat selection.
 */
using raltaVia.States.Selection;
using norreRio;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Edit
{
    class FemImportMode : ViewEditModus
    {
        MainFrame mf;

        public FemImportMode(MainFrame mf) {
            Init(mf);
        }

        public override void Init(MainFrame mf) {
            base.Init(mf);
            this.mf = mf;

            this.mf.MainView.SetMausCursorQuadrat = false;
            this.mf.MainView.SetMausCursorKreuz = true;
            this.mf.MainView.SetMausCursorPfeil = false;

            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.FEM_IMPORT);
        }

        public override void LeftMouseClick(MausEventArgs args) {
            base.LeftMouseClick(args);

            // The grid is refreshed once with the new maximum and again after any raster change
            // below.
            mf.FemViewGridController.MaxAs = mf.CurrentFemElement.asMax;
            mf.FemViewGridController.UpdateGrid();

            // The minimum raster is one per 3600 elements. For example, 7200 elements give 2.0, so
            // a raster of 1.5 is raised to 2.0 while 2.5 stays.
            double minRaster = mf.CurrentFemElement.GetAnzahlElemente() / 3600.0;
            double rasterWert = mf.FemViewGridController.Raster;

            if (rasterWert < minRaster) {
                rasterWert = minRaster;
                mf.FemViewGridController.Raster = rasterWert;
            }

            mf.FemViewGridController.UpdateGrid();

            // Indexes 0 to 3 are read directly, so FemElemente must hold at least four entries, in
            // the same order as the ObenX, ObenY, UntenX and UntenY labels built below.
            mf.TransformFemElement(mf.FemElemente[0], args.xKlick, args.yKlick);
            mf.TransformFemElement(mf.FemElemente[1], args.xKlick, args.yKlick);
            mf.TransformFemElement(mf.FemElemente[2], args.xKlick, args.yKlick);
            mf.TransformFemElement(mf.FemElemente[3], args.xKlick, args.yKlick);

            clsElemente drawFemElemente = mf.ErstelleFemElement(mf.CurrentFemElement, args.xKlick, args.yKlick);

            foreach (clsElement ele in drawFemElemente.EleModell)
            {
                mf.FemDrawingElements.AddElement(ele);
            }

            mf.ErstelleFemText(mf.FemTextObenX, mf.FemElemente[0], mf.HoehenLinienWerteObenX);
            mf.ErstelleFemText(mf.FemTextObenY, mf.FemElemente[1], mf.HoehenLinienWerteObenY);
            mf.ErstelleFemText(mf.FemTextUntenX, mf.FemElemente[2], mf.HoehenLinienWerteUntenX);
            mf.ErstelleFemText(mf.FemTextUntenY, mf.FemElemente[3], mf.HoehenLinienWerteUntenY);

            mf.FemViewPanel.Visible = true;
            mf.FemImportPanel.Visible = false;
            mf.EinzelMattenPanel.Visible = false;
            mf.PolyMattenPanel.Visible = false;

            // Switching mode ends this import mode, and the FEM tool button is enabled again once
            // the import is placed.
            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
            mf.FemToolBtn.Enabled = true;
            mf.MainView.SetMausElemente();
        }
    }
}
