/*
 * Builds the connection at a wall end from one mat: the constructor uses the wall height as
 * distribution length, positions the mat if asked, adds it and lays it out through
 * MattenAnschluss.
 */
#region using directives

using System;

#endregion

namespace alraNor.Anschluesse
{
    /// <summary>
    /// Klasse die einen Anschluss am Wandende repraesentiert.
    /// </summary>
    [Serializable]
    public class AnschlussEnde: MattenAnschluss
    {
        #region Beziehungen
        #endregion

        #region Members
        #region Constructors

        public AnschlussEnde(Matte m, AnschlussBereich ab, bool setupMatte)
        {
            this.verteilungsLaenge = ab.Wand.Hoehe;
            if (setupMatte)
                this.PositioniereMatte(m, ab);
            this.AddElement(m);
            this.VerlegeAnschlussElemente();
        }

        #endregion

        #endregion

        #region Methoden

        /// <summary>
        /// Left-end types turn the mat by 180 and place it from the wall start; right-end types
        /// place it back from Laenge and leave its YRotation as it was; any other type changes
        /// nothing.
        /// </summary>
        private void PositioniereMatte(Matte m, AnschlussBereich ab)
        {
            double[] schenkel = m.GetSchenkelLaengenInQuerRichtung();
            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.ENDE_LINKS ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN_FUGE ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN_FUGE)
            {
                m.YRotation = 180;
                m.X = schenkel[0] + ab.Wand.BetonUeberdeckungAussen;
                m.Z = -(0.5 * schenkel[1]);
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.ENDE_RECHTS ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN_FUGE ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN_FUGE)
            {
                // Example: Laenge 5.0, first leg 0.3 and cover 0.03 give X = 4.67, and Z is half
                // the second leg.
                m.X = ab.Wand.Laenge - schenkel[0] - ab.Wand.BetonUeberdeckungAussen;
                m.Z = 0.5 * schenkel[1];
            }
        }

        #endregion

        #region Members-Properties

        #endregion
    }
}
