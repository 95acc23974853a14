/*
 * Shows details of the current selection in a property grid and keeps the checkbox flags that
 * decide which detail sections appear. Every rebuild clears the grid and re-adds all items from
 * the controller's fields, so nothing shown survives InitGrid unless it is held in a field. The
 * four public delegate fields wrap private handlers that copy values from the event args into
 * fields and then call UpdateGrid, which is InitGrid. The Select* properties, CheckCategory,
 * Breite and Laenge only change fields, and their effect shows after the next UpdateGrid or
 * ResetGrid. While building, InitGrid records a step-by-step trace and writes it to a desktop log
 * file if any grid call throws.
 */
using AxFLPROPLIST_Ellelor;
using FLPROPLIST_Ellelor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using raltaVia.States.Selection;

namespace raltaVia.Controller.GridController
{
    /// <summary>
    /// Der GridController, der vom SelektionsState aus gesteuert wird. Im Grid werden Informationen aus der
    /// Selektion angezeigt. Ausserdem kann auf bestimmte States umgeschaltet werden, indem man in der Kategorie
    /// 'Selection' das entsprechende Item aktiviert.
    /// Der GridController behdankt sich nicht darum, welche Informationen angezeigt werden, dies übernimmt der State.
    /// </summary>
    public class SelectionGridController
    {
        #region private Konstante
        /// <summary>
        /// Category captions that group the items: 'Selektion' holds the mode checkboxes and the
        /// two buttons, 'Info' the details of the current selection.
        /// </summary>
        private const string catInfo = "Info";
        private const string catSelektion = "Selektion";
        #endregion

        #region public Konstante
        /// <summary>
        /// Item ids passed to AddProperty, SetUnit and SetEnabled to address grid items. Ids 1 to 8
        /// are the Selektion items, 9 to 15 the mat details, 16 to 19 the row details and 20 to 22
        /// the position details, so two items sharing a value could not be addressed separately.
        /// </summary>
        public const int idMatte = 1;
        public const int idReihe = 2;
        public const int idPosition = 3;
        public const int idVerteilung = 4;
        public const int idAnschluss = 5;
        public const int idDKorb = 6;
        public const int idDelBtn = 7;
        public const int idRefBtn = 8;
        public const int idMattenBez = 9;
        public const int idLaenge = 10;
        public const int idBreite = 11;
        public const int idCurrentPos = 12;
        public const int idAnzInPos = 13;
        public const int idQUeb = 14;
        public const int idLUeb = 15;
        public const int idReihenNr = 16;
        public const int idGesamtL = 17;
        public const int idReihenLUeb = 18;
        public const int idAnzMattenInReihe = 19;
        public const int idPosNr_pos = 20;
        public const int idMattenBez_pos = 21;
        public const int idAnz_pos = 22;
        #endregion

        #region private Variablen

        /// <summary>
        /// ActiveX property grid that this controller fills; it is cleared and rebuilt on every
        /// InitGrid.
        /// </summary>
        private AxFLPropList grid;

        //Variablen, die die Checkboxen im obersten Bereich abbilden. Mit ihnen kann der Modus des States geändert bzw. 
        //direkt bei der SelectionAction ausgeführt werden
        private bool selectMatte;
        private bool selectReihe;
        private bool selectPosition;
        private bool selectVerteilung;
        private bool selectAnschluss;
        private bool selectDKorb;
        /// <summary>
        /// Values of the last selected mat, copied in by OnMatteSelected_EventHandler and shown in
        /// the Info category while selectMatte is true; mattenBez stays null until the first mat
        /// event.
        /// </summary>
        private string mattenBez;
        private double laenge;
        private double breite;
        private int currentPos;
        private double qUeb;
        private double lUeb;
        /// <summary>
        /// Row values set by OnReiheSelected_EventHandler and shown while selectReihe is true.
        /// </summary>
        private int reihenNr;
        private double gesL;
        private double reiheLUeb;
        private int anzMatten;
        /// <summary>
        /// Position values set by OnPositionSelected_EventHandler and shown while selectPosition is
        /// true; anz_pos is the number of mats in that position.
        /// </summary>
        private int posNr_pos;
        private string mattenBez_pos;
        private int anz_pos;
        /// <summary>
        /// Held as an int because it is handed directly to grid.SetEnabled, where 0 disables the
        /// 'Übernehmen von' button.
        /// </summary>
        private int isReiheSelected;

        #endregion

        #region Eventhandler

        /// <summary>
        /// Public delegate fields bound to the private handlers in the constructor, so any holder
        /// of the controller can invoke them or attach them to events to push selection data in.
        /// </summary>
        public MatteSelectedEventHandler matteSelectedEventHandler;
        public ReiheSelectedEventHandler reiheSelectedEventHandler;
        public PositionSelectedEventHandler positionSelectedEventHandler;
        public VerteilungSelectedEventHandler verteilungSelectedEventHandler;

        #endregion

        #region Konstruktor

        public SelectionGridController(AxFLPropList grid)
        {
            this.grid = grid;
            this.matteSelectedEventHandler = new MatteSelectedEventHandler(OnMatteSelected_EventHandler);
            this.reiheSelectedEventHandler = new ReiheSelectedEventHandler(OnReiheSelected_EventHandler);
            this.positionSelectedEventHandler = new PositionSelectedEventHandler(OnPositionSelected_EventHandler);
            this.verteilungSelectedEventHandler = new VerteilungSelectedEventHandler(OnVerteilungSelected_EventHandler);
            // Starts in mat mode with zeroed dimensions and row 1; these fields must be set before
            // InitGrid, which reads them to build the items.
            this.selectMatte = true;
            this.selectReihe = false;
            this.selectPosition = false;
            this.selectVerteilung = false;
            this.selectAnschluss = false;
            this.selectDKorb = false;
            this.laenge = 0.0;
            this.breite = 0.0;
            this.qUeb = 0.0;
            this.lUeb = 0.0;
            this.reihenNr = 1;
            // 0 leaves the reference button disabled after the first InitGrid.
            this.isReiheSelected = 0;
            this.InitGrid();
        }
        #endregion

        #region private Methoden

        /// <summary>
        /// Initialisiert das Grid.
        /// </summary>
        public void InitGrid()
        {
            // Collects one block per grid call (controller, grid, step label and value), so when a
            // call throws, the last block in the log names the final step that completed.
            var debugInfo = new StringBuilder();

            try
            {
                // Clearing first lets each call rebuild the full item list from the current field
                // values.
                grid.Clear();
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine("Tabelle leeren");
                debugInfo.AppendLine("--------------------------------------------------");

                // The six checkboxes take the select* values at rebuild time; changing a flag
                // later does not touch these items until the next rebuild.
                grid.AddPropertyCheckbox(idMatte, catSelektion, "Matte", selectMatte, "", false, eButtonType.ButtonNone, true);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine(selectMatte.ToString());
                debugInfo.AppendLine("Checkbox Matte hinzugefügt");
                debugInfo.AppendLine("--------------------------------------------------");

                grid.AddPropertyCheckbox(idReihe, catSelektion, "Reihe", selectReihe, "", false, eButtonType.ButtonNone, true);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine(selectReihe.ToString());
                debugInfo.AppendLine("Checkbox Reihe hinzugefügt");
                debugInfo.AppendLine("--------------------------------------------------");

                grid.AddPropertyCheckbox(idPosition, catSelektion, "Position", selectPosition, "", false, eButtonType.ButtonNone, true);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine(selectPosition.ToString());
                debugInfo.AppendLine("Checkbox Position hinzugefügt");
                debugInfo.AppendLine("--------------------------------------------------");


                grid.AddPropertyCheckbox(idVerteilung, catSelektion, "Mattenverteilung", selectVerteilung, "", false, eButtonType.ButtonNone, true);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine(selectVerteilung.ToString());
                debugInfo.AppendLine("Checkbox Mattenverteilung hinzugefügt");
                debugInfo.AppendLine("--------------------------------------------------");


                grid.AddPropertyCheckbox(idAnschluss, catSelektion, "Anschlussverteilung", selectAnschluss, "", false, eButtonType.ButtonNone, true);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine(selectAnschluss.ToString());
                debugInfo.AppendLine("Checkbox Anschlussverteilung hinzugefügt");
                debugInfo.AppendLine("--------------------------------------------------");

                grid.AddPropertyCheckbox(idDKorb, catSelektion, "Distanzkörbe", selectDKorb, "", false, eButtonType.ButtonNone, true);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine(selectDKorb.ToString());
                debugInfo.AppendLine("Checkbox Distanzkörbe hinzugefügt");
                debugInfo.AppendLine("--------------------------------------------------");

                // Both buttons are added with value 0 as ButtonButton items; only 'Übernehmen von'
                // is afterwards enabled or disabled through isReiheSelected.
                grid.AddProperty(idDelBtn, catSelektion, "Löschen", 0, "", 0, PropAlignment.AlignCenter, eButtonType.ButtonButton, true);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine("Button Löschen hinzugefügt");
                debugInfo.AppendLine("--------------------------------------------------");


                grid.AddProperty(idRefBtn, catSelektion, "Übernehmen von", 0, "", 0, PropAlignment.AlignCenter, eButtonType.ButtonButton, true);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine("Button Übernehmen von hinzugefügt");
                debugInfo.AppendLine("--------------------------------------------------");


                // Passes the stored int unchanged, whereas the IsReiheSelected setter maps any
                // nonzero value to 1.
                grid.SetEnabled(idRefBtn, isReiheSelected);
                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine("Status setzen von Button Übernehmen von");
                debugInfo.AppendLine(isReiheSelected.ToString());
                debugInfo.AppendLine("--------------------------------------------------");

                // The three info sections are separate ifs, so several can appear together.
                // Default mat mode gives 8 Selektion items plus 6 mat items, 14 in all; with
                // selectReihe also true, 4 row items follow for 18.
                if (selectMatte)
                {
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("ENTER Matteninfos");
                    debugInfo.AppendLine("--------------------------------------------------");

                    // mattenBez is null before the first mat event; AppendLine(null) on the trace
                    // then adds only a line break.
                    grid.AddProperty(idMattenBez, catInfo, "Bezeichnung", mattenBez, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Textbox Mattenbezeichnung hinzugefügt");
                    debugInfo.AppendLine(mattenBez);
                    debugInfo.AppendLine("--------------------------------------------------");

                    grid.AddProperty(idLaenge, catInfo, "Länge", laenge, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Textbox Länge hinzugefügt");
                    debugInfo.AppendLine(laenge.ToString());
                    debugInfo.AppendLine("--------------------------------------------------");

                    // Each unit is set right after its item, by the same id, so the item already
                    // exists when SetUnit addresses it.
                    grid.SetUnit(idLaenge, "m");
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Einheit Länge gesetzt");
                    debugInfo.AppendLine("--------------------------------------------------");

                    grid.AddProperty(idBreite, catInfo, "Breite", breite, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Textbox Breite hinzugefügt");
                    debugInfo.AppendLine(breite.ToString());
                    debugInfo.AppendLine("--------------------------------------------------");

                    grid.SetUnit(idBreite, "m");
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Einheit Breite gesetzt");
                    debugInfo.AppendLine("--------------------------------------------------");

                    grid.AddProperty(idCurrentPos, catInfo, "Position", currentPos, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Textbox Position hinzugefügt");
                    debugInfo.AppendLine(currentPos.ToString());
                    debugInfo.AppendLine("--------------------------------------------------");


                    grid.AddProperty(idQUeb, catInfo, "Querstoss", qUeb, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Textbox Querstoss hinzugefügt");
                    debugInfo.AppendLine(qUeb.ToString());
                    debugInfo.AppendLine("--------------------------------------------------");



                    grid.SetUnit(idQUeb, "m");
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Einheit Querstoss gesetzt");
                    debugInfo.AppendLine("--------------------------------------------------");

                    grid.AddProperty(idLUeb, catInfo, "Längsstoss", lUeb, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Textbox Längsstoss hinzugefügt");
                    debugInfo.AppendLine(lUeb.ToString());
                    debugInfo.AppendLine("--------------------------------------------------");

                    grid.SetUnit(idLUeb, "m");
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("Einheit Längsstoss gesetzt");
                    debugInfo.AppendLine("--------------------------------------------------");
                }

                // The row and position blocks log only their entry line, so a failure inside them
                // is located no closer than the block.
                if (selectReihe)
                {
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("ENTER Reiheninfos");
                    debugInfo.AppendLine("--------------------------------------------------");

                    // reihenNr starts at 1, and gesL, reiheLUeb and anzMatten at 0, until the
                    // first row event.
                    grid.AddProperty(idReihenNr, catInfo, "Reihennummer", reihenNr, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    grid.AddProperty(idGesamtL, catInfo, "Gesamtlänge", gesL, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    grid.SetUnit(idGesamtL, "m");
                    grid.AddProperty(idReihenLUeb, catInfo, "Längsstoss", reiheLUeb, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    grid.SetUnit(idReihenLUeb, "m");
                    grid.AddProperty(idAnzMattenInReihe, catInfo, "Mattenanzahl", anzMatten, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                }

                if (selectPosition)
                {
                    debugInfo.AppendLine(this.ToString());
                    debugInfo.AppendLine(grid.ToString());
                    debugInfo.AppendLine("ENTER Positionsinfos");
                    debugInfo.AppendLine("--------------------------------------------------");

                    grid.AddProperty(idPosNr_pos, catInfo, "Positionsnummer", posNr_pos, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    grid.AddProperty(idMattenBez_pos, catInfo, "Mattenbezeichnung", mattenBez_pos, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                    grid.AddProperty(idAnz_pos, catInfo, "Mattenanzahl", anz_pos, "Beschreibung", 2, PropAlignment.AlignLeft, eButtonType.ButtonNone, false);
                }

                debugInfo.AppendLine(this.ToString());
                debugInfo.AppendLine(grid.ToString());
                debugInfo.AppendLine("InitGrid ENDE");
                debugInfo.AppendLine("--------------------------------------------------");
            }
            catch (Exception ex)
            {
                // Any exception from a grid call ends here and is not rethrown, so the grid keeps
                // the items added before the failure. The trace overwrites log.txt on the desktop
                // on each failure.
                MessageBox.Show("Es wurde eine Logdatei auf dem Desktop erzeugt!" +"\n\n" + ex.Message,"Fehlersuche");
                File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "log.txt"), debugInfo.ToString());
            }
        }
        #endregion

        #region public Methoden
        /// <summary>
        /// Ruft das InitGrid auf. Der Inhalt des Grid wird gelöscht und wieder neu aufgebaut.
        /// </summary>
        public void UpdateGrid()
        {

            // Rebuilds instead of updating values in place, so flags changed through the Select*
            // properties take effect here.
            InitGrid();

        }

        /// <summary>
        /// Setzt alle Checkboxen außer Matte auf false, damit wieder der Matten-Modus angzeigt wird.
        /// Die Längen und Breiten werden resetet, damit der Mattenrahmen nicht bestehen bleibt.
        /// </summary>
        public void ResetGrid()
        {
            // Restores the same flags and values the constructor sets. mattenBez and currentPos
            // are kept and still show in mat mode, and the row and position values reappear when
            // their section is enabled again.
            selectMatte = true;
            selectReihe = false;
            selectPosition = false;
            selectVerteilung = false;
            selectAnschluss = false;
            selectDKorb = false;
            laenge = 0.0;
            breite = 0.0;
            qUeb = 0.0;
            lUeb = 0.0;
            reihenNr = 1;
            // Assigns the field, not the property, so the button state changes only through the
            // rebuild that UpdateGrid runs next.
            isReiheSelected = 0;
            UpdateGrid();
        }

        #endregion

        #region Eventhandling

        /// <summary>
        /// Methode, die ausgeführt wird, wenn eine Matte selektiert wird. Trägt die entsprechenden Informationen in das GRid ein.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMatteSelected_EventHandler(object sender, MatteSelectedEventArgs e)
        {
            // Copies the mat values plus the Querstoss and Längsstoss of the event's Verteilung,
            // then rebuilds; they are shown only while selectMatte is true.
            mattenBez = e.Matte.Bezeichnung;
            laenge = e.Matte.Laenge;
            breite = e.Matte.Breite;
            currentPos = e.Matte.Position;
            qUeb = e.Verteilung.QUeb;
            lUeb = e.Verteilung.LUeb;
            UpdateGrid();
        }


        /// <summary>
        /// Methode, die ausgeführt wird, wenn eine Reihe selektiert wird. Trägt die entsprechenden Informationen in das GRid ein.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnReiheSelected_EventHandler(object sender, ReiheSelectedEventArgs e)
        {
            // The row number is read from the first mat, so Matten must hold at least one entry;
            // the other values come from the row itself.
            reihenNr = e.MattenReihe.Matten[0].Reihe;
            gesL = e.MattenReihe.GesamtLaenge;
            reiheLUeb = e.MattenReihe.Uebergreifung;
            anzMatten = e.MattenReihe.AnzahlMatten;
            UpdateGrid();
        }
        /// <summary>
        /// Methode, die ausgeführt wird, wenn eine Position selektiert wird. Trägt die entsprechenden Informationen in das GRid ein.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPositionSelected_EventHandler(object sender, PositionSelectedEventArgs e)
        {
            // Position number and name are read from the first mat only and the count from the
            // list size, so the list must not be empty. For example, three mats at position 4 give
            // posNr_pos 4 and anz_pos 3.
            List<clsMatte> listM = e.MattenInPosition;
            posNr_pos = listM[0].Position;
            mattenBez_pos = listM[0].Bezeichnung;
            anz_pos = listM.Count;
            UpdateGrid();
        }
        /// <summary>
        /// Methode, die ausgeführt wird, wenn eine Verteilung selektiert wird. Derzeit ohne Funktion.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnVerteilungSelected_EventHandler(object sender, VerteilungSelectedEventArgs e)
        {
        }

        /// <summary>
        /// Setzt alle Checkboxen auf "false" außer den Matten-Modus.
        /// </summary>
        public void CheckCategory()
        {
            // Unlike ResetGrid, this changes only the flags: no values are cleared and the grid is
            // not rebuilt, so mat mode shows only after a following UpdateGrid.
            selectMatte = true;
            selectReihe = false;
            selectPosition = false;
            selectVerteilung = false;
            selectAnschluss = false;
            selectDKorb = false;
        }
        #endregion

        #region Getter/Setter

        /// <summary>
        /// Plain field accessors; like the Select* properties below, a set does not refresh the
        /// grid until UpdateGrid runs.
        /// </summary>
        public double Breite { get { return breite; } set { breite = value; } }
        public double Laenge { get { return laenge; } set { laenge = value; } }
        public bool SelectMatte
        {
            get
            {
                return selectMatte;
            }
            set
            {
                selectMatte = value;
            }
        }

        public bool SelectReihe
        {
            get
            {
                return selectReihe;
            }
            set
            {
                selectReihe = value;
            }
        }

        public bool SelectPosition
        {
            get
            {
                return selectPosition;
            }
            set
            {
                selectPosition = value;
            }
        }

        public bool SelectVerteilung
        {
            get
            {
                return selectVerteilung;
            }
            set
            {
                selectVerteilung = value;
            }
        }

        public bool SelectAnschluss
        {
            get
            {
                return selectAnschluss;
            }
            set
            {
                selectAnschluss = value;
            }
        }

        public bool SelectDKorb
        {
            get
            {
                return selectDKorb;
            }
            set
            {
                selectDKorb = value;
            }
        }


        /// <summary>
        /// Row values exposed for outside use; a new value shows only after a rebuild with
        /// selectReihe true.
        /// </summary>
        public int AnzahlMattenInReihe { get { return anzMatten; } set { anzMatten = value; } }

        public double LaengsUebergreifung { get { return reiheLUeb; } set { reiheLUeb = value; } }

        /// <summary>
        /// Wird die Variable auf einen Wert ungleich 0 gesetzt, wird auch der Button Übernehmen von aktiviert. Damit kann die
        /// Referenzmatte von den restlichen Matten der Reihe übernehmen umbenreitgestellt werden.
        /// </summary>
        public int IsReiheSelected
        {
            get { return isReiheSelected; }
            set
            {
                // Unlike InitGrid, the setter updates the button at once without a rebuild; for
                // example 2 enables it with 1 and 0 disables it.
                isReiheSelected = value;

                // Compares with 0 by value, so any nonzero number, negatives included, counts as
                // selected.
                if (!isReiheSelected.Equals(0))
                    grid.SetEnabled(idRefBtn, 1);
                else
                    grid.SetEnabled(idRefBtn, 0);
            }
        }
        #endregion
    }
}
