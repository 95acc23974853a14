using System;
using System.Collections.Generic;
using calveLio;

namespace zenlalixToolBox7
{
	/// <summary>
	/// Mattenverteilung in einem Umriss aus Eckpunkten mit Ausbuchtung (Ausbuchtung zum naechsten
	/// Punkt, der letzte Punkt schliesst zum ersten). Die Matten liegen in Reihen quer zum
	/// Verlegewinkel, in jeder Reihe hintereinander in Laengsrichtung; Reihen ueberlappen um die
	/// Queruebergreifung, Matten einer Reihe um die Laengsuebergreifung. Die letzte Reihe und die
	/// letzte Matte jeder Reihe werden auf den Umriss zugeschnitten.
	/// Verteilung (Beginn): 1 links unten, 2 rechts unten, 3 links oben, 4 rechts oben, 5 mittig.
	/// Reihen und Spalten zaehlen ab 1 in Verlegereihenfolge, bei "mittig" von unten bzw. links;
	/// "mittig" legt eine Reihe und eine Matte in die Mitte und verteilt nach beiden Seiten, die
	/// Anfangsbreite gilt dort nicht.
	/// </summary>
	public interface clsMattenVerteilung
	{
		void Clear();
		void AddEckPunkt(double x, double y, double a);
		int MattenEinteilung(double Winkel, double Laenge, double Breite, double AnfangsBreite,
			double UebLaengs, double UebQuer, int Verteilung, int Reserve);
		void HoleMattenPunkt(int Index, ref double x, ref double y, ref double Laenge, ref double Breite,
			ref int Spalte, ref int Reihe);
	}

	public class clsMattenVerteilungClass : clsMattenVerteilung
	{
		private const double Eps = 1.0E-6;
		// Bogenteilung fuer die Umrissberechnung in Grad
		private const double BogenSchritt = 5.0;

		private readonly List<double[]> eckPunkte = new List<double[]>();
		// je Matte: x, y (Eckpunkt), Laenge, Breite, Spalte, Reihe
		private readonly List<double[]> matten = new List<double[]>();

		public void Clear()
		{
			eckPunkte.Clear();
			matten.Clear();
		}

		public void AddEckPunkt(double x, double y, double a)
		{
			eckPunkte.Add(new[] { x, y, a });
		}

		/// <summary>
		/// Teilt den Umriss in Matten ein und gibt ihre Anzahl zurueck. Reserve wird nicht
		/// ausgewertet (die Aufrufer geben 0).
		/// </summary>
		public int MattenEinteilung(double Winkel, double Laenge, double Breite, double AnfangsBreite,
			double UebLaengs, double UebQuer, int Verteilung, int Reserve)
		{
			matten.Clear();
			if (Breite - UebQuer <= 0 || Laenge - UebLaengs <= 0)
				return 0;

			// Umriss in das Verlegesystem drehen: Mattenlaenge entlang u, Breite entlang v
			List<double> u = new List<double>(), v = new List<double>();
			PolygonPunkte(u, v);
			if (u.Count < 3)
				return 0;
			double vMin = double.MaxValue, vMax = double.MinValue;
			for (int i = 0; i < u.Count; i++)
			{
				double pu = u[i], pv = v[i];
				clsVektor2D.DrehePunktXY(-Winkel, 0, 0, ref pu, ref pv);
				u[i] = pu; v[i] = pv;
				vMin = Math.Min(vMin, pv);
				vMax = Math.Max(vMax, pv);
			}

			// 0: vom Anfang, 1: vom Ende, 2: von der Mitte
			int artReihe = Verteilung == 5 ? 2 : (Verteilung == 3 || Verteilung == 4) ? 1 : 0;
			int artSpalte = Verteilung == 5 ? 2 : (Verteilung == 2 || Verteilung == 4) ? 1 : 0;

			List<double[]> reihen = Einteilen(vMin, vMax, AnfangsBreite > 0 ? AnfangsBreite : Breite, Breite, UebQuer, artReihe);
			for (int r = 0; r < reihen.Count; r++)
			{
				double v0 = reihen[r][0], v1 = reihen[r][1];
				List<double[]> bereiche = Bereiche(u, v, v0, v1);
				if (artSpalte == 1)
					bereiche.Reverse();
				int spalte = 0;
				foreach (double[] bereich in bereiche)
				{
					foreach (double[] s in Einteilen(bereich[0], bereich[1], Laenge, Laenge, UebLaengs, artSpalte))
					{
						double x = s[0], y = v0;
						clsVektor2D.DrehePunktXY(Winkel, 0, 0, ref x, ref y);
						spalte++;
						matten.Add(new[] { x, y, s[1] - s[0], v1 - v0, spalte, r + 1 });
					}
				}
			}
			return matten.Count;
		}

		public void HoleMattenPunkt(int Index, ref double x, ref double y, ref double Laenge, ref double Breite,
			ref int Spalte, ref int Reihe)
		{
			double[] m = matten[Index];
			x = m[0];
			y = m[1];
			Laenge = m[2];
			Breite = m[3];
			Spalte = (int)m[4];
			Reihe = (int)m[5];
		}

		/// <summary>
		/// Teilt von..bis in Stuecke: das erste mit Laenge "erste", die weiteren mit "normal", jedes
		/// um "ueb" mit dem vorigen ueberlappend, das letzte am Rand abgeschnitten. Reihenfolge:
		/// Verlegereihenfolge (art 0 ab von, art 1 ab bis), bei art 2 (mittig) aufsteigend.
		/// </summary>
		private static List<double[]> Einteilen(double von, double bis, double erste, double normal, double ueb, int art)
		{
			List<double[]> teile = new List<double[]>();
			if (art == 2)
			{
				double mitte = (von + bis) / 2;
				double a = mitte - normal / 2, b = mitte + normal / 2;
				teile.Add(new[] { Math.Max(von, a), Math.Min(bis, b) });
				while (a > von + Eps)
				{
					double oben = a + ueb;
					a = oben - normal;
					teile.Insert(0, new[] { Math.Max(von, a), oben });
				}
				while (b < bis - Eps)
				{
					double unten = b - ueb;
					b = unten + normal;
					teile.Add(new[] { unten, Math.Min(bis, b) });
				}
				return teile;
			}

			double gesamt = bis - von, s = 0, w = erste;
			while (true)
			{
				double e = s + w;
				double[] t = new[] { s, Math.Min(e, gesamt) };
				teile.Add(art == 1 ? new[] { bis - t[1], bis - t[0] } : new[] { von + t[0], von + t[1] });
				if (e >= gesamt - Eps)
					break;
				s = e - ueb;
				w = normal;
			}
			return teile;
		}

		/// <summary>
		/// Eckpunkte mit Ausbuchtung als geschlossenes Polygon, Boegen in Sehnen zerlegt.
		/// </summary>
		private void PolygonPunkte(List<double> x, List<double> y)
		{
			int n = eckPunkte.Count;
			for (int i = 0; i < n; i++)
			{
				double[] p = eckPunkte[i];
				double[] q = eckPunkte[(i + 1) % n];
				x.Add(p[0]);
				y.Add(p[1]);
				if (0 == p[2])
					continue;
				double xM = 0, yM = 0, rad = 0, aw = 0, ew = 0;
				int richtung = 0;
				clsVektor2D.Ausbuchtung2Bogen(p[0], p[1], q[0], q[1], p[2], ref xM, ref yM, ref rad, ref aw, ref ew, ref richtung);
				int schritte = Math.Max(2, (int)Math.Ceiling((ew - aw) / BogenSchritt));
				for (int k = 1; k < schritte; k++)
				{
					double w = richtung == 0 ? aw + (ew - aw) * k / schritte : ew - (ew - aw) * k / schritte;
					double px = 0, py = 0;
					clsVektor2D.Winkel2Punkt(w, rad, xM, yM, ref px, ref py);
					x.Add(px);
					y.Add(py);
				}
			}
		}

		/// <summary>
		/// Bereiche in u, in denen das Polygon den Streifen v0..v1 belegt, aufsteigend und
		/// zusammengefasst. Zwischen zwei Eckpunkthoehen bilden je zwei Kanten ein Trapez.
		/// </summary>
		private static List<double[]> Bereiche(List<double> u, List<double> v, double v0, double v1)
		{
			int n = u.Count;
			List<double> hoehen = new List<double> { v0, v1 };
			foreach (double pv in v)
				if (pv > v0 && pv < v1)
					hoehen.Add(pv);
			hoehen.Sort();

			List<double[]> bereiche = new List<double[]>();
			for (int h = 0; h + 1 < hoehen.Count; h++)
			{
				double ya = hoehen[h], yb = hoehen[h + 1];
				if (yb - ya < Eps)
					continue;
				double ym = (ya + yb) / 2;
				List<double[]> kanten = new List<double[]>();
				for (int i = 0; i < n; i++)
				{
					int j = (i + 1) % n;
					if ((v[i] < ym) == (v[j] < ym))
						continue;
					double xa = u[i] + (u[j] - u[i]) * (ya - v[i]) / (v[j] - v[i]);
					double xb = u[i] + (u[j] - u[i]) * (yb - v[i]) / (v[j] - v[i]);
					kanten.Add(new[] { (xa + xb) / 2, xa, xb });
				}
				kanten.Sort((p, q) => p[0].CompareTo(q[0]));
				for (int k = 0; k + 1 < kanten.Count; k += 2)
					bereiche.Add(new[] { Math.Min(kanten[k][1], kanten[k][2]), Math.Max(kanten[k + 1][1], kanten[k + 1][2]) });
			}

			bereiche.Sort((p, q) => p[0].CompareTo(q[0]));
			List<double[]> ergebnis = new List<double[]>();
			foreach (double[] b in bereiche)
			{
				if (ergebnis.Count > 0 && b[0] <= ergebnis[ergebnis.Count - 1][1] + Eps)
					ergebnis[ergebnis.Count - 1][1] = Math.Max(ergebnis[ergebnis.Count - 1][1], b[1]);
				else
					ergebnis.Add(b);
			}
			ergebnis.RemoveAll(b => b[1] - b[0] < Eps);
			return ergebnis;
		}
	}
}
