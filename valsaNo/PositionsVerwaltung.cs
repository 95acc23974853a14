using System;
using System.Collections.Generic;
using System.Collections;
using alraNor;
using valsaNo.Events;

namespace valsaNo
{
	/// <summary>
	/// Wird gebraucht, um Positionsnummern zu verteilen.
	/// </summary>
	public class PositionsVerwaltung
	{
		/// <summary>
		/// Die anfängliche Positionsnummer zum Beginn der Positionierung.
		/// </summary>
		private int startPosition;
		/// <summary>
		/// Die anfängliche Positionsnummer zum Beginn der Positionierung.
		/// </summary>
		public int StartPosition
		{
			set { this.startPosition = value; }
			get { return this.startPosition; }
		}
		/// <summary>
		/// Legt fest, ob Lücken aufgefüllt werden sollen.
		/// </summary>
		private bool lueckenFuellen;
		/// <summary>
		/// Legt fest, ob Lücken aufgefüllt werden sollen.
		/// </summary>
		public bool LueckenFuellen
		{
			get { return this.lueckenFuellen; }
			set { this.lueckenFuellen = value; }
		}
		/// <summary>
		/// Die letzte Positionsnummer.
		/// </summary>
		public int LastPosition
		{
			// On an empty table this returns int.MinValue. PositioniereMatte adds 1 to it only
			// when at least one position exists.
			get
			{
				// der int-Wert -2147483648 ist der kleinste Wert, den ein int haben kann.
				int lastPos = int.MinValue;
				foreach (int aktPos in positionen.Keys)
				{
					if (aktPos > lastPos)
					{
						lastPos = aktPos;
					}
				}
				return lastPos;
			}
		}
		/// <summary>
		/// Die erste Positionsnummer.
		/// </summary>
		public int FirstPosition
		{
			// On an empty table this returns int.MaxValue.
			get
			{
				// der int-Wert 2147483647 ist der größte Wert, den ein int haben kann.
				int firstPos = int.MaxValue;
				foreach (int aktPos in positionen.Keys)
				{
					if (aktPos < firstPos)
					{
						firstPos = aktPos;
					}
				}
				return firstPos;
			}
		}
		/// <summary>
		/// Hashtable für die Positionen als Key mit einer Matte als Value.
		/// </summary>
		private Hashtable positionen = new Hashtable();
		/// <summary>
		/// Hashtable für die Positionen als Key mit einer Matte als Value.
		/// </summary>
		public Hashtable Positionen
		{
			get { return this.positionen; }
		}
		public EventHandler<VerteilungChangedEventArgs> verteilungChangedEventHandler;
		/// <summary>
		/// Konstruktor.
		/// </summary>
		private PositionsVerwaltung()
		{
			// The instance listens to its own distribution change event, which routes changed mats
			// into PositioniereMatte.
			this.verteilungChangedEventHandler = OnVerteilungChanged_EventHandler;
			this.StartPosition = 1;
			this.lueckenFuellen = false;
		}

		static PositionsVerwaltung instance = null;
		static readonly object lockObject = new object();
		/// <summary>
		/// GetInstance.
		/// </summary>
		/// <returns>PositionsVerwaltung instance.</returns>
		public static PositionsVerwaltung GetInstance()
		{
			if (instance == null)
			{
				lock (lockObject)
				{
					instance = new PositionsVerwaltung();
				}
			}
			return instance;
		}

		/// <summary>
		/// OnVerteilungChanged_EventHandler.
		/// </summary>
		/// <param name="sender">Object.</param>
		/// <param name="e">VerteilungChangedEventArgs.</param>
		public void OnVerteilungChanged_EventHandler(object sender, VerteilungChangedEventArgs e)
		{
			Form1 mf = (Form1)sender;
			this.PositioniereMatte(mf, e.Matte);
		}

		/// <summary>
		/// Positioniert eine Matte.
		/// </summary>
		/// <param name="pos">Positionsnummer.</param>
		/// <param name="m">Matte.</param>
		public void AddPositionToListe(int pos, Matte m)
		{
			// The number is set on the caller's mat before cloning, so the project mat and the
			// stored copy agree. Hashtable.Add throws ArgumentException if the number is already
			// taken.
			m.PositionsNummer = pos;
			Matte mt = (Matte)m.Clone();
			this.positionen.Add(mt.PositionsNummer, mt);
		}

		/// <summary>
		/// Ändert die Bezeichnung einer Position.
		/// </summary>
		/// <param name="pos">Die Positionsnummer.</param>
		/// <param name="bezeichnung">Die Bezeichnung.</param>
		/// <param name="projekt">Das Projekt, in dem die Position geändert werden soll.</param>
		public void ChangePositionsBezeichnung(int pos, string bezeichnung, Projekt projekt)
		{
			// Both the stored copy and every wall mat with this number get the new name. Only the
			// wall's total mat list is updated.
			Matte matte = (Matte)positionen[pos];
			matte.Bezeichnung = bezeichnung;
			foreach (Wand w in projekt.Waende)
			{
				foreach (Matte m in w.MattenWandListeGesamt)
				{
					if (m.PositionsNummer.Equals(pos))
					{
						m.Bezeichnung = bezeichnung;
					}
				}
			}
		}

		/// <summary>
		/// Löscht alle Positionen, die nicht mehr in Wänden oder anderen verwendeten
		/// Matten verwendet werden.
		/// </summary>
		public void ClearAllNotExistingPositions(Form1 mf)
		{
			if (this.positionen.Values.Count > 0)
			{
				// Keys are collected first, because removing from the Hashtable while enumerating
				// its Values throws InvalidOperationException.
				List<int> toRemove = new List<int>();
				//Zuerst nachsehen, welche Positionen im Projekt nicht mehr bestehen
				// und diese entfernen.
				foreach (Matte m in positionen.Values)
				{
					// Vorbelegen wir verwenden diese Matte überhaupt nicht.
					bool nichtMehrVorhanden = true;
					bool gleichePos = false;
					foreach (Wand w in mf.CurrentProjectElements.CurrentProjekt.Waende)
					{
						#region Überprüfen der Mattenliste Gesamt

						foreach (Matte mat in w.MattenWandListeGesamt)
						{
							if (m.IsEqual(mat))
							{
								nichtMehrVorhanden = false;
							}
							if (m.PositionsNummer.Equals(mat.PositionsNummer))
							{
								gleichePos = true;
							}
						}
						#endregion
						#region Überprüfen der Anschluss-Mattenliste
						foreach (Matte mat in w.AnschlussMatten)
						{
							if (m.IsEqual(mat))
							{
								nichtMehrVorhanden = false;
							}
							if (m.PositionsNummer.Equals(mat.PositionsNummer))
							{
								gleichePos = true;
							}
						}
						#endregion
						#region Überprüfen der Anschlussbereiche und deren Matten !und nur der Matten!
						foreach (AnschlussBereich ab in w.WandAnschlussBereiche)
						{
							foreach (alraNor.Anschluesse.Anschluss a in ab.Anschluesse)
							{
								foreach (Object mat in a.AnschlussElemente)
								{
									if (mat is Matte)
									{
										Matte mtt = (Matte) mat;
										if (m.IsEqual(mtt))
										{
											nichtMehrVorhanden = false;
										}
										if (m.PositionsNummer.Equals(mtt.PositionsNummer))
										{
											gleichePos = true;
										}
									}
								}
							}
						}
						#endregion
						#region Überprüfen der Deckenanschluss-Mattenliste
						if (w.DeckenAnschluss != null)
						{
							foreach (Object mat in w.DeckenAnschluss.AnschlussElemente)
							{
								if (!(mat is Matte))
								{
									continue;
								}
								Matte mtt = (Matte) mat;
								if (m.IsEqual(mtt))
								{
									nichtMehrVorhanden = false;
								}
								if (m.PositionsNummer.Equals(mtt.PositionsNummer))
								{
									gleichePos = true;
								}
							}
						}
						#endregion
					}

					#region ist noch eine der Matten verwendet worden, wenn nicht dann löschen.
					// A position goes when no mat in the project is equal to it, or when no mat
					// still carries its number. Both tests may add the same key twice;
					// Hashtable.Remove ignores a missing key.
					if (nichtMehrVorhanden)
					{
						toRemove.Add(m.PositionsNummer);
					}

					if (!gleichePos)
					{
						toRemove.Add(m.PositionsNummer);
					}
					#endregion
				}
				foreach (int remove in toRemove)
				{
					positionen.Remove(remove);
				}
			}
		}

		/// <summary>
		/// Löscht die gesamte Positionsliste für tabula rasa.
		/// </summary>
		public void Clear()
		{
			this.positionen.Clear();
		}

		/// <summary>
		/// Werden jetzt noch die Matten verwendet, die durch positionen gehen?
		/// </summary>
		public bool DoesPositionStillExist(Form1 mf, int pos)
		{
			// Position 0 counts as not yet assigned.
			if (pos == 0)
				return false;
			#region ist noch eine der Matten verwendet worden, wenn nicht dann löschen.
			foreach (Wand w in mf.CurrentProjectElements.CurrentProjekt.Waende)
			{
				foreach (Matte mat in w.MattenWandListeGesamt)
				{
					if (mat.IsEqual((Matte)positionen[pos]))
					{
						return true;
					}
				}
				foreach (Matte mat in w.AnschlussMatten)
				{
					if (mat.IsEqual((Matte)positionen[pos]))
					{
						return true;
					}
				}
				foreach (Matte mat in mf.ZuVerlegendeMatten)
				{
					if (mat.IsEqual((Matte)positionen[pos]))
					{
						return true;
					}
				}
				foreach (AnschlussBereich ab in w.WandAnschlussBereiche)
				{
					foreach (alraNor.Anschluesse.Anschluss a in ab.Anschluesse)
					{
						foreach (Object mat in a.AnschlussElemente)
						{
							if (mat is Matte)
							{
								Matte mtt = (Matte)mat;
								if (mtt.IsEqual((Matte)positionen[pos]))
								{
									return true;
								}
							}
						}
					}
				}
				if (w.DeckenAnschluss != null)
				{
					foreach (Object mat in w.DeckenAnschluss.AnschlussElemente)
					{
						if (mat is Matte)
						{
							Matte mtt = (Matte)mat;
							if (mtt.IsEqual((Matte)positionen[pos]))
							{
								return true;
							}
						}
					}
				}
			}
			return false;
			#endregion
		}

		/// <summary>
		/// Einmal alle Positionen neu positionieren nach der Hashtable.
		/// </summary>
		public void NeuPositionieren(int startPosition, bool lueckenFuellen, ArrayList zuPositionierendeElemente)
		{
			// Compute the shift before FuelleLuecken runs. Filling gaps keeps the lowest number,
			// so the difference stays valid. Example: keys 3, 5, 8 with start 1 give a shift of
			// -2. With gaps filled they become 3, 4, 5 and then 1, 2, 3; without, they become 1,
			// 3, 6.
			int diffToAdd = startPosition - this.FirstPosition;
			if (lueckenFuellen)
			{
				FuelleLuecken(zuPositionierendeElemente);
			}

			// A new table is built because keys cannot be changed in place, and shifted keys could
			// clash with keys not yet moved.
			Hashtable newPos = new Hashtable();
			foreach (int oldPos in positionen.Keys)
			{
				Matte m = (Matte)positionen[oldPos];
				int newPosition = oldPos;
				newPosition += diffToAdd;
				m.PositionsNummer = newPosition;
				newPos.Add(newPosition, m);
			}
			positionen = newPos;
			// Mats waiting to be laid must get the same shift, or their numbers would no longer
			// match the table.
			foreach (Object o in zuPositionierendeElemente)
			{
				if (o is Matte)
				{
					Matte m = (Matte)o;
					m.PositionsNummer += diffToAdd;
				}
			}
		}
		/// <summary>
		/// Kontrolliert anhand eines Values den davorliegenden Key, und überprüft ob die Matte
		/// überhaupt verwendet wird.
		/// Kontrolliert wird zuallererst die Liste der globalen Matten, dann die sortierten
		/// Matten, dann die Anschlussmatten vorhandener Anschlussobjekte und am Ende der eventuell
		/// vorhandene Deckenanschluss.
		/// </summary>
		/// <param name="matte">Die zu ängernde oder hinzuzufügende Matte.</param>
		private void PositioniereMatte(Form1 mf, Matte matte)
		{
			// An identical stored mat wins, so equal mats share one number. The mat's old number
			// is dropped only if nothing still uses it.
			if (positionen.Count > 0)
			{
				Matte matFound = SearchPosition(matte);
				if (matFound != null)
				{
					// Finde die Matte in der Hashtable.
					if (this.DoesPositionStillExist(mf, matte.PositionsNummer) == false)
					{
						positionen.Remove(matte.PositionsNummer);
					}
					matte.PositionsNummer = matFound.PositionsNummer;
				}
				else
				{
					// The mat's own number is still used by a different mat, so it takes the next
					// number after the highest.
					if (this.DoesPositionStillExist(mf, matte.PositionsNummer))
					{
						AddPositionToListe(this.LastPosition + 1, matte);
					}
					else if (matte.PositionsNummer != 0)
					{
						positionen.Remove(matte.PositionsNummer);
						AddPositionToListe(matte.PositionsNummer, matte);
					}
					else // Sollte durch RedoUndoKram noch übrig geblieben sein.
					{
						AddPositionToListe(this.LastPosition + 1, matte);
					}
				}
			}
			else
			{
				// With an empty table, numbering starts at 1, not at StartPosition.
				AddPositionToListe(1, matte);
			}
		}

		private void PositioniereAlles(List<Matte> matten)
		{
		}
		/// <summary>
		/// Füllt die Lücken in den Positionsnummern aus, sodass keine Lücken mehr im Positionierungsverlauf entstehen.
		/// </summary>
		private void FuelleLuecken(ArrayList zuPositionierendeObjeke)
		{
			int firstPos = this.FirstPosition;
			int hashtableCount = positionen.Count;
			int lastPos = this.LastPosition;
			List<int> values = new List<int>();
			foreach (int key in positionen.Keys)
			{
				values.Add(key);
			}
			values.Sort(); // Sortieren.
			if (values.Count == hashtableCount)
			{
				Hashtable lueckenStopfung = new Hashtable();
				int pos = 0;
				foreach (int val in values)
				{
					// Maps each old key to its rank counted from the lowest number. Example: 2, 5,
					// 9 become 2, 3, 4.
					lueckenStopfung.Add(val, firstPos+pos);
					pos++;
				}
				Hashtable newPositions = new Hashtable();
				foreach (int key in positionen.Keys)
				{
					Matte m = (Matte)positionen[key];
					m.PositionsNummer = (int)lueckenStopfung[m.PositionsNummer];
					newPositions.Add(m.PositionsNummer, m);
				}
				positionen = newPositions;
				// und die zu verlegenden Elemente.
				foreach (Object o in zuPositionierendeObjeke)
				{
					if (o is Matte && lueckenStopfung.ContainsKey(((Matte)o).PositionsNummer))
					{
						Matte m = (Matte)o;
						// Only waiting mats whose number is present in the table are renumbered,
						// because unboxing the lookup result needs a value.
						int oldPos = (int)lueckenStopfung[m.PositionsNummer];
						m.PositionsNummer = oldPos;
					}
				}
			}
		}

		/// <summary>
		/// Sucht nach der Position in der Liste.
		/// </summary>
		/// <param name="matte">Die zu ändernde Matte.</param>
		/// <returns>Wenn nichts gefunden, null.</returns>
		private Matte SearchPosition(Matte matte)
		{
			if (this.positionen.Count > 0)
			{
				// Returns the first equal mat found; Hashtable enumeration order is not defined.
				foreach (Matte m in this.positionen.Values)
				{
					if (matte.IsEqual(m))
					{
						return m;
					}
				}
			}
			return null;
		}
	}
}
