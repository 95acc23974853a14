/*
 * Holds the machine limits for mats and bars, each with a default value, and exposes them through
 * read/write properties. GetMaschinenDatenString flattens all fourteen values into one
 * comma-separated line in a fixed order. Nothing is validated, so any int or bool set through a
 * property is taken as is.
 */
using System;

namespace selveTra
{
	/// <summary>
	/// Summary description for MaschinenDaten.
	/// </summary>
	public class MaschinenDaten
	{
		public int MinLaenge{get{return this._minLaenge;}set{this._minLaenge = value;}}
		public int MinBreite{get{return this._minBreite;}set{this._minBreite = value;}}

		public int MaxLaenge{get{return this._maxLaenge;}set{this._maxLaenge = value;}}
		public int MaxBreite{get{return this._maxBreite;}set{this._maxBreite = value;}}

		/// <summary>
		/// These public properties end in "Ld"/"Qd" and differ only in letter case from the private
		/// fields ending in "LD"/"QD" that they read and write.
		/// </summary>
		public int MinUeberstandLd{get{return this.MinUeberstandLD;}set{this.MinUeberstandLD = value;}}
		public int MinUeberstandQd{get{return this.MinUeberstandQD;}set{this.MinUeberstandQD = value;}}

		public int RasterLd{get{return this.RasterLD;}set{this.RasterLD = value;}}
		public int RasterMinLd{get{return this.RasterMinLD;}set{this.RasterMinLD = value;}}
		public int RasterQd{get{return this.RasterQD;}set{this.RasterQD = value;}}
		public int RasterMinQd{get{return this.RasterMinQD;}set{this.RasterMinQD = value;}}

		public bool LdDoppelstabErlaubt{get{return this.LDDoppelstabErlaubt;}set{this.LDDoppelstabErlaubt = value;}}
		public bool QdDoppelstabErlaubt{get{return this.QDDoppelstabErlaubt;}set{this.QDDoppelstabErlaubt = value;}}
		public bool LdDoppelstabVersetzt{get{return this.LDDoppelstabVersetzt;}set{this.LDDoppelstabVersetzt = value;}}
		public bool QdDoppelstabVersetzt{get{return this.QDDoppelstabVersetzt;}set{this.QDDoppelstabVersetzt = value;}}

		#region Datenfelder
		private int _minLaenge = 800;
		private int _minBreite = 800;

		private int _maxLaenge = 13000;
		private int _maxBreite = 3500;
			
		private int MinUeberstandLD = 15;
		private int MinUeberstandQD = 15;
		/// <summary>
		/// RasterLD and RasterQD have no initializer, so they start at 0. Both QD flags start
		/// false, while both LD flags start true.
		/// </summary>
		private int RasterLD;
		private int RasterMinLD = 50;
		private int RasterQD ;
		private int RasterMinQD = 35;

		private bool LDDoppelstabErlaubt = true;
		private bool QDDoppelstabErlaubt;
		private bool LDDoppelstabVersetzt = true;
		private bool QDDoppelstabVersetzt;
		#endregion

		#region Methodenaufrufe
		/// <summary>
		/// MaschinenDatenwerte als String-String Objekt
		/// </summary>
		public string GetMaschinenDatenString()
		{
			string erg;

			// The order is fixed: four size limits, two overhangs, then the LD group (raster, min
			// raster, two flags) and the QD group in the same pattern. A reader that splits on
			// commas must follow these positions.
			erg = MinLaenge.ToString() + ",";
			erg = erg + MinBreite.ToString() + ",";
			erg = erg + MaxLaenge.ToString() + ",";
			erg = erg + MaxBreite.ToString() + ",";
			erg = erg + this.MinUeberstandLD.ToString() + ",";
			erg = erg + this.MinUeberstandQD.ToString() + ",";
			erg = erg + this.RasterLD.ToString() + ",";
			erg = erg + this.RasterMinLD.ToString() + ",";
			// The flags are written as "1" or "0", not as True/False.
			if(this.LDDoppelstabErlaubt == true)
				erg = erg + "1,";
			else
				erg = erg + "0,";
			if(this.LDDoppelstabVersetzt == true)
				erg = erg + "1,";
			else
				erg = erg + "0,";
			erg = erg + this.RasterQD.ToString() + ",";
			erg = erg + this.RasterMinQD.ToString() + ",";
			if(this.QDDoppelstabErlaubt == true)
				erg = erg + "1,";
			else
				erg = erg + "0,";
			// The last value has no trailing comma, so the 14 values are separated by 13 commas.
			// With the defaults the result is "800,800,13000,3500,15,15,0,50,1,1,0,35,0,0".
			if(this.QDDoppelstabVersetzt == true)
				erg = erg + "1";
			else
				erg = erg + "0";

			return erg;
		}
		#endregion
	}
}
