/*
 * Edits one Wand through an AxFLPropList grid: the constructor seeds the items from a new default
 * Wand, and assigning the Wand property rewrites their values from the given object. Dimensions
 * are shown with the unit m, the bearing type as a combobox whose index mirrors DeckenLager, and
 * the back view as a checkbox. Item ids are numbered separately from the order in which items are
 * added, so Herstellungsanzahl and the two cover values are added before Länge even though their
 * ids are higher.
 */
using System;
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using alraNor;

namespace valsaNo.GridController
{
    public class WandGridController
    {
        private AxFLPropList grid;
        private const string catWand = "Wand";
        
        /// <summary>
        /// Ids that address each item in InitGrid and UpdateGrid; both methods pass only the id, so
        /// each item needs its own number.
        /// </summary>
        public const int idBezeichnung = 1;
        public const int idLaenge = 2;
        public const int idHoehe = 3;
        public const int idDicke = 4;
        public const int idDeckeOben = 5;
        public const int idDeckenLagerung = 6;
        public const int idDeckeUnten = 7;
        public const int idBauteilFaktor = 8;
        public const int idNomCAussen = 9;
        public const int idNomCInnen = 10;
        public const int idShowBack = 11;

        private Wand wand;
        public Wand Wand
        {
            set
            {
                wand = value;
                UpdateGrid();
            }
            get { return wand; }
        }

        /// <summary>
        /// The combobox index is tied to this order: keine 0, durchlaufend 1, vorne 2, hinten 3,
        /// which UpdateGrid maps from DeckenLager.None, Durchlaufend, EndLagerVorne and EndLagerHinten.
        /// </summary>
        private String[] lagerung = {
                                "keine",
                                "durchlaufend",
                                "vorne",
                                "hinten" };
        
        
        public WandGridController(AxFLPropList grid)
        {
            this.grid = grid;
            wand = new Wand();
            InitGrid();
        }

        private void InitGrid()
        {            
            grid.AddProperty(idBezeichnung, catWand, "Bezeichnung", wand.Bezeichnung, "");            
            grid.AddProperty(idBauteilFaktor, catWand, "Herstellungsanzahl", wand.BauteilFaktor, "", 1, PropAlignment.AlignLeft);
            grid.AddProperty(idNomCAussen, catWand, "Betonüberdeckung außen", wand.BetonUeberdeckungAussen, "", 3, PropAlignment.AlignLeft);
            // The literals 9 and 10 here equal idNomCAussen and idNomCInnen; renumbering those
            // constants means changing these calls too.
            grid.SetUnit(9, "m");
            grid.AddProperty(idNomCInnen, catWand, "Betonüberdeckung innen", wand.BetonUeberdeckungInnen, "", 3, PropAlignment.AlignLeft);
            grid.SetUnit(10, "m");
            grid.AddProperty(idLaenge, catWand, "Länge", wand.Laenge, "", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idLaenge, "m");
            grid.AddProperty(idHoehe, catWand, "Höhe", wand.Hoehe, "", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idHoehe, "m");
            grid.AddProperty(idDicke, catWand, "Dicke",wand.Dicke, "", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idDicke, "m");            
            grid.AddProperty(idDeckeOben, catWand, "Deckenstärke oben", wand.DeckenDickeOben, "", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idDeckeOben, "m");            
            // The combobox gets no selected index here; the stored DeckenLagerung is only shown
            // once the Wand property is assigned.
            grid.AddPropertyCombobox(idDeckenLagerung, catWand, "Deckenlagerung", lagerung, "");
            grid.AddProperty(idDeckeUnten, catWand, "Deckenstärke unten", wand.DeckenDickeUnten, "", 3, PropAlignment.AlignLeft);
            grid.SetUnit(idDeckeUnten, "m");
            grid.AddPropertyCheckbox(idShowBack, catWand, "Hinteransicht anzeigen", wand.ZeigeHinteransicht, "");
        }

        /// <summary>
        /// Any exception from the grid or the Wand is caught and discarded, so if one call fails
        /// the items before it hold new values and the rest keep old ones. A null Wand ends up here
        /// too, leaving the grid unchanged while the field is null.
        /// </summary>
        private void UpdateGrid()
        {
            try
            {
              
                grid.SetValue(idBezeichnung, wand.Bezeichnung);
                grid.SetValue(idBauteilFaktor, wand.BauteilFaktor);
                grid.SetValue(idNomCAussen, wand.BetonUeberdeckungAussen);
                grid.SetValue(idNomCInnen, wand.BetonUeberdeckungInnen);
                grid.SetValue(idLaenge, wand.Laenge);
                grid.SetValue(idHoehe, wand.Hoehe);
                grid.SetValue(idDicke, wand.Dicke);
                grid.SetValue(idDeckeOben, wand.DeckenDickeOben);
                grid.SetValue(idDeckeUnten, wand.DeckenDickeUnten);
                // A DeckenLagerung that matches none of the four values leaves the previous
                // selection in place.
                if (wand.DeckenLagerung.Equals(DeckenLager.None))
                {
                    grid.SetSelectedIndex(idDeckenLagerung, 0);
                }
                else if (wand.DeckenLagerung.Equals(DeckenLager.Durchlaufend))
                {
                    grid.SetSelectedIndex(idDeckenLagerung, 1);
                }
                else if (wand.DeckenLagerung.Equals(DeckenLager.EndLagerVorne))
                {
                    grid.SetSelectedIndex(idDeckenLagerung, 2);
                }
                else if (wand.DeckenLagerung.Equals(DeckenLager.EndLagerHinten))
                {
                    grid.SetSelectedIndex(idDeckenLagerung, 3);
                } 
                grid.SetValue(idShowBack, wand.ZeigeHinteransicht);
            }catch(Exception)
            {
            }
        }

        public void SetFocusOnFirstElement()
        {
            // Id 1 is idBezeichnung.
            grid.SetCurrentItemId(1, false);
        }

        
    }
}
