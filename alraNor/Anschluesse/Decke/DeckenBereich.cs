/*
 * Holds a slab range along a wall: the wall and the Von and Bis bounds given to the constructor.
 * Von and Bis can be read and changed afterwards, and the range also holds a list of connections
 * that starts empty.
 */
using System;
using System.Collections.Generic;


namespace alraNor.Anschluesse.Decke
{
    [Serializable]
    public class DeckenBereich
    {
        #region Attributes
        Wand wand;
        double von;
        public double Von
        {
            get { return von; }
            set { von = value; }
        }
        double bis;
        public double Bis
        {
            get { return bis; }
            set { bis = value; }
        }
        List<Anschluss> anschluesse = new List<Anschluss>();
        #endregion Attributes

        #region Operators
        public DeckenBereich(Wand w, double von, double bis)
        {
            wand = w;
            this.von = von;
            this.bis = bis;
        }
        #endregion Operators
    }
}
