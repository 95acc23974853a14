/*
 * View state for the upper X layer. The constructor checks only its own toolbar and menu toggles,
 * sets MattenLage and the labels, and, if FEM element 0 exists, loads its asMax and the upper-X
 * contour values into the FEM view grid and makes it current. Every override works on the upper-X
 * lists and values with FEM element 0.
 */
using norreRio;

namespace raltaVia.States.Views
{
	public class ViewObenXState : ViewState
	{
		MainFrame mf;

		public ViewObenXState(MainFrame mf)
		{
			this.mf = mf;
			mf.ObenXToolBtn.Checked = true;
			mf.ObenYToolBtn.Checked = false;
			mf.UntenXToolBtn.Checked = false;
			mf.UntenYToolBtn.Checked = false;
			mf.ObenXMenuItem.Checked = true;
			mf.ObenYMenuItem.Checked = false;
			mf.UntenXMenuItem.Checked = false;
			mf.UntenYMenuItem.Checked = false;
			mf.MattenLage = MainFrame.BewehrungsLage.OBEN_X;
			mf.StatusViewLabel.Text = "obere Lage - X";
			mf.LageLabel.Text = "Oben - X";

			if (mf.FemElemente[0] != null)
			{
				mf.FemViewGridController.MaxAs = mf.FemElemente[0].asMax;
				mf.FemViewGridController.HlWerte = mf.HoehenLinienWerteObenX;
				mf.FemViewGridController.UpdateGrid();

				mf.CurrentFemElement = mf.FemElemente[0];
			}
		}


		public override void SetFemViewGridControllerHlWerte(int index, double val)
		{
			mf.HoehenLinienWerteObenX[index] = val;
			mf.FemViewGridController.HlWerte = mf.HoehenLinienWerteObenX;
			mf.ErstelleFemText(mf.FemTextObenX, mf.FemElemente[0], mf.HoehenLinienWerteObenX);
		}

		public override void WechselIsoLinie(int index, clsElemente iso)
		{
			// Inserting after index and then removing index replaces one entry; for [a, b, c] and
			// index 1 the list becomes [a, b, iso, c], then [a, iso, c].
			mf.FemLinienListeObenX.Insert(index + 1, (clsElemente) iso);
			mf.FemLinienListeObenX.RemoveAt(index);
		}


		public override void RegeneriereIsoLinien()
		{
			mf.FemLinienListeObenX.Clear();
			mf.FemHlListeObenX.Clear();
			mf.hlTmpVals = mf.HoehenLinienWerteObenX;
			mf.ErstelleIsoLinien(mf.FemLinienListeObenX, mf.FemHlListeObenX, mf.CurrentFemElement, mf.HoehenLinienWerteObenX);
		}

	}
}
