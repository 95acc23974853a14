/*
 * View state for the lower X layer, which uses index 2 of FemElemente together with the lower-X
 * contour values, text and line lists. The constructor marks only this layer's toggles and labels.
 * It passes element 2's data to the FEM view grid when the element is present. The overrides edit
 * a contour value, replace one iso-line entry, or regenerate all lower-X lines.
 */
using norreRio;

namespace raltaVia.States.Views
{
	public class ViewUntenXState : ViewState
	{
		MainFrame mf;

		public ViewUntenXState(MainFrame mf)
		{
			this.mf = mf;
			mf.ObenXToolBtn.Checked = false;
			mf.ObenYToolBtn.Checked = false;
			mf.UntenXToolBtn.Checked = true;
			mf.UntenYToolBtn.Checked = false;
			mf.ObenXMenuItem.Checked = false;
			mf.ObenYMenuItem.Checked = false;
			mf.UntenXMenuItem.Checked = true;
			mf.UntenYMenuItem.Checked = false;
			mf.MattenLage = MainFrame.BewehrungsLage.UNTEN_X;
			mf.StatusViewLabel.Text = "untere Lage - X";
			mf.LageLabel.Text = "Unten - X";

			// With no FEM element 2, the grid keeps its previous values and CurrentFemElement is
			// left unchanged, while the toggles and labels above are still switched.
			if (mf.FemElemente[2] != null)
			{
				mf.FemViewGridController.MaxAs = mf.FemElemente[2].asMax;
				mf.FemViewGridController.HlWerte = mf.HoehenLinienWerteUntenX;
				mf.FemViewGridController.UpdateGrid();

				mf.CurrentFemElement = mf.FemElemente[2];
			}
		}

		public override void SetFemViewGridControllerHlWerte(int index, double val)
		{
			mf.HoehenLinienWerteUntenX[index] = val;
			mf.FemViewGridController.HlWerte = mf.HoehenLinienWerteUntenX;
			mf.ErstelleFemText(mf.FemTextUntenX, mf.FemElemente[2], mf.HoehenLinienWerteUntenX);
		}

		public override void WechselIsoLinie(int index, clsElemente iso)
		{
			mf.FemLinienListeUntenX.Insert(index + 1, (clsElemente) iso);
			mf.FemLinienListeUntenX.RemoveAt(index);
		}


		public override void RegeneriereIsoLinien()
		{
			mf.FemLinienListeUntenX.Clear();
			mf.FemHlListeUntenX.Clear();
			mf.hlTmpVals = mf.HoehenLinienWerteUntenX;
			mf.ErstelleIsoLinien(mf.FemLinienListeUntenX, mf.FemHlListeUntenX, mf.CurrentFemElement, mf.HoehenLinienWerteUntenX);
		}

	}
}
