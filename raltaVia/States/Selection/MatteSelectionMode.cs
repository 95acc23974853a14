/*
 * Selects mats in the main view and reports each newly selected mat through an event. Init makes
 * only the mat layer catchable and subscribes the selection grid controller to MatteSelected, so
 * selections reach that grid. Left clicks build a single selection, or with Ctrl held a multiple
 * one, by matching the caught element's tag against mat IDs across all distributions. Each mat's
 * Selected flag, its drawing marks and the frame's SelectedMatten list are kept in step. Right
 * clicks enable context menu items according to how many mats are selected and what kind they are.
 */
using norreRio;
using norviTec;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Selection
{
    /// <summary>
    /// Carries the selected mat together with the distribution it was found in.
    /// </summary>
    public class MatteSelectedEventArgs : System.EventArgs
    {
        private clsMatte matte;
        private clsVerteilung verteilung;
        
        public MatteSelectedEventArgs(clsMatte matte, clsVerteilung verteilung)
		{
            this.matte = matte;
            this.verteilung = verteilung;
		}

        public clsMatte Matte {
            get { return matte;}
        }

        public clsVerteilung Verteilung
        {
            get { return verteilung; }
        }

    }

    public class MatteSelectionMode : ViewEditModus
    {
        MainFrame mf;
        clsVerteilungsElement selectedVerteilungsElement;
        clsElemente verteilungDrawElemente;

        public event MatteSelectedEventHandler MatteSelected;

		/// <summary>
		/// Raises MatteSelected only if at least one handler is attached.
		/// </summary>
		public virtual void OnMatteSelected(MatteSelectedEventArgs e)
		{
            if (MatteSelected != null)
			{
				MatteSelected(this, e);
			}
		}

        public MatteSelectionMode(MainFrame mf)
        {
            // Init runs first because it sets mf, which the last constructor line needs in order
            // to clear the temporary drawing.
            Init(mf);

            this.selectedVerteilungsElement = new clsVerteilungsElement();
            this.verteilungDrawElemente = new clsElemente();

            this.mf.TmpDrawingElements.ClearElemente();
        }

        public override void Init(MainFrame mf)
        {
            base.Init(mf);
            this.mf = mf;
            this.mf.MainView.FangModus = 5;
            
            this.mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            this.mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieAnschlussMatten].NichtFangen = true;
            this.mf.MainViewFolien.Folie[Configuration.FolieUKorb].NichtFangen = true;
            
            this.mf.MainView.SetMausCursorKreuz = true;
            this.mf.MainView.SetMausCursorQuadrat = false;
            this.mf.MainView.SetMausCursorPfeil = false;
            this.mf.MainView.SetMausElemente();
            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.SELECTION);
            this.mf.SwitchViewToolBarButtons(MainFrame.ActivatedViewButtons.ALL);
            this.mf.SelectionGridController.ResetGrid();

            // This subscription is what routes OnMatteSelected to the selection grid controller.
            this.MatteSelected += mf.SelectionGridController.matteSelectedEventHandler;
        }

        public override void RightMouseClick(int x, int y) {
            base.RightMouseClick(x, y);

            // With no mat selected, a right click shows no menu.
            if (mf.SelectedMatten.Count == 0)
            {
                return;
            }
            else if (mf.SelectedMatten.Count == 1)
            {
                // For a single mat, a non-list mat can only show details. A list mat can be edited
                // and also shows details when its display type is LISTENMATTE_DEFINIERT.
                if (!mf.SelectedMatten[0].ListenMatte)
                {
                    mf.MatteBearbeitenMenuItem.Enabled = false;
                    mf.DetailsAnzeigenMenuItem.Enabled = true;
                }
                else {
                    mf.MatteBearbeitenMenuItem.Enabled = true;
                    mf.DetailsAnzeigenMenuItem.Enabled = false;

                    if (mf.SelectedMatten[0].MattenDarstellungsTyp == clsMatte.MattenTyp.LISTENMATTE_DEFINIERT) {
                        mf.DetailsAnzeigenMenuItem.Enabled = true;
                    }
                }
                mf.SelectMatteModusCM.Show(mf.MainView, new Point(x, y));
            }
            else
            {
                // Row editing needs every selected mat in the same distribution, compared by
                // reference, and in the same Reihe. For example, mats in rows 2, 2 and 3 of one
                // distribution disable it.
                int reihe = mf.SelectedMatten[0].Reihe;
                clsVerteilung v = mf.GetVerteilung(mf.SelectedMatten[0]);
                bool sameReihe = true;

                //Prüfen ob alle Matten in der selben Reihe sind
                foreach (clsMatte m in mf.SelectedMatten)
                {
                    clsVerteilung v2 = mf.GetVerteilung(m);
                    if (v2 != v)
                    {
                        sameReihe = false;
                        break;
                    }

                    if (m.Reihe != reihe)
                    {
                        sameReihe = false;
                        break;
                    }
                }

                if (sameReihe == false)
                {
                    mf.ReiheBearbeitenMenuItem.Enabled = false;
                }
                else {
                    mf.ReiheBearbeitenMenuItem.Enabled = true;
                }

                // Editing several mats is offered as soon as at least one of them is a list mat.
                bool containsListenMatte = false;

                foreach (clsMatte m in mf.SelectedMatten)
                {
                    if (m.ListenMatte)
                    {
                        containsListenMatte = true;
                        break;
                    }                    
                }

                if (containsListenMatte == false)
                {
                    mf.MattenBearbeitenMenuItem.Enabled = false;
                }
                else
                {
                    mf.MattenBearbeitenMenuItem.Enabled = true;
                }

                mf.SelectMultiMatteModusCM.Show(mf.MainView, new Point(x, y));
            }
        }

        public override void LeftMouseClick(MausEventArgs args)
        {            
            base.LeftMouseClick(args);

            ArrayList elemente = args.Elemente;

            if (elemente.Count == 1)
            {
                clsElement ele = (clsElement)elemente[0];
                
                foreach (clsVerteilung v in mf.CurrentVerteilungsListe)
                {
                    foreach (clsMatte m in v.MattenListe)
                    {
                        if (m.ID.Equals(ele.tag))
                        {                            
                            // The comparison is exact, so Ctrl combined with Shift or Alt counts
                            // as no Ctrl and replaces the selection.
                            if (Control.ModifierKeys != Keys.Control)
                            {
                                DeselectAll();
                            }

                            // Without Ctrl the selection was just cleared, so the else branch is
                            // reached only with Ctrl held, where clicking a selected mat toggles
                            // it off. Without Ctrl, clicking a selected mat leaves it as the only
                            // selection.
                            if (m.Selected == false) {
                                foreach (clsElement e in m.ZeichnungsElemente.EleModell)
                                {
                                    e.Markiert = true;
                                }

                                m.Selected = true;
                                mf.SelectedMatten.Add(m);

                                // The event fires only for newly selected mats, never for
                                // deselection.
                                OnMatteSelected(new MatteSelectedEventArgs(m, v));
                            }
                            else {
                                if (Control.ModifierKeys == Keys.Control) {
                                    DeselectMatte(m);
                                }
                            }
                        }
                    }
                }                
            }
            else {
                // Clicking empty space, or catching several elements, clears the selection unless
                // Ctrl is held.
                if (Control.ModifierKeys != Keys.Control)
                {
                    mf.DeselectAll();
                }
            }
        }

        public override void DeselectAll()
        {
            // Clears the flags and marks of every mat in every distribution, not only those in
            // SelectedMatten, then empties the list and blanks the status label.
            foreach (clsVerteilung v in mf.CurrentVerteilungsListe) {
                foreach (clsMatte m in v.MattenListe) {
                    foreach (clsElement e in m.ZeichnungsElemente.EleModell) {
                        e.Markiert = false;
                    }
                    m.Selected = false;
                }
            }

            mf.ClearSelectedMattenList();            
            mf.StatusLabel.Text = "     ";   
        }

        /// <summary>
        /// Removes one mat from the selection by clearing its flag, its marks and its list entry,
        /// without raising any event.
        /// </summary>
        private void DeselectMatte(clsMatte selMat)
        {
            selMat.Selected = false;
            foreach (clsElement e in selMat.ZeichnungsElemente.EleModell)
            {
                e.Markiert = false;                
            }
            mf.SelectedMatten.Remove(selMat);
        }
        
    }
}
