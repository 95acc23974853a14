/*
 * Keeps a list of mats and a parallel distribution element holding each mat's VerteilungRuwa;
 * AddMatte, AddMatteAt and DeleteMatte change both. Name, angle and outline type live in the
 * element, the two minimum overlaps in this class. Row and position queries take highest numbers
 * and widest mats from the mats. MoveInCrossDirection shifts rows and then rebuilds every mat's
 * drawing.
 */
using System;
using System.Collections.Generic;
using norviTec;



namespace raltaVia
{
    [Serializable]
    public class clsVerteilung : ICloneable
    {
        // distribution
        private List<clsMatte> matten; //Eine Mattenverteilung besteht aus clsMatten
        private norviTec.clsVerteilungsElement verteilungsElement;
        
        private double lUeb;    // longitudinal minimal overlap
        private double qUeb;    // cross minimum overlap

        public clsVerteilung()
        {
            matten = new List<clsMatte>();
            verteilungsElement = new norviTec.clsVerteilungsElement();
        }

        #region Properties
        public List<clsMatte> MattenListe { get { return matten; } }

        public string Name
        {
            set { this.verteilungsElement.VerteilungsName = value; }
            get { return this.verteilungsElement.VerteilungsName; }
        }

        public clsVerteilungsElement VerteilungsElement
        {
            get { return this.verteilungsElement; }
        }

        public double Winkel
        {
            set { this.verteilungsElement.Winkel = value; }
            get { return this.verteilungsElement.Winkel; }
        }

        public double LUeb
        {
            set { this.lUeb = value; }
            get { return this.lUeb; }
        }

        public double QUeb
        {
            set { this.qUeb = value; }
            get { return this.qUeb; }
        }

        public string UmrissName
        {
            set { this.verteilungsElement.TypUmriss = value; }
            get { return this.verteilungsElement.TypUmriss; }
        }

        /// <summary>
        /// With mats present the result depends only on the first mat's ListenMatte flag; later
        /// mats are not checked.
        /// </summary>
        public MattenGruppe MattenGruppe
        {
            get
            {
                if (MattenListe.Count == 0) return MattenGruppe.None;
				if (MattenListe[0].ListenMatte) return MattenGruppe.Listenmatten;
				else return MattenGruppe.Lagermatten;
            }
        }
        #endregion

        public void AddMatte(clsMatte m)
        {
            matten.Add(m);
            this.verteilungsElement.AddVerteilungsElement(m.VerteilungRuwa);
        }

        /// <summary>
        /// The mat is inserted at index in the list but appended to the element, so the two orders
        /// can differ; GetVerteilungsElement rebuilds in list order.
        /// </summary>
        public void AddMatteAt(clsMatte m, int index)
        {
            matten.Insert(index, m);
            this.verteilungsElement.AddVerteilungsElement(m.VerteilungRuwa);
        }

        /// <summary>
        /// Rebuilds the element from entries that do not Equal the mat's VerteilungRuwa, keeping
        /// type, name and angle; every equal entry is dropped, but matten.Remove takes out only the
        /// first matching mat.
        /// </summary>
        public void DeleteMatte(clsMatte m)
        {
            clsVerteilungsElement newVerteilungsElement = new clsVerteilungsElement();
            newVerteilungsElement.TypUmriss = this.verteilungsElement.TypUmriss;
            newVerteilungsElement.VerteilungsName = this.verteilungsElement.VerteilungsName;
            newVerteilungsElement.Winkel = this.verteilungsElement.Winkel;

            for (int i = 0; i < this.verteilungsElement.GetAnzahlElemente(); i++)
            {
                VerteilungObvozo v = this.verteilungsElement.GetVerteilungsElement(i);
                if (!v.Equals(m.VerteilungRuwa))
                {
                    newVerteilungsElement.AddVerteilungsElement(v);
                }
            }

            this.verteilungsElement.SetVerteilung(newVerteilungsElement);
            matten.Remove(m);
        }


        /// <summary>
        /// Builds a new element from the list on each call, so it reflects list order, not the
        /// stored element.
        /// </summary>
        public clsVerteilungsElement GetVerteilungsElement()
        {
            clsVerteilungsElement vert = new clsVerteilungsElement();
            vert.VerteilungsName = this.Name;
            foreach (clsMatte matte in matten)
            {
                VerteilungObvozo verteilungsMatte = matte.VerteilungRuwa;
                vert.AddVerteilungsElement(verteilungsMatte);
            }
            vert.Winkel = this.Winkel;
            vert.TypUmriss = this.UmrissName;
            return vert;
        }

        public int GetAnzahlMatten()
        {
            return this.MattenListe.Count;
        }

        /// <summary>
        /// Returns the highest Position number, not a count of distinct positions: positions 1 and
        /// 3 give 3; an empty list gives 0.
        /// </summary>
        public int GetAnzahlPositionen()
        {
            int anzahlPositionen = 0;
            foreach (clsMatte m in this.MattenListe)
            {
                if (m.Position > anzahlPositionen) anzahlPositionen = m.Position;
            }
            return anzahlPositionen;
        }

        /// <summary>
        /// Returns the highest Reihe among the rebuilt entries, 0 when there are none.
        /// </summary>
        public int GetAnzahlReihen()
        {
            int anzahlReihen = 0;
            for (int i = 0; i < this.GetVerteilungsElement().GetAnzahlElemente(); i++)
            {
                VerteilungObvozo ewmv = this.GetVerteilungsElement().GetVerteilungsElement(i);
                if (ewmv.Reihe > anzahlReihen) anzahlReihen = ewmv.Reihe;
            }
            return anzahlReihen;
        }

        /// <summary>
        /// Example: two rows of 2.3 wide mats with QUeb 0.3 give a laying width of 4.3 and (4.3 -
        /// 2.3) / (2.3 - 0.3) + 1 = 2.0; the result is fractional when the width does not fit whole
        /// rows. The first entry's width is used as the mat width.
        /// </summary>
        public double GetRealAnzahlReihen()
        {
            double max = GetVerlegeBreite();
            double mat = GetVerteilungsElement().GetVerteilungsElement(0).Breite;
            double overlap = QUeb;
            return (max - mat) / (mat - overlap) + 1;
        }

        /// <summary>
        /// A row's width is added only when its number exceeds every row seen so far, so rows must
        /// appear in ascending order: rows 1, 3, 2 skip row 2. Example: rows 1 and 2, each widest
        /// 2.3, with QUeb 0.3 give 4.6 - 0.3 = 4.3.
        /// </summary>
        public double GetVerlegeBreite()
        {
            int max = 0;
            double verlegebreite = 0.0;
            for (int i = 0; i < this.GetVerteilungsElement().GetAnzahlElemente(); i++)
            {
                VerteilungObvozo ewmv = this.GetVerteilungsElement().GetVerteilungsElement(i);
                if (ewmv.Reihe > max)
                {
                    verlegebreite += GetRowBreite(ewmv.Reihe);
                    max = ewmv.Reihe;
                }
            }
            verlegebreite -= (this.GetAnzahlReihen() - 1) * QUeb;
            return verlegebreite;
        }


        public int GetNumberOfPosition(int pos)
        {
            int anz = 0;
            foreach (clsMatte m in this.MattenListe)
            {
                if (m.Position.Equals(pos)) anz++;
            }
            return anz;
        }

        /// <summary>
        /// If several mats share the id the last one wins; no match returns null.
        /// </summary>
        public clsMatte GetMatteFromID(int id)
        {
            clsMatte m = null;
            foreach (clsMatte mActual in this.MattenListe)
            {
                if(mActual.ID.Equals(id)) m = mActual;
            }
            return m;
        }

        /// <summary>
        /// Widest mat in the given row, 0.0 when the row has no mats.
        /// </summary>
        public double GetRowBreite(int row)
        {
            double breite = 0.0;
            foreach (clsMatte m in this.MattenListe)
            {
                if (m.Reihe.Equals(row) && m.Breite > breite) breite = m.Breite;
            }
            return breite;
        }

        /// <summary>
        /// Row 1 narrows by displacement, the last row moves its Y down by displacement and widens
        /// by the same amount, and middle rows only move Y. Example with 0.1: row 1 width 2.3
        /// becomes 2.2, last row Y 2.0 becomes 1.9 and width 2.4. With one row only the first
        /// branch runs.
        /// </summary>
        public void MoveInCrossDirection(double displacement)
        {
            for (int row = 1; row <= this.GetAnzahlReihen(); row++)
            {
                if(row.Equals(1))
                {
                    foreach (clsMatte mActual in this.MattenListe)
                    {
                        int r = mActual.Reihe;
                        if(r.Equals((row))) mActual.Breite -= displacement;
                    }
                }
                else if(row.Equals(this.GetAnzahlReihen()))
                {
                    foreach (clsMatte mActual in this.MattenListe)
                    {
                        int r = mActual.Reihe;
                        if (r.Equals(row))
                        {
                            mActual.Y -= displacement;
                            mActual.Breite += displacement;
                        }
                    }
                }
                else
                {
                    foreach (clsMatte mActual in this.MattenListe)
                    {
                        if(mActual.Reihe.Equals(row)) mActual.Y -= displacement;
                    }
                }
            }
            // Every mat's drawing is rebuilt from its new X, Y and width, including mats in rows
            // that did not move.
            foreach (clsMatte m in this.MattenListe)
            {
                m.ZeichnungsElemente = m.ErstelleMattenElemente(m.X, m.Y, 0, m.MattenElement.UeLaengs, m.MattenElement.UeQuer, m.DiagonaleUmkehren, m.ShowMattenSize);
            }
        }

        #region ICloneable Members
        /// <summary>
        /// The copy's element comes from GetCopy of the original element, not from the cloned mats,
        /// while every mat is cloned one by one; the overlaps are copied as values.
        /// </summary>
        public object Clone()
        {
            clsVerteilung kopie = new clsVerteilung();
            kopie.verteilungsElement = this.verteilungsElement.GetCopy();
            kopie.matten = new List<clsMatte>();
            foreach (clsMatte mOriginal in this.MattenListe)
            {
                kopie.matten.Add((clsMatte)mOriginal.Clone());
            }
            kopie.QUeb = this.QUeb;
            kopie.LUeb = this.LUeb;
            return kopie;
        }
        #endregion
                          
    }
}
