using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using norviTec;
using AxFLPROPLIST_Ellelor;
using norreRio;
using raltaVia.Utilities;
using raltaVia.Commands;
using zenviTix;
using raltaVia.Controller.GridController;
using raltaVia.States.Views;
using calveLio;
using zenlalixToolBox7.Memento;
using raltaVia.States;

namespace raltaVia
{
    public partial class MainFrame : Form
    {
        #region FIELDS

        public int g_nTickCount;
        private int g_nWaitLoops;
        private int m_nWaitLoop;
        private int g_nWaitLoops2;
        private int m_nWaitLoop2;
        private string filePath;
        private string tmpFilePath;
        private Version version;
        private MattenHinweis mattenHinweis;
        private clsObvozoTec ruwaTec;
        private ResultObvozoLesen rl;
        private clsDistanzKorb currentDistanzKorb;
        private int anzahlProduktGruppen;
        private double umrissAbstand;
        private clsMattenElement[] dateiMatten;
        private clsMattenElement currentMattenElement;
        private clsMattenElement currentAnschlussElement;
        private clsFemElement currentFemElement;
        private ViewEditModus viewEditMode;
        private ViewEditModus previousMode;
        private ViewEditModus tmpMode;
        private ViewState viewState;
        private int einzelMattenViewPos;
        private LayerGridController lgc;
        private EinzelMattenGridController emgc;
        private PolyMattenGridController pmgc;
        private PropertyGridController pgc;
        private FemImportGridController figc;
        private FemViewGridController fvgc;
        private SelectionGridController sgc;
        private AnschlussMattenGridController amgc;
        private UKorbGridController ukgc;
        private PositionierungsGridController pogc;
        private MattenAttributeGridController magc;
        private clsFolienTabelle mainViewFolien;
        private clsStiftTabelle tStifte;
        private int mattenPositionsZaehler;
        private MainFrame.BewehrungsLage bewLage;
        /// <summary>
        /// The public mode fields can be written from outside without going through a property.
        /// </summary>
        public MainFrame.AnschlussMode mode;
        public MainFrame.DistanzkorbMode dKorbMode;
        private MainFrame.UmrissMode umrissMode;
        private clsElement prevSelElem;
        private int femGridAnzHL;
        private CommandManager cmdManager;
        private CommandManagerObenX cmdManagerObenX;
        private CommandManagerObenY cmdManagerObenY;
        private CommandManagerUntenX cmdManagerUntenX;
        private CommandManagerUntenY cmdManagerUntenY;
        private clsMattenReihe selectedReihe;
        private Positionierung positionierung;
        private clsObvozoTec ruwaCompareCopy;
        private IMemento viewMemento;
        private DDPoint eleMinMax;
        private MailSender mailer;
        private int lastMattenTypIndex;
        private double maximaleMattenLaenge;
        private double maximaleMattenBreite;
        private double minimaleMattenLaenge;
        private double minimaleMattenBreite;
        private int minUeberstandL;
        private int minUeberstandQ;
        private bool isApplicationExitCanceled;
        private bool isInitialized;

        #endregion

        #region CONTROLS

        private MenuStrip menuStrip;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private StatusStrip statusStrip;
        private ToolStripContainer toolStripContainer;
        private SplitContainer verticalSplit;
        private SplitContainer horizontalSplit;
        private uscEleView mainView;
        private ToolStripMenuItem mattenToolStripMenuItem;
        private ToolStripMenuItem imPolygonVerlegenToolStripMenuItem;
        private ToolStripMenuItem einzelnVerlegenToolStripMenuItem;
        private OpenFileDialog openTWRFileDialog;
        private AxFLPropList polyMattenGrid;
        private ContextMenuStrip viewPolyModeCM;
        private ToolStripMenuItem zurückToolStripMenuItem;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private ToolStripMenuItem wiederholenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem bearbeitenToolStripMenuItem;
        private ToolStripMenuItem rückgängigToolStripMenuItem;
        private ToolStripMenuItem wiederholenToolStripMenuItem1;
        private ToolStripMenuItem öffnenToolStripMenuItem;
        private ToolStripMenuItem speichernToolStripMenuItem;
        private ToolStripMenuItem speichernUnterToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private SaveFileDialog saveTWRFileDialog;
        private AxFLPropList layerGrid;
        private AxFLPropList einzelMattenGrid;
        private ToolStripStatusLabel mattenStatusLabel;
        private Panel einzelMattenPanel;
        private Panel polyMattenPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private uscEleView einzelMattenView;
        private ContextMenuStrip viewEinzelModeCM;
        private ToolStripMenuItem einzelverlegungBeendenToolStripMenuItem;
        private ToolStripMenuItem rückgängigToolStripMenuItem1;
        private ToolStripMenuItem wiederholenToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip selectMatteModeCM;
        private ToolStripMenuItem bearbeitenToolStripMenuItem1;
        private TableLayoutPanel tableLayoutPanel2;
        private PictureBox ruwaLogo;
        private ToolStrip toolStrip1;
        private ToolStripButton neuToolStripButton;
        private ToolStripButton öffnenToolStripButton;
        private ToolStripButton speichernToolStripButton;
        private ToolStripButton druckenToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton hilfeToolStripButton;
        private ToolStripButton undoToolBtn;
        private ToolStripButton redoToolBtn;
        private ToolStripSeparator toolStripSeparator4;
        private AxFLPropList propertyGrid;
        private Panel femImportPanel;
        private AxFLPropList femImportGrid;
        private Panel femViewPanel;
        private AxFLPropList femViewGrid;
        private ToolStripMenuItem importierenToolStripMenuItem;
        private ToolStripMenuItem grundrissToolStripMenuItem;
        private ToolStripMenuItem fEMDatenToolStripMenuItem;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripStatusLabel statusProgressLbl;
        private ToolStripMenuItem selektionLöschenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem beendenToolStripMenuItem;
        /// <summary>
        /// Public field, and also exposed through the Worker property; both give the same instance.
        /// </summary>
        public BackgroundWorker bgWorker;
        private ToolStripMenuItem übernehmenToolStripMenuItem;
        private ToolStripMenuItem hilfeToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripStatusLabel statusViewLbl;
        private ToolStripMenuItem löschenToolStripMenuItem;
        private ContextMenuStrip normalModeCM;
        private ToolStripMenuItem matteSelelktierenToolStripMenuItem;
        private ToolStripMenuItem verlegungSelektierenToolStripMenuItem;
        private ToolStripMenuItem umrissSelektierenToolStripMenuItem1;
        private ToolStripMenuItem druckenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem verlegungBearbeitenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ContextMenuStrip selectMultiMatteModeCM;
        private ToolStripMenuItem gesamteVerleToolStripMenuItem;
        private ToolStripMenuItem mattenBearbeitenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem gesamteVerlegungWählenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem löschenToolStripMenuItem1;
        private ContextMenuStrip selectVerlegungModeCM;
        private ToolStripMenuItem verlegungBearbeitenToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem löschenToolStripMenuItem2;
        private ToolStrip toolStrip2;
        private ToolStripButton messenToolBtn;
        private ToolStripLabel xLbl;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripTextBox toolStripTextBox2;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripTextBox toolStripTextBox3;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripTextBox toolStripTextBox4;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem abbrechenToolStripMenuItem;
        private ToolStripMenuItem reiheWählenToolStripMenuItem;
        private ToolStripMenuItem reiheWählenToolStripMenuItem1;
        private ToolStripMenuItem detaildarstellungToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem reiheBearbeitenToolStripMenuItem;
        private Panel selectionPanel;
        private AxFLPropList selectionGrid;
        private ContextMenuStrip selectRowModeCM;
        private ToolStripMenuItem extrasToolStripMenuItem;
        private ToolStripMenuItem einstellungenToolStripMenuItem;
        private ToolStripMenuItem splashScreenAnzeigenToolStripMenuItem;
        private Panel anschlussPanel;
        private AxFLPropList anschlussGrid;
        private Panel uKorbPanel;
        private AxFLPropList uKorbGrid;
        private ContextMenuStrip uKorbModeCM;
        private ToolStripMenuItem rückgängigToolStripMenuItem2;
        private ToolStripMenuItem wiederholenToolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem schließenToolStripMenuItem1;
        private ToolStripMenuItem abbrechenToolStripMenuItem1;
        private ToolStripMenuItem ansichtToolStripMenuItem;
        private ToolStripMenuItem lagenToolStripMenuItem;
        private ToolStripMenuItem untereLageInXToolStripMenuItem;
        private ToolStripMenuItem untereLageInYToolStripMenuItem;
        private ToolStripMenuItem obereLageInXToolStripMenuItem;
        private ToolStripMenuItem obereLageInYToolStripMenuItem;
        private ContextMenuStrip anschlussModeCM;
        private ToolStripMenuItem rückgängigToolStripMenuItem3;
        private ToolStripMenuItem wiederholenToolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem abbrechenToolStripMenuItem2;
        private ToolStripMenuItem exportierenToolStripMenuItem;
        private ToolStripMenuItem mattenToolStripMenuItem1;
        private ToolStripMenuItem grundrißToolStripMenuItem;
        private ToolStripMenuItem übernehmenToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem anschlusssystemeToolStripMenuItem;
        private ToolStripMenuItem distanzkörbeToolStripMenuItem;
        private PictureBox logoPicBox;
        private ToolStripMenuItem ruwaTecHandbuchToolStripMenuItem;
        private ToolStripButton mailToolStripButton;
        private ToolStripButton selectionStripButton;
        private ToolStripButton femToolBtn;
        private ToolStripButton polyStripButton;
        private ToolStripButton einzelStripButton;
        private ToolStripButton anschlussStripButton;
        private ToolStripButton uKorbStripButton;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripButton untenXToolBtn;
        private ToolStripButton untenYToolBtn;
        private ToolStripButton obenXToolBtn;
        private ToolStripButton obenYToolBtn;
        private ToolStripButton detailToolStripBtn;
        private ToolStripSeparator toolStripSeparator19;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lageLbl;
        private Panel positionierungsPanel;
        private AxFLPropList positionierungsGrid;
        private ToolStripButton positionierungStripButton;
        private ToolStripMenuItem neuToolStripMenuItem;
        private TaskbarNotifier.TaskbarNotifier taskbarNotifier;
        private ToolStripMenuItem mattenattributeToolStripMenuItem;
        private Panel attributePanel;
        private AxFLPropList mattenAttributeGrid;
        private ToolStripMenuItem mattenattributeToolStripMenuItem1;
        private ContextMenuStrip selectPositionModeCM;
        private ToolStripMenuItem mattenattributeToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem löschenToolStripMenuItem3;
        private ToolStripMenuItem mattenattributeToolStripMenuItem3;
        private ContextMenuStrip selectAnschlussModeCM;
        private ToolStripMenuItem mattenattributeToolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem löschenToolStripMenuItem4;
        private ContextMenuStrip selectUKorbModeCM;
        private ToolStripMenuItem attributeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem löschenToolStripMenuItem5;
        private ToolStripMenuItem ersteSchritteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator28;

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
        /// Returns the user data folder as written by the native UserPath call. The int that
        /// UserPath returns is discarded, so callers only ever see the buffer's text.
        /// </summary>
        public static string getUserPath()
        {
            // The capacity sets the size of the buffer the native side may write into, so the path
            // has to fit within 256 characters. Changing this number changes what the native call
            // can return.
            StringBuilder path = new StringBuilder(256);
            UserPath(path);
            return path.ToString();
        }

        /// <summary>
        /// Integer square root by truncation toward zero. For example, s = 10 gives sqrt 3.16...,
        /// which becomes 3, and s = 16 gives 4. A negative s makes Math.Sqrt return NaN, and C#
        /// leaves NaN-to-long conversion unspecified. Above 2^53, s no longer converts to double
        /// exactly, so the result can be off by one near perfect squares.
        /// </summary>
        private long getV3(long s)
        {
            return (long)Math.Sqrt((double)s);
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Plain pass-through with no checks. It stores exactly what is assigned, including null.
        /// </summary>
        public clsUmriss CurrentUmriss
        {
            get { return currentUmriss; }
            set { currentUmriss = value; }
        }

        public clsVerteilung CurrentVerteilung
        {
            get { return currentVerteilung; }
            set { currentVerteilung = value; }
        }

        public clsAnschlussVerteilung CurrentAnschlussVerteilung
        {
            get { return currentAnschlussVerteilung; }
            set { currentAnschlussVerteilung = value; }
        }

        public clsUKorbVerteilung CurrentDistanzKorbVerteilung
        {
            get { return currentDistanzKorbVerteilung; }
            set { currentDistanzKorbVerteilung = value; }
        }

        /// <summary>
        /// Kept apart from CurrentAnschlussElement even though both hold a clsMattenElement, so
        /// setting one never changes the other.
        /// </summary>
        public clsMattenElement CurrentMattenElement
        {
            get { return currentMattenElement; }
            set { currentMattenElement = value; }
        }

        public clsFemElement CurrentFemElement
        {
            get { return currentFemElement; }
            set { currentFemElement = value; }
        }

        /// <summary>
        /// Separate slot from CurrentMattenElement, though of the same type.
        /// </summary>
        public clsMattenElement CurrentAnschlussElement
        {
            get { return currentAnschlussElement; }
            set { currentAnschlussElement = value; }
        }

        public clsDistanzKorb CurrentDistanzKorb
        {
            get { return currentDistanzKorb; }
            set { currentDistanzKorb = value; }
        }

        public clsRandMarkierung CurrentRandMarkierung
        {
            get { return currentRandMarkierung; }
            set { currentRandMarkierung = value; }
        }

        /// <summary>
        /// Chooses among the four per-layer lists by which layer toolbar button is checked. The
        /// getter and setter both test unten X, unten Y, oben X, oben Y in that order, so if
        /// several buttons are checked the first one wins. The getter returns null when none is
        /// checked, and a set in that state does nothing. The same routing holds for
        /// CurrentUKorbListe, CurrentVerteilungsListe and CurrentAnschlussListe, so all four always
        /// point to the same layer.
        /// </summary>
        public List<clsUmriss> CurrentUmrissListe
        {
            get
            {
                if (untenXToolBtn.Checked) return umrissListeUntenX;
                if (untenYToolBtn.Checked) return umrissListeUntenY;
                if (obenXToolBtn.Checked) return umrissListeObenX;
                if (obenYToolBtn.Checked) return umrissListeObenY;
                return null;
            }
            // Only the field for the active layer is replaced; the other three layers keep their
            // lists.
            set
            {
                if (untenXToolBtn.Checked) umrissListeUntenX = value;
                else if (untenYToolBtn.Checked) umrissListeUntenY = value;
                else if (obenXToolBtn.Checked) umrissListeObenX = value;
                else if (obenYToolBtn.Checked) umrissListeObenY = value;
            }
        }

        /// <summary>
        /// Same layer routing as CurrentUmrissListe. It returns null when no layer button is
        /// checked, so callers must handle null.
        /// </summary>
        public List<clsUKorbVerteilung> CurrentUKorbListe
        {
            get
            {
                if (untenXToolBtn.Checked) return uKorbListeUntenX;
                if (untenYToolBtn.Checked) return uKorbListeUntenY;
                if (obenXToolBtn.Checked) return uKorbListeObenX;
                if (obenYToolBtn.Checked) return uKorbListeObenY;
                return null;
            }
            set
            {
                if (untenXToolBtn.Checked) uKorbListeUntenX = value;
                else if (untenYToolBtn.Checked) uKorbListeUntenY = value;
                else if (obenXToolBtn.Checked) uKorbListeObenX = value;
                else if (obenYToolBtn.Checked) uKorbListeObenY = value;
            }
        }

        /// <summary>
        /// Same layer routing as CurrentUmrissListe. If this and the other layer lists are read
        /// while the checked button changes, they can come from different layers.
        /// </summary>
        public List<clsVerteilung> CurrentVerteilungsListe
        {
            get
            {
                if (untenXToolBtn.Checked) return verteilungsListeUntenX;
                if (untenYToolBtn.Checked) return verteilungsListeUntenY;
                if (obenXToolBtn.Checked) return verteilungsListeObenX;
                if (obenYToolBtn.Checked) return verteilungsListeObenY;
                return null;
            }
            set
            {
                if (untenXToolBtn.Checked) verteilungsListeUntenX = value;
                else if (untenYToolBtn.Checked) verteilungsListeUntenY = value;
                else if (obenXToolBtn.Checked) verteilungsListeObenX = value;
                else if (obenYToolBtn.Checked) verteilungsListeObenY = value;
            }
        }

        /// <summary>
        /// Same layer routing as CurrentUmrissListe. Switching the checked button changes which
        /// list both the getter and the setter see.
        /// </summary>
        public List<clsAnschlussVerteilung> CurrentAnschlussListe
        {
            get
            {
                if (untenXToolBtn.Checked) return anschlussListeUntenX;
                if (untenYToolBtn.Checked) return anschlussListeUntenY;
                if (obenXToolBtn.Checked) return anschlussListeObenX;
                if (obenYToolBtn.Checked) return anschlussListeObenY;
                return null;
            }
            set
            {
                if (untenXToolBtn.Checked) anschlussListeUntenX = value;
                else if (untenYToolBtn.Checked) anschlussListeUntenY = value;
                else if (obenXToolBtn.Checked) anschlussListeObenX = value;
                else if (obenYToolBtn.Checked) anschlussListeObenY = value;
            }
        }

        /// <summary>
        /// Stores the value as given. Nothing here checks for negative values, zero or NaN.
        /// </summary>
        public double CurrentUmrissAbstand
        {
            get { return umrissAbstand; }
            set { umrissAbstand = value; }
        }

        public ToolStripStatusLabel StatusLabel
        {
            get { return mattenStatusLabel; }
        }

        public ToolStripStatusLabel StatusViewLabel
        {
            get { return statusViewLbl; }
        }

        public ToolStripProgressBar ProgressBar
        {
            get { return toolStripProgressBar1; }
        }

        /// <summary>
        /// Returns bearbeitenToolStripMenuItem1, not the top-level bearbeitenToolStripMenuItem in
        /// the menu bar.
        /// </summary>
        public ToolStripMenuItem MatteBearbeitenMenuItem
        {
            get { return bearbeitenToolStripMenuItem1; }
        }

        public ToolStripMenuItem MattenBearbeitenMenuItem
        {
            get { return mattenBearbeitenToolStripMenuItem; }
        }

        public ToolStripMenuItem ReiheBearbeitenMenuItem
        {
            get { return reiheBearbeitenToolStripMenuItem; }
        }

        /// <summary>
        /// Returns verlegungBearbeitenToolStripMenuItem1, not verlegungBearbeitenToolStripMenuItem.
        /// </summary>
        public ToolStripMenuItem VerteilungBearbeitenMenuItem
        {
            get { return verlegungBearbeitenToolStripMenuItem1; }
        }

        public ToolStripMenuItem DetailsAnzeigenMenuItem
        {
            get { return detaildarstellungToolStripMenuItem; }
        }

        /// <summary>
        /// Returns schließenToolStripMenuItem1, not schließenToolStripMenuItem.
        /// </summary>
        public ToolStripMenuItem SchliessenCMUKMenuItem
        {
            get { return schließenToolStripMenuItem1; }
        }

        /// <summary>
        /// Returns übernehmenToolStripMenuItem1, not übernehmenToolStripMenuItem.
        /// </summary>
        public ToolStripMenuItem UebernehmenCMUKMenuItem
        {
            get { return übernehmenToolStripMenuItem1; }
        }

        /// <summary>
        /// These context-menu properties hand out the live designer instances. Callers that change
        /// items or visibility change the menu the user actually sees.
        /// </summary>
        public ContextMenuStrip EinzelMattenModusCM
        {
            get { return viewEinzelModeCM; }
        }

        public ContextMenuStrip PolyMattenModusCM
        {
            get { return viewPolyModeCM; }
        }

        public ContextMenuStrip SelectMatteModusCM
        {
            get { return selectMatteModeCM; }
        }

        public ContextMenuStrip SelectMultiMatteModusCM
        {
            get { return selectMultiMatteModeCM; }
        }

        public ContextMenuStrip SelectVerlegungModeCM
        {
            get { return selectVerlegungModeCM; }
        }

        public ContextMenuStrip SelectPositionModeCM
        {
            get { return selectPositionModeCM; }
        }

        public ContextMenuStrip SelectAnschlussModeCM
        {
            get { return selectAnschlussModeCM; }
        }

        public ContextMenuStrip SelectUKorbModeCM
        {
            get { return selectUKorbModeCM; }
        }

        public ContextMenuStrip NormalModusCM
        {
            get { return normalModeCM; }
        }

        public ContextMenuStrip UKorbModusCM
        {
            get { return uKorbModeCM; }
        }

        public ContextMenuStrip AnschlussModusCM
        {
            get { return anschlussModeCM; }
        }

        public uscEleView MainView
        {
            get { return mainView; }
        }

        public SplitContainer MainSplitt
        {
            get { return verticalSplit; }
        }

        /// <summary>
        /// Returns the same object as the public bgWorker field, so code reaching the worker either
        /// way shares one instance and its event handlers.
        /// </summary>
        public BackgroundWorker Worker
        {
            get { return bgWorker; }
        }

        public MainFrame.UmrissMode UmrissEingabeStatus
        {
            get { return umrissMode; }
            set { umrissMode = value; }
        }

        public clsElemente FemDrawingElements
        {
            get { return femNodeDrawElements; }
        }

        /// <summary>
        /// Unlike most properties here, the temporary drawing collections have setters, so callers
        /// may swap in a whole new collection instead of only editing it.
        /// </summary>
        public clsElemente TmpDrawingElements
        {
            get { return tmpDrawElements; }
            set { tmpDrawElements = value; }
        }

        public clsElemente TmpMattenDrawingElements
        {
            get { return tmpMattenDrawElements; }
            set { tmpMattenDrawElements = value; }
        }

        public clsElemente TmpAnschlussDrawingElements
        {
            get { return tmpAnschlussDrawElements; }
            set { tmpAnschlussDrawElements = value; }
        }

        public clsElemente RandMarkierungDrawingElements
        {
            get { return randMarkierungDrawing; }
            set { randMarkierungDrawing = value; }
        }

        /// <summary>
        /// Read-only view of einzelMattenViewPos; it can only be changed from inside MainFrame.
        /// </summary>
        public int MattenEFP
        {
            get { return einzelMattenViewPos; }
        }

        public clsFolienTabelle MainViewFolien
        {
            get { return mainViewFolien; }
        }

        public clsStiftTabelle StifteTabelle
        {
            get { return tStifte; }
        }

        /// <summary>
        /// The grid controllers are exposed without setters, so only MainFrame can replace them.
        /// These getters return whatever the field holds, including null before a controller is
        /// assigned.
        /// </summary>
        public PolyMattenGridController PolyMattenGridController
        {
            get { return pmgc; }
        }

        public EinzelMattenGridController EinzelMattenGridController
        {
            get { return emgc; }
        }

        public FemViewGridController FemViewGridController
        {
            get { return fvgc; }
        }

        public SelectionGridController SelectionGridController
        {
            get { return sgc; }
        }

        public AnschlussMattenGridController AnschlussMattenGridController
        {
            get { return amgc; }
        }

        public UKorbGridController UKorbGridController
        {
            get { return ukgc; }
        }

        public PositionierungsGridController PositionierungsGridController
        {
            get { return pogc; }
        }

        /// <summary>
        /// Returns the live ActiveX property grid control; changes made through this reference act
        /// on the grid on screen.
        /// </summary>
        public AxFLPropList PolyMattenGrid
        {
            get { return polyMattenGrid; }
        }

        public AxFLPropList EinzelMattenGrid
        {
            get { return einzelMattenGrid; }
        }

        /// <summary>
        /// The panels are returned as references to the on-screen controls, so callers can show,
        /// hide or re-parent them directly.
        /// </summary>
        public Panel PolyMattenPanel
        {
            get { return polyMattenPanel; }
        }

        public Panel EinzelMattenPanel
        {
            get { return einzelMattenPanel; }
        }

        public Panel FemImportPanel
        {
            get { return femImportPanel; }
        }

        public Panel FemViewPanel
        {
            get { return femViewPanel; }
        }

        public Panel SelectionPanel
        {
            get { return selectionPanel; }
        }

        public Panel AnschlussPanel
        {
            get { return anschlussPanel; }
        }

        public Panel UKorbPanel
        {
            get { return uKorbPanel; }
        }

        public Panel PositionierungsPanel
        {
            get { return positionierungsPanel; }
        }

        #endregion
    }
}
