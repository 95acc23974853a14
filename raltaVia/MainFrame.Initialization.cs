using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using zenviTix;
using norreRio;
using calveLio;
using norviTec;
using selveTra;
using raltaVia.Commands;
using raltaVia.Controller.GridController;
using raltaVia.States.Edit;
using raltaVia.States.Views;
using raltaVia.Utilities;
using raltaVia.States;

namespace raltaVia
{
    public partial class MainFrame : Form
    {
        // String-Wert des zu dekodierenden Schlüssels
        private String m_strK1 = "LICENSE_KEY_PLACEHOLDER";
        /// <summary>
        /// Read together with m_strK1 above.
        /// </summary>
        private int m_nK2 = 27;

        #region Temporaere Dateien
        private List<String> tmpFilePathList = new List<string>();
        #endregion
        private String formMattenFileName = "forwa2000.dat";
        private string lagerMattenFileName = "lagermatten.dat";
        private string distanzKoerbeFileName = "Distanzkoerbe.xml";

        #region Title
        private String titleText = "ruwatec®-floor";
        /// <summary>
        /// Text that goes after the base window title. It starts out empty.
        /// </summary>
        private string titleZusatzText = "";
        #endregion

        /// <summary>
        /// Gibt die Mattenabmessungen des angeschlossenen RuwaEditors zurück
        /// </summary>
        public MaschinenDaten MaschinenDaten
        {
            get { return maschinenDaten; }
        }
        private MaschinenDaten maschinenDaten = new MaschinenDaten();

        private clsProjekt project = new clsProjekt();

        List<clsGeometrie> geometrieListe = new List<clsGeometrie>();

        List<clsUmriss> umrissListeObenX = new List<clsUmriss>();
        List<clsUmriss> umrissListeObenY = new List<clsUmriss>();
        List<clsUmriss> umrissListeUntenX = new List<clsUmriss>();
        List<clsUmriss> umrissListeUntenY = new List<clsUmriss>();

        clsUmriss currentUmriss = new clsUmriss();
        clsElemente tmpUmrissDrawElements = new clsElemente();

        List<clsUKorbVerteilung> uKorbListeObenX = new List<clsUKorbVerteilung>();
        List<clsUKorbVerteilung> uKorbListeObenY = new List<clsUKorbVerteilung>();
        List<clsUKorbVerteilung> uKorbListeUntenX = new List<clsUKorbVerteilung>();
        List<clsUKorbVerteilung> uKorbListeUntenY = new List<clsUKorbVerteilung>();
        clsUKorbVerteilung currentDistanzKorbVerteilung = new clsUKorbVerteilung();

        /// <summary>
        /// Gibt den Tastatur-Kommando Manager zurück
        /// </summary>
        public CommandManager CommandManager
        {
            get { return cmdManager; }
            set { cmdManager = value; }
        }

        /// <summary>
        /// Gibt die Positionierung zurück
        /// </summary>
        public Positionierung Positionierung
        {
            get { return positionierung; }
        }

        /// <summary>
        /// Gibt das Label für die aktuelle Lage des Bildes zurück
        /// </summary>
        public System.Windows.Forms.Label LageLabel
        {
            get { return lageLbl; }
        }

        List<clsVerteilung> verteilungsListeObenX = new List<clsVerteilung>();
        List<clsVerteilung> verteilungsListeObenY = new List<clsVerteilung>();
        List<clsVerteilung> verteilungsListeUntenX = new List<clsVerteilung>();
        List<clsVerteilung> verteilungsListeUntenY = new List<clsVerteilung>();
        clsVerteilung currentVerteilung = new clsVerteilung();

        clsElemente tmpMattenDrawElements = new clsElemente();

        List<clsAnschlussVerteilung> anschlussListeObenX = new List<clsAnschlussVerteilung>();
        List<clsAnschlussVerteilung> anschlussListeObenY = new List<clsAnschlussVerteilung>();
        List<clsAnschlussVerteilung> anschlussListeUntenX = new List<clsAnschlussVerteilung>();
        List<clsAnschlussVerteilung> anschlussListeUntenY = new List<clsAnschlussVerteilung>();
        clsAnschlussVerteilung currentAnschlussVerteilung = new clsAnschlussVerteilung();
        clsElemente tmpAnschlussDrawElements = new clsElemente();

        clsElemente randMarkierungDrawing = new clsElemente();
        clsRandMarkierung currentRandMarkierung = new clsRandMarkierung();

        List<clsHoehenlinienElement> femHlElListeObenX = new List<clsHoehenlinienElement>();
        List<clsHoehenlinienElement> femHlElListeObenY = new List<clsHoehenlinienElement>();
        List<clsHoehenlinienElement> femHlElListeUntenX = new List<clsHoehenlinienElement>();
        List<clsHoehenlinienElement> femHlElListeUntenY = new List<clsHoehenlinienElement>();

        List<clsElemente> femLinienListeObenX = new List<clsElemente>();
        List<clsElemente> femLinienListeObenY = new List<clsElemente>();
        List<clsElemente> femLinienListeUntenX = new List<clsElemente>();
        List<clsElemente> femLinienListeUntenY = new List<clsElemente>();

        clsElemente femTextObenX = new clsElemente();
        clsElemente femTextObenY = new clsElemente();
        clsElemente femTextUntenX = new clsElemente();
        clsElemente femTextUntenY = new clsElemente();
        clsElemente femNodeDrawElements = new clsElemente();

        clsElemente hilfsElemente = new clsElemente();
        clsElemente tmpDrawElements = new clsElemente();
        clsElemente allDrawElements = new clsElemente();

        List<clsMattenElement> listenMatten = new List<clsMattenElement>();
        List<clsMattenElement> lagerMatten = new List<clsMattenElement>();
        List<clsMattenElement> formMatten = new List<clsMattenElement>();
        List<clsDistanzKorb> distanzKoerbe = new List<clsDistanzKorb>();

        /// <summary>
        /// Four fixed slots. The entries start out null until an import fills them.
        /// </summary>
        private clsFemElement[] importFemElemente = new clsFemElement[4];
        private ArrayList hlWerteObenX = new ArrayList();
        private ArrayList hlWerteObenY = new ArrayList();
        private ArrayList hlWerteUntenX = new ArrayList();
        private ArrayList hlWerteUntenY = new ArrayList();

        private List<clsMatte> selectedMatten = new List<clsMatte>();
        private List<clsMattenReihe> selectedMattenReihen = new List<clsMattenReihe>();
        private List<clsVerteilung> selectedVerteilungen = new List<clsVerteilung>();
        private List<clsAnschlussVerteilung> selectedAnschluesse = new List<clsAnschlussVerteilung>();
        private List<clsUKorbVerteilung> selectedDistanzKoerbe = new List<clsUKorbVerteilung>();

        /// <summary>
        /// Fixed buffer of 25 points for the single-mat preview.
        /// </summary>
        private DPoint[] EfpMattenViewPoints = new DPoint[25];

        /// <summary>
        /// Gibt das Andockpanel für die Mattenattribute zurück
        /// </summary>
        public Panel MattenAttributePanel
        {
            get { return attributePanel; }
        }

        /// <summary>
        /// Gibt den Toolstrip-Button für die Betonstahl-Matten zurück
        /// </summary>
        public ToolStripButton FemToolBtn
        {
            get { return femToolBtn; }
        }

        public clsObvozoTec RuwaTec { get { return ruwaTec; } }

        public ResultObvozoLesen RuwaLesen { get { return rl; } }

        public ViewEditModus EditModus { get { return viewEditMode; } }

        /// <summary>
        /// Gibt die temporären Umrisselemente des Zeichenfensters zurück oder setzt diese
        /// </summary>
        public clsElemente TmpUmrissDrawElements
        {
            get { return tmpUmrissDrawElements; }
            set { tmpUmrissDrawElements = value; }
        }

        /// <summary>
        /// Die Geometrielinie der Umrißdefinition, die zuletzt angeklickt wurde
        /// </summary>
        public clsElement PrevUmrissLinie
        {
            get { return prevSelElem; }
            // Holds the geometry line clicked last while a contour is being defined.
            set { prevSelElem = value; }
        }

        /// <summary>
        /// Gibt die Listen der BSt-Hilfslinien der Unteren X-Lage zurück oder setzt diese (für den Ruha-Converter)
        /// </summary>
        public List<clsElemente> FemLinienListeUntenX
        {
            get { return femLinienListeUntenX; }
            set { femLinienListeUntenX = value; }
        }
        /// <summary>
        /// Gibt die Listen der BSt-Hilfslinien der Unteren Y-Lage zurück oder setzt diese (für den Ruha-Converter)
        /// </summary>
        public List<clsElemente> FemLinienListeUntenY
        {
            get { return femLinienListeUntenY; }
            set { femLinienListeUntenY = value; }
        }
        /// <summary>
        /// Gibt die Listen der BSt-Hilfslinien der Oberen X-Lage zurück oder setzt diese (für den Ruha-Converter)
        /// </summary>
        public List<clsElemente> FemLinienListeObenX
        {
            get { return femLinienListeObenX; }
            set { femLinienListeObenX = value; }
        }
        /// <summary>
        /// Gibt die Listen der BSt-Hilfslinien der Oberen Y-Lage zurück oder setzt diese (für den Ruha-Converter)
        /// </summary>
        public List<clsElemente> FemLinienListeObenY
        {
            get { return femLinienListeObenY; }
            set { femLinienListeObenY = value; }
        }

        /// <summary>
        /// Gibt die Listen der BSt-Höhenlinien der Unteren X-Lage zurück oder setzt diese (für den Ruha-Converter)
        /// </summary>
        public List<clsHoehenlinienElement> FemHlListeUntenX
        {
            get { return femHlElListeUntenX; }
            set { femHlElListeUntenX = value; }
        }
        /// <summary>
        /// Gibt die Listen der BSt-Höhenlinien der Unteren Y-Lage zurück oder setzt diese (für den Ruha-Converter)
        /// </summary>
        public List<clsHoehenlinienElement> FemHlListeUntenY
        {
            get { return femHlElListeUntenY; }
            set { femHlElListeUntenY = value; }
        }
        /// <summary>
        /// Gibt die Listen der BSt-Höhenlinien der Oberen X-Lage zurück oder setzt diese (für den Ruha-Converter)
        /// </summary>
        public List<clsHoehenlinienElement> FemHlListeObenX
        {
            get { return femHlElListeObenX; }
            set { femHlElListeObenX = value; }
        }
        /// <summary>
        /// Gibt die Listen der BSt-Höhenlinien der Oberen Y-Lage zurück oder setzt diese (für den Ruha-Converter)
        /// </summary>
        public List<clsHoehenlinienElement> FemHlListeObenY
        {
            get { return femHlElListeObenY; }
            set { femHlElListeObenY = value; }
        }

        /// <summary>
        /// Gibt die Beschriftung der Unteren X-Lage zurück
        /// </summary>
        public clsElemente FemTextUntenX
        {
            get { return femTextUntenX; }
        }
        /// <summary>
        /// Gibt die Beschriftung der Unteren Y-Lage zurück
        /// </summary>
        public clsElemente FemTextUntenY
        {
            get { return femTextUntenY; }
        }
        /// <summary>
        /// Gibt die Beschriftung der Oberen X-Lage zurück
        /// </summary>
        public clsElemente FemTextObenX
        {
            get { return femTextObenX; }
        }
        /// <summary>
        /// Gibt die Beschriftung der Oberen Y-Lage zurück
        /// </summary>
        public clsElemente FemTextObenY
        {
            get { return femTextObenY; }
        }

        /// <summary>
        /// Gibt die Beschriftung des jeweils aktuellen BSt-Layers zurück oder setzt diese
        /// </summary>
        public clsElemente CurrentFemTextElemente
        {
            get
            {
                // The first checked layer button wins, checked in the order lower X, lower Y,
                // upper X, upper Y. When none is checked, the getter returns null and the setter
                // leaves all four text sets unchanged.
                if (untenXToolBtn.Checked == true) return femTextUntenX;
                else if (untenYToolBtn.Checked == true) return femTextUntenY;
                else if (obenXToolBtn.Checked == true) return femTextObenX;
                else if (obenYToolBtn.Checked == true) return femTextObenY;
                else return null;
            }
            set
            {
                if (untenXToolBtn.Checked == true) femTextUntenX = value;
                else if (untenYToolBtn.Checked == true) femTextUntenY = value;
                else if (obenXToolBtn.Checked == true) femTextObenX = value;
                else if (obenYToolBtn.Checked == true) femTextObenY = value;
            }
        }

        /// <summary>
        /// Gibt das MenuItem "Obere Lage in X-Koordinate" zurück
        /// </summary>
        public ToolStripMenuItem ObenXMenuItem
        {
            get { return obereLageInXToolStripMenuItem; }
        }
        /// <summary>
        /// Gibt das MenuItem "Obere Lage in Y-Koordinate" zurück
        /// </summary>
        public ToolStripMenuItem ObenYMenuItem
        {
            get { return obereLageInYToolStripMenuItem; }
        }
        /// <summary>
        /// Gibt das MenuItem "Untere Lage in X-Koordinate" zurück
        /// </summary>
        public ToolStripMenuItem UntenXMenuItem
        {
            get { return untereLageInXToolStripMenuItem; }
        }
        /// <summary>
        /// Gibt das MenuItem "Untere Lage in Y-Koordinate" zurück
        /// </summary>
        public ToolStripMenuItem UntenYMenuItem
        {
            get { return untereLageInYToolStripMenuItem; }
        }
        /// <summary>
        /// Gibt den ToolStrip-Button für die Obere Lage in X-Koordinate zurück
        /// </summary>
        public ToolStripButton ObenXToolBtn
        {
            get { return obenXToolBtn; }
        }
        /// <summary>
        /// Gibt den ToolStrip-Button für die Obere Lage in Y-Koordinate zurück
        /// </summary>
        public ToolStripButton ObenYToolBtn
        {
            get { return obenYToolBtn; }
        }
        /// <summary>
        /// Gibt den ToolStrip-Button für die Untere Lage in X-Koordinate zurück
        /// </summary>
        public ToolStripButton UntenXToolBtn
        {
            get { return untenXToolBtn; }
        }
        /// <summary>
        /// Gibt den ToolStrip-Button für die Untere Lage in Y-Koordinate zurück
        /// </summary>
        public ToolStripButton UntenYToolBtn
        {
            get { return untenYToolBtn; }
        }

        /// <summary>
        /// Gibt den "rückgängig" ToolStrip-Button zurück
        /// </summary>
        public ToolStripButton UndoToolBtn
        {
            get { return undoToolBtn; }
        }
        /// <summary>
        /// Gibt den "wiederholen" ToolStrip-Button zurück
        /// </summary>
        public ToolStripButton RedoToolBtn
        {
            get { return redoToolBtn; }
        }

        /// <summary>
        /// Gibt das ToolStripTextBox-Steuerelement für den gemessenen X-Wert zurück
        /// </summary>
        public ToolStripTextBox XMessWertTb
        {
            get { return toolStripTextBox1; }
        }
        /// <summary>
        /// Gibt das ToolStripTextBox-Steuerelement für den gemessenen Y-Wert zurück
        /// </summary>
        public ToolStripTextBox YMessWertTb
        {
            get { return toolStripTextBox2; }
        }
        /// <summary>
        /// Gibt das ToolStripTextBox-Steuerelement für den Abstand der gemessenen Höhenlinien zurück
        /// </summary>
        public ToolStripTextBox LMessWertTb
        {
            get { return toolStripTextBox3; }
        }
        /// <summary>
        /// Gibt das ToolStripTextBox-Steuerelement für die Breite der Geländeline zurück
        /// </summary>
        public ToolStripTextBox WMessWertTb
        {
            get { return toolStripTextBox4; }
        }

        /// <summary>
        /// Gibt die ArrayList der Höhenlinienwerte der Matten der oberen X-Lage zurück
        /// </summary>
        public ArrayList HoehenLinienWerteObenX
        {
            get { return hlWerteObenX; }
        }
        /// <summary>
        /// Gibt die ArrayList der Höhenlinienwerte der Matten der oberen Y-Lage zurück
        /// </summary>
        public ArrayList HoehenLinienWerteObenY
        {
            get { return hlWerteObenY; }
        }
        /// <summary>
        /// Gibt die ArrayList der Höhenlinienwerte der Matten der unteren X-Lage zurück
        /// </summary>
        public ArrayList HoehenLinienWerteUntenX
        {
            get { return hlWerteUntenX; }
        }
        /// <summary>
        /// Gibt die ArrayList der Höhenlinienwerte der Matten der unteren Y-Lage zurück
        /// </summary>
        public ArrayList HoehenLinienWerteUntenY
        {
            get { return hlWerteUntenY; }
        }
        /// <summary>
        /// Gibt die ArrayList der Höhenlinienwerte der Matten des jeweils aktuellen BSt-Layers zurück
        /// </summary>
        public ArrayList CurrentHoehenLinienWerte
        {
            get
            {
                // Same order and null rule as CurrentFemTextElemente. Callers have to handle null
                // when no layer button is checked.
                if (untenXToolBtn.Checked == true) return HoehenLinienWerteUntenX;
                else if (untenYToolBtn.Checked == true) return HoehenLinienWerteUntenY;
                else if (obenXToolBtn.Checked == true) return HoehenLinienWerteObenX;
                else if (obenYToolBtn.Checked == true) return HoehenLinienWerteObenY;
                else return null;
            }
        }

        /// <summary>
        /// Gibt das Array der importierten Befehlsstrukturen zurück
        /// </summary>
        public clsFemElement[] FemElemente
        {
            get { return importFemElemente; }
        }

        BewehrungsLage tmpMattenDrawView = BewehrungsLage.UNTEN_X;

        /// <summary>
        /// Reads and writes bewLage. This is a separate field from tmpMattenDrawView, which only
        /// holds the layer for the temporary mat drawing.
        /// </summary>
        public BewehrungsLage MattenLage
        {
            get { return bewLage; }
            set { bewLage = value; }
        }

        /// <summary>
        /// gewählte Matten
        /// </summary>
        public List<clsMatte> SelectedMatten
        {
            get { return selectedMatten; }
        }

        /// <summary>
        /// gewählte Mattenreihen
        /// </summary>
        public List<clsMattenReihe> SelectedMattenReihen
        {
            get { return selectedMattenReihen; }
        }

        /// <summary>
        /// gewählte Anschlüsse
        /// </summary>
        public List<clsAnschlussVerteilung> SelectedAnschluesse
        {
            get { return selectedAnschluesse; }
        }

        /// <summary>
        /// gewählte Distanzkoerbe
        /// </summary>
        public List<clsUKorbVerteilung> SelectedDistanzKoerbe
        {
            get { return selectedDistanzKoerbe; }
        }

        /// <summary>
        /// Gibt die Liste der Listenmatten zurück
        /// </summary>
        public List<clsMattenElement> ListenMatten
        {
            get { return listenMatten; }
        }


        /// <summary>
        /// Positionsnummern erhöhen wir fortlaufend für jede neue Matte
        /// </summary>
        public int MattenPositionsCounter
        {
            // Counter for mat position numbers. It is a plain field, so anyone who creates a mat
            // has to move it forward.
            get { return mattenPositionsZaehler; }
            set { mattenPositionsZaehler = value; }
        }

        /// <summary>
        /// Gibt die Anzahl der Gruppen in der Stückliste zurück
        /// </summary>
        public int AnzahlDistanzKorbGruppen
        {
            get { return anzahlProduktGruppen; }
        }

        /// <summary>
        /// Hilfsarray für Höhenlinienwerte
        /// </summary>
        public ArrayList hlTmpVals = new ArrayList();

        /// <summary>
        /// Initialisiert das Hauptfenster
        /// </summary>
        public MainFrame()
        {
            Logger.Log("### Enter MainFrame ###################################");
            Logger.Log("InitializeComponent");
            try
            {
                // isInitialized becomes true only if InitializeComponent finishes. An exception
                // there is logged and swallowed, so Init and the table setup still run on a form
                // that may be only partly built.
                isInitialized = false;
                InitializeComponent();
                isInitialized = true;
            }
            catch (Exception ex)
            {
                Logger.Log("Exception " + ex.ToString() + " wurde geworfen!");
                Logger.Log("-------------------------------------------");
                Logger.Log("Message: " + ex.Message);
                Logger.Log("Source: " + ex.Source);
                Logger.Log("-------------------------------------------");
            }
            Logger.Log("Ready");

            Logger.Log("Init");
            // Init must run before the table setup because it creates the controllers and settings
            // that the views rely on. The pen, line type and layer tables are then set up
            // separately for the main view and for the single-mat preview.
            Init();
            Logger.Log("Ready");

            Logger.Log("InitStifteTabelle");
            InitStifteTabelle(mainView);
            Logger.Log("Ready");

            Logger.Log("InitLineTypTabelle");
            InitLineTypTabelle(mainView);
            Logger.Log("Ready");

            Logger.Log("InitMainFolienTabelle");
            InitMainFolienTabelle(mainView);
            Logger.Log("Ready");

            Logger.Log("InitEfpMattenViewStifteTabelle");
            InitEfpMattenViewStifteTabelle(einzelMattenView);
            Logger.Log("Ready");

            Logger.Log("InitLineTypTabelle");
            // Each view gets its own line type table instance, since InitLineTypTabelle builds a
            // new one on every call.
            InitLineTypTabelle(einzelMattenView);
            Logger.Log("Ready");

            Logger.Log("InitFolienTabelle");
            InitFolienTabelle(einzelMattenView);
            Logger.Log("Ready");

            Logger.Log("### MainFrame - Exit ##################################");
        }
        /// <summary>
        /// Initialisiert das Hauptfenster und öffnet anschließend die übergebene Datei
        /// </summary>
        /// <param name="openFile">Datei,die geöffnet werden soll</param>
        public MainFrame(string openFile)
            : this()
        {
            // The file is read only after the full parameterless setup, including all view tables,
            // has run.
            LeseTwrDateiEin(openFile);
        }

        #region Init()
        /// <summary>
        /// Initialisiert die wichtigsten Objektvariablen des Hauptfensters
        /// </summary>
        private void Init()
        {
            Logger.Log("--- MainFrame - Init() --------------------------------------------------------------------");
            // step is overwritten before each stage. After an exception the log then names the
            // stage where Init stopped. The exception is then passed on, so the constructor does
            // not go on with the pen and layer tables.
            string step = "";
            try
            {
                //CommandManager
                step = "Command-Manager initialisieren";
                // There is one command manager per layer, so undo and redo history stays separate
                // for each layer. The CommandManager property hands out and swaps whichever one is
                // active.
                cmdManagerObenX = new raltaVia.Commands.CommandManagerObenX(this);
                cmdManagerObenY = new raltaVia.Commands.CommandManagerObenY(this);
                cmdManagerUntenX = new raltaVia.Commands.CommandManagerUntenX(this);
                cmdManagerUntenY = new raltaVia.Commands.CommandManagerUntenY(this);

                step = "aktuellen Command-Manager festlegen";
                // The start layer is the lower X layer in three places that must agree: this
                // manager, the view state set below, and tmpMattenDrawView. Changing one without
                // the others leaves the commands, the view and the drawing on different layers.
                cmdManager = cmdManagerUntenX;

                step = "Positionierung initialisieren";
                positionierung = Positionierung.GetInstance(this);

                //Fenstertitel
                step = "Fenstertitel setzen";
                this.Text = titleText;

                //Version
                step = "Version setzen";
                // The version is rebuilt from the executing assembly's version string, so it
                // always matches the built assembly.
                version = new Version(Assembly.GetExecutingAssembly().GetName().Version.ToString());

                //Settings
                step = "Settings erzeugen";
                raltaVia.Properties.Settings set = new raltaVia.Properties.Settings();

                //Splashscreen Menuitem
                step = "SplashScreen-MenuItem den Settings entsprechend setzen";
                // The menu check shows the opposite of HideSplashScreen: the item is checked when
                // the splash screen is shown.
                if (set.HideSplashScreen == true)
                {
                    splashScreenAnzeigenToolStripMenuItem.Checked = false;
                }
                else
                {
                    splashScreenAnzeigenToolStripMenuItem.Checked = true;
                }

                //Bearbeitungsmodus
                step = "Bearbeitungsmodus festlegen";
                viewEditMode = new NormalEditModus(this);

                //Viewmodus
                step = "ViewModus festlegen";
                viewState = new ViewUntenXState(this);

                //RuwaTec-Controller
                step = "RuwaTec Objekt erzeugen";
                ruwaTec = new clsObvozoTec();
                ruwaCompareCopy = new clsObvozoTec();

                //Projektdaten aus der XML-Datei holen
                step = "Projektdaten lesen";
                ReadProjectDataFromXml(project);
                

                step = "Systemmatten einlesen aus \"matten.dat\"";
                // These reads must come before the default elements below, which index into
                // formMatten and distanzKoerbe.
                lagerMatten = GetLagerMatten(ruwaTec);
                formMatten = GetFormMatten(ruwaTec);
                distanzKoerbe = GetDistanzKoerbe(distanzKoerbeFileName);

                step = "default currentMattenElement";
                currentMattenElement = new clsMattenElement();
                // These are the defaults for a new special mat: longitudinal and transverse
                // overlap, then length and width. They apply only when the stored mat type is not
                // the stock type.
                currentMattenElement.UeLaengs = 0.25;
                currentMattenElement.UeQuer = 0.20;
                currentMattenElement.Laenge = 9.0;
                currentMattenElement.Breite = 2.5;

                step = "default currentFemElement";
                currentFemElement = new clsFemElement();

                step = "default currentAnschlussElement";
                currentAnschlussElement = new clsMattenElement();
                // Marked as a connection system. Name, length and bend are copied from the chosen
                // form mat, not the element itself.
                currentAnschlussElement.Anschlusssystem = true;
                // The saved index is used as-is to pick the default connection basket. It must be
                // less than the number of entries GetFormMatten returned. Otherwise the indexer
                // throws, and the grid controllers below are never created.
                currentAnschlussElement.MattenName = formMatten[set.LastAnschlussKorbIndex].MattenName;
                currentAnschlussElement.Laenge = formMatten[set.LastAnschlussKorbIndex].Laenge;
                currentAnschlussElement.Biegung = formMatten[set.LastAnschlussKorbIndex].Biegung;

                step = "default currentDistanzKorb";
                // Same rule for spacer baskets: LastDistanzkorbIndex must be less than the count
                // read from the XML file. The element is taken from the list itself, not copied
                // into a new instance as the connection element is.
                currentDistanzKorb = distanzKoerbe[set.LastDistanzkorbIndex];

                step = "lastMattenTypIndex = " + set.MattenTypIndex.ToString();
                lastMattenTypIndex = set.MattenTypIndex;

                //RuwaEditor
                step = "RuwaEditor Mattenabmessungen abholen";
                clsRuwaEditor RuwaEditor = new clsRuwaEditor();

                // The editor fills the minimum and maximum mat length and width, and the minimum
                // overhangs, through ref parameters. The fields keep their earlier values for
                // anything it does not set.
                RuwaEditor.HoleMattenMinMax(ref minimaleMattenLaenge, ref minimaleMattenBreite, ref maximaleMattenLaenge, ref maximaleMattenBreite);
                RuwaEditor.HoleMinUeberstand(ref minUeberstandL, ref minUeberstandQ);

                step = "... LayerGridController";
                lgc = new LayerGridController(layerGrid);

                step = "lastMattenTypIndex = " + lastMattenTypIndex.ToString();
                // Type index 1 means stock mats. In that case the default element built above is
                // replaced by the stock mat at the grid's selected index, and both grids get the
                // stock names. Every other index keeps the default element and lists the special
                // mat names.
                if (lastMattenTypIndex == 1)
                {
                    // The index from einzelMattenGrid must fall inside lagerMatten. This runs
                    // before emgc is built, so the grid's selection at this moment decides the
                    // mat.
                    currentMattenElement = lagerMatten[(int)einzelMattenGrid.GetSelectedIndex(3)];
                    emgc = new EinzelMattenGridController(einzelMattenGrid, currentMattenElement, GetLagerMattenNames(), lastMattenTypIndex);
                    pmgc = new PolyMattenGridController(polyMattenGrid, currentMattenElement, GetLagerMattenNames(), lastMattenTypIndex);
                }
                else
                {
                    emgc = new EinzelMattenGridController(einzelMattenGrid, currentMattenElement, GetSpezialMattenNames(), lastMattenTypIndex);
                    pmgc = new PolyMattenGridController(polyMattenGrid, currentMattenElement, GetSpezialMattenNames(), lastMattenTypIndex);
                }


                step = "... PropertyGridController";
                pgc = new PropertyGridController(propertyGrid);

                step = "... FemImportGridController";
                figc = new FemImportGridController(femImportGrid);

                step = "... FemViewGridController";
                fvgc = new FemViewGridController(femViewGrid);

                step = "... SelectionGridController";
                sgc = new SelectionGridController(selectionGrid);

                step = "... AnschlussMattenGridController";
                amgc = new AnschlussMattenGridController(anschlussGrid, currentAnschlussElement);

                step = "... UKorbGridController";
                ukgc = new UKorbGridController(uKorbGrid, currentDistanzKorb);

                step = "... PositionierungsGridController";
                pogc = new PositionierungsGridController(positionierungsGrid);

                step = "... MattenAttributeGridController";
                magc = new MattenAttributeGridController(mattenAttributeGrid);

                step = "TaskbarNotifier initialisieren";
                mattenHinweis = new MattenHinweis(taskbarNotifier);

            }
            catch (Exception ex)
            {
                Logger.Log("------------------------------------------------------------------------------");
                Logger.Log(step);
                Logger.Log("------------------------------------------------------------------------------");
                Logger.Log("Exception " + ex.ToString() + " wurde geworfen!");
                Logger.Log("------------------------------------------------------------------------------");
                Logger.Log("Message: " + ex.Message);
                Logger.Log("Source: " + ex.Source);
                Logger.Log("StackTrace: " + ex.StackTrace);
                Logger.Log("TargetSite: " + ex.TargetSite.Name);
                Logger.Log("------------------------------------------------------------------------------");
                throw;
            }
            Logger.Log("--- MainFrame - Init() Ende --------------------------------------------------------------------");
        }
        #endregion

        #region InitEfpMattenViewStifteTabelle()
        private void InitEfpMattenViewStifteTabelle(uscEleView view)
        {
            // The table has five slots, but only pens 0 to 2 are set here: black, red and a teal.
            // Only those three are given colours for the preview.
            clsStiftTabelle tStifte = new clsStiftTabelle(5);

            tStifte.SetPen(0, Utils.ColorToInt(Color.Black), 1);
            tStifte.SetPen(1, Utils.ColorToInt(Color.Red), 1);
            tStifte.SetPen(2, Utils.ColorToInt(Color.FromArgb(51, 153, 153)), 1);

            view.SetStiftTabelle(tStifte);
        }
        #endregion

        #region InitStifteTabelle()
        /// <summary>
        /// Initialisiert die Stiftetabelle des Hauptfensters
        /// </summary>
        /// <param name="view">Objekt, für das die Stiftetabelle initialisiert (allokiert) wird</param>
        private void InitStifteTabelle(uscEleView view)
        {
            int numStifteArt = 3;
            // One pen for each colour in each of three line widths. Pens are grouped by width, so
            // index = (width - 1) * FarbeAC.Length + colour index. With 16 colours, for instance,
            // colour 3 at width 2 is pen 19, and the table holds 48 pens.
            int numStifte = clsFarbauswahl.FarbeAC.Length * numStifteArt;
            this.tStifte = new zenviTix.clsStiftTabelle(numStifte);
            int pos = 0;
            for (int x = 1; x <= numStifteArt; x++)
            {
                for (int n = 0; n < clsFarbauswahl.FarbeAC.Length; n++)
                {
                    tStifte.SetPen(pos, clsFarbauswahl.GetFarbeAC(n), x);
                    pos++;
                }
            }

            // The selection pen comes from Configuration rather than from the colour loop, so it
            // is not part of the width/colour numbering.
            tStifte.StiftMarkieren = Configuration.StiftSelektion;
            view.SetStiftTabelle(tStifte);

            clsFontTabelle tFonts = new clsFontTabelle(1);
            tFonts.SetFont(0, "Arial", false, false);

            view.SetFontTabelle(tFonts);
        }
        #endregion

        #region InitLineTypTabelle()
        /// <summary>
        /// Initialisiert die Linientypentabelle des Hauptfensters
        /// </summary>
        /// <param name="view">Objekt, für das die Linientypentabelle initialisiert (allokiert) wird</param>
        private void InitLineTypTabelle(uscEleView view)
        {
            // Slots 0 to 4 are filled in order: solid, dashed, dash-dot, dot and cross. Callers
            // refer to a line type by this slot number. The second argument matches the number of
            // pattern segments and the third is the length after which the pattern repeats.
            clsLTypeTabelle tLtypes = new clsLTypeTabelle(5);
            // durchgezogene Linie
            tLtypes.SetLType(0, 0, 0.0, null);
            // gestrichelte Linie
            DDPoint[] muster1 = new DDPoint[1];
            muster1[0].x0 = 0.0; muster1[0].y0 = 0.0; muster1[0].x1 = 0.15; muster1[0].y1 = 0.0;
            // One stroke of 0.15 in every 0.3, so dash and gap are the same length.
            tLtypes.SetLType(1, 1, 0.3, muster1);
            // strichpunktiert Linie
            DDPoint[] muster2 = new DDPoint[2];
            muster2[0].x0 = 0.0; muster2[0].y0 = 0.0; muster2[0].x1 = 0.15; muster2[0].y1 = 0.0;
            muster2[1].x0 = 0.200; muster2[1].y0 = 0.0; muster2[1].x1 = 0.21; muster2[1].y1 = 0.0;
            // A 0.15 dash, a gap of 0.05, a short 0.01 stroke from 0.20 to 0.21, then another 0.04
            // of gap to make up the 0.25 repeat.
            tLtypes.SetLType(2, 2, 0.25, muster2);
            // Punkt
            DDPoint[] muster3 = new DDPoint[1];
            muster3[0].x0 = 0.0; muster3[0].y0 = 0.0; muster3[0].x1 = 0.005; muster3[0].y1 = 0.0;
            // A stroke only 0.005 long every 0.10, which draws as a row of points.
            tLtypes.SetLType(3, 1, 0.10, muster3);
            // Kreuz
            DDPoint[] muster4 = new DDPoint[2];
            // Two strokes of 0.02 centred on the origin, one horizontal and one vertical, form a
            // cross that repeats every 0.25.
            muster4[0].x0 = -0.01; muster4[0].y0 = 0.0; muster4[0].x1 = 0.01; muster4[0].y1 = 0.0;
            muster4[1].x0 = 0.0; muster4[1].y0 = -0.01; muster4[1].x1 = 0.0; muster4[1].y1 = 0.01;
            tLtypes.SetLType(4, 2, 0.25, muster4);

            view.SetLTypeTabelle(tLtypes);
        }
        #endregion

        #region InitFolienTabelle()
        /// <summary>
        /// Initialisiert die zu verwendende Folientabelle und übergibt sie an die Ansicht.
        /// </summary>
        /// <param name="view">Das uscEle-Objekt, das die Folientabelle zugeordnet bekommt</param>
        private void InitFolienTabelle(uscEleView view)
        {
            clsFolienTabelle tFolien = new clsFolienTabelle(2);
            // Layer 0 of the preview cannot be snapped to and layer 1 can. Anything placed in the
            // preview must pick its layer with this in mind.
            tFolien.Folie[0].NichtFangen = true;
            tFolien.Folie[1].NichtFangen = false;

            view.SetFolienTabelle(tFolien);
        }
        #endregion


        #region InitMainFolienTabelle()
        private void InitMainFolienTabelle(uscEleView view)
        {
            // The main view has 100 layer slots. The Configuration layer numbers used here and
            // elsewhere must stay below 100.
            mainViewFolien = new clsFolienTabelle(100);
            mainViewFolien.Folie[Configuration.FolieFem].NichtFangen = true;
            // The FEM text layer starts hidden. Like the FEM layer, it can never be snapped to, so
            // picks land on mats and geometry instead of analysis overlays.
            mainViewFolien.Folie[Configuration.FolieFemText].NichtFangen = true;
            mainViewFolien.Folie[Configuration.FolieFemText].Ausgeblendet = true;

            view.SetFolienTabelle(mainViewFolien);
        }
        #endregion

        #region ErstelleEinzelMattenView()
        /// <summary>
        /// Builds the preview elements for one mat, fits the view area to them with a margin factor
        /// of 0.03, then hands them over and redraws. The area is fitted before the elements are
        /// set, and ZeichneNeu comes last so the redraw uses both.
        /// </summary>
        private void ErstelleEinzelMattenView(clsMattenElement me, int pos, double winkel)
        {
            clsElemente elemente = ErstelleVorschauMattenElemente(me, pos, winkel);

            SetMattenViewFlaecheToElemBounds(einzelMattenView, elemente, 0.03);
            einzelMattenView.SetElemente(elemente);

            einzelMattenView.ZeichneNeu();
        }
        #endregion

    }
}
