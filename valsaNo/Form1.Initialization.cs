using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using alraNor;
using calveLio;
using isbBemassung;
using norreRio;
using norviTec;
using raltaVia.Utilities;
using selveTra;
using zenviTix;
using valsaNo.Commands;
using valsaNo.Events;
using valsaNo.GridController;
using valsaNo.Properties;
using valsaNo.Utils;

namespace valsaNo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// These fields are static, so every Form1 instance shares one value of each.
        /// </summary>
        public static bool g_BustIt = false;
        public static bool g_BustIt2 = false;
        public static int g_nTagValue = 5000;

        /// <summary>
        /// Folie der Hilfselemente (Sterne, Faktoren, Einfügepunkte); der DXF-Export lässt sie
        /// wie die Bemaßungsfolie 1000 aus.
        /// </summary>
        public const int HILFSELEMENT_FOLIE = 1001;

        #region Felder

        private String m_strK1 = "LICENSE_KEY_PLACEHOLDER";
        private int m_nK2 = 27;
        private int g_nTickCount;
        private int g_nWaitLoops;
        private int g_nWaitLoops2;

        private Version version;

        // Die aktuell angeklickten Elemente des Projekts; Undo/Redo tauschen das Objekt aus.
        private CurrentProjectElements projectStatus;
        private GridStatus bearbeitungsKnoten;
        private bool projectHasChanged;
        private bool isGridBackStep;

        private CommandManager commandManager;
        private PositionsVerwaltung positionsVerwaltung;

        private ProjektGridController pgc;
        private WandGridController wgc;
        private WandAussparungsGridController wagc;
        private WandSchlitzGridController wsgc;
        private AbgehendeWandGridController awgc;
        private WandSchnittGridController sgc;
        private MatteGridController mgc;
        private BereichsVerlegungGridController bvgc;
        private AnschlussGridController agc;
        private BewehrungsAnschlussGridController bagc;
        private PositionierungsGridController pogc;

        private List<Matte> artec500List;
        private List<Matte> forwa2000List;
        private List<Matte> spezialMattenList;
        private List<BewehrungsAnschlussElement> ebeaList;

        private MaschinenDaten maschinenDaten = new MaschinenDaten();
        private MattenHinweis mattenHinweis;

        private List<Matte> zuVerlegendeMatten = new List<Matte>();
        private List<Matte> selectedMatten = new List<Matte>();
        private List<AnschlussBereich> moeglicheBereiche = new List<AnschlussBereich>();
        private List<MassLinie> massLinien = new List<MassLinie>();

        private DimensionStyle mattenDimStyleAnsicht;
        private DimensionStyle mattenDimStyleHCut;

        // Zeichnungsabstände in m
        private double abst_text_schnitt = 0.25;
        private double abg_wand_ueberstand_schnitt = 0.5;
        private double ueberstand_seite = 0.5;
        private double blickTiefeInM = 0.5;
        private double yPositionUeberschrift;

        private string filePath;
        private string tmpFilePath;
        private List<string> tmpFilePathList = new List<string>();
        private MemoryStream ms;
        private MailSender mailer;

        #endregion

        #region Eigenschaften

        public CurrentProjectElements CurrentProjectElements
        {
            get { return projectStatus; }
            set
            {
                projectStatus = value;
                // Undo/Redo bringen Matten zurück, deren Position die Positionsverwaltung schon
                // entfernt hat; ohne Position schreibt der Writer keine [MATTE]-Gruppe für sie.
                // Sie kommen unter ihrer eigenen Nummer zurück, so wie der Schnappschuss sie hält.
                foreach (object o in projectStatus.CurrentProjekt.AllePositionierbarenElemente)
                {
                    if (o is Matte && !positionsVerwaltung.Positionen.ContainsKey(((Matte)o).PositionsNummer))
                        positionsVerwaltung.AddPositionToListe(((Matte)o).PositionsNummer, (Matte)o);
                }
            }
        }

        public GridStatus CurrentGridStatus
        {
            get { return bearbeitungsKnoten; }
        }

        public bool ProjectHasChanged
        {
            get { return projectHasChanged; }
            set { projectHasChanged = value; }
        }

        public List<Matte> ZuVerlegendeMatten
        {
            get { return zuVerlegendeMatten; }
            set { zuVerlegendeMatten = value; }
        }

        public List<Matte> SelectedMatten
        {
            get { return selectedMatten; }
        }

        public clsElemente AllDrawElements
        {
            get { return allDrawElements; }
        }

        public List<MassLinie> MassLinienListe
        {
            get { return massLinien; }
        }

        public List<BewehrungsAnschlussElement> EbeaListe
        {
            get { return ebeaList; }
        }

        /// <summary>
        /// Die aktuelle Matte als Mattenelement, wie es der Dialog der Normübergreifung liest.
        /// </summary>
        public clsMattenElement CurrentMattenElement
        {
            get { return new ProjectConverter(this).ConvertMatteToClsMattenElement(projectStatus.CurrentMatte); }
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Baut das Hauptfenster mit einem neuen Projekt.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            version = new Version(Assembly.GetExecutingAssembly().GetName().Version.ToString());

            projectStatus = new CurrentProjectElements();
            projectStatus.CurrentProjekt = new Projekt();
            // Die Projektangaben der letzten Sitzung (project.xml) werden übernommen.
            ReadProjectDataFromXml(projectStatus.CurrentProjekt);

            commandManager = new CommandManager(this);
            positionsVerwaltung = PositionsVerwaltung.GetInstance();

            // Mattenlisten und Bewehrungsanschlusselemente aus dem Programmordner
            artec500List = GetMattenFromXmlFile("artec500.xml");
            forwa2000List = GetMattenFromXmlFile("forwa2000.xml");
            spezialMattenList = GetMattenFromXmlFile("spezialmatten.xml");
            ebeaList = GetBewehrungsAnschlussFromXmlFile("EBEA.xml");

            pgc = new ProjektGridController(projektGrid, projectStatus.CurrentProjekt);
            wgc = new WandGridController(wandGrid);
            wagc = new WandAussparungsGridController(aussparungsGrid);
            wsgc = new WandSchlitzGridController(wandSchlitzGrid);
            awgc = new AbgehendeWandGridController(abgehendeWandGrid);
            sgc = new WandSchnittGridController(wandSchnittGrid);
            mgc = new MatteGridController(matteGrid);
            bvgc = new BereichsVerlegungGridController(bereichsGrid);
            agc = new AnschlussGridController(anschlussGrid);
            bagc = new BewehrungsAnschlussGridController(bewehrungsGrid);
            // Zur Auswahl im Bewehrungsgrid: die verschiedenen Bezeichnungen der Elemente
            List<string> ebeaBezeichnungen = new List<string>();
            foreach (BewehrungsAnschlussElement bae in ebeaList)
            {
                if (!ebeaBezeichnungen.Contains(bae.Bezeichnung))
                    ebeaBezeichnungen.Add(bae.Bezeichnung);
            }
            bagc.Bezeichnungen = ebeaBezeichnungen.ToArray();
            pogc = new PositionierungsGridController(positionierungsGrid, positionsVerwaltung);

            mattenHinweis = new MattenHinweis(taskbarNotifier);

            // Überstände in der Ansicht und im Schnitt: klein gegenüber den Wandmaßen
            mattenDimStyleAnsicht = new DimensionStyle();
            mattenDimStyleAnsicht.DIMEXO = 0.0;
            mattenDimStyleAnsicht.DIMEXE = 0.02;
            mattenDimStyleAnsicht.DIMDLE = 0.02;
            mattenDimStyleAnsicht.DIMASZ = 0.04;
            mattenDimStyleAnsicht.DIMTXT = 0.06;
            mattenDimStyleHCut = new DimensionStyle();
            mattenDimStyleHCut.DIMTXT = 0.06;

            abst_pfeil_text = 0.2;
            allDrawElements = new clsElemente();

            InitStifteTabelle(mainView);
            InitLineTypTabelle(mainView);
            InitFolienTabelle(mainView);

            // Ausgangszustand wie nach "Neu", mit dem eingelesenen Projekt
            DisableUndoToolBtn();
            DisableRedoToolBtn();
            InitTreeView();
            UpdateProjectGrid();
            SwitchCurrentGridPanel(GridStatus.Projekt);
            UpdateAddToolbarAndMenueBtns();
            UpdateView();
        }

        /// <summary>
        /// Baut das Hauptfenster und öffnet die übergebene Datei; Program übergibt "", wenn kein
        /// .rtw-Argument dabei war.
        /// </summary>
        public Form1(string file)
            : this()
        {
            if (file != "")
            {
                this.filePath = file;
                OpenFile(file);
            }
        }

        /// <summary>
        /// Mono zeigt ein maximiertes Fenster mit schon erzeugtem Handle; schließt Form1_Load es
        /// dabei (Lizenzprüfung), ist es danach entsorgt. Das Fenster ist dann zu, wie unter .NET.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            try
            {
                base.SetVisibleCore(value);
            }
            catch (ObjectDisposedException) when (IsDisposed)
            {
            }
        }

        #endregion

        #region Tabellen der Ansicht

        /// <summary>
        /// Stifte: jede AutoCAD-Farbe in drei Breiten, Index = (Breite - 1) * Farbanzahl + Farbe.
        /// </summary>
        private void InitStifteTabelle(uscEleView view)
        {
            int numStifteArt = 3;
            int numStifte = clsFarbauswahl.FarbeAC.Length * numStifteArt;
            clsStiftTabelle tStifte = new clsStiftTabelle(numStifte);
            int pos = 0;
            for (int x = 1; x <= numStifteArt; x++)
            {
                for (int n = 0; n < clsFarbauswahl.FarbeAC.Length; n++)
                {
                    tStifte.SetPen(pos, clsFarbauswahl.GetFarbeAC(n), x);
                    pos++;
                }
            }
            tStifte.StiftMarkieren = Settings.Default.StiftSelection;
            view.SetStiftTabelle(tStifte);

            clsFontTabelle tFonts = new clsFontTabelle(1);
            tFonts.SetFont(0, "Arial", false, false);
            view.SetFontTabelle(tFonts);
        }

        /// <summary>
        /// Linientypen unter den Nummern der Einstellungen: durchgehend, gestrichelt, gepunktet,
        /// strichpunktiert.
        /// </summary>
        private void InitLineTypTabelle(uscEleView view)
        {
            clsLTypeTabelle tLtypes = new clsLTypeTabelle(5);
            tLtypes.SetLType(Settings.Default.LineTypeDurchgehend, 0, 0.0, null);
            DDPoint[] strich = new DDPoint[1];
            strich[0].x0 = 0.0; strich[0].y0 = 0.0; strich[0].x1 = 0.15; strich[0].y1 = 0.0;
            tLtypes.SetLType(Settings.Default.LineTypeGestrichelt, 1, 0.3, strich);
            DDPoint[] punkt = new DDPoint[1];
            punkt[0].x0 = 0.0; punkt[0].y0 = 0.0; punkt[0].x1 = 0.005; punkt[0].y1 = 0.0;
            tLtypes.SetLType(Settings.Default.LineTypeGepunktet, 1, 0.10, punkt);
            DDPoint[] strichPunkt = new DDPoint[2];
            strichPunkt[0].x0 = 0.0; strichPunkt[0].y0 = 0.0; strichPunkt[0].x1 = 0.15; strichPunkt[0].y1 = 0.0;
            strichPunkt[1].x0 = 0.200; strichPunkt[1].y0 = 0.0; strichPunkt[1].x1 = 0.21; strichPunkt[1].y1 = 0.0;
            tLtypes.SetLType(Settings.Default.LineTypeStrichPunkt, 2, 0.25, strichPunkt);
            view.SetLTypeTabelle(tLtypes);
        }

        /// <summary>
        /// Folien bis zur Hilfselementfolie; Bemaßung (1000) und Hilfselemente werden nicht gefangen.
        /// </summary>
        private void InitFolienTabelle(uscEleView view)
        {
            clsFolienTabelle tFolien = new clsFolienTabelle(HILFSELEMENT_FOLIE);
            tFolien.Folie[1000].NichtFangen = true;
            tFolien.Folie[HILFSELEMENT_FOLIE].NichtFangen = true;
            view.SetFolienTabelle(tFolien);
        }

        #endregion

        #region Ansicht

        /// <summary>
        /// Baut den Baum für das aktuelle Projekt neu auf und wählt den Projektknoten.
        /// </summary>
        private void InitTreeView()
        {
            FillTreeView(projectStatus.CurrentProjekt);
            this.treeView.SelectedNode = treeView.Nodes[0];
            this.treeView.Select();
        }

        /// <summary>
        /// Zeichnet die aktuelle Wand neu: vorne die Ansicht, rechts daneben die vertikalen
        /// Schnitte, darunter die horizontalen Schnitte und, falls gewünscht, die Ansicht hinten.
        /// </summary>
        public void UpdateView()
        {
            allDrawElements.ClearElemente();
            massLinien.Clear();

            Wand wand = projectStatus.CurrentWand;
            if (wand != null)
            {
                DrawAnsicht(wand);
                foreach (Matte m in selectedMatten)
                    DrawMattenSelection(m);
                if (projectStatus.CurrentMatte != null && projectStatus.CurrentMattenBiegung != null)
                    DrawBiegePositionAnsicht(projectStatus.CurrentMatte);

                // Abstand zwischen den Zeichnungsteilen; eine Wand ohne Maße zeichnet nichts,
                // dann gelten ihre Kanten.
                double abstand = 1.0;
                foreach (WandSchnitt ws in wand.WandSchnitte)
                {
                    if (ws.Richtung == Ausrichtung.Vertikal)
                        DrawVertikalWand(ws, Math.Max(GetMaxXFromAllDrawElements(), wand.Laenge) + abstand + abg_wand_ueberstand_schnitt + 0.5 * wand.Dicke);
                }
                DrawBemassungVerticalSchnitt(wand);
                foreach (WandSchnitt ws in wand.WandSchnitte)
                {
                    if (ws.Richtung == Ausrichtung.Horizontal)
                        DrawHorizontalWand(ws, Math.Min(GetMinYFromAllDrawElements(), 0.0) - abstand - 0.5 * wand.Dicke - 3 * abst_text_schnitt - 0.15);
                }
                if (wand.ZeigeHinteransicht)
                    DrawAnsichtVonHinten(wand, Math.Min(GetMinYFromAllDrawElements(), 0.0) - abstand - 3 * abst_text_schnitt - 0.15 - wand.DeckenDickeOben);
            }

            allDrawElements.StartElement = 0;
            allDrawElements.EndeElement = allDrawElements.EleModell.Count - 1;
            mainView.SetElemente(allDrawElements);
            mainView.ZeichneNeu();
        }

        /// <summary>
        /// Zeichnet neu und passt die Zeichenfläche allen Elementen an.
        /// </summary>
        public void UpdateViewWithZoom()
        {
            UpdateView();
            if (allDrawElements.EleModell.Count > 0)
            {
                double rand = 0.3;
                mainView.SetPlotFlaeche(GetMinXFromAllDrawElements() - rand, GetMinYFromAllDrawElements() - rand,
                                        GetMaxXFromAllDrawElements() + rand, GetMaxYFromAllDrawElements() + rand);
                mainView.SetZoomZurueck();
            }
        }

        /// <summary>
        /// Meldet eine geänderte Verteilung an die Positionsverwaltung.
        /// </summary>
        public void OnVerteilungChanged(VerteilungChangedEventArgs e)
        {
            positionsVerwaltung.verteilungChangedEventHandler(this, e);
        }

        #endregion

        #region NATIVE FUNCTIONS

        /// <summary>
        /// cinst.dll lädt hier nicht; der Aufruf geht an ihren Ersatz in stubs/cinst.
        /// </summary>
        public static int SetProcessID(int callerID) => cinst.Cinst.SetProcessID(callerID);

        /// <summary>
        /// Schreibt den Anwendungsdaten-Ordner des Benutzers in path (Ersatz in stubs/cinst).
        /// </summary>
        private static int UserPath(StringBuilder path) => cinst.Cinst.UserPath(path);

        /// <summary>
        /// Returns the user data folder as written by UserPath; its return value is discarded.
        /// </summary>
        public static string getUserPath()
        {
            StringBuilder path = new StringBuilder(256);
            UserPath(path);
            return path.ToString();
        }

        /// <summary>
        /// Integer square root by truncation toward zero.
        /// </summary>
        private long getV3(long s)
        {
            return (long)Math.Sqrt((double)s);
        }

        /// <summary>
        /// Textlänge in Zeichnungseinheiten (Funktion der Druck-DLL, geschrieben in zenviTix.Win32Support).
        /// </summary>
        public static double RechneFontLaenge(string TextInfo, int Anzahl, double Hoehe, double BreFaktor, string NameFont, int weight, int chs) => zenviTix.Win32Support.RechneFontLaenge(TextInfo, Anzahl, Hoehe, BreFaktor, NameFont, weight, chs);

        #endregion
	}
}// end of namespace valsaNo
