/*
 * Fills a mat with an evenly spaced bar grid: longitudinal bars run the element length and are
 * spaced across its width, cross bars run the width and are spaced along its length.
 * GeneriereGrundbewehrung marks the mat as a defined list mat, sets the steel grade, then calls
 * both helpers, which take minimum overhangs from the MaschinenDaten passed in. Spacings and
 * diameters are integer mm, element sizes and bar positions metres.
 */
#region using-Anweisungen

using System;
using selveTra;
using norviTec;

#endregion

namespace raltaVia.Utilities
{
	public class GrundBewehrungsGenerator
	{
		#region Felder

		private MaschinenDaten maschinenDaten;

		#endregion

		#region Konstruktoren

		public GrundBewehrungsGenerator(MaschinenDaten maschinenDaten)
		{
			this.maschinenDaten = maschinenDaten;
		}

		#endregion

		#region public-Methoden

        public void GeneriereGrundbewehrung(clsMatte matte, int abstandQuer, int durchmesserQuer, int abstandLaengs, int durchmesserLaengs, string stahlGuete)
        {
            if (matte == null)
            {
				throw new ArgumentNullException();
            }

            matte.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;

            clsMattenElement tmpElement = matte.MattenElement;

			tmpElement.StahlGuete = stahlGuete;
			
			// Argument checks run inside each helper, so invalid cross-bar values throw only after
			// the longitudinal bars were added.
			this.GeneriereLaengsStaebe(tmpElement, abstandLaengs, durchmesserLaengs);

			this.GeneriereQuerStaebe(tmpElement, abstandQuer, durchmesserQuer);
        }

		#endregion

		#region private-Mitglieder

		/// <param name="abstandLaengs">in mm</param>
		/// <param name="durchmesserLaengs">in mm</param>
		private void GeneriereLaengsStaebe(clsMattenElement mattenElement, int abstandLaengs, int durchmesserLaengs)
		{
			if (abstandLaengs <= 0)
			{
				throw new ArgumentException("abstandLaengs cannot be negative or zero.");
			}

			if (durchmesserLaengs <= 0)
			{
				throw new ArgumentException("durchmesserLaengs cannot be negative or zero.");
			}

            // Usable width in mm after the minimum overhang on both sides; the cast truncates.
            int tmpBreite = (int)(mattenElement.Breite * 1000) - this.maschinenDaten.MinUeberstandLd * 2;
			// Example: width 2.0 m, overhang 25, spacing 200 gives 1950 mm usable, 9 gaps and 150
			// left over, so bars start at 25 + 75 = 100 and ten follow at 100, 300 … 1900, leaving
			// 100 mm at each edge.
			int anzahlLaengs   = tmpBreite / abstandLaengs;
			int restAnzahlLaengs = tmpBreite % abstandLaengs;
			// die Randstaebe mittig setzen: minUeberstand + halbeDifferenz
			int startLaengs = (int)(this.maschinenDaten.MinUeberstandLd + restAnzahlLaengs * 0.5);
			// Inclusive bound: n gaps need n + 1 bars. Below twice the overhang the quotient
			// truncates toward zero, so a small deficit still gives one bar and a deficit of a
			// full spacing gives none.
			for (int i = 0; i <= anzahlLaengs; i++)
			{
				MatteObvozo ruwaTmp = new MatteObvozo();
				ruwaTmp.Anfang      = 0;
				ruwaTmp.Laenge      = mattenElement.Laenge;
				ruwaTmp.Distanz     = Convert.ToDouble((startLaengs + (i * abstandLaengs)) / 1000d);
				ruwaTmp.Durchmesser = Convert.ToString(durchmesserLaengs);
				ruwaTmp.Querstab    = false;
				mattenElement.AddMattenElement(ruwaTmp);
			}
		}

		private void GeneriereQuerStaebe(clsMattenElement mattenElement, int abstandQuer, int durchmesserQuer)
		{
			if (abstandQuer <= 0)
			{
				throw new ArgumentException("abstandLaengs cannot be negative or zero.");
			}

			if (durchmesserQuer <= 0)
			{
				throw new ArgumentException("durchmesserLaengs cannot be negative or zero.");
			}

            // Same scheme as the longitudinal bars, measured along the length with
            // MinUeberstandQd.
            int tmpLaenge = (int)(mattenElement.Laenge * 1000) - this.maschinenDaten.MinUeberstandQd * 2;

			int anzahlQuer   = tmpLaenge / abstandQuer;
			int restAnzahlQuer = tmpLaenge % abstandQuer;
			// die Randstaebe mittig setzen: minUeberstand + halbeDifferenz
			int startQuer = (int)(this.maschinenDaten.MinUeberstandQd + restAnzahlQuer * 0.5);
			
			for (int i = 0; i <= anzahlQuer; i++)
			{
				MatteObvozo ruwaTmp = new MatteObvozo();
				ruwaTmp.Anfang      = 0;
				ruwaTmp.Laenge      = mattenElement.Breite;
				ruwaTmp.Distanz     = Convert.ToDouble((startQuer + (i * abstandQuer)) / 1000d);
				ruwaTmp.Durchmesser = Convert.ToString(durchmesserQuer);
				ruwaTmp.Querstab    = true;
				mattenElement.AddMattenElement(ruwaTmp);
			}
		}
		#endregion
	}
}
