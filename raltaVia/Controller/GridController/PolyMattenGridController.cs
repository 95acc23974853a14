/*
 * Keeps the settings of a polygon mat layout in private fields and mirrors them into an ActiveX
 * property grid, where each row is addressed by one of the public item IDs. The constructor copies
 * size and lap values from a mat element, asks an editor object for the minimum and maximum mat
 * sizes, sets defaults and calls InitGrid, which clears the grid and adds every row. Later,
 * callers set properties or call SetCurrentMattenValues, and UpdateGrid writes the fields back
 * into the existing rows and switches rows on or off. The steel grade and diameter getters read
 * the grid's current selection rather than the fields, so they work only after InitGrid has
 * created those rows.
 */
using System;
using FLPROPLIST_Ellelor;
using AxFLPROPLIST_Ellelor;
using norviTec;
using selveTra;

namespace raltaVia.Controller.GridController
{
	/// <summary>
	/// Clone is shallow, so a copy shares the same grid control and the same array fields as the
	/// original.
	/// </summary>
	public class PolyMattenGridController : System.ICloneable
	{
		/// <summary>
		/// Every read and write of row values goes through this control, keyed by the item IDs
		/// below.
		/// </summary>
		private AxFLPropList		grid;

		// Kategorienamen
		const string catGeometrie		=	"Geometrie";
		const string catMatte			=	"Matten";

		// definiert, welche ItemID's es im Grid "PropList" gibt
		public const int	idAuflTiefe				=	1;
		public const int	idElemInfo				=	2;
		public const int	idPolyCloseBtn			=	3;
		public const int	idMattenTyp				=	4;
		public const int	idMattenBez				=	5;
		public const int	idMattenAuswahl			=	6;
		public const int	idVerlWnkl				=	7;
		public const int	idMattenLaenge			=	8;
		public const int	idMattenBreite			=	9;
		public const int	idMattenLUeb			=	29;
		public const int	idMattenQUeb			=	11;
		public const int	idMattenDiagLage		=	12;
		public const int	idMattenVert			=	13;
		public const int	idMattenColor			=	14;
		public const int	idBauteilfaktor			=	15;
		public const int	idVerlegeFaktor			=	16;
		public const int	idGrundBewehrung		=	17;
		public const int	idStahlguete			=	18;
		public const int	idDurchmesserLaengs		=	19;
		public const int	idAbstandLaengs			=	20;
		public const int	idDurchmesserQuer		=	21;
		public const int	idAbstandQuer			=	22;
		public const int	idVerlegeHilfeBtn		=	23;
		public const int	idAnzReihen				=	24;
		public const int	idVerlegeBreite			=	25;
		public const int	idVerlegeAnfang			=	26;
		public const int	idVerlegeEnde			=	27;
		public const int    idUebernehmenBtn        =   28;

		#region Variables for Mattenverlegung

		// Anzeige im Griet
		double		auflagerTiefe	=	0.0;
		string		elementInfo		=	"";
		string		mattenBez		=	"";
		/// <summary>
		/// Holds the mat names passed to the constructor; SetCurrentMattenValues searches it by
		/// name to find the selected index.
		/// </summary>
		string[]	mattenAuswahl;
		/// <summary>
		/// Always points at one of the two fixed diameter lists; UpdateGrid swaps it by steel
		/// grade, and the diameter getters index into it, so it must match the list the grid shows.
		/// </summary>
		string[]	durchmesserList;

		double		verlegeWinkel	=	0.0;
		double		laenge;
		double		breite;
		double		lUeb;
		double		qUeb;
		bool		lage;
		/// <summary>
		/// Stored 1-based: the grid index is verteilung - 1, so the default 1 selects the first
		/// entry of mVerteilung.
		/// </summary>
		int			verteilung;
		int			btFaktor;
		int			vFaktor;
		
		int			anzR;
		double		vBreite;
		double		aBreite;
		double		eBreite;

		/// <summary>
		/// Filled by reference from the editor in the constructor; only maxL and maxB are used, to
		/// build the length and width labels.
		/// </summary>
		double      maxL, maxB, minL, minB;
		string      lText, bText;

		// Für die Combobox im Grid
		private string[]	mMattenTyp		=	{ "ruwatec-Matte", "Lagermatte" };
		private string[]	mDiagonale		=	{ "1. Lage", "2. Lage" };
		/// <summary>
		/// The entry order must match verteilung - 1, as both InitGrid and UpdateGrid convert
		/// between them.
		/// </summary>
		private string[]	mVerteilung		=	{ "links unten", "rechts unten", "links oben", "rechts oben", "mittig" };
		private int     	selectedMattenTypIndex;
		        
		//Stahle
		bool      grundBewehrung;
        string    stahlGuete;
        int       durchmesserLaengs;
        int       abstandLaengs;
        int       durchmesserQuer;
        int       abstandQuer;

		/// <summary>
		/// The short list is a subset of the long one, so MapDurchmesserIndex can carry a selection
		/// across by value: "10" at index 4 here is index 1 in the short list.
		/// </summary>
		private string[] durchmesserListLong	=	{ "6", "7", "8", "9", "10", "11", "12", "14", "16"};
		private string[] durchmesserListShort	=	{ "8", "10", "12", "14", "16"};
		/// <summary>
		/// Selecting index 1 makes UpdateGrid switch both diameter rows to the short list; the
		/// other entries use the long list.
		/// </summary>
		private string[] stahlGueteList			=	{ "B500A  (SIA)", "B500B  (SIA)", "BSt 500 S  (DIN 1045-1)"};

		// Für die Combobox im Grid
		private int     	selectedMattenAuswahlIndex;
		private int     	selectedStahlguetenIndex;
		private int     	selectedLangsDurchmesserIndex;
		private int     	selectedQuerDurchmesserIndex;

		#endregion

		#region Klasseneigenschaften
		public double AuflagerTiefe
		{
			get{ return this.auflagerTiefe;}
			set{ this.auflagerTiefe = value;}
		}

		public string Info
		{
			get{ return this.elementInfo;}
			set{ this.elementInfo = value;}
		}
 
		public bool DiagonaleUmkehren
		{
			get{ return this.lage;}
			set{ this.lage = value;}
		}

		public double LUeb
		{
			get{ return this.lUeb;}
			set{ this.lUeb = value;}
		}
		public double QUeb
		{
			get{ return this.qUeb;}
			set{ this.qUeb = value;}
		}

		public double Laenge
		{
			get{ return this.laenge;}
			set{ this.laenge = value;}
		}

		public double Breite
		{
			get{ return this.breite;}
			set{ this.breite = value;}
		}

		public double VerlegeWinkel
		{
			get{ return this.verlegeWinkel;}
			set{ this.verlegeWinkel = value;}
		}

		public int Verteilung
		{
			get{ return this.verteilung;}
			set{ this.verteilung = value;}
		}


		public string Bezeichnung
		{
			get{ return this.mattenBez;}
			set{ this.mattenBez = value;}
		}

		public int SelectedMattenTypIndex
		{
			get{ return this.selectedMattenTypIndex;}
			set{ this.selectedMattenTypIndex = value;}
		}
		public int SelectedMattenAuswahlIndex
		{
			get{ return this.selectedMattenAuswahlIndex;}
			set{ this.selectedMattenAuswahlIndex = value;}
		}

		public string[] LagerMattenAuswahl
		{
			get{ return this.mattenAuswahl;}
			set{ this.mattenAuswahl = value;}
		}

		public int AnzahlMattenInBreite
		{
		    get{ return this.anzR; }
		    set{ this.anzR = value; }
		}
		public double VerlegeBreite
		{
		    get{ return this.vBreite; }
		    set{ this.vBreite = value; }
		}
		public double BreiteAnfang
		{
		    get{ return this.aBreite; }
		    set{ this.aBreite = value; }
		}
		public double BreiteEnde
		{
		    get{ return this.eBreite; }
		    set{ this.eBreite = value; }
		}


		//Berechnung
		public int Bauteilfaktor
		{
			get{ return this.btFaktor;}
			set{ this.btFaktor = value;}
		}
		public int Verlegefaktor
		{
			get{ return this.vFaktor;}
			set{ this.vFaktor = value;}
		}

		//Stahle

		public bool GrundBewehrung
		{
			get{ return this.grundBewehrung;}
			set{ this.grundBewehrung = value;}
		}

		public int SelectedStahlguetenIndex
		{
			get{ return this.selectedStahlguetenIndex;}
			set{ this.selectedStahlguetenIndex = value;}
		}
		public int SelectedLangsDurchmesserIndex
		{
			get{ return this.selectedLangsDurchmesserIndex;}
			set{ this.selectedLangsDurchmesserIndex = value;}
		}
		public int SelectedQuerDurchmesserIndex
		{
			get{ return this.selectedQuerDurchmesserIndex;}
			set{ this.selectedQuerDurchmesserIndex = value;}
		}
		
		public string Stahlguete
		{
		    get
		    {
                
                // Reads the live grid selection and caches it in the field;
                // selectedStahlguetenIndex plays no part here.
                this.stahlGuete = this.stahlGueteList[this.grid.GetSelectedIndex(idStahlguete)];
		        return this.stahlGuete;
		    }
		}

		public int DurchmesserLaengs
		{
		    get
		    {
                // Converts the selected text to a number, for example index 2 of the long list
                // gives 8; the result is only right while durchmesserList is the list the grid
                // shows.
                this.durchmesserLaengs = System.Convert.ToInt32(this.durchmesserList[this.grid.GetSelectedIndex(idDurchmesserLaengs)]);
		        return this.durchmesserLaengs;
		    }
		}

		public int AbstandLaengs
		{
		    get{ return this.abstandLaengs; }
		    set{ this.abstandLaengs = value; }
		}

		public int DurchmesserQuer
		{
		    get
		    {
                // Works like DurchmesserLaengs but for the cross-direction diameter row.
                this.durchmesserQuer = System.Convert.ToInt32(this.durchmesserList[this.grid.GetSelectedIndex(idDurchmesserQuer)]);
		        return this.durchmesserQuer;
		    }
		}

		public int AbstandQuer
		{
		    get{ return this.abstandQuer;}
		    set{ this.abstandQuer = value;}
		}

		#endregion
		
		/// <summary>
		/// Needs mattenTypen to have at least one entry, because index 0 is read. It also changes
		/// the caller's element, overwriting its MattenName with that first entry.
		/// </summary>
		public PolyMattenGridController(AxFLPropList grid, clsMattenElement currentMattenElement, string[] mattenTypen, int mattenTypIndex)
		{
			this.grid			=	grid;
			this.auflagerTiefe	=	0;
			this.elementInfo	=	"";
			// The first mat name becomes the default designation, matching the default selection
			// index 0 set below.
			this.mattenBez		=	mattenTypen[0];
			currentMattenElement.MattenName = mattenTypen[0]; 

		    // befüllt die ComboBox mit den Lagermatten
            this.mattenAuswahl  =	mattenTypen;

            this.verlegeWinkel	=	0.0;
			this.lUeb			=	currentMattenElement.UeLaengs;
			this.qUeb			=	currentMattenElement.UeQuer;
			this.laenge			=	currentMattenElement.Laenge;
			this.breite			=	currentMattenElement.Breite;
            this.lage			=	false;
            // Value 1 makes the grid show the first distribution entry, since the grid index is
            // verteilung - 1.
            this.verteilung	    =	1;
			this.anzR		    =	0;
			this.vBreite		=	0.0;
			this.aBreite		=	0.0;
			this.eBreite		=	0.0;
			this.btFaktor		=	1;
			this.vFaktor		=	1;

			this.grundBewehrung   = false;
			this.selectedStahlguetenIndex = 0;
			// The long list matches the default steel grade index 0; only index 1 uses the short
			// list.
			this.durchmesserList  = durchmesserListLong;
			this.abstandLaengs = 100;
			this.abstandQuer = 100;
			this.selectedLangsDurchmesserIndex = 0;
			this.selectedQuerDurchmesserIndex = 0;

			this.selectedMattenTypIndex			=	mattenTypIndex;
			this.selectedMattenAuswahlIndex		=	0;                      // Default erste Matte ist angewählt

            clsRuwaEditor reditor = new clsRuwaEditor();
            // The editor is created only to get these four limits and is disposed right after.
            reditor.HoleMattenMinMax(ref minL, ref minB, ref maxL, ref maxB);
            reditor.Dispose();
			
			// Runs last so the rows are created with the defaults and limits set above.
			InitGrid();
		}

		/// <summary>
		/// Clears the grid and rebuilds every row from the fields; values typed into the grid but
		/// not yet stored in the fields are lost. Labels and combobox lists are fixed here, and
		/// UpdateGrid changes only values, selections and enabled state.
		/// </summary>
		public void InitGrid()
		{
			this.grid.Clear();

			this.grid.AddProperty(idAuflTiefe,				catGeometrie,  "Schalkantenabstand",  this.auflagerTiefe,		"Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.SetUnit(idAuflTiefe, "m");
			this.grid.AddProperty(idElemInfo,				catGeometrie,  "Elemente wählen",		this.elementInfo,		"");
			// A button row; the value 10 is just the cell content passed for button rows, like the
			// other two buttons.
			this.grid.AddProperty(idPolyCloseBtn,			catGeometrie,  "Polygon schließen",	10,	"", 3, PropAlignment.AlignLeft, eButtonType.ButtonButton, false);
			// Puts the focus on the first row and makes the element info row read-only.
			this.grid.SetCurrentItemId( idAuflTiefe, false);
            this.grid.SetEnabled(idElemInfo, 0);

			this.grid.AddPropertyCombobox(idMattenTyp,		catMatte,  "Mattentyp",				this.mMattenTyp, "Beschreibung", 1, eButtonType.ButtonNone, true);
			this.grid.SetSelectedIndex(idMattenTyp, (short)this.selectedMattenTypIndex);
			this.grid.AddProperty(idMattenBez,				catMatte,  "Mattenbezeichnung",		this.mattenBez,		"Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.AddPropertyCombobox(idMattenAuswahl,	catMatte,  "Mattenauswahl",			this.mattenAuswahl, "Beschreibung", 1, eButtonType.ButtonNone, true);
			this.grid.SetSelectedIndex(idMattenAuswahl, 0);
            this.grid.AddProperty(idVerlWnkl,              catMatte, "Verlegewinkel",           this.verlegeWinkel, "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
            this.grid.SetUnit(idVerlWnkl, "°");

			// Only mat type 0 shows the limit in the label, for example maxL = 6.0 gives "Länge
			// (max. 6.00 m)"; these labels are rebuilt only by InitGrid.
			if(this.selectedMattenTypIndex == 0)
				lText = String.Concat("Länge (max. ", maxL.ToString("0.00"), " m)"); 
			else
				lText = "Länge"; 
			this.grid.AddProperty(idMattenLaenge, catMatte, lText,     this.laenge,		"Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.SetUnit(idMattenLaenge, "m");
			if(this.selectedMattenTypIndex == 0)
				bText = String.Concat("Breite (max. ", maxB.ToString("0.00"), " m)"); 
			else
				bText = "Breite"; 
			this.grid.AddProperty(idMattenBreite, catMatte, bText,     this.breite,		"Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.SetUnit(idMattenBreite, "m");

		    this.grid.AddProperty(idMattenLUeb, catMatte, "Längsstoss", this.lUeb, "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonElipsis, true);
		    this.grid.SetUnit(idMattenLUeb, "m");
		    this.grid.AddProperty(idMattenQUeb, catMatte, "Querstoss",  this.qUeb, "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonElipsis, true);
		    this.grid.SetUnit(idMattenQUeb, "m");

			this.grid.AddPropertyCheckbox(idMattenDiagLage, catMatte, "Diagonale drehen",		this.lage,		"Beschreibung", false, eButtonType.ButtonNone, true);
		    this.grid.AddProperty(idMattenVert, catMatte, "Beginn der Verteilung", this.mVerteilung, "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			// Converts the 1-based verteilung to the 0-based combobox index.
			this.grid.SetSelectedIndex(idMattenVert, (short)(this.verteilung-1));

			//Berechnungsfaktor
			this.grid.AddProperty(idBauteilfaktor, catMatte, "Bauteilfaktor",   this.btFaktor, "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
		    this.grid.AddProperty(idVerlegeFaktor, catMatte, "Verlegefaktor",   this.vFaktor, "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			//Grundbewehrung
			this.grid.AddPropertyCheckbox(idGrundBewehrung, catMatte, "Grundbewehrung erzeugen", this.grundBewehrung, "", false, eButtonType.ButtonNone, true);
			this.grid.AddPropertyCombobox(idStahlguete, catMatte, "Stahlgüte", this.stahlGueteList, "", 0, eButtonType.ButtonNone, true);
			this.grid.SetSelectedIndex(idStahlguete, (short)this.selectedStahlguetenIndex);
			// Both diameter rows start with the list chosen in the constructor; UpdateGrid
			// replaces it when the steel grade changes.
			this.grid.AddPropertyCombobox(idDurchmesserLaengs, catMatte, "LD-Durchmesser", this.durchmesserList, "", 0, eButtonType.ButtonNone, true);
			this.grid.SetSelectedIndex(idDurchmesserLaengs, (short)this.selectedLangsDurchmesserIndex);
			this.grid.AddProperty(idAbstandLaengs, catMatte, "LD-Teilung"  , this.abstandLaengs, "", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.SetUnit(idAbstandLaengs, "mm");
			this.grid.AddPropertyCombobox(idDurchmesserQuer, catMatte, "QD-Durchmesser", this.durchmesserList, "", 0, eButtonType.ButtonNone, true);
			this.grid.SetSelectedIndex(idDurchmesserQuer, (short)this.selectedQuerDurchmesserIndex);
			this.grid.AddProperty(idAbstandQuer, catMatte, "QD-Teilung"  , this.abstandQuer, "", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.SetUnit(idAbstandQuer, "mm");
			//Verlegebreite
			this.grid.AddProperty(idVerlegeHilfeBtn,		catMatte,  "Verlegehilfe ...", 10,		"", 3, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
			this.grid.AddProperty(idAnzReihen, catMatte, "Anzahl Reihen", this.anzR,	 "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.AddProperty(idVerlegeBreite, catMatte, "Verlegebreite", this.vBreite,	 "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.SetUnit(idVerlegeBreite, "m");
			this.grid.AddProperty(idVerlegeAnfang,  catMatte, "Breite A", this.aBreite, "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.SetUnit(idVerlegeAnfang, "m");
			this.grid.AddProperty(idVerlegeEnde,   catMatte, "Breite E",  this.eBreite,  "Beschreibung", 2, PropAlignment.AlignRight, eButtonType.ButtonNone, true);
			this.grid.SetUnit(idVerlegeEnde, "m");

			//Übernehmen
			this.grid.AddProperty(idUebernehmenBtn,     catMatte, "Übernehmen", 10, "", 3, PropAlignment.AlignLeft, eButtonType.ButtonButton, true);
		}

		/// <summary>
		/// Writes all fields back into the existing rows without rebuilding them. The rows are
		/// enabled first because the code sets selections only on enabled rows. The last step sets
		/// the final enabled state of the reinforcement rows from the checkbox.
		/// </summary>
		public void UpdateGrid() 
		{
			this.grid.SetEnabled(idMattenDiagLage, 1);
			this.grid.SetEnabled(idMattenVert, 1);
			this.grid.SetEnabled(idMattenTyp, 1);
			this.grid.SetEnabled(idMattenAuswahl, 1);
		    this.grid.SetEnabled(idStahlguete, 1);
		    this.grid.SetEnabled(idDurchmesserLaengs, 1);
		    this.grid.SetEnabled(idDurchmesserQuer, 1);
			
			this.grid.SetValue(idAuflTiefe,				this.auflagerTiefe );
			this.grid.SetValue(idElemInfo,				this.elementInfo );
            this.grid.SetCurrentItemId(idAuflTiefe, false);
            this.grid.SetEnabled(idElemInfo, 0);
                
			this.grid.SetSelectedIndex(idMattenTyp, (short)this.selectedMattenTypIndex);

			// Verhindern das Grundbewehrung angezeigt wird wenn der Mattentyp "Lagermatte" ist
		    if (this.grid.GetSelectedIndex(idMattenTyp) == 1)
		    {
		        this.grid.SetEnabled(idGrundBewehrung, 0);
		        this.grundBewehrung = false;
		        this.DisableGrundBewehrung();
                
		    }
		    else
		    {
                this.grid.SetEnabled(idGrundBewehrung, 1);
		        this.EnableGrundBewehrung();
		    }
		    this.grid.SetValue(idMattenBez,				this.mattenBez );
			this.grid.SetValue(idMattenAuswahl,			this.mattenAuswahl );
			this.grid.SetSelectedIndex(idMattenAuswahl, (short)this.selectedMattenAuswahlIndex);
            this.grid.SetValue(idVerlWnkl,               this.verlegeWinkel);
			this.grid.SetValue(idMattenLaenge,			this.laenge );
			this.grid.SetValue(idMattenBreite,			this.breite );
            this.grid.SetValue(idMattenLUeb, this.lUeb);
		    this.grid.SetValue(idMattenQUeb, this.qUeb);
            this.grid.SetValue(idMattenDiagLage,		this.lage );
			this.grid.SetSelectedIndex(idMattenVert, (short)(this.verteilung-1));
			//Berechnungsfaktor
			this.grid.SetValue(idBauteilfaktor, this.btFaktor);
		    this.grid.SetValue(idVerlegeFaktor, this.vFaktor);
			//Grundbewehrung
			this.grid.SetValue(idGrundBewehrung, this.grundBewehrung);
            // The steel grade row is enabled briefly so the selection can be set, then disabled
            // again to keep its state.
            if(grid.GetEnabled(idStahlguete) == 0)
            {
                grid.SetEnabled(idStahlguete, 1);
                this.grid.SetSelectedIndex(idStahlguete, (short)this.selectedStahlguetenIndex);
                grid.SetEnabled(idStahlguete, 0);
            }
            else
                this.grid.SetSelectedIndex(idStahlguete, (short)this.selectedStahlguetenIndex);
		    // Keeps the old list and the grid's current diameter choices before the swap, so the
		    // same diameters can be selected in the new list.
		    string[] alteDurchmesserList = this.durchmesserList;
		    int alterLdIndex = this.grid.GetSelectedIndex(idDurchmesserLaengs);
		    int alterQdIndex = this.grid.GetSelectedIndex(idDurchmesserQuer);
		    // Reads the selection written just above, so the list follows
		    // selectedStahlguetenIndex.
		    if (this.grid.GetSelectedIndex(idStahlguete) == 1)
		    {
		        this.durchmesserList = this.durchmesserListShort;
		    }
		    else
		    {
		        this.durchmesserList = this.durchmesserListLong;
		    }

            // Replaces the diameter choices and selects the same diameter again in the new list,
            // or the first entry if that diameter is not offered.
            this.grid.SetValue(idDurchmesserLaengs, this.durchmesserList);
		    this.grid.SetValue(idDurchmesserQuer, this.durchmesserList);
		    // Example: "10" at long index 4 maps to short index 1; "7" at long index 1 is not in
		    // the short list and falls back to 0, which is "8".
		    this.selectedLangsDurchmesserIndex = MapDurchmesserIndex(alteDurchmesserList, this.durchmesserList, alterLdIndex);
		    this.selectedQuerDurchmesserIndex = MapDurchmesserIndex(alteDurchmesserList, this.durchmesserList, alterQdIndex);
		    // Enabled so the selections can be set; the checkbox check at the end may disable them
		    // again.
		    this.grid.SetEnabled(idDurchmesserLaengs, 1);
		    this.grid.SetEnabled(idDurchmesserQuer, 1);
		    this.grid.SetSelectedIndex(idDurchmesserLaengs, (short)this.selectedLangsDurchmesserIndex);
		    this.grid.SetSelectedIndex(idDurchmesserQuer, (short)this.selectedQuerDurchmesserIndex);
			this.grid.SetValue(idAbstandLaengs, this.abstandLaengs);
			this.grid.SetValue(idAbstandQuer, this.abstandQuer);
			this.grid.SetValue(idAnzReihen, this.anzR);
		    this.grid.SetValue(idVerlegeBreite, this.vBreite);
		    this.grid.SetValue(idVerlegeAnfang, this.aBreite);
		    this.grid.SetValue(idVerlegeEnde, this.eBreite);

		    // Reads back the checkbox value written above from grundBewehrung and sets the enabled
		    // state of the five reinforcement rows to match.
		    if ((bool)((object)this.grid.GetValue(PolyMattenGridController.idGrundBewehrung)))
		    {
		        this.EnableGrundBewehrung();
		    }
		    else
		    {
		        this.DisableGrundBewehrung();
		    }
		}

		/// <summary>
		/// Only greys out the five reinforcement rows; their values and selections stay in the
		/// grid.
		/// </summary>
		public void DisableGrundBewehrung()
		{
		    this.grid.SetEnabled(idStahlguete, 0);
		    this.grid.SetEnabled(idDurchmesserLaengs, 0);
		    this.grid.SetEnabled(idDurchmesserQuer, 0);
		    this.grid.SetEnabled(idAbstandLaengs, 0);
		    this.grid.SetEnabled(idAbstandQuer, 0);
		}

		/// <summary>
		/// Turns the same five rows back on; UpdateGrid calls this or DisableGrundBewehrung to
		/// follow the checkbox.
		/// </summary>
		public void EnableGrundBewehrung()
		{
		    this.grid.SetEnabled(idStahlguete, 1);
		    this.grid.SetEnabled(idDurchmesserLaengs, 1);
		    this.grid.SetEnabled(idDurchmesserQuer, 1);
		    this.grid.SetEnabled(idAbstandLaengs, 1);
		    this.grid.SetEnabled(idAbstandQuer, 1);
		}

		/// <summary>
		/// Sets only the enabled state of the designation row; its value stays.
		/// </summary>
		public void DisableMattenBezeichnung()
		{
		    this.grid.SetEnabled(idMattenBez, 0);
		}
		public void EnableMattenBezeichnung()
		{
		    this.grid.SetEnabled(idMattenBez, 1);
		}

		/// <summary>
		/// Returns the position of the old entry's text in the new list, or 0 when the index is out
		/// of range (for example -1 with nothing selected) or the text is not in the new list.
		/// </summary>
		private int MapDurchmesserIndex(string[] alteList, string[] neueList, int index)
		{
		    if (index < 0 || index >= alteList.Length)
		        return 0;
		    int pos = Array.IndexOf(neueList, alteList[index]);
		    return pos >= 0 ? pos : 0;
		}
		
		/// <summary>
		/// Copies name, size and laps from the element, selects the matching mat name if there is
		/// one, then refreshes the whole grid.
		/// </summary>
		public void SetCurrentMattenValues(clsMattenElement me)
		{
			this.mattenBez			=	me.MattenName;
			this.breite				=	me.Breite;
			this.laenge				=	me.Laenge;
            this.lUeb               =   me.UeLaengs;
            this.qUeb               =   me.UeQuer;

			// The loop does not stop at a match, so the last equal entry wins; if none matches,
			// the previous selection index stays.
			for(int i=0;i<mattenAuswahl.Length;i++)
			{
				if(this.mattenAuswahl[i].Equals(me.MattenName))
					this.selectedMattenAuswahlIndex = i;
			}
			
			this.UpdateGrid();
		}

		/// <summary>
		/// MemberwiseClone copies fields one level deep; the grid and the arrays are shared, not
		/// copied.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
