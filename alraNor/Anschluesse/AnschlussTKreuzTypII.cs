using System;

namespace alraNor.Anschluesse
{
    /// <summary>
    /// T joint with a single mat centred on the branching wall. The side of the mat follows the
    /// area type pairing, as in AnschlussTKreuzTypI.
    /// </summary>
    [Serializable]
    public class AnschlussTKreuzTypII : MattenAnschluss
    {
        Matte matte;

        #region Operators
        public AnschlussTKreuzTypII(AnschlussBereich ab, Matte matte, bool setupMatte)
        {
            this.matte = matte;
            this.verteilungsLaenge = ab.Wand.Hoehe;

            if (setupMatte) { SetupMatte(ab, matte); }

            /// <summary> 
            /// Matten hinzufügen
            /// die Token (x ; y) ganz unten links sind von (0,0) bis (matten.Quermaß; matten.Längsmaß)
            /// </summary>
            this.AddElement(matte);

            /// <summary> 
            /// Bewehrungselemente zur Liste hinzufügen
            /// </summary>
            VerlegeAnschlussElemente();
        }
        #endregion Operators

        #region Methods (private)
        /// <summary>
        /// If the type matches no branch, or no branching wall on that side exists, aw stays null.
        /// In the second case aw.Dicke throws.
        /// </summary>
        private void SetupMatte(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();
            AbgehendeWand aw = null;

            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_AUSSEN || ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_FUGE_INNEN)
            {
                foreach (AbgehendeWand w in ab.AbgehendeWaende)
                {
                    if (w.Seite == WandSeite.Aussen) { aw = w; }
                }

                //Drehung der Matte um alle Achsen * wird später verwendet
                m.YRotation = 90;                                               //Matte um Y drehen

                //Verschiebung der Matte in Wandkoordinatensystem
                m.X = ab.Von + 0.5 * aw.Dicke + 0.5 * laengen[1];                                     //X der AW + halbe Dicke der AW + halbe Breite
                m.Z = laengen[0] - 0.5 * ab.Wand.Dicke + ab.Wand.BetonUeberdeckungInnen;                     // nach Z in die Wand -Ü -Dicke + Matte
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_INNEN || ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_FUGE_AUSSEN)
            {
                foreach (AbgehendeWand w in ab.AbgehendeWaende)
                {
                    if (w.Seite == WandSeite.Innen) { aw = w; }
                }

                //Drehung der Matte um alle Achsen * wird später verwendet
                m.YRotation = -90;                                       //Matte um Y drehen

                //Verschiebung der Matte in Wandkoordinatensystem
                m.X = ab.Von + 0.5 * aw.Dicke - 0.5 * laengen[1];                                     //X der AW + halbe Dicke der AW - halbe Breite
                m.Z = -laengen[0] + 0.5 * ab.Wand.Dicke - ab.Wand.BetonUeberdeckungInnen;                   // komplett nach Z in die Wand - Ü -Dicke
            }
        }
        #endregion Methods
    }
}
