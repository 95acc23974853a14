/*
 * Holds a project's header texts, a crane-truck flag and its list of walls, and gathers the
 * positionable elements of all walls. All text fields start as empty strings except Bezeichnung,
 * which starts as "Projekt". AllePositionierbarenElemente builds a new untyped list on each read
 * from the walls' mats and connection elements. Clone makes a deep copy of the whole project,
 * walls included, through binary serialization.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using alraNor.Anschluesse;

namespace alraNor
{
    [Serializable]
    public class Projekt : ICloneable
    {
        #region Membervariablen

        private String bezeichnung = "Projekt";
        private String auftragsNummer = "";
        private String baustelle = "";
        private String bauteil = "";
        private String datum = "";
        private String gez = "";
        private String haendler = "";
        private String ing1 = "";
        private String ing2 = "";
        private String ing3 = "";
        private String ing4 = "";
        private String kontrolleur = "";
        private String liefertermin = "";
        private String listeNr = "";
        private String objekt1 = "";
        private String objekt2 = "";
        private String seite = "";
        private String unternehmer1 = "";
        private String unternehmer2 = "";
        private String unternehmer3 = "";
        private String verlegePlan = "";
        private bool mitKranwagen;
        /// <summary>
        /// Walls of the project in the order they were added; AnzahlWaende reports their count.
        /// </summary>
        private List<Wand> wandList = new List<Wand>();

        #endregion
        #region Properties

        /// <summary>
        /// Projektbezeichnung
        /// </summary>
        public String Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        public String AuftragsNummer
        {
            get { return auftragsNummer; }
            set { auftragsNummer = value; }

        }

        public String Baustelle
        {
            get { return baustelle; }
            set { baustelle = value; }
        }

        public String Bauteil
        {
            get { return bauteil; }
            set { bauteil = value; }
        }

        public String Datum
        {
            get { return datum; }
            set { datum = value; }
        }

        public String Gez
        {
            get { return gez; }
            set { gez = value; }
        }

        public String Haendler
        {
            get { return haendler; }
            set { haendler = value; }
        }

        public String Ing1
        {
            get { return ing1; }
            set { ing1 = value; }
        }

        public String Ing2
        {
            get { return ing2; }
            set { ing2 = value; }
        }

        public String Ing3
        {
            get { return ing3; }
            set { ing3 = value; }
        }

        public String Ing4
        {
            get { return ing4; }
            set { ing4 = value; }
        }

        public String Kontrolleur
        {
            get { return kontrolleur; }
            set { kontrolleur = value; }
        }

        public String Liefertermin
        {
            get { return liefertermin; }
            set { liefertermin = value; }
        }

        public String ListeNr
        {
            get { return listeNr; }
            set { listeNr = value; }
        }


        /// <summary>
        /// MitKranwagen
        /// </summary>
        public bool MitKranwagen
        {
            get { return mitKranwagen; }
            set { mitKranwagen = value; }
        }



        public String Objekt1
        {
            get { return objekt1; }
            set { objekt1 = value; }
        }
        public String Objekt2
        {
            get { return objekt2; }
            set { objekt2 = value; }
        }

        public String Seite
        {
            get { return seite; }
            set { seite = value; }
        }

        public String Unternehmer1
        {
            get { return unternehmer1; }
            set { unternehmer1 = value; }
        }
        public String Unternehmer2
        {
            get { return unternehmer2; }
            set { unternehmer2 = value; }
        }
        public String Unternehmer3
        {
            get { return unternehmer3; }
            set { unternehmer3 = value; }
        }

        public String VerlegePlan
        {
            get { return verlegePlan; }
            set { verlegePlan = value; }
        }



        /// <summary>
        /// returns the number of Walls the project contains
        /// </summary>
        public int AnzahlWaende
        {
            get
            {
                return wandList.Count;
            }

        }

        /// <summary>
        /// returns a list of Walls the project contains
        /// </summary>
        public List<Wand> Waende
        {
            get
            {
                return wandList;
            }
            set
            {
                // Takes the caller's list object itself, so later changes to that list change the
                // project.
                wandList = value;
            }
        }

        /// <summary>
        /// liste aller Elemente die positionierbar sind
        /// </summary>
        public ArrayList AllePositionierbarenElemente
        {
            // Each read builds a new ArrayList; adding to or removing from it does not change the
            // walls.
            get { return GetAllPositionableElements(); }
        }

        #endregion

        #region public Methods
        /// <summary>
        /// adds a Wall do the Projekt
        /// </summary>
        /// <param name="wand"></param>
        public void AddWand(Wand wand)
        {
            // Duplicates are kept, so a wall added twice contributes its elements twice to
            // AllePositionierbarenElemente.
            wandList.Add(wand);
        }

        /// <summary>
        /// removes a Wall from the Projekt
        /// </summary>
        /// <param name="wand"></param>
        public void RemoveWand(Wand wand)
        {
            // Removes only the first occurrence; a wall that is not in the list leaves the list
            // unchanged.
            wandList.Remove(wand);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Order per wall: all mats from MattenWandListeGesamt, then the elements of each
        /// connection in each connection area, then the ceiling connection's elements when there is
        /// one.
        /// </summary>
        private ArrayList GetAllPositionableElements()
        {
            
            ArrayList result = new ArrayList();
            foreach (Wand w in Waende)
            {
                foreach (Matte m in w.MattenWandListeGesamt)
                {
                    result.Add(m);
                }
                foreach (AnschlussBereich b in w.WandAnschlussBereiche)
                {
                    foreach (Anschluss a in b.Anschluesse)
                    {
                        foreach (Object o in a.AnschlussElemente)
                        {
                            result.Add(o);
                        }
                    }
                }
                // The ceiling connection is optional, so it is checked for null before its
                // elements are read.
                if (w.DeckenAnschluss != null)
                {
                    foreach (object o in w.DeckenAnschluss.AnschlussElemente)
                    {
                        result.Add(o);
                    }
                }
            }
            return result;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Serializes the whole project graph into memory and reads it back, giving separate copies
        /// of walls, mats and connections; every reachable type needs the Serializable attribute.
        /// </summary>
        public object Clone()
        {
            System.IO.MemoryStream _memStr = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            _bf.Serialize(_memStr, this);
            // Rewinds the stream so that Deserialize reads from the start.
            _memStr.Position = 0;
            return (_bf.Deserialize(_memStr) as Projekt);

        }
        #endregion
    }


}
