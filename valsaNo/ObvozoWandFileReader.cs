/*
 * Parses a line-based text file of wall reinforcement data into the project model: project header
 * fields, mesh templates, walls with their openings, slots, cuts and outgoing walls, mesh
 * placements, connection elements, connection zones and connections. ReadFile strips comments and
 * whitespace, switches a section state on bracketed headers, hands each data line to the reader
 * for the current section, and treats a blank line as the end of a record, which it then commits.
 * Later records find earlier ones through lookup tables kept in fields: walls by running number,
 * outgoing walls by their line token, placed connection meshes by name, zones by number and
 * elements by name. A referenced record must therefore appear, and be committed, before the record
 * that uses it. Placements clone a template registered in the position manager under its position
 * number.
 */
using System;
using System.Collections;
using System.Globalization;

namespace valsaNo {
  
  
  
  /// <summary>
  /// The lookup tables fill up across the whole file and are not emptied between calls to ReadFile,
  /// except the element table on each [PROJEKT] header and baeData on each element header.
  /// </summary>
  public class ObvozoWandFileReader {
  
    /// <summary>
    /// Section the reader is in. It stays None until the first header, and the dispatch has no case
    /// for None, so lines before any header are ignored.
    /// </summary>
    enum ReaderStatus {
      None,
      Projekt,
      Matte,
      Verteilung,
      Anschlussbereich,
      Bewehrungsanschlusselement,
      Anschluss,
      Wand
    }
  
    /// <summary>
    /// Values of the element record being read, in file order. The commit reads them by index, so
    /// their order in the file decides which parameter each one becomes, not their letters.
    /// </summary>
    ArrayList baeData = new ArrayList();
    /// <summary>
    /// Walls keyed by running number (the first [WAND] is 1), for the n lines of placements and the
    /// m lines of zones and connections.
    /// </summary>
    Hashtable waende = new Hashtable();
    /// <summary>
    /// Outgoing walls keyed by the first token of their wall v line, such as "v3". Keys are shared
    /// by all walls, so a repeated token throws on Add.
    /// </summary>
    Hashtable abgehendeWaende = new Hashtable();
    /// <summary>
    /// Elements keyed by name. The table is cleared on each [PROJEKT] header, so elements declared
    /// before that header are dropped.
    /// </summary>
    Hashtable bewehrungsAnschlussElemente = new Hashtable();
    Hashtable anschluesse = new Hashtable();
    /// <summary>
    /// Zones keyed by the number from their n line.
    /// </summary>
    Hashtable anschlussBereiche = new Hashtable();
    /// <summary>
    /// Placed connection meshes whose names start with MA or MD, keyed by full name for the v lines
    /// of connection sections.
    /// </summary>
    Hashtable anschlussMatten = new Hashtable();
    /// <summary>
    /// Meshes for the connection being read, in the order of its v lines. The t line takes them by
    /// index, and a blank line empties the list.
    /// </summary>
    ArrayList currentAnschlussMatten = new ArrayList();
    
    private string file;
    
    /// <summary>
    /// Only stores the targets; nothing is read until ReadFile. Walls go to projekt and mesh
    /// templates to positionsVerwaltung, and mf supplies the element list used when connection
    /// elements are placed.
    /// </summary>
    public ObvozoWandFileReader(string file, Form1 mf, alraNor.Projekt projekt, PositionsVerwaltung positionsVerwaltung) {
      this.file = file;
      this.mf = mf;
      this.projekt = projekt;
      this.positionsVerwaltung = positionsVerwaltung;
    }
    
    private alraNor.Projekt projekt;
    
    private PositionsVerwaltung positionsVerwaltung;
    
    private Form1 mf;

    /// <summary>
    /// Set on each [WAND] header and reassigned by the m lines of zone and connection sections, so
    /// afterwards it points at the looked-up wall rather than the last wall read.
    /// </summary>
    private alraNor.Wand currentWand;
    
    /// <summary>
    /// Counts [WAND] headers and is never reset, so walls are numbered 1, 2, 3 in file order.
    /// </summary>
    private int currentWandNumber;

    /// <summary>
    /// A new object on each [MATTE] and [VERTEILUNG] header. For a placement it only carries name,
    /// wall and placement values until the blank line clones the template.
    /// </summary>
    private alraNor.Matte currentMatte;
    
    private alraNor.Anschluesse.Anschluss currentAnschluss;
    
    private alraNor.Anschluesse.Anschluss currentDeckenAnschluss;

    private alraNor.AnschlussBereich currentAnschlussBereich;

    /// <summary>
    /// Set by the zone's n line and used as its key at commit. It keeps the previous value if a
    /// zone has no n line.
    /// </summary>
    private int currentAnschlussBereichNummer;

    /// <summary>
    /// Selected by a connection b line and used when a t line builds a BewehrungsAnschluss. It
    /// persists into later connection records.
    /// </summary>
    private alraNor.BewehrungsAnschlussElement currentBAE;

    private System.IO.StreamReader sr;

    private ReaderStatus status;
    
    /// <summary>
    /// An exception from parsing or lookup ends the read and is passed on, and the finally block
    /// closes the reader. Nothing here removes objects that were already committed to the project
    /// or position manager.
    /// </summary>
    public void ReadFile() {
      try {
        sr = new System.IO.StreamReader(file);
        string zeile;
        while ((zeile = sr.ReadLine()) != null) {
          // Tabs become spaces so the readers, which split on single spaces, also see
          // tab-separated tokens. For example, "h2.5\tl4" becomes "h2.5 l4".
          zeile = zeile.Replace("\t", " ");
          // Everything from the first # on is a comment, so no value can contain #.
          int kommentarStart = zeile.IndexOf("#");
          if (kommentarStart >= 0) {
            zeile = zeile.Substring(0, kommentarStart);
          }
          zeile = zeile.Trim();
          
          // A line that is empty after stripping, including a comment-only line, closes the
          // current record. A record at the end of the file is committed only if such a line
          // follows it.
          if(zeile.Length > 0) {
            zeile.ToUpper();
            // Headers are checked before the dispatch. A header only switches state and does not
            // commit the previous record, which needs its own blank line.
            if(zeile.StartsWith("[PROJEKT]")) {
              status = ReaderStatus.Projekt;
              bewehrungsAnschlussElemente.Clear();
              continue;
            }
            else if(zeile.StartsWith("[MATTE]")) {
              status = ReaderStatus.Matte;
              currentMatte = new alraNor.Matte();
              continue;
            }
            else if(zeile.StartsWith("[BEWEHRUNGSANSCHLUSSELEMENT]")) {
              status = ReaderStatus.Bewehrungsanschlusselement;
              baeData.Clear();
              continue;
            }
            else if(zeile.StartsWith("[WAND]")) {
              status = ReaderStatus.Wand;
              currentWand = new alraNor.Wand();
              // Incremented before the wall's data lines are read, so this number is the key the
              // wall gets at commit.
              currentWandNumber ++;
              continue;
            }
            else if(zeile.StartsWith("[ANSCHLUSSBEREICH]")) {
              // The zone object is not created here but by the section's m line.
              status = ReaderStatus.Anschlussbereich;
              continue;
            }
            else if(zeile.StartsWith("[VERTEILUNG]")) {
              status = ReaderStatus.Verteilung;
              currentMatte = new alraNor.Matte();
              continue;
            }
            else if(zeile.StartsWith("[ANSCHLUSS]")) {
              status = ReaderStatus.Anschluss;
              continue;
            }

            switch(status) {
              case ReaderStatus.Projekt:
                LeseProjektDaten(zeile);
                break;
              case ReaderStatus.Wand:
                LeseWandDaten(zeile);
                break;
              case ReaderStatus.Matte:
                LeseMattenDaten(zeile);
                break;
              case ReaderStatus.Verteilung:
                LeseVerteilungsDaten(zeile);
                break;
              case ReaderStatus.Bewehrungsanschlusselement:
                LeseBewehrungsAnschlussElementDaten(zeile);
                break;
              case ReaderStatus.Anschlussbereich:
                LeseAnschlussBereichDaten(zeile);
                break;
              case ReaderStatus.Anschluss:
                LeseAnschlussDaten(zeile);
                break;
            }
          }
          else {
            // Status is not reset after a commit, so a second blank line commits the same record
            // again. For walls, zones and elements, Hashtable.Add then throws ArgumentException
            // because the key already exists.
            switch(status) {
              case ReaderStatus.Matte:
                // Registers the template under its position number, which placements later use to
                // find it.
                positionsVerwaltung.AddPositionToListe(currentMatte.PositionsNummer, currentMatte);
                break;
              case ReaderStatus.Wand:
                waende.Add(currentWandNumber, currentWand);
                projekt.AddWand(currentWand);
                break;
              case ReaderStatus.Verteilung:
                int positionsNummer = currentMatte.PositionsNummer;
                // The template must already be registered, so its [MATTE] record has to come
                // earlier in the file and be committed.
                alraNor.Matte m = (alraNor.Matte)((alraNor.Matte)positionsVerwaltung.Positionen[positionsNummer]).Clone();
                // Only these seven placement values are copied onto the clone.
                m.XRotation = currentMatte.XRotation;
                m.YRotation = currentMatte.YRotation;
                m.ZRotation = currentMatte.ZRotation;
                m.X = currentMatte.X;
                m.Y = currentMatte.Y;
                m.Z = currentMatte.Z;
                m.Verlegefaktor = currentMatte.Verlegefaktor;
                m.Wand = currentMatte.Wand;
                m.PositionsBezeichnung = currentMatte.PositionsBezeichnung;
                // The name prefix decides the target. MV goes on the outer face and MH on the
                // inner face of the placement's wall; MA and MD go into the connection mesh table
                // under the full name. Any other prefix drops the clone. For example, "MV_2_1"
                // lands on the outer face of wall 2.
                if(currentMatte.Bezeichnung.StartsWith("MV")) {
                  currentMatte.Wand.AddMatte(m, alraNor.WandSeite.Aussen);
                }
                if(currentMatte.Bezeichnung.StartsWith("MH")) {
                  currentMatte.Wand.AddMatte(m, alraNor.WandSeite.Innen);
                }
                if(currentMatte.Bezeichnung.StartsWith("MA")) {
                  anschlussMatten.Add(currentMatte.Bezeichnung, m);
                }
                if(currentMatte.Bezeichnung.StartsWith("MD")) {
                  anschlussMatten.Add(currentMatte.Bezeichnung, m);
                }
                break;
              case ReaderStatus.Bewehrungsanschlusselement:
                // Fixed positions: 0 is the name from the n line, 1 the short name from the k
                // token, and 2 to 11 the numbers in the order they appeared on the k line. The n
                // line must therefore come before the k line. Fewer than twelve values throw
                // ArgumentOutOfRangeException.
                string bezeichnung = (string)baeData[0];
                string kuerzel     = (string)baeData[1];
                double gewicht     = (double)baeData[2];
                double polypropylenLaenge = (double)baeData[3];
                double polypropylenHoehe  = (double)baeData[4];
                double polypropylenBreite = (double)baeData[5];
                double bruchDehnung       = (double)baeData[6];
                double bruchSpannung      = (double)baeData[7];
                double steglaenge         = (double)baeData[8];
                double stegdurchmesser    = (double)baeData[9];
                double ueberdeckung       = (double)baeData[10];
                double interval           = (double)baeData[11];
                // The constructor's parameter order differs from the stored order. The interval
                // (index 11) is passed fifth and the height (index 4) is passed last.
                alraNor.BewehrungsAnschlussElement bae = new alraNor.BewehrungsAnschlussElement(kuerzel, bezeichnung, gewicht, polypropylenLaenge, interval, polypropylenBreite, bruchDehnung, bruchSpannung, steglaenge, stegdurchmesser, ueberdeckung, polypropylenHoehe);
                bewehrungsAnschlussElemente.Add(bezeichnung, bae);
                break;
              case ReaderStatus.Anschlussbereich:
                // The zone is keyed by the last n number and attached to the wall chosen by its m
                // line.
                anschlussBereiche.Add(currentAnschlussBereichNummer, currentAnschlussBereich);
                currentWand.AddAnschlussBereich(currentAnschlussBereich);
                break;
              case ReaderStatus.Anschluss:
                // This is the only place the mesh list is emptied, so each connection record needs
                // its trailing blank line or its v meshes carry into the next record.
                currentAnschlussMatten.Clear();
                break;
            }
          }
        }
      }
      catch(Exception) {
        throw;
      }
      finally {
        if(sr != null) sr.Close();
      }
    }
    
    /// <summary>
    /// A line starting with n sets the project name from the rest of the line. A line starting with
    /// t sets the field named by its first token; other lines are ignored.
    /// </summary>
    private void LeseProjektDaten(string zeile) {
      if(zeile.StartsWith("n")) {
        projekt.Bezeichnung = zeile.Substring(1);
      }
      if(zeile.StartsWith("t")) {
        // Keys are compared exactly, so t1 and t10 do not clash. Only the second space-separated
        // token is used and its first character is dropped. Spaces inside a value therefore come
        // as the 0x05 character and are turned back into spaces here. A t line with no space
        // throws IndexOutOfRangeException.
        string[] strs = zeile.Split(' ');
        if(strs[0] == "t1") {
          projekt.Objekt1 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t2") {
          projekt.Objekt2 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t3") {
          projekt.Bauteil = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t4") {
          projekt.Ing1 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t5") {
          projekt.Ing2 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t6") {
          projekt.Ing3 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t7") {
          projekt.Ing4 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t8") {
          projekt.ListeNr = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t9") {
          projekt.Seite = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t10") {
          projekt.VerlegePlan = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t11") {
          projekt.Datum = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t12") {
          projekt.Gez = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t13") {
          projekt.Kontrolleur = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t14") {
          projekt.Haendler = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t15") {
          projekt.AuftragsNummer = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t16") {
          projekt.Unternehmer1 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t17") {
          projekt.Unternehmer2 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t18") {
          projekt.Unternehmer3 = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t19") {
          projekt.Liefertermin = strs[1].Substring(1).Replace('\x05', ' ');
        }
        if(strs[0] == "t20") {
          // Only 0 and 1 are recognised; any other value leaves the crane flag unchanged.
          if(strs[1].Substring(1).Equals("0")) {
            projekt.MitKranwagen = false;
          }
          if(strs[1].Substring(1).Equals("1")) {
            projekt.MitKranwagen = true;
          }
        }
        if(strs[0] == "t21") {
          projekt.Baustelle = strs[1].Substring(1).Replace('\x05', ' ');
        }
      }
    }
    
    /// <summary>
    /// Each line is typed by its first character, and unknown types are ignored. Parts created here
    /// are attached to currentWand at once, so they are in place before the blank line commits the
    /// wall.
    /// </summary>
    private void LeseWandDaten(string zeile) {
      string typ = zeile.Substring(0, 1);
      string[] strs;
      int i;
      string wert;
      switch(typ) {
        case "n":
          currentWand.Bezeichnung = zeile.Substring(1);
          break;
        case "h":
          // Tokens are space-separated, each a letter plus a value, in any order. For example,
          // "h2.75 l6.0 d0.25 f2" sets height 2.75, length 6.0, thickness 0.25 and factor 2.
          // Decimals use a point because of the invariant culture. Adjacent spaces give an empty
          // token, and Substring(0, 1) on it throws.
          strs = zeile.Split(' ');
          for(i = 0; i < strs.Length; i++) {
            wert = strs[i].Substring(0, 1);
            switch(wert) {
              case "h":
                currentWand.Hoehe = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "l":
                currentWand.Laenge = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "d":
                currentWand.Dicke = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "f":
                // Parsed as an integer, so a decimal value such as f1.5 throws FormatException.
                currentWand.BauteilFaktor = System.Convert.ToInt32(strs[i].Substring(1));
                break;
              case "a":
                currentWand.BetonUeberdeckungAussen = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "i":
                currentWand.BetonUeberdeckungInnen = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "o":
                currentWand.DeckenDickeOben = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "u":
                currentWand.DeckenDickeUnten = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "t":
                // Codes 0 to 3 map to none, front end bearing, back end bearing and running
                // through, as the writer writes them. Other codes leave the previous bearing.
                if(strs[i].Substring(1) == "0") {
                  currentWand.DeckenLagerung = alraNor.DeckenLager.None;
                }
                if(strs[i].Substring(1) == "1") {
                  currentWand.DeckenLagerung = alraNor.DeckenLager.EndLagerVorne;
                }
                if(strs[i].Substring(1) == "2") {
                  currentWand.DeckenLagerung = alraNor.DeckenLager.EndLagerHinten;
                }
                if(strs[i].Substring(1) == "3") {
                  currentWand.DeckenLagerung = alraNor.DeckenLager.Durchlaufend;
                }
                break;
              case "z":
                // Only "1" turns the rear view on; any other value, including an empty one, turns
                // it off.
                if(strs[i].Substring(1) == "1") {
                  currentWand.ZeigeHinteransicht = true;
                }
                else {
                  currentWand.ZeigeHinteransicht = false;
                }
                break;
            }
          }
          break;
        case "v":
          // The format is a name, a space, then a semicolon list. For example, "v3
          // 2.5;0.2;1.4;1;0" gives height 2.5, thickness 0.2, position 1.4, inner side and no
          // construction joint. Side and joint accept only 0 or 1; other values leave whatever the
          // new object holds.
          alraNor.AbgehendeWand abgWand = new alraNor.AbgehendeWand(currentWand);
          strs = zeile.Split(' ');
          string[] strs2 = strs[1].Split(';');
          abgWand.Hoehe = System.Convert.ToDouble(strs2[0], CultureInfo.InvariantCulture);
          abgWand.Dicke = System.Convert.ToDouble(strs2[1], CultureInfo.InvariantCulture);
          abgWand.Lage = System.Convert.ToDouble(strs2[2], CultureInfo.InvariantCulture);
          if(strs2[3] == "0") {
            abgWand.Seite = alraNor.WandSeite.Aussen;
          }
          if(strs2[3] == "1") {
            abgWand.Seite = alraNor.WandSeite.Innen;
          }
          if(strs2[4] == "0") {
            abgWand.HasArbeitsFuge = false;
          }
          if(strs2[4] == "1") {
            abgWand.HasArbeitsFuge = true;
          }
          currentWand.AddAbgehendeWand(abgWand);
          abgehendeWaende.Add(strs[0], abgWand);
          break;
        case "s":
          alraNor.WandAussparung wa = new alraNor.WandAussparung(currentWand);
          // Values follow the letter directly, separated by semicolons: type;width;height;x;y. For
          // example, "s1;0.3;0.3;2.0;1.1" is a round opening 0.3 by 0.3 at 2.0, 1.1.
          strs = zeile.Substring(1).Split(';');
          // "0" means rectangle, as the writer writes it. Every other code is treated as round.
          if(strs[0] == "0") {
            wa.AussparungsTyp = alraNor.WandAussparung.Typ.RECHTECK;
          }
          else {
            wa.AussparungsTyp = alraNor.WandAussparung.Typ.KREIS;
          }
          wa.Breite = System.Convert.ToDouble(strs[1], CultureInfo.InvariantCulture);
          wa.Hoehe  = System.Convert.ToDouble(strs[2], CultureInfo.InvariantCulture);
          wa.X      = System.Convert.ToDouble(strs[3], CultureInfo.InvariantCulture);
          wa.Y      = System.Convert.ToDouble(strs[4], CultureInfo.InvariantCulture);
          currentWand.AddWandAussparung(wa);
          break;
        case "w":
          alraNor.WandSchlitz ws = new alraNor.WandSchlitz(currentWand);
          // Values are width;height;depth;x;y;side, where side 1 means inner and any other value
          // means outer.
          strs = zeile.Substring(1).Split(';');
          ws.Breite  = System.Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
          ws.Hoehe   = System.Convert.ToDouble(strs[1], CultureInfo.InvariantCulture);
          ws.Tiefe   = System.Convert.ToDouble(strs[2], CultureInfo.InvariantCulture);
          ws.X       = System.Convert.ToDouble(strs[3], CultureInfo.InvariantCulture);
          ws.Y       = System.Convert.ToDouble(strs[4], CultureInfo.InvariantCulture);
          if(strs[5] == "1") {
            ws.Seite = alraNor.WandSeite.Innen;  
          }
          else {
            ws.Seite = alraNor.WandSeite.Aussen;
          }
          currentWand.AddWandSchlitz(ws);
          break;
        case "c":
          alraNor.WandSchnitt wsnitt = new alraNor.WandSchnitt(currentWand);
          // Values are position;label;direction, where direction 1 means vertical and anything
          // else horizontal. The label is kept as text, so it cannot contain a semicolon.
          strs = zeile.Substring(1).Split(';');
          wsnitt.Lage     = System.Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
          wsnitt.Bezeichnung = strs[1];
          if(strs[2] == "1") {
            wsnitt.Richtung = alraNor.Ausrichtung.Vertikal;
          }
          else {
            wsnitt.Richtung = alraNor.Ausrichtung.Horizontal;
          }
          currentWand.AddWandSchnitt(wsnitt);
          break;
      }
    }
    
    /// <summary>
    /// Fills the template opened by [MATTE]. Bends and bars are appended, so their file order is
    /// kept.
    /// </summary>
    private void LeseMattenDaten(string zeile) {
      string[] strs;
      string typ = zeile.Substring(0, 1);
      int i;
      string wert;      
      switch(typ) {
        case "n":
          currentMatte.Bezeichnung = zeile.Substring(1);
          break;
        case "l":
          strs = zeile.Split(' ');
          // Stock mesh is the default for every l line. A t token anywhere on the line overrides
          // it with code 0, 1 or 2; other codes keep the default.
          currentMatte.MattenArt = alraNor.MattenArt.LAGERMATTE;
          for(i = 0; i < strs.Length; i++) {
            wert = strs[i].Substring(0, 1);
            switch(wert) {
              case "l":
                currentMatte.Laenge = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "b":
                currentMatte.Breite = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "g":
                currentMatte.MindestUebergreifungLaengs = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "q":
                currentMatte.MindestUebergreifungQuer = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "p":
                // This position number is the key under which the blank line registers the
                // template.
                currentMatte.PositionsNummer = System.Convert.ToInt32(strs[i].Substring(1));
                break;
              case "t":
                if(strs[i].Substring(1) == "0") {
                  currentMatte.MattenArt = alraNor.MattenArt.LAGERMATTE;
                }
                if(strs[i].Substring(1) == "1") {
                  currentMatte.MattenArt = alraNor.MattenArt.SPEZIALMATTE;
                }
                if(strs[i].Substring(1) == "2") {
                  currentMatte.MattenArt = alraNor.MattenArt.FORWA2000;
                }
                break;
            }
          }
          break;
        case "k":
          // Values are position;start;length;angle;direction. Direction 0 adds a lengthwise bend,
          // 1 a cross bend, and any other value drops the bend.
          strs = zeile.Substring(1).Split(';');
          alraNor.MattenBiegung lb = new alraNor.MattenBiegung();
          lb.Position    = System.Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
          lb.Anfang      = System.Convert.ToDouble(strs[1], CultureInfo.InvariantCulture);
          lb.Laenge      = System.Convert.ToDouble(strs[2], CultureInfo.InvariantCulture);
          lb.BiegeWinkel = System.Convert.ToDouble(strs[3], CultureInfo.InvariantCulture);
          if(strs[4] == "0") {
            currentMatte.LaengsBiegungen.Add(lb);
          }
          if(strs[4] == "1") {
            currentMatte.QuerBiegungen.Add(lb);
          }
          break;
        case "d":
          // Each d line creates one new bar and appends it to the mesh. Tokens that are not given
          // keep the bar's defaults.
          alraNor.MattenStab b = new alraNor.MattenStab();
          strs = zeile.Split(' ');
          string s;
          for(i = 0; i < strs.Length; i++) {
            s = strs[i].Substring(0, 1);
            switch(s) {
              case "d":
                b.Durchmesser = System.Convert.ToInt32(strs[i].Substring(1));
                break;
              case "s":
                // Bar type codes are 0, 1, 2 and 5. Other codes leave the bar type at its default.
                if(strs[i].Substring(1) == "0") {
                  b.Typ = alraNor.StabTyp.Laengsstab;
                }
                if(strs[i].Substring(1) == "2") {
                  b.Typ = alraNor.StabTyp.Doppelstab;
                }
                if(strs[i].Substring(1) == "1") {
                  b.Typ = alraNor.StabTyp.Querstab;
                }
                if(strs[i].Substring(1) == "5") {
                  b.Typ = alraNor.StabTyp.Schlaufe;
                }
                break;
              case "a":
                b.Lage = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                // The bar position is stored scaled by 1000, so a0.15 becomes 150. Start and
                // length values are stored as read.
                b.Lage *= 1000;
                break;
              case "i":
                b.Anfang = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "j":
                b.Laenge = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "u":
                b.AnfangD = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "v":
                b.LaengeD = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
            }
          }
          currentMatte.MattenStaebe.Add(b);
          break;
      }
    }
    
    /// <summary>
    /// Collects placement values on the fresh currentMatte. The template lookup and cloning happen
    /// at the blank line.
    /// </summary>
    private void LeseVerteilungsDaten(string zeile) {
      string typ = zeile.Substring(0, 1);
      string[] strs;
      string[] strs2;
      alraNor.Wand w;
      int i;
      string wert;
      switch(typ) {
        case "n":
          currentMatte.Bezeichnung = zeile.Substring(1);
          // The wall number is the second part of the name split at underscores, so "MV_2_1" gives
          // wall 2, which must already be committed. A name without an underscore throws
          // IndexOutOfRangeException. An unknown number leaves Wand null, and the a token or an
          // MV/MH commit then throws NullReferenceException.
          strs = currentMatte.Bezeichnung.Split('_');
          w = (alraNor.Wand)waende[System.Convert.ToInt32(strs[1])];
          currentMatte.Wand = w;
          break;
        case "w":
          // Three rotations about x, y and z, separated by semicolons.
          strs2 = zeile.Substring(1).Split(';');
          currentMatte.XRotation = System.Convert.ToDouble(strs2[0], CultureInfo.InvariantCulture);
          currentMatte.YRotation = System.Convert.ToDouble(strs2[1], CultureInfo.InvariantCulture);
          currentMatte.ZRotation = System.Convert.ToDouble(strs2[2], CultureInfo.InvariantCulture);
          break;
        case "x":
          // Tokens work as on the wall h line. The n line must come first, because the a token
          // writes to the placement's wall.
          strs = zeile.Split(' ');
          for(i = 0; i < strs.Length; i++) {
            wert = strs[i].Substring(0, 1);
            switch(wert) {
              case "x":
                currentMatte.X = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "y":
                currentMatte.Y = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "z":
                currentMatte.Z = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "l":
                currentMatte.Laenge = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "b":
                currentMatte.Breite = System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture);
                break;
              case "p":
                currentMatte.PositionsNummer = System.Convert.ToInt32(strs[i].Substring(1));
                break;
              case "q":
                currentMatte.PositionsBezeichnung = strs[i].Substring(1);
                break;
              case "a":
                // For example, "a3x2" sets the wall's component factor to 3 and the laying factor
                // to 2. The factor is written on the shared wall object, so the last placement
                // read for that wall wins.
                string[] strs3 = strs[i].Substring(1).Split('x');
                currentMatte.Wand.BauteilFaktor = System.Convert.ToInt32(strs3[0]);
                currentMatte.Verlegefaktor = System.Convert.ToInt32(strs3[1]);
                break;
            }
          }
          break;
      }
    }
    
    /// <summary>
    /// Appends values to baeData in file order. The letter only decides that a token is kept, not
    /// where it goes. The k token stays text and all other kept tokens become doubles.
    /// </summary>
    private void LeseBewehrungsAnschlussElementDaten(string zeile) {
      string typ = zeile.Substring(0, 1);
      string[] strs;
      int i;
      string wert;
      switch(typ) {
        case "n":
          baeData.Add(zeile.Substring(1));
          break;
        case "k":
          strs = zeile.Split(' ');
          for(i = 0; i < strs.Length; i++) {
            wert = strs[i].Substring(0, 1);
            switch(wert) {
              case "k":
                baeData.Add(strs[i].Substring(1));
                break;
              case "g":
                // These values are parsed with the invariant culture, like the wall and mesh
                // values, so a point is the decimal separator regardless of machine settings.
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "p":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "w":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "d":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "t":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "a":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "b":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "c":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "l":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
              case "h":
                baeData.Add(System.Convert.ToDouble(strs[i].Substring(1), CultureInfo.InvariantCulture));
                break;
            }
          }
          break;
      }
    }
    
    /// <summary>
    /// Each line selects or adds one input, and the t line builds the connection from whatever is
    /// selected at that moment. The n, m, v and b lines must therefore come before it. Zone, wall
    /// and element selections persist into later connection records.
    /// </summary>
    private void LeseAnschlussDaten(string zeile) {
      string typ = zeile.Substring(0, 1);
      switch(typ) {
        case "n":
          // Hashtable returns null for an unknown zone number, and the zone check below then keeps
          // the connection from being added.
          currentAnschlussBereich =(alraNor.AnschlussBereich)anschlussBereiche[System.Convert.ToInt32(zeile.Substring(1))];
          break;
        case "m":
          currentWand = (alraNor.Wand)waende[System.Convert.ToInt32(zeile.Substring(1))];
          break;
        case "v":
          // Hashtable returns null for an unknown name, so null is added. The order of the v lines
          // fixes which constructor argument each mesh becomes.
          currentAnschlussMatten.Add(anschlussMatten[zeile.Substring(1)]);
          break;
        case "b":
          string[] strs = zeile.Substring(1).Split(' ');
          // Only the first token after b names the element; further tokens are ignored.
          currentBAE = (alraNor.BewehrungsAnschlussElement)bewehrungsAnschlussElemente[strs[0]];
          break;
        case "t":
          string title = zeile.Substring(1);
          currentAnschluss = null;
          // Each type reads a fixed number of meshes from the list by index. For example,
          // AnschlussEnde reads one, AnschlussEckeTypI three and AnschlussKreuzTypII four. Fewer v
          // lines throw ArgumentOutOfRangeException, and an unknown title builds nothing.
          switch(title) {
            case "AnschlussEnde":
              currentAnschluss = new alraNor.Anschluesse.AnschlussEnde((alraNor.Matte)currentAnschlussMatten[0], currentAnschlussBereich, false);
              break;
            case "AnschlussEckeTypI":
              currentAnschluss = new alraNor.Anschluesse.AnschlussEckeTypI(currentAnschlussBereich, (alraNor.Matte)currentAnschlussMatten[0], (alraNor.Matte)currentAnschlussMatten[1], (alraNor.Matte)currentAnschlussMatten[2], false);
              break;
            case "AnschlussEckeTypII":
              currentAnschluss = new alraNor.Anschluesse.AnschlussEckeTypII(currentAnschlussBereich, (alraNor.Matte)currentAnschlussMatten[0], (alraNor.Matte)currentAnschlussMatten[1], false);
              break;
            case "AnschlussTKreuzTypI":
              currentAnschluss = new alraNor.Anschluesse.AnschlussTKreuzTypI(currentAnschlussBereich, (alraNor.Matte)currentAnschlussMatten[0], (alraNor.Matte)currentAnschlussMatten[1], false);
              break;
            case "AnschlussTKreuzTypII":
              currentAnschluss = new alraNor.Anschluesse.AnschlussTKreuzTypII(currentAnschlussBereich,(alraNor.Matte) currentAnschlussMatten[0], false);
              break;
            case "AnschlussKreuzTypI":
              currentAnschluss = new alraNor.Anschluesse.AnschlussKreuzTypI(currentAnschlussBereich, (alraNor.Matte)currentAnschlussMatten[0], (alraNor.Matte)currentAnschlussMatten[1], false);
              break;
            case "AnschlussKreuzTypII":
              currentAnschluss = new alraNor.Anschluesse.AnschlussKreuzTypII(currentAnschlussBereich, (alraNor.Matte)currentAnschlussMatten[0], (alraNor.Matte)currentAnschlussMatten[1], (alraNor.Matte)currentAnschlussMatten[2], (alraNor.Matte)currentAnschlussMatten[3], false);
              break;
            case "BewehrungsAnschluss":
              alraNor.Anschluesse.BewehrungsAnschluss baeAnschluss = new alraNor.Anschluesse.BewehrungsAnschluss();
              // Uses the zone's first outgoing wall, so the zone needs at least one v line.
              // Elements are placed using the element selected by b and the list held by mf.
              baeAnschluss.AbgehendeWand = currentAnschlussBereich.AbgehendeWaende[0];
              baeAnschluss.VerlegeBewehrungsElemente(currentBAE, mf.EbeaListe);
              baeAnschluss.Wand = currentWand;
              currentAnschluss = baeAnschluss;
              break;
            case "AnschlussDeckeEnde":
              // Slab connections are set on the wall and leave currentAnschluss null, so they are
              // not added to the zone. A later slab line for the same wall replaces the earlier
              // one.
              currentWand.DeckenAnschluss = new alraNor.Anschluesse.Decke.AnschlussDeckeEnde((alraNor.Matte)currentAnschlussMatten[0], currentWand, false);
              break;
            case "AnschlussDeckeEckeTypI":
              currentWand.DeckenAnschluss = new alraNor.Anschluesse.Decke.AnschlussDeckeEckeTypI((alraNor.Matte)currentAnschlussMatten[0], currentWand, false);
              break;
            case "AnschlussDeckeEckeTypII":
              currentWand.DeckenAnschluss = new alraNor.Anschluesse.Decke.AnschlussDeckeEckeTypII((alraNor.Matte)currentAnschlussMatten[0], currentWand, false);
              break;
            case "AnschlussDeckeDurchgehendTypI":
              currentWand.DeckenAnschluss = new alraNor.Anschluesse.Decke.AnschlussDeckeDurchgehendTypI((alraNor.Matte)currentAnschlussMatten[0], currentWand, false);
              break;
            case "AnschlussDeckeDurchgehendTypII":
              currentWand.DeckenAnschluss = new alraNor.Anschluesse.Decke.AnschlussDeckeDurchgehendTypII((alraNor.Matte)currentAnschlussMatten[0], (alraNor.Matte)currentAnschlussMatten[1], currentWand, false);
              break;
          }
          // currentAnschluss is reset for each "t" line, so this check passes only when this line
          // built a zone connection.
          if(currentAnschluss != null && currentAnschlussBereich != null) {
            currentAnschluss.Wand = currentWand;
            currentAnschlussBereich.AddAnschluss(currentAnschluss);
          }
          break;
      }
    }
    
    /// <summary>
    /// The m line must come before b and v, because it creates the zone object. A b or v line
    /// placed first would work on the previous zone, or throw if none exists yet.
    /// </summary>
    private void LeseAnschlussBereichDaten(string zeile) {
      string typ = zeile.Substring(0, 1);
      string[] strs;
      string[] strs2;
      alraNor.AbgehendeWand agd;
      switch(typ) {
        case "n":
          currentAnschlussBereichNummer = System.Convert.ToInt32(zeile.Substring(1));
          break;
        case "m":
          currentWand = (alraNor.Wand)waende[System.Convert.ToInt32(zeile.Substring(1))];
          currentAnschlussBereich = new alraNor.AnschlussBereich(currentWand, 0, 0);
          break;
        case "b":
          // The range follows a space as von;bis, so "b 1.2;3.4" gives 1.2 to 3.4, replacing the
          // 0, 0 passed to the constructor.
          strs = zeile.Split(' ');
          strs2 = strs[1].Split(';');
          currentAnschlussBereich.Von = System.Convert.ToDouble(strs2[0], CultureInfo.InvariantCulture);
          currentAnschlussBereich.Bis = System.Convert.ToDouble(strs2[1], CultureInfo.InvariantCulture);
          break;
        case "v":
          // The whole trimmed line is the key and must equal the token the wall's v line was
          // stored under. An unmatched line adds null to the list.
          agd = (alraNor.AbgehendeWand)abgehendeWaende[zeile];
          currentAnschlussBereich.AbgehendeWaende.Add(agd);
          break;
      }
    }
  }
}
