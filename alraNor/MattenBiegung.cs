using System;

namespace alraNor
{
	/// <summary>
	/// repräsentiert die Biegung eines RastaBegine-Bewehrungselementes
	/// </summary>
	[Serializable]
	public class MattenBiegung : ICloneable, IComparable
	{
		#region property fields

		/// <summary>
		/// Position der Biegung im oder gegen den Uhrzeigersinn gerechnet von der Längsachse der Matte
		/// </summary>
		double position;

		/// <summary>
		/// der Winkel, um den der RastaBiegestab in diesem Punkt gebogen ist
		/// </summary>
		double biegeWinkel;

		/// <summary>
		/// der Radius in diesem Punkt
		/// </summary>
		double biegeRadius;

		/// <summary>
		/// Start of the bend measured from the start of the mat. Set through the property or the
		/// five-argument constructor.
		/// </summary>
		double anfang;

		/// <summary>
		/// repräsentiert die Länge des Biegestabschnittes ausgehend von der Biegestelle
		/// </summary>
		double laenge;
		#endregion

		#region properties
		/// <summary>
		/// liefert oder setzt die Position des Stabes innerhalb der Matte
		/// </summary>
		public double Position
		{
			get { return this.position; }
			set { this.position = value; }
		}

		/// <summary>
		/// der Winkel, um den der RastaBiegestab in diesem Punkt gebogen ist
		/// </summary>
		public double BiegeWinkel
		{
			get { return this.biegeWinkel; }
			set { this.biegeWinkel = value; }
		}

		/// <summary>
		/// der Radius in diesem Punkt
		/// </summary>
		public double BiegeRadius
		{
			get { return this.biegeRadius; }
			set { this.biegeRadius = value; }
		}

		/// <summary>
		/// die Länge des Stabes vom Anfang der Matte zum Punkt der Biegung
		/// </summary>
		public double Anfang
		{
			get { return this.anfang; }
			set { this.anfang = value; }
		}

		/// <summary>
		/// repräsentiert die Länge des Biegestabschnittes ausgehend von der Biegestelle
		/// </summary>
		public double Laenge
		{
			get { return this.laenge; }
			set { this.laenge = value; }
		}
		#endregion

		#region constructors
		/// <summary>
		/// legt eine MattenBiegung ohne Position, Winkel und Radius an
		/// </summary>
		public MattenBiegung() : this(0, 0, 0) { }

		/// <summary>
		/// Legt eine Mattenbiegung an, die durch Position, Winkel und Radius charakterisiert ist
		/// </summary>
		public MattenBiegung(double position, double biegeWinkel, double biegeRadius) : this(position, biegeWinkel, biegeRadius, 0, 0) { }

		/// <summary>
		/// Legt eine Mattenbiegung an, die durch Position, Winkel und Radius charakterisiert ist
		/// </summary>
		public MattenBiegung(double position, double biegeWinkel, double biegeRadius, double anfang, double laenge)
		{
			this.position = position;
			this.biegeWinkel = biegeWinkel;
			this.biegeRadius = biegeRadius;
			this.anfang = anfang;
			this.laenge = laenge;
		}
		#endregion

		#region IComparable Members

		/// <summary>
		/// vergleicht zwei MattenBiegungen nach ihrer Position
		/// 1: obj liegt vor this
		/// 0: obj liegt auf this
		/// -1: this liegt vor obj
		/// </summary>
		public int CompareTo(object obj)
		{
			// Comparison uses Position only, so bends with equal positions but different angles or
			// radii sort as equal. Passing null or another type throws instead of sorting null
			// first.
			if (obj is MattenBiegung)
			{
				MattenBiegung m = (MattenBiegung)obj;
				// Exact double comparison; a NaN position returns 1 against any value and breaks
				// sorting consistency.
				if (this.Position < m.Position)
					return -1;
				else if (this.Position == m.Position)
					return 0;
				else
					return 1;
			}
			else
				throw new ArgumentException("Objekt ist keine MattenBiegung");
		}

		#endregion

		#region ICloneable Members

		public object Clone()
		{
			// All fields are doubles, so this shallow copy is fully independent.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
