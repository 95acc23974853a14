/*
 * Handles the main window's editing of mats through an external mat editor, applies values from
 * the attribute grids to selected objects, switches edit modes, and saves and restores state
 * snapshots (mementos) of the window's data. MatteBearbeiten clones the selected mats and opens
 * the editor on the held ruwaTec. It compares the result and pushes changed mat elements into
 * every mat with the same position number across the four distribution lists, asking the user when
 * a position occurs more than once. ChangeViewEditMode cancels an unfinished mode, clears the
 * selection depending on the old and new mode, and records the previous mode, which
 * RestoreViewEditMode rebuilds. Each memento getter wraps a current field, and each setter
 * replaces that field and rebuilds the drawings, grids or positioning that depend on it.
 */
using norreRio;
using raltaVia.States.Edit;
using raltaVia.States.Selection;
using raltaVia.States.Tmp;
using raltaVia.States.Views;
using raltaVia.Undo;
using raltaVia.Utilities;
using selveTra;
using norviTec;
using zenlalixToolBox7;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using zenlalixToolBox7.Memento;
using raltaVia.States;

namespace raltaVia
{
    public partial class MainFrame : Form
    {
        #region Button Eindruecke

        /// <summary>
        /// Opens the selected mats in the external editor and writes changed mat elements back into
        /// the distributions; a mat whose position number occurs more than once goes through a
        /// Yes/No/Cancel dialog first.
        /// </summary>
        public void MatteBearbeiten()
        {
            // Clones are taken before the editor runs so the pre-edit elements survive; the scan
            // below pairs editor mat i with originalMatten[i], so the clone order follows
            // selectedMatten.
            List<clsMatte> originalMatten = new List<clsMatte>();
            for (int i = 0; i < selectedMatten.Count; i++)
            {
                originalMatten.Add((clsMatte)selectedMatten[i].Clone());
            }

            norviTec.clsObvozoTec oruwaTec = new norviTec.clsObvozoTec();
            // filePath is passed by ref and may be changed by the editor, which is why the window
            // title is rebuilt from it right after.
            oruwaTec = OpenMattenEditor(this.ruwaTec, ref filePath);
            titleZusatzText = " - " + this.filePath;
            this.Text = titleText + titleZusatzText;
            // When the editor result equals the held ruwaTec, the per-mat scan is skipped and
            // changed stays empty, so only the final redraw runs.
            bool unveraendert = this.ruwaTec.IstGleich(oruwaTec);
            norviTec.clsProjekt mby_projektNeu   = new norviTec.clsProjekt();
            norviTec.clsProjekt mby_projektalt   = new norviTec.clsProjekt();
            ruwaTec.GetProjekt(mby_projektalt);
            oruwaTec.GetProjekt(mby_projektNeu);
            // Project data is compared on its own, and the project field is replaced only when the
            // editor returned different project data.
            if (!mby_projektalt.IstGleich(mby_projektNeu))
            {
                this.project = mby_projektNeu;
            }

            // changed holds live selected mats, not the clones, so later assignments act on the
            // mats that are drawn.
            List<clsMatte> changed = new List<clsMatte>();

            if (!unveraendert)
            {
                for (int i = 0; i < oruwaTec.AnzahlMatte(); i++)
                {
                    norviTec.clsMattenElement mattenElement = new norviTec.clsMattenElement();
                    oruwaTec.GetMatte(i, mattenElement);
                    // For example, if editor mat 2 differs from originalMatten[2], every selected
                    // mat whose ID equals originalMatten[2].ID is added to changed.
                    if (!mattenElement.IstGleich(originalMatten[i].MattenElement))
                    {
                        foreach (clsMatte m in selectedMatten)
                        {
                            int ID = m.ID;
                            if (ID.Equals(originalMatten[i].ID))
                            {
                                changed.Add(m);
                            }
                        }
                    }
                }
            }

            foreach(clsMatte m in changed)
            {
                int position = m.Position;
                this.GetVerteilung(m);

                // A count above 1 means other mats share this position number: with two mats at
                // position 5 the dialog appears, while with one the else branch updates directly.
                int positionCount = this.GetPositionCount(position);
                if (positionCount > 1)
                {
                    var result = System.Windows.Forms.MessageBox.Show($"Die gewählte Position ({position}) ist mehrmals vorhanden.\nMöchten Sie die vorgenommenen Änderungen für die restlichen Matten dieser Position übernehmen ?",
                    System.Windows.Forms.Application.ProductName,
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                    System.Windows.Forms.MessageBoxIcon.Question);

                    // Yes copies the edited element to every mat of the position; No keeps the
                    // others on the element read from ruwaTec and gives only m the edited one;
                    // Cancel or closing the box reaches default and skips this mat.
                    switch (result)
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            // Every editor mat with this position is copied into all mats of that
                            // position; if the editor holds several mats with the same position,
                            // the last one processed is what remains.
                            for (int j = 0; j < oruwaTec.AnzahlMatte(); j++)
                            {
                                norviTec.clsMattenElement mattenElement = new norviTec.clsMattenElement();
                                oruwaTec.GetMatte(j, mattenElement);
                                if (mattenElement.Position.Equals(position))
                                {
                                    List<clsMatte> allMatten = new List<clsMatte>();
                                    // CollectAllMatten fills the list passed in, so a new list is
                                    // built for each matching editor mat.
                                    this.CollectAllMatten(allMatten);

                                    foreach (clsMatte mtmp in allMatten)
                                    {
                                        int tmpPosition = mtmp.Position;

                                        if (tmpPosition.Equals(position))
                                        {
                                            mtmp.MattenElement = mattenElement.GetCopy();
                                            // The display type follows the element count: zero or
                                            // fewer elements marks the mat undefined, anything
                                            // else defined.
                                            if (mtmp.MattenElement.GetAnzahlElemente() <= 0)
                                            {
                                                mtmp.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT;
                                            }
                                            else
                                            {
                                                mtmp.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;
                                            }
                                            mtmp.UpdateZeichnungsElemente();

                                            // ChangePosition is called with the unchanged position
                                            // number, so every updated mat stays grouped under it.
                                            this.positionierung.ChangePosition(position, mtmp);
                                        }
                                    }
                                }
                            }
                            break;

                        case System.Windows.Forms.DialogResult.No:
                            // The same search-and-assign pass runs over all four distribution
                            // lists; each mat of this position is set to the element that ruwaTec
                            // holds for the position.
                            foreach (clsVerteilung v in verteilungsListeObenX)
                            {
                                foreach (clsMatte mtmp in v.MattenListe)
                                {
                                    int tmpPosition = mtmp.Position;

                                    if (tmpPosition.Equals(position))
                                    {
                                        mtmp.MattenElement = this.GetMattenElement(this.ruwaTec, position);
                                    }
                                }
                            }

                            foreach (clsVerteilung v in verteilungsListeObenY)
                            {
                                foreach (clsMatte mtmp in v.MattenListe)
                                {
                                    int tmpPosition = mtmp.Position;

                                    if (tmpPosition.Equals(position))
                                    {
                                        mtmp.MattenElement = this.GetMattenElement(this.ruwaTec, position);
                                    }
                                }
                            }

                            foreach (clsVerteilung v in verteilungsListeUntenX)
                            {
                                foreach (clsMatte mtmp in v.MattenListe)
                                {
                                    int tmpPosition = mtmp.Position;

                                    if (tmpPosition.Equals(position))
                                    {
                                        mtmp.MattenElement = this.GetMattenElement(this.ruwaTec, position);
                                    }
                                }
                            }

                            foreach (clsVerteilung v in verteilungsListeUntenY)
                            {
                                foreach (clsMatte mtmp in v.MattenListe)
                                {
                                    int tmpPosition = mtmp.Position;

                                    if (tmpPosition.Equals(position))
                                    {
                                        mtmp.MattenElement = this.GetMattenElement(this.ruwaTec, position);
                                    }
                                }
                            }

                            // m gets the edited element only after the four loops; if m is in one
                            // of those lists, this order is what keeps it from being reset along
                            // with the others.
                            m.MattenElement = this.GetMattenElement(oruwaTec, position);
                            // Unlike the Yes branch, this path calls SetPosition on m after it
                            // received the edited element, rather than ChangePosition with the old
                            // number.
                            this.Positionierung.SetPosition(m);
                            m.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;

                            m.UpdateZeichnungsElemente();
                            // The held ruwaTec is handed to UpdateObvozoObject once the mats have
                            // changed; OpenMattenEditor makes the same call before the editor is
                            // opened.
                            this.UpdateObvozoObject(ruwaTec);
                            break;

                        default:
                            // continue moves on to the next changed mat and leaves this one as it
                            // was.
                            continue;
                    }
                }
                else
                {
                    // With a unique position, m and every mat in the four lists carrying the same
                    // number get the edited element and are always marked defined, regardless of
                    // the element count checked in the Yes branch.
                    m.MattenElement = this.GetMattenElement(oruwaTec, position);
                    m.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;
                    m.UpdateZeichnungsElemente();

                    this.positionierung.ChangePosition(position, m);

                    foreach (clsVerteilung v in verteilungsListeObenX)
                    {
                        foreach (clsMatte mtmp in v.MattenListe)
                        {
                            int tmpPosition = mtmp.Position;

                            if (tmpPosition.Equals(position))
                            {
                                mtmp.MattenElement = this.GetMattenElement(oruwaTec, position);
                                mtmp.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;
                                mtmp.UpdateZeichnungsElemente();
                            }
                        }
                    }

                    foreach (clsVerteilung v in verteilungsListeObenY)
                    {
                        foreach (clsMatte mtmp in v.MattenListe)
                        {
                            int tmpPosition = mtmp.Position;

                            if (tmpPosition.Equals(position))
                            {
                                mtmp.MattenElement = this.GetMattenElement(oruwaTec, position);
                                mtmp.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;
                                mtmp.UpdateZeichnungsElemente();
                            }
                        }
                    }

                    foreach (clsVerteilung v in verteilungsListeUntenX)
                    {
                        foreach (clsMatte mtmp in v.MattenListe)
                        {
                            int tmpPosition = mtmp.Position;

                            if (tmpPosition.Equals(position))
                            {
                                mtmp.MattenElement = this.GetMattenElement(oruwaTec, position);
                                mtmp.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;
                                mtmp.UpdateZeichnungsElemente();
                            }
                        }
                    }

                    foreach (clsVerteilung v in verteilungsListeUntenY)
                    {
                        foreach (clsMatte mtmp in v.MattenListe)
                        {
                            int tmpPosition = mtmp.Position;

                            if (tmpPosition.Equals(position))
                            {
                                mtmp.MattenElement = this.GetMattenElement(oruwaTec, position);
                                mtmp.MattenDarstellungsTyp = clsMatte.MattenTyp.LISTENMATTE_DEFINIERT;
                                mtmp.UpdateZeichnungsElemente();
                            }
                        }
                    }

                    this.UpdateObvozoObject(ruwaTec);
                }
            }

            // Drawings and the main view are refreshed once after all changed mats are handled,
            // including when nothing changed.
            this.UpdateAllMattenDrawings();
            this.UpdateMainView();
        }

        /// <summary>
        /// Achtung: hier steht auch drin, was der Mattenfaktor ist !!!!
        /// </summary>
        public void EditAttributes()
        {
            // Only one group is edited per call: selected connections take precedence over
            // distance baskets, which take precedence over mats, and all values come from magc.
            if (this.SelectedAnschluesse.Count > 0)
            {
                foreach (clsAnschlussVerteilung av in this.SelectedAnschluesse)
                {
                    clsAnschlussVerteilung avtmp = av;
                    // Designation and supplementary text are copied first, so UpdateText and
                    // SetPosition below see the new values.
                    avtmp.PositionsBezeichnung = magc.PositionsBezeichnung;
                    avtmp.ErgaenzungsText = magc.ErgaenzungsText;
                    // The factors are stored as int values produced by Convert.ToInt32 from the
                    // grid values.
                    avtmp.Bauteilfaktor = Convert.ToInt32(magc.Bauteilfaktor);
                    avtmp.Verlegefaktor = Convert.ToInt32(magc.Verlegefaktor);
                    avtmp.UpdateText();
                    positionierung.SetPosition(avtmp);
                }
            }
            else if (this.SelectedDistanzKoerbe.Count > 0)
            {
                foreach (clsUKorbVerteilung dk in this.SelectedDistanzKoerbe)
                {
                    clsUKorbVerteilung dktmp = dk;
                    dktmp.PositionsBezeichnung = magc.PositionsBezeichnung;
                    dktmp.ErgaenzungsText = magc.ErgaenzungsText;
                    dktmp.Bauteilfaktor = Convert.ToInt32(magc.Bauteilfaktor);
                    dktmp.Verlegefaktor = Convert.ToInt32(magc.Verlegefaktor);
                    dktmp.UpdateText();
                    positionierung.SetPosition(dktmp);
                }
            }
            else if (this.SelectedMatten.Count > 0)
            {
                foreach (clsMatte m in selectedMatten)
                {
                    // Mats additionally take the bent-text and special-mat flags, and they get
                    // their drawings rebuilt instead of UpdateText.
                    clsMatte mtmp = m;
                    mtmp.Bauteilfaktor = Convert.ToInt32(magc.Bauteilfaktor);
                    mtmp.Verlegefaktor = Convert.ToInt32(magc.Verlegefaktor);
                    mtmp.ShowMatteGebogenText = magc.ShowMatteGebogenText;
                    mtmp.IsSpezialMatte = magc.IsSpezialMatte;
                    // The designation is taken only when GetEnabled(3) reports a nonzero value;
                    // otherwise each mat keeps its own designation.
                    int enabled = mattenAttributeGrid.GetEnabled(3);
                    if (enabled != 0)
                    {
                        mtmp.PositionsBezeichnung = magc.PositionsBezeichnung;
                    }

                    mtmp.ErgaenzungsText = magc.ErgaenzungsText;
                    positionierung.SetPosition(mtmp);
                    mtmp.UpdateZeichnungsElemente();

                }
            }

            // SetMattenSize runs after every branch, including when nothing was selected.
            this.SetMattenSize();
            this.UpdateMainView();

        }

        public void PositionenNeuBerechnen()
        {
            // Renumbers all positionable objects, passing pogc.StartPosition and
            // pogc.LueckenFuellen to the positioning object.
            this.positionierung.NeuPositionieren(pogc.StartPosition, pogc.LueckenFuellen, this.GetAllePositionierbarenObjekte());
        }

        #endregion

        #region Zustandsmanagement

        /// <summary>
        /// Ändert den internen Zustand des Anwendungsfensters
        /// </summary>
        public void ChangeViewEditMode(ViewEditModus vem)
        {
            // The temporary mode is cleared before anything else, so no temporary state outlives
            // the switch.
            this.ChangeTmpState(null);
            // An unfinished mode is cancelled, not closed, so its pending work is dropped rather
            // than converted.
            if (viewEditMode.Finished == false)
            {
                viewEditMode.Cancel();
            }

            // Leaving a selection mode keeps the selection unless the new mode is one of the four
            // creation modes; leaving any other mode always clears it. For example,
            // MatteSelectionMode to NormalEditModus keeps it, while MatteSelectionMode to
            // EinzelMattenModus clears it.
            if ((viewEditMode is MatteSelectionMode) || (viewEditMode is ReiheSelectionMode) || (viewEditMode is PositionSelectionMode)
                || (viewEditMode is VerteilungSelectionMode) || (viewEditMode is AnschlussSelectionMode) || (viewEditMode is DKorbSelectionMode))
            {
                if ((vem is AnschlussMattenMode) || (vem is EinzelMattenModus) || (vem is UKorbMode) || (vem is PolygonMattenModus))
                {
                    this.DeselectAll();
                }
            }
            else
            {
                this.DeselectAll();
            }

            // The outgoing mode is stored so RestoreViewEditMode can create a fresh mode of the
            // same type.
            previousMode = this.viewEditMode;
            this.viewEditMode = vem;

            // The measuring button is unchecked and all temporary drawings, the edge marker and
            // the minimum-size notice are reset, so no leftovers of the old mode are shown.
            this.messenToolBtn.Checked = false;

            this.tmpDrawElements.ClearElemente();
            this.tmpMattenDrawElements.ClearElemente();
            this.tmpAnschlussDrawElements.ClearElemente();
            this.CurrentRandMarkierung = new clsRandMarkierung();
            this.mattenHinweis.SetMindestAbmessungNotification(false);
            this.UpdateMainView();

        }

        /// <summary>
        /// Schliesst den momentan aktiven Bearbeitungsmodus ab, führt gegebenenfalls noch eine Datenkonvertierung durch
        /// und bereitet diese zur weiteren Verarbeitung auf.
        /// </summary>
        public void CloseViewEditMode(ViewEditModus vem)
        {
            // Acts on the current viewEditMode field.
            viewEditMode.Close();
        }

        /// <summary>
        /// Bricht den momentan aktiven Bearbeitungsmodus ab, ohne eine Datenkonvertierung vorzunehmen.
        /// </summary>
        public void CancelViewEditMode(ViewEditModus vem)
        {
            // Acts on the current viewEditMode field, like CloseViewEditMode.
            viewEditMode.Cancel();
        }

        public void RestoreViewEditMode()
        {
            // A new instance of the previous mode's type is built instead of reusing the old one;
            // only the eight listed types are recognised, and any other or a null previous mode
            // falls back to NeutralEditMode. Since ChangeViewEditMode stores the current mode as
            // previous, two restores in a row switch back and forth.
            if (previousMode is NormalEditModus)
                this.ChangeViewEditMode(new NormalEditModus(this));
            else if (previousMode is PolygonMattenModus)
                this.ChangeViewEditMode(new PolygonMattenModus(this));
            else if (previousMode is EinzelMattenModus)
                this.ChangeViewEditMode(new EinzelMattenModus(this));
            else if (previousMode is FemImportMode)
                this.ChangeViewEditMode(new FemImportMode(this));
            else if (previousMode is MatteSelectionMode)
                this.ChangeViewEditMode(new MatteSelectionMode(this));
            else if (previousMode is UmrissSelectionMode)
                this.ChangeViewEditMode(new UmrissSelectionMode(this));
            else if (previousMode is VerteilungSelectionMode)
                this.ChangeViewEditMode(new VerteilungSelectionMode(this));
            else if (previousMode is MessenModus)
                this.ChangeViewEditMode(new MessenModus(this));
            else
                this.ChangeViewEditMode(new NeutralEditMode(this));
        }

        public void ChangeTmpState(ViewEditModus vem)
        {
            // Only stores the reference; ChangeViewEditMode calls this with null to drop a
            // temporary mode.
            this.tmpMode = vem;
        }

        /// <summary>
        /// Schliesst den aktuellen Bearbeitungsvorgang für Matten ab.
        /// </summary>
        public void ClosePolyMattenModus()
        {
            // The previous mode is restored before the temporary outline is cleared and replaced
            // with an empty one.
            this.RestoreViewEditMode();
            this.tmpUmrissDrawElements.ClearElemente();
            this.currentUmriss = new clsUmriss();

            this.UpdateMainView();
        }

        public void CancelPolyMattenMode()
        {
            // The command manager goes back to its marker and the temporary positioning list is
            // emptied; CancelDKorbMode does the same two steps in the other order.
            this.cmdManager.BackToMarker();
            this.Positionierung.ClearTempList();
        }

        public void CancelAnschlussMode()
        {
            this.cmdManager.BackToMarker();
            this.Positionierung.ClearTempList();
        }

        public void CancelDKorbMode()
        {
            this.Positionierung.ClearTempList();
            this.cmdManager.BackToMarker();
        }
        #endregion

        #region Memento-Methoden

        /// <summary>
        /// Erzeuge einen Schnappschuß des momentan aktuellen Zustandes der Sicht.
        /// </summary>
        public ViewStateMemento GetViewStateMemento()
        {
            // Only the current reinforcement layer (MattenLage) is captured.
            return new ViewStateMemento(this.MattenLage);
        }

        /// <summary>
        /// Stellt einen vorher erzeugten Zustand wieder her.
        /// </summary>
        public void SetViewStateMemento(ViewStateMemento m)
        {
            // The stored state is cast back to BewehrungsLage; any value other than the four
            // layers leaves the view as it is.
            BewehrungsLage bL = (BewehrungsLage)m.getState();

            switch (bL)
            {
                case BewehrungsLage.OBEN_X:
                    this.ChangeViewState(new ViewObenXState(this));
                    break;

                case BewehrungsLage.OBEN_Y:
                    this.ChangeViewState(new ViewObenYState(this));
                    break;

                case BewehrungsLage.UNTEN_X:
                    this.ChangeViewState(new ViewUntenXState(this));
                    break;

                case BewehrungsLage.UNTEN_Y:
                    this.ChangeViewState(new ViewUntenYState(this));
                    break;

                default:
                    break;
            }
        }

        public AnschlussGridMemento GetAnschlussGridMemento()
        {
            // Grid mementos wrap the grid controller object; each setter replaces the field and
            // calls UpdateGrid so the grid shows the restored values.
            return new AnschlussGridMemento(this.amgc);
        }

        public void SetAnschlussGridMemento(AnschlussGridMemento m)
        {
            this.amgc = m.getState();
            this.amgc.UpdateGrid();
        }

        public PolyGridMemento GetPolyGridMemento()
        {
            return new PolyGridMemento(this.pmgc);
        }

        public void SetPolyGridMemento(PolyGridMemento m)
        {
            this.pmgc = m.getState();
            this.pmgc.UpdateGrid();
        }

        public DistanzKorbGridMemento GetDistanzKorbGridMemento()
        {
            return new DistanzKorbGridMemento(this.ukgc);
        }

        public void SetDistanzKorbGridMemento(DistanzKorbGridMemento m)
        {
            this.ukgc = m.getState();
            this.ukgc.UpdateGrid();
        }

        public UmrissMemento GetUmrissMemento()
        {
            return new UmrissMemento(this.CurrentUmrissListe);
        }

        public void SetUmrissMemento(UmrissMemento m)
        {
            // Only the outline list is replaced; unlike the temporary outline setter, no redraw
            // follows.
            this.CurrentUmrissListe = m.getState();
        }

        public TmpUmrissMemento GetTmpUmrissMemento()
        {
            return new TmpUmrissMemento(this.CurrentUmriss);
        }

        public void SetTmpUmrissMemento(TmpUmrissMemento m)
        {
            this.CurrentUmriss = m.getState();
            // The temporary draw list is taken from the restored outline's ZeichnungsElemente, so
            // the view shows the restored outline.
            this.tmpUmrissDrawElements = this.CurrentUmriss.ZeichnungsElemente;
            this.UpdateMainView();
        }

        public VerteilungsMemento GetVerteilungsMemento()
        {
            return new VerteilungsMemento(this.CurrentVerteilungsListe);
        }

        public void SetVerteilungsMemento(VerteilungsMemento m)
        {
            this.CurrentVerteilungsListe = m.getState();
            // The current distribution becomes the last one in the restored list, for example
            // index 2 of three, or a new empty distribution when the list is empty.
            if (this.CurrentVerteilungsListe.Count <= 0)
            {
                this.CurrentVerteilung = new clsVerteilung();
            }
            else
            {
                this.CurrentVerteilung = this.CurrentVerteilungsListe[this.CurrentVerteilungsListe.Count - 1];
            }

            foreach (clsVerteilung v in this.CurrentVerteilungsListe)
            {
                foreach (clsMatte matte in v.MattenListe)
                {
                    foreach (clsElement el in matte.ZeichnungsElemente.EleModell)
                    {
                        // Restored mats are switched to solid lines, whereas the temporary
                        // connection setter below uses dashed lines.
                        el.LinienTyp = Configuration.LineTypeDurchgehend;
                    }
                }
            }

            this.UpdateAllMattenDrawings();

            this.UpdateMainView();
        }

        public TmpVerteilungsMemento GetTmpVerteilungsMemento()
        {
            return new TmpVerteilungsMemento(this.CurrentVerteilung);
        }

        public void SetTmpVerteilungsMemento(TmpVerteilungsMemento m)
        {
            this.CurrentVerteilung = m.getState();
        }

        public AnschlussMemento GetAnschlussMemento()
        {
            return new AnschlussMemento(this.CurrentAnschlussListe);
        }

        public void SetAnschlussMemento(AnschlussMemento m)
        {
            this.CurrentAnschlussListe = m.getState();
            foreach (clsAnschlussVerteilung av in this.CurrentAnschlussListe)
            {
                foreach (clsFormMatte fm in av.FormMattenListe)
                {
                    foreach (clsElement el in fm.ZeichnungsElemente.EleModell)
                    {
                        // Restored connections are drawn solid; no redraw follows in this setter.
                        el.LinienTyp = Configuration.LineTypeDurchgehend;
                    }
                }
            }
        }

        public TmpAnschlussMemento GetTmpAnschlussMemento()
        {
            return new TmpAnschlussMemento(this.CurrentAnschlussVerteilung);
        }

        public void SetTmpAnschlussMemento(TmpAnschlussMemento m)
        {
            // The position number of the current connection is read before the replacement and
            // written into the restored object, so a restore does not change it.
            int pos = this.CurrentAnschlussVerteilung.Position;

            this.CurrentAnschlussVerteilung = m.getState();
            this.CurrentAnschlussVerteilung.Position = pos;

            this.tmpAnschlussDrawElements.ClearElemente();
            foreach (clsFormMatte fm in this.CurrentAnschlussVerteilung.FormMattenListe)
            {
                foreach (clsElement el in fm.ZeichnungsElemente.EleModell)
                {
                    // Each form mat line of the restored temporary connection is dashed and added
                    // to the cleared temporary draw list.
                    el.LinienTyp = Configuration.LineTypeGestrichelt;
                    this.tmpAnschlussDrawElements.AddElement(el);
                }
            }

            this.UpdateMainView();
        }

        public DistanzKorbVerteilungsMemento GetDistanzKorbVerteilungsMemento()
        {
            return new DistanzKorbVerteilungsMemento(this.CurrentUKorbListe);
        }

        public void SetDistanzKorbVerteilungsMemento(DistanzKorbVerteilungsMemento m)
        {
            this.CurrentUKorbListe = m.getState();
            this.UpdateMainView();
        }

        public RandMarkierungsMemento GetRandMarkierungsMemento()
        {
            return new RandMarkierungsMemento(this.CurrentRandMarkierung);
        }

        public void SetRandMarkierungsMemento(RandMarkierungsMemento m)
        {
            this.CurrentRandMarkierung = m.getState();
            // The total length is recalculated and the marker redrawn before amgc takes the
            // length, since the mat layout below is derived from it.
            this.CurrentRandMarkierung.calcGesamtLaenge();
            this.CurrentRandMarkierung.ZeichneMarkierung();

            this.amgc.GesamtLaenge = this.CurrentRandMarkierung.GesamtLaenge;
            double restLaenge = 0.0;
            int anzahl = 0;
            double reLaenge = 0.0;

            // Worked example: total 10, mat length 3, spacing 0.5 gives start 3; the loop runs to
            // restLaenge 3.5, 7 and 10.5, stops with anzahl 3 and reLaenge -0.5, so the end is 3 -
            // 0.5 + 0.5 = 3.0.
            if (this.amgc.GesamtLaenge > this.amgc.MattenLaenge)
            {
                this.amgc.MattenAnfang = this.amgc.MattenLaenge;

                // The loop ends only when MattenLaenge + MattenAbstand is positive; it stops once
                // restLaenge reaches or passes the total, so reLaenge ends at zero or below.
                while (this.amgc.GesamtLaenge > restLaenge)
                {
                    restLaenge += this.amgc.MattenLaenge + this.amgc.MattenAbstand;
                    reLaenge = this.amgc.GesamtLaenge - restLaenge;
                    anzahl++;
                }

                this.amgc.MattenEnde = this.amgc.MattenLaenge + reLaenge + this.amgc.MattenAbstand;
                this.amgc.MattenAnzahl = anzahl;
            }
            else
            {
                // A total no longer than one mat, including equal length such as 3 and 3, gives
                // one mat with the start equal to the total and an end of 0.0.
                this.amgc.MattenAnfang = this.amgc.GesamtLaenge;
                this.amgc.MattenEnde = 0.0;
                this.amgc.MattenAnzahl = 1;
            }

            this.amgc.UpdateGrid();

            this.UpdateMainView();
        }

        public PositionierungsMemento GetPositionierungsMemento()
        {
            return new PositionierungsMemento(this.Positionierung.ObjektTabelle);
        }

        public void SetPositionierungsMemento(PositionierungsMemento m)
        {
            // After the object table is replaced, the positioning is refreshed with the current
            // positionable objects.
            this.Positionierung.ObjektTabelle = m.getState();
            this.Positionierung.UpdatePositioningObjects(this.GetAllePositionierbarenObjekte());
            this.UpdateMainView();
        }

        public IMemento GetAttributMemento()
        {
            // Captures all positionable objects; SetAttributMemento finds the live objects by ID
            // and copies only their attributes back.
            return new AttributMemento(this.GetAllePositionierbarenObjekte());
        }

        public void SetAttributMemento(AttributMemento memento)
        {
            foreach (object o in memento.getState())
            {
                // The three type checks are separate ifs, each handling its own object type.
                if (o is clsMatte)
                {
                    clsMatte tmpM = (clsMatte)o;
                    clsMatte m = this.GetMatteFromID(tmpM.ID);

                    m.Bauteilfaktor = tmpM.Bauteilfaktor;
                    m.Verlegefaktor = tmpM.Verlegefaktor;
                    m.PositionsBezeichnung = tmpM.PositionsBezeichnung;
                    m.ShowMatteGebogenText = tmpM.ShowMatteGebogenText;
                    // For mats the position number and size display are also restored, and
                    // SetMattenSize runs once per mat.
                    m.Position = tmpM.Position;
                    m.ShowMattenSize = tmpM.ShowMattenSize;
                    m.UpdateZeichnungsElemente();
                    this.SetMattenSize();
                }

                if (o is clsAnschlussVerteilung)
                {
                    clsAnschlussVerteilung tmpAv = (clsAnschlussVerteilung)o;
                    clsAnschlussVerteilung av = this.GetAnschlussVerteilungFromID(tmpAv.ID);

                    // Connections and distance baskets get back only their two factors before
                    // their text is updated.
                    av.Bauteilfaktor = tmpAv.Bauteilfaktor;
                    av.Verlegefaktor = tmpAv.Verlegefaktor;
                    av.UpdateText();
                }

                if (o is clsUKorbVerteilung)
                {
                    clsUKorbVerteilung tmpDk = (clsUKorbVerteilung)o;
                    clsUKorbVerteilung dk = this.GetUKorbVerteilungFromID(tmpDk.ID);

                    dk.Bauteilfaktor = tmpDk.Bauteilfaktor;
                    dk.Verlegefaktor = tmpDk.Verlegefaktor;
                    dk.UpdateText();
                }
            }

            this.UpdateMainView();
        }
        #endregion

        // Baut die Lagenangabe für den Femlink zusammen
        private String HoleFemLage()
        {
            String lage = "";

            // The checks run in order, so if several layer buttons are checked the last checked
            // one wins; if none is checked, lage keeps its initial value.
            if (obenXToolBtn.Checked == true)
                lage = "OX0";
            if (obenYToolBtn.Checked == true)
                lage = "OY90";
            if (untenXToolBtn.Checked == true)
                lage = "UX0";
            if (untenYToolBtn.Checked == true)
                lage = "UY90";

            return lage;
        }

        /// <summary>
        /// Builds contour lines for a FEM element: each point is added with its value a, the lines
        /// are computed for HoeheAS, and every polygon line becomes a solid line with pen StiftNmr
        /// on the FEM layer.
        /// </summary>
        private clsElemente GeneriereHoehenLinie(norviTec.clsFemElement fe, Double HoeheAS, Double HoeRaster, int StiftNmr)
        {
            clsElemente ele = new clsElemente();
            clsEleLinie hlinie;
            zenlalixToolBox7.clsHoehenLinien hl = new clsHoehenLinien();

            hl.Clear();
            hl.Winkel = fe.Winkel;
            hl.RasterHoehe = HoeRaster;

            int EleLinie = 0;

            int anzahl = fe.GetAnzahlElemente();
            for (int k = 0; k < anzahl; k++)
            {
                FemObvozo item = fe.GetFemElement(k);
                // Negative values are raised to 0.0 before the point is added, so -2.5 becomes 0.
                if (item.a < 0) item.a = 0.0;

                hl.AddHoehenPunkt(item.x, item.y, item.a);
            }

            hl.RechneHoehenLinie(HoeheAS);

            anzahl = hl.MaxPolygone();
            for (int k = 0; k < anzahl; k++)
            {
                EleLinie = hl.AnzahlPolygonLinie(k);
                // Polygons without lines are skipped.
                if (EleLinie > 0)
                {
                    for (int m = 0; m < EleLinie; m++)
                    {
                        hlinie = (clsEleLinie)ele.AddLinie();
                        // AddLinie adds the line to ele and returns it; its coordinates are then
                        // filled in through the ref parameters.
                        hl.HolePolygonLinie(m, ref hlinie.x0, ref hlinie.y0, ref hlinie.x1, ref hlinie.y1);
                        hlinie.Stift = StiftNmr;
                        hlinie.LinienTyp = Configuration.LineTypeDurchgehend;
                        hlinie.Folie = Configuration.FolieFem;
                    }
                }
            }

            return ele;
        }

        //bestehende Matte anzeigen und bearbeiten
        public norviTec.clsMattenElement OpenMattenEditor(norviTec.clsMattenElement mattenElement)
        {
            // Print settings are read before the editor opens and saved after it closes, so
            // changes made in the editor are kept; the editor is disposed by the using block.
            var printSettings = LesePrintSettings();

            norviTec.clsMattenElement result = null;

            using (var ruwaEditor = new clsRuwaEditor(MaschinenDaten))
                result = ruwaEditor.Zeige(mattenElement, ref this.filePath, printSettings);

            SavePrintSettings(printSettings);

            return result;
        }

        //komplettes ruwaTec öffnen und ev. anpassen
        public norviTec.clsObvozoTec OpenMattenEditor(norviTec.clsObvozoTec ruwaTec, ref string fullPath)
        {
            // The layer string comes from the toolbar buttons, and the passed ruwaTec is updated
            // before the editor sees it.
            var lage = HoleFemLage();
            var printSettings = LesePrintSettings();

            this.UpdateObvozoObject(ruwaTec);

            norviTec.clsObvozoTec retVal = null;
            using (var ruwaEditor = new clsRuwaEditor(MaschinenDaten))
                retVal = ruwaEditor.Zeige(ruwaTec, ref fullPath, lage, printSettings);

            // Each mat in the returned object gets its state set against the machine data before
            // the result is handed back.
            for (var pos = 0; pos < retVal.AnzahlMatte(); pos++)
            {
                var m = retVal.GetMatte(pos);
                MattenZustandChecker.SetMattenZustand(m, this.maschinenDaten);
            }

            SavePrintSettings(printSettings);
            return retVal;
        }

        //Positionen ansehen, ohne Änderungen vorzunehmen
        public void OpenMattenEditorPrint(norviTec.clsObvozoTec ruwaTec)
        {
            // This is for viewing positions only; afterwards the project field is refreshed from
            // ruwaTec through GetProjekt.
            var lage = HoleFemLage();
            var printSettings = LesePrintSettings();

            this.UpdateObvozoObject(ruwaTec);
            using (var ruwaEditor = new clsRuwaEditor(MaschinenDaten))
                ruwaEditor.ZeigePositionen(ruwaTec, ref this.filePath, lage, printSettings);

            SavePrintSettings(printSettings);

            ruwaTec.GetProjekt(project);
        }
    }
}
