#region using
using System;
#endregion
namespace alraNor
{
    /// <summary>
    /// die Klasse WandSchnitt
    /// </summary>
    [Serializable]
    public class WandSchnitt
    {
        #region member variables

        /// <summary>
        /// die Wand zu der dieser Schnitt gehoert
        /// </summary>
        private Wand w;

        /// <summary>
        /// die Bezeichnung fuer den Schnitt, wird angezeigt
        /// </summary>
        private String bezeichnung;

        /// <summary>
        /// die Position auf der Wand, kann ueber das Welt-Koord.-System oder ein relatives K.S. angegeben werden
        /// </summary>
        private double lage;


        /// <summary>
        /// die Ausrichtung des Schnitts aus Sicht der Wand
        /// </summary>
        private Ausrichtung richtung;


        #endregion

        #region properties

        /// <summary>
        /// Die Bezeichnung des Schnitts
        /// </summary>
        public String Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                bezeichnung = value;
            }
        }

        /// <summary>
        /// die Lage des Schnitts
        /// </summary>
        public double Lage
        {
            get
            {
                return lage;
            }
            set
            {
                lage = value;
            }
        }

        /// <summary>
        /// die Wand, zu der der Schnitt gehoert
        /// </summary>
        public Wand Wand
        {
            get
            {
                return w;
            }
        }

        /// <summary>
        /// die Ausrichtung des Schnitts
        /// </summary>
        public Ausrichtung Richtung
        {
            get { return richtung; }
            set { richtung = value; }
        }

        /// <summary>
        /// This is -1 while the section is not in its wall's WandSchnitte list; the lookup is by
        /// equality and costs linear time.
        /// </summary>
        public int Index
        {
            get
            {
                return this.Wand.WandSchnitte.IndexOf(this);
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// der Konstruktor fuer einen Schnitt
        /// </summary>
        /// <param name="w">Wand, zu der der Schnitt gehoert</param>
        /// <param name="bez">Bezeichnung</param>
        /// <param name="lage">die Position auf der Wand</param>
        public WandSchnitt(Wand w, string bez, double lage)
        {
            this.w = w;
            this.bezeichnung = bez;
            this.lage = lage;
        }


        /// <summary>
        /// Konstruktor der sich nur am der Position auf der Wand orientiert
        /// </summary>
        /// <param name="w">die Wand zu der der Schnitt gehoert</param>
        /// <param name="lage">die Lage des Schnitts auf der Wand</param>
        public WandSchnitt(Wand w, double lage)
            : this(w, "Schnitt", lage)
        { }


        /// <summary>
        /// The default position is 0.10 and the default label is "Schnitt".
        /// </summary>
        public WandSchnitt(Wand w)
            : this(w, 0.10)
        { }

        /// <summary>
        /// The section hangs on a new Wand, so Index is -1 unless it is added to that wall.
        /// </summary>
        public WandSchnitt()
            : this(new Wand(), 0.10)
        { }
        #endregion
    }
}
