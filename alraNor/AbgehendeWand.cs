#region using directives

using System;

#endregion

namespace alraNor
{
    /// <summary>
    /// Klasse die einen abgehende Wand reprï¿½sentiert.
    /// </summary>
    [Serializable]
    public class AbgehendeWand:Wand
    {
        #region Members

        /// <summary>
        /// The host wall; this type also is a Wall, so it carries its own dimensions alongside this
        /// link.
        /// </summary>
        private Wand wand; //Die Wand an der die AbgWand steht
        /// <summary>
        /// Position along the host wall; no range is checked.
        /// </summary>
        private double lage;
        private WandSeite seite;
        private bool hasArbeitsFuge;

        #endregion

        #region Members-Properties

        /// <summary>
        /// Die Lage der AWand auf der Hauptwand.
        /// </summary>
        public double Lage
        {
            get { return this.lage; }
            set { this.lage = value; }
        }

        /// <summary>
        /// Auï¿½en oder Innenseite auf der die Wand steht.
        /// </summary>
        public WandSeite Seite
        {
            get { return this.seite; }
            set { this.seite = value; }
        }

        /// <summary>
        /// Die Wand auf der die Abgehende Wand steht.
        /// </summary>
        public Wand Wand
        {
            get { return wand; }
            set { wand = value; }
        }

        /// <summary>
        /// Hat die abgehende Wand einen Arbeitsfuge zu der Hauptwand.
        /// </summary>
        public bool HasArbeitsFuge
        {
            get { return this.hasArbeitsFuge; }
            set { this.hasArbeitsFuge = value; }
        }

        #endregion 

        #region Konstruktoren

        public AbgehendeWand(Wand wand, double lage, WandSeite seite, String bezeichnung, double laenge,
                              double hoehe, double dicke) : 
            base(bezeichnung, laenge, hoehe, dicke)
        {
            this.wand = wand;
            this.lage = lage;
            this.seite = seite;
            // New branch walls start with a construction joint to the host wall.
            this.hasArbeitsFuge = true;
        }

        /// <summary>
        /// The label number is one past the host's current count of branch walls, read at
        /// construction time, so adding the wall later does not change it; length defaults to 1,
        /// height and thickness copy the host.
        /// </summary>
        public AbgehendeWand(Wand wand, double lage, WandSeite seite) : 
            this(wand, lage, seite, ("Abgehende Wand " + (wand.AbgehendeWaende.Count + 1)),1,
                 wand.Hoehe, wand.Dicke){}

        /// <summary>
        /// Defaults to position 0 on the outer face.
        /// </summary>
        public AbgehendeWand(Wand wand) : this(wand, 0, WandSeite.Aussen){}
        
        /// <summary>
        /// Attaches to a fresh empty wall that is not otherwise stored.
        /// </summary>
        public AbgehendeWand() : this(new Wand()){}

        #endregion

    }
}
