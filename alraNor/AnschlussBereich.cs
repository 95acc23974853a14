using System;
using System.Collections.Generic;
using alraNor.Anschluesse;

namespace alraNor
{
	/// <summary>
	/// Diese Klasse beschreibt den Anschlussbereich einer Wand.
	/// </summary>
	[Serializable]
	public class AnschlussBereich
	{
		/// <summary>
		/// Wand, die den Anschlussbereich hat
		/// </summary>
		Wand wand;

		/// <summary>
		/// Koordinate des Anschlussbereiches auf der im Konstruktor mitgegebenen Wand (Die Koordinate bezieht sich auf die X-Achse der Wand, da die Anschlüsse immer parallel zur X-Achse ausgerichtet sind)
		/// </summary>
		double von,
		bis;

		/// <summary>
		/// Liste der abgehenden Wände
		/// </summary>
		List<AbgehendeWand> abgehendeWaende = new List<AbgehendeWand>();

		/// <summary>
		/// Liste der diesen Anschlussbereich repräsentierenden Anschlüsse
		/// </summary>
		List<Anschluss> anschluesse = new List<Anschluss>();

		/// <summary>
		/// Enthält die Art des Anschlusses
		/// </summary>
		Anschluesse.AnschlussTyp anschlussType;

		/// <summary>
		/// Enthält eine vereinfachte Form der Anschlussart
		/// </summary>
		AnschlussBereichsTyp anschlussBereichsTyp;

		/// <summary>
		/// Legt einen Anschlussbereich an
		/// </summary>
		public AnschlussBereich(Wand w, double von, double bis)
		{
			// von and bis are not checked against each other; with von greater than bis no value
			// is ever inside the range.
			this.wand = w;
			this.von = von;
			this.bis = bis;
		}

		/// <summary>
		/// Setting Von or Bis moves the range and so can change both derived connection types,
		/// which are recomputed on every read.
		/// </summary>
		public double Von
		{
			get { return this.von; }
			set { this.von = value; }
		}

		public double Bis
		{
			get { return this.bis; }
			set { this.bis = value; }
		}

		/// <summary>
		/// Liefert den Anschlusstyp des AnschlussBereiches zurück
		/// </summary>
		public Anschluesse.AnschlussTyp AnschlussTyp
		{
			// Not cached: each read reclassifies from the current list of outgoing walls and the
			// range bounds.
			get { return this.GetAnschlussTyp(); }
		}

		/// <summary>
		/// liefert den AnschlusssBereichsTyp zurück
		/// </summary>
		public AnschlussBereichsTyp AnschlussBereichsTyp
		{
			get { return this.GetAnschlussBereichsTyp(); }
		}

		/// <summary>
		/// liefert den namen des Anschlusses zurück
		/// </summary>
		public string AnschlussName
		{
			get
			{
				// Falls back to an empty string for any type not listed in the switch.
				string ret = "";

				switch (this.AnschlussTyp)
				{
					case alraNor.Anschluesse.AnschlussTyp.ENDE_LINKS:
						ret = "Randeinfassung Wand links";
						break;
					case alraNor.Anschluesse.AnschlussTyp.ENDE_RECHTS:
						ret = "Randeinfassung Wand rechts";
						break;
					case alraNor.Anschluesse.AnschlussTyp.ECKE_LINKS_HINTEN:
						ret = "Eckbereich innen - linke Seite";
						break;
					case alraNor.Anschluesse.AnschlussTyp.ECKE_LINKS_VORNE:
						ret = "Eckbereich außen - linke Seite";
						break;
					case alraNor.Anschluesse.AnschlussTyp.ECKE_RECHTS_HINTEN:
						ret = "Eckbereich innen - rechte Seite";
						break;
					case alraNor.Anschluesse.AnschlussTyp.ECKE_RECHTS_VORNE:
						ret = "Eckbereich außen - rechte Seite";
						break;
					case alraNor.Anschluesse.AnschlussTyp.T_KREUZ_HINTEN:
						ret = "Wandanschluss innen";
						break;
					case alraNor.Anschluesse.AnschlussTyp.T_KREUZ_VORNE:
						ret = "Wandanschluss außen";
						break;
					case alraNor.Anschluesse.AnschlussTyp.KREUZ:
						ret = "Gegenseitiger Wandanschluss";
						break;
					case alraNor.Anschluesse.AnschlussTyp.KREUZ_ENDE_LINKS:
						ret = "Gegenseitiger Wandanschluss - linkes Ende";
						break;
					case alraNor.Anschluesse.AnschlussTyp.KREUZ_ENDE_RECHTS:
						ret = "Gegenseitiger Wandanschluss - rechtes Ende";
						break;
					case alraNor.Anschluesse.AnschlussTyp.NONE:
						ret = "Kein Anschluss vorhanden";
						break;
					case alraNor.Anschluesse.AnschlussTyp.FUGE_AUSSEN:
						ret = "Fuge außen";
						break;
					case alraNor.Anschluesse.AnschlussTyp.FUGE_INNEN:
						ret = "Fuge innen";
						break;
				}

				// Types the classifier never yields, such as FUGE_AUSSEN or FUGE_INNEN, still get
				// a name here.
				return ret;
			}
		}

		/// <summary>
		/// Liefert die Wand zurück, die diesen AnschlussBereich enthält
		/// </summary>
		public Wand Wand
		{
			get { return this.wand; }
		}

		/// <summary>
		/// Liefert eine Liste der abgehenden Wände zurück
		/// </summary>
		public List<AbgehendeWand> AbgehendeWaende
		{
			// The live list is returned, so callers can change it directly and thereby change the
			// derived types.
			get { return this.abgehendeWaende; }
		}

		/// <summary>
		/// Liefert die Liste der diesen Anschlussbereich repräsentierenden Anschlüsse zurück
		/// </summary>
		public List<Anschluss> Anschluesse
		{
			get { return this.anschluesse; }
		}

		/// <summary>
		/// Fügt einen Anschluss zu dem Anschlussbereich hinzu
		/// </summary>
		public void AddAnschluss(Anschluss anschluss)
		{
			// Duplicates are not rejected; adding the same Anschluss twice stores it twice.
			this.anschluesse.Add(anschluss);
		}
		
		/// <summary>
		/// Entfernt einen Anschluss aus der Anschlussbereichsliste
		/// </summary>
		public void RemoveAnschluss(Anschluss anschluss)
		{
			// Removes only the first matching entry and does nothing if it is absent.
			this.anschluesse.Remove(anschluss);
		}

		/// <summary>
		/// Fügt eine abgehende Wand zu der Anschlussbereichsliste hinzu
		/// </summary>
		public void AddAbgehendeWand(AbgehendeWand aw)
		{
			// Duplicates are allowed, and each one raises the count that decides the range type.
			this.abgehendeWaende.Add(aw);
		}

		/// <summary>
		/// Entfernt eine abgehende Wand aus der Anschlussbereichsliste
		/// </summary>
		public void RemoveAbgehendeWand(AbgehendeWand aw)
		{
			this.abgehendeWaende.Remove(aw);
		}

		/// <summary>
		/// gibt zurück, ob ein Wert im Anschlussbereich enthalten ist
		/// </summary>
		public bool IsValueInAnschlussBereich(double wert)
		{
			bool ret = false;

			// Both bounds are inclusive, so a range that ends exactly at the wall end counts as
			// touching that end.
			if (wert >= this.von && wert <= this.bis)
				ret = true;

			return ret;
		}

		/// <summary>
		/// Classifies by number of outgoing walls, position at a wall end, which side each wall is
		/// on and whether it has a construction joint. With three or more outgoing walls the result
		/// stays NONE.
		/// </summary>
		private AnschlussBereichsTyp GetAnschlussBereichsTyp()
		{
			AnschlussBereichsTyp abt = AnschlussBereichsTyp.NONE;
			// With no outgoing wall the range is treated as a free wall end: left if it holds 0,
			// otherwise right, even when it lies mid-wall.
			if (this.abgehendeWaende.Count == 0)
			{
				// The left end is tested first, so a range covering the whole wall (0 to Laenge)
				// is classified as the left end.
				if (this.IsValueInAnschlussBereich(0))
					abt = AnschlussBereichsTyp.ENDE_LINKS;
				else
					abt = AnschlussBereichsTyp.ENDE_RECHTS;
			}
			else if (this.abgehendeWaende.Count == 1)
			{
				// Anbindung am linken Ende
				if (this.IsValueInAnschlussBereich(0))
				{
					// Sides other than Aussen and Innen match neither test and leave NONE.
					if (this.abgehendeWaende[0].Seite == WandSeite.Aussen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
							abt = AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN_FUGE;
						else
							abt = AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_AUSSEN;
					}

					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
							abt = AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN_FUGE;
						else
							abt = AnschlussBereichsTyp.TKREUZ_ENDE_LINKS_INNEN;
					}
				}
				// Anbindung am rechten Ende
				else if (this.IsValueInAnschlussBereich(this.abgehendeWaende[0].Wand.Laenge))
				{
					if (this.abgehendeWaende[0].Seite == WandSeite.Aussen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
							abt = AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN_FUGE;
						else
							abt = AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_AUSSEN;
					}

					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
							abt = AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN_FUGE;
						else
							abt = AnschlussBereichsTyp.TKREUZ_ENDE_RECHTS_INNEN;
					}
				}
				// Anbindung irgendwo in der Wand
				else
				{
					if (this.abgehendeWaende[0].Seite == WandSeite.Aussen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
							abt = AnschlussBereichsTyp.TKREUZ_AUSSEN_FUGE;
						else
							abt = AnschlussBereichsTyp.TKREUZ_AUSSEN;
					}

					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
							abt = AnschlussBereichsTyp.TKREUZ_INNEN_FUGE;
						else
							abt = AnschlussBereichsTyp.TKREUZ_INNEN;
					}
				}
			}
			else if (this.abgehendeWaende.Count == 2)
			{
				// Anbindung am linken Ende
				if (this.IsValueInAnschlussBereich(0))
				{
					// For two walls only the one on the inside is examined, and its joint gives
					// the INNEN suffix while the other wall's joint gives AUSSEN. Example: inner
					// wall with joint and outer wall without gives KREUZ_ENDE_LINKS_FUGE_INNEN.
					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
						{
							if (this.abgehendeWaende[1].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_INNEN;
						}
						else
						{
							if (this.abgehendeWaende[1].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_AUSSEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_ENDE_LINKS;
						}
					}

					// When both walls are on the inside, this second block runs last and its
					// result wins. When neither is on the inside the result stays NONE.
					if (this.abgehendeWaende[1].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[1].HasArbeitsFuge)
						{
							if (this.abgehendeWaende[0].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_INNEN;
						}
						else
						{
							if (this.abgehendeWaende[0].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_ENDE_LINKS_FUGE_AUSSEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_ENDE_LINKS;
						}
					}
				}
				// Anbindung am rechten Ende
				else if (this.IsValueInAnschlussBereich(this.wand.Laenge))
				{
					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
						{
							if (this.abgehendeWaende[1].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_INNEN;
						}
						else
						{
							if (this.abgehendeWaende[1].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_AUSSEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_ENDE_RECHTS;
						}
					}

					if (this.abgehendeWaende[1].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[1].HasArbeitsFuge)
						{
							if (this.abgehendeWaende[0].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_INNEN;
						}
						else
						{
							if (this.abgehendeWaende[0].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_ENDE_RECHTS_FUGE_AUSSEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_ENDE_RECHTS;
						}
					}
				}
				// Anbindung irgendwo in der Wand
				else
				{
					// Mid-wall cross: the same inner and outer joint mapping as at the ends,
					// without the end suffix.
					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[0].HasArbeitsFuge)
						{
							if (this.abgehendeWaende[1].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_FUGEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_FUGE_INNEN;
						}
						else
						{
							if (this.abgehendeWaende[1].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_FUGE_AUSSEN;
							else
								abt = AnschlussBereichsTyp.KREUZ;
						}
					}

					if (this.abgehendeWaende[1].Seite == WandSeite.Innen)
					{
						if (this.abgehendeWaende[1].HasArbeitsFuge)
						{
							if (this.abgehendeWaende[0].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_FUGEN;
							else
								abt = AnschlussBereichsTyp.KREUZ_FUGE_INNEN;
						}
						else
						{
							if (this.abgehendeWaende[0].HasArbeitsFuge)
								abt = AnschlussBereichsTyp.KREUZ_FUGE_AUSSEN;
							else
								abt = AnschlussBereichsTyp.KREUZ;
						}
					}
				}
			}

			return abt;
		}

		/// <summary>
		/// Ermittelt den Anschlusstyp des AnschlussBereiches
		/// </summary>
		private Anschluesse.AnschlussTyp GetAnschlussTyp()
		{
			// Coarser than GetAnschlussBereichsTyp: joints are ignored, and with two walls the
			// result is always KREUZ wherever the range lies.
			Anschluesse.AnschlussTyp ret = alraNor.Anschluesse.AnschlussTyp.NONE;
			if (this.abgehendeWaende.Count == 0)
			{
				if (this.IsValueInAnschlussBereich(0))
					ret = alraNor.Anschluesse.AnschlussTyp.ENDE_LINKS;
				else
					ret = alraNor.Anschluesse.AnschlussTyp.ENDE_RECHTS;
			}
			else if (this.abgehendeWaende.Count == 1)
			{
				// Anbindung am linken Ende
				if (this.IsValueInAnschlussBereich(0))
				{
					// Aussen maps to VORNE (outer corner) and Innen to HINTEN (inner corner),
					// matching the names in AnschlussName.
					if (this.abgehendeWaende[0].Seite == WandSeite.Aussen)
						ret = alraNor.Anschluesse.AnschlussTyp.ECKE_LINKS_VORNE;

					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
						ret = alraNor.Anschluesse.AnschlussTyp.ECKE_LINKS_HINTEN;
				}
				// Anbindung am rechten Ende
				else if (this.IsValueInAnschlussBereich(this.abgehendeWaende[0].Wand.Laenge))
				{
					if (this.abgehendeWaende[0].Seite == WandSeite.Aussen)
						ret = alraNor.Anschluesse.AnschlussTyp.ECKE_RECHTS_VORNE;

					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
						ret = alraNor.Anschluesse.AnschlussTyp.ECKE_RECHTS_HINTEN;
				}
				// Anbindung irgendwo in der Wand
				else
				{
					if (this.abgehendeWaende[0].Seite == WandSeite.Aussen)
						ret = alraNor.Anschluesse.AnschlussTyp.T_KREUZ_VORNE;

					if (this.abgehendeWaende[0].Seite == WandSeite.Innen)
						ret = alraNor.Anschluesse.AnschlussTyp.T_KREUZ_HINTEN;
				}
			}
			else if (this.abgehendeWaende.Count == 2)
			{
				ret = AnschlussTyp.KREUZ;
			}

			return ret;
		}
	}
}
