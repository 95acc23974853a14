/*
 * Selection mode for distance-basket distributions, in which only the basket layer is catchable.
 * On a left click, the first caught element's tag is compared with each basket distribution's ID.
 * A match becomes current, is added to the selected list and has its text elements marked. With
 * nothing caught, the frame clears the selection. A right click shows the basket menu only while
 * something is selected.
 */
using norreRio;
using System.Collections;
using System.Drawing;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Selection
{
    public class DKorbSelectionMode : ViewEditModus
    {
        MainFrame mf;

        public DKorbSelectionMode(MainFrame mf)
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
            this.mf.MainViewFolien.Folie[Configuration.FolieAnschlussMatten].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieUKorb].NichtFangen = false;
            
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.SELECTION);            
        }

        public override void LeftMouseClick(MausEventArgs args)
        {
            base.LeftMouseClick(args);

            ArrayList elemente = args.Elemente;
            clsUKorbVerteilung distanzKorbVerteilung = null;

            // Unlike the connection and mat selection modes, any non-zero count is accepted here
            // and only the first element is used.
            if (elemente.Count > 0)
            {
                clsElement ele = (clsElement)elemente[0];
                foreach (clsUKorbVerteilung v in mf.CurrentUKorbListe)
                {
                    if (v.ID.Equals(ele.tag))
                    {
                        distanzKorbVerteilung = v;
                        mf.CurrentDistanzKorbVerteilung = distanzKorbVerteilung;
                        break;
                    }
                }

                // Without a matching distribution, the selection stays as it is.
                if (distanzKorbVerteilung == null)
                    return;

                mf.SelectedDistanzKoerbe.Add(distanzKorbVerteilung);

                foreach (clsElement e in distanzKorbVerteilung.TextZeichnungsElemente.EleModell)
                {
                    e.Markiert = true;
                }

                distanzKorbVerteilung.Selected = true;
            }
            else {
                mf.DeselectAll();
            }
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);

            if (mf.SelectedDistanzKoerbe.Count > 0)
            {
                mf.SelectUKorbModeCM.Show(mf.MainView, new Point(x,y));
            }
        }

        public override void DeselectAll()
        {
            // Only text elements are unmarked before the selected list is cleared; the status
            // label is not touched.
            foreach (clsUKorbVerteilung v in mf.CurrentUKorbListe)
            {
                foreach (clsElement e in v.TextZeichnungsElemente.EleModell)
                {
                    e.Markiert = false;
                }
            }

            mf.ClearSelectedDistanzKorbList();
        }
    }
}
