/*
 * Bundles the currently selected project objects, one reference per kind, so that Form1 and the
 * commands can reach them through a single object. The undo commands snapshot and replace this
 * whole object, so one restore swaps every selection at once. Every property is a plain get/set
 * with no checks: any field may be null, and setting one field never changes another.
 */
using System;
using alraNor.Anschluesse;
using alraNor;

namespace valsaNo
{
    /// <summary>
    /// Daten-Containerklasse
    /// enthält jeweils angeklickte Elemente, 
    /// um auf sämtliche Daten im Programm zugreifen zu können
    /// </summary>
    [Serializable]
    public class CurrentProjectElements
    {
        #region private member
        /// <summary>
        /// Because the class is marked Serializable, .NET runtime serialization requires that every
        /// type referenced by these fields, such as Projekt and Wand, is also serializable. This
        /// field is exposed as CurrentProjekt.
        /// </summary>
        private Projekt currentProject;
        /// <summary>
        /// CmdRemoveWand reads this field to choose the Wand to remove.
        /// </summary>
        private Wand currentWand;
        private WandAussparung currentWandAussparung;
        private WandSchlitz currentWandSchlitz;
        private AbgehendeWand currentAbgehendeWand;
        private WandSchnitt currentWandSchnitt;
        /// <summary>
        /// This is the selected Matte. It is separate from Form1.ZuVerlegendeMatten, which
        /// CmdVerlegeHilfeMattenBereich snapshots instead of this object.
        /// </summary>
        private Matte currentMatte;
        private MattenBiegung currentMattenBiegung;
        private AnschlussBereich currentAnschlussBereich;
        private BewehrungsAnschluss currentBewehrungsAnschluss;
        #endregion

        #region public property
        /// <summary>
        /// Aktuelle Mattenbiegung
        /// </summary>
        public MattenBiegung CurrentMattenBiegung
        {
            get { return currentMattenBiegung; }
            set { currentMattenBiegung = value; }
        }
        /// <summary>
        /// Aktueller Anschlussbereich
        /// </summary>
        public AnschlussBereich CurrentAnschlussBereich
        {
            get { return currentAnschlussBereich; }
            set { currentAnschlussBereich = value; }
        }
        /// <summary>
        /// Aktuelle Wand
        /// </summary>
        public Wand CurrentWand
        {
            // Setting a new Wand leaves the Aussparung, Schlitz, Schnitt and other selections
            // unchanged; nothing here clears them.
            get { return currentWand; }
            set { currentWand = value; }
        }
        /// <summary>
        /// Aktuelles Projekt
        /// </summary>
        public Projekt CurrentProjekt
        {
            // This returns the currentProject field; the undo commands rebuild the tree from it
            // after each restore.
            get { return currentProject; }
            set { currentProject = value; }
        }
        /// <summary>
        /// Aktuelle Wandaussparung
        /// </summary>
        public WandAussparung CurrentWandAussparung
        {
            get { return currentWandAussparung; }
            set { currentWandAussparung = value; }
        }
        /// <summary>
        /// Aktueller Wandschlitz
        /// </summary>
        public WandSchlitz CurrentWandSchlitz
        {
            get { return currentWandSchlitz; }
            set { currentWandSchlitz = value; }
        }
        /// <summary>
        /// Aktuelle abgehende Wand
        /// </summary>
        public AbgehendeWand CurrentAbgehendeWand
        {
            get { return currentAbgehendeWand; }
            set { currentAbgehendeWand = value; }
        }
        /// <summary>
        /// Aktueller Wandschnitt
        /// </summary>
        public WandSchnitt CurrentWandSchnitt
        {
            get { return currentWandSchnitt; }
            set { currentWandSchnitt = value; }
        }
        /// <summary>
        /// Aktuelle Matte
        /// </summary>
        public Matte CurrentMatte
        {
            get { return currentMatte; }
            set { currentMatte = value; }
        }
        /// <summary>
        /// Aktueller Bewehrungsanschluss
        /// </summary>
        public BewehrungsAnschluss CurrentBewehrungsAnschluss
        {
            get { return currentBewehrungsAnschluss; }
            set { currentBewehrungsAnschluss = value; }
        }
        #endregion
    }
}
