namespace raltaVia.States.Selection
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Drawing;
	using norreRio;
	using zenviTix;
	using norviTec;

	/// <summary>
	/// Übergabeargument für eigens definiertes Event.
	/// </summary>
	public class VerteilungSelectedEventArgs : EventArgs
	{
		private clsVerteilung verteilung;

		/// <summary>
		/// Konstruktor für das Übergabeargument.
		/// </summary>
		/// <param name="verteilung">Die ausgewählte Verteilung.</param>
		public VerteilungSelectedEventArgs(clsVerteilung verteilung)
		{
			this.verteilung = verteilung;
		}//end VerteilungenSelectedEventArgs

		/// <summary>
		/// Die selektierte Verteilung die über das Event
		/// übergeben wird.
		/// </summary>
		public clsVerteilung Verteilung
		{
			get{ return verteilung; }
		}
	}//end VerteilungenSelectedEventArgs

	/// <summary>
	/// Der ViewModus erlaubt ein Selektieren von Verteilungen.
	/// </summary>
	public class VerteilungSelectionMode : ViewEditModus
	{
		private MainFrame mf;
		private clsVerteilungsElement selectedVerteilungsElement;
		private clsElemente verteilungDrawElemente;

		/// <summary>
		/// Event of type VerteilungSelectedEventHandler
		/// </summary>
		public event VerteilungSelectedEventHandler VerteilungSelected;

		/// <summary>
		/// Löst das VerteilungSelected-Event aus
		/// </summary>
		public virtual void OnVerteilungSelected(VerteilungSelectedEventArgs e)
		{
			// With no subscribers the call does nothing.
			if (VerteilungSelected != null)
			{
				VerteilungSelected (this, e);
			}
		}//end OnVerteilungSelected

		/// <summary>
		/// Konstruktor, der Modus ermöglicht
		/// </summary>
		/// <param name="mf">Der  Mainframe</param>
		public VerteilungSelectionMode(MainFrame mf)
		{
			Init(mf);
		}//end VerteilungSelectionMode

		/// <summary>
		/// Initialisierung
		/// </summary>
		/// <param name="mf">Der Main-Frame</param>
		public override void Init(MainFrame mf)
		{
			// The base initialisation runs first. After that, only the mesh layer is left
			// snappable, so hits resolve to mesh elements.
			base.Init(mf);
			this.mf = mf;
			selectedVerteilungsElement = new clsVerteilungsElement();
			verteilungDrawElemente = new clsElemente();
			this.mf.MainView.FangModus = (int)eFangModus.fangFlaechenMittelpunkte;
			this.mf.MainViewFolien.Folie[Configuration.FolieGeometrie].NichtFangen = true;
			this.mf.MainViewFolien.Folie[Configuration.FolieMatten].NichtFangen = false;
			this.mf.MainViewFolien.Folie[Configuration.FolieUmriss].NichtFangen = true;
			this.mf.MainViewFolien.Folie[Configuration.FolieAnschlussMatten].NichtFangen = true;
			this.mf.MainViewFolien.Folie[Configuration.FolieUKorb].NichtFangen = true;
			//aktiviere den Grid
			this.mf.ActivateGridPanel(MainFrame.ActiveGridPanel.SELECTION);
		}//end Init

		/// <summary>
		/// Ausgabe des Kontextmenüs beim Klick, sobald Matten selektiert sind.
		/// </summary>
		/// <param name="x">x-Koordinate des rechten Mausklicks</param>
		/// <param name="y">y-Koordinate des rechten Mausklicks</param>
		public override void RightMouseClick(int x, int y)
		{
			base.RightMouseClick(x,y);
			//das Menü wird erst angezeigt wenn mind. schon 1 Matte selektiert worden ist
			if(mf.SelectedMatten.Count > 0)
			{
				// Editing the distribution is allowed only when the selection size equals the mesh
				// count of the current distribution. Only the counts are compared, not which
				// meshes are selected.
				if(mf.SelectedMatten.Count != mf.CurrentVerteilung.MattenListe.Count)
				{
					//wenn vorher nicht alle Matten einer Verteilung selektiert worden sind
					//so wird jetzt vom Benutzer eine Selektion vorgenommen
					mf.VerteilungBearbeitenMenuItem.Enabled = false;
				}
				else
				{
					mf.VerteilungBearbeitenMenuItem.Enabled = true;
				}
				//Ausgabe des Kontextmenüs beim rechtsklick
				mf.SelectVerlegungModeCM.Show(mf.MainView,new Point(x,y));
			}
		}//end RightMouseClick

		/// <summary>
		/// Die Verteilungen, die dem angeklickten Flächenelement zugeordnet wird werden selektiert
		/// </summary>
		public override void LeftMouseClick(uscEleView.MausEventArgs args)
		{
			base.LeftMouseClick(args);

			//Aktuell selektierte Verteilung:
			ArrayList selecteds = args.Elemente;
			if (selecteds.Count == 1)
			{
				clsElement currentElement = (clsElement)selecteds[0];

				//suche über alle Verteilungen die entsprechenden
				//zeichnungselemente der Matten:
				clsVerteilung currentVerteilung = null;
				foreach (clsVerteilung verteilung in mf.CurrentVerteilungsListe)
				{
					foreach (clsMatte matte in verteilung.MattenListe)
					{
						if(matte.ID.Equals(currentElement.tag))
						{
							// Without Ctrl, the previous selection is cleared first. With Ctrl
							// held, it is kept, so selections add up.
							if(Control.ModifierKeys != Keys.Control)
								DeselectAll();
							mf.StatusLabel.Text = verteilung.Name;
							currentVerteilung = verteilung;
							mf.CurrentVerteilung = currentVerteilung;
							// The break leaves the mesh loop, and the check below ends the outer
							// loop, so the first distribution holding the clicked mesh wins.
							break;
						}
					}
					if (currentVerteilung != null)
						break;
				}
				//Speichern der selektierten Verteilung
				mf.SelectVerteilung(currentVerteilung);

				//jetzt wird das Event verteilungSelected ausgelöst
				VerteilungSelectedEventArgs eventArgs = new VerteilungSelectedEventArgs(currentVerteilung);
				OnVerteilungSelected(eventArgs);
			}
			else
			{
				//alle Linienelemente de-selektieren
				DeselectAll();
			}
		}//end LeftMouseClick

		/// <summary>
		/// Alle Verteilungslinienelemente werden de-selektiert
		/// </summary>
		public override void DeselectAll()
		{
			foreach(clsVerteilung verteilung in mf.CurrentVerteilungsListe)
			{
				foreach(clsMatte matte in verteilung.MattenListe)
				{
					// Clears the drawing marks and each mesh's Selected flag, then the frame's
					// selected list, so all three stay in step.
					foreach (clsElement matteEle in matte.ZeichnungsElemente.EleModell )
						matteEle.Markiert = false;
					matte.Selected = false;
				}
			}

			mf.ClearSelectedMattenList();
			mf.StatusLabel.Text = "     ";
		}//end DeselectAll
	}//end VerteilungSelectionMode
}
