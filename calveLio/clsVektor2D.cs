using System;

namespace calveLio
{
	public static class clsVektor2D
	{
		private const double pib = Math.PI / 180;
		private const double ArbMin = 1.0 / 64;

		/// <summary>
		/// Wandelt zwei Punkte in eine Parallele um
		/// </summary>
		/// <param name="xA">[double] x-Wert des Anfangspunktes</param>
		/// <param name="yA">[double] y-Wert des Anfangspunktes</param>
		/// <param name="xE">[double] x-Wert des Endpunktes</param>
		/// <param name="yE">[double] y-Wert des Endpunktes</param>
		/// <param name="Abstand">[double] Abstand der Parallelen zur Ursprungslinie</param>
		/// <returns>[DDPoint]</returns>
		public static DDPoint Linie2Parallel(double xA, double yA,
				double xE, double yE, double Abstand)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double Winkel;
			DDPoint lParallel;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			Winkel = Punkt2Winkel(xA, yA, xE, yE);	//Trick: Wir drehen die Linie zurck, damit die Parallele
			// The end point is turned about the start so the line lies along +x. The offset is
			// then just +Abstand in y, and both ends are turned back. A positive Abstand lies to
			// the left of A→E.
			DrehePunktXY(-Winkel, xA, yA, ref xE, ref yE);	//gerade ist, und wir nur noch den Yw-Wert zu erhhen brauchen
			lParallel = new DDPoint(xA, yA + Abstand, xE, yE + Abstand);
			// 	Wir drehen die Parallele wieder hoch. zurck
			DrehePunktXY(Winkel, xA, yA, ref lParallel.x0, ref lParallel.y0);
			DrehePunktXY(Winkel, xA, yA, ref lParallel.x1, ref lParallel.y1);
			return lParallel;
		}
		/// <summary>
		/// berechnet die Linienlnge
		/// </summary>
		/// <param name="xA">[double] x-Wert des Anfangspunktes</param>
		/// <param name="yA">[double] y-Wert des Anfangspunktes</param>
		/// <param name="xE">[double] x-Wert des Endpunktes</param>
		/// <param name="yE">[double] y-Wert des Endpunktes</param>
		/// <returns>[double]</returns>
		public static double Linie2Laenge(double xA, double yA, double xE, double yE)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double dx, dy;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			dx = (xE - xA);
			dy = (yE - yA);
			return Math.Sqrt((dx * dx) + (dy * dy));
		}
		public static double Linie2Laenge(double xA, double yA, double zA,
				double xE, double yE, double zE)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double dx, dy, dz;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			dx = (xE - xA);
			dy = (yE - yA);
			dz = (zE - zA);
			return Math.Sqrt((dx * dx) + (dy * dy) + (dz * dz));
		}
		public static double Linie2Laenge(DDPoint p)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return Linie2Laenge(p.x0, p.y0, p.z0, p.x1, p.y1, p.z1);
		}
		public static double Kreis2Laenge(double Radius)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return Radius * 2 * Math.PI;
		}
		public static double Bogen2Laenge(double Radius, double Winkel)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return Bogen2Laenge(Radius, 0, Winkel);
		}
		public static double Bogen2Laenge(double Radius, double AWkl, double EWkl)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return Radius * Math.PI * ((EWkl - AWkl) / 180);
		}
		public static double Laenge2Bogen(double Radius, double Laenge)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// In diesem Bereich werden die Variablen des Routinenkopfes definiert
			// ***** Variablen Initialisieren
			// ***** Quelltexte
			return (Laenge * 180 / (Radius * Math.PI));
		}

		public static int Bogen2Linie(double xK, double yK, double rad, double aw, double ew, double Lae, ref DPoint[] p)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			int i;
			double w;
			double d;
			double dx, dy;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			w = ew - aw;
			d = Math.PI * rad * 2 * (w / 360);
			// Number of chords from arc length / wanted step length, at least 8. i++ adds the end
			// point, so the array holds i points. A given array is reused only when it is large
			// enough.
			i = Convert.ToInt32(d / Lae) + 1;
			if (i < 8)
				i = 8;

			// Each point is the start point (xK+rad, yK) turned about the centre. Example: aw=0,
			// ew=90 gives 8 steps of 11.25 degrees and 9 points.
			w = w / i;
			d = aw;
			i++;
			if (p != null)
			{
				if (p.Length < i)
					p = new DPoint[i ];
			}
			else
				p = new DPoint[i ];

			dx = xK + rad;
			dy = yK;
			DrehePunktXY(d, xK, yK, ref dx, ref dy);

			p[0] = new DPoint(dx, dy);

			for (int c = 1; c < i; c++)
			{
				d = d + w;

				dx = xK + rad;
				dy = yK;
				DrehePunktXY(d, xK, yK, ref dx, ref dy);

				p[c] = new DPoint(dx, dy);
			}
			return i;
		}


		/// <summary>
		/// bildet einen Winkel auf den Bereich 0 - <360 ab
		/// </summary>
		/// <param name="Winkel">[double] zu normalisierender Winkel</param>
		/// <returns>[double] normalisierter Winkel</returns>
		public static double Winkel2Normal(double Winkel)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if ((Winkel > 360) || (Winkel <= -360))
				return Winkel - (Math.Truncate(Winkel / 360) * 360);
			else if (Winkel < 0)
				return Winkel + 360;
			return Winkel;
		}
		/// <summary>
		/// stellt die Zentriwinkel so ein, dass StartWinkel positiv bleibt und EndWinkel gre ist als StartWinkel
		/// </summary>
		/// <param name="AnfangsWinkel">[ref double] Start-Winkel</param>
		/// <param name="EndWinkel">[ref double] End-Winkel</param>
		public static void Winkel2Winkel(ref double AnfangsWinkel, ref double EndWinkel)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double d;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			d = EndWinkel - AnfangsWinkel;
			// Normalising the span keeps ew - aw in 0..360. A reversed pair like aw=350, ew=10
			// becomes 350..370.
			d = Winkel2Normal(d);  // scheint doch noch ntig zu sein

			AnfangsWinkel = Winkel2Normal(AnfangsWinkel);
			EndWinkel = AnfangsWinkel + d;

			// Only runs when the start angle is negative after normalising (from -360 < x < 0
			// paths). It shifts both angles together so the span stays the same.
			while ((AnfangsWinkel < 0) || (EndWinkel < 0))
			{
				AnfangsWinkel = AnfangsWinkel + 360;
				EndWinkel = EndWinkel + 360;
			}
		}
		/// <summary>
		/// setzt einen Punkt mit einem Winkel und einem Abstand der im Koordinatenursprung startet
		/// </summary>
		/// <param name="Winkel">[double] Winkel</param>
		/// <param name="Radius">[double] Abstand</param>
		/// <param name="xP">[ref double] x-Wert des Ergebnispunktes</param>
		/// <param name="yP">[ref double] y-Wert des Ergebnispunktes</param>
		public static void Winkel2Punkt(double Winkel, double Radius, ref double xP, ref double yP)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double gfm;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			gfm = Winkel * pib;
			xP = Math.Cos(gfm) * Radius;
			yP = Math.Sin(gfm) * Radius;
		}
		/// <summary>
		/// setzt einen Punkt mit einem Winkel und einem Abstand der nicht im Koordinatenursprung startet
		/// </summary>
		/// <param name="Winkel">[double] Winkel</param>
		/// <param name="Radius">[double] Abstand</param>
		/// <param name="xOff">[double] XUrpsung</param>
		/// <param name="yOff">[double] YUrpsung</param>
		/// <param name="xP">[ref double] x-Wert des Ergebnispunktes</param>
		/// <param name="yP">[ref double] y-Wert des Ergebnispunktes</param>
		public static void Winkel2Punkt(double Winkel, double Radius, double xOff, double yOff, ref double xP, ref double yP)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double gfm;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			gfm = Winkel * pib;
			xP = Math.Cos(gfm) * Radius + xOff;
			yP = Math.Sin(gfm) * Radius + yOff;
		}
		/// <summary>
		/// errechnet den Winkel zwischen der x-Achse und der Linie 0 => Punkt
		/// macht dabei das Gegenteil von Winkel2Punkt
		/// </summary>
		/// <param name="xPkt">[double] x-Wert des Anfangspunktes</param>
		/// <param name="yPkt">[double] y-Wert des Anfangspunktes</param>
		/// <returns>[double]</returns>
		public static double Punkt2Winkel(double xPkt, double yPkt)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double wkl = 0;
			const double DBL_EPSILON = 1.0E-7;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if (xPkt == 0)
			{
				if (yPkt < 0)
					wkl = 270;
				else
					wkl = 90;
				return wkl;
			}
			try
			{
				wkl = yPkt / xPkt;
			}
			catch
			{
				if (yPkt < 0)
					wkl = 270;
				else
					wkl = 90;
				return wkl;
			}
			try
			{
				wkl = Math.Atan(wkl) / pib;
			}
			catch
			{
				if (yPkt < 0)
					wkl = 270;
				else
					wkl = 90;
				return wkl;
			}
			// Atan only covers -90..90. For x < 0 the quadrant is fixed with +180, and for a small
			// negative y with x > 0 with +360. A y between -1e-7 and 0 keeps a tiny negative
			// result instead of wrapping to 360.
			if ((xPkt < 0) && (yPkt < 0))
				wkl = wkl + 180;
			else if (xPkt < 0)
				wkl = 180 + wkl;
			else if ((yPkt + DBL_EPSILON) < 0)
				wkl = wkl + 360;
			return wkl;
		}
		/// <summary>
		/// errechnet den Winkel zwischen der x-Achse und der Linie xA,yA => xE,yE
		/// </summary>
		/// <param name="xA">[double] x-Wert des Anfangspunktes</param>
		/// <param name="yA">[double] y-Wert des Anfangspunktes</param>
		/// <param name="xE">[double] x-Wert des Endpunktes</param>
		/// <param name="yE">[double] y-Wert des Endpunktes</param>
		/// <returns>[double]</returns>
		public static double Punkt2Winkel(double xA, double yA, double xE, double yE)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return Punkt2Winkel(xE - xA, yE - yA);
		}
		/// <summary>
		/// errechnet den Winkel zwischen der x-Achse und der Linie Linie.Anfang => Linie.Ende
		/// </summary>
		/// <param name="Linie">[DDPoint] Linie</param>
		/// <returns>[double]</returns>
		public static double Punkt2Winkel(DDPoint Linie)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return Punkt2Winkel(Linie.x0, Linie.y0, Linie.x1, Linie.y1);
		}

		public static int IstWinkelImBogen(double aw, double ew, double xw)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			const double Eps = 1.0E-7;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			aw = Winkel2Normal(aw);
			ew = Winkel2Normal(ew);
			// Arc aw..ew is counter-clockwise. If the end lies below the start after normalising,
			// it wraps past 360. xw is also tested shifted by +360 so that an angle after the wrap
			// still matches. xw is expected in 0..<360.
			if ((aw - Eps) > ew)
				ew = 360 + ew;

			if (((xw + Eps) >= aw) && ((xw - Eps) <= ew))
				return 1;  // Ja

			xw = 360 + xw;
			if (((xw + Eps) >= aw) && ((xw - Eps) <= ew))
				return 1;  // Ja

			return 0; // Nein
		}
		/// <summary>
		/// dreht einen Punkt und errechnet die neuen x,y-Werte
		/// </summary>
		/// <param name="Winkel">[double] Winkel um den gedreht werden soll</param>
		/// <param name="xDrehPkt">[double] xw Mittelpunkt um den gedreht werden soll</param>
		/// <param name="yDrehPkt">[double] yw Mittelpunkt um den gedreht werden soll</param>
		/// <param name="xPkt">[ref double] x-Wert des zu drehenden Punktes</param>
		/// <param name="yPkt">[ref double] y-Wert des zu drehenden Punktes</param>
		public static void DrehePunktXY(double Winkel, double xDrehPkt, double yDrehPkt,
				ref double xPkt, ref double yPkt)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double dx, dy;
			double gfm;
			double Rcos, Rsin;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if (Winkel == 0)
				return;

			// Counter-clockwise rotation by Winkel degrees about the given point. A zero angle
			// returns early so that the inputs stay exactly unchanged.
			gfm = Winkel * pib;
			Rcos = Math.Cos(gfm);
			Rsin = Math.Sin(gfm);
			dx = xPkt - xDrehPkt;
			dy = yPkt - yDrehPkt;

			xPkt = (dx * Rcos) - (dy * Rsin) + xDrehPkt;
			yPkt = (dx * Rsin) + (dy * Rcos) + yDrehPkt;
		}

		public static int IstPunktAufLinie(double xA, double yA, double xE, double yE, double xs, double ys)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			const double Eps = 1.0E-7;
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if ((((((xs + Eps) >= xA) && ((xs - Eps) <= xE)) ||
					(((xs + Eps) >= xE) && ((xs - Eps) <= xA)))) &&
				(((((ys + Eps) >= yA) && ((ys - Eps) <= yE)) ||
					(((ys + Eps) >= yE) && ((ys - Eps) <= yA)))))
				return 1;// Ja

			return 0;  	// Nein
		}

		public static int IstPunktAufLinie(DDPoint Linie, double xs, double ys)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return IstPunktAufLinie(Linie.x0, Linie.y0, Linie.x1, Linie.y1, xs, ys);
		}
		/// <summary>
		/// errechnet den Schnittpunkt 2er Geraden,
		/// es wird nicht geprft ob der Schnittpunkt innerhalb der definierten Linien liegt.
		/// </summary>
		/// <param name="p1">[DDPoint] 1. Gerade</param>
		/// <param name="p2">[DDPoint] 2. Gerade</param>
		/// <param name="xs">[ref double] errechneter x-xw der Schnittpunkte</param>
		/// <param name="ys">[ref double] errechneter y-xw der Schnittpunkte</param>
		/// <returns>int = 0 keine Schnittpunkte, = 1 1 Schnittpunkt</returns>
		public static int SchnittLinieLinie(DDPoint p1, DDPoint p2, ref double xs, ref double ys)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			int t = 0;
			double m = 0;
			double dx = 0;
			double dy = 0;
			// ***** Variablen
			double dx1, dy1, dx2, dy2;
			double w;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			dx1 = (p1.x1 - p1.x0);
			dy1 = (p1.y1 - p1.y0);
			dx2 = (p2.x1 - p2.x0);
			dy2 = (p2.y1 - p2.y0);
			if ((0 == dy1))
			{
				if ((0 == dx1) || (0 == dy2))
					return 0;

				ys = p1.y0;
				if ((0 == dx2))
				{
					xs = p2.x0;
					return 1;
				}
				m = dy2 / dx2;
				if (Double.IsInfinity(m))
				{
					xs = p2.x0;
					return 1;
				}
				// Horizontal p1 against a sloped p2: x offset = dy / slope. Example: p2 from (0,0)
				// with slope 2 and p1 at y=4 gives xs = 0 + 4/2 = 2.
				m = (p1.y0 - p2.y0) / m;
				if (Double.IsNaN(m))
					return 0;

				xs = p2.x0 + m;
				return 1;
			}
			else if ((0 == dy2))
			{
				if ((0 == dx2))
					return 0;

				ys = p2.y0;
				if ((0 == dx1))
				{
					xs = p1.x0;
					return 1;
				}
				m = dy1 / dx1;
				if (Double.IsInfinity(m))
				{
					xs = p1.x0;
					return 1;
				}
				m = (p2.y0 - p1.y0) / m;
				if (Double.IsNaN(m))
					return 0;

				xs = p1.x0 + m;
				return 1;
			}
			else if ((0 == dx1))
			{
				xs = p1.x0;
				m = dy2 / dx2;
				if (Double.IsInfinity(m))
					return 0;

				// Vertical p1: ys follows from p2's slope times the x distance. A NaN product (0 *
				// infinity) falls back to p2.y0.
				m = (p1.x0 - p2.x0) * m;
				if (Double.IsNaN(m))
				{
					ys = p2.y0;
					return 1;
				}
				ys = p2.y0 + m;
				return 1;
			}
			else if ((0 == dx2))
			{
				xs = p2.x0;
				m = dy1 / dx1;
				if (Double.IsInfinity(m))
					return 0;

				m = (p2.x0 - p1.x0) * m;
				if (Double.IsNaN(m))
				{
					ys = p1.y0;
					return 1;
				}
				ys = p1.y0 + m;
				return 1;
			}
			m = dy2 / dx2;
			if (Double.IsInfinity(m))
			{
				w = dy1 / dx1;
				if (Double.IsInfinity(w))
					return 0;
			}
			else
			{
				w = dy1 / dx1;
				if (Double.IsInfinity(w))
				{
					w = m;
					t = 1;
				}
				else
				{
					if (Math.Abs(m) < Math.Abs(w))
					{
						w = m;
						t = 1;
					}
				}
			}
			// General case: both lines are turned by -atan(slope) of the flatter line so that it
			// becomes horizontal. The horizontal-line branch above is then reused and the result
			// is turned back. t records whether p2 was the one made flat.
			w = Math.Atan((-w));
			m = Math.Cos(w);
			w = Math.Sin(w);
			if (0 != t)
				dy = (p2.x0 * w) + (p2.y0 * m);
			else
				dy = (p1.x0 * w) + (p1.y0 * m);

			if (0 != t)
				t = SchnittLinieLinie((p2.x0 * m) - (p2.y0 * w),
						dy,
						(p2.x1 * m) - (p2.y1 * w),
						dy,
						(p1.x0 * m) - (p1.y0 * w),
						(p1.x0 * w) + (p1.y0 * m),
						(p1.x1 * m) - (p1.y1 * w),
						(p1.x1 * w) + (p1.y1 * m),
						ref dx,
						ref dy);
			else
				t = SchnittLinieLinie((p1.x0 * m) - (p1.y0 * w),
						dy,
						(p1.x1 * m) - (p1.y1 * w),
						dy,
						(p2.x0 * m) - (p2.y0 * w),
						(p2.x0 * w) + (p2.y0 * m),
						(p2.x1 * m) - (p2.y1 * w),
						(p2.x1 * w) + (p2.y1 * m),
						ref dx,
						ref dy);
			if (0 != t)
			{
				// The inverse rotation needs only the sign of the sine flipped, because the cosine
				// is unchanged.
				w = -w;
				xs = (dx * m) - (dy * w);
				ys = (dx * w) + (dy * m);
			}
			return t;
		}
		public static int SchnittLinieLinie(double xA1, double yA1, double xE1, double yE1,
				double xA2, double yA2, double xE2, double yE2,
				ref double xs, ref double ys)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return SchnittLinieLinie(new DDPoint(xA1, yA1, xE1, yE1),
					new DDPoint(xA2, yA2, xE2, yE2),
					ref xs, ref ys);
		}
		/// <summary>
		/// errechnet die maximal 2 Schnittpunkte,falls vorhanden, die die unendlich lange
		/// in beide Richtungen gedachte Gerade mit einem Kreis hat.
		/// </summary>
		/// <param name="p">[DDPoint] Linie</param>
		/// <param name="xK">[double] x-Wert des Kreismittelpunktes</param>
		/// <param name="yK">[double] y-Wert des Kreismittelpunktes</param>
		/// <param name="rad">[double] Radius des Kreises</param>
		/// <param name="xs1">[ref double] x-Wert errechneter erster Schnittpunkt</param>
		/// <param name="ys1">[ref double] y-Wert errechneter erster Schnittpunkt</param>
		/// <param name="xs2">[ref double] x-Wert errechneter zweiter Schnittpunkt</param>
		/// <param name="ys2">[ref double] y-Wert errechneter zweiter Schnittpunkt</param>
		/// <returns>[int] 0 = keine Schnittpunkte, 1 = 1 Schnittpunkt, 2 = 2 Schnittpunkte</returns>
		public static int SchnittLinieKreis(DDPoint p, double xK, double yK, double rad,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return SchnittLinieKreis(p.x0, p.y0, p.x1, p.y1, xK, yK, rad,
					ref xs1, ref ys1,
					ref xs2, ref ys2);

		}
		/// <summary>
		/// errechnet die maximal 2 Schnittpunkte,falls vorhanden, die die unendlich lange
		/// in beide Richtungen gedachte Gerade mit einem Kreis hat.
		/// </summary>
		/// <param name="xA">[double] x-Anfangswert der Geraden</param>
		/// <param name="yA">[double] y-Anfangswert der Geraden</param>
		/// <param name="xE">[double] x-Endwert der Geraden</param>
		/// <param name="yE">[double] y-Endwert der Geraden</param>
		/// <param name="xK">[double] x-Wert des Kreismittelpunktes</param>
		/// <param name="yK">[double] y-Wert des Kreismittelpunktes</param>
		/// <param name="rad">[double] Radius des Kreises</param>
		/// <param name="xs1">[ref double] x-Wert errechneter erster Schnittpunkt</param>
		/// <param name="ys1">[ref double] y-Wert errechneter erster Schnittpunkt</param>
		/// <param name="xs2">[ref double] x-Wert errechneter zweiter Schnittpunkt</param>
		/// <param name="ys2">[ref double] y-Wert errechneter zweiter Schnittpunkt</param>
		/// <returns>[int] 0 = keine Schnittpunkte, 1 = 1 Schnittpunkt, 2 = 2 Schnittpunkte</returns>
		public static int SchnittLinieKreis(double xA, double yA,
				double xE, double yE,
				double xK,
				double yK,
				double rad,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			int n = 0;
			// ***** Variablen
			double dx, dy;
			double gfm;
			double y2, y1;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			dx = (xE - xA);
			dy = (yE - yA);
			if ((0 == dy))
			{
				if ((0 == dx))
					return 0;

				y2 = yK + rad;
				y1 = yK - rad;
				if ((y2 < yA) || (y1 > yA))
					return 0;

				ys1 = yA;
				ys2 = yA;
				// Exact float equality means tangency. A line just inside the top or bottom gets
				// two nearly equal hits rather than one.
				if (((y2 == yA) || (y1 == yA)))
				{
					xs1 = xK;
					xs2 = xK;
					return 1;
				}
				y1 = rad * rad;
				if (Double.IsInfinity(y1) || Double.IsNaN(y1))
					return 0;

				y2 = yK - yA;
				if (Double.IsInfinity(y2) || Double.IsNaN(y2))
					return 0;

				y1 = Math.Sqrt((y1 - (y2 * y2)));
				// The order of the two hits follows the line direction, so xs1 is the one met
				// first when going from A to E.
				if ((dx < 0))
				{
					xs1 = xK + y1;
					xs2 = xK - y1;
				}
				else
				{
					xs1 = xK - y1;
					xs2 = xK + y1;
				}
				return 2;
			}
			else if ((0 == dx))
			{
				y2 = xK + rad;
				y1 = xK - rad;
				if ((y2 < xA) || (y1 > xA))
					return 0;
				xs1 = xA;
				xs2 = xA;
				if (((y2 == xA) || (y1 == xA)))
				{
					ys1 = yK;
					ys2 = yK;
					return 1;
				}
				y1 = rad * rad;
				if (Double.IsInfinity(y1) || Double.IsNaN(y1))
					return 0;

				y2 = xK - xA;
				if (Double.IsInfinity(y2) || Double.IsNaN(y2))
					return 0;

				y1 = Math.Sqrt((y1 - (y2 * y2)));
				if ((dy < 0))
				{
					ys1 = yK + y1;
					ys2 = yK - y1;
				}
				else
				{
					ys1 = yK - y1;
					ys2 = yK + y1;
				}
				return 2;
			}
			y2 = dy / dx;
			if (Double.IsNaN(y2))
				return 0;

			if (Double.IsInfinity(y2))
				return 0;

			// A sloped line is turned flat by -atan(dy/dx). The circle centre is turned too, the
			// horizontal branch is solved, and both hits are turned back. The rotated y of the
			// line is the same at both ends by construction.
			y2 = Math.Atan((-y2));
			dx = Math.Cos(y2);
			y2 = Math.Sin(y2);
			double xAw = 0, yAw = 0;
			gfm = 0;
			yAw = (xA * y2) + (yA * dx);
			n = SchnittLinieKreis((xA * dx) - (yA * y2),
					yAw,
					(xE * dx) - (yE * y2),
					yAw,
					(xK * dx) - (yK * y2),
					(xK * y2) + (yK * dx),
					rad,
					ref dy,
					ref gfm,
					ref xAw,
					ref yAw);

			if ((0 != n))
			{
				y2 = -y2;
				xs1 = (dy * dx) - (gfm * y2);
				ys1 = (dy * y2) + (gfm * dx);
				xs2 = (xAw * dx) - (yAw * y2);
				ys2 = (xAw * y2) + (yAw * dx);
			}
			return n;
		}

		public static int SchnittLinieBogen(double xA, double yA,
				double xE, double yE,
				double xK, double yK,
				double rad, double aw, double ew,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			int r, a;
			// ***** Variablen
			double w;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			a = 0;
			r = SchnittLinieKreis(xA, yA, xE, yE,
				xK, yK, rad,
				ref xs1, ref ys1,
				ref xs2, ref ys2);
			if (0 != r)
			{
				w = Punkt2Winkel(xK, yK, xs1, ys1);
				if (0 != IstWinkelImBogen(aw, ew, w))
					a = a + 1;

				if (2 == r)
				{
					w = Punkt2Winkel(xK, yK, xs2, ys2);
					if (0 != IstWinkelImBogen(aw, ew, w))
					{
						a = a + 1;
						// When only the second circle hit lies on the arc, it is moved to slot 1
						// so that callers can always read the first found hit from xs1/ys1.
						if (1 == a)
						{
							xs1 = xs2;
							ys1 = ys2;
						}
					}
				}
			}
			return a;
		}

		public static int SchnittLinieBogen(DDPoint p, double xK, double yK, double rad,
				double aw, double ew,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return SchnittLinieBogen(p.x0, p.y0, p.x1, p.y1,
					xK, yK, rad, aw, ew,
					ref xs1, ref ys1,
					ref xs2, ref ys2);
		}

		public static int SchnittKreisKreis(double xK1, double yK1, double rad1,
				double xK2, double yK2, double rad2,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			double abstand = Linie2Laenge(xK1, yK1, xK2, yK2);
			double hilf = rad1 + rad2;
			double alpha;
			// A distance of zero (concentric circles) always gives 0 hits, even when the radii are
			// equal.
			if (hilf > abstand && abstand > 0)
			{
				hilf = (hilf + abstand) / 2;
				if (hilf - rad1 > 0 && hilf - rad2 > 0)
				{
					// Half-angle formula (Heron form) gives the angle at centre 1 between the
					// centre line and each hit. s = (r1 + r2 + d) / 2. Example: r1 = r2 = 5, d = 6
					// gives s = 8 and atan(sqrt(3*2 / (8*3)))*2 = 2*atan(0.5), about 53.13
					// degrees, and cos(53.13°)*5 = 3 = d/2.
					hilf = Math.Sqrt((hilf - rad1) * (hilf - abstand) / (hilf * (hilf - rad2)));
					hilf = Math.Atan(hilf) * 2;
					abstand = Punkt2Winkel(xK1, yK1, xK2, yK2) * pib;
					alpha = abstand + hilf;
					xs1 = xK1 + (rad1 * Math.Cos(alpha));
					ys1 = yK1 + (rad1 * Math.Sin(alpha));
					alpha = abstand - hilf;
					xs2 = xK1 + (rad1 * Math.Cos(alpha));
					ys2 = yK1 + (rad1 * Math.Sin(alpha));
					return 2;
				}
			}
			else if (hilf == abstand)
			{
				alpha = Punkt2Winkel(xK1, yK1, xK2, yK2);
				xs1 = xK1 + rad1;
				ys1 = yK1;
				DrehePunktXY(alpha, xK1, yK1, ref xs1, ref ys1);
				xs2 = xs1;
				ys2 = ys1;
				return 1;
			}
			return 0;
		}
		public static int SchnittKreisBogen(double xK, double yK, double radK,
				double xB, double yB, double radB,
				double awB, double ewB,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			int s0 = 0;

			int r = SchnittKreisKreis(xK, yK, radK,
					xB, yB, radB,
					ref xs1, ref ys1,
					ref xs2, ref ys2);
			double wkl;
			if (0 != r)
			{
				wkl = Punkt2Winkel(xB, yB, xs1, ys1);
				if (0 != IstWinkelImBogen(awB, ewB, wkl))
					s0 = s0 + 1;
			}
			if (2 == r)
			{
				wkl = Punkt2Winkel(xB, yB, xs2, ys2);
				if (0 != IstWinkelImBogen(awB, ewB, wkl))
				{
					s0 = s0 + 1;
					if (1 == s0)
					{
						xs1 = xs2;
						ys1 = ys2;
					}
				}
			}
			return s0;
		}
		public static int SchnittBogenBogen(double xB1, double yB1, double rad1,
				double aw1, double ew1,
				double xB2, double yB2, double rad2,
				double aw2, double ew2,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			int anz, r;
			// ***** Variablen
			double wkl1, wkl2;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			anz = 0;

			r = SchnittKreisKreis(xB1, yB1, rad1,
				xB2, yB2, rad2,
				ref xs1, ref ys1,
				ref xs2, ref ys2);

			if (0 != r)
			{
				wkl1 = Punkt2Winkel(xB1, yB1, xs1, ys1);
				wkl2 = Punkt2Winkel(xB2, yB2, xs1, ys1);
				if ((0 != IstWinkelImBogen(aw1, ew1, wkl1)) && (0 != IstWinkelImBogen(aw2, ew2, wkl2)))
					anz = anz + 1;
			}
			if (2 == r)
			{
				wkl1 = Punkt2Winkel(xB1, yB1, xs2, ys2);
				wkl2 = Punkt2Winkel(xB2, yB2, xs2, ys2);
				if ((0 != IstWinkelImBogen(aw1, ew1, wkl1)) && (0 != IstWinkelImBogen(aw2, ew2, wkl2)))
				{
					anz = anz + 1;
					if (1 == anz)
					{
						xs1 = xs2;
						ys1 = ys2;
					}
				}
			}
			return anz;
		}
		public static int SchnittEchtLinieLinie(double xA1, double yA1, double xE1, double yE1,
				double xA2, double yA2, double xE2, double yE2,
				ref double xs, ref double ys)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			int r;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if (0 != SchnittLinieLinie(xA1, yA1, xE1, yE1, xA2, yA2, xE2, yE2,
					ref xs, ref ys))
			{
				// A line-line hit counts only when it lies within both segments' boxes.
				r = IstPunktAufLinie(xA1, yA1, xE1, yE1, xs, ys);
				if (0 != r)
				{
					r = IstPunktAufLinie(xA2, yA2, xE2, yE2, xs, ys);
					if (0 != r)
						return 1;
				}
			}
			return 0;
		}
		public static int SchnittEchtLinieKreis(double xA, double yA,
				double xE, double yE,
				double xK, double yK, double rad,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			int n, r;
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			n = 0;
			r = SchnittLinieKreis(xA, yA, xE, yE,
				xK, yK, rad,
				ref xs1, ref ys1,
				ref xs2, ref ys2);
			if (0 != r)
			{
				// Circle hits on the infinite line are kept only when they lie within the
				// segment's box. The first kept hit always ends up in xs1/ys1.
				if (0 != IstPunktAufLinie(xA, yA, xE, yE, xs1, ys1))
					n = n + 1;

				if (2 == r)
				{
					if (0 != IstPunktAufLinie(xA, yA, xE, yE, xs2, ys2))
					{
						n = n + 1;
						if (1 == n)
						{
							xs1 = xs2;
							ys1 = ys2;
						}
					}
				}
			}
			return n;
		}

		public static int SchnittEchtLinieBogen(DDPoint p, double xK, double yK, double rad,
				double aw, double ew,
				ref double xs1, ref double ys1,
				ref double xs2, ref double ys2)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return SchnittEchtLinieBogen(p.x0, p.y0, p.x1, p.y1, xK, yK, rad, aw, ew,
					ref xs1, ref ys1,
					ref xs2, ref ys2);
		}

		public static int SchnittEchtLinieBogen(double xA, double yA,
			double xE, double yE,
			double xK, double yK,
			double rad, double aw, double ew,
			ref double xs1, ref double ys1,
			ref double xs2, ref double ys2)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double wkl;
			int r;
			int an;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			an = 0;
			r = SchnittLinieBogen(xA, yA, xE, yE,
				xK, yK, rad, aw, ew,
				ref xs1, ref ys1,
				ref xs2, ref ys2);
			if (0 != r)
			{
				// The line hits were already tested against the arc in SchnittLinieBogen. Here
				// they are also kept inside the segment's bounding box.
				if (0 != IstPunktAufLinie(xA, yA, xE, yE, xs1, ys1))
				{
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					if (0 != IstWinkelImBogen(aw, ew, wkl))
						an = an + 1;
				}
				if (2 == r)
				{
					if (0 != IstPunktAufLinie(xA, yA, xE, yE, xs2, ys2))
					{
						wkl = Punkt2Winkel(xK, yK, xs2, ys2);
						if (0 != IstWinkelImBogen(aw, ew, wkl))
						{
							an = an + 1;
							if (1 == an)
							{
								xs1 = xs2;
								ys1 = ys2;
							}
						}
					}
				}
			}
			return an;
		}

		/// <summary>
		/// Writes the clipped pair back in the direction of the input line: the new end points are
		/// ordered to match whether x, or y for vertical lines, grew from start to end. A single
		/// point (x0==x1, y0==y1) is left unchanged.
		/// </summary>
		private static void CheckRichtung(double XA1w, double YA1w, double XE1w, double YE1w,
				ref double x0, ref double y0, ref double x1, ref double y1)
		{
			if (x0 < x1)
			{
				if (XA1w < XE1w)
				{
					x0 = XA1w;
					y0 = YA1w;
					x1 = XE1w;
					y1 = YE1w;
				}
				else
				{
					x0 = XE1w;
					y0 = YE1w;
					x1 = XA1w;
					y1 = YA1w;
				}
			}
			else if (x0 > x1)
			{
				if (XA1w > XE1w)
				{
					x0 = XA1w;
					y0 = YA1w;
					x1 = XE1w;
					y1 = YE1w;
				}
				else
				{
					x0 = XE1w;
					y0 = YE1w;
					x1 = XA1w;
					y1 = YA1w;
				}
			}
			else if (y0 < y1)
			{
				if (YA1w < YE1w)
				{
					x0 = XA1w;
					y0 = YA1w;
					x1 = XE1w;
					y1 = YE1w;
				}
				else
				{
					x0 = XE1w;
					y0 = YE1w;
					x1 = XA1w;
					y1 = YA1w;
				}
			}
			else if (y0 > y1)
			{
				if (YA1w > YE1w)
				{
					x0 = XA1w;
					y0 = YA1w;
					x1 = XE1w;
					y1 = YE1w;
				}
				else
				{
					x0 = XE1w;
					y0 = YE1w;
					x1 = XA1w;
					y1 = YA1w;
				}
			}
		}

		public static int ClipLinie2Rechteck(double xMin, double yMin, double xMax, double yMax,
				ref double x0, ref double y0, ref double x1, ref double y1)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			const double Eps = 1.0E-7;
			double XE2w;
			double YE2w;
			int a;
			double XE3w;
			double YE3w;
			double XA4w;
			double YA4w;
			double XE5w;
			double YE5w;
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if ((x0 < xMin) && (x1 < xMin))
				return 0;  // Außerhalb

			if ((y0 < yMin) && (y1 < yMin))
				return 0;  // Außerhalb

			if ((x0 > xMax) && (x1 > xMax))
				return 0;  // Außerhalb

			if ((y0 > yMax) && (y1 > yMax))
				return 0;  // Außerhalb

			if ((x0 >= xMin) && (x1 >= xMin) && (x0 <= xMax) && (x1 <= xMax) &&
				(y0 >= yMin) && (y1 >= yMin) && (y0 <= yMax) && (y1 <= yMax))
				return 1;  // Innerhalb

			// Seite 1 entsteht aus den Punkten Xmin/Ymin => Xmax Ymin
			// ... geprft wird nach den Schnittpunkten der Seite des Rahmens mit der Linie
			YE2w = 0;
			XE2w = 0;
			a = SchnittEchtLinieLinie(xMin, yMin, xMax, yMin, x0, y0, x1, y1,
				ref XE2w, ref YE2w);
			XE3w = 0;
			YE3w = 0;
			// Seite 3 entsteht aus den Punkten Xmin/Ymax => Xmax Ymax
			int b = SchnittEchtLinieLinie(xMin, yMax, xMax, yMax, x0, y0, x1, y1,
				ref XE3w, ref YE3w);
			if ((0 != a) && (0 != b))
			{
				CheckRichtung(XE2w, YE2w, XE3w, YE3w, ref x0, ref y0, ref x1, ref y1);
				return 1;  // Ein unterer und ein oberer Schnittpunkt
			}
			XA4w = 0;
			YA4w = 0;
			// Seite 4 entsteht aus den Punkten Xmin/Ymin => Xmin/Ymax
			int c = SchnittEchtLinieLinie(xMin, yMin, xMin, yMax, x0, y0, x1, y1, ref XA4w, ref YA4w);
			if ((0 != a) && (0 != c) && (Linie2Laenge(XE2w, YE2w, XA4w, YA4w) > Eps))
			{
				CheckRichtung(XE2w, YE2w, XA4w, YA4w, ref x0, ref y0, ref x1, ref y1);
				return 1;  // Ein unterer Schnittpunkt und ein linker Schnittpunkt
			}
			if ((0 != b) && (0 != c) && (Linie2Laenge(XE3w, YE3w, XA4w, YA4w) > Eps))
			{
				CheckRichtung(XE3w, YE3w, XA4w, YA4w, ref x0, ref y0, ref x1, ref y1);
				return 1;  // Ein oberer Schnittpunkt und ein linker Schnittpunkt
			}
			XE5w = 0;
			YE5w = 0;
			// Seite 5 entsteht aus den Punkten Xmax/Ymin => Xmax/Ymax
			int e = SchnittEchtLinieLinie(xMax, yMin, xMax, yMax, x0, y0, x1, y1, ref XE5w, ref YE5w);
			if ((0 != a) && (0 != e) && (Linie2Laenge(XE2w, YE2w, XE5w, YE5w) > Eps))
			{
				CheckRichtung(XE2w, YE2w, XE5w, YE5w, ref x0, ref y0, ref x1, ref y1);
				return 1;  // Ein unterer Schnittpunkt und ein rechter Schnittpunkt
			}
			if ((0 != b) && (0 != e) && (Linie2Laenge(XE3w, YE3w, XE5w, YE5w) > Eps))
			{
				CheckRichtung(XE3w, YE3w, XE5w, YE5w, ref x0, ref y0, ref x1, ref y1);
				return 1;  // Ein oberer Schnittpunkt und ein rechter Schnittpunkt
			}
			if ((0 != c) && (0 != e))
			{
				CheckRichtung(XA4w, YA4w, XE5w, YE5w, ref x0, ref y0, ref x1, ref y1);
				return 1;  // Ein linker Schnittpunkt und ein rechter Schnittpunkt
			}
			// Only one frame side is hit, so one end lies inside. That end is kept and the other
			// is replaced by the hit. Which end is kept is chosen by which side of the frame edge
			// y0/x0 lies on.
			if (0 != a)
			{   // Ein unterer Schnittpunkt und die Linie ist auf ein komisches Ende gesetzt
				// im Rahmen oder ausserhalb
				if (y0 > yMin)
					CheckRichtung(x0, y0, XE2w, YE2w, ref x0, ref y0, ref x1, ref y1);
				else
					CheckRichtung(XE2w, YE2w, x1, y1, ref x0, ref y0, ref x1, ref y1);

				return 1;
			}
			else if (0 != b)
			{   // Ein oberer Schnittpunkt und die Linie ist auf ein komisches Ende gesetzt
				// im Rahmen oder ausserhalb
				if (y0 < yMax)
					CheckRichtung(x0, y0, XE3w, YE3w, ref x0, ref y0, ref x1, ref y1);
				else
					CheckRichtung(XE3w, YE3w, x1, y1, ref x0, ref y0, ref x1, ref y1);

				return 1;
			}
			else if (0 != c)
			{   // Ein linker Schnittpunkt und die Linie ist auf ein komisches Ende gesetzt
				// im Rahmen oder ausserhalb
				if (x0 > xMin)
					CheckRichtung(x0, y0, XA4w, YA4w, ref x0, ref y0, ref x1, ref y1);
				else
					CheckRichtung(XA4w, YA4w, x1, y1, ref x0, ref y0, ref x1, ref y1);

				return 1;
			}
			else if (0 != e)
			{   // rechter Schnittpunkt und die Linie ist auf ein komisches Ende gesetzt
				// im Rahmen oder ausserhalb
				if (x0 < xMax)
					CheckRichtung(x0, y0, XE5w, YE5w, ref x0, ref y0, ref x1, ref y1);
				else
					CheckRichtung(XE5w, YE5w, x1, y1, ref x0, ref y0, ref x1, ref y1);

				return 1;
			}

			return 0;  // Gerade auerhalb des Reckteckes
		}

		public static int ClipLinie2Rechteck(DDPoint Rechteck, ref DDPoint Linie)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return ClipLinie2Rechteck(Rechteck.x0, Rechteck.y0, Rechteck.x1, Rechteck.y1, ref Linie.x0, ref Linie.y0, ref Linie.x1, ref Linie.y1);
		}

		public static int ClipBogen2Rechteck(double xMin, double yMin, double xMax, double yMax,
				double xK, double yK,
				double rad, double aw, double ew,
				ref DPoint[] Bogen)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			int a, n;
			DPoint[] v = new DPoint[4];
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			n = ClipKreis2Rechteck(xMin, yMin, xMax, yMax, xK, yK, rad, ref v);
			if (-1 == n)
				return n;  // im Rechteck

			a = 0;
			// Normalise so that aw >= 0 and ew > aw before the arc is compared with the circle
			// pieces. The pieces come as start/end angles in x0/y0 from ClipKreis2Rechteck.
			Winkel2Winkel(ref aw, ref ew);
			for (int c = 0; c < n; c++)
			{
				// First case: both ends of the arc lie inside one visible circle piece, so the
				// whole arc is kept as it is.
				if ((0 != IstWinkelImBogen(v[c].x0, v[c].y0, aw)) && (0 != IstWinkelImBogen(v[c].x0, v[c].y0, ew)))
				{
					v[c].x0 = aw;
					v[c].y0 = ew;
					// Bogen is written without a size check. The caller must supply an array with
					// room for at least as many pieces as ClipKreis2Rechteck can return.
					Bogen[a] = v[c];
					a = a + 1;
				}
				else if ((0 != IstWinkelImBogen(aw, ew, v[c].x0)) && (0 != IstWinkelImBogen(aw, ew, v[c].y0)))
				{
					Bogen[a] = v[c];
					a = a + 1;
				}
				else if (0 != IstWinkelImBogen(aw, ew, v[c].x0))
				{
					Bogen[a].x0 = v[c].x0;
					Bogen[a].y0 = ew;
					Winkel2Winkel(ref Bogen[a].x0, ref Bogen[a].y0);
					a = a + 1;
				}
				else if (0 != IstWinkelImBogen(aw, ew, v[c].y0))
				{
					Bogen[a].x0 = aw;
					Bogen[a].y0 = v[c].y0;
					Winkel2Winkel(ref Bogen[a].x0, ref Bogen[a].y0);
					a = a + 1;
				}
			}
			return a;
		}
		public static int ClipKreis2Rechteck(double xMin, double yMin, double xMax, double yMax,
				double xK,
				double yK,
				double rad,
				ref DPoint[] Bogen)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			int n;
			double xs1 = 0, ys1 = 0, xs2 = 0, ys2 = 0;
			int s;
			DPoint[] p = new DPoint[9];
			// ***** Variablen
			double wkl, awkl, ewkl;
			int i;
			double x0, y0;
			double dh;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if ((xK + rad) <= xMin)
				return 0;  // Außerhalb

			if ((yK + rad) <= yMin)
				return 0;  // Außerhalb

			if ((xK - rad) >= xMax)
				return 0;  // Außerhalb

			if ((yK - rad) >= yMax)
				return 0;  // Außerhalb

			// Returns -1, not 0, when the whole circle fits inside. ClipBogen2Rechteck passes this
			// value straight back.
			if ((xK - rad) >= xMin && (yK - rad) >= yMin &&
				(xK + rad) <= xMax && (yK + rad) <= yMax)
				return -1;  // Innerhalb Reckteck

			n = 0;
			s = SchnittEchtLinieKreis(xMin, yMin, xMax, yMin, xK, yK, rad,
					ref xs1, ref ys1, ref xs2, ref ys2);
			// Hits on each side are stored in counter-clockwise order around the rectangle (bottom
			// left to right, right bottom to top, top right to left, left top to bottom). The
			// pairing below relies on this order.
			if (2 == s)
			{
				if (xs1 < xs2)
				{
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					p[n] = new DPoint(xs1, ys1, wkl);
					n = n + 1;
					wkl = Punkt2Winkel(xK, yK, xs2, ys2);
					p[n] = new DPoint(xs2, ys2, wkl);
					n = n + 1;
				}
				else
				{
					wkl = Punkt2Winkel(xK, yK, xs2, ys2);
					p[n] = new DPoint(xs2, ys2, wkl);
					n = n + 1;
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					p[n] = new DPoint(xs1, ys1, wkl);
					n = n + 1;
				}
			}
			else if (1 == s)
			{
				wkl = Punkt2Winkel(xK, yK, xs1, ys1);
				p[n] = new DPoint(xs1, ys1, wkl);
				n = n + 1;
			}
			s = SchnittEchtLinieKreis(xMax, yMin, xMax, yMax, xK, yK, rad,
					ref xs1, ref ys1, ref xs2, ref ys2);
			if (2 == s)
			{
				if (ys1 < ys2)
				{
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					p[n] = new DPoint(xs1, ys1, wkl);
					n = n + 1;
					wkl = Punkt2Winkel(xK, yK, xs2, ys2);
					p[n] = new DPoint(xs2, ys2, wkl);
					n = n + 1;
				}
				else
				{
					wkl = Punkt2Winkel(xK, yK, xs2, ys2);
					p[n] = new DPoint(xs2, ys2, wkl);
					n = n + 1;
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					p[n] = new DPoint(xs1, ys1, wkl);
					n = n + 1;
				}
			}
			else if (1 == s)
			{
				wkl = Punkt2Winkel(xK, yK, xs1, ys1);
				p[n] = new DPoint(xs1, ys1, wkl);
				n = n + 1;
			}
			s = SchnittEchtLinieKreis(xMin, yMax, xMax, yMax, xK, yK, rad,
					ref xs1, ref ys1, ref xs2, ref ys2);
			if (2 == s)
			{
				if (xs1 > xs2)
				{
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					p[n] = new DPoint(xs1, ys1, wkl);
					n = n + 1;
					wkl = Punkt2Winkel(xK, yK, xs2, ys2);
					p[n] = new DPoint(xs2, ys2, wkl);
					n = n + 1;
				}
				else
				{
					wkl = Punkt2Winkel(xK, yK, xs2, ys2);
					p[n] = new DPoint(xs2, ys2, wkl);
					n = n + 1;
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					p[n] = new DPoint(xs1, ys1, wkl);
					n = n + 1;
				}
			}
			else if (1 == s)
			{
				wkl = Punkt2Winkel(xK, yK, xs1, ys1);
				p[n] = new DPoint(xs1, ys1, wkl);
				n = n + 1;
			}
			s = SchnittEchtLinieKreis(xMin, yMin, xMin, yMax, xK, yK, rad,
					ref xs1, ref ys1, ref xs2, ref ys2);
			if (2 == s)
			{
				if (ys1 > ys2)
				{
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					p[n] = new DPoint(xs1, ys1, wkl);
					n = n + 1;
					wkl = Punkt2Winkel(xK, yK, xs2, ys2);
					p[n] = new DPoint(xs2, ys2, wkl);
					n = n + 1;
				}
				else
				{
					wkl = Punkt2Winkel(xK, yK, xs2, ys2);
					p[n] = new DPoint(xs2, ys2, wkl);
					n = n + 1;
					wkl = Punkt2Winkel(xK, yK, xs1, ys1);
					p[n] = new DPoint(xs1, ys1, wkl);
					n = n + 1;
				}
			}
			else if (1 == s)
			{
				wkl = Punkt2Winkel(xK, yK, xs1, ys1);
				p[n] = new DPoint(xs1, ys1, wkl);
				n = n + 1;
			}
			if (n > 1)
			{
				i = 0;
				// The first hit is repeated after the last so the pair (n-1, n) can wrap around. p
				// has 9 slots for at most 8 hits plus this copy.
				p[n] = p[0];
				s = 0;
				x0 = xK;
				y0 = yK;
				DrehePunktXY(-Punkt2Winkel(p[s].x0, p[s].y0, p[s + 1].x0, p[s + 1].y0),
					p[s].x0, p[s].y0, ref x0, ref y0);
				// Arc span in degrees from the chord between the first two boundary hits:
				// 2*asin(chord/(2*rad)). Example: chord 10, rad 10 gives 2*asin(0.5) = 60 degrees.
				// The span flips to 360 - dh when the centre lies below the chord once the chord
				// is turned flat.
				dh = Math.Asin(Linie2Laenge(p[s].x0, p[s].y0, p[s + 1].x0, p[s + 1].y0) / (2 * rad)) * 2 / pib;
				if (y0 < p[s].y0)
					dh = 360 - dh;

				// The midpoint of the first arc piece is probed. If it lies outside the rectangle,
				// the pairing starts at the second hit, so each kept pair (s, s+1) is an inside
				// piece.
				Winkel2Punkt(p[s].z0 + (dh / 2), rad, xK, yK,
						ref xs1, ref ys1);
				// auerhalb des Rahmens ?
				if ((xs1 < xMin) || (xs1 > xMax) || (ys1 < yMin) || (ys1 > yMax))
					s += 1;

				// Hits are walked in pairs. Each pair becomes one inside arc as start/end angle
				// stored in x0/y0. When the end angle is smaller, 360 is added so the arc runs
				// counter-clockwise across 0.
				while (s < n)
				{
					awkl = p[s].z0;
					ewkl = p[s + 1].z0;
					if (ewkl < awkl)
						ewkl = ewkl + 360;

					Bogen[i] = new DPoint(awkl, ewkl);
					i++;
					s += 2;

				}
				return i;

			}
			return 0;
		}

		public static int ClipPolygon2Rechteck(double xMin, double yMin, double xMax, double yMax,
				int AnzahlPunkte, double[] xP, double[] yP,
				ref DDPoint[] Linie)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// In diesem Bereich werden die Variablen des Routinenkopfes definiert
			int n = 0;
			double x0, y0, x1, y1;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			try
			{
				// N points make N-1 edges and the polygon is not closed here. Linie is sized for
				// all of them, but only the first n entries are filled. Any exception, such as
				// arrays shorter than AnzahlPunkte, returns 0.
				AnzahlPunkte = AnzahlPunkte - 1;
				Linie = new DDPoint[AnzahlPunkte];
				for (int i = 0; i < AnzahlPunkte; i++)
				{
					x0 = xP[i];
					y0 = yP[i];
					x1 = xP[i + 1];
					y1 = yP[i + 1];
					if (0 != ClipLinie2Rechteck(xMin, yMin, xMax, yMax, ref x0, ref y0, ref x1, ref y1))
					{
						Linie[n].x0 = x0;
						Linie[n].y0 = y0;
						Linie[n].x1 = x1;
						Linie[n].y1 = y1;
						n += 1;
					}
				}
			}
			catch
			{
				return 0;
			}
			return n;
		}


		/// <summary>
		/// errechnet ob ein Punkt in einem Polygon liegt
		/// </summary>
		/// <param name="xPkt">[double] x-Wert</param>
		/// <param name="yPkt">[double] y-Wert</param>
		/// <param name="poly">[vector Element] Polygon</param>
		/// <returns>[int] 0 : außen, 1 : innen</returns>
		public static int PunktInPolygon(double xPkt, double yPkt, vElement[] poly)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			double minX = double.MaxValue;
			double minY = minX;
			double MaxX = double.MinValue;
			double maxY = MaxX;
			int ctr;
			int a;
			double ys;
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			a = 0;
			ys = yPkt;
			ctr = 0;
			double xs = 0;
			double ys2 = 0;

			// Bounding box of all elements, used so the test ray runs past the whole polygon. Type
			// 1 is a line, type 3 is an arc with centre x0/y0, radius x1 and angles x2/y2.
			for (int i = 0; i < poly.Length; i++)
			{
				if (1 == poly[i].i1)
				{
					Punkt2MinMax(poly[i].x0, poly[i].y0, ref minX, ref minY, ref MaxX, ref maxY);
					Punkt2MinMax(poly[i].x1, poly[i].y1, ref minX, ref minY, ref MaxX, ref maxY);
				}
				else if (3 == poly[i].i1)
					Bogen2MinMax(poly[i].x0, poly[i].y0, poly[i].x1, poly[i].x2, poly[i].y2, ref minX, ref minY, ref MaxX, ref maxY);
			}
			// A horizontal line is cast through the whole box. An odd count means a vertex or
			// tangent was hit, so the line is retried shifted by ±0.0001, up to three tries, and 0
			// is returned after that.
			while (true)
			{
				if (a > 2)
					return (0);
				else if (1 == a)
				{
					ys = yPkt + 0.0001;// Kante schneiden
				}
				else if (2 == a)
				{
					ys = yPkt - 0.0001;// Eckpunkt schneiden
				}
				for (int i = 0; i < poly.Length; i++)
				{
					if (1 == poly[i].i1)
						ctr += SchnittEchtLinieLinie(minX - 1.0f, ys, MaxX + 1.0f, ys,
								poly[i].x0, poly[i].y0, poly[i].x1, poly[i].y1,
								ref minY, ref maxY);
					else if (3 == poly[i].i1)
						ctr += SchnittEchtLinieBogen(minX - 1.0f, ys, MaxX + 1.0f, ys,
								poly[i].x0, poly[i].y0, poly[i].x1, poly[i].x2, poly[i].y2,
								ref minY, ref maxY,
								ref xs, ref ys2);
				}
				if (0 == (ctr % 2))
				{
					break;
				}
				ctr = 0;
				a = a + 1;
			}
			// With a valid line, the hits from the point to the right only are counted. An odd
			// count means inside.
			if (ctr > 0)
			{
				ctr = 0;
				for (int i = 0; i < poly.Length; i++)
				{
					if (1 == poly[i].i1)
						ctr += SchnittEchtLinieLinie(xPkt, ys, MaxX + 1.0f, ys,
								poly[i].x0, poly[i].y0, poly[i].x1, poly[i].y1,
								ref minY, ref maxY);
					else if (3 == poly[i].i1)
						ctr += SchnittEchtLinieBogen(xPkt, ys, MaxX + 1.0f, ys,
								poly[i].x0, poly[i].y0, poly[i].x1, poly[i].x2, poly[i].y2,
								ref minY, ref maxY,
								ref xs, ref ys2);
				}
				if (0 != (ctr % 2))
				{
					return 1;
				}
			}
			return 0;
		}

		/// <summary>
		/// errechnet die Flche eines Polygones
		/// </summary>
		/// <param name="AnzahlPunkte">[in] Anzahl</param>
		/// <param name="xP">[double] x-Wert</param>
		/// <param name="yP">[double] y-Wert</param>
		/// <param name="aP">[double] Ausbuchtung</param>
		/// <returns></returns>
		public static double Polygon2Flaeche(int AnzahlPunkte, double[] xP, double[] yP, double[] aP)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			bool Clockwise = false;
			// ***** Variablen
			double Area;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			Area = Polygon2Flaeche(AnzahlPunkte, xP, yP);
			// A positive result of the straight-edge sum is treated as clockwise. The absolute
			// area is used while the arc segments are applied, and the original sign is given back
			// at the end.
			if (0 > Area)
				Clockwise = false;
			else
				Clockwise = true;
			Area = Math.Abs(Area);

			for (int i = 0; i < AnzahlPunkte; i++)
			{
				if (0.0 != aP[i])
				{
					int j = i + 1;
					if (j == AnzahlPunkte)
						j = 0;

					int d = 0;
					double xM = 0.0f, yM = 0.0f, rad = 0.0f, aw = 0.0f, ew = 0.0f;
					Ausbuchtung2Bogen(xP[i], yP[i], xP[j], yP[j], aP[i],
							ref xM, ref yM, ref rad, ref aw, ref ew, ref d);

					// berechneter Bogen
					double wkl = ew - aw;
					// Circular segment area r²/2 * (θ - sin θ) with θ in radians from the arc
					// span. Example: r=1, 180 degrees gives π/2. It is added or taken away by the
					// arc direction and the polygon orientation.
					wkl = rad * rad / 2 * (Math.PI * wkl / 180 - Math.Sin(wkl * pib));
					if (0 != d)
						wkl = -wkl;

					if (!Clockwise)
						wkl = -wkl;

					Area = Area + wkl;
				}
			}
			if (!Clockwise)
				Area = -Area;

			return Area;
		}

		/// <summary>
		/// errechnet die Flche eines Polygones
		/// </summary>
		/// <param name="AnzahlPunkte">[in] Anzahl</param>
		/// <param name="xP">[double] x-Wert</param>
		/// <param name="yP">[double] y-Wert</param>
		/// <returns></returns>
		public static double Polygon2Flaeche(int AnzahlPunkte, double[] xP, double[] yP)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			double Area = 0.0; // Kurzform von x(i) * y(i+1) - x(i+1) * y(i)
			int i = 1;
			for (; i < AnzahlPunkte; i++)
			{   // aber vorher die letzte Verbindung setzen
				// Trapezoid form of the shoelace sum, the closing edge last to first added after
				// the loop. AnzahlPunkte must be at least 1. Example: unit square
				// (0,0),(1,0),(1,1),(0,1) gives -1.
				Area = Area + ((xP[i - 1] - xP[i]) * (yP[i - 1] + yP[i]));
			}
			Area = Area + ((xP[i - 1] - xP[0]) * (yP[i - 1] + yP[0]));
			return Area * 0.5;
		}

		public static double Tangents2Abstand(double Tangents)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return 0;
		}
		public static double Abstand2Tangents(double Abstand)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			return 0;
		}

		/// <summary>
		/// errechnet den Abstand in der Mittellinie von einem Bogen
		/// </summary>
		/// <param name="xM">[double] x-Wert</param>
		/// <param name="yM">[double] y-Wert</param>
		/// <param name="rad">[double] Radius</param>
		/// <param name="AWkl">[double] Anfangswinkel</param>
		/// <param name="EWkl">[double] Endwinkel</param>
		/// <param name="Richtung">[int] Richtung</param>
		/// <param name="x0">[ref double] return x0</param>
		/// <param name="y0">[ref double] return y0</param>
		/// <param name="x1">[ref double] return x1</param>
		/// <param name="y1">[ref double] return y1</param>
		/// <param name="Abstand">[ref double] return Abstand</param>

		public static void Bogen2Ausbuchtung(double xM, double yM, double rad, double AWkl, double EWkl,
				int Richtung,
				ref double x0, ref double y0, ref double x1, ref double y1,
				ref double Abstand)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			double a = 0;
			double wkl, l;
			const double Eps = 1.0E-7;
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if (0 != Richtung)
			{
				x0 = xM + rad;
				y0 = yM;
				DrehePunktXY(EWkl, xM, yM, ref x0, ref y0);
				x1 = xM + rad;
				y1 = yM;
				DrehePunktXY(AWkl, xM, yM, ref x1, ref y1);

			}
			else
			{
				x0 = xM + rad;
				y0 = yM;
				DrehePunktXY(AWkl, xM, yM, ref x0, ref y0);
				x1 = xM + rad;
				y1 = yM;
				DrehePunktXY(EWkl, xM, yM, ref x1, ref y1);
			}

			wkl = Punkt2Winkel(x0, y0, x1, y1);
			DrehePunktXY(-wkl, x0, y0, ref xM, ref yM);
			// Bulge = 2 * sagitta / chord. The sagitta is rad minus the centre's distance to the
			// chord for arcs under 180 degrees, and rad plus that distance otherwise. Sign follows
			// Richtung.
			if (EWkl - AWkl + Eps < 180)
				a = (rad - Math.Abs(yM - y0));
			else
				a = (rad + Math.Abs(yM - y0));

			l = Linie2Laenge(x0, y0, x1, y1);
			a = 2 * a / l;
			if (0 != Richtung)
				Abstand = -a;
			else
				Abstand = a;
		}
		/// <summary>
		/// errechnet den Bogen zu einer Ausbuchtung
		/// </summary>
		/// <param name="x0">[double] x-Wert des Anfangspunktes</param>
		/// <param name="y0">[double] y-Wert des Anfangspunktes</param>
		/// <param name="x1">[double] x-Wert des Endpunktes</param>
		/// <param name="y1">[double] y-Wert des Endpunktes</param>
		/// <param name="Abstand">[double] Ausbuchtung</param>
		/// <param name="xM">[ref double] return x-Wert des Mittelpunktes</param>
		/// <param name="yM">[ref double] return y-Wert des Mittelpunktes</param>
		/// <param name="rad">[ref double] return Radius</param>
		/// <param name="AWkl">[ref double] return Anfangswinkel</param>
		/// <param name="EWkl">[ref double] return Endwinkel</param>
		/// <param name="Richtung">[ref int] return Richtung</param>
		public static void Ausbuchtung2Bogen(double x0, double y0, double x1, double y1,
				double Abstand,
				ref double xM, ref double yM, ref double rad, ref double AWkl, ref double EWkl,
				ref int Richtung)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			double dx, dy, l, wkl, h, a;
			const double Eps = 1.0E-7;
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			dx = (x1 - x0);
			dy = (y1 - y0);
			l = Math.Sqrt((dx * dx) + (dy * dy));
			// Ausbuchtung is tan(included angle / 4). h is the included angle in degrees, a is the
			// signed radius from chord / (2*sin(h/2)), and l becomes the sagitta 2*a*sin²(h/4).
			// Example: bulge 1 gives h = 180, a = chord/2 and sagitta = radius.
			h = Math.Atan(Abstand) * 4 / pib;
			a = l / 2 / Math.Sin(((h / 2) * pib));
			h = Math.Sin((h * pib / 4));
			l = 2 * a * h * h;
			rad = Math.Abs(a);
			wkl = Punkt2Winkel(x0, y0, x1, y1);

			dx = x1;
			dy = y1;
			DrehePunktXY(-wkl, x0, y0, ref dx, ref dy);

			xM = x0 + ((dx - x0) / 2);
			// The centre is placed in the frame where the chord is flat, then turned back about
			// the start point.
			yM = y0 - l + a;
			DrehePunktXY(wkl, x0, y0, ref xM, ref yM);

			// A positive bulge gives a counter-clockwise arc from start to end (Richtung 0). A
			// negative bulge swaps the angles and sets Richtung 1.
			if (0 < Abstand)
			{
				AWkl = Punkt2Winkel(xM, yM, x0, y0);
				EWkl = Punkt2Winkel(xM, yM, x1, y1);
				Richtung = 0;
			}
			else
			{
				EWkl = Punkt2Winkel(xM, yM, x0, y0);
				AWkl = Punkt2Winkel(xM, yM, x1, y1);
				Richtung = 1;
			}
			if (AWkl + Eps >= 360)
				AWkl -= 360;

			if (EWkl + Eps < AWkl)
				EWkl += 360;

			Winkel2Winkel(ref AWkl, ref EWkl);
		}

		public static void Elemente2Polygon(ref vElement[] poly)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			int anzahl = poly.Length;
			vElement[] p = new vElement[anzahl];
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			for (int i = 0; i < anzahl; i++)
			{
				p[i] = poly[i];
				p[i].i2 = 0;
				if (1 != p[i].i1)
				{   // nderung zwischenspeichern und eventuell Drehen
					// Non-line elements are changed into their start and end points: radius x1
					// turned about centre x0/y0 by angles x2 and y2.
					p[i].x0 = poly[i].x0 + poly[i].x1;
					p[i].y0 = poly[i].y0;
					DrehePunktXY(poly[i].x2, poly[i].x0, poly[i].y0, ref p[i].x0, ref p[i].y0);
					p[i].x1 = poly[i].x0 + poly[i].x1;
					p[i].y1 = poly[i].y0;
					DrehePunktXY(poly[i].y2, poly[i].x0, poly[i].y0, ref p[i].x1, ref p[i].y1);
				}
			}
			double x0, y0;
			x0 = p[0].x0;
			y0 = p[0].y0;
			for (int i = 0; i < anzahl; i++)
			{
				if (0 == p[i].i2)
				{
					for (int n = i + 1; n < anzahl; n++)
					{
					}
				}
			}
		}

		public static void Matrix2Punkt44(ref double x, ref double y, ref double z, DMatrix m)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			double nx = (m.mtx[0, 0] * x) + (m.mtx[0, 1] * y) + (m.mtx[0, 2] * z) + m.mtx[0, 3];
			double ny = (m.mtx[1, 0] * x) + (m.mtx[1, 1] * y) + (m.mtx[1, 2] * z) + m.mtx[1, 3];
			double nz = (m.mtx[2, 0] * x) + (m.mtx[2, 1] * y) + (m.mtx[2, 2] * z) + m.mtx[2, 3];
			x = nx;
			y = ny;
			z = nz;
		}

		public static void Matrix2Punkt33(ref double x, ref double y, ref double z, DMatrix m)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			double nx = (m.mtx[0, 0] * x) + (m.mtx[0, 1] * y) + (m.mtx[0, 2] * z);
			double ny = (m.mtx[1, 0] * x) + (m.mtx[1, 1] * y) + (m.mtx[1, 2] * z);
			double nz = (m.mtx[2, 0] * x) + (m.mtx[2, 1] * y) + (m.mtx[2, 2] * z);
			x = nx;
			y = ny;
			z = nz;
		}

		private static void trVecCross(double[] Ax, double[] Bx, ref double[] Cx)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			Cx[0] = (Ax[1] * Bx[2]) - (Ax[2] * Bx[1]);
			Cx[1] = (Ax[2] * Bx[0]) - (Ax[0] * Bx[2]);
			Cx[2] = (Ax[0] * Bx[1]) - (Ax[1] * Bx[0]);
		}
		private static void trVecNorm(double[] InAx, ref double[] OutAx)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			double a;
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			a = Math.Sqrt((InAx[0] * InAx[0]) + (InAx[1] * InAx[1]) + (InAx[2] * InAx[2]));
			// A zero-length input divides by zero and gives NaN or infinity components.
			OutAx[0] = InAx[0] / a;
			OutAx[1] = InAx[1] / a;
			OutAx[2] = InAx[2] / a;
		}
		public static DMatrix Arbitraer2Matrix(double xV, double yV, double zV)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			DMatrix matrix = new DMatrix(3);
			double[] zAchse = new double[3];
			double[] temp = new double[3];
			double[] yAchse = new double[3];
			double[] xAchse = new double[3];
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			zAchse[0] = xV;
			zAchse[1] = yV;
			zAchse[2] = zV;
			// When the axis is almost parallel to z (|x| and |y| < 1/64), world y is used as the
			// helper axis, otherwise world z. The other two axes come from cross products and are
			// normalised. zAchse itself is not normalised.
			if (Math.Abs(zAchse[0]) < ArbMin && Math.Abs(zAchse[1]) < ArbMin)
			{
				yAchse[1] = 1;
			}
			else
			{
				yAchse[2] = 1;
			}
			trVecCross(yAchse, zAchse, ref temp);
			trVecNorm(temp, ref xAchse);
			trVecCross(zAchse, xAchse, ref temp);
			trVecNorm(temp, ref yAchse);
			matrix.mtx[0, 0] = xAchse[0];
			matrix.mtx[1, 0] = xAchse[1];
			matrix.mtx[2, 0] = xAchse[2];
			matrix.mtx[0, 1] = yAchse[0];
			matrix.mtx[1, 1] = yAchse[1];
			matrix.mtx[2, 1] = yAchse[2];
			matrix.mtx[0, 2] = zAchse[0];
			matrix.mtx[1, 2] = zAchse[1];
			matrix.mtx[2, 2] = zAchse[2];
			return matrix;
		}

		public static void Bogen2MinMax(double xUr, double yUr, double Radius, double AnWkl, double EnWkl,
				ref double xMinBOG, ref double yMinBOG, ref double xMaxBOG, ref double yMaxBOG)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			double xPkt, yPkt;
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			xPkt = 0;
			yPkt = 0;

			// Extreme points at 90, 180, 270 and 360 (+360 for wrap) are added when the normalised
			// span crosses them. The start and end points are always included.
			Winkel2Winkel(ref AnWkl, ref EnWkl);
			Winkel2Punkt(AnWkl, Radius, ref xPkt, ref yPkt);
			Punkt2MinMax(xUr + xPkt, yUr + yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
			// nach Ende arbeiten und die Richtungswechselwinkel nehmen 
			Winkel2Punkt(EnWkl, Radius, ref xPkt, ref yPkt);
			Punkt2MinMax(xUr + xPkt, yUr + yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
			// Richtugswechsel gleich 90 Grad
			if (90 > AnWkl)
			{    // mit der 1. Zahl im Intervall 1 - 90
				if (90 < EnWkl)
				{
					xPkt = xUr;
					yPkt = yUr + Radius;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				// Richtugswechsel gleich 180 Grad
				if (180 < EnWkl)
				{
					xPkt = xUr - Radius;
					yPkt = yUr;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (270 < EnWkl)
				{
					xPkt = xUr;
					yPkt = yUr - Radius;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (360 < EnWkl)
				{
					xPkt = xUr + Radius;
					yPkt = yUr;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
			}
			else if (180 > AnWkl)
			{    // mit der 1. Zahl im Intervall 91 - 180
				// Richtugswechsel gleich 180 Grad
				if (180 < EnWkl)
				{
					xPkt = xUr - Radius;
					yPkt = yUr;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (270 < EnWkl)
				{
					xPkt = xUr;
					yPkt = yUr - Radius;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (360 < EnWkl)
				{
					xPkt = xUr + Radius;
					yPkt = yUr;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (450 < EnWkl)
				{
					xPkt = xUr;
					yPkt = yUr + Radius;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
			}
			else if (270 > AnWkl)
			{    // mit der 1. Zahl im Intervall 181 - 270
				// Richtugswechsel gleich 270 Grad
				if (270 < EnWkl)
				{
					xPkt = xUr;
					yPkt = yUr - Radius;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (360 < EnWkl)
				{
					xPkt = xUr + Radius;
					yPkt = yUr;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (450 < EnWkl)
				{
					xPkt = xUr;
					yPkt = yUr + Radius;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (540 < EnWkl)
				{
					xPkt = xUr - Radius;
					yPkt = yUr;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
			}
			else if (360 > AnWkl)
			{    // mit der 1. Zahl im Intervall 271 - 360
				// Richtugswechsel gleich 360 Grad
				if (360 < EnWkl)
				{
					xPkt = xUr + Radius;
					yPkt = yUr;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (450 < EnWkl)
				{
					xPkt = xUr;
					yPkt = yUr + Radius;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (540 < EnWkl)
				{
					xPkt = xUr - Radius;
					yPkt = yUr;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
				if (630 < EnWkl)
				{
					xPkt = xUr;
					yPkt = yUr - Radius;
					Punkt2MinMax(xPkt, yPkt, ref xMinBOG, ref yMinBOG, ref xMaxBOG, ref yMaxBOG);
				}
			}
		}

		public static void Punkt2MinMax(double xPkt, double yPkt,
				ref double xMinPkt,
				ref double yMinPkt,
				ref double xMaxPkt,
				ref double yMaxPkt)
		{
			// ***** Eingabefehlerabprfungen
			// ***** Definitionen
			// ***** Variablen
			// ***** Variablen Initialisieren
			// ***** Eingabefehlerabprfungen
			// ***** Quelltexte
			if (xPkt < xMinPkt)
				xMinPkt = xPkt;

			if (xPkt > xMaxPkt)
				xMaxPkt = xPkt;

			if (yPkt < yMinPkt)
				yMinPkt = yPkt;

			if (yPkt > yMaxPkt)
				yMaxPkt = yPkt;
		}
	}
}
