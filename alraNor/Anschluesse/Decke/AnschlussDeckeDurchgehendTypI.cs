using System;


namespace alraNor.Anschluesse.Decke
{
    [Serializable]
    public class AnschlussDeckeDurchgehendTypI : MattenAnschluss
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
        /// <param name="m"></param>
        /// <param name="w"></param>
        /// <param name="setupMatte"></param>
        public AnschlussDeckeDurchgehendTypI(Matte m, Wand w, bool setupMatte)
        {
            this.wand = w;
            this.verteilungsLaenge = w.Laenge;
            
            if (setupMatte) { PositioniereMatte(m, w); }
            
            /// <summary> 
            /// Matten hinzufügen
            /// die Token (x ; y) ganz unten links sind von (0,0) bis (matten.Quermaß; matten.Längsmaß)
            /// </summary>
            this.AddElement(m);
            
            /// <summary> 
            /// Bewehrungselemente zur Liste hinzufügen
            /// </summary>
            VerlegeAnschlussElemente();
        }
        #endregion Operators

        #region Methods (private
        private void PositioniereMatte(Matte m, Wand w)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            //Drehung der Matte um alle Achsen * wird später verwendet
            m.XRotation = 90;                                               //Matte um X drehen

            //Verschiebung der Matte in Wandkoordinatensystem
            m.Y = w.Hoehe - laengen[0] + w.DeckenDickeOben - w.BetonUeberdeckungAussen;                    // Hoehe der Wand - matte + Deckendicke - Ü
            // Centres the mat across the wall thickness.
            m.Z = -laengen[1]*0.5;                                                                // halbe Breite in AnschlussBereichsRichtung
        }
        #endregion Methods
    }
}
