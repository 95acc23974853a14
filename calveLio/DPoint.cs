/*
 * One point with three coordinates; the two-argument constructor sets z0 to zero.
 */
namespace calveLio
{
	public struct DPoint
	{
		public double x0;
		public double y0;
		public double z0;
		
		public DPoint(double xPkt, double yPkt, double zPkt)
		{
			x0 =  xPkt;
			y0 =  yPkt;
			z0 =  zPkt;
		}
		
		public DPoint(double xPkt, double yPkt)
		{
			x0 =  xPkt;
			y0 =  yPkt;
			z0 =  0d;
		}
	}
}
