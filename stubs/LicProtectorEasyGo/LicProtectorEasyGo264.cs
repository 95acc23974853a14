// Stand-in for the licence-protection COM component LicProtectorEasyGo (interface
// LicProtectorEasyGo264, coclass LicProtectorEasyGo264Class) that both programs query in their
// Load handler. It always refuses: PrepareAndCheck and ValidateEx never answer 0 (licence valid),
// whatever file, key or setting they are given. GetCRC32 computes the CRC-32 of the named file.
// Written from the callers; only the members they call.
using System;
using System.IO;

namespace LicProtectorEasyGo
{
    public interface LicProtectorEasyGo264
    {
        int SecurityLevel { get; set; }
        string GetCRC32(string fileName);
        void SetLanguage(int language);
        void SetRegisterHelp(string h1, string h2, string h3, string h4, string h5, string h6, string h7);
        void SetRegisterSettings(string logo, bool b1, bool b2, string firma, string produkt, bool b3, bool b4,
            string mail, string s1, bool b5, string telefon, bool b6, string s2, string s3, int n, string web,
            string s4, string registrierSchluessel, string s5);
        int PrepareAndCheck(string lizenzDatei, string schluessel, string modul, string s, bool b1, bool b2, ref string referenz);
        int ValidateEx(string modul, string s, bool b, ref string ergebnis);
    }

    public class LicProtectorEasyGo264Class : LicProtectorEasyGo264
    {
        /// <summary>Die Lizenzdatei fehlt.</summary>
        public const int LizenzDateiFehlt = 1;
        /// <summary>Die Lizenz ist nicht gültig.</summary>
        public const int LizenzUngueltig = 2;

        private static readonly uint[] crcTabelle = ErzeugeCrcTabelle();

        public int SecurityLevel { get; set; }

        /// <summary>
        /// CRC-32 (Polynom 0xEDB88320) des Dateiinhalts als acht Hex-Ziffern in Großbuchstaben.
        /// </summary>
        public string GetCRC32(string fileName)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in File.ReadAllBytes(fileName))
                crc = crcTabelle[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return (crc ^ 0xFFFFFFFF).ToString("X8");
        }

        public void SetLanguage(int language)
        {
        }

        public void SetRegisterHelp(string h1, string h2, string h3, string h4, string h5, string h6, string h7)
        {
        }

        public void SetRegisterSettings(string logo, bool b1, bool b2, string firma, string produkt, bool b3, bool b4,
            string mail, string s1, bool b5, string telefon, bool b6, string s2, string s3, int n, string web,
            string s4, string registrierSchluessel, string s5)
        {
        }

        /// <summary>
        /// Prüft die Lizenzdatei. Ohne Datei: LizenzDateiFehlt; sonst LizenzUngueltig: keine
        /// Lizenz wird hier anerkannt.
        /// </summary>
        public int PrepareAndCheck(string lizenzDatei, string schluessel, string modul, string s, bool b1, bool b2, ref string referenz)
        {
            referenz = "";
            return File.Exists(lizenzDatei) ? LizenzUngueltig : LizenzDateiFehlt;
        }

        /// <summary>
        /// Kein Modul hat hier eine gültige Lizenz.
        /// </summary>
        public int ValidateEx(string modul, string s, bool b, ref string ergebnis)
        {
            ergebnis = "";
            return LizenzUngueltig;
        }

        private static uint[] ErzeugeCrcTabelle()
        {
            uint[] tabelle = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                tabelle[n] = c;
            }
            return tabelle;
        }
    }
}
