/*
 * View state for the lower Y layer, mapped to FemElemente index 3 and the lower-Y values, text and
 * line lists. Constructing it checks this layer's button and menu item and clears the other three.
 * It also sets MattenLage and the labels, then loads element 3 into the FEM view grid when it is
 * present. The overrides update a contour value, swap an iso line, or regenerate the lines.
 */
using norreRio;

namespace raltaVia.States.Views
{
	public class ViewUntenYState : ViewState
	{
		MainFrame mf;

		public ViewUntenYState(MainFrame mf)
		{
			this.mf = mf;
			mf.ObenXToolBtn.Checked = false;
			mf.ObenYToolBtn.Checked = false;
			mf.UntenXToolBtn.Checked = false;
			mf.UntenYToolBtn.Checked = true;
			mf.ObenXMenuItem.Checked = false;
			mf.ObenYMenuItem.Checked = false;
			mf.UntenXMenuItem.Checked = false;
			mf.UntenYMenuItem.Checked = true;
			mf.MattenLage = MainFrame.BewehrungsLage.UNTEN_Y;
			mf.StatusViewLabel.Text = "untere Lage - Y";
			mf.LageLabel.Text = "Unten - Y";

			if (mf.FemElemente[3] != null)
			{
				mf.FemViewGridController.MaxAs = mf.FemElemente[3].asMax;
				mf.FemViewGridController.HlWerte = mf.HoehenLinienWerteUntenY;
				mf.FemViewGridController.UpdateGrid();

				mf.CurrentFemElement = mf.FemElemente[3];
			}
		}

		public override void SetFemViewGridControllerHlWerte(int index, double val)
		{
			mf.HoehenLinienWerteUntenY[index] = val;
			mf.FemViewGridController.HlWerte = mf.HoehenLinienWerteUntenY;
			mf.ErstelleFemText(mf.FemTextUntenY, mf.FemElemente[3], mf.HoehenLinienWerteUntenY);
		}

		public override void WechselIsoLinie(int index, clsElemente iso)
		{
			mf.FemLinienListeUntenY.Insert(index + 1, (clsElemente) iso);
			mf.FemLinienListeUntenY.RemoveAt(index);
		}


		public override void RegeneriereIsoLinien()
		{
			// Both lists are emptied before ErstelleIsoLinien receives them, so the call starts
			// from empty lists.
			mf.FemLinienListeUntenY.Clear();
			mf.FemHlListeUntenY.Clear();
			mf.hlTmpVals = mf.HoehenLinienWerteUntenY;
			mf.ErstelleIsoLinien(mf.FemLinienListeUntenY, mf.FemHlListeUntenY, mf.CurrentFemElement, mf.HoehenLinienWerteUntenY);
		}
	}
}
