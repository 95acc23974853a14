/*
 * Default editing mode with an arrow cursor, in which the geometry, mat and outline layers can be
 * caught; the click overrides only run the base handlers.
 */
using norreRio;
using System.Collections;
using MausEventArgs = zenviTix.uscEleView.MausEventArgs;

namespace raltaVia.States.Edit
{
    public class NormalEditModus : ViewEditModus
    {
        MainFrame mFrame;

        public NormalEditModus(MainFrame mf) {
            Init(mf);
        }

        public override void Init(MainFrame mf) {
            base.Init(mf);
            mFrame = mf;
            // All other cursor flags are switched off so only the arrow remains when
            // SetMausElemente is called.
            this.mFrame.MainView.SetMausCursorFadenkreuz = false;
            this.mFrame.MainView.SetMausCursorQuadrat = false;
            this.mFrame.MainView.SetMausCursorKreuz = false;
            this.mFrame.MainView.SetMausCursorPfeil = true;
            this.mFrame.MainView.SetMausElemente();
        }

        public override void RightMouseClick(int x, int y) {
            base.RightMouseClick(x, y);
        }

        public override void LeftMouseClick(MausEventArgs args) {
            base.LeftMouseClick(args);
            ArrayList elemente = args.Elemente;
            if (elemente.Count == 1) {
                clsElement ele = (clsElement)elemente[0];
            }
        }

        /// <summary>
        /// Layers not listed here, such as the connection-mat and basket layers, keep whatever
        /// catch setting the previous mode left.
        /// </summary>
        public override void SetFolienToCatch() {
            mFrame.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = false;
            mFrame.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
            mFrame.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = false;
        }
    }
}
