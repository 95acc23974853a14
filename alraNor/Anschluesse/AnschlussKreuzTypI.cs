using System;

namespace alraNor.Anschluesse
{
    /// <summary>
    /// Crossing joint with one mat on the outer side and one on the inner side, placed
    /// symmetrically in opposite Y rotations.
    /// </summary>
    [Serializable]
    public class AnschlussKreuzTypI : MattenAnschluss
    {
        Matte mo;
        Matte mu;

        #region Operators
        /// <summary>
        /// The mats are added and connection elements laid even when setupMatten is false, so the
        /// caller's own positions are kept.
        /// </summary>
        public AnschlussKreuzTypI(AnschlussBereich ab, Matte mo, Matte mu, bool setupMatten)
        {
            this.mo = mo;
            this.mu = mu;
            this.verteilungsLaenge = ab.Wand.Hoehe;

            if (setupMatten) { PositioniereMatten(ab, mo, mu); }

            /// <summary> 
            /// Matten hinzufügen
            /// die Token (x ; y) ganz unten links sind von (0,0) bis (matten.Quermaß; matten.Längsmaß)
            /// </summary>
            this.AddElement(mo);
            this.AddElement(mu);

            /// <summary> 
            /// Bewehrungselemente zur Liste hinzufügen
            /// </summary>
            VerlegeAnschlussElemente();
        }
        #endregion Operators

        #region Methods (private)
        private void PositioniereMatten(AnschlussBereich ab, Matte mo, Matte mu)
        {
            SetupMatteU(ab, mu);
            SetupMatteO(ab, mo);
        }

        /// <summary>
        /// Takes the last outer branching wall found; if there is none, aw stays null and aw.Dicke
        /// throws.
        /// </summary>
        private void SetupMatteU(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();
            AbgehendeWand aw = null;

            foreach (AbgehendeWand w in ab.AbgehendeWaende)
            {
                if (w.Seite == WandSeite.Aussen) { aw = w; }
            }

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.YRotation = 90;                                               //Matte um Y drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.X = ab.Von + 0.5 * aw.Dicke + 0.5 * laengen[1];                                     //X der AW + halbe Dicke der AW + halbe Breite
            m.Z = laengen[0] - 0.5 * ab.Wand.Dicke + ab.Wand.BetonUeberdeckungInnen;                     // nach Z in die Wand +Ü -Matte
        }

        /// <summary>
        /// Takes the last inner branching wall found, with the same null risk as SetupMatteU.
        /// </summary>
        private void SetupMatteO(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();
            AbgehendeWand aw = null;

            foreach (AbgehendeWand w in ab.AbgehendeWaende)
            {
                if (w.Seite == WandSeite.Innen) { aw = w; }
            }

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.YRotation = -90;                                       //Matte um Y drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.X = ab.Von + 0.5 * aw.Dicke - 0.5 * laengen[1];                                     //X der AW + halbe Dicke der AW - halbe Breite
            m.Z = -laengen[0] + 0.5 * ab.Wand.Dicke - ab.Wand.BetonUeberdeckungInnen;                   // komplett nach Z in die Wand -Ü
        }
        #endregion Methods
    }
}
