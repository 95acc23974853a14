/*
 * Shows the fields of a Projekt as one category of items in an AxFLPropList grid and keeps them in
 * step with the object. The constructor registers each item once with its current value, keyed by
 * the numeric ids declared below. Assigning the Projekt property later rewrites the values of
 * those same items without adding new ones. The focus methods move the grid's current item by id,
 * so callers can pass the public id constants.
 */
using AxFLPROPLIST_Ellelor;
using alraNor;
namespace valsaNo.GridController
{
    public class ProjektGridController
    {
        /// <summary>
        /// Grid supplied by the caller; this class adds items to it and writes their values, but
        /// never creates or clears it.
        /// </summary>
        private AxFLPropList grid;
        private const string catProjekt = "Projekt";
        /// <summary>
        /// Item ids used both when items are added in InitGrid and when SetValue or
        /// SetCurrentItemId address them later; since those calls take only the id, each item needs
        /// its own number.
        /// </summary>
        public const int idBezeichnung = 1;
        public const int idObj1 = 2;
        public const int idObj2 = 3;
        public const int idObj3 = 4;
        public const int idBauteil = 5;
        public const int idIng1 = 6;
        public const int idIng2 = 7;
        public const int idIng3 = 8;
        public const int idIng4 = 9;
        public const int idListeNr = 10;
        public const int idStartSeite = 11;
        public const int idVerlegeplanNr = 12;
        public const int idDatum = 13;
        public const int idGezeichnet = 14;
        public const int idKontrolliert = 15;
        public const int idHaendler = 16;
        public const int idAuftragsNr = 17;
        public const int idUnternehmer1 = 18;
        public const int idUnternehmer2 = 19;
        public const int idUnternehmer3 = 20;
        public const int idLiefertermin = 21;
        public const int idKranwagen = 22;
        public const int idBaustelle = 23;

        private Projekt projekt;
        /// <summary>
        /// Assigning replaces the field first and then pushes every value to the grid; a null value
        /// throws NullReferenceException inside UpdateGrid after the field is already null.
        /// </summary>
        public Projekt Projekt
        {
            set
            {
                projekt = value;
                UpdateGrid();
            }
            get { return projekt; }
        }

        /// <summary>
        /// projekt must not be null here, because InitGrid reads its properties to seed the grid
        /// items.
        /// </summary>
        public ProjektGridController(AxFLPropList grid, Projekt projekt)
        {
            this.grid = grid;
            this.projekt = projekt;
            InitGrid();
        }

        /// <summary>
        /// Adds the items with their initial values; it must run before UpdateGrid, since SetValue
        /// targets the ids registered here.
        /// </summary>
        public void InitGrid()
        {
            grid.AddProperty(idBezeichnung, catProjekt, "Bezeichnung", projekt.Bezeichnung, "");
            grid.AddProperty(idObj1, catProjekt, "Objekt 1", projekt.Objekt1, "");
            grid.AddProperty(idObj2, catProjekt, "Objekt 2", projekt.Objekt2, "");
            grid.AddProperty(idBauteil, catProjekt, "Bauteil", projekt.Bauteil, "");
            grid.AddProperty(idIng1, catProjekt, "Ingenieur 1", projekt.Ing1, "");
            grid.AddProperty(idIng2, catProjekt, "Ingenieur 2", projekt.Ing2, "");
            grid.AddProperty(idIng3, catProjekt, "Ingenieur 3", projekt.Ing3, "");
            grid.AddProperty(idIng4, catProjekt, "Ingenieur 4", projekt.Ing4, "");
            grid.AddProperty(idListeNr, catProjekt, "Liste-Nr.", projekt.ListeNr, "");
            grid.AddProperty(idStartSeite, catProjekt, "Startseite", projekt.Seite, "");
            grid.AddProperty(idVerlegeplanNr, catProjekt, "Verlegeplan-Nr.", projekt.VerlegePlan, "");
            grid.AddProperty(idDatum, catProjekt, "Datum", projekt.Datum, "");
            grid.AddProperty(idGezeichnet, catProjekt, "Gezeichnet", projekt.Gez, "");
            grid.AddProperty(idKontrolliert, catProjekt, "Kontrolliert", projekt.Kontrolleur, "");
            grid.AddProperty(idHaendler, catProjekt, "Händler", projekt.Haendler, "");
            grid.AddProperty(idAuftragsNr, catProjekt, "Auftrags-Nr.", projekt.AuftragsNummer, "");
            grid.AddProperty(idUnternehmer1, catProjekt, "Unternehmer 1", projekt.Unternehmer1, "");
            grid.AddProperty(idUnternehmer2, catProjekt, "Unternehmer 2", projekt.Unternehmer2, "");
            grid.AddProperty(idUnternehmer3, catProjekt, "Unternehmer 3", projekt.Unternehmer3, "");
            grid.AddProperty(idLiefertermin, catProjekt, "Liefertermin", projekt.Liefertermin, "");
            // Kranwagen is the one item added as a checkbox, holding the MitKranwagen flag.
            grid.AddPropertyCheckbox(idKranwagen, catProjekt, "Mit Kranwagen", projekt.MitKranwagen, "");
            grid.AddProperty(idBaustelle, catProjekt, "Baustelle", projekt.Baustelle, "");
            
        }

        /// <summary>
        /// Writes each value to the item with the matching id; the id and property pairs must match
        /// those in InitGrid, or a field would show in another field's row.
        /// </summary>
        private void UpdateGrid()
        {
            grid.SetValue(idBezeichnung, projekt.Bezeichnung);
            grid.SetValue(idObj1, projekt.Objekt1);
            grid.SetValue(idObj2, projekt.Objekt2);
            grid.SetValue(idBauteil, projekt.Bauteil);
            grid.SetValue(idIng1, projekt.Ing1);
            grid.SetValue(idIng2, projekt.Ing2);
            grid.SetValue(idIng3, projekt.Ing3);
            grid.SetValue(idIng4, projekt.Ing4);
            grid.SetValue(idListeNr, projekt.ListeNr);
            grid.SetValue(idStartSeite, projekt.Seite);
            grid.SetValue(idVerlegeplanNr, projekt.VerlegePlan);
            grid.SetValue(idDatum, projekt.Datum);
            grid.SetValue(idGezeichnet, projekt.Gez);
            grid.SetValue(idKontrolliert, projekt.Kontrolleur);
            grid.SetValue(idHaendler, projekt.Haendler);
            grid.SetValue(idAuftragsNr, projekt.AuftragsNummer);
            grid.SetValue(idUnternehmer1, projekt.Unternehmer1);
            grid.SetValue(idUnternehmer2, projekt.Unternehmer2);
            grid.SetValue(idUnternehmer3, projekt.Unternehmer3);
            grid.SetValue(idLiefertermin, projekt.Liefertermin);
            grid.SetValue(idKranwagen, projekt.MitKranwagen);
            grid.SetValue(idBaustelle, projekt.Baustelle);
        }

        public void SetFocusOnFirstElement()
        {
            // Id 1 is idBezeichnung, the first item added in InitGrid.
            grid.SetCurrentItemId(1, false);
        }

        public void SetFocusOnElement(int id)
        {
            // id should be one of the id constants registered in InitGrid.
            grid.SetCurrentItemId(id, false);
        }
    }
}
