/*
 * Builds an outer-corner connection from three mats: a corner mat bent lengthwise and two angle
 * mats, one along the main wall and one along the branch wall. The constructor stores the mats and
 * uses the wall height as distribution length. It positions the mats if asked, adds them to the
 * element list and lays them out through MattenAnschluss. Positioning picks one of four cases from
 * the area type, each pairing a T-junction type with a cross type; other types leave the mats
 * where they are. The angle mats are placed relative to the corner mat, so eckMatte must be set
 * before positioning runs.
 */
#region using directives

using System;

#endregion

namespace alraNor.Anschluesse
{
    /// <summary>
    /// Klasse die einen Anschluss einer Aussenecke repraesentiert.
    /// </summary>
    [Serializable]
    public class AnschlussEckeTypI: MattenAnschluss
    {

        #region Beziehungen
        #endregion

        #region Members
        /// <summary>
        /// Read by SetupWinkelWand and SetupWinkelAbgWand for the offset of the angle mats, which
        /// is why the constructor assigns it before calling PositioniereMatten.
        /// </summary>
        private Matte eckMatte;
        private Matte winkelWand;
        private Matte winkelAbgWand;
   
        #region Constructors

        public AnschlussEckeTypI(AnschlussBereich ab, Matte eckeAussen, Matte winkelWand, Matte winkelAbgWand, bool setupMatten)
        {
            this.eckMatte = eckeAussen;
            this.winkelWand = winkelWand;
            this.winkelAbgWand = winkelAbgWand;
            // The mats are laid out over the wall height, so VerlegeAnschlussElemente later cuts
            // pieces until this height is filled.
            verteilungsLaenge = ab.Wand.Hoehe;
            // With setupMatten false the mats keep the coordinates and rotations they arrived
            // with.
            if (setupMatten)
                this.PositioniereMatten(ab, eckeAussen, winkelWand, winkelAbgWand);
            this.AddElement(eckeAussen);
            this.AddElement(winkelWand);
            this.AddElement(winkelAbgWand);
            // Runs after all three AddElement calls, since it only lays out what is already in the
            // element list.
            this.VerlegeAnschlussElemente();
        }

        #endregion

        #endregion

        #region Methoden

        private void PositioniereMatten(AnschlussBereich ab, Matte eckeAussen, Matte winkelWand, Matte winkelAbgWand)
        {
            //Eckmatte von vorne betrachtet.
            SetupEckMatte(eckeAussen, ab);

            //Matte Wand von oben betrachtet.
            SetupWinkelWand(winkelWand, ab);

            //Matte AbgWand von der Seite betrachtet.
            SetupWinkelAbgWand(winkelAbgWand, ab);
        }

        private void SetupEckMatte(Matte m, AnschlussBereich ab)
        {
            // Bends the corner mat at half its width by 90 before its legs are read, so schenkel
            // below comes from the bent mat.
            m.BiegeLaengs((m.Breite * 0.5),90,0.04);
            double[] schenkel = m.GetSchenkelLaengenInQuerRichtung();
            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_AUSSEN)
            {
                // Example for the left inner case with wall thickness 0.24, outer cover 0.03 and
                // first leg 0.5: Z = -0.5 + 0.12 - 0.03 = -0.41 and X = 0.03.
                m.YRotation = -90;
                m.Z = -(schenkel[0]) + (0.5 * ab.Wand.Dicke) - ab.Wand.BetonUeberdeckungAussen;
                m.X = ab.Wand.BetonUeberdeckungAussen;
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_INNEN)
            {
                m.YRotation = 180;
                m.X = schenkel[0] + ab.Wand.BetonUeberdeckungAussen;
                m.Z = -(0.5 * ab.Wand.Dicke) + ab.Wand.BetonUeberdeckungInnen;
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_INNEN)
            {
                m.YRotation = 90;
                // X is measured from the wall's start, so right-hand cases subtract from Laenge;
                // with Laenge 5.0 and cover 0.03 the mat sits at X = 4.97 here.
                m.X = ab.Wand.Laenge - ab.Wand.BetonUeberdeckungAussen;
                m.Z = (schenkel[0] - (0.5 * ab.Wand.Dicke) + ab.Wand.BetonUeberdeckungInnen);
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_AUSSEN)
            {
                m.YRotation = 0;
                // Here the first leg is also subtracted: Laenge 5.0, leg 0.5 and cover 0.03 give X
                // = 4.47.
                m.X = ab.Wand.Laenge - schenkel[0] - ab.Wand.BetonUeberdeckungAussen; ;
                m.Z = (0.5 * ab.Wand.Dicke) - ab.Wand.BetonUeberdeckungInnen;
            }
        }

        /// <summary>
        /// Places the main-wall angle mat beside the corner mat, shifted along the wall by twice
        /// what eckMatte.GetMaxDsLaengs() returns; e.g. leg 0.5, cover 0.03 and a return value of
        /// 0.008 give X = 0.5 + 0.03 + 0.016 = 0.546 in the left cases.
        /// </summary>
        private void SetupWinkelWand(Matte m, AnschlussBereich ab)
        {
            double[] schenkel = m.GetSchenkelLaengenInQuerRichtung();
            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_AUSSEN)
            {
                m.YRotation = 180;
                m.X = schenkel[0] + ab.Wand.BetonUeberdeckungAussen + (2 * this.eckMatte.GetMaxDsLaengs());
                m.Z = -(0.5 * ab.Wand.Dicke) + ab.Wand.BetonUeberdeckungAussen;
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_INNEN)
            {
                // The extra XRotation of 180 flips this mat for the left outer case, while its Z
                // moves to the inner face of the wall.
                m.XRotation = 180;
                m.YRotation = 180;
                m.X = schenkel[0] + ab.Wand.BetonUeberdeckungAussen + (2 * this.eckMatte.GetMaxDsLaengs());
                m.Z = (0.5 * ab.Wand.Dicke) - ab.Wand.BetonUeberdeckungInnen;
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_INNEN)
            {
                m.YRotation = 0;
                m.X = ab.Wand.Laenge - schenkel[0] - ab.Wand.BetonUeberdeckungAussen - (2 * this.eckMatte.GetMaxDsLaengs());
                m.Z = (0.5 * ab.Wand.Dicke) - ab.Wand.BetonUeberdeckungInnen;
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_AUSSEN)
            {
                m.XRotation = 180;
                m.YRotation = 0;
                m.X = ab.Wand.Laenge - schenkel[0] - ab.Wand.BetonUeberdeckungAussen - (2 * this.eckMatte.GetMaxDsLaengs());
                m.Z = -(0.5 * ab.Wand.Dicke) + ab.Wand.BetonUeberdeckungInnen;
            }
        }

        /// <summary>
        /// Places the branch-wall angle mat at X one wall thickness minus inner cover from the wall
        /// end, and pushes it along Z past the corner mat by the same doubled GetMaxDsLaengs()
        /// value used for the main-wall angle.
        /// </summary>
        private void SetupWinkelAbgWand(Matte m, AnschlussBereich ab)
        {
            double[] schenkel = m.GetSchenkelLaengenInQuerRichtung();
            if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_AUSSEN)
            {
                m.XRotation = 180;
                m.YRotation = -90;
                m.X = ab.Wand.Dicke - ab.Wand.BetonUeberdeckungInnen;
                m.Z = -(schenkel[0]) + (0.5 * ab.Wand.Dicke) - ab.Wand.BetonUeberdeckungAussen - (2 *this.eckMatte.GetMaxDsLaengs());
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_INNEN)
            {
                m.YRotation = 90;
                m.X = ab.Wand.Dicke - ab.Wand.BetonUeberdeckungInnen;
                m.Z = (schenkel[0] - (0.5 * ab.Wand.Dicke) + ab.Wand.BetonUeberdeckungAussen + (2 * this.eckMatte.GetMaxDsLaengs()));
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_INNEN)
            {
                m.XRotation = 180;
                m.YRotation = 90;
                // For right cases X mirrors the left value: Laenge 5.0, thickness 0.24 and inner
                // cover 0.03 give 5.0 - 0.24 + 0.03 = 4.79.
                m.X = ab.Wand.Laenge - ab.Wand.Dicke + ab.Wand.BetonUeberdeckungInnen;
                m.Z = (schenkel[0] - (0.5 * ab.Wand.Dicke) + ab.Wand.BetonUeberdeckungAussen) + (2 * this.eckMatte.GetMaxDsLaengs());
            }
            else if (ab.AnschlussBereichsTyp == AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN ||
                ab.AnschlussBereichsTyp == AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_AUSSEN)
            {
                m.YRotation = -90;
                m.X = ab.Wand.Laenge - ab.Wand.Dicke + ab.Wand.BetonUeberdeckungInnen;
                m.Z = -(schenkel[0]) + (0.5 * ab.Wand.Dicke) - ab.Wand.BetonUeberdeckungAussen - (2 * this.eckMatte.GetMaxDsLaengs());
            }
        }
     
        #endregion

        #region Members-Properties
        #endregion
    }
}
