/*
 * View state for the upper Y layer, bound to FEM element 1 and the upper-Y values, text and line
 * lists. Creating it switches the toggles, MattenLage and labels to this layer. When element 1
 * exists, it also refreshes the FEM view grid and sets that element as current. The overrides
 * update, swap or rebuild the upper-Y data.
 */
using norreRio;

namespace raltaVia.States.Views
{
	public class ViewObenYState : ViewState
	{
		MainFrame mf;

		public ViewObenYState(MainFrame mf)
		{
			this.mf = mf;
			mf.ObenXToolBtn.Checked = false;
			mf.ObenYToolBtn.Checked = true;
			mf.UntenXToolBtn.Checked = false;
			mf.UntenYToolBtn.Checked = false;
			mf.ObenXMenuItem.Checked = false;
			mf.ObenYMenuItem.Checked = true;
			mf.UntenXMenuItem.Checked = false;
			mf.UntenYMenuItem.Checked = false;
			mf.MattenLage = MainFrame.BewehrungsLage.OBEN_Y;
			mf.StatusViewLabel.Text = "obere Lage - Y";
			mf.LageLabel.Text = "Oben - Y";

			if(mf.FemElemente[1] != null)
			{
				mf.FemViewGridController.MaxAs = mf.FemElemente[1].asMax;
				mf.FemViewGridController.HlWerte = mf.HoehenLinienWerteObenY;
				mf.FemViewGridController.UpdateGrid();

				mf.CurrentFemElement = mf.FemElemente[1];
			}
		}

		public override void SetFemViewGridControllerHlWerte(int index, double val)
		{
			mf.HoehenLinienWerteObenY[index] = val;
			mf.FemViewGridController.HlWerte = mf.HoehenLinienWerteObenY;
			mf.ErstelleFemText(mf.FemTextObenY, mf.FemElemente[1], mf.HoehenLinienWerteObenY);
		}

		public override void WechselIsoLinie(int index, clsElemente iso)
		{
			// The insert comes first so that index still points at the old entry when it is
			// removed; index must be less than the list count.
			mf.FemLinienListeObenY.Insert(index + 1, (clsElemente) iso);
			mf.FemLinienListeObenY.RemoveAt(index);
		}


		public override void RegeneriereIsoLinien()
		{
			mf.FemLinienListeObenY.Clear();
			mf.FemHlListeObenY.Clear();
			mf.hlTmpVals = mf.HoehenLinienWerteObenY;
			mf.ErstelleIsoLinien(mf.FemLinienListeObenY, mf.FemHlListeObenY, mf.CurrentFemElement, mf.HoehenLinienWerteObenY);
		}
	}
}
