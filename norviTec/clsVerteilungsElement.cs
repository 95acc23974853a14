/*
 * Holds a list of placed elements, each a value struct with coordinates, sizes, counts, texts and
 * a flag word, under a shared name, angle and outline type. Elements are stored by value in an
 * array that grows by one on each add, so reads return copies and changes must be written back by
 * index. Whole lists move between instances by copying the header fields and every element, and
 * equality compares all of these field by field with exact double comparison. A copy made through
 * GetCopy also has its angle brought to zero or above.
 */
using System;
namespace norviTec
{
	/// <summary>
	/// Value type, so assigning or returning it copies all fields; each property reads or writes
	/// exactly one backing field.
	/// </summary>
	public struct VerteilungObvozo
	{

        public double x;
        public double y;
        public double l;
        public double b;
        public double i;
        public double j;
        
        
        
        public int p;
        public int r;
        public int a;
        public int v;
        /// <summary>
        /// Flag word: bit 0x01 backs Markiert and bit 0x02 backs NichtInStahlliste, and both
        /// setters leave the other bits untouched.
        /// </summary>
        public int Bits;

        public string z;
        public string e;

        /// <summary>
        /// Setting true ORs in 0x01 and setting false clears only that bit, so with Bits = 3,
        /// Markiert = false leaves Bits = 2.
        /// </summary>
        public bool Markiert
        {
            get
            {
                return ((this.Bits & 0x01) != 0);
            }
            set
            {
                if ( value )
                {
                    this.Bits |=  0x01;
                }
                else
                {
                    this.Bits &= ~0x01;
                }
            }
        }
        public bool NichtInStahlliste
        {
            get
            {
                return ((this.Bits & 0x02) != 0);
            }
            set
            {
                if ( value )
                {
                    this.Bits |=  0x02;
                }
                else
                {
                    this.Bits &= ~0x02;
                }
            }
        }
        public double xPunkt
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }
        public double yPunkt
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }
        public double xText
        {
            get
            {
                return i;
            }
            set
            {
                i = value;
            }
        }
        public double yText
        {
            get
            {
                return j;
            }
            set
            {
                j = value;
            }
        }
        public double Laenge
        {
            get
            {
                return l;
            }
            set
            {
                l = value;
            }
        }
        public double Breite
        {
            get
            {
                return b;
            }
            set
            {
                b = value;
            }
        }
        public int Position
        {
            get
            {
                return p;
            }
            set
            {
                p = value;
            }
        }
        public int Reihe
        {
            get
            {
                return r;
            }
            set
            {
                r = value;
            }
        }
        /// <summary>
        /// Multiplies the two factors and skips any that is zero or negative, so the result is at
        /// least 1: a = 2, v = 4 gives 8, a = 3, v = 0 gives 3, and both zero gives 1.
        /// </summary>
        public int Anzahl()
        {
            int t = 1;
            if ( a > 0 )
                t *= a;
            if ( v > 0 )
                t *= v;
            
            return t;
        }
        public int Bauteilfaktor
        {
            get
            {
                return a;
            }
            set
            {
                a = value;
            }
        }
        public int Verlegefaktor
        {
            get
            {
                return v;
            }
            set
            {
                v = value;
            }
        }
        public string PosBezeichnung
        {
            get
            {
                return z;
            }
            set
            {
                z = value;
            }
        }
        public string ErgaenzungsText
        {
            get
            {
                // Replaces a null text by the empty string on read, so null and empty compare
                // equal in IstGleich. When read on an array element, this also stores the empty
                // string in that element.
                if ( e == null )
                    e = string.Empty;
                return e;
            }
            set
            {
                e = value;
            }
        }

	}

	public class clsVerteilungsElement
	{
		public string							VerteilungsName = "";
		/// <summary>
		/// Starts at -360, which CheckVerteilungsElemente turns into 0, so a fresh instance and its
		/// GetCopy differ in angle.
		/// </summary>
		public double								Winkel			= -360.0;
		public string							TypUmriss		= "";
		/// <summary>
		/// Starts empty and is only ever resized or replaced by a new array, so it is never null in
		/// the methods below.
		/// </summary>
		private VerteilungObvozo[]				Verteilung		= new VerteilungObvozo[0];

        
        /// <summary>
        /// Compares name, angle and outline type, then the element count, then each pair of
        /// elements at the same index over all stored fields, and returns false at the first
        /// difference. Doubles use exact equality, so 0.1 + 0.2 and 0.3 count as different.
        /// </summary>
        public bool IstGleich( clsVerteilungsElement eVerteilung )
        {
            if ( this.VerteilungsName != eVerteilung.VerteilungsName )
            {
                return false;
            }
            if ( this.Winkel != eVerteilung.Winkel )
            {
                return false;
            }
            if ( this.TypUmriss != eVerteilung.TypUmriss )
            {
                return false;
            }
            int anz = this.Verteilung.Length;
            if ( anz != eVerteilung.GetAnzahlElemente() )
            {
                return false;
            }
            for ( int i = 0; i < anz; i++ )
            {
                VerteilungObvozo ve = eVerteilung.GetVerteilungsElement( i );
                if ( ve.xPunkt != this.Verteilung[i].xPunkt )
                {
                    return false;
                }
                if ( ve.yPunkt != this.Verteilung[i].yPunkt )
                {
                    return false;
                }
                if ( ve.Laenge != this.Verteilung[i].Laenge )
                {
                    return false;
                }
                if ( ve.Breite != this.Verteilung[i].Breite )
                {
                    return false;
                }
                if ( ve.Position != this.Verteilung[i].Position )
                {
                    return false;
                }
                if ( ve.PosBezeichnung != this.Verteilung[i].PosBezeichnung )
                {
                    return false;
                }
                if ( ve.ErgaenzungsText != this.Verteilung[i].ErgaenzungsText )
                {
                    return false;
                }
                if ( ve.Reihe != this.Verteilung[i].Reihe )
                {
                    return false;
                }
                if ( ve.Bauteilfaktor != this.Verteilung[i].Bauteilfaktor )
                {
                    return false;
                }
                if ( ve.Verlegefaktor != this.Verteilung[i].Verlegefaktor )
                {
                    return false;
                }
                if ( ve.Bits != this.Verteilung[i].Bits )
                {
                    return false;
                }
                if ( ve.xText != this.Verteilung[i].xText )
                {
                    return false;
                }
                if ( ve.yText != this.Verteilung[i].yText )
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Builds a new instance with the same name, outline type and elements, then normalizes the
        /// angle. A Winkel of -90 therefore becomes 270 in the copy, and IstGleich against the
        /// source then returns false.
        /// </summary>
        public clsVerteilungsElement GetCopy()
        {
            clsVerteilungsElement ve = new clsVerteilungsElement();

            ve.VerteilungsName = this.VerteilungsName;
            ve.Winkel = this.Winkel;
            ve.TypUmriss = this.TypUmriss;
            int anz = this.Verteilung.Length;
            for ( int i = 0; i < anz; i++ )
            {
                ve.AddVerteilungsElement( this.Verteilung[i] );

            }
            ve.CheckVerteilungsElemente();
            return ve;
        }


		public int GetAnzahlElemente()
		{
			return Verteilung.Length;
		}
		/// <summary>
		/// Appends a copy of the struct by growing the array by one, which copies the whole array
		/// on each call. Returns the new element's index, which equals the old count.
		/// </summary>
		public int AddVerteilungsElement( VerteilungObvozo VerteilungsElement )
		{
			int acnt = Verteilung.Length;
			Array.Resize( ref Verteilung, acnt + 1 );

			Verteilung[ acnt ] = VerteilungsElement;

			return acnt;
		}

        /// <summary>
        /// Replaces name, angle, outline type and the whole element array with those of
        /// eVerteilung, following the same steps as SetVerteilung; existing elements are discarded,
        /// not kept.
        /// </summary>
        public void AddVerteilung( clsVerteilungsElement eVerteilung )
        {
            this.VerteilungsName = eVerteilung.VerteilungsName;
            this.Winkel = eVerteilung.Winkel;
            this.TypUmriss = eVerteilung.TypUmriss;
            int anz = eVerteilung.GetAnzahlElemente();
            this.Verteilung = new VerteilungObvozo[ anz ];
            for ( int i = 0; i < anz; i++ )
            {
                this.Verteilung[ i ] = eVerteilung.GetVerteilungsElement( i );
            }
        }
        
        /// <summary>
        /// Replaces this instance's contents with those of eVerteilung in a freshly allocated
        /// array, so later adds to either instance do not affect the other.
        /// </summary>
        public void SetVerteilung( clsVerteilungsElement eVerteilung )
		{
			this.VerteilungsName = eVerteilung.VerteilungsName;
			this.Winkel = eVerteilung.Winkel;
			this.TypUmriss = eVerteilung.TypUmriss;
			int anz = eVerteilung.GetAnzahlElemente();
			this.Verteilung = new VerteilungObvozo[ anz ];

			for ( int i = 0; i < anz; i++ )
			{
				this.Verteilung[ i ] = eVerteilung.GetVerteilungsElement( i );
			}
		}
		/// <summary>
		/// Writes this instance into eVerteilung: the header fields are overwritten, but the
		/// elements are appended after any it already holds, so the target must be empty for an
		/// exact copy.
		/// </summary>
		public void GetVerteilung( clsVerteilungsElement eVerteilung )
		{
			eVerteilung.VerteilungsName = this.VerteilungsName;
			eVerteilung.Winkel			= this.Winkel;
			eVerteilung.TypUmriss		= this.TypUmriss;

			for ( int i = 0; i < this.Verteilung.Length; i++ )
			{
				eVerteilung.AddVerteilungsElement( this.Verteilung[ i ]  );
			}
		}
        
        /// <summary>
        /// Returns a copy, so changes to it reach the list only through SetVerteilungsElement with
        /// the same index. An index outside 0..count-1 throws IndexOutOfRangeException.
        /// </summary>
        public VerteilungObvozo GetVerteilungsElement( int Index )
		{
			return this.Verteilung[ Index ];
		}
		public void SetVerteilungsElement( int Index, VerteilungObvozo ve )
		{
			this.Verteilung[ Index ] = ve;
		}
		/// <summary>
		/// Adds 360 until the angle is no longer below -0.0001: -450 becomes -90 and then 270,
		/// while -0.00005 stays as it is. Angles of 360 or more are left unchanged.
		/// </summary>
		public void CheckVerteilungsElemente()
		{
			while( Winkel + 0.0001 < 0.0 )
			{
				Winkel += 360.0;
			}

		}

        public clsVerteilungsElement()
        {

        }

    }
}
