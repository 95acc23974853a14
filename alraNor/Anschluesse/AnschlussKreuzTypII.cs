using System;

namespace alraNor.Anschluesse
{
    /// <summary>
    /// Crossing joint with four mats, one at each corner of the range between Von and Bis.
    /// </summary>
    [Serializable]
    public class AnschlussKreuzTypII : MattenAnschluss
    {
        Matte mlo;
        Matte mro;
        Matte mlu;
        Matte mru;

        #region Operators
        public AnschlussKreuzTypII(AnschlussBereich ab, Matte mlo, Matte mro, Matte mlu, Matte mru, bool setupMatten)
        {
            this.mlo = mlo;
            this.mro = mro;
            this.mlu = mlu;
            this.mru = mru;

            this.verteilungsLaenge = ab.Wand.Hoehe;

            if (setupMatten) { PositioniereMatten(ab, mlo, mro, mlu, mru); }

            /// <summary> 
            /// Matten hinzufügen
            /// die Token (x ; y) ganz unten links sind von (0,0) bis (matten.Quermaß; matten.Längsmaß)
            /// </summary>
            this.AddElement(mlo);
            this.AddElement(mro);
            this.AddElement(mlu);
            this.AddElement(mru);

            /// <summary> 
            /// Bewehrungselemente zur Liste hinzufügen
            /// </summary>
            VerlegeAnschlussElemente();
        }
        #endregion Operators

        #region Methods (private)
        private void PositioniereMatten(AnschlussBereich ab, Matte mlo, Matte mro, Matte mlu, Matte mru)
        {
            SetupMatteUR(ab, mru);
            SetupMatteOR(ab, mro);
            SetupMatteUL(ab, mlu);
            SetupMatteOL(ab, mlo);
        }

        /// <summary>
        /// The right-hand mats sit at Bis minus outer cover and the left-hand mats at Von plus
        /// outer cover. The added 180 degree X rotation on the upper right and lower left mats
        /// mirrors them.
        /// </summary>
        private void SetupMatteUR(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.YRotation = 90;                                               //Matte um Y drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.X = ab.Bis - ab.Wand.BetonUeberdeckungAussen;                                                         //Wand Ende - Ü Außen
            // The lower mats use plus half the thickness and the inner cover, the upper mats
            // minus; this puts the two layers on opposite wall faces.
            m.Z = laengen[0] - 0.5 * ab.Wand.Dicke + ab.Wand.BetonUeberdeckungInnen;                     // nach Z in die Wand -Matte + Ü
        }

        private void SetupMatteOR(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.XRotation = 180;                                                         //Matte um X drehen
            m.YRotation = -90;                                       //Matte um Y drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.X = ab.Bis - ab.Wand.BetonUeberdeckungAussen;                                                         //Wand Ende - Ü Außen
            m.Z = -laengen[0] + 0.5 * ab.Wand.Dicke - ab.Wand.BetonUeberdeckungInnen;                        // komplett nach Z in die Wand -Ü
        }

        private void SetupMatteUL(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.XRotation = 180;                                                         //Matte um X drehen
            m.YRotation = 90;                                               //Matte um Y drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.X = ab.Von + ab.Wand.BetonUeberdeckungAussen;                                                         //Anfang der Wand + Ü Außen
            m.Z = laengen[0] - 0.5 * ab.Wand.Dicke + ab.Wand.BetonUeberdeckungInnen;                     // nach Z in die Wand -Matte + Ü
        }

        private void SetupMatteOL(AnschlussBereich ab, Matte m)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.YRotation = -90;                                       //Matte um Y drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.X = ab.Von + ab.Wand.BetonUeberdeckungAussen;                                                         //Anfang der Wand + Ü Außen
            m.Z = -laengen[0] + 0.5 * ab.Wand.Dicke - ab.Wand.BetonUeberdeckungInnen;                        // komplett nach Z in die Wand -Ü
        }
        #endregion Methods
    }
}
