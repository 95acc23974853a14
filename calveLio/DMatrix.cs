/*
 * Square matrix of doubles for 3D rotations: the constructor and Neu set it to the identity, NeuX,
 * NeuY and NeuZ overwrite it with a rotation by an angle in degrees, and Produkt multiplies
 * another matrix onto it in place, so rotations can be chained.
 */
using System;
namespace calveLio
{
	
	public struct DMatrix
	{
		private const double pib = (Math.PI / 180);	// Winkel in Radial umrechnen
		public int ZeileSpalte;
		public double[,] mtx;
		
		public DMatrix(int AnzahlZeileSpalte)
		{
			mtx = new double[AnzahlZeileSpalte,AnzahlZeileSpalte];
			ZeileSpalte = AnzahlZeileSpalte;
			while ((AnzahlZeileSpalte != 0))
			{
				AnzahlZeileSpalte--;
				mtx[AnzahlZeileSpalte,AnzahlZeileSpalte] = 1;
			}
		}
		
		/// <summary>
		/// Replaces this matrix with this × b over the top-left block sized by the smaller of the
		/// two; each row is first copied into z because its old values are still needed while the
		/// new ones are written.
		/// </summary>
		public void Produkt(DMatrix b)
		{
			int s = b.ZeileSpalte;
			if ((ZeileSpalte < s))
			{
				s = ZeileSpalte;
			}
			double[] z = new double[s];
			for (int zi = 0; (zi < s); zi += 1)
			{
				for (int sp = 0; (sp < s); sp += 1)
				{
					z[sp] = mtx[zi,sp];
					mtx[zi,sp] = 0.0D;
				}
				for (int sp = 0; (sp < s); sp += 1)
				{
					for (int x = 0; (x < s); x += 1)
					{
						mtx[zi,sp] = (mtx[zi,sp] + (z[x] * b.mtx[x,sp]));
					}
				}
			}
		}
		
		/// <summary>
		/// Needs at least three rows and columns, since indices 1 and 2 are written; the rest stays
		/// identity from Neu.
		/// </summary>
		public void NeuX(double wkl)
		{
			Neu();
			wkl = (wkl * pib);
			mtx[1,1] = Math.Cos(wkl);
			mtx[2,2] = mtx[1,1];
			mtx[2,1] = Math.Sin(wkl);
			mtx[1,2] = (-1 * mtx[2,1]);
		}
		
		public void NeuY(double wkl)
		{
			Neu();
			wkl = (wkl * pib);
			mtx[0,0] = Math.Cos(wkl);
			mtx[2,2] = mtx[0,0];
			mtx[0,2] = Math.Sin(wkl);
			mtx[2,0] = (-1 * mtx[0,2]);
		}
		
		public void NeuZ(double wkl)
		{
			Neu();
			wkl = (wkl * pib);
			mtx[0,0] = Math.Cos(wkl);
			mtx[1,1] = mtx[0,0];
			mtx[1,0] = Math.Sin(wkl);
			mtx[0,1] = (-1 * mtx[1,0]);
		}
		
		public void Neu()
		{
			for (int zi = 0; (zi < ZeileSpalte); zi += 1)
			{
				for (int sp = 0; (sp < ZeileSpalte); sp += 1)
				{
					if ((zi != sp))
					{
						mtx[zi,sp] = 0.0D;
					}
					else
					{
						mtx[zi,sp] = 1.0D;
					}
				}
			}
		}
		
		/// <summary>
		/// Copies only the overlapping top-left block; any remaining cells keep their values.
		/// </summary>
		public void Neu(DMatrix m)
		{
			int s = m.ZeileSpalte;
			if ((ZeileSpalte < s))
			{
				s = ZeileSpalte;
			}
			for (int zi = 0; (zi < s); zi += 1)
			{
				for (int sp = 0; (sp < s); sp += 1)
				{
					mtx[zi,sp] = m.mtx[zi,sp];
				}
			}
		}
	}
}
