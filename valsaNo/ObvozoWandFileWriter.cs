/*
 * Writes a project's walls, mats, distributions and connections to a line-based text file, first
 * as '#' format descriptions and then as bracketed data groups. SaveFile opens the StreamWriter
 * held in a field, calls the writers in a fixed order and closes the writer in a finally block.
 * Every data writer appends to that shared writer and turns the culture's decimal separator into a
 * point. SchreibeVerteilungsDaten records each mat under its generated name in a shared table that
 * SchreibeAnschlussDaten searches later, so distributions must be written before connections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Collections;
using alraNor;
using alraNor.Anschluesse;
using Anschluss=alraNor.Anschluesse.Anschluss;

namespace valsaNo
{
    /// <summary>
    /// Holds the target path, the project and the position store from the constructor, plus the
    /// open writer and the name-to-mat table that SaveFile fills while it runs.
    /// </summary>
    public class ObvozoWandFileWriter
    {
        #region "-> Felder"

        /// <summary>
        /// Zu speichernde Datei.
        /// </summary>
        private String file;

        /// <summary>
        /// Zu speicherndes Projekt.
        /// </summary>
        private Projekt projekt;
        
        /// <summary>
        /// Positionsverwaltung
        /// </summary>
        private PositionsVerwaltung positionsVerwaltung;

        /// <summary>
        /// StreamWriter
        /// </summary>
        private StreamWriter sw;

        /// <summary>
        /// zwischenspeicher für die Verteilung. Jede Matte ist in die Verteilung überführt worden, und in diesem Array
        /// wird das Pärchen gespeichert
        /// </summary>
        private Hashtable verteilungen = new Hashtable();
        #endregion

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="file"> Datei, in die gespeichert wird. </param>
        /// <param name="projekt"> Zu speicherndes Projekt. </param>
        public ObvozoWandFileWriter(String file, Projekt projekt, PositionsVerwaltung positionsVerwaltung)
        {
            // Only stores the references; nothing is opened or checked until SaveFile runs.
            this.file = file;
            this.projekt = projekt;
            this.positionsVerwaltung = positionsVerwaltung;
        }

        /// <summary>
        /// Writes the whole file in one pass: descriptions, then project, mats, reinforcement
        /// elements, walls, distributions, connection areas and connections. An exception from any
        /// writer propagates after the finally block closes the file, so a failed save can leave a
        /// partly written file behind.
        /// </summary>
        public void SaveFile()
        {
            try
            {
                try
                {
                    // Creating the writer creates or overwrites the file at the stored path; if
                    // the constructor throws before the assignment, sw can still be null, which
                    // the finally block checks.
                    sw = new StreamWriter(file);

                    //Allgemeiner Text
                    SchreibeAllgemeineBeschreibung();

                    //Projektbeschreibung
                    SchreibeProjektBeschreinung();

                    // The mat and distribution descriptions are written only when the position
                    // store holds at least one mat; in that case the mat data loop below also
                    // writes nothing.
                    if (positionsVerwaltung.Positionen.Count > 0)
                    {
                        //Mattenbeschreibung
                        SchreibeMattenBeschreibung();

                        //Verteilungsbeschreibung
                        SchreibeVerteilungsBeschreibung();
                    }

                    // Set to true if any wall has at least one connection area; the loop does not
                    // stop early, it only sets the flag.
                    bool anschluesseVorhanden = false;
                    foreach (Wand wand in projekt.Waende)
                    {
                        if (wand.WandAnschlussBereiche.Count > 0)
                            anschluesseVorhanden = true;
                    }

                    //Anschlussbereichsbeschreibung
                    if (anschluesseVorhanden)
                        SchreibeAnschlussBereichBeschreibung();

                    //Bewehrungsanschlusselement
                    bool beBeschVorhanden = false;
                    // beBeschVorhanden is also used below to decide on the connection description,
                    // because reinforcement connections are written as connection groups too.
                    foreach (Wand wand in projekt.Waende)
                    {
                        if (wand.AnzahlBewehrungsAnschluesse > 0)
                            beBeschVorhanden = true;
                    }

                    if (beBeschVorhanden)
                        SchreibeBewehrungsElementBeschreibung();

                    //Anschlussbeschreibung
                    bool anBeschVorhanden = false;
                    foreach (Wand wand in projekt.Waende)
                    {
                        if (wand.AnzahlMattenAnschluesse > 0)
                            anBeschVorhanden = true;
                    }
                    
                    // The connection description appears if any wall has mat connections or
                    // reinforcement connections; for example, one wall with only a reinforcement
                    // connection is enough.
                    if (anBeschVorhanden || beBeschVorhanden)
                        SchreibeAnschlussBeschreibung();

                    //Wandbeschreibung
                    if (projekt.AnzahlWaende > 0)
                        SchreibeWandBeschreibung();

                    //Projektdaten
                    SchreibeProjektDaten();
                    // A blank line closes the project group; every later data group is also
                    // followed by one.
                    sw.WriteLine("");

                    //Mattendaten
                    foreach (Matte matte in positionsVerwaltung.Positionen.Values)
                    {
                        // Mats are taken from the position store, not from the walls, so each
                        // value in the store yields one mat group, in the store's enumeration
                        // order.
                        SchreibeMattenDaten(matte);
                        sw.WriteLine("");
                    }

                    //Bewehrungsanschlusselementdaten
                    List<BewehrungsAnschlussElement> writtenAnschlussElements = new List<BewehrungsAnschlussElement>();
                    // Reinforcement elements are collected from every connection of every
                    // connection area of every wall, in that nesting order.
                    foreach (Wand wand in projekt.Waende)
                    {
                        foreach (AnschlussBereich anschlussBereich in wand.WandAnschlussBereiche)
                        {
                            foreach(Anschluss anschluss in anschlussBereich.Anschluesse)
                            {
                                if (anschluss is BewehrungsAnschluss)
                                {
                                    // Only the first entry of AnschlussElemente is written, and
                                    // the cast requires that entry to be a
                                    // BewehrungsAnschlussElement.
                                    BewehrungsAnschlussElement anschlussElement = (BewehrungsAnschlussElement)anschluss.AnschlussElemente[0];

                                    //Testet, ob das Bewehrungsanschlusselement schon einmal geschrieben worden ist
                                    bool written = false;
                                    // Duplicates are found by Bezeichnung with a linear scan, not
                                    // by reference: if two walls use different objects with the
                                    // same name, only the first one met is written.
                                    foreach (BewehrungsAnschlussElement element in writtenAnschlussElements)
                                    {
                                        if (element.Bezeichnung.Equals(anschlussElement.Bezeichnung))
                                            written = true;
                                    }

                                    if (!written)
                                    {
                                        // The element is recorded after its group is written, so
                                        // later connections with the same Bezeichnung are skipped.
                                        SchreibeBewehrungsAnschlussElementDaten(anschlussElement);
                                        sw.WriteLine("");
                                        writtenAnschlussElements.Add(anschlussElement);
                                    }
                                }
                            }
                        }
                    }

                    //Wanddaten & Verteilungsdaten
                    int wandCount = 1;
                    // Reused as a per-wall counter by the distribution, connection area and
                    // connection loops, each of which resets it for every wall.
                    int abCount;

                    //Wanddaten
                    int abWandCount = 1;
                    // Walls are numbered from 1 in the order of projekt.Waende. The later loops
                    // walk the same collection in the same order, so the number written here as m
                    // matches the wall numbers in distribution names and in the area and
                    // connection groups.
                    foreach (Wand wand in projekt.Waende)
                    {
                        // The wall line and the following v, s, w and c lines form one [WAND]
                        // group; the blank line after them ends it.
                        SchreibeWandDaten(wand, wandCount);                       

                        //Abgehende Wande
                        foreach (AbgehendeWand aw in wand.AbgehendeWaende)
                        {
                            // abWandCount is set once before the wall loop and never reset, so
                            // branch numbers run on across walls. If wall 1 has two branch walls
                            // they get v1 and v2, and the first branch of wall 2 gets v3.
                            SchreibeAbgehendeWandDaten(aw, abWandCount);
                            abWandCount++;
                        }

                        //Aussparungen
                        foreach (WandAussparung wa in wand.WandAussparungen)
                        {
                            SchreibeAussparungsDaten(wa);
                        }

                        //Schlitze
                        foreach (WandSchlitz ws in wand.WandSchlitze)
                        {
                            SchreibeWandSchlitzDaten(ws);
                        }

                        //Schnitte
                        foreach (WandSchnitt ws in wand.WandSchnitte)
                        {
                            SchreibeWandSchnittDaten(ws);
                        }

                        // Ends the wall group after all branch, opening, slot and section lines.
                        sw.WriteLine("");
                        wandCount++;
                    }

                    //Verteilungsdaten
                    int wCount = 1;
                    // Distribution names have the form prefix_wall_index, for example MV_2_3 for
                    // the third front mat of wall 2. Each name is stored in verteilungen by
                    // SchreibeVerteilungsDaten.
                    foreach (Wand wand in projekt.Waende)
                    {
                        // Front and back mats each restart the index at 1 per wall; the prefix and
                        // the wall number keep the names apart.
                        abCount = 1;
                        //vorne
                        foreach (Matte matte in wand.MattenVorne)
                        {
                            SchreibeVerteilungsDaten(matte, "MV_" + wCount.ToString() + "_" + abCount.ToString());
                            abCount++;
                            sw.WriteLine("");
                        }

                        //hinten
                        abCount = 1;
                        foreach (Matte matte in wand.MattenHinten)
                        {
                            SchreibeVerteilungsDaten(matte, "MH_" + wCount.ToString() + "_" + abCount.ToString());
                            abCount++;
                            sw.WriteLine("");
                        }

                        //Anschluss
                        abCount = 1;
                        foreach (AnschlussBereich ab in wand.WandAnschlussBereiche)
                        {
                            foreach (Anschluss anschl in ab.Anschluesse)
                            {
                                foreach (object o in anschl.AnschlussElemente)
                                {
                                    // Only connection elements that are mats get a distribution;
                                    // other element types, such as reinforcement elements, are
                                    // skipped by this type test.
                                    if (o is Matte)
                                    {
                                        SchreibeVerteilungsDaten((Matte) o, "MA_" + wCount.ToString() + "_" + abCount.ToString());
                                        abCount++;
                                        sw.WriteLine("");
                                    }
                                }
                            }
                        }

                        //Deckenanschluss
                        if (wand.DeckenAnschluss != null)
                        {
                            foreach (object o in wand.DeckenAnschluss.AnschlussElemente)
                            {
                                if (o is Matte)
                                {
                                    // The ceiling connection continues the counter of the wall
                                    // connection mats instead of restarting it: with two MA mats
                                    // in wall 1, the first ceiling mat is named MD_1_3.
                                    SchreibeVerteilungsDaten((Matte)o, "MD_" + wCount.ToString() + "_" + abCount.ToString());
                                    abCount++;
                                    sw.WriteLine("");
                                }
                            }
                        }

                        wCount++;
                    }
                    

                    //Anschlussbereichsdaten
                    wandCount = 1;
                    // Connection areas are numbered from 1 within each wall, and that number
                    // together with the wall number identifies an area.
                    foreach (Wand wand in projekt.Waende)
                    {
                        abCount = 1;
                        foreach (AnschlussBereich ab in wand.WandAnschlussBereiche)
                        {
                            SchreibeAnschlussBereichDaten(ab, abCount, wandCount);
                            abCount++;
                            sw.WriteLine("");
                        }
                        wandCount++;
                    }

                    //Anschlussdaten
                    wandCount = 1;
                    // Must run after the distribution loop, because SchreibeAnschlussDaten looks
                    // up the names of connection mats in verteilungen, which is filled only there.
                    foreach (Wand wand in projekt.Waende)
                    {
                        abCount = 1;
                        foreach (AnschlussBereich ab in wand.WandAnschlussBereiche)
                        {
                            foreach (Anschluss anschluss in ab.Anschluesse)
                            {
                                // Every connection in an area is written with the area's number as
                                // its n value, so several connection groups can share the same n
                                // and m.
                                SchreibeAnschlussDaten(anschluss, wandCount, abCount);
                                sw.WriteLine("");
                            }
                            // Incremented per area, not per connection, so n stays aligned with
                            // the area numbers written in the area groups.
                            abCount++;
                        }

                        //Deckenanschlussdaten
                        if (wand.DeckenAnschluss != null)
                        {
                            // After the area loop abCount is one past the last area, so the
                            // ceiling connection gets the next number: with two areas it is
                            // written with n3, and with none with n1.
                            SchreibeAnschlussDaten(wand.DeckenAnschluss, wandCount, abCount);
                            sw.WriteLine("");
                        }

                        wandCount++;
                    }
                }
                catch
                {
                    // The caller reports the failure; the project stays unsaved.
                    throw;
                }
            }
            finally
            {
                // sw stays null when the StreamWriter constructor threw; Close flushes buffered
                // text and releases the file whether or not an exception is propagating.
                if (sw != null)
                    sw.Close();
            }
        }

        private void SchreibeAllgemeineBeschreibung()
        {
            // Each description line starts with '#', which the format itself declares as a comment
            // marker, so a reader can skip these blocks.
            sw.WriteLine("# Jede Zeile wird mit einem CR und LF abgeschlossen.");
            sw.WriteLine("# Alle Parameter in einer Zeile werden durch ein Leerzeichen getrennt.");
            sw.WriteLine("# Tabulatoren werden durch ein Leerzeichen ersetzt.");
            sw.WriteLine("# Das mathematische Komma wird durch einen Punkt dargestellt.");
            sw.WriteLine("# Kommentare werden durch ein '#' (Doppelkreuz) eingeleitet.");
            sw.WriteLine("# Jede Zeile bezeichnet ein Element der Gruppe.");
            sw.WriteLine("# Jeder Parameter eines Elements beginnt mit einem Buchstaben.");
            sw.WriteLine("# Die Buchstaben der Elemente können mehrfach vorhanden sein.");
            sw.WriteLine("# Das Element mit dem Buchstaben 'n' bezeichnet immer den Namen der Gruppe,");
            sw.WriteLine("# dieser darf pro Gruppe nur einmal vorhanden sein.");
            sw.WriteLine("# Bei den Buchstaben wird nicht zwischen Gross- und Kleinschreibung unterschieden");
            // The project writer applies this rule by replacing ' ' with character code 5 in its
            // string values.
            sw.WriteLine("# Bei Zeichenfolgen (z.B. bei Name der Gruppe) werden Leerzeichen durch Ascii 5 ersetzt.");
            sw.WriteLine("");
        }

        private void SchreibeProjektBeschreinung()
        {
            // The numbers in parentheses are the t values that SchreibeProjektDaten writes for
            // each field.
            sw.WriteLine("# [PROJEKT]");
            sw.WriteLine("# Diese Gruppe beinhaltet die Daten für die Projektangaben");
            sw.WriteLine("# N - Name (nur einmal / optional)");
            sw.WriteLine("# T - Typ der Projekteingabe");
            sw.WriteLine("# S - Eingabe bei Projekttyp");
            sw.WriteLine("# Projekttypen :");
            sw.WriteLine("# (1)   ProjektObjekt1");
            sw.WriteLine("# (2)   ProjektObjekt2");
            sw.WriteLine("# (3)   ProjektBauteil");
            sw.WriteLine("# (4)   ProjektIngenieur1");
            sw.WriteLine("# (5)   ProjektIngenieur2");
            sw.WriteLine("# (6)   ProjektIngenieur3");
            sw.WriteLine("# (7)   ProjektIngenieur4");
            sw.WriteLine("# (8)   ProjektListeNr");
            sw.WriteLine("# (9)   ProjektSeite");
            sw.WriteLine("# (10)  ProjektVerlegeplan");
            sw.WriteLine("# (11)  ProjektDatum");
            sw.WriteLine("# (12)  ProjektGez");
            sw.WriteLine("# (13)  ProjektKontr");
            sw.WriteLine("# (14)  Haendler");
            sw.WriteLine("# (15)  AuftragsNr");
            sw.WriteLine("# (16)  Unternehmer1");
            sw.WriteLine("# (17)  Unternehmer2");
            sw.WriteLine("# (18)  Unternehmer3");
            sw.WriteLine("# (19)  Liefertermin");
            sw.WriteLine("# (20)  MitKranwagen");
            sw.WriteLine("# (21)  Baustelle");
            sw.WriteLine("");
        }

        private void SchreibeWandBeschreibung()
        {
            // The letters listed here match those that SchreibeWandDaten,
            // SchreibeAbgehendeWandDaten, SchreibeAussparungsDaten, SchreibeWandSchlitzDaten and
            // SchreibeWandSchnittDaten put in front of their values.
            sw.WriteLine("# [WAND]");
            sw.WriteLine("# Diese Gruppe beinhaltet die Daten für die Wandangaben");
            sw.WriteLine("# N - Name");
            sw.WriteLine("# M - Wandnummer");
            sw.WriteLine("# H - Höhe");
            sw.WriteLine("# L - Länge");
            sw.WriteLine("# D - Dicke");
            sw.WriteLine("# F - Bauteilfaktor");
            sw.WriteLine("# A - Betonüberdeckung aussen");
            sw.WriteLine("# I - Betonüberdeckung innen");
            sw.WriteLine("# O - Deckendicke oben");
            sw.WriteLine("# U - Deckendicke unten");
            sw.WriteLine("# T - Deckenlagerung");
            sw.WriteLine("#     0 - Keine");
            sw.WriteLine("#     1 - Endauflager vorne");
            sw.WriteLine("#     2 - Endauflager hinten");
            sw.WriteLine("#     3 - Durchlaufend");
            sw.WriteLine("# Z - Zeige Hinteransicht");
            sw.WriteLine("# -------------------------------------------------------------");
            sw.WriteLine("# V - Abgehende Wand (Werte durch Semikolons getrennt)");
            sw.WriteLine("#      - Höhe");
            sw.WriteLine("#      - Dicke");
            sw.WriteLine("#      - Lage bzgl. der Wand");
            sw.WriteLine("#      - Wandseite ( 0 = Außen, 1 = Innen )");
            sw.WriteLine("#      - Arbeitsfuge ( 1 = ja, 0 = nein )");
            sw.WriteLine("# -------------------------------------------------------------");
            sw.WriteLine("# S - Wandaussparungen (Werte durch Semikolons getrennt)");
            sw.WriteLine("#      - Typ ( 0 = Rechteck, 1 = Kreis )");
            sw.WriteLine("#      - Breite");
            sw.WriteLine("#      - Höhe");
            sw.WriteLine("#      - X");
            sw.WriteLine("#      - Y");
            sw.WriteLine("# -------------------------------------------------------------");
            sw.WriteLine("# W - Wandschlitze (Werte durch Semikolons getrennt)");
            sw.WriteLine("#      - Breite");
            sw.WriteLine("#      - Höhe");
            sw.WriteLine("#      - Tiefe");
            sw.WriteLine("#      - X");
            sw.WriteLine("#      - Y");
            sw.WriteLine("#      - Wandseite ( 0 = Außen, 1 = Innen )");
            sw.WriteLine("# -------------------------------------------------------------");
            sw.WriteLine("# C - Wandschnitte (Werte durch Semikolons getrennt)");
            sw.WriteLine("#      - Lage");
            sw.WriteLine("#      - Bezeichnung");
            sw.WriteLine("#      - Richtung ( 0 = Horizontal, 1 = Vertikal )");
            sw.WriteLine("");
        }

        private void SchreibeMattenBeschreibung()
        {
            // Describes the layout written by SchreibeMattenDaten; the stab bit table at the end
            // explains the s numbers that method chooses.
            sw.WriteLine("# [MATTE]");
            sw.WriteLine("# Diese Gruppe definiert jeweils eine Matte inkl. dem Aufbau");
            sw.WriteLine("# N - Name (nur einmal / optional)");
            sw.WriteLine("# L - Länge (nur einmal)");
            sw.WriteLine("# B - Breite (nur einmal)");
            sw.WriteLine("# H - Höhe (nur einmal)");
            sw.WriteLine("# G - Tragstoss längs (nur einmal)");
            sw.WriteLine("# Q - Tragstoss quer (nur einmal)");
            sw.WriteLine("# U - Breite der Biegung bei Anschlusssystemen (nur einmal / optional)");
            sw.WriteLine("# O - Querdraht(0) bzw. Längsdraht(1) obenliegend (nur einmal / optional)");
            sw.WriteLine("# C - Maschinendaten (nur einmal / optional)");
            sw.WriteLine("# P - Position (nur einmal)");
            sw.WriteLine("# Z - Anzahl (nur einmal / optional)");
            sw.WriteLine("# W - Gewicht (nur einmal / optional)");
            sw.WriteLine("# E - Stahlgüte (nur einmal / optional)");
            sw.WriteLine("# T - Bits (nur einmal / optional)");
            sw.WriteLine("#     ---- -ooo  -> 0..7");
            sw.WriteLine("#                   0 - Lagermatte (Default)");
            sw.WriteLine("#                   1 - Listenmatte");
            sw.WriteLine("#                   2 - Anschlusssystem (Artec2000)");
            sw.WriteLine("#                   3 - Distanzkorb KUFU");
            sw.WriteLine("#                   4 - Distanzkorb SUNO");
            sw.WriteLine("# Aufbau der Matte mit den einzelnen Rundstählen");
            sw.WriteLine("# D - Durchmesser (nur einmal)");
            sw.WriteLine("# S - Bits");
            sw.WriteLine("#     ---- ---o  -> QD (Querdraht), sonst LD (Längsdraht)");
            sw.WriteLine("#     ---- --o-  -> Doppelstab");
            sw.WriteLine("#     ---- -o--  -> mit Schlaufe am QD");
            sw.WriteLine("# A - Abstand/Distanz vom Urprung (nur einmal)");
            sw.WriteLine("# I - Anfang (nur einmal)");
            sw.WriteLine("# J - Länge (nur einmal)");
            sw.WriteLine("# U - Anfang vom 2. Doppelstab (nur einmal / optional)");
            sw.WriteLine("# V - Länge vom 2. Doppelstab (nur einmal / optional)");
            sw.WriteLine("");
        }

        private void SchreibeVerteilungsBeschreibung()
        {
            // SchreibeVerteilungsDaten writes n, w, x, y, z, l, b, p, the optional q and a from
            // this list.
            sw.WriteLine("# [VERTEILUNG]");
            sw.WriteLine("# Diese Gruppe bestimmt die Position der verteilten Matten");
            sw.WriteLine("# N - Name (nur einmal / optional)");
            sw.WriteLine("# M - Nummer der dazugehörigen Wand");
            sw.WriteLine("# W - Winkel (durch Semikolons getrennt)");
            sw.WriteLine("#     -> x-Rotation");
            sw.WriteLine("#     -> y-Rotation");
            sw.WriteLine("#     -> z-Rotation");
            sw.WriteLine("# T - Name Umriss (nur einmal / optional)");
            sw.WriteLine("# X - X-Koordinate (nur einmal)");
            sw.WriteLine("# Y - Y-Koordinate (nur einmal)");
            sw.WriteLine("# Z - Z-Koordinate (nur einmal)");
            sw.WriteLine("# L - Länge (nur einmal)");
            sw.WriteLine("# B - Breite (nur einmal)");
            sw.WriteLine("# P - Position (nur einmal)");
            sw.WriteLine("# Q - Positionsbezeichnung (nur einmal / optional)");
            sw.WriteLine("# R - Reihe (nur einmal / optional)");
            sw.WriteLine("# A - Bauteil- und Verlegefaktor (nur einmal / optional)");
            sw.WriteLine("# I - X-Koordinate für Beschriftung (nur einmal / optional)");
            sw.WriteLine("# J - Y-Koordinate für Beschriftung (nur einmal / optional)");
            sw.WriteLine("# S - Bits");
            sw.WriteLine("#     ---- ---o  -> Markiert");
            sw.WriteLine("#     ---- --o-  -> nicht in Stahlliste");
            sw.WriteLine("");
        }

        private void SchreibeBewehrungsElementBeschreibung()
        {
            // The letters here are those written by SchreibeBewehrungsAnschlussElementDaten, one
            // group per distinct element name.
            sw.WriteLine("# [BEWEHRUNGSANSCHLUSSELEMENT]");
            sw.WriteLine("# Diese Gruppe definiert Bewehrungsanschlusselemente (EBEA, EURO)");
            sw.WriteLine("# N - Name (nur einmal / optional)");
            sw.WriteLine("# K - Typ");
            sw.WriteLine("# G - Gewicht [kg/m]");
            sw.WriteLine("# P - Profil [cm]");
            sw.WriteLine("# W - Wanddicke [cm]");
            sw.WriteLine("# D - Durchmesser [mm]");
            sw.WriteLine("# T - Bügelabstand [cm]");
            sw.WriteLine("# A - Masse [cm]");
            sw.WriteLine("# B - Masse [cm]");
            sw.WriteLine("# C - Masse [cm]");
            sw.WriteLine("# L - Laenge [cm]");
            sw.WriteLine("");
        }

        private void SchreibeAnschlussBereichBeschreibung()
        {
            // SchreibeAnschlussBereichDaten writes n, m, b and one v line for each branch wall
            // that belongs to the area.
            sw.WriteLine("# [ANSCHLUSSBEREICH]");
            sw.WriteLine("# Diese Gruppe definiert Anschlussbereiche");
            sw.WriteLine("# N - Nummer des Anschlussbereichs");
            sw.WriteLine("# M - Nummer der dazugehörigen Wand");
            sw.WriteLine("# B - Bereich");
            sw.WriteLine("#      - von");
            sw.WriteLine("#      - bis");
            sw.WriteLine("# V - Abgehende Wand");
            sw.WriteLine("");
        }

        private void SchreibeAnschlussBeschreibung()
        {
            // Connection groups carry v lines for mat connections and a b line with l and k counts
            // for reinforcement connections, as SchreibeAnschlussDaten writes them.
            sw.WriteLine("# [ANSCHLUSS]");
            sw.WriteLine("# Diese Gruppe definiert Anschlüsse");
            sw.WriteLine("# N - ID");
            sw.WriteLine("# T - Anschlusstyp");
            sw.WriteLine("# V - Bezeichnung der Verteilung (bei Mattenanschlüssen)");
            sw.WriteLine("# B - Bezeichnung des Bewehrungsanschlusselements (bei Bewehrungselementanschlüssen)");
            sw.WriteLine("# L - Anzahl der langen Elemente (125 cm)");
            sw.WriteLine("# K - Anzahl der kurzen Elemente (80 cm)");
            sw.WriteLine("");
        }
        
        /// <summary>
        /// Schreibt die Projektdaten.
        /// </summary>
        private void SchreibeProjektDaten()
        {
            // Writes one t/s line per non-empty project field, using the type numbers from the
            // project description; empty fields are left out entirely.
            sw.WriteLine("[PROJEKT]");
            if (projekt.Bezeichnung.Length > 0)
                sw.WriteLine("n" + projekt.Bezeichnung.ToString());
            if (projekt.Objekt1.Length > 0)
                sw.WriteLine("t1 s" + projekt.Objekt1.ToString().Replace(' ', (char)5));
            if (projekt.Objekt2.Length > 0)
                sw.WriteLine("t2 s" + projekt.Objekt2.ToString().Replace(' ', (char)5));
            if (projekt.Bauteil.Length > 0)
                sw.WriteLine("t3 s" + projekt.Bauteil.ToString().Replace(' ', (char)5));
            if (projekt.Ing1.Length > 0)
                sw.WriteLine("t4 s" + projekt.Ing1.ToString().Replace(' ', (char)5));
            if (projekt.Ing2.Length > 0)
                sw.WriteLine("t5 s" + projekt.Ing2.ToString().Replace(' ', (char)5));
            if (projekt.Ing3.Length > 0)
                sw.WriteLine("t6 s" + projekt.Ing3.ToString().Replace(' ', (char)5));
            if (projekt.Ing4.Length > 0)
                sw.WriteLine("t7 s" + projekt.Ing4.ToString().Replace(' ', (char)5));
            if (projekt.ListeNr.Length > 0)
                sw.WriteLine("t8 s" + projekt.ListeNr.ToString().Replace(' ', (char)5));
            if (projekt.Seite.Length > 0)
                sw.WriteLine("t9 s" + projekt.Seite.ToString().Replace(' ', (char)5));
            if (projekt.VerlegePlan.Length > 0)
                sw.WriteLine("t10 s" + projekt.VerlegePlan.ToString().Replace(' ', (char)5));
            if (projekt.Datum.Length > 0)
                sw.WriteLine("t11 s" + projekt.Datum.ToString().Replace(' ', (char)5));
            if (projekt.Gez.Length > 0)
                sw.WriteLine("t12 s" + projekt.Gez.ToString().Replace(' ', (char)5));
            if (projekt.Kontrolleur.Length > 0)
                sw.WriteLine("t13 s" + projekt.Kontrolleur.ToString().Replace(' ', (char)5));
            if (projekt.Haendler.Length > 0)
                sw.WriteLine("t14 s" + projekt.Haendler.ToString().Replace(' ', (char)5));
            if (projekt.AuftragsNummer.Length > 0)
                sw.WriteLine("t15 s" + projekt.AuftragsNummer.ToString().Replace(' ', (char)5));
            if (projekt.Unternehmer1.Length > 0)
                sw.WriteLine("t16 s" + projekt.Unternehmer1.ToString().Replace(' ', (char)5));
            if (projekt.Unternehmer2.Length > 0)
                sw.WriteLine("t17 s" + projekt.Unternehmer2.ToString().Replace(' ', (char)5));
            if (projekt.Unternehmer3.Length > 0)
                sw.WriteLine("t18 s" + projekt.Unternehmer3.ToString().Replace(' ', (char)5));
            if (projekt.Liefertermin.Length > 0)
                sw.WriteLine("t19 s" + projekt.Liefertermin.ToString().Replace(' ', (char)5));
            // The crane flag has no text value: it writes the fixed line t20 s1 only when true and
            // nothing when false.
            if (projekt.MitKranwagen == true)
                sw.WriteLine("t20 s1");
            if (projekt.Baustelle.Length > 0)
                sw.WriteLine("t21 s" + projekt.Baustelle.ToString().Replace(' ', (char)5));
        }

        private void SchreibeMattenDaten(Matte matte)
        {
            // Numbers are appended with their default ToString, which uses the current culture, so
            // the culture's decimal separator is read here and swapped for a point before each
            // line is written.
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            sw.WriteLine("[MATTE]");
            if (matte.Bezeichnung.Length > 0)
                sw.WriteLine("n" + matte.Bezeichnung); 
            // The first data line holds length, width and the two minimum overlaps; p is added
            // only for a non-zero position number.
            String output = "l" + matte.Laenge;
                   output += " b" + matte.Breite;
                   output += " g" + matte.MindestUebergreifungLaengs;
                   output += " q" + matte.MindestUebergreifungQuer;

            if (matte.PositionsNummer != 0)
                output += " p" + matte.PositionsNummer;
            
            // SPEZIALMATTE maps to t1 and FORWA2000 to t2; every other kind writes no t, which the
            // description treats as the default 0.
            switch (matte.MattenArt)
            {
                case MattenArt.SPEZIALMATTE:
                    output += " t1";
                    break;
                case MattenArt.FORWA2000:
                    output += " t2";
                    break;
            }
            // For example, in a culture with a comma separator a length of 5.5 first appears as
            // l5,5 and becomes l5.5 here.
            output = output.Replace(nfi.NumberDecimalSeparator, ".");
            sw.WriteLine(output);

            // One line per stab: diameter, type bits, position, start and length, plus start and
            // length of the second bar for double bars.
            foreach (MattenStab mattenStab in matte.MattenStaebe)
            {
                output =  "";
                output += "d" + mattenStab.Durchmesser;
                // The s values follow the bit table in the mat description: 1 is a cross wire, 0 a
                // longitudinal wire, 2 the double-bar bit and 5 the cross-wire bit plus the loop
                // bit (1 + 4). A type matching none of these writes no s.
                if (mattenStab.Typ == StabTyp.Querstab)
                    output += " s1";
                if (mattenStab.Typ == StabTyp.Schlaufe)
                    output += " s5";
                if (mattenStab.Typ == StabTyp.Laengsstab)
                    output += " s0";
                if (mattenStab.Typ == StabTyp.Doppelstab)
                    output += " s2";
                // Lage is written divided by 1000.0, so 1500 becomes a1.5.
                output += " a" + (mattenStab.Lage / 1000.0);
                output += " i" + mattenStab.Anfang;
                output += " j" + mattenStab.Laenge;
                if (mattenStab.Typ == StabTyp.Doppelstab)
                {
                    output += " u" + mattenStab.AnfangD;
                    output += " v" + mattenStab.LaengeD;
                }
                output = output.Replace(nfi.NumberDecimalSeparator, ".");
                sw.WriteLine(output);
            }

            //Biegungen schreiben
            foreach (MattenBiegung mb in matte.QuerBiegungen)
            {            
                output =  "";
                // Each bend is one k line with position, start, length and angle separated by
                // semicolons; the final field is 1 for cross bends here and 0 for longitudinal
                // bends below.
                output += "k" + mb.Position + ";";
                output += mb.Anfang + ";";
                output += mb.Laenge + ";";
                output += mb.BiegeWinkel + ";";
                output += "1";

                output = output.Replace(nfi.NumberDecimalSeparator, ".");
                sw.WriteLine(output);
            }
             
             foreach (MattenBiegung mb in matte.LaengsBiegungen)
             {
                output =  "";
                output += "k" + mb.Position + ";";
                output += mb.Anfang + ";";
                output += mb.Laenge + ";";
                output += mb.BiegeWinkel + ";";
                output += "0";

                output = output.Replace(nfi.NumberDecimalSeparator, ".");
                sw.WriteLine(output);
            }
        }

        /// <summary>
        /// Schreibt die Verteilungsdaten einer Matte.
        /// </summary>
        /// <param name="matte"> Matte, die geschrieben werden soll. </param>
        private void SchreibeVerteilungsDaten(Matte matte, String verteilungsName)
        {
            // Records the name for the connection writer; Hashtable.Add throws ArgumentException
            // if the same name is added twice.
            verteilungen.Add(verteilungsName, matte);

            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            sw.WriteLine("[VERTEILUNG]");
            sw.WriteLine("n" + verteilungsName);
            // Rotations form one semicolon-separated w line in x, y, z order.
            sw.WriteLine("w" + matte.XRotation + ";" + matte.YRotation + ";" + matte.ZRotation);
            String output =        "x" + matte.X;

                   output +=  " y" + matte.Y;
                   output +=  " z" + matte.Z;
                   output +=  " l" + matte.Laenge;
                   output +=  " b" + matte.Breite;
                   output +=  " p" + matte.PositionsNummer;
            // The q value is left out when PositionsBezeichnung is an empty string.
            if (matte.PositionsBezeichnung != "")
                   output +=  " q" + matte.PositionsBezeichnung;
                   // The a value joins the wall's component factor and the mat's laying factor
                   // with an x, so factors 1 and 2 give a1x2; matte.Wand must be set.
                   output +=  " a" + matte.Wand.BauteilFaktor + "x" + matte.Verlegefaktor;
            
            output = output.Replace(nfi.NumberDecimalSeparator, ".");
            sw.WriteLine(output);

        }

        /// <summary>
        /// Schreibt die Wanddaten einer Wand.
        /// </summary>
        /// <param name="wand"> Wand, die geschrieben werden soll. </param>
        /// <param name="id"> Interne Wandnummer. </param>
        private void SchreibeWandDaten(Wand wand, int id)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            sw.WriteLine("[WAND]");
            if (wand.Bezeichnung.Length > 0)
                sw.WriteLine("n" + wand.Bezeichnung);
            // id is the 1-based wall number from SaveFile; distributions, areas and connections
            // refer to the wall through this same number.
            sw.WriteLine("m" + id);

            String output = "h" + wand.Hoehe;
                   output += " l" + wand.Laenge;
                   output += " d" + wand.Dicke;
                   output += " f" + wand.BauteilFaktor;
                   output += " a" + wand.BetonUeberdeckungAussen;
                   output += " i" + wand.BetonUeberdeckungInnen;
                   output += " o" + wand.DeckenDickeOben;
                   output += " u" + wand.DeckenDickeUnten;

            // Each bearing case maps to t0 to t3 as in the wall description; a value outside these
            // cases adds no t.
            switch (wand.DeckenLagerung)
            {
                case (DeckenLager.None):
                    output += " t0";
                    break;
                case (DeckenLager.EndLagerVorne):
                    output += " t1";
                    break;
                case (DeckenLager.EndLagerHinten):
                    output += " t2";
                    break;
                case (DeckenLager.Durchlaufend):
                    output += " t3";
                    break;
            }

            // z1 is written only when the back view is set; otherwise the z value is omitted.
            if (wand.ZeigeHinteransicht)
                output += " z1";

            output = output.Replace(nfi.NumberDecimalSeparator, ".");
            sw.WriteLine(output);
        }
        
        /// <summary>
        /// Schreibt die Wandaussparungsdaten einer Wand.
        /// </summary>
        /// <param name="wa"> Wandaussparung, die geschrieben werden soll. </param>
        private void SchreibeAussparungsDaten(WandAussparung wa)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            String output;
            // Rectangles write type 0 and any other type writes 1, followed by width, height, X
            // and Y, each ending with a semicolon.
            if (wa.AussparungsTyp == WandAussparung.Typ.RECHTECK)
                output = "s0;";
            else
                output = "s1;";

            output += wa.Breite.ToString() + ";"
                  + wa.Hoehe.ToString() + ";"
                  + wa.X.ToString() + ";"
                  + wa.Y.ToString() + ";";

            output = output.Replace(nfi.NumberDecimalSeparator, ".");
            sw.WriteLine(output);
        }

        /// <summary>
        /// Schreibt die Wandschlitzdaten einer Wand.
        /// </summary>
        /// <param name="ws"> Wandschlitz, der geschrieben werden soll. </param>
        private void SchreibeWandSchlitzDaten(WandSchlitz ws)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            // A slot line puts width, height, depth, X and Y after w, then 0 for the outer side
            // and 1 for any other side.
            String output = "w"
                  + ws.Breite.ToString() + ";"
                  + ws.Hoehe.ToString() + ";"
                  + ws.Tiefe.ToString() + ";"
                  + ws.X.ToString() + ";"
                  + ws.Y.ToString() + ";";

            if (ws.Seite == WandSeite.Aussen)
                output += "0";
            else
                output += "1";

            output = output.Replace(nfi.NumberDecimalSeparator, ".");
            sw.WriteLine(output);
        }

        /// <summary>
        /// Schreibt die Wandschnittdaten einer Wand.
        /// </summary>
        /// <param name="ws"> Wandschnitt, der geschrieben werden soll. </param>
        private void SchreibeWandSchnittDaten(WandSchnitt ws)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            // The line holds position and Bezeichnung, then 0 for horizontal and 1 for any other
            // direction.
            String output = "c" + ws.Lage.ToString() + ";" + ws.Bezeichnung + ";";

            if (ws.Richtung == Ausrichtung.Horizontal)
                output += "0";
            else
                output += "1";

            output = output.Replace(nfi.NumberDecimalSeparator, ".");
            sw.WriteLine(output);
        }

        /// <summary>
        /// Schreibt die Wanddaten einer abzweigenden Wand.
        /// </summary>
        /// <param name="aw"> Abgehende wand, die geschrieben werden soll. </param>
        /// <param name="nr"> Indexnr der Wand in einer bestimmten Wand. </param>
        private void SchreibeAbgehendeWandDaten(AbgehendeWand aw, int nr)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            // The line starts with the running branch number, a space, then height, thickness and
            // position read through a cast to Wand; an outer branch with a joint gives for example
            // v3 250;20;100;0;1.
            String output = "v" + nr.ToString() + " " + ((Wand)aw).Hoehe.ToString() + ";" + ((Wand)aw).Dicke.ToString() + ";" + aw.Lage.ToString() + ";";

            if (aw.Seite == WandSeite.Aussen)
                output += "0;";
            else
                output += "1;";

            if (aw.HasArbeitsFuge)
                output += "1";
            else
                output += "0";
            
            output = output.Replace(nfi.NumberDecimalSeparator, ".");
            sw.WriteLine(output);
        }

        /// <summary>
        /// Schreibt die Anschlussbereichsdaten.
        /// </summary>
        /// <param name="ab"> Anschlussbereich, das geschrieben werden soll. </param>
        /// <param name="abCount"> Indexnummer des Anschlussbereiches. </param>
        /// <param name="wandCount"> Indexnummer der Wand. </param>
        private void SchreibeAnschlussBereichDaten(AnschlussBereich ab, int abCount, int wandCount)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            sw.WriteLine("[ANSCHLUSSBEREICH]");
            sw.WriteLine("n" + abCount.ToString());
            sw.WriteLine("m" + wandCount.ToString());
            
            // The range is written as b and a space, then from and to separated by a semicolon.
            String output = "b " + ab.Von.ToString() + ";" + ab.Bis.ToString();

            output = output.Replace(nfi.NumberDecimalSeparator, ".");
            sw.WriteLine(output);

            // count is the 1-based position of each branch wall in the list of the area's parent
            // wall; a v line with that position is written for every branch wall that also appears
            // in the area's own list.
            int count = 1;
            foreach (AbgehendeWand wand in ab.Wand.AbgehendeWaende)
            {
                foreach (AbgehendeWand wanda in ab.AbgehendeWaende)
                {
                    if (wand.Equals(wanda))
                        sw.WriteLine("v" + count.ToString());
                }

                count++;
            }
        }

        /// <summary>
        /// Schreibt die Anschlussdaten.
        /// </summary>
        /// <param name="anschluss"> Anschluss, das geschrieben werden soll. </param>
        /// <param name="wandCount"> Indexnummer der Wand. </param>
        /// <param name="aCount"> Indexnummer des Anschlusses. </param>
        private void SchreibeAnschlussDaten(Anschluss anschluss, int wandCount, int aCount)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            sw.WriteLine("[ANSCHLUSS]");
            sw.WriteLine("n" + aCount.ToString());
            sw.WriteLine("m" + wandCount.ToString());

            if (anschluss is MattenAnschluss)
            {
                // The foreach casts every element to Matte, so a mat connection must hold only
                // mats.
                foreach (Matte matte in anschluss.AnschlussElemente)
                {
                    // Each mat is compared by Equals with every stored distribution, and every
                    // matching name is written as a v line; the order follows the Hashtable's
                    // enumeration, not the insertion order.
                    foreach (String key in verteilungen.Keys)
                    {
                        if (matte.Equals(verteilungen[key]))
                            sw.WriteLine("v" + key); 
                    }
                }
            }

            if (anschluss is BewehrungsAnschluss)
            {
                BewehrungsAnschluss eb = (BewehrungsAnschluss)anschluss;
                String output = "b" + eb.ElementBezeichnung;
                       // The long and short counts get two decimals, so 3 becomes 3.00, and in a
                       // comma culture 3,00 is turned into 3.00 by the replacement below.
                       output += " l" + eb.GetAnzahl125er().ToString("0.00");
                       output += " k" + eb.GetAnzahl80er().ToString("0.00");

                       output = output.Replace(nfi.NumberDecimalSeparator, ".");
                       sw.WriteLine(output);             
            }
            
            // The type line holds the runtime class name of the connection and is written last for
            // every connection.
            sw.WriteLine("t" + anschluss.GetType().Name);
        }

        /// <summary>
        /// Schreibt die Bewehrungsanschlusselementdaten.
        /// </summary>
        /// <param name="anschlussElement"> Bewehrungsanschlusselement, das geschrieben werden soll. </param>
        private void SchreibeBewehrungsAnschlussElementDaten(BewehrungsAnschlussElement anschlussElement)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            sw.WriteLine("[BEWEHRUNGSANSCHLUSSELEMENT]");
            sw.WriteLine("n" + anschlussElement.Bezeichnung);
            // All values are converted with ToString in the current culture and joined into one
            // line; the replacement then makes every decimal separator a point.
            String  output  = "k" + anschlussElement.Typ.ToString();
                    output += " g" + anschlussElement.Gewicht.ToString();
                    output += " p" + anschlussElement.Profil.ToString();
                    output += " w" + anschlussElement.WandDickeZul.ToString();
                    output += " d" + anschlussElement.Durchmesser.ToString();
                    output += " t" + anschlussElement.BuegelAbstand.ToString();
                    output += " a" + anschlussElement.MassA.ToString();
                    output += " b" + anschlussElement.MassB.ToString();
                    output += " c" + anschlussElement.MassC.ToString();
                    output += " l" + anschlussElement.Laenge.ToString();
                    output += " h" + anschlussElement.Hoehe.ToString();
                    output = output.Replace(nfi.NumberDecimalSeparator, ".");
                    sw.WriteLine(output);
        }
    }
}
