using System;

namespace selveTra.EditorUtils
{
	/// <summary>
	/// Summary description for StabDuplizierer.
	/// </summary>
	public class StabDuplizierer
	{
		clsEingabeObvozo eingabe;
		private TaskbarNotifier.TaskbarNotifier notifier = null;
		private bool isNotifierActive;

		public TaskbarNotifier.TaskbarNotifier Notifier
		{
			get{return this.notifier;}
			set{this.notifier = value;}
		}

		public StabDuplizierer(clsEingabeObvozo editorEingabe)
		{
			this.eingabe = editorEingabe;
		}

		/// <summary>
		/// Adds up to the requested number of copies of the selected bar, each one spacing further
		/// on; positions that fail the check are skipped but still advance the position, so fewer
		/// copies can result.
		/// </summary>
		public void DupliziereStabNachAnzahl(ref Stabstahl[] staebe, int IndexSelektiert, 
			int duplizierungsAbstand, int angegebeneAnzahl, bool gegenRichtung)
		{
			int neuePosition = staebe[IndexSelektiert].Distanz;

			for(int i=0;i<angegebeneAnzahl;i++)
			{
				if (gegenRichtung == true)
					neuePosition = neuePosition + duplizierungsAbstand;
				else
					neuePosition = neuePosition - duplizierungsAbstand;

				// Each check is built on the current array, so copies added earlier in this loop
				// are tested too.
				StabPruefung checker = new StabPruefung(staebe, this.eingabe);
				checker.Notifier = this.notifier;

				//wenn Stablage Pruefung ergibt, dass Stab nicht verlegbar
				//dann ueberspringe Loop-Durchlauf
				if (checker.CheckStabLage(neuePosition, staebe[IndexSelektiert]) == false)
					continue;

				//Stabarray um ein Objekt erweitern f. gewuenschte Anzahl
				Array.Resize(ref staebe, staebe.Length + 1);

				//den neuen freigewordenen Stab mit den Koordinaten des alten Stabs fuellen
				staebe[staebe.Length - 1] = staebe[IndexSelektiert];
				//Veraendern der Distanz-Koordinate im neu erstellten Element
				staebe[staebe.Length - 1].Distanz = neuePosition;
			}
		}

		/// <summary>
		/// The count comes from the free space up to the mat edge divided by the spacing; a spacing
		/// of 0 throws DivideByZeroException.
		/// </summary>
		public void DupliziereStabDurchlaufend(ref Stabstahl[] staebe, int IndexSelektiert, int duplizierungsAbstand, 
			bool gegenRichtung)
		{
			//Determines Type of Stab (LD == True || QD == False) 
			bool isLD = ((staebe[IndexSelektiert].Bits & 1) != 0);
			int anzahlDuplizierungen = 0;
			int freierRaum = 0;
			if(gegenRichtung == true)
			{
				if(isLD == true)
				{
					freierRaum = eingabe.Laenge - staebe[IndexSelektiert].Distanz;
					freierRaum = freierRaum - eingabe.MinUeberstandLD;
				}
				else
				{
					freierRaum = eingabe.Breite - staebe[IndexSelektiert].Distanz;
					freierRaum = freierRaum - eingabe.MinUeberstandQD;
				}
			}
			else
			{
				// Going backwards, the free space is the bar's own distance to 0; the edge margin
				// is enforced later by the check.
				freierRaum = staebe[IndexSelektiert].Distanz;
			}

			anzahlDuplizierungen = freierRaum/duplizierungsAbstand;

			int neuePosition = staebe[IndexSelektiert].Distanz;

			for(int i=0;i<anzahlDuplizierungen;i++)
			{
				if (gegenRichtung == true)
					neuePosition = neuePosition + duplizierungsAbstand;
				else
					neuePosition = neuePosition - duplizierungsAbstand;

				StabPruefung checker = new StabPruefung(staebe, this.eingabe);
				checker.Notifier = this.notifier;

				//wenn Stablage Pruefung ergibt, dass Stab nicht verlegbar
				//dann ueberspringe Loop-Durchlauf
				if (checker.CheckStabLage(neuePosition, staebe[IndexSelektiert]) == false)
					continue;

				//Stabarray um ein Objekt erweitern f. gewuenschte Anzahl
				Array.Resize(ref staebe, staebe.Length + 1);

				//den neuen freigewordenen Stab mit den Koordinaten des alten Stabs fuellen
				staebe[staebe.Length - 1] = staebe[IndexSelektiert];
				//Veraendern der Distanz-Koordinate im neu erstellten Element
				staebe[staebe.Length - 1].Distanz = neuePosition;
			}
		}	

	}
}
