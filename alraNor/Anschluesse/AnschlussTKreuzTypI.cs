using System;

namespace alraNor.Anschluesse
{
    /// <summary>
    /// T joint with a left and a right mat. The orientation depends on the area type; TKREUZ_AUSSEN
    /// pairs with KREUZ_FUGE_INNEN and TKREUZ_INNEN with KREUZ_FUGE_AUSSEN.
    /// </summary>
    [Serializable]
    public class AnschlussTKreuzTypI : MattenAnschluss
    {
        Matte ml;
        Matte mr;

        #region Operators
        public AnschlussTKreuzTypI(AnschlussBereich ab, Matte ml, Matte mr, bool setupMatten)
        {
            this.ml = ml;
            this.mr = mr;

            this.verteilungsLaenge = ab.Wand.Hoehe;

            if (setupMatten) { SetupMatteL(ab, ml); SetupMatteR(ab, mr); }

            /// <summary> 
            /// Matten hinzufügen
            /// die Token (x ; y) ganz unten links sind von (0,0) bis (matten.Quermaß; matten.Längsmaß)
            /// </summary>
            this.AddElement(ml);
            this.AddElement(mr);

            /// <summary> 
            /// Bewehrungselemente zur Liste hinzufügen
            /// </summary>
            VerlegeAnschlussElemente();
        }
        #endregion Operators

        #region Methods (private)
        /// <summary>
        /// Any other area type leaves the mat unrotated and unmoved.
        /// </summary>
        private void SetupMatteL(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_AUSSEN || ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_FUGE_INNEN)
            {
                //Drehung der Matte um alle Achsen * wird später verwendet
                m.XRotation = 180;                                                     //Matte um X um 180° drehen
                m.YRotation = 90;                                           //Matte um Y drehen

                //Verschiebung der Matte in Wandkoordinatensystem
                if (m.X == 0) { m.X = ab.Von + ab.Wand.BetonUeberdeckungAussen; }                                           //Anfang der Wand + Ü Außen
                if (m.Z == 0) { m.Z = laengen[0] - 0.5 * ab.Wand.Dicke + ab.Wand.BetonUeberdeckungInnen; } // nach Z in die Wand -Matte + Ü
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_INNEN || ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_FUGE_AUSSEN)
            {
                //Drehung der Matte um alle Achsen * wird später verwendet
                m.YRotation = -90;                                   //Matte um Y drehen

                //Verschiebung der Matte in Wandkoordinatensystem
                if (m.X == 0) { m.X = ab.Von + ab.Wand.BetonUeberdeckungAussen; }                                           //Anfang der Wand + Ü Außen
                if (m.Z == 0) { m.Z = -laengen[0] + 0.5 * ab.Wand.Dicke - ab.Wand.BetonUeberdeckungInnen; } // komplett nach Z in die Wand -Ü
            }
        }

        /// <summary>
        /// This mirrors SetupMatteL. Here the 180 degree X rotation sits in the other branch, so
        /// the left and right mats end up mirrored to each other.
        /// </summary>
        private void SetupMatteR(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_AUSSEN || ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_FUGE_INNEN)
            {
                //Drehung der Matte um alle Achsen * wird später verwendet
                m.YRotation = 90;                                           //Matte um Y drehen

                //Verschiebung der Matte in Wandkoordinatensystem
                if (m.X == 0) { m.X = ab.Bis - ab.Wand.BetonUeberdeckungAussen; }                                                   //Wand Ende - Ü Außen
                if (m.Z == 0) { m.Z = laengen[0] - 0.5 * ab.Wand.Dicke + ab.Wand.BetonUeberdeckungInnen; } // nach Z in die Wand -Matte + Ü
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_INNEN || ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_FUGE_AUSSEN)
            {
                //Drehung der Matte um alle Achsen * wird später verwendet
                m.XRotation = 180;                                                     //Matte um X um 180° drehen
                m.YRotation = -90;                                   //Matte um Y drehen

                //Verschiebung der Matte in Wandkoordinatensystem
                if (m.X == 0) { m.X = ab.Bis - ab.Wand.BetonUeberdeckungAussen; }                                                 //Wand Ende - Ü Außen
                if (m.Z == 0) { m.Z = -laengen[0] + 0.5 * ab.Wand.Dicke - ab.Wand.BetonUeberdeckungInnen; } // komplett nach Z in die Wand -Ü
            }
        }
        #endregion Methods
    }
}
