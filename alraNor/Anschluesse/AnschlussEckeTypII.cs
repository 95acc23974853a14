/*
 * Builds an inner-corner connection from two unbent mats, one along the main wall and one along
 * the branch wall. The constructor stores them, uses the wall height as distribution length,
 * optionally positions them, adds both to the element list and lays them out. Positioning splits
 * into four cases by area type, each pairing a T-junction type with a cross type; other types
 * leave the mats unchanged. The branch-wall mat is centred on the thickness of a branch wall taken
 * from the connection area by its side.
 */
#region using directives

using System;

#endregion

namespace alraNor.Anschluesse
{
    /// <summary>
    /// Klasse die einen Anschluss einer Innenecke repraesentiert.
    /// </summary>
    [Serializable]
    public class AnschlussEckeTypII: MattenAnschluss
    {
        #region Beziehungen
        #endregion   

        #region Members

        private Matte matteWand;
        private Matte matteAbgWand;

        #region Constructors

        public AnschlussEckeTypII(AnschlussBereich ab, Matte matteWand, Matte matteAbgWand, bool setupMatten)
        {
            this.matteWand = matteWand;
            this.matteAbgWand = matteAbgWand;
            this.verteilungsLaenge = ab.Wand.Hoehe;
            // When setupMatten is false the mats are used with the placement they already carry.
            if (setupMatten)
                this.PositioniereMatten(ab, matteWand, matteAbgWand);
            this.AddElement(matteWand);
            this.AddElement(matteAbgWand);
            // Must follow the AddElement calls, because layout works only on mats already in the
            // element list.
            this.VerlegeAnschlussElemente();
        }

        #endregion

        #endregion

        #region Methoden

        private void PositioniereMatten(AnschlussBereich ab, Matte matteWand, Matte matteAbgWand)
        {
            //Matte Wand von oben betrachtet.
            SetupMatteWand(matteWand, ab);

            //Matte AbgWand von der Seite betrachtet.
            SetupMatteAbgWand(matteAbgWand, ab);
        }

        /// <summary>
        /// Places the main-wall mat by its legs: X from the first leg and outer cover, Z at minus
        /// or plus half the second leg, so the mat is centred across the wall; e.g. a second leg of
        /// 0.18 gives Z = -0.09 on the left and 0.09 on the right.
        /// </summary>
        private void SetupMatteWand(Matte m, AnschlussBereich ab)
        {
            double[] schenkel = m.GetSchenkelLaengenInQuerRichtung();
            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_AUSSEN)
            {
                // Both left cases set identical values; only the pairing of area types differs.
                m.YRotation = 180;
                m.X = schenkel[0] + ab.Wand.BetonUeberdeckungAussen;
                m.Z = -0.5 * schenkel[1];
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_INNEN)
            {
                m.YRotation = 180;
                m.X = schenkel[0] + ab.Wand.BetonUeberdeckungAussen;
                m.Z = -0.5 * schenkel[1];
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_INNEN)
            {
                // Right cases keep YRotation 0 and measure X back from Laenge: Laenge 5.0, leg 0.5
                // and cover 0.03 give X = 4.47.
                m.YRotation = 0;
                m.X = ab.Wand.Laenge - schenkel[0] - ab.Wand.BetonUeberdeckungAussen;
                m.Z = +0.5 * schenkel[1];
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_AUSSEN)
            {
                m.YRotation = 0;
                m.X = ab.Wand.Laenge - schenkel[0] - ab.Wand.BetonUeberdeckungAussen; ;
                m.Z = 0.5 * schenkel[1];
            }
        }

        /// <summary>
        /// Places the branch-wall mat centred on a branch wall of ab chosen by side; if several
        /// match, the loop keeps the last one, and at least one must exist because aw.Dicke is read
        /// without a null check.
        /// </summary>
        private void SetupMatteAbgWand(Matte m, AnschlussBereich ab)
        {
            double[] schenkel = m.GetSchenkelLaengenInQuerRichtung();
            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_AUSSEN)
            {
                AbgehendeWand aw = null;
                foreach(AbgehendeWand a in ab.AbgehendeWaende)
                {
                        if(a.Seite== WandSeite.Innen)
                            aw = a;
                }
                m.YRotation = -90;
                // Example: branch wall thickness 0.2 and second leg 0.1 give X = 0.1 - 0.05 =
                // 0.05.
                m.X = 0.5 * aw.Dicke - 0.5 * schenkel[1];
                m.Z = -(schenkel[0]) + (0.5 * ab.Wand.Dicke) - ab.Wand.BetonUeberdeckungAussen;
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_INNEN)
            {
                AbgehendeWand aw = null;
                foreach (AbgehendeWand a in ab.AbgehendeWaende)
                {
                    if (a.Seite == WandSeite.Aussen)
                        aw = a;
                }
                m.YRotation = 90;
                // The left outer case adds half the second leg instead: 0.1 + 0.05 = 0.15 for the
                // same numbers.
                m.X = 0.5 * aw.Dicke + 0.5 * schenkel[1];
                m.Z = (schenkel[0] - (0.5 * ab.Wand.Dicke) + ab.Wand.BetonUeberdeckungInnen);
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_INNEN)
            {
                AbgehendeWand aw = null;
                foreach (AbgehendeWand a in ab.AbgehendeWaende)
                {
                    if (a.Seite == WandSeite.Aussen)
                        aw = a;
                }
                m.YRotation = 90;
                // Right cases shift by Laenge: with Laenge 5.0 this gives 5.0 - 0.1 + 0.05 = 4.95.
                m.X = ab.Wand.Laenge - 0.5 * aw.Dicke + 0.5 * schenkel[1];
                m.Z = (schenkel[0] - (0.5 * ab.Wand.Dicke) + ab.Wand.BetonUeberdeckungInnen);
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_AUSSEN)
            {
                AbgehendeWand aw = null;
                foreach (AbgehendeWand a in ab.AbgehendeWaende)
                {
                    if (a.Seite == WandSeite.Innen)
                        aw = a;
                }
                m.YRotation = -90;
                // Centred on the branch wall's own thickness, like the other cases.
                m.X = ab.Wand.Laenge - 0.5 * aw.Dicke - 0.5 * schenkel[1];
                m.Z = -(schenkel[0]) + (0.5 * ab.Wand.Dicke) - ab.Wand.BetonUeberdeckungAussen;
            }
        }

        #endregion 

        #region Members-Properties
        #endregion
    }
}
