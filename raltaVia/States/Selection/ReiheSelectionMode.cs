/*
 * Selection mode for mat rows. A click on a mat element calls MainFrame.SelectRow for that mat and
 * records the clsVerteilung holding it. It then raises ReiheSelected with a clsMattenReihe built
 * from MainFrame.SelectedMatten. Init sets the same catch layers, cursor and panel as the position
 * selection mode and subscribes the grid controller's row handler. The controller's
 * IsReiheSelected flag goes to 1 on a selection and back to 0 in DeselectAll.
 */
using System.Windows.Forms;
using System.Collections;
using zenviTix;
using norreRio;

namespace raltaVia.States.Selection
{
    public class ReiheSelectionMode : ViewEditModus
    {
        private MainFrame mf;
        public event ReiheSelectedEventHandler ReiheSelected;

        public virtual void OnReiheSelected(ReiheSelectedEventArgs e)
        {
            if (ReiheSelected != null)
                ReiheSelected(this, e);
        }


        public ReiheSelectionMode(MainFrame mf)
        {
            Init(mf);
        }

        public override void Init(MainFrame mf)
        {
            base.Init(mf);
            this.mf = mf;
            this.mf.MainView.FangModus = FangModi.Element;
            this.mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            this.mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieAnschlussMatten].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieUKorb].NichtFangen = true;
            this.mf.MainView.SetMausCursorKreuz = true;
            this.mf.MainView.SetMausCursorQuadrat = false;
            this.mf.MainView.SetMausCursorPfeil = false;
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.SELECTION);
            ReiheSelected += mf.SelectionGridController.reiheSelectedEventHandler;
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);
            if (mf.SelectedMatten.Count > 0)
            {
                // The edit menu item is enabled only when ListenMatte is true on the first
                // selected mat; the menu itself appears only while something is selected.
                if (mf.SelectedMatten[0].ListenMatte == false)
                    mf.MattenBearbeitenMenuItem.Enabled = false;
                else
                    mf.MattenBearbeitenMenuItem.Enabled = true;

                mf.SelectMultiMatteModusCM.Show(mf.MainView, new System.Drawing.Point(x, y));
            }
        }

        public override void LeftMouseClick(uscEleView.MausEventArgs args)
        {
            base.LeftMouseClick(args);
            // Any exception thrown while matching or selecting is caught and discarded, leaving
            // whatever selection state was set before it occurred.
            try
            {
                ArrayList elements = args.Elemente;
                // Exactly one caught element is needed; any other count clears the selection.
                if (elements.Count == 1)
                {
                    clsElement lineElement = (clsElement)elements[0];
                    foreach (clsVerteilung verteilung in mf.CurrentVerteilungsListe)
                    {
                        foreach (clsMatte matte in verteilung.MattenListe)
                        {
                            if (matte.ID.Equals(lineElement.tag))
                            {
                                // Only Control alone keeps the previous selection; with any other
                                // modifier state it is cleared first.
                                if (Control.ModifierKeys != Keys.Control)
                                    DeselectAll();

                                mf.SelectRow(matte);
                                mf.CurrentVerteilung = verteilung;
                                mf.SelectionGridController.IsReiheSelected = 1;
                                // The row object is built from SelectedMatten as it stands after
                                // SelectRow.
                                ReiheSelectedEventArgs e = new ReiheSelectedEventArgs(new clsMattenReihe(mf.SelectedMatten));
                                OnReiheSelected(e);
                                // Ends the search in this distribution's mat list only; the outer
                                // loop still goes on through the remaining distributions.
                                break;
                            }
                        }
                    }
                }
                else
                    DeselectAll();
            }
            catch
            {
            }
        }


        public override void DeselectAll()
        {
            foreach (clsVerteilung verteilung in mf.CurrentVerteilungsListe)
            {
                foreach (clsMatte matte in verteilung.MattenListe)
                {
                    foreach (clsElement ele in matte.ZeichnungsElemente.EleModell)
                        ele.Markiert = false;

                    matte.Selected = false;
                }
            }

            // Clears the row flag that the click handler sets to 1.
            mf.SelectionGridController.IsReiheSelected = 0;
            mf.ClearSelectedMattenList();
            mf.StatusLabel.Text = "     ";
        }
    }
}
