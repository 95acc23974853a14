/*
 * Describes a plane drawing element whose code in i1 decides how the coordinate fields are read,
 * and computes its bounding box. MinMax starts an empty box and DoMinMax widens it through
 * MinMaxPunkt with each extreme point of the element. The box is itself a vElement with x0,y0 as
 * minimum and x1,y1 as maximum; the ref overload widens an existing box, so several elements can
 * be merged.
 */
namespace calveLio
{
	public struct vElement
	{
		public double x0;
		public double y0;
		public double x1;
		public double y1;
		public double x2;
		public double y2;
		public int i1;
		public int i2;
		
		public vElement(double xA, double yA, double xE, double yE)
		{
			i1 =  1;
			i2 =  0;
			x0 =  xA;
			y0 =  yA;
			x1 =  xE;
			y1 =  yE;
			x2 =  0d;
			y2 =  0d;
		}
		
		/// <summary>
		/// Stores the radius in x1 and the start and end angles in x2 and y2, with code 3.
		/// </summary>
		public vElement(double xM, double yM, double rad, double aw, double ew)
		{
			i1 =  3;
			i2 =  0;
			x0 =  xM;
			y0 =  yM;
			x1 =  rad;
			y1 =  0d;
			x2 =  aw;
			y2 =  ew;
		}
		
		public vElement(double xM, double yM, double rad)
		{
			i1 =  2;
			i2 =  0;
			x0 =  xM;
			y0 =  yM;
			x1 =  rad;
			y1 =  0d;
			x2 =  0d;
			y2 =  0d;
		}
		
		public vElement(double xP, double yP)
		{
			i1 =  9;
			i2 =  0;
			x0 =  xP;
			y0 =  yP;
			x1 =  0d;
			y1 =  0d;
			x2 =  0d;
			y2 =  0d;
		}
		
		private void MinMaxPunkt(double x, double y, ref vElement e)
		{
			if ((x < e.x0))
			{
				e.x0 =  x;
			}
			if ((y < e.y0))
			{
				e.y0 =  y;
			}
			if ((x > e.x1))
			{
				e.x1 =  x;
			}
			if ((y > e.y1))
			{
				e.y1 =  y;
			}
		}
		
		private void DoMinMax(ref vElement e)
		{
			if ((i1 == 1))
			{
				MinMaxPunkt(x0, y0, ref e);
				MinMaxPunkt(x1, y1, ref e);
				return;
			}
			if ((i1 == 2))
			{
				// With code 2, x1 is a radius around (x0,y0), and the four axis points bound the
				// circle.
				MinMaxPunkt((x0 + x1), y0, ref e);
				MinMaxPunkt((x0 - x1), y0, ref e);
				MinMaxPunkt(x0, (y0 + x1), ref e);
				MinMaxPunkt(x0, (y0 - x1), ref e);
				return;
			}
			if ((i1 == 3))
			{
				double kx = 0;
				double ky = 0;
				// Winkel2Winkel gets the stored x2 and y2 by ref before use; the two end points
				// then come from Winkel2Punkt as offsets from the centre.
				clsVektor2D.Winkel2Winkel(ref x2, ref y2);
				clsVektor2D.Winkel2Punkt(x2, x1, ref kx, ref ky);
				MinMaxPunkt((x0 + kx), (y0 + ky), ref e);
				clsVektor2D.Winkel2Punkt(y2,  x1, ref kx, ref ky);
				MinMaxPunkt((x0 + kx), (y0 + ky), ref e);
				// Each 90-degree boundary the end angle passes beyond the start's quadrant adds
				// that axis point (90 top, 180 left, 270 bottom, 360 right, repeating), e.g. start
				// 45 and end 200 add top and left.
				if ((x2 < 90))
				{
					if ((y2 > 90))
					{
						MinMaxPunkt(x0, (y0 + x1), ref e);
					}
					if ((y2 > 180))
					{
						MinMaxPunkt((x0 - x1), y0, ref e);
					}
					if ((y2 > 270))
					{
						MinMaxPunkt(x0, (y0 - x1), ref e);
					}
					if ((y2 > 360))
					{
						MinMaxPunkt((x0 + x1), y0, ref e);
					}
				}
				else
				{
					if ((x2 < 180))
					{
						if ((y2 > 180))
						{
							MinMaxPunkt((x0 - x1), y0, ref e);
						}
						if ((y2 > 270))
						{
							MinMaxPunkt(x0, (y0 - x1), ref e);
						}
						if ((y2 > 360))
						{
							MinMaxPunkt((x0 + x1), y0, ref e);
						}
						if ((y2 > 450))
						{
							MinMaxPunkt(x0, (y0 + x1), ref e);
						}
					}
					else
					{
						if ((x2 < 270))
						{
							if ((y2 > 270))
							{
								MinMaxPunkt(x0, (y0 - x1), ref e);
							}
							if ((y2 > 360))
							{
								MinMaxPunkt((x0 + x1), y0, ref e);
							}
							if ((y2 > 450))
							{
								MinMaxPunkt(x0, (y0 + x1), ref e);
							}
							if ((y2 > 540))
							{
								MinMaxPunkt((x0 - x1), y0, ref e);
							}
						}
						else
						{
							if ((x2 < 360))
							{
								if ((y2 > 360))
								{
									MinMaxPunkt((x0 + x1), y0, ref e);
								}
								if ((y2 > 450))
								{
									MinMaxPunkt(x0, (y0 + x1), ref e);
								}
								if ((y2 > 540))
								{
									MinMaxPunkt((x0 - x1), y0, ref e);
								}
								if ((y2 > 630))
								{
									MinMaxPunkt(x0, (y0 - x1), ref e);
								}
							}
						}
					}
				}
				return;
			}
			if ((i1 == 9))
			{
				MinMaxPunkt(x0, y0, ref e);
			}
		}

		public vElement MinMax()
		{
			// Min starting at MaxValue and max at MinValue lets the first point set all four
			// bounds.
			vElement e = new vElement(double.MaxValue, double.MaxValue, double.MinValue, double.MinValue);
			DoMinMax(ref e);
			return e;
		}

		public void MinMax(ref vElement e)
		{
			DoMinMax(ref e);
		}
	}
}
