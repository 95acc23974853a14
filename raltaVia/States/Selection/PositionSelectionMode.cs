/*
 * Selection mode in which a click on a mat selects it and raises PositionSelected; Init subscribes
 * the selection grid controller to that event. Of the layers Init sets, only the mat layer stays
 * catchable. Caught elements are matched to mats by comparing each mat's ID with the element's
 * tag. Selection state lives both on the mats (Selected, element Markiert) and in
 * MainFrame.SelectedMatten, and DeselectAll clears them together.
 */
using System.Collections;
using System.Windows.Forms;
using zenviTix;
using norreRio;

namespace raltaVia.States.Selection
{
    public class PositionSelectionMode : ViewEditModus
    {
        private MainFrame mf;
        public event PositionSelectedEventHandler PositionSelected;

        public virtual void OnPositionSelected(PositionSelectedEventArgs e)
        {
            // The null check skips raising the event when nothing is subscribed.
            if (PositionSelected != null)
                PositionSelected(this, e);
        }


        public PositionSelectionMode(MainFrame mf)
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
            // Connects the selection grid controller so it receives the selected mat list on each
            // selection.
            PositionSelected += mf.SelectionGridController.positionSelectedEventHandler;
        }

        public override void LeftMouseClick(uscEleView.MausEventArgs args)
        {
            base.LeftMouseClick(args);

            ArrayList elements = args.Elemente;
            // Only a click that catches exactly one element selects; zero or several caught
            // elements clear the selection instead.
            if (elements.Count == 1)
            {
                clsElement lineElement = (clsElement)elements[0];
                foreach (clsVerteilung verteilung in mf.CurrentVerteilungsListe)
                {
                    foreach (clsMatte matte in verteilung.MattenListe)
                    {
                        if (matte.ID.Equals(lineElement.tag))
                        {
                            // The test is for Control alone: with Ctrl held the mat is added to
                            // the existing selection, but Ctrl+Shift or no modifier clears the
                            // selection first.
                            if (Control.ModifierKeys != Keys.Control)
                                DeselectAll();
                            
                            matte.Selected = true;
                            mf.SelectedMatten.Add(matte);
                            mf.SelectPosition();
                            // The event carries MainFrame's SelectedMatten list, not a single mat.
                            PositionSelectedEventArgs e = new PositionSelectedEventArgs(mf.SelectedMatten);
                            OnPositionSelected(e);
                        }
                    }
                }
            }
            else
                DeselectAll();
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);
            // The context menu appears only while at least one mat is selected.
            if (mf.SelectedMatten.Count > 0)
            {
                mf.SelectPositionModeCM.Show(mf.MainView, new System.Drawing.Point(x, y));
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

            mf.ClearSelectedMattenList();
            mf.StatusLabel.Text = "     ";
        }
    }
}
