/*
 * Selection mode for connection distributions. Init makes only the connection-mat layer catchable,
 * so clicks catch only those mats. A single caught element is matched by its tag against the form
 * mat IDs of every distribution, and the owning distribution is marked, made current and added to
 * the frame's selected list. Any other number of caught elements clears the selection through the
 * frame. DeselectAll unmarks every distribution and empties the list.
 */
using norreRio;
using System.Collections;
using System.Drawing;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Selection
{
    public class AnschlussSelectionMode : ViewEditModus
    {
        MainFrame mf;

        public AnschlussSelectionMode(MainFrame mf)
        {
            Init(mf);
        }

        public override void Init(MainFrame mf)
        {
            base.Init(mf);

            this.mf = mf;
            this.mf.MainView.FangModus = 5;
            
            this.mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieAnschlussMatten].NichtFangen = false;
            this.mf.MainViewFolien.Folie[Configuration.FolieUKorb].NichtFangen = true;
            
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.SELECTION);            
        }

        public override void LeftMouseClick(MausEventArgs args) {
            base.LeftMouseClick(args);

            ArrayList elemente = args.Elemente;

            if (elemente.Count == 1) {
                clsElement ele = (clsElement)elemente[0];
                // Stays null until a form mat ID matches the element tag; the outer break then
                // stops the search at the first matching distribution.
                clsAnschlussVerteilung anschluss = null;

                foreach (clsAnschlussVerteilung a in mf.CurrentAnschlussListe)
                {
                    foreach (clsFormMatte matte in a.FormMattenListe)
                    {
                        if (matte.ID.Equals(ele.tag))
                        {
                            mf.StatusLabel.Text = a.Name;
                            anschluss = a;
                            mf.CurrentAnschlussVerteilung = anschluss;
                            break;
                        }
                    }

                    if (anschluss != null)
                    {
                        break;
                    }
                }

                // A caught element that belongs to no distribution returns early and leaves the
                // current selection unchanged.
                if (anschluss == null)
                {
                    return;
                }

                mf.SelectedAnschluesse.Add(anschluss);

                // All form mats' drawing elements and the distribution's text elements are marked,
                // so the whole distribution is highlighted, not just the clicked mat.
                foreach (clsFormMatte matte in anschluss.FormMattenListe)
                {
                    foreach (clsElement e in matte.ZeichnungsElemente.EleModell)
                    {
                        e.Markiert = true;
                    }
                }

                foreach (clsElement e in anschluss.TextZeichnungsElemente.EleModell)
                {
                    e.Markiert = true;
                }

                anschluss.Selected = true;
            }
            else {
                mf.DeselectAll();
            }
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);

            // The context menu appears only while at least one distribution is selected.
            if (mf.SelectedAnschluesse.Count > 0)
            {
                mf.SelectAnschlussModeCM.Show(mf.MainView, new Point(x, y));
            }
        }

        /// <summary>
        /// Unmarks mats and texts of every distribution in the current list, not only the selected
        /// ones, then empties the frame's selected list.
        /// </summary>
        public override void DeselectAll()
        {
            foreach (clsAnschlussVerteilung verteilung in mf.CurrentAnschlussListe)
            {
                foreach (clsFormMatte matte in verteilung.FormMattenListe)
                {
                    foreach (clsElement e in matte.ZeichnungsElemente.EleModell)
                    {
                        e.Markiert = false;
                    }
                }

                foreach (clsElement e in verteilung.TextZeichnungsElemente.EleModell)
                {
                    e.Markiert = false;
                }
            }

            mf.ClearSelectedAnschlussList();
            // Resets the status label that a selection sets to the distribution name.
            mf.StatusLabel.Text = "     ";
        }
    }
}
