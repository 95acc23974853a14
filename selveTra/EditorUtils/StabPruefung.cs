namespace selveTra.EditorUtils
{
	/// <summary>
	/// Summary description for StabPruefung.
	/// </summary>
	public class StabPruefung
	{		
		private Stabstahl[] staebe;
		private clsEingabeObvozo eingabe;
		//notifier for "tooltip"
		private TaskbarNotifier.TaskbarNotifier notifier = null;
		//temporary boolean to determine if a notifier is active
		private bool isNotifierActive;

		/// <summary>
		/// Notifierinstanzvariable zum bilden einer Erinnerung
		/// </summary>
		public TaskbarNotifier.TaskbarNotifier Notifier
		{
			get{return this.notifier;}
			set{this.notifier = value;}
		}

		public StabPruefung(Stabstahl[] mattenStaebe, clsEingabeObvozo editorEingabe)
		{
			this.staebe = mattenStaebe;
			this.eingabe = editorEingabe;
		}


		/// <summary>
		/// Returns false if the new distance is within the minimum grid of a parallel bar whose
		/// extent overlaps the reference bar, or lies outside the edge margins. The Bits &amp; 1
		/// flag selects which limits apply.
		/// </summary>
		public bool CheckStabLage(int neueDistanz, Stabstahl referenzStab)
		{
			string meldungText = "Einige Stäbe können maschinenbedingt nicht verlegt werden, und werden aus diesem Grund ausgelassen.";
			bool alteLage;
			
			alteLage = ((referenzStab.Bits & 1) != 0);
			//referenzStab geht nur um die beiden verwendeten Bits herauszufinden
			for(int i=0;i<staebe.Length;i++)
			{
				bool neueLage = ((staebe[i].Bits & 1) != 0);
				//nur Stäbe mit gleicher Laenge oder Breite überprüfen
				if(alteLage == neueLage)
				{
					int alteDistanz = staebe[ i ].Distanz;

					if ( alteLage == true )
					{
						// Both bounds are exclusive, so a distance exactly one minimum grid away
						// is accepted.
						if ( neueDistanz > ( alteDistanz - eingabe.RasterMinQD ) && neueDistanz < ( alteDistanz + eingabe.RasterMinQD ) )
						{
							// neueDistanz zwischen Q-Stäben zu gering
							// testen, ob tatsächlich überlappend
							if ( referenzStab.Anfang > ( staebe[ i ].Anfang + staebe[ i ].Laenge ) &&
								referenzStab.Anfang > staebe[ i ].Anfang ||
								( referenzStab.Anfang + referenzStab.Laenge ) < ( staebe[ i ].Anfang + staebe[ i ].Laenge ) &&
								( referenzStab.Anfang + referenzStab.Laenge ) < staebe[ i ].Anfang )
							{
								// nein, Stäbe überlappen sich nicht
								// keine Raster-Überprüfung nötig
								continue;
							}

							if(this.notifier != null)
								ShowHinweis(meldungText);

							return false;
						}
					}
					else
					{
						if(neueDistanz > (alteDistanz - eingabe.RasterMinLD) && neueDistanz < (alteDistanz + eingabe.RasterMinLD ))
						{
							// neueDistanz zwischen L-Stäben zu gering
							// testen, ob tatsächlich überlappend
							if ( referenzStab.Anfang > ( staebe[ i ].Anfang + staebe[ i ].Laenge ) &&
								referenzStab.Anfang > staebe[ i ].Anfang ||
								( referenzStab.Anfang + referenzStab.Laenge ) < ( staebe[ i ].Anfang + staebe[ i ].Laenge ) &&
								( referenzStab.Anfang + referenzStab.Laenge ) < staebe[ i ].Anfang )
							{
								// nein, Stäbe überlappen sich nicht
								// keine Raster-Überprüfung nötig
								continue;
							}

							if(this.notifier != null)
								ShowHinweis(meldungText);

							return false;
						}
					}

					//eine weitere schon existierende Ueberpruefung, 
					//welche die Muttgroesse bestimmt
					if(alteLage == true)
					{
						if(neueDistanz < eingabe.MinUeberstandLD || neueDistanz > (eingabe.Laenge - eingabe.MinUeberstandLD))
						{
							if(this.notifier != null)
								ShowHinweis(meldungText);
							return false;
						}
					}
					else if(neueDistanz < eingabe.MinUeberstandQD || neueDistanz > (eingabe.Breite - eingabe.MinUeberstandQD))
					{
						if(this.notifier != null)
							ShowHinweis(meldungText);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Prueft ertse Vorbedingung für Notification
		/// Notifier darf nicht leer sein
		/// </summary>
		private void ShowHinweis(string hinweis)
		{
			// The hint pops up once per instance; later failures do not repeat it.
			if(!this.isNotifierActive)
			{
				this.notifier.ContentText = hinweis;
				this.notifier.TitleText = "Editor Hinweis";
				this.notifier.Popup();
				this.isNotifierActive = true;
			}
		}
		/// <summary>
		/// versteckt notification, falls aktiviert
		/// </summary>
		private void HideHinweis()
		{
			if(this.isNotifierActive)
			{
				this.notifier.Hide();
				this.isNotifierActive = false;
			}
		}

	}
}
