namespace isbBemassung
{
    /// <summary>
    /// A point of a dimension line; MassLinie passes its coordinates by reference.
    /// </summary>
    public class Point3D
    {
        public double x;
        public double y;

        public Point3D()
        {
        }

        public Point3D(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
