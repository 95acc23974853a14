/*
 * Describes an opening in a wall, either a rectangle or a circle, by its corner at X, Y and its
 * size, tied to the wall given at construction. For a circle Breite serves as the diameter, so
 * MaxY and CenterY use it in place of Hoehe, while MaxX and CenterX use Breite for both shapes.
 * The Min and Max properties give the opening's bounding box in the wall's coordinates.
 */
using System;

namespace alraNor
{
    [Serializable]
    public class WandAussparung
    {
        /// <summary>
        /// Shape of the opening; with KREIS, MaxY and CenterY ignore Hoehe.
        /// </summary>
        public enum Typ
        {
            RECHTECK,
            KREIS
        }
        #region Membervariablen

        private Wand wand;
        private double x;
        private double y;
        private double breite;
        private double hoehe;
        private Typ typ;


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
        /// Aussparungstyp
        /// </summary>
        public Typ AussparungsTyp
        {
            get { return typ; }
            set { typ = value; }
        }


        /// <summary>
        /// die Wand, auf der die Aussparung liegt
        /// </summary>
        public Wand Wand
        {
            // Read-only; the owning wall is fixed by the constructor.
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
            get
            {
                // Example: a circle at Y 1.0 with Breite 0.3 has MaxY 1.3, whatever Hoehe holds.
                if (AussparungsTyp == Typ.KREIS)
                {
                    return Y + Breite;
                }
                return Y + Hoehe;

            }
        }

        public double CenterX
        {
            get { return X + 0.5 * Breite; }
        }

        /// <summary>
        /// CenterY uses Breite as the diameter for a circle, like MaxY.
        /// </summary>
        public double CenterY
        {
            get { return Y + 0.5 * (MaxY - MinY); }
        }

        #endregion

        #region constructors
        /// <summary>
        /// Mind the argument order: hoehe comes before breite.
        /// </summary>
        public WandAussparung(Wand wand, double x, double y, double hoehe, double breite, Typ typ)
        {
            this.wand = wand;
            this.x = x;
            this.y = y;
            this.hoehe = hoehe;
            this.breite = breite;
            this.typ = typ;

        }
        public WandAussparung(Wand wand)
            : this(wand, 0, 0, 0, 0, Typ.RECHTECK)
        { }

        /// <summary>
        /// Without a wall argument, a new, separate Wand instance becomes the owner.
        /// </summary>
        public WandAussparung()
            : this(new Wand(), 0, 0, 0, 0, Typ.RECHTECK)
        { }
        #endregion

    }
}
