namespace norviTec
{
    /// <summary>
    /// This holds the project data of a .twr file: the name and the 21 project entries, which the
    /// file stores as types t1 to t21.
    /// </summary>
    public class clsProjekt
    {
        public string ProjektName = "";
        public string ProjektObjekt1 = "";
        public string ProjektObjekt2 = "";
        public string ProjektBauteil = "";
        public string ProjektIngenieur1 = "";
        public string ProjektIngenieur2 = "";
        public string ProjektIngenieur3 = "";
        public string ProjektIngenieur4 = "";
        public string ProjektListeNr = "";
        public string ProjektSeite = "";
        public string ProjektVerlegeplan = "";
        public string ProjektDatum = "";
        public string ProjektGez = "";
        public string ProjektKontr = "";
        public string ProjektHaendler = "";
        public string ProjektAuftragsNr = "";
        public string ProjektUnternehmer1 = "";
        public string ProjektUnternehmer2 = "";
        public string ProjektUnternehmer3 = "";
        public string ProjektLiefertermin = "";
        public string ProjektMitKranwagen = "";
        public string ProjektBaustelle = "";

        // Name first, then the entries in the order of their types 1 to 21.
        private string[] Werte()
        {
            return new string[] { ProjektName, ProjektObjekt1, ProjektObjekt2, ProjektBauteil,
                ProjektIngenieur1, ProjektIngenieur2, ProjektIngenieur3, ProjektIngenieur4,
                ProjektListeNr, ProjektSeite, ProjektVerlegeplan, ProjektDatum, ProjektGez,
                ProjektKontr, ProjektHaendler, ProjektAuftragsNr, ProjektUnternehmer1,
                ProjektUnternehmer2, ProjektUnternehmer3, ProjektLiefertermin,
                ProjektMitKranwagen, ProjektBaustelle };
        }

        /// <summary>
        /// True when any field holds text. Only then is a project section written.
        /// </summary>
        public bool HatProjekt
        {
            get
            {
                foreach (string s in Werte())
                    if (!string.IsNullOrEmpty(s))
                        return true;
                return false;
            }
        }

        /// <summary>
        /// All fields are compared exactly.
        /// </summary>
        public bool IstGleich(clsProjekt eProjekt)
        {
            string[] w1 = Werte();
            string[] w2 = eProjekt.Werte();
            for (int i = 0; i < w1.Length; i++)
                if (w1[i] != w2[i])
                    return false;
            return true;
        }

        /// <summary>
        /// This takes over one project entry read from the file. Its Index is the type t1 to t21;
        /// any other index is ignored.
        /// </summary>
        public void AddPositionsInfo(PositionsInfoObvozo pi)
        {
            switch (pi.Index)
            {
                case 1: ProjektObjekt1 = pi.Info; break;
                case 2: ProjektObjekt2 = pi.Info; break;
                case 3: ProjektBauteil = pi.Info; break;
                case 4: ProjektIngenieur1 = pi.Info; break;
                case 5: ProjektIngenieur2 = pi.Info; break;
                case 6: ProjektIngenieur3 = pi.Info; break;
                case 7: ProjektIngenieur4 = pi.Info; break;
                case 8: ProjektListeNr = pi.Info; break;
                case 9: ProjektSeite = pi.Info; break;
                case 10: ProjektVerlegeplan = pi.Info; break;
                case 11: ProjektDatum = pi.Info; break;
                case 12: ProjektGez = pi.Info; break;
                case 13: ProjektKontr = pi.Info; break;
                case 14: ProjektHaendler = pi.Info; break;
                case 15: ProjektAuftragsNr = pi.Info; break;
                case 16: ProjektUnternehmer1 = pi.Info; break;
                case 17: ProjektUnternehmer2 = pi.Info; break;
                case 18: ProjektUnternehmer3 = pi.Info; break;
                case 19: ProjektLiefertermin = pi.Info; break;
                case 20: ProjektMitKranwagen = pi.Info; break;
                case 21: ProjektBaustelle = pi.Info; break;
            }
        }

        /// <summary>
        /// This copies all fields of eProjekt into this project.
        /// </summary>
        public void AddProjekt(clsProjekt eProjekt)
        {
            eProjekt.GetProjekt(this);
        }

        /// <summary>
        /// This copies all fields of this project into eProjekt.
        /// </summary>
        public void GetProjekt(clsProjekt eProjekt)
        {
            eProjekt.ProjektName = ProjektName;
            eProjekt.ProjektObjekt1 = ProjektObjekt1;
            eProjekt.ProjektObjekt2 = ProjektObjekt2;
            eProjekt.ProjektBauteil = ProjektBauteil;
            eProjekt.ProjektIngenieur1 = ProjektIngenieur1;
            eProjekt.ProjektIngenieur2 = ProjektIngenieur2;
            eProjekt.ProjektIngenieur3 = ProjektIngenieur3;
            eProjekt.ProjektIngenieur4 = ProjektIngenieur4;
            eProjekt.ProjektListeNr = ProjektListeNr;
            eProjekt.ProjektSeite = ProjektSeite;
            eProjekt.ProjektVerlegeplan = ProjektVerlegeplan;
            eProjekt.ProjektDatum = ProjektDatum;
            eProjekt.ProjektGez = ProjektGez;
            eProjekt.ProjektKontr = ProjektKontr;
            eProjekt.ProjektHaendler = ProjektHaendler;
            eProjekt.ProjektAuftragsNr = ProjektAuftragsNr;
            eProjekt.ProjektUnternehmer1 = ProjektUnternehmer1;
            eProjekt.ProjektUnternehmer2 = ProjektUnternehmer2;
            eProjekt.ProjektUnternehmer3 = ProjektUnternehmer3;
            eProjekt.ProjektLiefertermin = ProjektLiefertermin;
            eProjekt.ProjektMitKranwagen = ProjektMitKranwagen;
            eProjekt.ProjektBaustelle = ProjektBaustelle;
        }
    }
}
