namespace raltaVia.Controller.GridController
{
	using System;
	using norviTec;
	using selveTra;
	using AxFLPROPLIST_Ellelor;
	using FLPROPLIST_Ellelor;

	/// <summary>
	/// Der Controller stellt den Grid für Einzelmatten eindeutig dar und sorgt dafür, dass alle Informationen
	/// aktuell abgespeichert sind.
	/// </summary>
	public class EinzelMattenGridController
	{
		//GridWerte:

		//die MattenTypen die zur Auswahl stehen
		private string[] mMattenTyp = {"ruwatec-Matte", "Lagermatte"};
		/// <summary>
		/// Order matters: the Stahlgüte combobox index picks the entry here in Stahlguete, and
		/// index 1 switches UpdateGrid to the short diameter list.
		/// </summary>
		private string[] stahlGueteList = {"B500A  (SIA)", "B500B  (SIA)", "BSt 500 S  (DIN 1045-1)"};
		private string[] mDiagonale = {"1. Lage", "2. Lage"};

		//Kategorie die in der Gridview angezeigt wird
		private const string catMatte = "Matte";
		private const string catPosition = "Position";

		private AxFLPROPLIST_Ellelor.AxFLPropList grid;
		//die Durchmesser die zur Auswahl stehen sind abhängig von der gewählten Mattenstahlgüte
		private string[] durchmesserList;
		/// <summary>
		/// Diameters are kept as strings for the grid combobox. DurchmesserLaengs and
		/// DurchmesserQuer turn the chosen entry back into a number with Convert.ToInt32, so every
		/// entry must parse as an integer.
		/// </summary>
		private string[] durchmesserListLong = {"6", "7", "8", "9", "10", "11", "12", "14", "16"};
		/// <summary>
		/// The stored diameter indices are used with whichever list is active. An index valid for
		/// the long list (0 to 8) can lie past the end of this one (0 to 4); for example, index 6
		/// is "12" in the long list but has no entry here.
		/// </summary>
		private string[] durchmesserListShort = {"8", "10", "12", "14", "16"};

		//Bezeichnung Einzelmatte :
		private string bezeichnung;

		//Winkel Einzelmatte :
		private double winkel;

		//Längenausdehnung Einzelmatte :
		private double laenge;

		//Breitenausdehnung Einzelmatte :
		private double breite;

		//Mattenüberdeckung in der Aufsicht in Längsrichtung:
		private double lUeb;

		//Mattenüberdeckung in der Aufsicht in Querrichtung:
		private double qUeb;

		//Bauteilfaktor der Einzelmatte:
		private int btFaktor;
		//Verlegefaktor der Einzelmatte:
		private int vFaktor;

		//Alternative Matten-Position Bezeichnung
		private string posBez;

		//Längsdeltas der Einzelmatte:
		private double dx;

		//Querdeltas der Einzelmatte:
		private double dy;

		//Mattenauswahl
		private string[] mattenAuswahl;

		//Diagonalenumplatzierung
		private bool switchDiagonal;

		//Matten in der Grundbewehrung erzeugen?
		private bool grundBewehrung;

		//Stahlgüte (SIA/DIN Norm)
		private string stahlGuete;

		//Durchmesser der Längsbewehrung
		private int durchmesserLaengs;

		//Längsbewehrungsabstand
		private int abstandLaengs;

		//Durchmesser der Querbewehrung
		private int durchmesserQuer;

		//Querbewehrungsabstand
		private int abstandQuer;

		//maximale Längsausdehnung:
		private double maxL = 0.0;

		//maximale Breite:
		private double maxB = 0.0;

		//minimale Längsausdehnung:
		private double minL = 0.0;

		//minimale Breite:
		private double minB = 0.0;

		private string lText;
		private string bText;

		private int selectedTypIndex;
		private int selectedAuswahlIndex;

		//für den Grid wichtige Indizes:
		public const int idTyp = 1;
		/// <summary>
		/// These ids name the grid rows in every grid call and must stay unique. The Set/Get calls
		/// only reach a row after InitGrid has added it.
		/// </summary>
		public const int idBez = 2;
		public const int idAuswahl = 3;
		public const int idAddType = 4;
		public const int idWinkel = 5;
		public const int idLaenge = 6;
		public const int idBreite = 7;
		public const int idLUeb = 8;
		public const int idQUeb = 9;
		public const int idDiag = 10;
		public const int idBauteilFaktor = 11;
		public const int idVerlegeFaktor = 12;
		public const int idGrundBewehrung = 13;
		public const int idStahlguete = 14;
		public const int idDurchmesserLaengs = 15;
		public const int idAbstandLaengs = 16;
		public const int idDurchmesserQuer = 17;
		public const int idAbstandQuer = 18;
		public const int idPosBez = 19;
		public const int idDeltaX = 20;
		public const int idDeltaY = 21;

		private int selectedStahlguetenIndex;
		private int selectedLangsDurchmesserIndex;
		private int selectedQuerDurchmesserIndex;

		/// <summary>
		/// Die Property stellt die wählbaren Mattentypen dar.
		/// </summary>
		public string[] MattenTypen
		{
			get { return mMattenTyp; }
		}

		/// <summary>
		/// Propertiy Winkel .
		/// </summary>
		public double Winkel
		{
			get{ return winkel; }
			set{ winkel = value; }
		}

		/// <summary>
		/// Property Laenge .
		/// </summary>
		public double Laenge
		{
			get{ return laenge; }
			set{ laenge = value; }
		}

		/// <summary>
		/// Property Breite .
		/// </summary>
		public double Breite
		{
			get{ return breite; }
			set{ breite = value; }
		}

		/// <summary>
		/// Property Längsüberdeckung .
		/// </summary>
		public double LUeb
		{
			get{ return lUeb; }
			set{ lUeb = value; }
		}

		/// <summary>
		/// Property Querüberdeckung .
		/// </summary>
		public double QUeb
		{
			get{ return qUeb; }
			set{ qUeb = value; }
		}

		/// <summary>
		/// Property für Diagonalenumschaltung.
		/// </summary>
		public bool DiagonaleUmkehren
		{
			get{ return switchDiagonal; }
			set{ switchDiagonal = value; }
		}

		/// <summary>
		/// Property für die Längsverschiebung.
		/// </summary>
		public double DeltaX
		{
			get{ return dx; }
			set{ dx = value; }
		}

		/// <summary>
		/// Property für die Querverschiebung.
		/// </summary>
		public double DeltaY
		{
			get{ return dy; }
			set{ dy = value; }
		}

		/// <summary>
		/// Property für den MattenGrid.
		/// </summary>
		public AxFLPropList Grid
		{
			get{ return grid; }
		}

		/// <summary>
		/// Property für Mattenauswahlindex.
		/// </summary>
		public int SelectedAuswahlIndex
		{
			get{ return selectedAuswahlIndex; }
			set{ selectedAuswahlIndex = value; }
		}

		/// <summary>
		/// Property für Mattentypenindex.
		/// </summary>
		public int SelectedTypIndex
		{
			get{ return selectedTypIndex; }
			set{ selectedTypIndex = value; }
		}

		/// <summary>
		/// Property für Mattenauswahl.
		/// </summary>
		public string[] MattenAuswahl
		{
			get{ return mattenAuswahl; }
			set{ mattenAuswahl = value; }
		}

		/// <summary>
		/// Property für Bezeichnung.
		/// </summary>
		public string Bezeichnung
		{
			get{ return bezeichnung; }
			set{ bezeichnung = value; }
		}

		/// <summary>
		/// Property zum Bauteilfaktor.
		/// </summary>
		public int Bauteilfaktor
		{
			get{ return btFaktor; }
			set{ btFaktor = value; }
		}

		/// <summary>
		/// Property zum Verlegefaktor.
		/// </summary>
		public int Verlegefaktor
		{
			get{ return vFaktor; }
			set{ vFaktor = value; }
		}

		/// <summary>
		/// Property für Grundbewehrung.
		/// </summary>
		public bool GrundBewehrung
		{
			get{ return grundBewehrung; }
			set{ grundBewehrung = value; }
		}

		/// <summary>
		/// Property für Stahlgüteindex.
		/// </summary>
		public int SelectedStahlguetenIndex
		{
			get{ return selectedStahlguetenIndex; }
			set{ selectedStahlguetenIndex = value; }
		}

		/// <summary>
		/// Property für Längsdurchmesserindex.
		/// </summary>
		public int SelectedLangsDurchmesserIndex
		{
			get{ return selectedLangsDurchmesserIndex; }
			set{ selectedLangsDurchmesserIndex = value; }
		}

		/// <summary>
		/// Property für Querdurchmesserindex.
		/// </summary>
		public int SelectedQuerDurchmesserIndex
		{
			get{ return selectedQuerDurchmesserIndex; }
			set{ selectedQuerDurchmesserIndex = value; }
		}

		/// <summary>
		/// Property für die ausgewählte Stahlgüte.
		/// </summary>
		public string Stahlguete
		{
			get
			{
				// Reads the live grid selection, not selectedStahlguetenIndex, so it gives the
				// user's current choice even when the cached index differs. It also overwrites the
				// cached stahlGuete string.
				stahlGuete = stahlGueteList[(int)grid.GetSelectedIndex(idStahlguete)];
				return stahlGuete;
			}
		}

		/// <summary>
		/// Property für den Längsdurchmesser.
		/// </summary>
		public int DurchmesserLaengs
		{
			get
			{
				// The index is resolved against durchmesserList as last set by the constructor or
				// UpdateGrid. The grid must show that same list, or the number comes from the
				// wrong array.
				durchmesserLaengs = Convert.ToInt32(durchmesserList[(int)grid.GetSelectedIndex(idDurchmesserLaengs)]);
				return durchmesserLaengs;
			}
		}

		/// <summary>
		/// Property für den Längsabstand.
		/// </summary>
		public int AbstandLaengs
		{
			get{ return abstandLaengs; }
			set{ abstandLaengs = value; }
		}

		/// <summary>
		/// Property für den Querdurchmesser.
		/// </summary>
		public int DurchmesserQuer
		{
			get
			{
				durchmesserQuer = Convert.ToInt32(durchmesserList[(int)grid.GetSelectedIndex(idDurchmesserQuer)]);
				return durchmesserQuer;
			}
		}

		/// <summary>
		/// Property für den Querabstand.
		/// </summary>
		public int AbstandQuer
		{
			get{ return abstandQuer; }
			set{ abstandQuer = value; }
		}

		/// <summary>
		/// Property für die optionale Positionsbezeichnung.
		/// </summary>
		public string Positionsbezeichnung
		{
			get{ return posBez; }
			set{ posBez = value; }
		}

		/// <summary>
		/// Construktor, der Views wird gleichzeitig übergeben das im MainFrame eine Referenz
		/// auf den Controller gehalten wird und ein Aktualisieren der Gridansicht erfolgen kann.
		/// </summary>
		/// <param name="grid">Der MattenEingabeGrid.</param>
		/// <param name="currentMattenElement">Das zu bearbeitende Mattenelement.</param>
		/// <param name="mattenTypen">Welche Mattentypen wählbar sind.</param>
		/// <param name="mattenTypIndex">Index der Mattenauswahl.</param>
		public EinzelMattenGridController(AxFLPROPLIST_Ellelor.AxFLPropList grid, clsMattenElement currentMattenElement,
			string[] mattenTypen, int mattenTypIndex)
		{
			this.grid = grid;
			// The array is kept as passed in. SetCurrentMattenValues searches it by mesh name, and
			// UpdateGrid shows it as the Mattenauswahl entries.
			mattenAuswahl = mattenTypen;

			Bezeichnung = "";
			winkel = 0.0;
			laenge = currentMattenElement.Laenge;
			breite = currentMattenElement.Breite;
			lUeb = currentMattenElement.UeLaengs;
			qUeb = currentMattenElement.UeQuer;

			btFaktor = 1;
			vFaktor = 1;

			grundBewehrung = false;
			selectedStahlguetenIndex = 0;
			// Starts with the long list to match Stahlgüte index 0 set just above.
			durchmesserList = durchmesserListLong;
			abstandLaengs = 100;
			abstandQuer = 100;
			selectedLangsDurchmesserIndex = 0;
			selectedQuerDurchmesserIndex = 0;

			posBez = "";

			dx = 0.0;
			dy = 0.0;

			switchDiagonal = false;

			selectedTypIndex = mattenTypIndex;
			selectedAuswahlIndex = 0;
			// Reads the min/max mesh sizes once per controller. InitGrid shows maxL and maxB in
			// the labels with two decimals, so 6 appears as "6.00".
			clsRuwaEditor re = new clsRuwaEditor();
			re.HoleMattenMinMax(ref minL, ref minB, ref maxL, ref maxB);
			re.Dispose();

			// Must come last: InitGrid writes every field set above as the initial row values.
			InitGrid();
		}

		/// <summary>
		/// Initialisiert den Matten-Grid.
		/// </summary>
		public  void InitGrid()
		{
			// Clearing first keeps repeated calls from adding a second row with the same id.
			grid.Clear();
			grid.AddPropertyCombobox(idTyp,catMatte,"Mattenart",mMattenTyp,"",0,eButtonType.ButtonNone,true);
			grid.SetSelectedIndex(idTyp,(short)selectedTypIndex);

			grid.AddProperty(idBez,catMatte,"Mattenbezeichnung",Bezeichnung,"",(short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,false);
			grid.AddPropertyCombobox(idAuswahl,catMatte,"Mattenauswahl",mattenAuswahl,"",0,eButtonType.ButtonNone,true);
			grid.AddProperty(idAddType,catMatte,"Details",0,"",(short)0,
				PropAlignment.AlignLeft,eButtonType.ButtonButton,true);

			grid.AddProperty(idPosBez,catMatte,"altern. Positionsbezeichnung",posBez,"",
				(short)2,PropAlignment.AlignLeft,eButtonType.ButtonNone,true);

			grid.AddProperty(idWinkel,catMatte,"Winkel",winkel,"",(short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,true);
			grid.SetUnit(idWinkel,"°");

			// Only type index 0 shows the length limit. The label is fixed here, and UpdateGrid
			// does not rewrite it when the type changes later.
			if (selectedTypIndex == 0)//ruwatec Matte
				lText = "Länge (max. " + maxL.ToString("0.00") + " m)";
			else
				lText = "Länge";
			grid.AddProperty(idLaenge,catMatte,lText,laenge,"",(short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,true);
			grid.SetUnit(idLaenge,"m");

			if (selectedTypIndex == 0)//ruwatec -Matte
				bText = "Breite (max. " + maxB.ToString("0.00") + " m)";
			else
				bText = "Breite";
			grid.AddProperty(idBreite,catMatte,bText,breite,"",(short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,true);
			grid.SetUnit(idBreite,"m");

			grid.AddProperty(idLUeb,catMatte,"Längsstoss",lUeb,"",(short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,true);
			grid.SetUnit(idLUeb,"m");

			grid.AddProperty(idQUeb,catMatte,"Querstoss",qUeb,"",(short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,true);
			grid.SetUnit(idQUeb,"m");

			grid.AddPropertyCheckbox(idDiag,catMatte,"Diagonale drehen",switchDiagonal,"",false,
				eButtonType.ButtonNone, true);

			grid.AddProperty(idBauteilFaktor, catMatte, "Bauteilfaktor", btFaktor, "", (short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,true);
			grid.AddProperty(idVerlegeFaktor, catMatte, "Verlegefaktor", vFaktor, "", (short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,true);

			grid.AddPropertyCheckbox(idGrundBewehrung,catMatte,"Grundbewehrung erzeugen",grundBewehrung,"",false,
				eButtonType.ButtonNone, true);

			grid.AddPropertyCombobox(idStahlguete,catMatte,"Stahlgüte",stahlGueteList,"",0,eButtonType.ButtonNone,true);
			grid.SetSelectedIndex(idStahlguete,(short)selectedStahlguetenIndex);

			grid.AddPropertyCombobox(idDurchmesserLaengs, catMatte, "LD-Durchmesser",durchmesserList, "",0, eButtonType.ButtonNone,true);
			grid.SetSelectedIndex(idDurchmesserLaengs,(short)selectedLangsDurchmesserIndex);

			grid.AddProperty(idAbstandLaengs,catMatte,"LD-Teilung",abstandLaengs,"",
				(short)2,PropAlignment.AlignLeft,eButtonType.ButtonNone,true);
			grid.SetUnit(idAbstandLaengs,"mm");

			grid.AddPropertyCombobox(idDurchmesserQuer, catMatte, "QD-Durchmesser",durchmesserList, "",0, eButtonType.ButtonNone,true);
			grid.SetSelectedIndex(idDurchmesserQuer,(short)selectedQuerDurchmesserIndex);

			grid.AddProperty(idAbstandQuer,catMatte,"QD-Teilung",abstandQuer,"", (short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonNone,true);
			grid.SetUnit(idAbstandQuer,"mm");

			// Only the two offset rows use numericwithbutton and the Position category.
			grid.AddProperty(idDeltaX,catPosition,"delta x",dx,"",(short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonSpin,true);
			grid.SetUnit(idDeltaX,"m");

			grid.AddProperty(idDeltaY,catPosition,"delta y",dy,"",(short)2,
				PropAlignment.AlignLeft,eButtonType.ButtonSpin,true);
			grid.SetUnit(idDeltaY,"m");
		}

		/// <summary>
		/// Aktualisiert den Grid anhand der selectierten Matte.
		/// Die Mattenauswahl muss zuvor aktualisiert worden sein.
		/// </summary>
		public  void UpdateGrid()
		{
			// The type must be written first because the branch below reads it back from the grid.
			grid.SetSelectedIndex(idTyp,(short)this.selectedTypIndex);

			if(grid.GetSelectedIndex(idTyp) == 1)//Lagermatte
			{
				// Lagermatte: the base reinforcement checkbox and its five detail rows are
				// disabled, length and width are locked, and the selection list is enabled.
				grid.SetEnabled(idGrundBewehrung,0);
				DisableGrundBewehrung();
				grid.SetEnabled(idAuswahl, 1);
				grid.SetEnabled(idBreite, 0);
				grid.SetEnabled(idLaenge, 0);
			}
			else//ruwatec-Matte
			{
				grid.SetEnabled(idGrundBewehrung,1);
				EnableGrundBewehrung();
				grid.SetEnabled(idAuswahl,0);
				grid.SetEnabled(idBreite, 1);
				grid.SetEnabled(idLaenge, 1);
			}

			grid.SetValue(idBez,Bezeichnung);
			// The list contents are replaced before the index is restored, so the index applies to
			// the new entries.
			grid.SetValue(idAuswahl,mattenAuswahl);
			grid.SetSelectedIndex(idAuswahl,(short)selectedAuswahlIndex);
			grid.SetValue(idPosBez,posBez);
			grid.SetValue(idWinkel,winkel);
			grid.SetValue(idLaenge,laenge);
			grid.SetValue(idBreite,breite);
			grid.SetValue(idLUeb,lUeb);
			grid.SetValue(idQUeb,qUeb);
			grid.SetValue(idDiag,switchDiagonal);
			grid.SetValue(idBauteilFaktor,btFaktor);
			grid.SetValue(idVerlegeFaktor,vFaktor);
			grid.SetValue(idGrundBewehrung,grundBewehrung);

			// The detail rows follow the checkbox value just written. When grundBewehrung is
			// false, this overrides the enable done in the ruwatec branch.
			if(((bool)grid.GetValue(idGrundBewehrung)) == true)
				EnableGrundBewehrung();
			else
				DisableGrundBewehrung();

			grid.SetSelectedIndex(idStahlguete,(short)selectedStahlguetenIndex);
			// Index 1 selects the five-entry short list; every other index selects the nine-entry
			// long list.
			if(grid.GetSelectedIndex(idStahlguete) == 1)//SIA
				durchmesserList = durchmesserListShort;
			else
				durchmesserList = durchmesserListLong;

			// The lists are swapped before the stored indices are restored. The indices are
			// limited to the last entry of the new list.
			selectedLangsDurchmesserIndex = Math.Min(selectedLangsDurchmesserIndex, durchmesserList.Length - 1);
			selectedQuerDurchmesserIndex = Math.Min(selectedQuerDurchmesserIndex, durchmesserList.Length - 1);
			grid.SetValue(idDurchmesserLaengs,durchmesserList);
			grid.SetSelectedIndex(idDurchmesserLaengs,(short)selectedLangsDurchmesserIndex);
			grid.SetValue(idDurchmesserQuer,durchmesserList);
			grid.SetSelectedIndex(idDurchmesserQuer,(short)selectedQuerDurchmesserIndex);
			grid.SetValue(idAbstandLaengs,abstandLaengs);
			grid.SetValue(idAbstandQuer,abstandQuer);
			grid.SetValue(idDeltaX,dx);
			grid.SetValue(idDeltaY,dy);
		}

		/// <summary>
		/// Disables only the five detail rows; the caller enables or disables the checkbox row
		/// itself.
		/// </summary>
		private void DisableGrundBewehrung()
		{
			grid.SetEnabled(idStahlguete,0);
			grid.SetEnabled(idDurchmesserLaengs,0);
			grid.SetEnabled(idDurchmesserQuer,0);
			grid.SetEnabled(idAbstandLaengs,0);
			grid.SetEnabled(idAbstandQuer,0);
		}

		private void EnableGrundBewehrung()
		{
			grid.SetEnabled(idStahlguete,1);
			grid.SetEnabled(idDurchmesserLaengs,1);
			grid.SetEnabled(idDurchmesserQuer,1);
			grid.SetEnabled(idAbstandLaengs,1);
			grid.SetEnabled(idAbstandQuer,1);
		}

		/// <summary>
		/// Übernimmt die Werte des aktuellen Mattenelements in die
		/// Controller-Werte.
		/// </summary>
		/// <param name="me">Das aktuelle Mattenelement.</param>
		public void SetCurrentMattenValues(clsMattenElement me)
		{
			// Name, sizes and overlaps come from the element. Angle, factors, offsets and base
			// reinforcement keep their current controller values.
			bezeichnung = me.MattenName;
			breite = me.Breite;
			laenge = me.Laenge;
			lUeb = me.UeLaengs;
			qUeb = me.UeQuer;
			// If several entries match, the last one wins. If none match, selectedAuswahlIndex
			// keeps its previous value.
			for (int i = 0; i < mattenAuswahl.Length; i++)
			{
				if(mattenAuswahl[i].Equals(me.MattenName))
					selectedAuswahlIndex = i;
			}
			// Pushes all values to the grid. This relies on mattenAuswahl already being current,
			// as the UpdateGrid summary requires.
			UpdateGrid();
		}
	}
}
