/*
 * Holds the input for one mat. The machine limits and double-bar options live in a MaschinenDaten
 * object and are exposed through forwarding properties. The mat's own dimensions, bar spacings,
 * overhangs, diameters and state are kept in public fields with defaults. Either constructor sets
 * the MaschinenDaten object, so the properties are usable right after construction.
 */
using norviTec;

namespace selveTra
{
    public class clsEingabeObvozo
    {
        #region Properties

        /// <summary>
        /// Like every property in this region, it only reads and writes the matching member of
        /// maschinenDaten and stores nothing itself.
        /// </summary>
        public int MinLaenge
        {
            get { return maschinenDaten.MinLaenge; }
            set { maschinenDaten.MinLaenge = value; }
        }

        public int MinBreite
        {
            get { return maschinenDaten.MinBreite; }
            set { maschinenDaten.MinBreite = value; }
        }

        public int MaxLaenge
        {
            get { return maschinenDaten.MaxLaenge; }
            set { maschinenDaten.MaxLaenge = value; }
        }

        public int MaxBreite
        {
            get { return maschinenDaten.MaxBreite; }
            set { maschinenDaten.MaxBreite = value; }
        }

        public int MinUeberstandLD
        {
            get { return maschinenDaten.MinUeberstandLd; }
            set { maschinenDaten.MinUeberstandLd = value; }
        }

        public int MinUeberstandQD
        {
            get { return maschinenDaten.MinUeberstandQd; }
            set { maschinenDaten.MinUeberstandQd = value; }
        }

        public int RasterLD
        {
            get { return maschinenDaten.RasterLd; }
            set { maschinenDaten.RasterLd = value; }
        }

        public int RasterMinLD
        {
            get { return maschinenDaten.RasterMinLd; }
            set { maschinenDaten.RasterMinLd = value; }
        }

        public int RasterQD
        {
            get { return maschinenDaten.RasterQd; }
            set { maschinenDaten.RasterQd = value; }
        }

        public int RasterMinQD
        {
            get { return maschinenDaten.RasterMinQd; }
            set { maschinenDaten.RasterMinQd = value; }
        }

        public bool LDDoppelstabErlaubt
        {
            get { return maschinenDaten.LdDoppelstabErlaubt; }
            set { maschinenDaten.LdDoppelstabErlaubt = value; }
        }

        public bool QDDoppelstabErlaubt
        {
            get { return maschinenDaten.QdDoppelstabErlaubt; }
            set { maschinenDaten.QdDoppelstabErlaubt = value; }
        }

        public bool LDDoppelstabVersetzt
        {
            get { return maschinenDaten.LdDoppelstabVersetzt; }
            set { maschinenDaten.LdDoppelstabVersetzt = value; }
        }

        public bool QDDoppelstabVersetzt
        {
            get { return maschinenDaten.QdDoppelstabVersetzt; }
            set { maschinenDaten.QdDoppelstabVersetzt = value; }
        }

        #endregion

        /// <summary>
        /// Defaults describe an 800 × 800 mat with spacings of 100 and values 250 and 200 for
        /// TragLaengs and TragQuer.
        /// </summary>
        public int Laenge = 800, Breite = 800, TragLaengs = 250, TragQuer = 200,
               TeilungLD = 100, TeilungQD = 100;

        /// <summary>
        /// The four overhangs have no initializer, so they start at 0.
        /// </summary>
        public int Ueberstand1, Ueberstand2, Ueberstand3, Ueberstand4;

        public bool LDObenLiegend, LDDoppelstab, QDDoppelstab;

        /// <summary>
        /// Diameters are kept as strings, both "6" by default.
        /// </summary>
        public string DurchmesserLD = "6", DurchmesserQD = "6";

        public MattenZustand Zustand;

        /// <summary>
        /// This is the backing object for all forwarding properties; no other member of this class
        /// reads it.
        /// </summary>
        private MaschinenDaten maschinenDaten;

        /// <summary>
        /// Creates its own MaschinenDaten, so the limits start at whatever a new instance holds.
        /// </summary>
        public clsEingabeObvozo()
        {
            maschinenDaten = new MaschinenDaten();
        }

        /// <summary>
        /// Uses the caller's MaschinenDaten instead of creating one, so the properties read and
        /// write that object's members.
        /// </summary>
        public clsEingabeObvozo(MaschinenDaten maschinenDaten)
        {
            this.maschinenDaten = maschinenDaten;
        }
    }
}
