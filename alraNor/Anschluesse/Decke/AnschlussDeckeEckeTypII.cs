using System;

namespace alraNor.Anschluesse.Decke
{
    [Serializable]
    public class AnschlussDeckeEckeTypII : MattenAnschluss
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
        public AnschlussDeckeEckeTypII(Matte m, Wand w, bool setupMatte)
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

        #region Methods (private)
        /// <summary>
        /// For any other DeckenLagerung the mat keeps only its original position and gets no
        /// rotation.
        /// </summary>
        private void PositioniereMatte(Matte m, Wand w)
        {
            double[] laengen = m.GetSchenkelLaengenInQuerRichtung();

            ///<summary>
            /// Lagerung hinten: Matte um Z gedreht, Z auf halbe Wanddicke - Ü Innen begrenzt
            /// Lagerung vorne: Z auf negative halbe Wanddicke + Ü Außen begrenzt
            ///</summary>
            if (w.DeckenLagerung == DeckenLager.EndLagerHinten)
            {
                //Drehung der Matte um alle Achsen * wird später verwendet
                m.ZRotation = 180;                                               //Matte um Z drehen
                m.XRotation = 90;                                               //Matte um X drehen

                //Verschiebung der Matte in Wandkoordinatensystem
                m.Y = w.Hoehe - laengen[0] + w.DeckenDickeOben - w.BetonUeberdeckungAussen;                    // Hoehe der Wand - matte + Deckendicke - Ü
                
                // Z is the smaller of half the mat width and half the wall minus cover, so the mat
                // never crosses the cover line. Example: thickness 0.2, cover 0.03 and width 0.3
                // give min(0.15, 0.07) = 0.07.
                double m1 = (w.Dicke * 0.5) - w.BetonUeberdeckungInnen;

                if(laengen[1] * 0.5 > m1) { m.Z = m1; }                           // halbe Wanddicke - Ü Innen
                else                      { m.Z = laengen[1] * 0.5; }             // halbe Breite
            }
            else if(w.DeckenLagerung == DeckenLager.EndLagerVorne)
            {
                //Drehung der Matte um alle Achsen * wird später verwendet
                m.XRotation = 90;                                               //Matte um X drehen

                //Verschiebung der Matte in Wandkoordinatensystem
                m.Y = w.Hoehe - laengen[0] + w.DeckenDickeOben - w.BetonUeberdeckungAussen;                    // Hoehe der Wand - matte + Deckendicke - Ü

                // The front support uses the outer cover and a negative Z, mirroring the rear
                // case.
                double m1 = (w.Dicke * 0.5) - w.BetonUeberdeckungAussen;

                if (laengen[1] * 0.5 > m1) { m.Z = -m1; }                           // negative halbe Wanddicke + Ü Außen
                else                       { m.Z = -laengen[1] * 0.5; }             // negative halbe Breite
            }
        }
        #endregion Methods
    }
}
