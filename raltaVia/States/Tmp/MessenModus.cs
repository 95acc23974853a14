/*
 * Two-click distance measurement. The first left click that catches something snaps to a catch
 * point, clears old marks and result boxes, and draws the start point. The second click computes
 * the values between both points, writes them to four text boxes and draws the end point. A right
 * click discards a pending first point together with the temporary drawing.
 */
using System.Collections;
using calveLio;
using System.Globalization;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Tmp
{
    public class MessenModus : ViewEditModus
    {
        readonly MainFrame mf;
        private bool isClicked;
        DPoint p1;
        DPoint p2;

        /// <summary>
        /// Unlike the other modes, setup happens directly in the constructor without calling Init.
        /// </summary>
        public MessenModus(MainFrame mf) {            
            this.mf = mf;
            this.isClicked = false;
            this.p1 = new DPoint();
            this.p2 = new DPoint();
            this.mf.MainView.FangModus = 7;
            this.mf.MainView.SetMausCursorQuadrat = true;
            this.mf.MainView.SetMausCursorKreuz = true;
            this.mf.MainView.SetMausCursorPfeil = false;
            SetFolienToCatch();
            this.mf.MainView.SetMausElemente();
        }

        public override void RightMouseClick(int x, int y) {            
            this.isClicked = false;
            mf.TmpDrawingElements.ClearElemente();
        }

        public override void LeftMouseClick(MausEventArgs args) {            
            base.LeftMouseClick(args);
			
			ArrayList elemente = args.Elemente;
            DPoint fangPunkt = new DPoint();
			
            // Clicks that catch nothing are ignored and leave any pending first point in place.
            if (elemente.Count >= 1) {
                fangPunkt = mf.GetFangPunkt(elemente, new DPoint(args.xKlick, args.yKlick));
				
				if (this.isClicked == true) {
					this.p2 = fangPunkt;
                    // Results 0 to 3 go to the X, Y, L and W boxes with three decimals in the
                    // current culture. For example, 1.23456 shows as 1.235, or as 1,235 under a
                    // German culture.
                    double[] messwerte = mf.GetMessWerte(this.p1, this.p2);                    
                    mf.XMessWertTb.Text = messwerte[0].ToString("0.000", CultureInfo.CurrentCulture);
                    mf.YMessWertTb.Text = messwerte[1].ToString("0.000", CultureInfo.CurrentCulture);
                    mf.LMessWertTb.Text = messwerte[2].ToString("0.000", CultureInfo.CurrentCulture);
                    mf.WMessWertTb.Text = messwerte[3].ToString("0.000", CultureInfo.CurrentCulture);
                    mf.ZeichneMessPunkt(mf.TmpDrawingElements, p2);
					// Resetting the flag makes the next click start a new measurement; both drawn
					// points stay visible until then.
					this.isClicked = false;
                    return;
                }
				
				this.p1 = fangPunkt;
				mf.TmpDrawingElements.ClearElemente();
                mf.XMessWertTb.Text = "";
                mf.YMessWertTb.Text = "";
                mf.LMessWertTb.Text = "";
                mf.WMessWertTb.Text = "";
                mf.ZeichneMessPunkt(mf.TmpDrawingElements, p1);
				this.isClicked = true;
			}
        }

        /// <summary>
        /// The connection-mat layer is catchable here as well, so measurements can snap to
        /// connection mats too.
        /// </summary>
        public override void SetFolienToCatch() {
            mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = false;
            mf.MainViewFolien.Folie[Configuration.FolieAnschlussMatten].NichtFangen = false;
        }
    }
}
