/*
 * Edit mode for entering a polygon outline for mats. Init prepares the cursor and the
 * PolyMattenGrid, activates the POLY_MATTE panel in UMRISS_EINGABE status, and sets which layers
 * can be caught. Each left click adds an outline line through the command manager and then
 * refreshes the element count in the grid. Close copies the temporary outline drawing into
 * CurrentUmriss, adds it to CurrentUmrissListe and switches to MatteSelectionMode; Cancel hands
 * cleanup to MainFrame.CancelPolyMattenMode.
 */
using zenviTix;
using norreRio;
using raltaVia.Commands;
using raltaVia.States.Selection;

namespace raltaVia.States.Edit
{
    public class PolygonMattenModus : ViewEditModus
    {
        private MainFrame mf;

        public PolygonMattenModus(MainFrame mf)
        {
            Init(mf);
        }

        public override void Init(MainFrame mf)
        {
            base.Init(mf);
            this.mf = mf;
            this.mf.MainView.Focus();
            this.Finished = false;
            SetMainViewCursor();
            PreparePolyMattenGrid();

            this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.POLY_MATTE);
            this.mf.SetPolyMattenGridStatus(MainFrame.PolyMattenModus.UMRISS_EINGABE);
            this.mf.SetViewToolBarButtons(mf.MattenLage);
            this.mf.MainView.SetMausElemente();
            SetFolienToCatch();
            this.mf.UmrissEingabeStatus = MainFrame.UmrissMode.ON;
        }
        
        private void SetMainViewCursor()
        {
            mf.MainView.SetMausCursorKreuz = true;
            mf.MainView.SetMausCursorQuadrat = false;
            mf.MainView.SetMausCursorPfeil = false;
        }

        private void PreparePolyMattenGrid()
        {
            mf.PolyMattenGrid.SetValue(1, mf.CurrentUmrissAbstand);
            // The selected index in row 4 picks the name list: index 0 loads the special-mat
            // names, and any other index loads the stock-mat names.
            if (mf.PolyMattenGrid.GetSelectedIndex(4) == 0)
            {
                // Spezialmatte ausgewählt

                mf.PolyMattenGridController.LagerMattenAuswahl = mf.GetSpezialMattenNames();
            }
            else
            {
                // Lagermatte ausgewählt

                mf.PolyMattenGridController.LagerMattenAuswahl = mf.GetLagerMattenNames();
            }

            // Writes the current mat element's values into the grid after its name choices are in
            // place.
            mf.PolyMattenGridController.SetCurrentMattenValues(mf.CurrentMattenElement);
        }

        public override void RightMouseClick(int x, int y)
        {
            base.RightMouseClick(x, y);
            mf.PolyMattenModusCM.Show(mf.MainView, new System.Drawing.Point(x, y));
        }

        public override void LeftMouseClick(uscEleView.MausEventArgs args)
        {
            // The line is added by a command rather than directly; the count below is read
            // afterwards, so it reflects the outline after the command ran.
            mf.CommandManager.ExecuteCommand(new CmdAddUmrissLinie(mf, args));

            // Elemente im Umriss zählen
            string UmrissElemente = mf.SetElemInfo(mf.CurrentUmriss.AnzahlUmrissElemente);
            mf.PolyMattenGrid.SetValue(2, UmrissElemente);
        
            // Aktuelles Element im Grid markieren
            mf.PolyMattenGrid.SetCurrentItem(1);
            
        }

        public override void SetFolienToCatch()
        {
            // Clearing NichtFangen on the geometry, mat and outline layers lets the view catch
            // their elements during outline entry; other layers keep their current setting.
            mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = false;
        }

        public override void Close()
        {
            base.Close();

            // The outline gets its own list, built from each temporary element's Copy before the
            // mode switch below.
            clsElemente umrissKopie = new clsElemente();
            foreach (clsElement ele in mf.TmpUmrissDrawElements.EleModell)
                umrissKopie.AddElement(ele.Copy());
            mf.PrevUmrissLinie = null;
            mf.ChangeViewEditMode(new MatteSelectionMode(mf));
            mf.CurrentUmriss.ZeichnungsElemente = umrissKopie;
            mf.CurrentUmrissListe.Add(mf.CurrentUmriss);
        }

        public override void Cancel()
        {
           base.Cancel();
           mf.CancelPolyMattenMode();
        }
    }
}
