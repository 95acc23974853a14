/*
 * Keeps the numbering of clsMatte, clsAnschlussVerteilung and clsUKorbVerteilung objects as a
 * Hashtable from a cloned object to its position number, plus a second table for numbers handed
 * out but not yet committed. SetPosition and SetTempPosition first drop numbers that no object in
 * the MainFrame still holds. They then give an object the number of an equal entry, or a new
 * number above the highest one. AddTempToList moves temporary entries into the main table.
 * NeuPositionieren shifts all numbers to begin at a chosen value and can close gaps, updating the
 * table and the caller's objects alike. lastPos is shared state that most methods read or reset.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace raltaVia
{
    /// <summary>
    /// Verarbeitet die Liste der zur Positionierung relevanten Materialien
    /// </summary>
    public class Positionierung
    {
        /// <summary>
        /// Holds the single shared instance. It is created on the first GetInstance call and never
        /// cleared afterwards.
        /// </summary>
        private static Positionierung instance = null;
        private static Object lockObject = new Object();

        /// <summary>
        /// Decides which numbers still exist, through GetAllePositionierbarenObjekte, and how often
        /// a number is used, through GetPositionCount.
        /// </summary>
        private MainFrame mf;

        private enum PositionierungsModus { DIRECT, TEMP };

        /// <summary>
        /// Holds the highest number handed out so far, temporary ones included. SetPosition and
        /// SetTempPosition raise it. ClearTempList and DeletePosition bring it back to the
        /// committed maximum, and Reset sets it to 0. AddObject sets it to the added object's
        /// number even when that number is lower.
        /// </summary>
        private int lastPos = 0;

        /// <summary>
        /// Set and read only through StartPosition. NeuPositionieren takes its own parameter of the
        /// same name, which hides this field inside that method.
        /// </summary>
        private int startPosition = 0;

        /// <summary>
        /// Holds the committed entries: each key is a Clone of an object and each value is its
        /// number as a boxed int. GetLastPosition, GetFirstPosition and FuelleLuecken read the
        /// key's Position rather than the value, so the two must stay equal.
        /// </summary>
        private Hashtable objectTable = new Hashtable();

        /// <summary>
        /// Holds the temporary entries from SetTempPosition. Here the key is the caller's object
        /// itself, not a clone. AddTempToList and ClearTempList empty it.
        /// </summary>
        private Hashtable tmpTable = new Hashtable();

        private Positionierung(MainFrame mf)
        {
            this.mf = mf;
        }

        /// <summary>
        /// Only the first call's mf is used. Later calls return the existing instance and ignore
        /// their argument.
        /// </summary>
        public static Positionierung GetInstance(MainFrame mf)
        {
            if (instance == null)
            {
                lock (lockObject)
                {
                    instance = new Positionierung(mf);
                }
            }
            return instance;
        }

        /// <summary>
        /// Gibt die hoechste Position in der Liste zurueck 
        /// </summary>
        public int LastPosition
        {
            get
            {
                return lastPos;
            }
        }

        /// <summary>
        /// Gibt die niedrigste Position in der Liste zurueck 
        /// </summary>
        public int FirstPosition
        {
            get
            {
                return GetFirstPosition();
            }
        }

        /// <summary>
        /// Kleinste verwendbare Position
        /// </summary>
        public int StartPosition
        {
            get
            {
                return startPosition;
            }
            set
            {
                startPosition = value;
            }
        }

        /// <summary>
        /// Die Tabelle mit der Zuordnung der Positionsnummer zu den Objekten
        /// </summary>
        public Hashtable ObjektTabelle
        {
            get
            {
                return objectTable;
            }
            set
            {
                // Replacing the table leaves lastPos unchanged until a later method recomputes it.
                objectTable = value;
            }
        }

        /// <summary>
        /// Fuegt ein neues Objekt hinzu (positionierungsneutral)
        /// </summary>
        /// <param name="o">Objekt</param>
        public void AddObject(Object o)
        {
            // Adds without looking for an equal entry. Hashtable.Add throws ArgumentException if
            // an equal key is already present, and objects of any other type are silently ignored.
            if (o is clsMatte)
            {
                clsMatte m = (clsMatte)o;
                objectTable.Add(m.Clone(), m.Position);
                // lastPos follows the last added object even when its number is below the maximum:
                // adding 7 and then 3 leaves lastPos at 3.
                lastPos = m.Position;
            }

            if (o is clsAnschlussVerteilung)
            {
                clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                objectTable.Add(v.Clone(), v.Position);
                lastPos = v.Position;
            }

            if (o is clsUKorbVerteilung)
            {
                clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                objectTable.Add(v.Clone(), v.Position);
                lastPos = v.Position;
            }
        }        

        /// <summary>
        /// Fuegt alle Objette aus TempTable in die Objekttabelle hinzu
        /// </summary>
        public void AddTempToList()
        {
            // Each entry is stored under the object's current Position, not the number kept in
            // tmpTable. A number the caller changed after SetTempPosition is therefore taken over.
            foreach (Object o in this.tmpTable.Keys)
            {
                if (o is clsMatte)
                {
                    clsMatte m = (clsMatte)o;
                    objectTable.Add(m.Clone(), m.Position);
                    
                }
                else
                    if (o is clsAnschlussVerteilung)
                    {
                        clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                        objectTable.Add(v.Clone(), v.Position);
                    }
                    else
                        if (o is clsUKorbVerteilung)
                        {
                            clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                            objectTable.Add(v.Clone(), v.Position);
                        }
            }

            // Resets lastPos to the committed maximum, which now includes the moved entries, and
            // empties tmpTable.
            this.ClearTempList();
        }          

        /// <summary>
        /// Setzt die Eigenschaft RuwaPosition eines Objektes wenn ein entsprechendes Objekt vorhanden ist
		/// sonst wird das Objekt anhand seiner Positionseigenschaft positioniert und zur Liste hinzugefuegt
        /// </summary>
        /// <param name="obj">zu setzendes Objekt</param>
        public void SetPosition(Object obj)
        {
			//Bereinige Liste
            this.LoescheNichtMehrVorhandenePositionenAusTabelle();

            int pos = 0;

            if (obj is clsMatte)
            {
                clsMatte m = (clsMatte)obj;

                // The first equal mat in enumeration order supplies the number, and the table is
                // left as it is.
                foreach (Object o in objectTable.Keys)
                {
                    if (o is clsMatte)
                    {
                        clsMatte m2 = (clsMatte)o;
                        if (m2.istGleich(m))
                        {
                            pos = m2.Position;
                            m.Position = pos;
                            return;
                        }
                    }
                }

                //noch nicht positioniert
                try
                {
                    //Pruefe erst mal, ob dieser Wert noch im Intervall liegt
                    if (mf.GetPositionCount(m.Position) != 1)
                    {
                        // The mat keeps its own number only if exactly one object in the MainFrame
                        // holds it. With zero or several holders it gets one above the table
                        // maximum: table numbers 1, 2, 5 give 6. This branch does not look at
                        // lastPos.
                        pos = GetLastPosition() + 1;                       
                        m.Position = pos;          
                        objectTable.Add(m.Clone(), pos);
                    }
                    else
                    {
                        // For example, a mat with Position 3 that is counted once keeps 3, and its
                        // clone takes over the table entry numbered 3.
                        pos = m.Position;
                        // Replaces a stale entry with this number, so one number keeps one key.
                        ChangePosition(pos, m);
                    }

                    // lastPos is set even when the kept number is below the current maximum.
                    lastPos = pos;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                // This runs after the try as well. If GetPositionCount throws, pos is still 0 and
                // the mat gets 0. If Add throws, the mat keeps the chosen number, but that number
                // is not in the table.
                m.Position = pos;
                return;
            }

            if (obj is clsAnschlussVerteilung)
            {                             
                clsAnschlussVerteilung v = (clsAnschlussVerteilung)obj;
                bool positioniert = false;
                // Every entry is scanned without stopping, so with several equal entries the last
                // one in enumeration order gives the number.
                foreach (Object o in objectTable.Keys)
                {
                    if (o is clsAnschlussVerteilung)
                    {
                        clsAnschlussVerteilung v2 = (clsAnschlussVerteilung)o;
                        if (v2.IsPositionGleich(v))
                        {
                            pos = v2.Position;
                            positioniert = true;                            
                        }
                    }
                }

                if (positioniert)
                {
                    v.Position = pos;
                    return;
                }

                //noch nicht positioniert
                try
                {
                    // The new number counts from the table maximum alone, not from lastPos.
                    pos = GetLastPosition() + 1;
                    v.Position = pos;                    
                    objectTable.Add(v.Clone(), pos);
                    
                    lastPos = pos;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
                if (obj is clsUKorbVerteilung)
                {
                    clsUKorbVerteilung v = (clsUKorbVerteilung)obj;

                    // The first equal entry returns its number at once, without touching the
                    // table.
                    foreach (Object o in objectTable.Keys)
                    {
                        if (o is clsUKorbVerteilung)
                        {
                            clsUKorbVerteilung v2 = (clsUKorbVerteilung)o;
                            if (v2.IsPositionGleich(v))
                            {
                                pos = v2.Position;                                
                                v.Position = pos;
                                return;
                            }
                        }
                    }
                    //noch nicht positioniert
                    try
                    {
                        // Counts on from the higher of lastPos and the table maximum.
                        pos = Math.Max(lastPos, GetLastPosition()) + 1;
                        v.Position = pos;                      
                        objectTable.Add(v.Clone(), pos);                        
                        lastPos = pos;
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                    
                }
                else
                    throw new ArgumentException("Objekt ist nicht positionierbar!");
        }

        /// <summary>
        /// Ersetzt das Objekt mit der gegebenen Position durch die uebergebene Matte
        /// </summary>
        /// <param name="position">zu aendernde position</param>
        /// <param name="matte">neue Matte fuer diese Position</param>
        public void ChangePosition(int position, clsMatte matte)
        {
            // Only clsMatte keys are checked, and only the first one with this number is removed.
            // Entries of other types with the same number stay.
            clsMatte m;
            foreach (Object o in objectTable.Keys)
            {
                if (o is clsMatte)
                {
                    m = (clsMatte)o;
                    if (m.Position.Equals(position))
                    {
                        objectTable.Remove(m);
                        // Leaving the loop right after Remove is required: continuing to enumerate
                        // a Hashtable after changing it throws InvalidOperationException.
                        break;
                    }
                }
            }
            // Add throws ArgumentException if a key equal to the clone is still in the table.
            objectTable.Add(matte.Clone(), position);
        }

        /// <summary>
        /// Setzt die Eigenschaft RuwaPosition eines Objektes wenn ein entsprechendes Objekt vorhanden ist
		/// sonst wird das Objekt anhand seiner Positionseigenschaft positioniert
        /// </summary>
        /// <param name="obj">zu setzendes Objekt</param>
        public void SetTempPosition(Object obj)
        {
			//Bereinige Liste
            this.LoescheNichtMehrVorhandenePositionenAusTabelle();

            int pos = 0;

            if (obj is clsMatte)
            {
                clsMatte m = (clsMatte)obj;              

                // The committed table is searched before tmpTable, so a committed number wins over
                // a temporary one.
                foreach (Object o in objectTable.Keys)
                {
                    if (o is clsMatte)
                    {
                        clsMatte m2 = (clsMatte)o;
                        if (m2.istGleich(m))
                        {
                            pos = m2.Position;
                            m.Position = pos;
                            return;
                        }
                    }
                }

                foreach (Object o in tmpTable.Keys)
                {
                    if (o is clsMatte)
                    {
                        clsMatte m2 = (clsMatte)o;
                        if (m2.istGleich(m))
                        {
                            pos = m2.Position;
                            m.Position = pos;
                            return;
                        }
                    }
                }

                //noch nicht positioniert
                try
                {
                    // Temporary numbers count on from the higher of lastPos and the table maximum.
                    // ClearTempList later resets lastPos to the committed maximum, which frees these
                    // numbers again.
                    pos = Math.Max(lastPos, GetLastPosition()) + 1;
                    // Stores the caller's object itself. Its Position is set to pos only at the
                    // end of the branch.
                    tmpTable.Add(m, pos);

                    lastPos = pos;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                // This also runs when Add throws after pos was chosen. The mat then carries a
                // number that is in neither table.
                m.Position = pos;
                return;
            }

            if (obj is clsAnschlussVerteilung)
            {
                clsAnschlussVerteilung v = (clsAnschlussVerteilung)obj;

                // Unlike SetPosition, the first equal entry returns at once.
                foreach (Object o in objectTable.Keys)
                {
                    if (o is clsAnschlussVerteilung)
                    {
                        clsAnschlussVerteilung v2 = (clsAnschlussVerteilung)o;
                        if (v2.IsPositionGleich(v))
                        {
                            pos = v2.Position;
                            
                            v.Position = pos;
                            return;
                        }
                    }
                }

                foreach (Object o in tmpTable.Keys)
                {
                    if (o is clsAnschlussVerteilung)
                    {
                        clsAnschlussVerteilung v2 = (clsAnschlussVerteilung)o;
                        if (v2.IsPositionGleich(v))
                        {
                            pos = v2.Position;
                            
                            v.Position = pos;
                            
                            return;
                        }
                    }
                }

                //noch nicht positioniert
                try
                {
                    // Unlike SetPosition, new numbers here also count from lastPos, so successive
                    // temporary objects get successive numbers: a table maximum of 4 with lastPos
                    // 6 gives 7.
                    pos = Math.Max(lastPos, GetLastPosition()) + 1;
                    tmpTable.Add(v, pos);

                    lastPos = pos;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                v.Position = pos;
            }
            else
                if (obj is clsUKorbVerteilung)
                {
                    clsUKorbVerteilung v = (clsUKorbVerteilung)obj;

                    foreach (Object o in objectTable.Keys)
                    {
                        if (o is clsUKorbVerteilung)
                        {
                            clsUKorbVerteilung v2 = (clsUKorbVerteilung)o;
                            if (v2.IsPositionGleich(v))
                            {
                                pos = v2.Position;                               
                                v.Position = pos;
                                return;
                            }
                        }
                    }

                    foreach (Object o in tmpTable.Keys)
                    {
                        if (o is clsUKorbVerteilung)
                        {
                            clsUKorbVerteilung v2 = (clsUKorbVerteilung)o;
                            if (v2.IsPositionGleich(v))
                            {
                                pos = v2.Position;                                
                                v.Position = pos;                                
                                return;
                            }
                        }
                    }

                    //noch nicht positioniert
                    try
                    {
                        pos = Math.Max(lastPos, GetLastPosition()) + 1;
                        tmpTable.Add(v, pos);

                        lastPos = pos;
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                    v.Position = pos;
                }
                else
                    throw new ArgumentException("Objekt ist nicht positionierbar!");
        }

       
        /// <summary>
        /// Clears only the committed table and lastPos; tmpTable and startPosition are kept.
        /// </summary>
        public void Reset()
        {
            lastPos = 0;
            objectTable.Clear();
        }

        /// <summary>
        /// Loescht tempTable
        /// </summary>
        public void ClearTempList()
        {
            lastPos = GetLastPosition();
            tmpTable.Clear();
        }

        /// <summary>
        /// Loescht alle Positionen die nicht mehr vorhanden sind
        /// </summary>
        private void LoescheNichtMehrVorhandenePositionenAusTabelle()
        {
            // Numbers to remove are collected first and removed after the loop, because removing
            // while Values is being enumerated would make the enumeration throw.
            List<int> loesch = new List<int>();

            //teste alle Positionen auf Existenz
            foreach (int i in this.objectTable.Values)
            {
                bool gefunden = false;
     
                // The list is fetched again for each table entry. An entry counts as present if
                // any object of the three types in the list has its number, whether or not it is
                // the same object.
                ArrayList ob = this.mf.GetAllePositionierbarenObjekte();
                
                foreach(Object o in ob)
                {
                    if (o is clsMatte)
                    {
                        clsMatte m = (clsMatte)o;
                        if (m.Position.Equals(i))
                        {
                            gefunden = true;
                            break;
                        }
                    }

                    if (o is clsAnschlussVerteilung)
                    {
                        clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;

                        if (v.Position.Equals(i))
                        {
                            gefunden = true;
                            break;
                        }
                    }

                    if (o is clsUKorbVerteilung)
                    {
                        clsUKorbVerteilung v = (clsUKorbVerteilung)o;

                        if (v.Position.Equals(i))
                        {
                            gefunden = true;
                            break;
                        }
                    }
                }
                if(!gefunden)
                    loesch.Add(i);
            }
            //entferne nicht mehr vorhandene
            for (int i = 0; i < loesch.Count; i++)
                this.DeletePosition(loesch[i]);
        }

        /// <summary>
        /// Eintrag mit diesem Wert loeschen
        /// </summary>
        /// <param name="pos">Position die geloescht werden soll</param>
        public void DeletePosition(int pos)
        {
            // Removes only the first entry with this number. The cleanup calls this once per
            // listed occurrence, so a missing number held by two entries is listed twice and both
            // are removed. For an unknown number nothing is removed, but lastPos is still
            // recomputed.
            foreach (Object o in this.objectTable.Keys)
            {
                // The stored value is a boxed int, and Equals compares it with pos by value.
                if (this.objectTable[o].Equals(pos))
                {
                    this.objectTable.Remove(o);
                    break;
                }
            }

            // lastPos drops to the remaining maximum, which also drops any higher temporary
            // numbers.
            this.lastPos = GetLastPosition();
        }

        /// <summary>
        /// Parst die hoechste Zahl der in objectTable als Value vorhandenen werte
        /// </summary>
        private int GetLastPosition()
        {
            // Starts at 0, so the result is 0 for an empty table or when no key's Position is
            // above 0. Keys of other types are ignored.
            int result = 0;
            if (objectTable.Count > 0)
            {
                foreach (Object o in objectTable.Keys)
                {
                    if (o is clsMatte)
                    {
                        clsMatte m = (clsMatte)o;
                        if (m.Position > result)
                            result = m.Position;
                    }
                    else
                        if (o is clsAnschlussVerteilung)
                        {
                            clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                            if (v.Position > result)
                                result = v.Position;
                        }
                        else
                            if (o is clsUKorbVerteilung)
                            {
                                clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                                if (v.Position > result)
                                    result = v.Position;
                            }
                }               
            }
            return result;
        }

        /// <summary>
        /// Parst den kleinsten in objectTable vorhandenen Positionswert
        /// </summary>
        private int GetFirstPosition()
        {
            // Returns int.MaxValue for an empty table. NeuPositionieren then uses no shift.
            int result = int.MaxValue;            
            // Like GetLastPosition, this reads each key's Position rather than the stored value.
            foreach (Object o in this.objectTable.Keys)
            {
                if (o is clsMatte)
                {
                    clsMatte m = (clsMatte)o;
                    if (m.Position < result)
                        result = m.Position;
                }
                else
                    if (o is clsAnschlussVerteilung)
                    {
                        clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                        if (v.Position < result)
                            result = v.Position;
                    }
                    else
                        if (o is clsUKorbVerteilung)
                        {
                            clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                            if (v.Position < result)
                                result = v.Position;
                        }
            }            
            return result;
        }     

        /// <summary>
        /// Aktualisiert die als die Usereingaben die zu aktualisierenden Objekte
        /// </summary>        
        public void UpdatePositioningObjects(ArrayList zuPositionierendeObjeke)
        {
            // Copies numbers from the table onto the caller's objects; nothing is added or
            // removed. Entries are checked without stopping, so the last equal entry in
            // enumeration order wins. An object with no equal entry keeps its number.
            foreach (Object o in zuPositionierendeObjeke)
            {      
                //Aktualisieren der MatPos
                if (o is clsMatte)
                {
                    clsMatte m = (clsMatte)o;

                    foreach (Object obj in objectTable.Keys)
                    {
                        if (obj is clsMatte)
                        {
                            clsMatte m2 = (clsMatte)obj;
                            if (m.istGleich(m2))
                            {
                                m.Position = m2.Position;
                            }
                        }
                    }
                }

                //Aktualisieren der AnschlussVerteilungPos
                if (o is clsAnschlussVerteilung)
                {                    
                    clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                  
                    foreach (Object obj in objectTable.Keys)
                    {
                        if (obj is clsAnschlussVerteilung)
                        {
                            clsAnschlussVerteilung v2 = (clsAnschlussVerteilung)obj;
                            if (v.IsPositionGleich(v2))
                            {
                                v.Position = v2.Position;
                            }
                        }                        
                    }
                }

                //Aktualisieren der UKorbVerteilungPos
                if (o is clsUKorbVerteilung)
                {
                    clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                    
                    foreach (Object obj in objectTable.Keys)
                    {
                        if (obj is clsUKorbVerteilung)
                        {
                            clsUKorbVerteilung v2 = (clsUKorbVerteilung)obj;
                            if (v.IsPositionGleich(v2))
                            {
                                v.Position = v2.Position;
                            }
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Ordnet die Objekte neu
        /// </summary>
        /// <param name="startPosition">StartPosition</param>
        /// <param name="lueckeFuellen">True, wenn Positione aufgeruecekt werden sollen</param>
        public void NeuPositionieren(int startPosition, bool lueckeFuellen, System.Collections.ArrayList zuPositionierendeObjeke)
        {
            // Stale numbers are removed first, so FirstPosition and gap filling only see numbers
            // that still exist.
            this.LoescheNichtMehrVorhandenePositionenAusTabelle();

            // An object whose number is not in the table, such as a mat brought back by undo, is
            // positioned first, so it is numbered with the others.
            foreach (Object o in zuPositionierendeObjeke)
            {
                // Any object that is neither clsMatte nor clsAnschlussVerteilung is cast to
                // clsUKorbVerteilung, so any other type throws InvalidCastException here.
                int pos = o is clsMatte ? ((clsMatte)o).Position : o is clsAnschlussVerteilung ? ((clsAnschlussVerteilung)o).Position : ((clsUKorbVerteilung)o).Position;
                if (!this.objectTable.ContainsValue(pos))
                    this.SetPosition(o);
            }

            // diff is taken before FuelleLuecken, which keeps the lowest number where it is.
            // Example: numbers 3, 5, 9 with startPosition 1 give diff -2. Filling maps them to 3,
            // 4, 5, and the shift turns these into 1, 2, 3.
            int diff = this.objectTable.Count > 0 ? startPosition - this.FirstPosition : 0;

            if (lueckeFuellen)
                this.FuelleLuecken(zuPositionierendeObjeke);

            //Aendere die ObjectTabiile
            this.ChangeObjectTable(diff);

            // The caller's objects get the same shift so they keep matching the table: a mat at 5
            // becomes 4 through filling, then 2.
            foreach (Object o in zuPositionierendeObjeke)
            {                
                if (o is clsMatte)              
                {
                    clsMatte m = (clsMatte)o;
                    m.Position += diff;
                }

                if (o is clsAnschlussVerteilung)
                {
                    clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                    v.Position += diff;
                }

                if (o is clsUKorbVerteilung)
                {
                    clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                    v.Position += diff;
                }
            }
        }

        /// <summary>
        /// Laesst die Eintraege in der Table um den uebergebenen Wert hochrutschen
        /// </summary>
        /// <param name="diff">Wert um den die Positionen verschoben werden soll</param>
        private void ChangeObjectTable(int diff)
        {
            // A new table is built instead of changing values in place, since assigning during
            // enumeration over Keys makes the enumeration throw. Each key's shifted Position
            // becomes its value, so key and value agree afterwards. Keys of other types are
            // dropped.
            Hashtable sicherung = new Hashtable();

            foreach (Object o in this.objectTable.Keys)
            {
                if (o is clsMatte)
                {
                    clsMatte m = (clsMatte)o;
                    m.Position += diff;
                    sicherung.Add(m, m.Position);
                }

                if (o is clsAnschlussVerteilung)
                {
                    clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                    v.Position += diff;
                    sicherung.Add(v, v.Position);
                }

                if (o is clsUKorbVerteilung)
                {
                    clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                    v.Position += diff;
                    sicherung.Add(v, v.Position);
                }
            }

            //speichere
            this.objectTable = sicherung;
        }

        /// <summary>
        /// Fuellt die Luecken aus
        /// </summary>
        private void FuelleLuecken(System.Collections.ArrayList zuPositionierendeObjeke)
        {
            // Maps each number to its rank above the lowest one: values 2, 7, 4 sort to 2, 4, 7
            // and map to 2, 3, 4.
            Hashtable sicherung = new Hashtable();

            //Erstelle Sortierte Liste der Positionen
            int start = GetFirstPosition();
            int anzahl = this.objectTable.Count;
            int end = GetLastPosition();

            List<int> liste = new List<int>();

            foreach (int i in objectTable.Values)
                liste.Add(i);

            liste.Sort();

            //Pruefe auf Luecken
            if (liste.Count == anzahl)
            {                
                int zaehler=0;
                foreach (int i in liste)
                {                    
                    // A number held by two entries makes this Add throw ArgumentException, because
                    // each old number can be a key only once.
                    sicherung.Add(i, start + zaehler);
                    zaehler++;
                }
            }

            //Objekte werden in objekt table aktualisiert
            {
                // A new table is built because the keys' Positions change while the old table is
                // being enumerated.
                Hashtable tempTable = new Hashtable();
                foreach (Object o in objectTable.Keys)
                {
                    if (o is clsMatte)
                    {
                        clsMatte m = (clsMatte)o;
                        // The key's Position must be one of the table values; otherwise the lookup
                        // returns null and the cast throws.
                        m.Position = (int)sicherung[m.Position];
                        tempTable.Add(m, m.Position);
                    }
                    if (o is clsAnschlussVerteilung)
                    {
                        clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                        v.Position = (int)sicherung[v.Position];
                        tempTable.Add(v, v.Position);
                    }
                    if (o is clsUKorbVerteilung)
                    {
                        clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                        v.Position = (int)sicherung[v.Position];
                        tempTable.Add(v, v.Position);
                    }
                }
                this.objectTable = tempTable;
            }
            {
                // Numbers of the caller's objects that are not in the table are kept.
                foreach (Object o in zuPositionierendeObjeke)
                {              
                    if (o is clsMatte)
                    {
                        clsMatte m = (clsMatte)o;
                        int pos = sicherung.ContainsKey(m.Position) ? (int)sicherung[m.Position] : m.Position;
                        m.Position = pos;                        
                    }

                    if (o is clsAnschlussVerteilung)
                    {
                        clsAnschlussVerteilung v = (clsAnschlussVerteilung)o;
                        int pos = sicherung.ContainsKey(v.Position) ? (int)sicherung[v.Position] : v.Position;
                        v.Position = pos;                      
                    }

                    if (o is clsUKorbVerteilung)
                    {
                        clsUKorbVerteilung v = (clsUKorbVerteilung)o;
                        int pos = sicherung.ContainsKey(v.Position) ? (int)sicherung[v.Position] : v.Position;
                        v.Position = pos;
                    }
                }
            }

        }
    }
}
