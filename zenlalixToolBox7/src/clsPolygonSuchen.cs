using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using calveLio;

namespace zenlalixToolBox7
{
	/// <summary>
	/// Umrisssuche: sammelt Linien, Kreise und Boegen, versetzt jedes Element um den Abstand zur
	/// Seite des Mausklicks und schliesst sie zu einem geordneten Umriss.
	/// Elementart in HoleElement: 1 Linie (x0, y0, x1, y1), 2 Kreis (xM, yM, Radius),
	/// 3 Bogen (xM, yM, Radius, Anfangswinkel, Endwinkel; Winkel in Grad).
	/// </summary>
	public interface _clsPolygonSuchen
	{
		int AddLinie(double xKlick, double yKlick, double Abstand, double x0, double y0, double x1, double y1);
		int AddKreis(double xKlick, double yKlick, double Abstand, double xM, double yM, double Radius);
		int AddBogen(double xKlick, double yKlick, double Abstand, double xM, double yM, double Radius, double AWkl, double EWkl);
		void SetzeRechteck(double xMin, double yMin, double xMax, double yMax);
		bool PolygonSchliesse();
		int HoleElement(int Index, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5);
		int HoleRichtung(int Index);
	}

	[ComImport, Guid("e1ecfcd1-16b8-406e-9e64-a5e0b8fde935"), CoClass(typeof(clsPolygonSuchenClass))]
	public interface clsPolygonSuchen : _clsPolygonSuchen
	{
	}

	public class clsPolygonSuchenClass : clsPolygonSuchen
	{
		// Elemente als vElement: i1 = Art, bei Boegen i2 = Richtung (0: von AWkl nach EWkl, 1: umgekehrt)
		private List<vElement> elemente = new List<vElement>();
		private bool mitRechteck;
		private double rxMin, ryMin, rxMax, ryMax;

		/// <summary>
		/// Linie, parallel um Abstand zur Klickseite versetzt; gibt die Anzahl der Elemente zurueck.
		/// </summary>
		public int AddLinie(double xKlick, double yKlick, double Abstand, double x0, double y0, double x1, double y1)
		{
			if (0 != Abstand)
			{
				double l = clsVektor2D.Linie2Laenge(x0, y0, x1, y1);
				// linke Normale der Linie, zur Klickseite gedreht
				double nx = -(y1 - y0) / l * Abstand;
				double ny = (x1 - x0) / l * Abstand;
				if (((x1 - x0) * (yKlick - y0)) - ((y1 - y0) * (xKlick - x0)) < 0)
				{
					nx = -nx;
					ny = -ny;
				}
				x0 += nx; y0 += ny; x1 += nx; y1 += ny;
			}
			elemente.Add(new vElement(x0, y0, x1, y1));
			return elemente.Count;
		}

		public int AddKreis(double xKlick, double yKlick, double Abstand, double xM, double yM, double Radius)
		{
			elemente.Add(new vElement(xM, yM, Versetze(xKlick, yKlick, Abstand, xM, yM, Radius)));
			return elemente.Count;
		}

		public int AddBogen(double xKlick, double yKlick, double Abstand, double xM, double yM, double Radius, double AWkl, double EWkl)
		{
			elemente.Add(new vElement(xM, yM, Versetze(xKlick, yKlick, Abstand, xM, yM, Radius), AWkl, EWkl));
			return elemente.Count;
		}

		/// <summary>
		/// Suchbereich: Schnittpunkte ausserhalb des Rechtecks gelten nicht.
		/// </summary>
		public void SetzeRechteck(double xMin, double yMin, double xMax, double yMax)
		{
			rxMin = Math.Min(xMin, xMax); rxMax = Math.Max(xMin, xMax);
			ryMin = Math.Min(yMin, yMax); ryMax = Math.Max(yMin, yMax);
			mitRechteck = true;
		}

		/// <summary>
		/// Ordnet die Elemente zu einem geschlossenen Umriss: vom ersten Element aus wird jeweils das
		/// Element angehaengt, dessen Schnittpunkt mit dem letzten am naechsten an beider Enden liegt;
		/// Linien und Boegen werden bis zu den Schnittpunkten gekuerzt oder verlaengert. Die Anzahl
		/// der Elemente bleibt gleich. Ein Kreis bildet nur allein einen Umriss.
		/// </summary>
		public bool PolygonSchliesse()
		{
			int n = elemente.Count;
			if (n == 0)
				return false;
			if (n == 1)
				return elemente[0].i1 == 2;
			foreach (vElement e in elemente)
				if (e.i1 == 2)
					return false;

			if (!mitRechteck)
			{
				vElement mm = elemente[0].MinMax();
				foreach (vElement e in elemente)
					e.MinMax(ref mm);
				double d = Math.Max(mm.x1 - mm.x0, mm.y1 - mm.y0) + 1.0;
				SetzeRechteck(mm.x0 - d, mm.y0 - d, mm.x1 + d, mm.y1 + d);
			}

			int[] reihe = new int[n];
			bool[] rueck = new bool[n];
			bool[] benutzt = new bool[n];
			double[] xEcke = new double[n];
			double[] yEcke = new double[n];
			double xA0 = 0, yA0 = 0, xEnde = 0, yEnde = 0;
			Endpunkte(elemente[0], ref xA0, ref yA0, ref xEnde, ref yEnde);
			benutzt[0] = true;
			for (int k = 1; k < n; k++)
			{
				int best = -1;
				double bestWert = double.MaxValue, bx = 0, by = 0, bxEnde = 0, byEnde = 0;
				bool bestRueck = false;
				for (int j = 0; j < n; j++)
				{
					if (benutzt[j])
						continue;
					double xa = 0, ya = 0, xb = 0, yb = 0;
					Endpunkte(elemente[j], ref xa, ref ya, ref xb, ref yb);
					foreach (double[] s in Schnitte(elemente[reihe[k - 1]], elemente[j]))
					{
						double da = clsVektor2D.Linie2Laenge(s[0], s[1], xa, ya);
						double db = clsVektor2D.Linie2Laenge(s[0], s[1], xb, yb);
						double wert = clsVektor2D.Linie2Laenge(s[0], s[1], xEnde, yEnde) + Math.Min(da, db);
						if (wert < bestWert)
						{
							bestWert = wert;
							best = j;
							bx = s[0]; by = s[1];
							bestRueck = db < da;
							bxEnde = bestRueck ? xa : xb;
							byEnde = bestRueck ? ya : yb;
						}
					}
				}
				if (best < 0)
					return false;
				reihe[k] = best;
				rueck[best] = bestRueck;
				benutzt[best] = true;
				xEcke[k] = bx; yEcke[k] = by;
				xEnde = bxEnde; yEnde = byEnde;
			}

			// Schluss: letztes Element mit dem ersten
			double bestSchluss = double.MaxValue;
			foreach (double[] s in Schnitte(elemente[reihe[n - 1]], elemente[0]))
			{
				double wert = clsVektor2D.Linie2Laenge(s[0], s[1], xEnde, yEnde) + clsVektor2D.Linie2Laenge(s[0], s[1], xA0, yA0);
				if (wert < bestSchluss)
				{
					bestSchluss = wert;
					xEcke[0] = s[0]; yEcke[0] = s[1];
				}
			}
			if (bestSchluss == double.MaxValue)
				return false;

			List<vElement> umriss = new List<vElement>();
			for (int k = 0; k < n; k++)
			{
				vElement e = elemente[reihe[k]];
				int k1 = (k + 1) % n;
				if (e.i1 == 1)
				{
					umriss.Add(new vElement(xEcke[k], yEcke[k], xEcke[k1], yEcke[k1]));
					continue;
				}
				double ws = clsVektor2D.Punkt2Winkel(e.x0, e.y0, xEcke[k], yEcke[k]);
				double we = clsVektor2D.Punkt2Winkel(e.x0, e.y0, xEcke[k1], yEcke[k1]);
				vElement b = rueck[reihe[k]] ? new vElement(e.x0, e.y0, e.x1, we, ws) : new vElement(e.x0, e.y0, e.x1, ws, we);
				clsVektor2D.Winkel2Winkel(ref b.x2, ref b.y2);
				b.i2 = rueck[reihe[k]] ? 1 : 0;
				umriss.Add(b);
			}
			elemente = umriss;
			return true;
		}

		/// <summary>
		/// Gibt die Elementart zurueck (0, wenn es das Element nicht gibt) und die Werte in p1..p5.
		/// </summary>
		public int HoleElement(int Index, ref double p1, ref double p2, ref double p3, ref double p4, ref double p5)
		{
			if (Index < 0 || Index >= elemente.Count)
				return 0;
			vElement e = elemente[Index];
			p1 = e.x0;
			p2 = e.y0;
			p3 = e.x1;
			if (e.i1 == 1)
				p4 = e.y1;
			else if (e.i1 == 3)
			{
				p4 = e.x2;
				p5 = e.y2;
			}
			return e.i1;
		}

		/// <summary>
		/// 0: das Element laeuft im Umriss vom ersten zum zweiten Punkt (Bogen: von AWkl gegen den
		/// Uhrzeigersinn nach EWkl), 1: ein Bogen laeuft von EWkl im Uhrzeigersinn nach AWkl.
		/// </summary>
		public int HoleRichtung(int Index)
		{
			if (Index < 0 || Index >= elemente.Count)
				return 0;
			return elemente[Index].i2;
		}

		private static double Versetze(double xKlick, double yKlick, double Abstand, double xM, double yM, double Radius)
		{
			if (clsVektor2D.Linie2Laenge(xM, yM, xKlick, yKlick) < Radius)
				return Radius - Abstand;
			return Radius + Abstand;
		}

		private static void Endpunkte(vElement e, ref double xa, ref double ya, ref double xb, ref double yb)
		{
			if (e.i1 == 1)
			{
				xa = e.x0; ya = e.y0; xb = e.x1; yb = e.y1;
				return;
			}
			clsVektor2D.Winkel2Punkt(e.x2, e.x1, e.x0, e.y0, ref xa, ref ya);
			clsVektor2D.Winkel2Punkt(e.y2, e.x1, e.x0, e.y0, ref xb, ref yb);
		}

		/// <summary>
		/// Schnittpunkte der Traeger zweier Elemente (unendliche Gerade, voller Kreis) im Suchbereich.
		/// </summary>
		private List<double[]> Schnitte(vElement a, vElement b)
		{
			double xs1 = 0, ys1 = 0, xs2 = 0, ys2 = 0;
			int anz;
			if (a.i1 == 1 && b.i1 == 1)
				anz = clsVektor2D.SchnittLinieLinie(a.x0, a.y0, a.x1, a.y1, b.x0, b.y0, b.x1, b.y1, ref xs1, ref ys1);
			else if (a.i1 == 1)
				anz = clsVektor2D.SchnittLinieKreis(a.x0, a.y0, a.x1, a.y1, b.x0, b.y0, b.x1, ref xs1, ref ys1, ref xs2, ref ys2);
			else if (b.i1 == 1)
				anz = clsVektor2D.SchnittLinieKreis(b.x0, b.y0, b.x1, b.y1, a.x0, a.y0, a.x1, ref xs1, ref ys1, ref xs2, ref ys2);
			else
				anz = clsVektor2D.SchnittKreisKreis(a.x0, a.y0, a.x1, b.x0, b.y0, b.x1, ref xs1, ref ys1, ref xs2, ref ys2);

			List<double[]> punkte = new List<double[]>();
			if (anz >= 1 && ImRechteck(xs1, ys1))
				punkte.Add(new[] { xs1, ys1 });
			if (anz >= 2 && ImRechteck(xs2, ys2))
				punkte.Add(new[] { xs2, ys2 });
			return punkte;
		}

		private bool ImRechteck(double x, double y)
		{
			return x >= rxMin && x <= rxMax && y >= ryMin && y <= ryMax;
		}
	}
}
