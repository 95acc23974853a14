/*
 * Describes a slot cut into one side of a wall: a rectangle at X, Y with Breite and Hoehe, plus a
 * depth and the WandSeite it is cut from. The owning wall is fixed at construction and read-only
 * afterwards, and the Min, Max and Center properties give the rectangle's bounds and midpoint.
 */
using System;

namespace alraNor
{
    [Serializable]
    public class WandSchlitz
    {
        #region Membervariablen

        private Wand wand;
        private double x;
        private double y;
        private double breite;
        private double hoehe;
        private double tiefe;
        private WandSeite seite;

        #endregion
        #region Properties

        /// <summary>
        /// X-Position
        /// </summary>
        public double X
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// Y-Position
        /// </summary>
        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        /// <summary>
        /// Breite
        /// </summary>
        public double Breite
        {
            get { return breite; }
            set { breite = value; }
        }

        /// <summary>
        /// Höhe
        /// </summary>
        public double Hoehe
        {
            get { return hoehe; }
            set { hoehe = value; }
        }

        /// <summary>
        /// Depth of the slot into the wall from the side in Seite; the extent properties ignore it.
        /// </summary>
        public double Tiefe
        {
            get { return tiefe; }
            set { tiefe = value; }
        }

        public WandSeite Seite
        {
            get { return seite; }
            set { seite = value; }
        }

        /// <summary>
        /// die Wand, auf der der Schlitz liegt
        /// </summary>
        public Wand Wand
        {
            get
            {
                return wand;
            }
        }

        public double MinX
        {
            get { return X; }
        }

        public double MaxX
        {
            get { return X + Breite; }
        }

        public double MinY
        {
            get { return Y; }
        }

        public double MaxY
        {
            get { return Y + Hoehe; }
        }

        public double CenterX
        {
            get { return X + 0.5 * Breite; }
        }

        /// <summary>
        /// Example: Y 0.5 and Hoehe 0.4 give CenterY 0.7.
        /// </summary>
        public double CenterY
        {
            get { return Y + 0.5 * Hoehe; }
        }

        #endregion

        #region constructors
        /// <summary>
        /// In the parameter list hoehe comes before breite, and seite before tiefe.
        /// </summary>
        public WandSchlitz(Wand wand, double x, double y, double hoehe, double breite, WandSeite seite, double tiefe)
        {
            this.wand = wand;
            this.x = x;
            this.y = y;
            this.hoehe = hoehe;
            this.breite = breite;
            this.tiefe = tiefe;
            this.seite = seite;

        }
        /// <summary>
        /// Defaults to all sizes and positions at 0 on the outer side, WandSeite.Aussen.
        /// </summary>
        public WandSchlitz(Wand wand)
            : this(wand, 0, 0, 0, 0, WandSeite.Aussen, 0)
        { }

        /// <summary>
        /// Without a wall argument, a new Wand of its own becomes the owner.
        /// </summary>
        public WandSchlitz()
            : this(new Wand(), 0, 0, 0, 0, WandSeite.Aussen, 0)
        { }
        #endregion
    }
}
