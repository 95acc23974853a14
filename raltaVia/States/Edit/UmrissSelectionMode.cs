/*
 * Lets the user select outlines in the main view. The constructor sets snapping so that only the
 * outline layer can be hit. Each left click that hits exactly one element marks every drawing
 * element of the outlines whose ID matches that element's tag. Any other click unmarks all
 * outlines and blanks the status label.
 */
namespace raltaVia.States.Edit
{
	using System.Collections;
	using norviTec;
	using norreRio;
	using zenviTix;

	/// <summary>
	/// Der ViewModus erlaubt ein Selektieren von Umrissen.
	/// </summary>
	public class UmrissSelectionMode : ViewEditModus
	{
		private MainFrame mf;
		private clsUmrissElement selectedUmrissElement;
		private clsElemente umrissDrawElemente;

		/// <summary>
		/// Konstruktor, der Modus ermöglicht
		/// </summary>
		/// <param name="mf">Der  Mainframe</param>
		public UmrissSelectionMode(MainFrame mf)
		{
			this.mf = mf;
			umrissDrawElemente = new clsElemente();
			selectedUmrissElement = new clsUmrissElement();
			// Snapping goes to area centre points, and the geometry and mat layers are excluded,
			// so clicks land on outline elements.
			this.mf.MainView.FangModus = (int)eFangModus.fangFlaechenMittelpunkte;
			this.mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = true;
			this.mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = true;
			this.mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = false;
		}

		/// <summary>
		/// Das angeklickte Umriss-Element wird markiert.
		/// </summary>
		public override void LeftMouseClick(uscEleView.MausEventArgs args)
		{
			base.LeftMouseClick(args);
			//Selektiere das angeklickte Umriss-Element
			ArrayList selecteds = args.Elemente;
			// Zero or several hits fall through to the deselect branch.
			if (selecteds.Count == 1)
			{
				clsElement currentElement = (clsElement)selecteds[0];

				foreach (clsUmriss umriss in mf.CurrentUmrissListe)
				{
					// Marks set on other outlines by earlier clicks stay set here.
					if(umriss.ID.Equals(currentElement.tag))
					{
						foreach (clsElement element in umriss.ZeichnungsElemente.EleModell)
							element.Markiert = true;
					}
				}
				mf.StatusLabel.Text = selectedUmrissElement.UmrissName;
			}
			else
			{
				//de-selectieren aller Umriss-Elemente
				foreach (clsUmriss umriss in mf.CurrentUmrissListe)
				{
					foreach (clsElement element in umriss.ZeichnungsElemente.EleModell)
						element.Markiert = false;
				}
				mf.StatusLabel.Text = "     ";
			}
		}
	}
}
