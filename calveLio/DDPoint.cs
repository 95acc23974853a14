/*
 * Stores two 3D points, a start (x0,y0,z0) and an end (x1,y1,z1), and derives from them per-axis
 * distances and the lower and upper corners of the box they span, returned as DPoint values.
 */
using System;
namespace calveLio
{
	
	public struct DDPoint
	{
		public double x0;
		public double y0;
		public double z0;
		public double x1;
		
		public double y1;
		public double z1;
		
		public DDPoint(double xA, double yA, double zA, double xE, double yE, double zE)
		{
			x0 = xA;
			y0  = yA;
			z0  = zA;
			x1  = xE;
			y1  = yE;
			z1  = zE;
		}
		
		/// <summary>
		/// The plane form sets both z values to zero, so DeltaZ returns 0.
		/// </summary>
		public DDPoint(double xA, double yA, double xE, double yE)
		{
			x0 = xA;
			y0  = yA;
			z0  = 0d;
			x1  = xE;
			y1  = yE;
			z1  = 0d;
		}
		
		/// <summary>
		/// Takes the start from p1 and the end from p2, reading only each point's x0, y0 and z0.
		/// </summary>
		public DDPoint(DPoint p1, DPoint p2)
		{
			x0 = p1.x0;
			y0  = p1.y0;
			z0  = p1.z0;
			x1  = p2.x0;
			y1  = p2.y0;
			z1  = p2.z0;
		}
		
		public double DeltaX()
		{
			return Math.Abs(x1 - x0);
		}
		
		public double DeltaY()
		{
			return Math.Abs(y1 - y0);
		}
		
		public double DeltaZ()
		{
			return Math.Abs(z1 - z0);
		}
		
		public DPoint Delta()
		{
			return new DPoint(Math.Abs(x1 - x0), Math.Abs(y1 - y0), Math.Abs(z1 - z0));
		}
		
		/// <summary>
		/// Each axis is chosen separately, e.g. start (1,5,0) and end (3,2,0) give Min (1,2,0) and
		/// Max (3,5,0).
		/// </summary>
		public DPoint Min()
		{
			DPoint p = new DPoint(x0, y0, z0);
			if ((x1 < x0))
			{
				p.x0 = x1;
			}
			if ((y1 < y0))
			{
				p.y0 = y1;
			}
			if ((z1 < z0))
			{
				p.z0 = z1;
			}
			return p;
		}
		
		public DPoint Max()
		{
			DPoint p = new DPoint(x0, y0, z0);
			if ((x1 > x0))
			{
				p.x0 = x1;
			}
			if ((y1 > y0))
			{
				p.y0 = y1;
			}
			if ((z1 > z0))
			{
				p.z0 = z1;
			}
			return p;
		}
	}
}
