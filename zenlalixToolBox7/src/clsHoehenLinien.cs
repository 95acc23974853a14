using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using calveLio;

namespace zenlalixToolBox7
{
	/// <summary>
	/// Hoehenlinien aus Hoehenpunkten, die auf einem Raster mit der Weite RasterHoehe liegen; das
	/// Raster ist um Winkel (Grad) gedreht. Jeder Punkt wird dem naechsten Rasterknoten zugeordnet
	/// (mehrere Punkte eines Knotens werden gemittelt); Rasterfelder mit vier belegten Ecken werden
	/// mit linearer Interpolation auf den Kanten geschnitten. Die Teilstuecke werden zu Polygonen
	/// (Linienzuegen) verbunden. AnzahlPolygonLinie(k) waehlt Polygon k fuer HolePolygonLinie.
	/// </summary>
	[ComImport, Guid("04d825a1-f83d-4ad6-a7b3-7564636e87e4"), CoClass(typeof(clsHoehenLinienClass))]
	public interface clsHoehenLinien
	{
		double Winkel { get; set; }
		double RasterHoehe { get; set; }
		void Clear();
		void AddHoehenPunkt(double x, double y, double Hoehe);
		void RechneHoehenLinie(double Hoehe);
		int MaxPolygone();
		int AnzahlPolygonLinie(int Polygon);
		void HolePolygonLinie(int Linie, ref double x0, ref double y0, ref double x1, ref double y1);
	}

	public class clsHoehenLinienClass : clsHoehenLinien
	{
		private readonly List<double[]> punkte = new List<double[]>();
		// je Polygon die Eckpunkte des Linienzuges (x, y)
		private readonly List<List<double[]>> polygone = new List<List<double[]>>();
		private int aktPolygon;

		public double Winkel { get; set; }
		public double RasterHoehe { get; set; }

		public void Clear()
		{
			punkte.Clear();
			polygone.Clear();
			aktPolygon = 0;
		}

		public void AddHoehenPunkt(double x, double y, double Hoehe)
		{
			punkte.Add(new[] { x, y, Hoehe });
		}

		/// <summary>
		/// Replaces any earlier result. With no points, or a spacing of 0 or less, there are no
		/// polygons.
		/// </summary>
		public void RechneHoehenLinie(double Hoehe)
		{
			polygone.Clear();
			aktPolygon = 0;
			if (punkte.Count == 0 || RasterHoehe <= 0)
				return;

			// Punkte ins Rastersystem drehen und den Knoten zuordnen
			double[] u = new double[punkte.Count], v = new double[punkte.Count];
			double u0 = double.MaxValue, v0 = double.MaxValue;
			for (int i = 0; i < punkte.Count; i++)
			{
				u[i] = punkte[i][0];
				v[i] = punkte[i][1];
				// Points are turned by -Winkel onto the grid axes. The smallest u and v become
				// node (0, 0), so node indices are never negative.
				clsVektor2D.DrehePunktXY(-Winkel, 0, 0, ref u[i], ref v[i]);
				u0 = Math.Min(u0, u[i]);
				v0 = Math.Min(v0, v[i]);
			}
			Dictionary<long, double[]> knoten = new Dictionary<long, double[]>();
			for (int i = 0; i < punkte.Count; i++)
			{
				// Each point goes to its nearest node. Heights are summed and counted so that Wert
				// returns their mean.
				long k = Schluessel((int)Math.Round((u[i] - u0) / RasterHoehe), (int)Math.Round((v[i] - v0) / RasterHoehe));
				double[] s;
				if (!knoten.TryGetValue(k, out s))
					knoten[k] = s = new double[2];
				s[0] += punkte[i][2];
				s[1] += 1;
			}

			// Schnittpunkte je Rasterkante (Schluessel: Knoten * 2 + 0 waagrecht / + 1 senkrecht)
			Dictionary<long, double[]> kantenPunkt = new Dictionary<long, double[]>();
			Dictionary<long, List<long>> nachbarn = new Dictionary<long, List<long>>();
			foreach (long k in knoten.Keys)
			{
				int i = (int)(k >> 32), j = (int)(k & 0xffffffff);
				double[] h = new double[4];
				// Each node is the lower left corner of one cell. Only cells with all four corners
				// occupied are cut.
				int[,] ecke = { { i, j }, { i + 1, j }, { i + 1, j + 1 }, { i, j + 1 } };
				bool voll = true;
				for (int e = 0; e < 4 && voll; e++)
					voll = Wert(knoten, ecke[e, 0], ecke[e, 1], ref h[e]);
				if (!voll)
					continue;

				// Kanten: 0 unten (Ecke 0-1), 1 rechts (1-2), 2 oben (3-2), 3 links (0-3)
				int[,] kante = { { 0, 1 }, { 1, 2 }, { 3, 2 }, { 0, 3 } };
				// Edge keys are shared: the top edge of a cell is the bottom edge of the cell
				// above. Neighbouring cells therefore reuse one cut point, and their pieces join.
				long[] kSchl = { Schluessel(i, j) * 2, Schluessel(i + 1, j) * 2 + 1, Schluessel(i, j + 1) * 2, Schluessel(i, j) * 2 + 1 };
				List<int> geschnitten = new List<int>();
				for (int e = 0; e < 4; e++)
				{
					int a = kante[e, 0], b = kante[e, 1];
					// A corner exactly at Hoehe counts as above, so the divisor below is never 0
					// and t lies in [0, 1). Heights 10 and 14 cut at 11 give t = 0.25.
					if ((h[a] >= Hoehe) == (h[b] >= Hoehe))
						continue;
					geschnitten.Add(e);
					if (!kantenPunkt.ContainsKey(kSchl[e]))
					{
						double t = (Hoehe - h[a]) / (h[b] - h[a]);
						double pu = u0 + (ecke[a, 0] + t * (ecke[b, 0] - ecke[a, 0])) * RasterHoehe;
						double pv = v0 + (ecke[a, 1] + t * (ecke[b, 1] - ecke[a, 1])) * RasterHoehe;
						clsVektor2D.DrehePunktXY(Winkel, 0, 0, ref pu, ref pv);
						kantenPunkt[kSchl[e]] = new[] { pu, pv };
					}
				}
				// A cell always has 0, 2 or 4 cut edges.
				if (geschnitten.Count == 2)
					Verbinde(nachbarn, kSchl[geschnitten[0]], kSchl[geschnitten[1]]);
				else if (geschnitten.Count == 4)
				{
					// Sattel: die Feldmitte entscheidet, welche Ecken verbunden sind
					bool mitteOben = (h[0] + h[1] + h[2] + h[3]) / 4 >= Hoehe;
					// If the centre is on corner 0's side, corners 0 and 2 join through it and the
					// lines cut off corners 1 and 3. Otherwise the lines cut off corners 0 and 2.
					if (mitteOben == (h[0] >= Hoehe))
					{
						Verbinde(nachbarn, kSchl[0], kSchl[1]);
						Verbinde(nachbarn, kSchl[2], kSchl[3]);
					}
					else
					{
						Verbinde(nachbarn, kSchl[0], kSchl[3]);
						Verbinde(nachbarn, kSchl[1], kSchl[2]);
					}
				}
			}

			// Teilstuecke zu Linienzuegen verbinden, offene Zuege von einem Ende aus
			HashSet<long> erledigt = new HashSet<long>();
			List<long> starts = new List<long>();
			// Ends with a single neighbour come first, so open lines are traced whole from one
			// end. All keys follow to pick up closed loops.
			foreach (KeyValuePair<long, List<long>> p in nachbarn)
				if (p.Value.Count == 1)
					starts.Add(p.Key);
			starts.AddRange(nachbarn.Keys);
			foreach (long start in starts)
			{
				if (erledigt.Contains(start))
					continue;
				List<double[]> zug = new List<double[]>();
				long vorher = -1, akt = start;
				while (true)
				{
					zug.Add(kantenPunkt[akt]);
					erledigt.Add(akt);
					long naechster = -1;
					foreach (long nb in nachbarn[akt])
						if (nb != vorher && (!erledigt.Contains(nb) || (nb == start && zug.Count > 2)))
						{
							naechster = nb;
							break;
						}
					if (naechster < 0)
						break;
					if (naechster == start)
					{
						zug.Add(kantenPunkt[start]);
						break;
					}
					vorher = akt;
					akt = naechster;
				}
				polygone.Add(zug);
			}
		}

		public int MaxPolygone()
		{
			return polygone.Count;
		}

		public int AnzahlPolygonLinie(int Polygon)
		{
			if (Polygon < 0 || Polygon >= polygone.Count)
				return 0;
			aktPolygon = Polygon;
			// Every line has at least two points, so a valid index has at least one segment. An
			// invalid index leaves the selection unchanged.
			return polygone[Polygon].Count - 1;
		}

		public void HolePolygonLinie(int Linie, ref double x0, ref double y0, ref double x1, ref double y1)
		{
			// Linie runs from 0 to AnzahlPolygonLinie - 1 of the polygon selected last.
			List<double[]> zug = polygone[aktPolygon];
			x0 = zug[Linie][0];
			y0 = zug[Linie][1];
			x1 = zug[Linie + 1][0];
			y1 = zug[Linie + 1][1];
		}

		private static long Schluessel(int i, int j)
		{
			// i fills the high 32 bits and j the low ones. The uint cast keeps a negative j's sign
			// bits out of i.
			return ((long)i << 32) | (uint)j;
		}

		private static bool Wert(Dictionary<long, double[]> knoten, int i, int j, ref double h)
		{
			double[] s;
			if (!knoten.TryGetValue(Schluessel(i, j), out s))
				return false;
			h = s[0] / s[1];
			return true;
		}

		private static void Verbinde(Dictionary<long, List<long>> nachbarn, long a, long b)
		{
			List<long> l;
			if (!nachbarn.TryGetValue(a, out l))
				nachbarn[a] = l = new List<long>();
			l.Add(b);
			if (!nachbarn.TryGetValue(b, out l))
				nachbarn[b] = l = new List<long>();
			l.Add(a);
		}
	}
}
