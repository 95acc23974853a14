using System;

namespace alraNor.Anschluesse.Decke
{
    [Serializable]
    public class AnschlussDeckeDurchgehendTypII : MattenAnschluss
    {
        #region Operators
        /// <summary>
        ///  + private setups
        ///  >> Vorgehensweise stets gleich: 
        ///  1. Matte an Position 0,0,0 erzeugen elemente Liste bzw. Verteilungslänge der MA setzen
        ///  2. Rotation am Elementmittelpunkt durchführen
        ///  3. Verschiebung des Elementes in den Positiven Quadranten des Koordinatensystems
        ///     bereitet die Translation ins Wandkoordinatensystem 
        ///     >> Besonderheit: Gespiegelte Matten benötigen eine Achsenverschiebung wg. gespiegeltem Koordinatenursprung
        /// </summary>
        /// <param name="ml"></param>
        /// <param name="mr"></param>
        /// <param name="w"></param>
        /// <param name="setupMatten"></param>
        public AnschlussDeckeDurchgehendTypII(Matte ml, Matte mr, Wand w, bool setupMatten)
        {
            this.wand = w;
            this.verteilungsLaenge = w.Laenge;
            
            if (setupMatten) { PositioniereMatteLinks(ml, w); PositioniereMatteRechts(mr, w); }
            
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
        private void PositioniereMatteLinks(Matte m, Wand w)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.ZRotation = 180;                                               //Matte um Z drehen
            m.XRotation = 90;                                               //Matte um X drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.Y = w.Hoehe - laengen[0] + w.DeckenDickeOben - w.BetonUeberdeckungAussen;                    // Hoehe der Wand - matte + Deckendicke - Ü
            // The left mat uses the outer cover and the right mat the inner cover, one at each
            // face.
            m.Z = 0.5 * w.Dicke - w.BetonUeberdeckungAussen;                                      // halbe Wanddicke - Ü Außen
        }

        private void PositioniereMatteRechts(Matte m, Wand w)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.XRotation = 90;                                               //Matte um X drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.Y = w.Hoehe - laengen[0] + w.DeckenDickeOben - w.BetonUeberdeckungAussen;                    // Hoehe der Wand - matte + Deckendicke - Ü
            m.Z = -(0.5 * w.Dicke) + w.BetonUeberdeckungInnen;                                    // negative halbe Wanddicke + Ü Innen
        }
        #endregion Methods
    }
}
