/*
 * Keeps a fixed history of up to 64 input snapshots for bar and mat editing, supporting undo and
 * redo. Each slot holds one snapshot: a copy of the input fields, the Stabstahl array and the
 * Kantung array. PtrUndoRuwa marks the current snapshot. AddUndo stores a new step after the
 * pointer and erases everything beyond it. GetUndo and GetRedu move the pointer and copy that slot
 * back into the caller's objects. Every result reports the pointer and whether undo and redo are
 * possible. clsPosUndo adds position data and a tally of position names with counts.
 */
using System;
using norviTec;

namespace selveTra
{
    /// <summary>
    /// One undo/redo history; InitUndo with data must come first, because every read or write goes
    /// through the slot at PtrUndoRuwa and that slot must not be null.
    /// </summary>
    public class clsUndoRuwa
    {
        /// <summary>
        /// Slot array of MaxUndoRuwa entries; slots after the newest step are null, and the redo
        /// checks test for exactly that.
        /// </summary>
        private clsUndoItem[] UndoRuwa = new clsUndoItem[MaxUndoRuwa];
        private const int MaxUndoRuwa = 64;
        /// <summary>
        /// Index of the current step, from 0 up to UndoRuwa.Length - 1; 0 means undo is reported as
        /// disabled.
        /// </summary>
        private int PtrUndoRuwa;

        /// <summary>
        /// Setzt den Stabstahl für Betonstahlkörbe (NoMatte=true)
        /// </summary>
        /// <param name="stb">Zeiger auf Stabstahl</param>
        public void SetStaebe(Stabstahl[] stb)
        {
            // Overwrites only the bars of the current step, keeping its input and Kantung data;
            // the slot at the pointer must already exist.
            this.UndoRuwa[this.PtrUndoRuwa].AddStabstahl(stb);
        }

        /// <summary>
        /// Sets the pointer and allocates an empty array, so every slot is null afterwards,
        /// including the one at PtrUndo.
        /// </summary>
        public void InitUndo(int PtrUndo)
        {
            this.PtrUndoRuwa = PtrUndo;
            // Nothing is stored here, so the slot at the pointer stays null until a step is
            // written into it.
            this.UndoRuwa = new clsUndoItem[MaxUndoRuwa];
        }

        /// <summary>
        /// Starts a history like the two-argument overload, then stores the given Kantung array in
        /// slot 0.
        /// </summary>
        public void InitUndo(Stabstahl[] stb, clsEingabeObvozo er, Kantung[] mk)
        {
            this.InitUndo(stb, er);
            this.UndoRuwa[PtrUndoRuwa].AddKantung(mk);
        }

        /// <summary>
        /// Same as above, but the Kantung entries come from the mat element, read one by one by
        /// index.
        /// </summary>
        public void InitUndo(Stabstahl[] stb, clsEingabeObvozo er, clsMattenElement me)
        {
            this.InitUndo(stb, er);
            UndoRuwa[PtrUndoRuwa].AddKantung(me); 
        }
        /// <summary>
        /// Discards the whole history and makes the given input and bars step 0; that step's
        /// Kantung array stays empty until one of the overloads above fills it.
        /// </summary>
        public void InitUndo(Stabstahl[] stb, clsEingabeObvozo er)
        {
            this.PtrUndoRuwa = 0;
            this.UndoRuwa = new clsUndoItem[MaxUndoRuwa];
            this.UndoRuwa[this.PtrUndoRuwa] = new clsUndoItem();
            this.UndoRuwa[this.PtrUndoRuwa].AddEingabe(er);
            this.UndoRuwa[this.PtrUndoRuwa].AddStabstahl(stb);
        }

        /// <summary>
        /// Returns true as soon as one compared input field, the bar count, or one bar's name,
        /// Bits, Distanz, Anfang, Laenge, AnfangD or LaengeD differs from the current step. It
        /// returns false only when all of them match. Kantung data is not compared, so a call that
        /// differs only in mk adds no step.
        /// </summary>
        private Boolean CheckDoppelt(Stabstahl[] stb, clsEingabeObvozo er)
        {
            clsEingabeObvozo UndoEingabe = new clsEingabeObvozo();
            Stabstahl[] UndoStaebe = new Stabstahl[0];

            // The current step is copied into local objects so it can be compared field by field.
            this.UndoRuwa[PtrUndoRuwa].GetEingabe(UndoEingabe);
            this.UndoRuwa[PtrUndoRuwa].GetStabstahl(ref UndoStaebe);

            if (er.Laenge != UndoEingabe.Laenge)
                return true;

            if (er.Breite != UndoEingabe.Breite)
                return true;

            if (er.Ueberstand1 != UndoEingabe.Ueberstand1)
                return true;

            if (er.Ueberstand2 != UndoEingabe.Ueberstand2)
                return true;

            if (er.Ueberstand3 != UndoEingabe.Ueberstand3)
                return true;

            if (er.Ueberstand4 != UndoEingabe.Ueberstand4)
                return true;

            if (er.TragLaengs != UndoEingabe.TragLaengs)
                return true;

            if (er.TragQuer != UndoEingabe.TragQuer)
                return true;

            if (er.TeilungLD != UndoEingabe.TeilungLD)
                return true;

            if (er.TeilungQD != UndoEingabe.TeilungQD)
                return true;

            if (er.DurchmesserLD != UndoEingabe.DurchmesserLD)
                return true;

            if (er.DurchmesserQD != UndoEingabe.DurchmesserQD)
                return true;

            if (er.LDObenLiegend != UndoEingabe.LDObenLiegend)
                return true;

            if (er.LDDoppelstab != UndoEingabe.LDDoppelstab)
                return true;

            if (er.QDDoppelstab != UndoEingabe.QDDoppelstab)
                return true;

            if (er.MinLaenge != UndoEingabe.MinLaenge)
                return true;

            if (er.MinBreite != UndoEingabe.MinBreite)
                return true;

            if (er.MaxLaenge != UndoEingabe.MaxLaenge)
                return true;

            if (er.MaxBreite != UndoEingabe.MaxBreite)
                return true;

            if (er.MinUeberstandLD != UndoEingabe.MinUeberstandLD)
                return true;

            if (er.MinUeberstandQD != UndoEingabe.MinUeberstandQD)
                return true;

            if (er.RasterLD != UndoEingabe.RasterLD)
                return true;

            if (er.RasterQD != UndoEingabe.RasterQD)
                return true;

            if (er.RasterMinLD != UndoEingabe.RasterMinLD)
                return true;

            if (er.RasterMinQD != UndoEingabe.RasterMinQD)
                return true;

            if (er.LDDoppelstabErlaubt != UndoEingabe.LDDoppelstabErlaubt)
                return true;

            if (er.QDDoppelstabErlaubt != UndoEingabe.QDDoppelstabErlaubt)
                return true;

            if (er.LDDoppelstabVersetzt != UndoEingabe.LDDoppelstabVersetzt)
                return true;

            if (er.QDDoppelstabVersetzt != UndoEingabe.QDDoppelstabVersetzt)
                return true;

            if (er.Zustand != UndoEingabe.Zustand)
                return true;

            // The lengths are compared before the loop, so indexing stb with the stored step's
            // length stays in bounds.
            if (UndoStaebe.Length != stb.Length)
                return true;

            for (int i = 0; i < UndoStaebe.Length; ++i)
            {
                if (stb[i].RundstahlName != UndoStaebe[i].RundstahlName)
                    return true;

                if (stb[i].Bits != UndoStaebe[i].Bits)
                    return true;

                if (stb[i].Distanz != UndoStaebe[i].Distanz)
                    return true;

                if (stb[i].Anfang != UndoStaebe[i].Anfang)
                    return true;

                if (stb[i].Laenge != UndoStaebe[i].Laenge)
                    return true;

                if (stb[i].AnfangD!=UndoStaebe[i].AnfangD)
                    return true;

                if (stb[i].LaengeD != UndoStaebe[i].LaengeD)
                    return true;

            }
            // Reached only when every compared value matches the current step.
            return false;
        }
        /// <summary>
        /// Reads the pointer and enable flags first; that pointer equals PtrUndoRuwa, so the bars
        /// and Kantung come from the same current step as the input.
        /// </summary>
        public ResultUndoRedu GetResult(ref Stabstahl[] stb, clsEingabeObvozo Eingabe,ref Kantung[] MaKantung)
        {
            ResultUndoRedu rur = GetResult(Eingabe);

            this.UndoRuwa[rur.PtrUndoRedu].GetStabstahl(ref stb);
            this.UndoRuwa[rur.PtrUndoRedu].GetKantung(ref MaKantung);
            return rur;
        }

        /// <summary>
        /// Copies only the current step's Kantung array, into a new array assigned to MaKantung.
        /// </summary>
        public void GetResult(ref Kantung[] MaKantung)
        {
             this.UndoRuwa[this.PtrUndoRuwa].GetKantung(ref MaKantung);
        }

        public void GetResult(ref Stabstahl[] stb)
        {
             this.UndoRuwa[this.PtrUndoRuwa].GetStabstahl(ref stb);
        }
        /// <summary>
        /// Fills both bars and input from the current step without computing any enable flags.
        /// </summary>
        public void GetResult(ref Stabstahl[] stb, clsEingabeObvozo Eingabe)
        {
            this.UndoRuwa[this.PtrUndoRuwa].GetStabstahl(ref stb);
            this.UndoRuwa[this.PtrUndoRuwa].GetEingabe(Eingabe);
        }


        /// <summary>
        /// Writes the current step's input into Eingabe and reports the pointer and the enable
        /// flags without moving the pointer.
        /// </summary>
        public ResultUndoRedu GetResult(clsEingabeObvozo Eingabe)
        {
            ResultUndoRedu ret = new ResultUndoRedu();  
 
            ret.PtrUndoRedu = this.PtrUndoRuwa;

            this.UndoRuwa[this.PtrUndoRuwa].GetEingabe(Eingabe);
 
            ret.ReduEnabled = true;
            // Redo is disabled when the pointer is on the last slot. Otherwise it is enabled only
            // if the next slot holds a step.
            if ((PtrUndoRuwa + 1 >= this.UndoRuwa.Length) ||
                 (this.UndoRuwa[PtrUndoRuwa + 1] == null))
            {
                ret.ReduEnabled = false;
               
            }

            // Undo is possible only when there is a step before the pointer.
            if (this.PtrUndoRuwa > 0)
            {
                ret.UndoEnabled = true;
                return ret;
            }
            ret.UndoEnabled = false;
            return ret;
        }



        /// <summary>
        /// Records a new step only if the input or bars differ from the current step, then returns
        /// the pointer and the enable flags. ReduEnabled starts true and is cleared below when
        /// there is no next step. For an unchanged input the pointer does not move, and redo stays
        /// available if later steps exist.
        /// </summary>
        public ResultUndoRedu AddUndo(Stabstahl[] stb, clsEingabeObvozo er, Kantung[] mk)
        {
            ResultUndoRedu ret = new ResultUndoRedu(); 


            ret.ReduEnabled = true;
            if (this.CheckDoppelt(stb, er))  // Nur dann Undo hinzufügen wenn die letzte Eingabe von der aktuellen unterschiedlich ist ist
            {
                // The new step goes right after the current one, which drops any redo branch
                // below.
                ++this.PtrUndoRuwa;
                // Full history example: the pointer is at 63 and becomes 64, so slots 1 to 63 are
                // copied into 0 to 62, dropping the oldest step. The pointer goes back to 63, and
                // the new step replaces the old content of slot 63.
                if (this.PtrUndoRuwa >= this.UndoRuwa.Length)
                {
                    clsEingabeObvozo DummyEingabe = new clsEingabeObvozo();
                    Stabstahl[] DummyStaebe = new Stabstahl[0];
                    Kantung[] DummyMK = new Kantung[0];

                    // The Dummy objects can be reused for every slot, because AddEingabe copies
                    // field by field and AddStabstahl and AddKantung build fresh arrays for the
                    // target slot.
                    for (int i = 1; i < this.UndoRuwa.Length; ++i)
                    {
                        this.UndoRuwa[i].GetEingabe(DummyEingabe);
                        this.UndoRuwa[i].GetStabstahl(ref DummyStaebe);
                        this.UndoRuwa[i].GetKantung(ref DummyMK);

                        this.UndoRuwa[i - 1].AddEingabe(DummyEingabe);
                        this.UndoRuwa[i - 1].AddStabstahl(DummyStaebe);
                        this.UndoRuwa[i - 1].AddKantung(DummyMK);
                    }
                    --this.PtrUndoRuwa;

                }
                // A fresh item is created rather than reused, so the shifted copy in the slot
                // below keeps its own data.
                this.UndoRuwa[this.PtrUndoRuwa] = new clsUndoItem();

                this.UndoRuwa[this.PtrUndoRuwa].AddEingabe(er);
                this.UndoRuwa[this.PtrUndoRuwa].AddStabstahl(stb);
                this.UndoRuwa[this.PtrUndoRuwa].AddKantung(mk);

                ///Alle zukünftigen Undos löschen!!
                for (int i = PtrUndoRuwa + 1; i < this.UndoRuwa.Length; ++i)
                {
                    // Null slots after the pointer are what disables redo in GetResult, AddUndo
                    // and GetRedu.
                    this.UndoRuwa[i] = null;
                }

            }

            // The pointer is returned whether or not a step was added.
            ret.PtrUndoRedu = this.PtrUndoRuwa;
            // This follows the same redo rule as GetResult: the next slot must be non-null, and
            // being on the last slot disables redo.
            if ((PtrUndoRuwa + 1 >= this.UndoRuwa.Length)||
                 (this.UndoRuwa[PtrUndoRuwa + 1] == null))
            {
                ret.ReduEnabled = false;
            }

            if (this.PtrUndoRuwa > 0)
            {
                ret.UndoEnabled = true;
                return ret;
            }
            ret.UndoEnabled = false;
            return ret;
        }



        /// <summary>
        /// Steps back one slot and copies that step into er, stb and mk. At step 0 the pointer and
        /// the outputs stay as they are.
        /// </summary>
        public ResultUndoRedu GetUndo( ref Stabstahl[] stb, clsEingabeObvozo er,ref Kantung[] mk)
        {
            ResultUndoRedu rur = new ResultUndoRedu();

 
            // At pointer 0 there is no earlier step, so nothing is moved or copied.
            if (this.PtrUndoRuwa  > 0)
            {
                --this.PtrUndoRuwa;

                this.UndoRuwa[PtrUndoRuwa].GetEingabe(er);
                this.UndoRuwa[PtrUndoRuwa].GetStabstahl(ref stb);
                this.UndoRuwa[PtrUndoRuwa].GetKantung(ref mk);
            }

            // ReduEnabled is reported as true here in every case, including when the pointer did
            // not move.
            rur.ReduEnabled = true;
            rur.PtrUndoRedu = PtrUndoRuwa;
            if (this.PtrUndoRuwa  > 0)
            {
                rur.UndoEnabled = true;
                return rur;
            }
            rur.UndoEnabled = false;
            return rur;
        }



        /// <summary>
        /// Moves one slot forward and copies that step out. The slot is read without a bounds or
        /// null check, so the ReduEnabled flag from the previous result is what tells whether a
        /// filled slot follows.
        /// </summary>
        public ResultUndoRedu GetRedu(ref Stabstahl[] stb, clsEingabeObvozo er,ref Kantung[] mk)
        {
            // Annahme nach einer Ruwa mit AddUndo wird diese Routine aufgerufen
            // dh. es ist immer mindestens ein Element vor PtrUndoRuwa vorhanden!
            ResultUndoRedu rur = new ResultUndoRedu();
            ++this.PtrUndoRuwa;

            this.UndoRuwa[PtrUndoRuwa].GetEingabe(er);
            this.UndoRuwa[PtrUndoRuwa].GetStabstahl(ref stb);
            this.UndoRuwa[PtrUndoRuwa].GetKantung(ref mk);

            // After moving forward from 0 or higher the pointer is at least 1, so undo is reported
            // as enabled.
            rur.UndoEnabled = true;
            rur.PtrUndoRedu = PtrUndoRuwa;


            // On the last slot there is nothing further to redo; this check must come before the
            // null check to keep the index in range.
            if (PtrUndoRuwa + 1 >= this.UndoRuwa.Length)
            {
                rur.ReduEnabled = false;
                return rur;
            }
            if (this.UndoRuwa[PtrUndoRuwa + 1] == null)
            {
                rur.ReduEnabled = false;
                return rur;
            }
            rur.ReduEnabled = true;



            return rur;
        }



        /// <summary>
        /// One stored step. Every setter builds its own copies, so reassigning fields or array
        /// entries in the caller's objects later does not change the history.
        /// </summary>
        private class clsUndoItem
        {
            clsEingabeObvozo Eingabe = new clsEingabeObvozo();
            Stabstahl[] Staebe = new Stabstahl[0];
            Kantung[] MattenKantung = new Kantung[0];



            /// <summary>
            /// Copies each input field into the item's own clsEingabeObvozo instance instead of
            /// keeping a reference to er.
            /// </summary>
            public void AddEingabe(clsEingabeObvozo er)
            {
                Eingabe.Laenge = er.Laenge;
                Eingabe.Breite = er.Breite;
                Eingabe.Ueberstand1 = er.Ueberstand1;
                Eingabe.Ueberstand2 = er.Ueberstand2;
                Eingabe.Ueberstand3 = er.Ueberstand3;
                Eingabe.Ueberstand4 = er.Ueberstand4;

                Eingabe.TragLaengs = er.TragLaengs;
                Eingabe.TragQuer = er.TragQuer;
                Eingabe.TeilungLD = er.TeilungLD;
                Eingabe.TeilungQD = er.TeilungQD;

                Eingabe.DurchmesserLD = er.DurchmesserLD;
                Eingabe.DurchmesserQD = er.DurchmesserQD;
                Eingabe.LDObenLiegend = er.LDObenLiegend;  
 
                Eingabe.LDDoppelstab = er.LDDoppelstab;
                Eingabe.QDDoppelstab = er.QDDoppelstab;

                Eingabe.MinLaenge = er.MinLaenge;
                Eingabe.MinBreite = er.MinBreite;
                Eingabe.MaxLaenge = er.MaxLaenge;
                Eingabe.MaxBreite = er.MaxBreite;
                Eingabe.MinUeberstandLD = er.MinUeberstandLD;
                Eingabe.MinUeberstandQD = er.MinUeberstandQD;

                Eingabe.RasterLD = er.RasterLD;
                Eingabe.RasterQD = er.RasterQD;
                Eingabe.RasterMinLD = er.RasterMinLD;
                Eingabe.RasterMinQD = er.RasterMinQD;
                Eingabe.LDDoppelstabErlaubt = er.LDDoppelstabErlaubt;
                Eingabe.QDDoppelstabErlaubt = er.QDDoppelstabErlaubt;
                Eingabe.LDDoppelstabVersetzt = er.LDDoppelstabVersetzt;
                Eingabe.QDDoppelstabVersetzt = er.QDDoppelstabVersetzt;
                Eingabe.Zustand = er.Zustand;

            }



            /// <summary>
            /// Builds a new array of the same length and assigns the elements in order; an empty
            /// input gives an empty stored array.
            /// </summary>
            public void AddStabstahl(Stabstahl[] stb)
            {
                int AnzahlStaebe = stb.Length;
                this.Staebe = new Stabstahl[AnzahlStaebe];
                for (int i = 0; i < AnzahlStaebe; ++i)
                {
                    this.Staebe[i] = stb[i];
                }
            }


            public void AddKantung(Kantung[] mk)
            {
                int AnzahlKantungen = mk.Length;
                this.MattenKantung = new Kantung[AnzahlKantungen];
                for (int i = 0; i < AnzahlKantungen; ++i)
                {
                    this.MattenKantung[i] = mk[i];
                }
            }

            /// <summary>
            /// The count comes from GetAnzahlKantung, and indices 0 to count - 1 are fetched with
            /// GetKantung.
            /// </summary>
            public void AddKantung(clsMattenElement me)
            {
                int AnzahlKantungen = me.GetAnzahlKantung();
                this.MattenKantung = new Kantung[AnzahlKantungen];
                for (int i = 0; i < AnzahlKantungen; ++i)
                {
                    this.MattenKantung[i] = me.GetKantung(i);
                }
            }



            /// <summary>
            /// Writes the stored fields into the caller's existing object, so er is updated in
            /// place rather than replaced.
            /// </summary>
            public void GetEingabe(clsEingabeObvozo er)
            {
                er.Laenge = this.Eingabe.Laenge;
                er.Breite = this.Eingabe.Breite;
                er.Ueberstand1 = this.Eingabe.Ueberstand1;
                er.Ueberstand2 = this.Eingabe.Ueberstand2;
                er.Ueberstand3 = this.Eingabe.Ueberstand3;
                er.Ueberstand4 = this.Eingabe.Ueberstand4;

                er.TragLaengs = this.Eingabe.TragLaengs;
                er.TragQuer = this.Eingabe.TragQuer;
                er.TeilungLD = this.Eingabe.TeilungLD;
                er.TeilungQD = this.Eingabe.TeilungQD;

                er.DurchmesserLD = this.Eingabe.DurchmesserLD;
                er.DurchmesserQD = this.Eingabe.DurchmesserQD;
                er.LDObenLiegend = this.Eingabe.LDObenLiegend;


                er.LDDoppelstab = this.Eingabe.LDDoppelstab;
                er.QDDoppelstab = this.Eingabe.QDDoppelstab;

                er.MinLaenge = this.Eingabe.MinLaenge;
                er.MinBreite = this.Eingabe.MinBreite;
                er.MaxLaenge = this.Eingabe.MaxLaenge;
                er.MaxBreite = this.Eingabe.MaxBreite;
                er.MinUeberstandLD = this.Eingabe.MinUeberstandLD;
                er.MinUeberstandQD = this.Eingabe.MinUeberstandQD;

                er.RasterLD = this.Eingabe.RasterLD;
                er.RasterQD = this.Eingabe.RasterQD;
                er.RasterMinLD = this.Eingabe.RasterMinLD;
                er.RasterMinQD = this.Eingabe.RasterMinQD;
                er.LDDoppelstabErlaubt = this.Eingabe.LDDoppelstabErlaubt;
                er.QDDoppelstabErlaubt = this.Eingabe.QDDoppelstabErlaubt;
                er.LDDoppelstabVersetzt = this.Eingabe.LDDoppelstabVersetzt;
                er.QDDoppelstabVersetzt = this.Eingabe.QDDoppelstabVersetzt;
                er.Zustand = this.Eingabe.Zustand;

            }

            /// <summary>
            /// Replaces the caller's array reference with a new array, so the stored array itself
            /// is never handed out.
            /// </summary>
            public void GetStabstahl(ref Stabstahl[] stb)
            {
                int AnzahlStaebe = this.Staebe.Length;
                stb = new Stabstahl[AnzahlStaebe];
                for (int i = 0; i < AnzahlStaebe; ++i)
                {
                    stb[i] = this.Staebe[i];
                }
            }
            /// <summary>
            /// Same pattern as GetStabstahl: the caller gets a new array holding the stored Kantung
            /// entries.
            /// </summary>
            public void GetKantung(ref Kantung[] mk)
            {
                int AnzahlKantungen = this.MattenKantung.Length;
                mk = new Kantung[AnzahlKantungen];
                for ( int i = 0; i < AnzahlKantungen; ++i)
                {
                    mk[i] = this.MattenKantung[i];
                }
            }
        }




    }


    /// <summary>
    /// Speicherung eines Undo-Schritts für pos-Dateien
    /// </summary>
    public class clsPosUndo : clsUndoRuwa
    {
        public int NummerPosition; // Position in der POS-Datei
        public String MattenName = ""; // POS-Bezeichnung
        public Boolean Listenmatte; // Es handelt sich um eine Listenmatte = true, matten.Matte= false
        // keine Undo-Informationen für matten.Matte, da diese Eingabe weiterhin unterstützt werden soll (überlappende Mattenfelder etc.)
        public Boolean IstSpezialmatte = false; // Es handelt sich um eine Spezialmatte
        public Boolean MatteGebogen = false; // Mindeststahl verbogen => Positionsbezeichung wird anders verwendet
        public int IndexStahlGuete; // Index der Stahlgüte
        /// <summary>
        /// One entry per distinct position name with its count; AddBezeichnung merges repeated
        /// names, so names stay unique.
        /// </summary>
        private AnzahlPosBez[] Bezeichnug = new AnzahlPosBez[0];

        //------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Liefert die gesamte Anzahl der Position (auch beim setzen von: POS "BEZ", "F 335A", 3 ^ BEZEICHNUNG2 oder POSNUMMER
        /// </summary>
        /// <returns>Anzahl der Matten</returns>
        public int AnzahlMatten()
        {
            // Example: entries A with 5 and B with 1 give 6; with no entries the result is 0.
            int Hilf = 0;

            for (int i = 0; i < this.Bezeichnug.Length; ++i)
            {
                Hilf = Hilf + this.Bezeichnug[i].Anzahl;
            }
            return Hilf;
        }
        //---------------------------------------------------------------------------------

        /// <summary>
        /// Fügt eine Positionsbezeichnung hinzu
        /// </summary>
        /// <param name="PosBez"></param>
        public void AddBezeichnung(String PosBez, int Anz)
        {
            // Example: adding A with 2 and then A with 3 gives a single entry A with 5; adding B
            // with 1 then appends a second entry.
            Boolean WardA = false;

            for (int i = 0; i < this.Bezeichnug.Length; ++i)
            {
                if (this.Bezeichnug[i].PosBez == PosBez)
                {
                    this.Bezeichnug[i].Anzahl = this.Bezeichnug[i].Anzahl + Anz;
                    WardA = true;
                    break;
                }

            }

            // Only a name not found above gets a new entry, appended at the end so the existing
            // indices stay valid.
            if (WardA == false)
            {
                Array.Resize<AnzahlPosBez>(ref this.Bezeichnug, this.Bezeichnug.Length + 1);
                this.Bezeichnug[this.Bezeichnug.Length - 1].PosBez = PosBez;
                this.Bezeichnug[this.Bezeichnug.Length - 1].Anzahl = Anz;
            }

        }

        /// <summary>
        /// Liefert ein Array von Positionsbezeichnungen
        /// </summary>
        /// <returns></returns>
        public String[] GetBezeichnung()
        {
            String[] erg = new string[this.Bezeichnug.Length];
            for (int i = 0; i < this.Bezeichnug.Length; ++i)
            {
                erg[i] = this.Bezeichnug[i].PosBez;
            }
            return erg;
        }

        /// <summary>
        /// Example: if the entry at Idx has an empty name and NummerPosition is 12, the result is
        /// "12"; Idx must be within 0 to GetGesamtAnzahlBezeichnung() - 1.
        /// </summary>
        public String GetBezeichnung(int Idx)
        {
            String erg =  this.Bezeichnug[Idx].PosBez;
            if(erg.Length==0)
            {
                erg= this.NummerPosition.ToString();
            }
            return erg;
        }
        /// <summary>
        /// Liefert die Anzahl der POS-Bezeichungen zurück
        /// </summary>
        /// <returns></returns>
        public int GetGesamtAnzahlBezeichnung()
        {
            return this.Bezeichnug.Length;
        }

        /// <summary>
        /// Liefert die Anzahl für eine bestimmte POS-Bezeichung zurück.
        /// </summary>
        /// <returns></returns>
        public int GetAnzahlBezeichnung(int Idx)
        {
            // Idx follows the same range as GetBezeichnung(Idx), and the count is the sum of all
            // Anz values added under that name.
            return this.Bezeichnug[Idx].Anzahl;
        }

 
    }


}
