/*
 * Holds the data of one wall: name, length, height, thickness, concrete covers, slab data and
 * component factor, plus lists of branch walls, openings, slots, cuts, connection areas, front,
 * back and connection mats, and an optional slab connection. The connection classes read Laenge,
 * Dicke, Hoehe and the covers to place their mats, and AddMatte uses the same covers to set a
 * mat's depth. Counting properties walk the lists on each read, and the connection counts look
 * through every connection area. RemoveMatte searches the front list, the back list and then the
 * slab connection, and throws if none holds the mat.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using alraNor.Anschluesse;

#endregion

namespace alraNor
{
    /// <summary>
    /// Klasse die das Datenmodell der Wand reprï¿½sentiert.
    /// </summary>
    [Serializable]
    public class Wand:ICloneable
        
    {

        #region Beziehungen

        /// <summary>
        /// The lists are created with the object and handed out directly by the list properties, so
        /// callers can add or remove entries without going through the Add and Remove methods.
        /// </summary>
        private List<AbgehendeWand> abgehendeWandList = new List<AbgehendeWand>();
        private List<WandAussparung> wandAussparungList = new List<WandAussparung>();
        private List<WandSchlitz> wandSchlitzList = new List<WandSchlitz>();
        private List<WandSchnitt> wandSchnittList = new List<WandSchnitt>();
        private List<AnschlussBereich> wandAnschlussBereiche = new List<AnschlussBereich>();
        private List<Matte> mattenListVorne = new List<Matte>();
		private List<Matte> mattenListHinten = new List<Matte>();
        private List<Matte> wandAnschlussMatten = new List<Matte>();

        #endregion 

        #region Members

        private string bezeichnung;
        private double laenge;
        private double hoehe;
        private double dicke;
        private double deckenDickeOben;
        private double deckenDickeUnten;
        private DeckenLager deckenLagerung;
        private int bauteilFaktor;
        private bool showBack;
        /// <summary>
        /// Both covers start at 0 and are read when mats are added or connections positioned, so
        /// they must be set before those calls to take effect.
        /// </summary>
        private double betonDeckungAussen;
        private double betonDeckungInnen;
        private Anschluss deckenAnschluss;

        #endregion 

        #region Members-Properties

        /// <summary>
        /// Die Anzahl der Abgehenden Wï¿½nde.
        /// </summary>
        public int AnzahlAbgehendeWaende
        {
            get { return this.abgehendeWandList.Count; }
        }

        /// <summary>
        /// Die Anzahl der Wandaussparungen.
        /// </summary>
        public int AnzahlWandAussparungen
        {
            get { return this.wandAussparungList.Count; }
        }

        /// <summary>
        /// Die Anzahl der Wandschlitze.
        /// </summary>
        public int AnzahlWandSchlitze
        {
            get { return this.wandSchlitzList.Count; }
        }

        /// <summary>
        /// Die Anzahl der Wandschnitte.
        /// </summary>
        public int AnzahlWandSchnitte
        {
            get { return this.wandSchnittList.Count; }
        }

        /// <summary>
        /// Die Anzahl der Matten auf der Vorderseite.
        /// </summary>
        public int AnzahlMattenVorne
        {
            // Counts front mats only; MattenHinten holds the back ones.
            get { return this.mattenListVorne.Count; }
        }

        /// <summary>
        /// Die Anzahl der Bewehrungsanschlï¿½sse.
        /// </summary>
        public int AnzahlBewehrungsAnschluesse
        {
            // Only connections that are BewehrungsAnschluss instances are counted, across all
            // connection areas.
            get 
            {
                int anzahl = 0;
                foreach (AnschlussBereich ab in this.WandAnschlussBereiche)
                {
                    foreach (Anschluss anschluss in ab.Anschluesse)
                    {
                        if (anschluss is BewehrungsAnschluss)
                            anzahl++;
                    }
                }
                return anzahl;
            }
        }

        /// <summary>
        /// Die Anzahl der Mattenanschlï¿½sse.
        /// </summary>
        public int AnzahlMattenAnschluesse
        {
            // Counts every MattenAnschluss, including subclasses such as the corner and end
            // connections, over all connection areas; each read walks the lists again.
            get 
            {
                int anzahl = 0;
                foreach (AnschlussBereich ab in this.WandAnschlussBereiche)
                {
                    foreach (Anschluss anschluss in ab.Anschluesse)
                    {
                        if (anschluss is MattenAnschluss)
                            anzahl++;
                    }
                }
                return anzahl;
            }
        }

        /// <summary>
        /// Der Bauteilfaktor.
        /// </summary>
        public int BauteilFaktor
        {
            get { return this.bauteilFaktor; }
            set { this.bauteilFaktor = value; }
        }

        /// <summary>
        /// Die Hinteransicht der Wand wird eingeblendet
        /// </summary>
        public bool ZeigeHinteransicht
        {
            get { return this.showBack;}
            set { this.showBack = value;}
        }

        /// <summary>
        /// Die Betondeckung der Mattenlage auf der Aussenseite.
        /// </summary>
        public double BetonUeberdeckungAussen 
        {
            get { return this.betonDeckungAussen; }
            set { this.betonDeckungAussen = value; }
        }

        /// <summary>
        /// Die Betondeckung der Mattenlage auf der Innenseite.
        /// </summary>
        public double BetonUeberdeckungInnen
        {
            get { return this.betonDeckungInnen; }
            set { this.betonDeckungInnen = value; }
        }

        /// <summary>
        /// Die Bezeichnung der Wand.
        /// </summary>
		public string Bezeichnung
        {
			get { return this.bezeichnung; }
			set { this.bezeichnung = value; }
		}

		/// <summary>
		/// Die Dicke der Wand.
		/// </summary>
		public double Dicke
        {
			get { return this.dicke; }
			set { this.dicke = value; }
		}

		/// <summary>
		/// Die Hï¿½he der Wand.
		/// </summary>
		public double Hoehe
        {
			get { return this.hoehe; }
			set { this.hoehe = value; }
		}

		/// <summary>
		/// Die Lï¿½nge der Wand.
		/// </summary>
		public double Laenge
        {
			get { return this.laenge; }
			set { this.laenge = value; }
		}

        /// <summary>
        /// Die Dicke der Decke am oberen Wandrand.
        /// </summary>
        public double DeckenDickeOben
        {
            get { return this.deckenDickeOben; }
            set { this.deckenDickeOben = value; }
        }

        /// <summary>
        /// Die Dicke der Decke am unteren Wandrand.
        /// </summary>
        public double DeckenDickeUnten
        {
            get { return this.deckenDickeUnten; }
            set { this.deckenDickeUnten = value; }
        }

        /// <summary>
        /// Die Art der Deckenlagerung.
        /// </summary>
        public DeckenLager DeckenLagerung
        {
            get { return this.deckenLagerung; }
            set { this.deckenLagerung = value; }
        }

        /// <summary>
        /// Die Liste der Wandaussparungen.
        /// </summary>
        public List<WandAussparung> WandAussparungen
        {
            get { return this.wandAussparungList; }
        }

        /// <summary>
        /// Die Wandschlitze.
        /// </summary>
        public List<WandSchlitz> WandSchlitze
        {
            get { return this.wandSchlitzList; }
        }

        /// <summary>
        /// Die abgehenden Wï¿½nde.
        /// </summary>
        public List<AbgehendeWand> AbgehendeWaende
        {
            get { return this.abgehendeWandList; }
        }

        /// <summary>
        /// Die Wandschnitte.
        /// </summary>
        public List<WandSchnitt> WandSchnitte
        {
            get { return this.wandSchnittList; }
        }

        /// <summary>
        /// Die WandAnschlussBereiche.
        /// </summary>
        public List<AnschlussBereich> WandAnschlussBereiche
        {
            get { return this.wandAnschlussBereiche; }
        }

        /// <summary>
        /// Die Matten auf der Vorderseite.
        /// </summary>
        public List<Matte> MattenVorne
        {
            get { return this.mattenListVorne; }
        }

		/// <summary>
		/// Die Matten auf der Rueckseite.
		/// </summary>
		public List<Matte> MattenHinten {
			get { return this.mattenListHinten; }
		}

		/// <summary>
        /// Gibt alle Matten der Wï¿½nde in einer Liste aus.
        /// </summary>
        public List<Matte> MattenWandListeGesamt
        {
            // Builds a new list on every read, front mats first and back mats after, so changing
            // it does not change the wall's own lists.
            get {
                List<Matte> gesamtMatten = new List<Matte>();

                foreach (Matte m in mattenListVorne)
                    gesamtMatten.Add(m);

                foreach (Matte m in mattenListHinten)
                    gesamtMatten.Add(m);

                return gesamtMatten;
            }
        }

        /// <summary>
        /// Die Anschluï¿½matten.
        /// </summary>
        public List<Matte> AnschlussMatten
        {
            get { return this.wandAnschlussMatten; }
        }

        /// <summary>
        /// Der Deckenanschlu.
        /// </summary>
        public Anschluss DeckenAnschluss
        {
            get { return this.deckenAnschluss; }
            // May be null; RemoveMatte checks for that before searching its elements.
            set { this.deckenAnschluss = value; }
        }

        #endregion 
        
        #region Konstruktoren 

        /// <summary>
        /// Slab thicknesses, covers and showBack start at 0 or false, the slab bearing at
        /// DeckenLager.None and the component factor at 1.
        /// </summary>
        public Wand( String bez, double laenge, double hoehe, double dicke)
        {
            this.bezeichnung = bez;
            this.laenge = laenge;
            this.hoehe = hoehe;
            this.dicke = dicke;
            this.deckenDickeOben = 0;
            this.deckenDickeUnten = 0;
            this.DeckenLagerung = DeckenLager.None;
            this.betonDeckungAussen = 0;
            this.betonDeckungInnen = 0;
            this.bauteilFaktor = 1;
            this.showBack = false;
        }

        /// <summary>
        /// Fills in the name Wand.
        /// </summary>
        public Wand(double laenge, double hoehe, double dicke) : 
            this("Wand", laenge, hoehe, dicke){}

        /// <summary>
        /// A wall with all dimensions 0, as used by the parameterless AbgehendeWand constructor.
        /// </summary>
        public Wand() : this("Wand", 0, 0, 0){}

        #endregion

        #region Add-Methoden

        /// <summary>
        /// Does not link the branch wall back to this wall; AbgehendeWand names itself from
        /// AbgehendeWaende.Count + 1 when constructed, so a branch wall not added here leaves the
        /// next one with the same number.
        /// </summary>
        public void AddAbgehendeWand(AbgehendeWand aw)
        {
            this.abgehendeWandList.Add(aw);
        }

        /// <summary>
        /// Like the other Add methods, duplicates and null are accepted as the list accepts them.
        /// </summary>
        public void AddWandAussparung(WandAussparung wa)
        {
            this.wandAussparungList.Add(wa);
        }

        public void AddWandSchlitz(WandSchlitz ws)
        {
            this.wandSchlitzList.Add(ws);
        }

        public void AddWandSchnitt(WandSchnitt ws)
        {
            this.wandSchnittList.Add(ws);
        }

        /// <summary>
        /// Fï¿½gt der Wand eine Matte hinzu.
        /// </summary>
        /// <param name="m">Die Matte.</param>
        /// <param name="seite">Innen/Auï¿½en.</param>
        public void AddMatte(Matte m, WandSeite seite)
        {
            m.Wand = this;
            // Places the mat by side: outside at YRotation 0 and Z = half thickness minus outer
            // cover, e.g. 0.12 - 0.03 = 0.09 for thickness 0.24; any other side counts as inside,
            // turned by 180 with Z = -0.12 plus inner cover.
            if (seite == WandSeite.Aussen)
            {
                m.YRotation = 0;
      			// Z is computed from the current thickness and covers, so later changes to Dicke
      			// or the covers do not move mats already added.
      			m.Z = (0.5 * this.Dicke) -(this.BetonUeberdeckungAussen);
                this.mattenListVorne.Add(m);
            }
            else
            {
                m.YRotation = 180;
                m.Z = -(0.5 * this.Dicke)+(this.BetonUeberdeckungInnen);
                this.mattenListHinten.Add(m);
            }
        }

        /// <summary>
        /// Fï¿½gt der Wand eine Anschluï¿½matte hinzu.
        /// </summary>
        /// <param name="m">Die Matte.</param>
        public void AddAnschlussMatte(Matte m)
        {
            // Unlike AddMatte, the mat keeps its own rotation and position.
            m.Wand = this;
            this.wandAnschlussMatten.Add(m);
        }

        /// <summary>
        /// AnzahlBewehrungsAnschluesse and AnzahlMattenAnschluesse read the areas added here.
        /// </summary>
        public void AddAnschlussBereich(AnschlussBereich ab)
        {
            this.wandAnschlussBereiche.Add(ab);
        }

        #endregion

        #region Remove-Methoden

        /// <summary>
        /// As with the other Remove methods except RemoveMatte, an entry that is missing is
        /// ignored.
        /// </summary>
        public void RemoveAbgehendeWand(AbgehendeWand aw)
        {
            this.abgehendeWandList.Remove(aw);
        }

        public void RemoveWandAussparung(WandAussparung wa)
        {
            this.wandAussparungList.Remove(wa);
        }

        public void RemoveWandSchlitz(WandSchlitz ws)
        {
            this.wandSchlitzList.Remove(ws);
        }

        public void RemoveWandSchnitt(WandSchnitt ws)
        {
            this.wandSchnittList.Remove(ws);
        }

        /// <summary>
        /// Entfernt eine Matte aus der Wandliste.
        /// </summary>
        /// <param name="m">Die zu entfernende Matte.</param>
        public void RemoveMatte(Matte m)
        {
            // Removes from the first place that holds the mat, in the order front, back, slab
            // connection; the slab connection is skipped when it is null. The AnschlussMatten list
            // is not searched, so a mat held only there leads to the ArgumentException.
            if (this.mattenListVorne.Contains(m))
                this.mattenListVorne.Remove(m);
            else if (this.mattenListHinten.Contains(m))
                this.mattenListHinten.Remove(m);
			else if (this.DeckenAnschluss != null && this.DeckenAnschluss.AnschlussElemente.Contains(m))
				this.DeckenAnschluss.AnschlussElemente.Remove(m);
			else
                throw new ArgumentException("Die zu entfernende Matte ist in der Wand nicht enthalten.");
        }

        /// <summary>
        /// Nothing happens if the area is not in the list.
        /// </summary>
        public void RemoveAnschlussBereich(AnschlussBereich ab)
        {
            this.wandAnschlussBereiche.Remove(ab);
        }

        #endregion

        /// <summary>
        /// Every call throws, so ICloneable callers cannot copy a wall this way.
        /// </summary>
        public Object Clone()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region VersionsUpdateHelfer

        /// <summary>
        /// Called by the serializer before a Wand's fields are read from the stream; the body is
        /// empty, so it changes nothing.
        /// </summary>
        [OnDeserializing]
        void SetMyIntDefault(StreamingContext sc)
        {
        }

        #endregion
    }    
}
