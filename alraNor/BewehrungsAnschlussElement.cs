using System;

namespace alraNor
{
	/// <summary>
	/// ein Bewehrungsanschlusselement
	/// </summary>
    [Serializable]
	public class BewehrungsAnschlussElement : ICloneable
	{
		#region member
		/// <summary>
		/// vom Nutzer vergebene, sprechende Bezeichnung des Anschlusselement
		/// </summary>
		string bezeichnung;

		/// <summary>
		/// Typ des Anschlusselement
		/// </summary>
		string typ;

		/// <summary>
		/// Gewicht pro Laufmeter
		/// </summary>
		double gewicht;

		/// <summary>
		/// Profil aus der Zulassung. Darüber lässt sich Kompatibilität prüfen
		/// </summary>
		double profil;

		/// <summary>
		/// Die zulässige Wandstärke der Zulassung. Darüber lässt sich Kompatibilität prüfen
		/// </summary>
		double wandDicke;

		/// <summary>
		/// Durchmesser des Bügels
		/// </summary>
		double durchmesser;

		/// <summary>
		/// Bügelabstand
		/// </summary>
		double buegelAbstand;

		/// <summary>
		/// Höhe des Bewehrungsanschlusselements
		/// </summary>
		double hoehe;

		/// <summary>
		/// die Maße des Anschlusselementes in laufender Richtung
		/// </summary>
		double a,
			   b,
			   c;

		/// <summary>
		/// die gelieferte Länge der Matte. Sie wird verwendet, wenn die Matte aufgrund von Schnittzielen von ihrer Standartlänge weg geschnitten wird
		/// </summary>
		private double laenge;

		/// <summary>
		/// die auf die gewünschte Länge geschnittene Länge
		/// </summary>
		private double geschnitteneLaenge;

		/// <summary>
		/// gibt an, wieviel übrig bleibt, wenn man den Mattenballen auf die gewünschte Länge geschnitten hat
		/// </summary>
		double rest;

		/// <summary>
		/// die Wand, der die Bewehrung angehört
		/// </summary>
		Wand wand;

		/// <summary>
		/// die AbgehendeWand, der die Bewehrung angehört
		/// </summary>
		private AbgehendeWand aw;
		#endregion
		#region properties
		/// <summary>
		/// Wand, der die Bewehrung angehört
		/// </summary>
		public Wand Wand
		{
			get { return wand; }
			set { wand = value; }
		}

		/// <summary>
		/// AbgehendeWand, der die Bewehrung angehört
		/// </summary>
		public AbgehendeWand AbgehendeWand
		{
			get { return aw; }
			set { aw = value; }
		}


		/// <summary>
		/// vom Nutzer vergebene, sprechende Bezeichnung des Anschlusselement
		/// </summary>
		public string Bezeichnung
		{
			get { return bezeichnung; }
			set { bezeichnung = value; }
		}

		/// <summary>
		/// Typ des Anschlusselement
		/// </summary>
		public string Typ
		{
			get { return typ; }
		}

		/// <summary>
		/// Länge des Anschlusselementes
		/// </summary>
		public double Laenge
		{
			// Stored lengths are divided by 100 on output. Example: a stored laenge of 250 reads
			// as 2.5. GeschnitteneLaenge and Rest are returned without this scaling.
			get { return laenge / 100; }
		}

		/// <summary>
		/// Profil des Anschlusselementes
		/// </summary>
		public double Profil
		{
			// Same division by 100 as Laenge.
			get { return profil / 100; }
		}

		/// <summary>
		/// Gewicht des Anschlusselementes
		/// </summary>
		public double Gewicht
		{
			get { return gewicht; }
		}

		/// <summary>
		/// Höhe des Anschlusselementes
		/// </summary>
		public double Hoehe
		{
			// Same division by 100 as Laenge.
			get { return hoehe / 100; }
		}

		/// <summary>
		/// gibt an, wieviel Länge z.B. beim schneiden einer Mattenstücks abgeschnitten wurde
		/// </summary>
		public double GeschnitteneLaenge
		{
			get { return this.geschnitteneLaenge; }
			// The value is compared with the unscaled stored length, so it must be given in the
			// same units as the constructor's l, not in the units of Laenge.
			set
			{
				// Negative values are accepted and then give a Rest larger than the delivered
				// length.
				if (value <= this.laenge)
				{
					this.geschnitteneLaenge = value;
					// Rest is kept in sync only here and in the constructor. Example: length 600
					// cut to 450 leaves a Rest of 150.
					this.rest = this.laenge - this.geschnitteneLaenge;
				}
				else
				{
					throw new ArgumentException("Die Schnittlänge kann nicht größer als die lieferbare Länge sein.");
				}
			}
		}

		/// <summary>
		/// gibt an, wieviel Länge vom Stück übriggeblieben ist
		/// </summary>
		public double Rest
		{
			get { return this.rest; }
		}

		/// <summary>
		/// gibt an, wie weit das Element gekürzt wurde
		/// </summary>
		public double PercentalLength
		{
			// The ratio has no unit. Example: 450 of 600 gives 0.75. A length of 0 gives NaN, or
			// infinity for a nonzero cut.
			get { return this.geschnitteneLaenge / this.laenge; }
		}

		/// <summary>
		/// der Durchmesser des Bügels im Anschlusselement
		/// </summary>
		public double Durchmesser
		{
			get { return this.durchmesser; }
		}

		/// <summary>
		/// der Abstand der Bügel im Anschlusselement
		/// </summary>
		public double BuegelAbstand
		{
			get { return this.buegelAbstand; }
		}

		/// <summary>
		/// das Maß des Anschlusselementes in Laufrichtung links
		/// </summary>
		public double MassA { get { return a; } }

		/// <summary>
		/// das Maß des Anschlusselementes in Laufrichtung Mitte
		/// </summary>
		public double MassB { get { return b; } }

		/// <summary>
		/// das Maß des Anschlusselementes in Laufrichtung rechts
		/// </summary>
		public double MassC { get { return c; } }

		/// <summary>
		/// die zuässige Wandstärke laut Zulassung
		/// </summary>
		public double WandDickeZul { get { return wandDicke; } }
		#endregion

		/// <summary>
		/// instanziert ein Bewehrungsanschlusselement
		/// </summary>
		public BewehrungsAnschlussElement(string typ, string bez, double gewicht, double profil, double h, double d,
			double abst, double a, double b, double c, double l, double wd)
		{
			this.typ = typ;
			this.bezeichnung = bez;
			this.gewicht = gewicht;
			this.profil = profil;
			this.hoehe = h;
			this.durchmesser = d;
			this.buegelAbstand = abst;
			this.a = a;
			this.b = b;
			this.c = c;
			this.laenge = l;
			this.wandDicke = wd;

			// A new element starts uncut, with the whole delivered length used and a Rest of 0.
			this.geschnitteneLaenge = this.laenge;
			this.rest = this.laenge - this.geschnitteneLaenge;
		}

		#region ICloneable Members

		public object Clone()
		{
			// The copy is shallow: Wand and the AbgehendeWand are shared with the original, not
			// copied.
			return this.MemberwiseClone() as BewehrungsAnschlussElement;
		}

		#endregion
	}
}
