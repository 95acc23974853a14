/*
 * Declares the state of a Windows Forms editor window: integer id constants grouped in numeric
 * blocks, each block followed by a category caption string; the buttons, panels, dialogs and view
 * control of the form; the data, element and helper objects it edits and draws; and many public
 * Stift and Folie numbers with start values. Two constructors create the clsEingabeObvozo input
 * object, one with MaschinenDaten and one without, before InitializeComponent runs. Three native
 * functions are imported for device contexts, GDI object release and a font height query, next to
 * a static Ctrl-key check and a text-width helper that forward to managed code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace selveTra
{
  public partial class clsRuwaEditor : System.Windows.Forms.Form
  {
    /// <summary>
    /// Ids 1 to 7 form the first block, and each later group starts at its own base (21, 31, 41,
    /// 51, 101, 111, 131, 201, 301, 401, 501, 601, 611); every id in the class is distinct, so no
    /// two constants share a value.
    /// </summary>
    private const int idMattenName = 1;
    private const int idMattenLaenge = 2;
    private const int idMattenBreite = 3;
    private const int idMattenUeLaengs = 4;
    private const int idMattenUeQuer = 5;
    private const int idMattenObenliegend = 6;
    private const int idMattenKantungDraht = 7;
    /// <summary>
    /// The unit is part of the caption text, written after two spaces in square brackets;
    /// KategorieDraht, KategorieUeberstand, KategorieBearbeiten and KategorieSonstiges follow the
    /// same form.
    /// </summary>
    private const string KategorieGeometrie = "Geometrie  [mm]";

    private const int idDrahtTeilungLD = 21;
    private const int idDrahtDurchmesserLD = 22;
    private const int idDrahtDoppelstabLD = 23;
    private const int idDrahtTeilungQD = 24;
    private const int idDrahtDurchmesserQD = 25;
    private const int idDrahtDoppelstabQD = 26;
    private const string KategorieDraht = "Draht  [mm]";

    private const int idMattenUeberstand1 = 31;
    private const int idMattenUeberstand2 = 32;
    private const int idMattenUeberstand3 = 33;
    private const int idMattenUeberstand4 = 34;
    private const string KategorieUeberstand = "Überstand  [mm]";

    private const int idDrahtGeneriere = 41;
    private const int idDrahtVerhaeltnis = 42;

    private const int idBerechnungAusfuehrenLD = 51;
    private const int idBerechnungAusfuehrenQD = 52;
    private const int idBerechnungDaten = 53;
    private const string KategorieBerechnungFEM = "Berechnung über FEM";

    private const int idRundStahlName = 101;
    private const int idRundStahlQuerschnitt = 102;
    private const int idRundStahlGewicht = 103;
    private const int idRundStahlStift = 104;
    private const string KategorieRundstahl = "Stabstahl";

    /// <summary>
    /// The ids 111 to 127 share their name endings with the public Stift fields further down, for
    /// example idFarbenStiftMatte and StiftMatte; the pairing is by name only, and the constant
    /// values themselves do not reference those fields.
    /// </summary>
    private const int idFarbenStiftMatte = 111;
    private const int idFarbenStiftStoesse = 112;
    private const int idFarbenStiftTextUe = 113;
    private const int idFarbenStiftDistanz = 114;
    private const int idFarbenStiftTextDistanz = 115;
    private const int idFarbenStiftVermassungLD = 116;
    private const int idFarbenStiftVermassungQD = 117;
    private const int idFarbenStiftTextVermassung = 118;
    private const int idFarbenStiftTabelle = 119;
    private const int idFarbenStiftTextTabelle = 120;
    private const int idFarbenStiftGeometrie = 121;
    private const int idFarbenStiftHoehenlinie = 122;
    private const int idFarbenStiftSchneiden = 123;
    private const int idFarbenStiftMarkieren = 124;
    private const int idFarbenStiftHoehenFEM = 125;
    private const int idFarbenStiftKantung = 126;
    private const int idFarbenStiftKantungSymbol = 127;

    /// <summary>
    /// Six Rechteck ids run consecutively from 131 to 136, directly after the Stift colour ids.
    /// </summary>
    private const int idFarbenRechteck1 = 131;
    private const int idFarbenRechteck2 = 132;
    private const int idFarbenRechteck3 = 133;
    private const int idFarbenRechteck4 = 134;
    private const int idFarbenRechteck5 = 135;
    private const int idFarbenRechteck6 = 136;

    private const string KategorieFarben = "Farben (Darstellung)";
    private const string KategorieFarbenMarkierung = "Farben (Markierung)";

    private const int idBearbeitenDurchmesser = 201;
    private const int idBearbeitenDistanz = 202;
    private const int idBearbeitenAnfang = 203;
    private const int idBearbeitenLaenge = 204;
    private const int idBearbeitenDoppelstab = 205;
    private const int idBearbeitenAnfangD = 206;
    private const int idBearbeitenLaengeD = 207;

    private const int idBearbeitenStabKopieren = 211;
    private const int idBearbeitenStabLoeschen = 212;
    private const int idBearbeitenStabGleich = 213;
    private const int idBearbeitenStabBuendig = 214;
    private const int idBearbeitenMarkieren = 215;
    private const int idBearbeitenSchneiden = 216;
    private const int idBearbeitenSchneidenBreite = 217;
    private const int idBearbeitenSchneidenHoehe = 218;
    private const int idBearbeitenSchneidenWinkel = 219;
    private const int idBearbeitenSchneidenKante = 220;
    private const int idBearbeitenSchneidenAbstand = 221;
    private const int idBearbeitenSchneidenKreis = 222;
    private const int idBearbeitenSchneidenRadius = 223;

    private const int idVermassungUrsprung = 231;

    /// <summary>
    /// The Duplizieren block starts at 240, after the single Vermassung id 231; its Anzahl entry
    /// matches by name the duplizierenAnzahl field, which starts at 1.
    /// </summary>
    private const int idBearbeitenStabDuplizieren = 240;
    private const int idBearbeitenStabDuplizierenAbstand = 241;
    private const int idBearbeitenStabDuplizierenBisEnde = 242;
    private const int idBearbeitenStabDuplizierenAnzahl = 243;

    private const string KategorieBearbeiten = "Bearbeiten  [mm]";

    private const string KategorieVermassung = "Vermassung";

    private const int idSonstigesMinLaenge = 301;
    private const int idSonstigesMinBreite = 302;
    private const int idSonstigesMaxLaenge = 303;
    private const int idSonstigesMaxBreite = 304;
    private const int idSonstigesMinUeberstandLD = 305;
    private const int idSonstigesMinUeberstandQD = 306;
    private const int idSonstigesRasterLD = 307;
    private const int idSonstigesRasterMinLD = 308;
    private const int idSonstigesLDDoppelstabErlaubt = 309;
    private const int idSonstigesLDDoppelstabVersetzt = 310;
    private const int idSonstigesRasterQD = 311;
    private const int idSonstigesRasterMinQD = 312;
    private const int idSonstigesQDDoppelstabErlaubt = 313;
    private const int idSonstigesQDDoppelstabVersetzt = 314;
    private const string KategorieSonstiges = "Sonstiges  [mm]";

    private const int idDarstellungHilfslinie = 401;
    private const int idDarstellungLegende = 403;
    private const int idDarstellungLaengsstab = 404;
    private const int idDarstellungQuerstab = 405;
    private const int idDarstellungGeometrie = 406;
    private const int idDarstellungVermassung = 407;
    private const int idDarstellungTabelle = 408;
    private const int idDarstellungHoehenlinie = 409;
    private const int idDarstellungDurchmesser = 410;
    private const int idDarstellungKantung = 411;
    private const string KategorieDarstellung = "Darstellung";

    private const int idDruckenDruckername = 501;
    private const int idDruckenQuerformat = 502;
    private const int idDruckenExemplare = 503;
    private const int idDruckenEigenschaften = 504;
    private const int idDruckenListeDrucken = 505;
    private const int idDruckenAllesDrucken = 506;
    private const int idDruckenLineareVermassung = 507;
    private const int idDruckenLageVermassung = 508;
    private const int idDruckenMattenStatus = 509;
    private const int idDruckenFont = 511;
    private const int idDruckenFaktor = 512;
    private const int idDruckenRand = 513;
    private const int idDruckenMitArtec = 514;
    private const int idDruckenMitTabelle = 515;
    private const int idDruckenMitGewicht = 516;
    private const int idDruckenMitForwa = 517;
    private const int idDruckenSeitenWechsel = 518;
    private const int idDruckenMitDurchmesser = 519;
    private const int idDruckenAlsUnternehmerListe = 520;
    private const int idDruckenDateinameAusgeben = 521;
    private const int idDruckenObjekt1 = 522;
    private const int idDruckenObjekt2 = 523;
    private const int idDruckenBauteil = 524;
    private const int idDruckenIngenieur1 = 525;
    private const int idDruckenIngenieur2 = 526;
    private const int idDruckenIngenieur3 = 527;
    private const int idDruckenIngenieur4 = 528;
    private const int idDruckenListeNr = 529;
    private const int idDruckenSeite = 530;
    private const int idDruckenVerlegeplan = 531;
    private const int idDruckenDatum = 532;
    private const int idDruckenGez = 533;
    private const int idDruckenKontr = 534;
    private const int idDruckenHaendler = 535;
    private const int idDruckenAuftragsNr = 536;
    private const int idDruckenUnternehmer1 = 537;
    private const int idDruckenUnternehmer2 = 538;
    private const int idDruckenUnternehmer3 = 539;
    private const int idDruckenLiefertermin = 540;
    private const int idDruckenMitKranwagen = 541;
    private const int idDruckenBaustelle = 542;

    private const string KategorieDrucken = "Ausgabe";
    private const string KategorieParameter = "Parameter";
    private const string KategorieProjekt = "Projekt";

    private const int idPositionenListe = 601;
    private const int idPositionenAnzahl = 602;
    private const int idPositionenBezeichnung = 603;
    private const int idPositionenGuete = 604;

    private const string KategoriePositionen = "Positionen";

    private const int idDrahtGewicht = 611;
    private const int idDrahtQuerschnittLD = 612;
    private const int idDrahtQuerschnittQD = 613;

    private const string KategoriePosMassen = "Gewicht/Querschnitt";


    /// <summary>
    /// RuwaDatenAlt is a separate instance from RuwaDaten; both are created by field initializers,
    /// so neither is null once the form is constructed.
    /// </summary>
    private norviTec.clsObvozoTec RuwaDatenAlt = new norviTec.clsObvozoTec();

    /// <summary>
    /// The control fields have no initializer, so they stay null until assigned.
    /// </summary>
    private System.Windows.Forms.Button cmdRedu;
    private System.Windows.Forms.Button cmdUndo;
    private System.Windows.Forms.Panel panGrid;
    private System.Windows.Forms.Splitter splLinks;
    private System.Windows.Forms.Panel panAnzeige;
    private zenviTix.uscEleView uscAnzeige;
    private System.Windows.Forms.Button cmdMatte;
    private System.Windows.Forms.Button cmdRundstahl;
    private System.Windows.Forms.Button cmdSonstiges;
    private System.Windows.Forms.Button cmdEdit;
    private System.Windows.Forms.Button cmdZoomZurueck;
    private System.Windows.Forms.Button cmdLesen;
    private System.Windows.Forms.Button cmdSpeichern;
    private System.Windows.Forms.Button cmdDrucken;
    private System.Windows.Forms.ToolTip ttpButton;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.OpenFileDialog dlgLesen;
    private System.Windows.Forms.SaveFileDialog dlgSpeichern;
    private System.Windows.Forms.ListBox lstSortierung;

    /// <summary>
    /// Field initializers run before this body, so RuwaDaten, the empty arrays and the helper
    /// objects already exist; EingRuwa is set before InitializeComponent, so it is non-null
    /// throughout that call.
    /// </summary>
    public clsRuwaEditor()
    {
      EingRuwa = new clsEingabeObvozo();
      InitializeComponent();
    }

    /// <summary>
    /// Same order as the parameterless constructor; only the clsEingabeObvozo constructor overload
    /// differs, receiving maschinenDaten.
    /// </summary>
    public clsRuwaEditor(MaschinenDaten maschinenDaten)
    {
      EingRuwa = new clsEingabeObvozo(maschinenDaten);     
      InitializeComponent();
    }
    #region UserKontrolle

    /// <summary>
    /// Seven Panel and AxFLPropList pairs are declared, one pair per name: Darstellung, Positionen,
    /// Bearbeiten, Drucken, MattenGeometrie, Rundstahl and Sonstiges.
    /// </summary>
    private System.Windows.Forms.Panel panDarstellung;
    private AxFLPROPLIST_Ellelor.AxFLPropList uscDarstellung;
    private System.Windows.Forms.Panel panPositionen;
    private AxFLPROPLIST_Ellelor.AxFLPropList uscPositionen;
    private System.Windows.Forms.Panel panBearbeiten;
    private AxFLPROPLIST_Ellelor.AxFLPropList uscBearbeiten;
    private System.Windows.Forms.Panel panDrucken;
    private AxFLPROPLIST_Ellelor.AxFLPropList uscDrucken;
    private System.Windows.Forms.Panel panMattenGeometrie;
    private AxFLPROPLIST_Ellelor.AxFLPropList uscMattenGeometrie;
    private System.Windows.Forms.Panel panRundstahl;
    private AxFLPROPLIST_Ellelor.AxFLPropList uscRundstahl;
    private System.Windows.Forms.Panel panSonstiges;
    private AxFLPROPLIST_Ellelor.AxFLPropList uscSonstiges;
    private TaskbarNotifier.TaskbarNotifier taskbarNotifier;
    private System.Windows.Forms.Panel panButton;

    #endregion UserKontrolle

    private clsEingabeObvozo EingRuwa;

    /// <summary>
    /// These clsElemente fields have no initializer and are null until assigned; EleGewicht and
    /// EleGewichtSpezial are arrays whose own reference is null as well, not empty.
    /// </summary>
    private norreRio.clsElemente EleRuwa;
    private norreRio.clsElemente EleDruck;
    private norreRio.clsElemente EleTabelle;
    private norreRio.clsElemente EleForwa;
    private norreRio.clsElemente[] EleGewicht;
    private norreRio.clsElemente[] EleGewichtSpezial;
    private norreRio.clsElemente EleLagermatten;
    private norreRio.clsElemente EleGeometrie;
    private norreRio.clsElemente EleHoehen;

    /// <summary>
    /// The four int arrays start as zero-length arrays instead of null, so Length reads 0 until
    /// they are replaced.
    /// </summary>
    private int[] VerQD = new int[0];
    private int[] HorQD = new int[0];
    private int[] VerLD = new int[0];
    private int[] HorLD = new int[0];

    private bool PruefeDuEingabeComboAktiv = false;

    private EingabeFEM FemEingabeLD;
    private EingabeFEM FemEingabeQD;

    private bool StaebeNeu = false;
    private PrintSettings pSettings;
    private bool NurPositinen = false;

    private string sExt;
    private string sDatei;
    private string sPfad;

    private int HochQuerFormat;
    private int Exemplare;
    private int MaxExemplare;
    private int HatHochQuerFormat;
    private double xPapier;
    private double yPapier;
    private double xPlot = 0;
    private double yPlot = 0;

    /// <summary>
    /// RundstahlAlle and Rundstahl are two arrays of the same element type, both null at start.
    /// </summary>
    private RundstahlTabelle[] RundstahlAlle;

    private RundstahlTabelle[] Rundstahl;

    private zenviTix.clsStiftTabelle tStifte;
    private zenviTix.clsFontTabelle tFonts;
    private zenviTix.clsFolienTabelle tFolie;

    private System.Drawing.FontFamily[] FontFamilie;

    /// <summary>
    /// UrsprungVermassung starts at 0 and matches by name the idVermassungUrsprung constant 231.
    /// </summary>
    public int UrsprungVermassung = 0;


    /// <summary>
    /// StiftDruckenSchwarz has no initializer, unlike the other StiftDrucken fields below, so it is
    /// 0 until set.
    /// </summary>
    public int StiftDruckenSchwarz;


    /// <summary>
    /// FreierBereich and FreierPunkt are null until assigned, unlike the empty arrays above.
    /// </summary>
    private System.Drawing.Point[] FreierBereich;
    private int[] FreierPunkt;

    private int FlagSchneiden = 0;
    private double SchneidenWinkel = 0;
    /// <summary>
    /// By the comment's codes, sorting starts with length (16) as the first key and height (32) as
    /// the second.
    /// </summary>
    private int SortLae1 = 16;  // 32 = Höhe ; 16 = Laenge
    private int SortLae2 = 32;

    private double WklFemX = -360;
    private double WklFemY = -360;
    private double LetzteLDzuQD = 0;
    /// <summary>
    /// This line declares two fields: MitTabelle, an int, and HoeTabelleGewicht, a double with no
    /// access modifier, which makes it private as well; it starts at 0.
    /// </summary>
    private int MitTabelle;    double HoeTabelleGewicht = 0;
    private bool DruckenAktiv = false;
    private int ZeigeSeite;
    private int MaxZeigeSeite;

    /// <summary>
    /// GetAsyncKeyState returns a short with the high bit set (negative) while the key is held
    /// down; only the Ctrl key (17) is asked for.
    /// </summary>
    public static short GetAsyncKeyState(int vKey) { return (vKey == 17 && (Control.ModifierKeys & Keys.Control) == Keys.Control) ? short.MinValue : (short)0; }

    /// <summary>
    /// Width of a text in the units of its height; callers end the font name with a NUL.
    /// </summary>
	 public static double RechneFontLaenge(string TextInfo, int Anzahl,
                                                double Hoehe, double BreFaktor,
                                                string NameFont, int weight, int chs) { return zenviTix.Win32Support.RechneFontLaenge(TextInfo, Anzahl, Hoehe, BreFaktor, NameFont.TrimEnd('\0'), weight, chs); }

    /// <summary>
    /// ExactSpelling set to true makes the runtime bind to the export name as written, without
    /// trying an A or W suffix; SetLastError set to true keeps the Win32 error code readable
    /// through Marshal.GetLastWin32Error after the call. GetDC with a zero handle returns a device
    /// context for the whole screen.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling=true, SetLastError=true)]
    public static extern System.IntPtr GetDC(int hWnd);

    /// <summary>
    /// Releases a GDI object handle, such as one for a font or a pen, through the gdi32 export of
    /// the same name.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll", ExactSpelling=true, SetLastError=true)]
    public static extern void DeleteObject(System.IntPtr hWnd);

    /// <summary>
    /// HoleFontHoehe comes from a native library loaded by name at first call; with no CharSet
    /// given, NameFont is marshaled as an ANSI string, and every other parameter after the handle
    /// passes as a 32-bit integer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("zenlalixPrintingA.dll", ExactSpelling=true, SetLastError=true)]
    public static extern System.Int32 HoleFontHoehe(System.IntPtr hObject,
                                            string NameFont,
                                            Int32 Hoehe, Int32 Winkel,
                                            Int32 Flags, Int32 Width,
                                            Int32 Weight, Int32 chs) ;

    private norviTec.clsObvozoTec RuwaDaten 
         = new norviTec.clsObvozoTec();   // Hauptdatenhaltung im Editor

    /// <summary>
    /// IndexMattenUndo starts at -1, which is no valid index into PosUndo, itself an empty array at
    /// start.
    /// </summary>
    private int IndexMattenUndo = -1;
    private clsPosUndo[] PosUndo =  new clsPosUndo[0];
    /// <summary>
    /// The helper objects are all created together with the form, so none of them is null once
    /// construction has finished.
    /// </summary>
    private clsAnschluss AnschlussBew
         = new clsAnschluss();
    private clsLagermatte LagMatte
         = new clsLagermatte();
    private clsDistanzkorbKUFU DistKorbKUFU
         = new clsDistanzkorbKUFU();
    private clsDistanzkorbSUNO DistKorbSUNO
         = new clsDistanzkorbSUNO();
    private clsAnschlussEBEA AnschlussEBEA
         = new clsAnschlussEBEA();

    private clsStabBearbeiten StabBearbeiten = new clsStabBearbeiten() ;
    private clsStabInfo StabInfo = new clsStabInfo();
    /// <summary>
    /// Staebe and MaKantung start as zero-length arrays, so loops over them do nothing until they
    /// are replaced.
    /// </summary>
    private Stabstahl[] Staebe = new Stabstahl[0];   // Stäbe für die Konstruktion
    private norviTec.Kantung[] MaKantung = new norviTec.Kantung[0];

    /// <summary>
    /// Starts empty; each entry pairs a PrintPreviewPage with an int.
    /// </summary>
    private System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<PrintPreviewPage, int>> vorschauSeiten =
      new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<PrintPreviewPage, int>>() ;

    private string DuVariabel = "variabel";

    /// <summary>
    /// Both input strings start empty rather than null.
    /// </summary>
    private string EingabeLD = "";
    private string EingabeQD = "";
    private clsTeilung TeilungStaebe = new clsTeilung();
    private clsRuwaFEM BerechnungFEM = new clsRuwaFEM();

    private string NameTwrDatei = "";

    /// <summary>
    /// All project strings start empty except ProjektSeite, which starts at "1". By name,
    /// ProjektObjekt1 through ProjektBaustelle match the 21 ids idDruckenObjekt1 (522) through
    /// idDruckenBaustelle (542); ProjektName has no matching id.
    /// </summary>
    private string ProjektName = "";
    private string ProjektObjekt1 = "";
    private string ProjektObjekt2 = "";
    private string ProjektBauteil = "";
    private string ProjektIngenieur1 = "";
    private string ProjektIngenieur2 = "";
    private string ProjektIngenieur3 = "";
    private string ProjektIngenieur4 = "";
    private string ProjektListeNr = "";
    private string ProjektSeite = "1";
    private string ProjektVerlegeplan = "";
    private string ProjektDatum = "";
    private string ProjektGez = "";
    private string ProjektKontr = "";
    private string ProjektHaendler = "";
    private string ProjektAuftragsNr = "";
    private string ProjektUnternehmer1 = "";
    private string ProjektUnternehmer2 = "";
    private string ProjektUnternehmer3 = "";
    private string ProjektLiefertermin = "";
    private string ProjektMitKranwagen = "";
    private string ProjektBaustelle = "";

    /// <summary>
    /// Built once per instance from Application.LocalUserAppDataPath, a per-user folder whose path
    /// depends on the application's company, product and version, with the file name appended after
    /// a backslash.
    /// </summary>
    private string DateiNameKonfiguration = System.Windows.Forms.Application.LocalUserAppDataPath + "\\selveTra.cfg";

    /// <summary>
    /// Declared through the clsPrinting type and created as clsPrintingClass; PrinterPort starts
    /// empty.
    /// </summary>
    private zenlalixPrinting.clsPrinting Drucken = new zenlalixPrinting.clsPrintingClass();
    private string PrinterPort = "";

    /// <summary>
    /// Fixed at three entries, indices 0 to 2.
    /// </summary>
    private string[] StahlGueteList = new string[3] {  "B500A  (SIA)", "B500B  (SIA)", "BSt 500 S  (DIN 1045-1)" };

    /// <summary>
    /// Start values for the Schneiden settings; KategorieBearbeiten gives mm as the unit for that
    /// group, which holds the matching idBearbeitenSchneiden ids.
    /// </summary>
    private int SchneidenBreite = 300;
    private int SchneidenHoehe = 300;
    private int SchneidenAbstand = 30;
    private int SchneidenRadius = 150;

    /// <summary>
    /// The Stift values are public ints with start values, and equal numbers are allowed:
    /// StiftTabelle, StiftTextTabelle, StiftGeometrie and StiftHoehenLinie share 251, and
    /// StiftDistanz and StiftTextDistanz share 252.
    /// </summary>
    public int StiftMatte =	52;

    public int StiftStoesse =	253;

    public int StiftTextUe =	5;

    public int StiftDistanz =	252;

    public int StiftTextDistanz =	252;

    public int StiftVermassungLD =	84;

    public int StiftVermassungQD =	164;

    public int StiftTextVermassung =	8;

    public int StiftTabelle =	251;

    public int StiftTextTabelle =	251;

    public int StiftGeometrie=	251;

    public int StiftHoehenLinie=	251;

    public int StiftSchneiden=	1;

    public int StiftHoehenLinieFEM=	1;

    public int StiftKantung=	130;

    public int StiftKantungSymbol =	62;

    /// <summary>
    /// The Folie values run from 1 to 11, one per field, so no two Folie fields share a number.
    /// </summary>
    public int FolieHilfslinie=	1;

    public int FolieUebergreifung=2;

    public int FolieLegende=	3;

    public int FolieLD =	4;

    public int FolieQD =	5;

    public int FolieGeometrie=	6;

    public int FolieVermassung=	7;

    public int FolieTabelle =	8;

    public int FolieHoehenLinie =	9;

    public int FoliePruefung=	10;

    public int FolieKantung=	11;

    public bool DurchmesserAnschreiben = true;

    public int StiftMarkieren = 240;

    public double DruckenHoeTextProjekt =	0.25;

    public double DruckenBreiteLinie =	0.01;

    public int StiftDruckenLinie =		1;

    /// <summary>
    /// StiftDruckenBlau and StiftDruckenGrau take 256 and 257; none of the Stift fields here uses
    /// 258.
    /// </summary>
    public int StiftDruckenBlau =		256;

    public int StiftDruckenGrau =		257;

    /// <summary>
    /// The six Pruefung numbers run consecutively from 259 to 264, so StiftPruefung1 + k - 1 gives
    /// number k; for example, k = 3 gives 261, the value of StiftPruefung3.
    /// </summary>
    public int StiftPruefung1 =		259;

    public int StiftPruefung2 =		260;

    public int StiftPruefung3 =		261;

    public int StiftPruefung4 =		262;

    public int StiftPruefung5 =		263;

    public int StiftPruefung6 =		264;

    /// <summary>
    /// duplizierenAnzahl starts at 1, so one copy is the starting count before anything changes it.
    /// </summary>
    private int duplizierenAnzahl = 1;

    private double Zerrfaktor = 1;

    private double VerschiebungRand = 1.5;
  }
}
