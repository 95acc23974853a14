/*
 * Builds a marker symbol for one drawing element, a line, circle or arc read from a
 * clsPolygonSuchen, into the zeichnungsElemente collection. A line is shortened by AbstandAnfang
 * at its start and AbstandEnde at its end; ZeichneMarkierung and calcGesamtLaenge both compute
 * this trimmed line, the first to place a start dot and two end strokes, the second to cache its
 * length in GesamtLaenge.
 */
#region using Directives

using System;
using norreRio;
using calveLio;

#endregion

namespace raltaVia.Utilities
{
	public class clsRandMarkierung : ICloneable
	{
		#region Felder

		private double x0 = 0;
		private double y0 = 0;
		private double x1 = 0;
		private double y1 = 0;
		private double z1 = 0;
		private int typ = 0;
		private double abstandStart = 0;
		private double abstandEnde = 0;
		private double gesamtLaenge = 0;

		private clsElemente zeichnungsElemente = new clsElemente();

		#endregion

		#region Konstruktoren

		public clsRandMarkierung() {}

		public clsRandMarkierung(zenlalixToolBox7.clsPolygonSuchen ps)
		{
			this.zeichnungsElemente = new clsElemente();
			// HoleElement fills the coordinates of element 0 and returns its kind:
			// ZeichneMarkierung treats 0 as nothing, 1 line, 2 circle, 3 arc.
			this.typ = ps.HoleElement(0, ref this.x0, ref this.y0, ref this.x1, ref this.y1, ref this.z1);
		}

		#endregion

		#region public-Methoden

		public void ZeichneMarkierung()
		{
			// Cleared first so repeated calls replace the symbol instead of adding to it.
			this.zeichnungsElemente.ClearElemente();
			DDPoint linie  = new DDPoint(x0, y0, x1, y1);
			double winkel = clsVektor2D.Punkt2Winkel(linie);
			DPoint sDrehAchse = new DPoint(x0,y0);
			// Turns the end point about the start by -winkel so the line runs along x, applies
			// both offsets to x, then turns both points back. Example: (0,0)–(10,0) with offsets 1
			// and 2 becomes (1,0)–(8,0).
			clsVektor2D.DrehePunktXY(-winkel, sDrehAchse.x0, sDrehAchse.y0, ref linie.x1, ref linie.y1);
			linie.x0 = linie.x0 + this.abstandStart;
			linie.x1 = linie.x1 - this.abstandEnde;
			clsVektor2D.DrehePunktXY(winkel, sDrehAchse.x0, sDrehAchse.y0,ref linie.x0, ref linie.y0);
			clsVektor2D.DrehePunktXY(winkel, sDrehAchse.x0, sDrehAchse.y0, ref linie.x1, ref linie.y1);
			clsElement tmpElement = null;
			switch (this.typ)
			{
				// typ 0 leaves the collection empty.
				case 0:
					return;

				case 1:
					tmpElement = new clsEleLinie(linie.x0, linie.y0, linie.x1, linie.y1);
					break;

				// Only lines use the trimmed coordinates; circles and arcs take the raw fields.
				case 2:
					tmpElement = new clsEleKreis(this.x0, this.y0, this.x1);
					break;

				case 3:
					tmpElement = new clsEleBogen(this.x0, this.y0, this.x1, this.y1, this.z1);
					break;

			}

			tmpElement.Stift = Configuration.StiftRandMarkierung;
			tmpElement.LinienTyp = Configuration.LineTypeDurchgehend;


			clsEleKreis tmpStart = this.zeichnungsElemente.AddKreis();
			DPoint endPunkt = new DPoint(tmpElement.x1, tmpElement.y1);
			switch (this.typ)
			{
				case 1:
					tmpStart.x0 = tmpElement.x0;  
					tmpStart.y0 = tmpElement.y0;  
					break;
				case 3:
					// Arc start and end: the point x1 right of the centre, turned about the centre
					// by y1 and by z1.
					DPoint stPunkt = new DPoint(tmpElement.x0 + tmpElement.x1, tmpElement.y0);
					DPoint enPunkt = new DPoint(tmpElement.x0 + tmpElement.x1, tmpElement.y0);
					clsVektor2D.DrehePunktXY(tmpElement.y1, tmpElement.x0, tmpElement.y0, ref stPunkt.x0, ref stPunkt.y0);
					clsVektor2D.DrehePunktXY(tmpElement.z1, tmpElement.x0, tmpElement.y0, ref enPunkt.x0, ref enPunkt.y0);

					tmpStart.x0 = stPunkt.x0; 
					tmpStart.y0 = stPunkt.y0; 
					endPunkt = enPunkt;
					break;
				case 2:
					// For a circle the strokes sit at the point x1 right of the centre.
					endPunkt = new DPoint(tmpElement.x0 + tmpElement.x1, tmpElement.y0);
					break;
			}
			// Start dot radius 0.1; the end strokes below are 0.4 long.
			tmpStart.Radius = 0.1;
			tmpStart.Stift = Configuration.StiftRandMarkierung;
			tmpStart.LinienTyp = Configuration.LineTypeDurchgehend;

			clsElement tmpS = this.zeichnungsElemente.AddLinie();
			tmpS.x0 = endPunkt.x0;  
			tmpS.y0 = endPunkt.y0;
			tmpS.x1 = endPunkt.x0 + 0.4;  
			tmpS.y1 = endPunkt.y0;
			tmpS.Stift = Configuration.StiftRandMarkierung;
			tmpS.LinienTyp = Configuration.LineTypeDurchgehend;
			// Both strokes start at endPunkt; their far ends turn to winkel + 150 and winkel +
			// 210, symmetric about winkel + 180, with winkel taken from the raw x0..y1 whatever
			// typ is.
			clsVektor2D.DrehePunktXY(winkel + 150, endPunkt.x0, endPunkt.y0, ref tmpS.x1, ref tmpS.y1);

			clsElement tmpE = this.zeichnungsElemente.AddLinie();
			tmpE.x0 = endPunkt.x0;  
			tmpE.y0 = endPunkt.y0;
			tmpE.x1 = endPunkt.x0 + 0.4;  
			tmpE.y1 = endPunkt.y0;
			tmpE.Stift = Configuration.StiftRandMarkierung;
			tmpE.LinienTyp = Configuration.LineTypeDurchgehend;
			clsVektor2D.DrehePunktXY(winkel + 210, endPunkt.x0, endPunkt.y0, ref tmpE.x1, ref tmpE.y1);
		}

		/// <summary>
		/// Applies the same trim whatever typ is and caches the chord length; call again after
		/// changing coordinates or offsets, since GesamtLaenge is not recomputed on read. Example:
		/// (0,0)–(10,0) with offsets 1 and 2 gives 7.
		/// </summary>
		public void calcGesamtLaenge()
		{
			DDPoint linie  = new DDPoint(x0, y0, x1, y1);
			double winkel = clsVektor2D.Punkt2Winkel(linie);
			DPoint sDrehAchse = new DPoint(x0,y0);
			clsVektor2D.DrehePunktXY(-winkel, sDrehAchse.x0, sDrehAchse.y0, ref linie.x1, ref linie.y1);
			linie.x0 = linie.x0 + this.abstandStart;
			linie.x1 = linie.x1 - this.abstandEnde;
			clsVektor2D.DrehePunktXY(winkel, sDrehAchse.x0, sDrehAchse.y0,ref linie.x0, ref linie.y0);
			clsVektor2D.DrehePunktXY(winkel, sDrehAchse.x0, sDrehAchse.y0, ref linie.x1, ref linie.y1);
			this.gesamtLaenge = clsVektor2D.Linie2Laenge(linie);
		}

		#endregion

		#region Properties

		public clsElemente ZeichnungsElemente
		{
			set
			{
				this.zeichnungsElemente = value;
			}
			get
			{
				return this.zeichnungsElemente;
			}
		}

		public double AbstandAnfang
		{
			set 
			{ 
				this.abstandStart = value; 
			}
			get 
			{ 
				return this.abstandStart; 
			}
		}

		public double AbstandEnde
		{
			set 
			{ 
				this.abstandEnde = value; 
			}
			get 
			{ 
				return this.abstandEnde; 
			}
		}

		public double GesamtLaenge
		{
			get 
			{ 
				return this.gesamtLaenge; 
			}
		}

		public double X0
		{
			set 
			{
				this.x0 = value;
			}
			get 
			{
				return this.x0;
			}
		}

		public double Y0
		{
			set 
			{
				this.y0 = value;
			}
			get 
			{
				return this.y0;
			}
		}

		public double X1
		{
			set 
			{
				this.x1 = value;
			}
			get 
			{
				return this.x1;
			}
		}

		public double Y1
		{
			set 
			{
				this.y1 = value;
			}
			get 
			{
				return this.y1;
			}
		}

		#endregion

		#region ICloneable-Memebers

		/// <summary>
		/// MemberwiseClone copies the numbers, but the clone shares the same clsElemente instance
		/// with the original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
