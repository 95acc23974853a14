/*
 * Partial main-form code that sends the project to an external mat editor and back, lays copies of
 * a mat across a wall range, collects connection ranges, refreshes the property grids and
 * undo/redo controls, runs the licence checks at load, and mails a temporary copy of the project
 * file. Most methods read and write the shared projectStatus, positionsVerwaltung and
 * ZuVerlegendeMatten state, then call the Update*Grid methods or UpdateView so the grids and
 * drawing show the changed objects. Data leaves the form through the converter, which turns the
 * current project into the editor's structure and turns edited mats and project header data back.
 * Range laying fills zuVerlegendeMatten, and UpdateMattenBereichsGrid later reads that list to
 * derive the range and overlap. Each temporary file path is recorded in tmpFilePathList so
 * DeleteTmpObvozoFileFromDisk can remove every file written.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using alraNor;
using alraNor.Utils;
using alraNor.Anschluesse;
using valsaNo.Events;
using valsaNo.GridController;
using selveTra;
using norviTec;
using valsaNo.Properties;
using raltaVia.Utilities;
using raltaVia.Dialoge;

namespace valsaNo
{
    /// <summary>
    /// Hauptfenster der ObvozoWand-Applikation.
    /// </summary>
    public partial class Form1 : Form
    {

		#region private methods

		#region Mattenverlegedialog

		/// <summary>
		/// Round trip through the external mat editor. The converter turns the whole current
		/// project into the editor's structure and the editor returns an edited copy. If that copy
		/// differs from the input, the converted mats are written onto the selected mats. Project
		/// data, tree and grids are refreshed afterwards.
		/// </summary>
		private void OpenMattenEditor(ref Matte matte) 
        {
            // Konvertieren der Daten vor dem Aufruf des Editors
            ProjectConverter conv = new ProjectConverter(this);

            // The editor is built from maschinenDaten, the same data the min/max size getters
            // below use.
            clsRuwaEditor Editor = new clsRuwaEditor(maschinenDaten);

            string aDateiKopf = this.filePath;
            clsObvozoTec pObvozoTec = conv.ConvertRuwaWandToRuwaTec();
            // Print settings are read before the editor opens and saved right after it returns, so
            // changes made inside the editor persist between calls.
            PrintSettings pPrintSettings = LesePrintSettings();

            // Aufruf des Editors mit anschliessender Konvertierung der Daten
            clsObvozoTec pResultClsObvozoTec = new clsObvozoTec();

            // Zeige receives the converted project and the file path by ref and returns a separate
            // result object, which replaces the empty clsObvozoTec created above.
            pResultClsObvozoTec = Editor.Zeige(pObvozoTec, ref aDateiKopf, "", pPrintSettings);
            SavePrintSettings(pPrintSettings);
            // When input and result compare equal, no mat is touched and only the tree, project
            // data and grids are refreshed.
            bool gleich = pObvozoTec.IstGleich(pResultClsObvozoTec);

            if (!gleich)
            {
                // Each mat of the result is converted back with ConvertClsMattenElementToMatte
                // before it is compared with the registered positions.
                for (int i = 0; i < pResultClsObvozoTec.AnzahlMatte(); i++)
                {
                    clsMattenElement cme = new clsMattenElement();
                    pResultClsObvozoTec.GetMatte(i, cme);
                    Matte m = conv.ConvertClsMattenElementToMatte(cme);

                    bool bIsInPositionsVerwalter = false;

                    // The position registry is searched for a mat equal to the converted one, and
                    // break ends the search at the first match.
                    foreach (Matte pm in this.positionsVerwaltung.Positionen.Values)
                    {
                        if (m.IsEqual(pm))
                        {
                            bIsInPositionsVerwalter = true;

                            // Jede selektierte Matte neu setzen
                            foreach (Matte sm in this.SelectedMatten)
                            {
                                // Only the bar layout (MattenStaebe) is copied, so size and
                                // placement of each selected mat stay as they are.
                                // VerteilungChanged is raised once per mat.
                                sm.MattenStaebe = m.MattenStaebe;
                                OnVerteilungChanged(new VerteilungChangedEventArgs(sm));
                            }
                            break;
                        }
                    }

                    // Without a matching position, the selected mats receive the same update as in
                    // the matched case, so the outcome for them does not depend on the search.
                    if (!bIsInPositionsVerwalter)
                    {
                        // Jede selektierte Matte neu setzen
                        foreach (Matte sm in this.SelectedMatten)
                        {
                            sm.MattenStaebe = m.MattenStaebe;
                            OnVerteilungChanged(new VerteilungChangedEventArgs(sm));
                        }
                    }
                }
            }

            // The tree is refilled from the current project after the mats changed and before the
            // project header data is copied back.
            FillTreeView(projectStatus.CurrentProjekt);

            clsProjekt pProjekt = new clsProjekt();
            pResultClsObvozoTec.GetProjekt(pProjekt);
            // Project header data from the editor result is written into the current project, then
            // the project grid, mat grid and view are refreshed in that order.
            conv.ConvertProjektDaten(pProjekt, CurrentProjectElements.CurrentProjekt);
            UpdateProjectGrid();
            UpdateMatteGrid();
            UpdateView();
        }

        /// <summary>
        /// Print variant: the editor shows the positions of the converted project and returns no
        /// result object, so only print settings and project data flow back.
        /// </summary>
        private void OpenMattenEditorPrint() 
        {
            // Konvertieren der Daten vor dem Aufruf des Editors
            ProjectConverter conv = new ProjectConverter(this);

            clsRuwaEditor Editor = new clsRuwaEditor(maschinenDaten);

            string aDateiKopf = this.filePath;
            clsObvozoTec pObvozoTec = conv.ConvertRuwaWandToRuwaTec();
            PrintSettings pPrintSettings = LesePrintSettings();

            // Aufruf des Editors mit anschliessender Konvertierung der Daten
            Editor.ZeigePositionen(pObvozoTec, ref aDateiKopf, "", pPrintSettings);
            SavePrintSettings(pPrintSettings);

            clsProjekt pProjekt = new clsProjekt();
            // Project data is read from the same object that was handed to ZeigePositionen, so any
            // changes the editor made to it are copied into the current project.
            pObvozoTec.GetProjekt(pProjekt);
            conv.ConvertProjektDaten(pProjekt, CurrentProjectElements.CurrentProjekt);
            UpdateProjectGrid();
        }

        #endregion

        #region Verlegen in Bereich

        /// <summary>
        /// Apply handler of the laying dialog. The sender is cast to VerlegeDlg, so the handler may
        /// only be attached to such a dialog.
        /// </summary>
        private void verlegeBreiteDlg_Apply(object sender, EventArgs e) 
        {
            VerlegeDlg vDlg = (VerlegeDlg)sender;
            DoDialogBreiteResult(vDlg);
        }

        private void DoDialogBreiteResult(raltaVia.Dialoge.VerlegeDlg vDlg)
        {
            double mattenBreite = Convert.ToDouble(vDlg.TB_VerlegeBreite.Text);
            int anzahlMatten = Convert.ToInt32(vDlg.TB_AnzahlReihen.Text);
            double uebergreifung = Convert.ToDouble(vDlg.TB_Uebergreifung.Text);
            double tmpBreite;

            // Per-mat width = (total width + overlap × (rows − 1)) / rows. For example, 10.0
            // total, 4 rows and 0.2 overlap give (10.0 + 0.6) / 4 = 2.65. The division is done in
            // double arithmetic, so a row count of zero does not throw here.
            tmpBreite = (mattenBreite + (uebergreifung * (anzahlMatten - 1)))/anzahlMatten;
            // The limit is the value returned by GetMaxSpezialMattenBreite, which the mat editor
            // supplies.
            if (tmpBreite > GetMaxSpezialMattenBreite())
            {
                MessageBox.Show("Die maximale Mattenbreite von 3.5 m wurde überschritten.");
                return;
            }

            // Equal-width mode evaluates the same formula again, stores the width on the current
            // mat, and shows it in both the start and end width boxes with three decimals.
            if (vDlg.GleicheMattenBreiten)
            {
                double gesBreite = Convert.ToDouble(vDlg.TB_VerlegeBreite.Text);
                int anzahl = Convert.ToInt32(vDlg.TB_AnzahlReihen.Text);
                double newBreite = ((Convert.ToDouble(vDlg.TB_Uebergreifung.Text) * (anzahl -1))+gesBreite)/anzahl;

                // The width is stored on the current mat before bvgc.Matte is assigned. Because
                // VerlegeMattenInBereich clones bvgc.Matte and receives its Breite as start width,
                // every laid mat gets this width.
                projectStatus.CurrentMatte.Breite = newBreite;

                vDlg.TB_AnzahlReihen.Text = anzahl.ToString();
                vDlg.TB_Breite_Anfang.Text = newBreite.ToString("0.000");
                vDlg.TB_Breite_Ende.Text = newBreite.ToString("0.000");

                bvgc.Matte = projectStatus.CurrentMatte;
                bvgc.QuerUebergreifung = Convert.ToDouble(vDlg.TB_Uebergreifung.Text);

                // Selection index 0 of the layer column lays on the outer side and index 1 on the
                // inner side. Any other index lays nothing, but the view is still refreshed.
                if (this.bereichsGrid.GetSelectedIndex(BereichsVerlegungGridController.idBewLage) == 0) // Uns
                {
                    // XVon and XBis come from the range grid.
                    VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, alraNor.WandSeite.Aussen);
                }

                if (this.bereichsGrid.GetSelectedIndex(BereichsVerlegungGridController.idBewLage) == 1) // Os
                {
                    VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, alraNor.WandSeite.Innen);
                }

                UpdateView();
                // This return keeps the overlap branch below from also running.
                return;
            }

            // Overlap mode: the dialog computes the overlap from its own values, and the result is
            // shown back with three decimals.
            if (vDlg.RB_Uebergreifung.Checked)
            {
                bvgc.QuerUebergreifung = vDlg.BerechneUebergreifung();
                vDlg.TB_Uebergreifung.Text = bvgc.QuerUebergreifung.ToString("0.000");

                double anfangBreite = Convert.ToDouble(vDlg.TB_Breite_Anfang.Text);
                double endBreite = Convert.ToDouble(vDlg.TB_Breite_Ende.Text);
                if (this.bereichsGrid.GetSelectedIndex(BereichsVerlegungGridController.idBewLage) == 0) // Uns
                {
                    // Here the typed start width is used for the first mat only; later mats take
                    // the width of bvgc.Matte itself.
                    VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, anfangBreite, bvgc.QuerUebergreifung, alraNor.WandSeite.Aussen);
                }

                if (this.bereichsGrid.GetSelectedIndex(BereichsVerlegungGridController.idBewLage) == 1) // Os
                {
                    VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, anfangBreite, bvgc.QuerUebergreifung, alraNor.WandSeite.Innen);
                }
            }

            UpdateView();
        }

        /// <summary>
        /// Lays clones of matte side by side from von to bis, each overlapping the previous one by
        /// querUeb, and collects them in zuVerlegendeMatten. Example with von 0, bis 5, start width
        /// 2.0, mat width 2.5 and overlap 0.2: mats are placed at X 0 (2.0 wide), X 1.8 (2.5 wide)
        /// and X 4.1 (trimmed to 0.9). The laid length is then 2.0 + 2.5 + 0.9 − 2 × 0.2 = 5.0, and
        /// the loop stops.
        /// </summary>
        private void VerlegeMattenInBereich(double von, double bis, Matte matte, double anfangBreite, double querUeb, alraNor.WandSeite bewLage)
        {
            // The list is cleared first, so only this call's mats are kept. Positions no longer in
            // use are also dropped from the registry.
            zuVerlegendeMatten.Clear();
            positionsVerwaltung.ClearAllNotExistingPositions(this);

            double bereich = 0.0;
            if (bis > von)
            {
                // The range is rounded to two decimals away from zero before it is compared with
                // the laid length; for example, 3.456 becomes 3.46.
                bereich = System.Math.Round(bis - von, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // With bis ≤ von only a message is shown; bereich stays 0 and nothing is laid.
                MessageBox.Show("Der von-Wert muss kleiner als der bis-Wert sein!");
            }

            if (bereich > 0)
            {
                double mattenBreite = matte.Breite;
                double currentMattenBreite = anfangBreite;
                double currentQuerUebergreifung = querUeb;
                double verlegt = 0.0;
                double currentX = von;

                // The 0.0001 tolerance ends the loop once the laid length reaches the range within
                // floating-point error.
                while ((bereich - verlegt) > 0.0001)
                {
                    Matte m = (Matte)matte.Clone();

                    // Only the first mat uses the start width; later clones keep matte.Breite.
                    if (zuVerlegendeMatten.Count == 0)
                    {
                        m.Breite = currentMattenBreite;
                    }

                    if (bewLage == alraNor.WandSeite.Aussen)
                    {
                        m.X = currentX;
                        m.Y = matte.Y;
                        m.Z = matte.Z;
                    }

                    // On the inner side the mat is turned 180° about Y and its X is set to the far
                    // edge (currentX + width), so it covers the same span as on the outer side.
                    if (bewLage == alraNor.WandSeite.Innen)
                    {
                        m.YRotation = 180.0;
                        m.X = currentX + m.Breite;
                        m.Y = matte.Y;
                        m.Z = matte.Z;
                    }

                    // A mat wider than the remaining length is trimmed to the remaining length
                    // plus one overlap, but never beyond the original mat width. On the inner side
                    // X is recomputed from the trimmed width.
                    if ((bereich - verlegt) < m.Breite)
                    {
                        m.Breite = (bereich - verlegt) + currentQuerUebergreifung;
                        if (m.Breite > mattenBreite)
                        {
                            m.Breite = mattenBreite;
                        }

                        if (bewLage == alraNor.WandSeite.Innen)
                        {
                            m.X = currentX + m.Breite;
                        }
                    }

                    // When the range grid asks for base reinforcement, each clone gets bars
                    // generated from the grid's steel grade, diameters and spacings.
                    if (this.bvgc.GrundBewehrung)
                    {
                        m.GeneriereGrundbewehrung(this.bvgc.StahlGuete, this.bvgc.DurchmesserLaengs,
                                                      this.bvgc.AbstandLaengs, this.bvgc.DurchmesserQuer, this.bvgc.AbstandQuer);
                    }

                    zuVerlegendeMatten.Add(m);
                    OnVerteilungChanged(new VerteilungChangedEventArgs(m));
                    // The position number the clone carries after the event is copied back to
                    // matte, so the next clone starts from it.
                    matte.PositionsNummer = m.PositionsNummer;

                    double breiteMatten = 0.0;
                    foreach (Matte checkMatte in zuVerlegendeMatten)
                    {
                        breiteMatten += checkMatte.Breite;
                    }

                    // Laid length = sum of all widths minus one overlap per joint, recomputed from
                    // the whole list on every pass.
                    verlegt = breiteMatten - ((zuVerlegendeMatten.Count - 1) * currentQuerUebergreifung);
                    // The next mat starts one overlap before the end of this one.
                    currentX = currentX + m.Breite - currentQuerUebergreifung;
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds moeglicheBereiche from the current wall's outgoing walls. Each outgoing wall
        /// starts a range from Lage to Lage + Dicke, unless an existing range already contains its
        /// Lage; in that case the wall is added to every such range. The list is not cleared here,
        /// so ranges from earlier calls also take part in the containment test.
        /// </summary>
        private void HoleMoeglicheAnschlussBereiche()
        {
            double currLage = 0.0;
            double currBreite = 0.0;
            bool neuerBereich;
            AnschlussBereich newAnschlussBereich;

            foreach (AbgehendeWand abgWand in projectStatus.CurrentWand.AbgehendeWaende)
            {
                neuerBereich = true;

                currLage = abgWand.Lage;
                currBreite = abgWand.Dicke;
                newAnschlussBereich = new AnschlussBereich(this.projectStatus.CurrentWand, currLage, currLage + currBreite);

                foreach (AnschlussBereich oldBereich in moeglicheBereiche)
                {
                    if (oldBereich.IsValueInAnschlussBereich(abgWand.Lage))
                    {
                        oldBereich.AddAbgehendeWand(abgWand);
                        neuerBereich = false;
                    }
                }

                if (neuerBereich)
                {
                    newAnschlussBereich.AddAbgehendeWand(abgWand);
                    moeglicheBereiche.Add(newAnschlussBereich);
                }
            }

            List<AnschlussBereich> anschlussBereichList = new List<AnschlussBereich>();

            // evt. Haupt-WandBereich hinzufügen
            bool AddScratchBereich = true;
            bool AddEndBereich = true;
            // Zero-width ranges at 0 and at the wall length are added only when no existing range
            // contains that point.
            foreach (AnschlussBereich oldBereich in moeglicheBereiche)
            {
                // einsammeln der Möglichkeiten
                if (oldBereich.IsValueInAnschlussBereich(0.0))
                {
                    AddScratchBereich = false;
                }

                if (oldBereich.IsValueInAnschlussBereich(this.projectStatus.CurrentWand.Laenge))
                {
                    AddEndBereich = false;
                }
            }

            if (AddScratchBereich)
            {
                AnschlussBereich newScratchBereich = new AnschlussBereich(this.projectStatus.CurrentWand, 0.0, 0.0);
                moeglicheBereiche.Add(newScratchBereich);
            }

            if (AddEndBereich)
            {
                AnschlussBereich newEndBereich = new AnschlussBereich(this.projectStatus.CurrentWand, this.projectStatus.CurrentWand.Laenge,
                    this.projectStatus.CurrentWand.Laenge);

                moeglicheBereiche.Add(newEndBereich);
            }

            foreach (AnschlussBereich newBereich in anschlussBereichList)
            {
                moeglicheBereiche.Add(newBereich);
            }

            // Sorting with SortAnschlussBereicheByPos leaves the ranges in the order that comparer
            // defines.
            moeglicheBereiche.Sort(new SortAnschlussBereicheByPos());

        }

        private void VergleicheAnschlussBereiche()
        {

        }

        /// <summary>
        /// Vergleicht den Inhalt von zwei Objekten.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool EqualContent(object a, object b)
        {
            // Two nulls count as equal and exactly one null as different; only when both are
            // non-null are the objects serialized.
            if ((a == null) && (b == null))
            {
                return true;
            }
            if ((a == null) || (b == null))
            {
                return false;
            }
            System.IO.MemoryStream ms = new MemoryStream();
            System.IO.MemoryStream ms2 = new MemoryStream();

            // BinaryFormatter writes type information along with field values, so objects of
            // different types differ even with the same data. Serialize throws
            // SerializationException for a type not marked serializable.
            BinaryFormatter _formatter = new BinaryFormatter();

            // Two Memory streams
            _formatter.Serialize(ms, a);
            _formatter.Serialize(ms2, b);

            // Convert Memory Streams to array of bytes
            byte[] data = ms.ToArray();
            // A length mismatch returns false at once; otherwise the first differing byte returns
            // false.
            byte[] data2 = ms2.ToArray();

            // Sizes of the two objects content must be the same
            if (data.Length == data2.Length)
            {
                // Compare both arrays
                for (long i = 0; i < data.Length; i++)
                {
                    // If they're different the content
                    // of the two objects are different too
                    if (!data[i].Equals(data2[i]))
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            // No differences -> Objects are identically
            return true;
        }
        

        /// <summary>
        /// Legt ein neues Projekt an.
        /// </summary>
        public void NewProject()
        {
            // The undo history is cleared and the toolbar undo/redo buttons are disabled before
            // the new project replaces the old one.
            commandManager.Clear();
            DisableUndoToolBtn();
            DisableRedoToolBtn();

            // The new project must be assigned before InitTreeView, UpdateProjectGrid and
            // UpdateAddToolbarAndMenueBtns, because they read projectStatus.
            projectStatus.CurrentProjekt = new alraNor.Projekt();
            this.filePath = null;
            projectStatus.CurrentWand = null;
            InitTreeView();
            UpdateProjectGrid();
            SwitchCurrentGridPanel(GridStatus.Projekt);
            UpdateAddToolbarAndMenueBtns();

            // The position registry, the mats to lay and the selection are emptied last, then the
            // view is redrawn with nothing left from the old project.
            this.positionsVerwaltung.Clear();
            this.ZuVerlegendeMatten.Clear();
            this.SelectedMatten.Clear();
            UpdateView();
        }

        /// <summary>
        /// Prüft, ob das aktuelle Projekt verändert wurde und fragt den Benutzer, ob die
        /// Änderungen gespeichert werden sollen.
        /// </summary>
        private void CheckIfProjektHasChanged()
        {
            // Only Yes has an effect, saving through SaveFile; No and Cancel both leave the method
            // without saving.
            if (this.projectHasChanged)
            {
                DialogResult result = MessageBox.Show("Das Projekt wurde geändert. Möchten Sie die Änderungen speichern?",
                                                        Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Cancel:
                        break;
                    case DialogResult.Yes:
                        this.SaveFile();
                        break;
                    case DialogResult.No:
                        break;
                }
            }
        }



        /// <summary>
        /// Finds a stored range equal to the current one by exact double equality on Von and Bis,
        /// so 1.2 and 1.2000000001 count as different. If one is found, that stored instance
        /// becomes CurrentAnschlussBereich; otherwise the current range is added to the wall. The
        /// loop has no break, so with duplicate ranges the last match wins. AddAnschluss runs after
        /// the current range is settled.
        /// </summary>
        public void AddWandAnschlussFromDlg(Anschluss newAnschluss)
        {
            bool addBereich = true;
            foreach (AnschlussBereich bereich in this.projectStatus.CurrentWand.WandAnschlussBereiche)
            {
                Double d1 = projectStatus.CurrentAnschlussBereich.Von;
                if (d1.Equals(bereich.Von))
                {
                    // die Bereiche sind einander gleich
                    if (this.projectStatus.CurrentAnschlussBereich.Bis.Equals(bereich.Bis))
                    {
                        // AnschlussBereich schon vorhanden
                        addBereich = false;
                        // der schon vorhandene AnschlussBereich wird geladen
                        // und mit der neuen Anschlussliste verbunden
                        this.projectStatus.CurrentAnschlussBereich = bereich;
                    }
                }
            }

            if (addBereich)
            {
                // der aktuelle AnschlussBereich wird der WandListe der AnschlussBereiche hinzugefügt
                AddAnschlussBereich(this.projectStatus.CurrentAnschlussBereich);
            }

            // "reine" Anschlussfunktion 
            AddAnschluss(newAnschluss);
        }

        public void AddDeckenAnschlussFromDlg(Anschluss newAnschluss)
        {
            // The tree node for the slab connection mat is removed before the new connection is
            // added.
            RemoveDeckenAnschlussMatteTreeNode();
            AddDeckenAnschluss(newAnschluss);
        }

        /// <summary>
        /// Prüft ob die Decke einen Wert grösser 0 aufweist.
        /// </summary>
        private void CheckDeckenDicke()
        {
            // Only an exact 0.0 triggers the message; the method changes no data and returns no
            // result.
            if (projectStatus.CurrentWand.DeckenDickeOben == 0.0)
            {
                MessageBox.Show("Bitte geben Sie noch eine Deckenhöhe ein!");
                return;
            }
        }



        /// <summary>
        /// Aktualisiert die WandDatenGrid mit den Daten des CurrentProjekt.
        /// </summary>
        public void UpdateWandGrid()
        {
            // The wall and project grids get their objects without switching the visible panel,
            // while the other Update*Grid methods also call SwitchCurrentGridPanel.
            this.wgc.Wand = projectStatus.CurrentWand;
        }

        /// <summary>
        /// Aktualisiert die ProjektDatenGrid mit den Daten des CurrentProjekt.
        /// </summary>
        public void UpdateProjectGrid()
        {
            this.pgc.Projekt = this.projectStatus.CurrentProjekt;
        }

        /// <summary>
        /// Aktualisiert die AussparungsDatenGrid mit den Daten des CurrentProjekt.
        /// </summary>
        public void UpdateAussparungsGrid()
        {
            this.wagc.WandAussparung = projectStatus.CurrentWandAussparung;
            SwitchCurrentGridPanel(GridStatus.Aussparung);
        }

        /// <summary>
        /// Aktualisiert die SchlitzDatenGrid mit den Daten des CurrentProjekt.
        /// </summary>
        public void UpdateSchlitzGrid()
        {
            this.wsgc.WandSchlitz = projectStatus.CurrentWandSchlitz;
            SwitchCurrentGridPanel(GridStatus.Schlitz);
        }

        /// <summary>
        /// Aktualisiert die AbgehendeWandDatenGrid mit den Daten des CurrentProjekt.
        /// </summary>
        public void UpdateAbgehendeWandGrid()
        {
            this.awgc.AbgehendeWand = projectStatus.CurrentAbgehendeWand;
            SwitchCurrentGridPanel(GridStatus.AbgehendeWand);
        }

        /// <summary>
        /// Aktualisiert die SchnittDatenGrid mit den Daten des CurrentProjekt.
        /// </summary>
        public void UpdateSchnittGrid()
        {
            this.sgc.WandSchnitt = projectStatus.CurrentWandSchnitt;
            SwitchCurrentGridPanel(GridStatus.Schnitt);
        }

        /// <summary>
        /// Aktualisiert die MatteDatenGrid mit den Daten des CurrentProjekt.
        /// </summary>
        public void UpdateMatteGrid()
        {
            this.mgc.Matte = projectStatus.CurrentMatte;
            SwitchCurrentGridPanel(GridStatus.Matte);
        }

        /// <summary>
        /// Aktualisiert die MattenBereichsDatenGrid mit den Daten des CurrentProjekt.
        /// </summary>
        public void UpdateMattenBereichsGrid()
        {
            // Derives the grid values from ZuVerlegendeMatten, which needs at least two entries
            // because the overlap is read from the first two mats. Start = first X and end = last
            // X + last width. For example, a first mat at X 0 with width 2.0 and a second at X 1.8
            // give an overlap of 2.0 − 1.8 = 0.2.
            bvgc.XVon = ((Matte)this.ZuVerlegendeMatten[0]).X;
            bvgc.XBis = ((Matte)this.ZuVerlegendeMatten[this.ZuVerlegendeMatten.Count - 1]).X + ((Matte)this.ZuVerlegendeMatten[this.ZuVerlegendeMatten.Count - 1]).Breite;
            bvgc.Verlegefaktor = ((Matte)this.ZuVerlegendeMatten[0]).Verlegefaktor;
            bvgc.QuerUebergreifung = ((((Matte)this.ZuVerlegendeMatten[0]).X + ((Matte)this.ZuVerlegendeMatten[0]).Breite) - ((Matte)this.ZuVerlegendeMatten[1]).X);

            // The offered name list depends on the first mat: LAGERMATTE gets the stock mat names,
            // and every other kind gets the special mat names.
            if (((Matte)this.ZuVerlegendeMatten[0]).MattenArt == MattenArt.LAGERMATTE)
            {
                bvgc.MattenBezeichnungen = GetLagerMattenNames();
            }
            else
            {
                bvgc.MattenBezeichnungen = GetSpezialMattenNames();
            }

            bvgc.Matte = (Matte)this.ZuVerlegendeMatten[0];
            SwitchCurrentGridPanel(GridStatus.VerlegeBereich);
        }

        public void UpdateBewehrungsElementGrid()
        {
            bagc.BewehrungsAnschluss = projectStatus.CurrentBewehrungsAnschluss;
            SwitchCurrentGridPanel(GridStatus.BewehrungsAnschluss);
        }

        /// <summary>
        /// Aktualisiert den Status der im ToolStrip und im Editieren-Menü enthaltenen Menüeinträge und Schaltknöpfe nach den aktuellen Verhältnissen.
        /// </summary>
        /// <remarks>
        /// Schaltknöpfe und Menüeinträge zum Hinzufügen von Wandelementen, Matten und Anschlüssen sind nur aktiviert, wenn das Projekt mindestens eine Wand enthält.
        /// </remarks>
        public void UpdateAddToolbarAndMenueBtns()
        {
            //Wenn das Projekt keine Wand enthält, Menü und Knöpfe deaktivieren
            if (this.projectStatus.CurrentProjekt.AnzahlWaende <= 0)
            {
                // Toolbar buttons and menu items are set as one group in both branches, so any new
                // add action has to be listed in both.
                this.toolStripAddAussparungBtn.Enabled = false;
                this.toolStripAddSchlitzBtn.Enabled = false;
                this.toolStripAddAbgWandBtn.Enabled = false;
                this.toolStripAddSchnittAdd.Enabled = false;
                this.toolStripAddMatte.Enabled = false;
                this.toolStripAddMattenBereich.Enabled = false;
                this.toolStripAddAnschlussBtn.Enabled = false;

                this.aussparungHinzufügenToolStripMenuItem.Enabled = false;
                this.wandschlitzHinzufügenToolStripMenuItem.Enabled = false;
                this.abgehendeWandHinzufügenToolStripMenuItem.Enabled = false;
                this.schnittHinzufügenToolStripMenuItem.Enabled = false;
                this.matteEinzelnVerlegenToolStripMenuItem.Enabled = false;
                this.mattenInBereichVerlegenToolStripMenuItem.Enabled = false;
                this.anschlussHinzufügenToolStripMenuItem.Enabled = false;
            }
            //Sonst Menü und Knöpfe aktivieren
            else
            {
                this.toolStripAddAussparungBtn.Enabled = true;
                this.toolStripAddSchlitzBtn.Enabled = true;
                this.toolStripAddAbgWandBtn.Enabled = true;
                this.toolStripAddSchnittAdd.Enabled = true;
                this.toolStripAddMatte.Enabled = true;
                this.toolStripAddMattenBereich.Enabled = true;
                this.toolStripAddAnschlussBtn.Enabled = true;

                this.aussparungHinzufügenToolStripMenuItem.Enabled = true;
                this.wandschlitzHinzufügenToolStripMenuItem.Enabled = true;
                this.abgehendeWandHinzufügenToolStripMenuItem.Enabled = true;
                this.schnittHinzufügenToolStripMenuItem.Enabled = true;
                this.matteEinzelnVerlegenToolStripMenuItem.Enabled = true;
                this.mattenInBereichVerlegenToolStripMenuItem.Enabled = true;
                this.anschlussHinzufügenToolStripMenuItem.Enabled = true;
            }
        }

        #region SchaltKnoepfe Toolstrip

        private void EnableUndoToolBtn()
        {
            undoBtn.Enabled = true;
        }

        private void DisableUndoToolBtn()
        {
            undoBtn.Enabled = false;
        }

        private void EnableRedoToolBtn()
        {
            redoBtn.Enabled = true;
        }

        private void DisableRedoToolBtn()
        {
            redoBtn.Enabled = false;
        }

        private void EnableUndoMenuItem()
        {
            this.rückgängigToolStripMenuItem.Enabled = true;
        }

        private void DisableUndoMenuItem()
        {
            this.rückgängigToolStripMenuItem.Enabled = false;
        }

        private void EnableRedoMenuItem()
        {
            this.wiederholenToolStripMenuItem.Enabled = true;
        }

        private void DisableRedoMenuItem()
        {
            this.wiederholenToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// These public methods switch the menu item and toolbar button together; the private ones
        /// each change only one control, as NewProject does for the toolbar alone.
        /// </summary>
        public void EnableUndoBtns()
        {
            this.EnableUndoMenuItem();
            this.EnableUndoToolBtn();
        }

        public void DisableUndoBtns()
        {
            this.DisableUndoMenuItem();
            this.DisableUndoToolBtn();
        }

        public void EnableRedoBtns()
        {
            this.EnableRedoMenuItem();
            this.EnableRedoToolBtn();
        }

        public void DisableRedoBtns()
        {
            this.DisableRedoMenuItem();
            this.DisableRedoToolBtn();
        }
        #endregion

        /// <summary>
        /// Setzt den im MessageLabel im Fensterfuß darzustellenden Text.
        /// </summary>
        /// <param name="txt"></param>
        public void SetStatusLabelText(string txt)
        {
            statusLabel.Text = txt;
        }


        private void SetWandTreeNodeBezeichnung(string txt)
        {
            // If GetCurrentWandTreeNode returns no node, setting Text throws
            // NullReferenceException.
            TreeNode wandNode = GetCurrentWandTreeNode();
            wandNode.Text = txt;
        }

        /// <summary>
        /// Gibt die maximale Mattenbreite einer Spezialmatte aus der LicenceFile aus
        /// </summary>
        /// <returns>MatteL_max aus der LicenceFile</returns>
        public double GetMaxSpezialMattenBreite()
        {
            double MatteL_min = 0;
            double MatteL_max = 0;
            double MatteB_min = 0;
            double MatteB_max = 0;

            clsRuwaEditor Editor = new clsRuwaEditor(maschinenDaten);
            // HoleMattenMinMax fills four values in the order B_min, L_min, B_max, L_max. The
            // width getters return the L values and the length getters return the B values. A new
            // editor is created from maschinenDaten on every call.
            Editor.HoleMattenMinMax(ref MatteB_min, ref MatteL_min, ref MatteB_max, ref MatteL_max);

            return MatteL_max;
        }

        /// <summary>
        /// Gibt die minimale Mattenbreite einer Spezialmatte aus der LicenceFile aus
        /// </summary>
        /// <returns>MatteL_min aus der LicenceFile</returns>
        public double GetMinSpezialMattenBreite()
        {
            double MatteL_min = 0;
            double MatteL_max = 0;
            double MatteB_min = 0;
            double MatteB_max = 0;

            clsRuwaEditor Editor = new clsRuwaEditor(maschinenDaten);
            Editor.HoleMattenMinMax(ref MatteB_min, ref MatteL_min, ref MatteB_max, ref MatteL_max);

            // This is the same query as above; only the returned value differs.
            return MatteL_min;
        }

        /// <summary>
        /// Gibt die maximale Mattenlänge einer Spezialmatte aus der LicenceFile aus
        /// </summary>
        /// <returns>MatteB_max aus der LicenceFile</returns>
        public double GetMaxSpezialMattenLaenge()
        {
            double MatteL_min = 0;
            double MatteL_max = 0;
            double MatteB_min = 0;
            double MatteB_max = 0;

            clsRuwaEditor Editor = new clsRuwaEditor(maschinenDaten);
            Editor.HoleMattenMinMax(ref MatteB_min, ref MatteL_min, ref MatteB_max, ref MatteL_max);

            return MatteB_max;
        }

        /// <summary>
        /// Gibt die minimale Mattenlänge einer Spezialmatte aus der LicenceFile aus
        /// </summary>
        /// <returns>MatteB_min aus der LicenceFile</returns>
        public double GetMinSpezialMattenLaenge()
        {
            double MatteL_min = 0;
            double MatteL_max = 0;
            double MatteB_min = 0;
            double MatteB_max = 0;

            clsRuwaEditor Editor = new clsRuwaEditor(maschinenDaten);
            Editor.HoleMattenMinMax(ref MatteB_min, ref MatteL_min, ref MatteB_max, ref MatteL_max);

            return MatteB_min;
        }

        #region Generisch
        private void undoRedoStackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window is shown non-modally and receives the live commandManager.
            UndoRedoTestForm dlg = new UndoRedoTestForm(commandManager);
            dlg.Show();
        }

        /// <summary>
        /// Zeigt eine Fehlermeldung für die übergebene Exception an.
        /// </summary>
        /// <param name="e"></param>
        public static void HandleException(Exception e)
        {
            // Only the exception message is shown, without its type or stack trace.
            MessageBox.Show(e.Message, "Ausnahme", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        #endregion

        #region EventHandler
        /// <summary>
        /// Load handler: sets the process id, picks random wait-loop counts, checks the system
        /// clock and the file registered for the licensing component, then validates the licence
        /// file in the user path. Any exception in either try block closes the form.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            SetProcessID(14);

            String oUserPath = getUserPath() + "\\";

            /*
                * Generieren von Warteschleifen
                */
            Random randObj = new Random();
            // Random.Next excludes the upper bound, so g_nWaitLoops is 3 to 6 and g_nWaitLoops2 is
            // 10 to 39.
            this.g_nWaitLoops = randObj.Next(3, 7);
            this.g_nWaitLoops2 = randObj.Next(10, 40);

            try
            {
                // check system time
                if (DateTime.Now < new DateTime(2007, 1, 1))
                {
                    // A system clock earlier than the fixed date in the check closes the form.
                    MessageBox.Show("Das Systemdatum das Computers liegt in der Vergangenheit. Das Programm wird beendet.");
                    this.Close();
                }

                LicProtectorEasyGo.LicProtectorEasyGo264 oLicProt = null;
                // The path of the registered component file is read from the registry. If the key
                // is missing, OpenSubKey returns null, the next call throws, and the catch turns
                // that into Close.
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
                rk = rk.OpenSubKey("SOFTWARE\\Classes\\CLSID\\{189168F7-49DB-40C0-80C5-D395F5C62AF7}\\InprocServer32");
                string dllname = rk.GetValue("").ToString();
                oLicProt = new LicProtectorEasyGo.LicProtectorEasyGo264Class();
                // A CRC32 of that file is compared with a fixed value; a mismatch only sets the
                // two g_BustIt flags.
                string myCRC = oLicProt.GetCRC32(dllname);

                // CRC-code:
                // 1180C82B    00.10.2007
                if (myCRC != "1180C82B")
                {
                    g_BustIt = true;
                    g_BustIt2 = true;
                }
            }
            catch (System.Exception x)
            {
                this.Close();
            }

            /*
            * Abfrage Lizenz-Status
            */
            try
            {
                // The licence XML is assembled from fixed parts, the fields m_strK1 and m_nK2, and
                // the result of getV3.
                int nRet = 0;
                LicProtectorEasyGo.LicProtectorEasyGo264 oLicProt = null;
                string sOwner = "";
                string sXmlFile = "<LICENSE-KEY-PART-1>";
                sXmlFile = sXmlFile + this.m_strK1;
                sXmlFile = sXmlFile + "<LICENSE-KEY-PART-2>";
                sXmlFile = sXmlFile + "<LICENSE-KEY-PART-3>";
                sXmlFile = sXmlFile + "<LICENSE-KEY-PART-4>" + (254 + this.m_nK2).ToString();
                sXmlFile = sXmlFile + "<LICENSE-KEY-PART-5>";


                oLicProt = new LicProtectorEasyGo.LicProtectorEasyGo264Class();

                oLicProt.SecurityLevel = 1;
                oLicProt.SetLanguage(10000);

                oLicProt.SetRegisterHelp("", "", "", "", "", "", "");

                sXmlFile += this.getV3((long)168792064).ToString();
                oLicProt.SetRegisterSettings("Logo OBVOZO-Tec.jpg", true, true, "Beispiel Mattenwerk GmbH", "ruwatec®", false, true, "bestellung@mattenwerk.example", "", true, "+00 000 000 00 00", false, "", "", 0, "www.mattenwerk.example", "", "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX", "");

                sXmlFile += "<LICENSE-KEY-PART-6>";

                // PrepareAndCheck reads the licence file from the user path. Any nonzero return
                // closes the form, as does a nonzero result from ValidateEx below.
                nRet = oLicProt.PrepareAndCheck(oUserPath + "OBVOZO-TecLicence.lic", sXmlFile, "BBX001", "", true, false, ref sOwner);

                if (nRet != 0)
                {
                    this.Close();
                }

                string sTagData = "";
                // ValidateEx returns tag data by ref, and that data is parsed into g_nTagValue
                // below.
                nRet = oLicProt.ValidateEx("BBX001", "", false, ref sTagData);
                if (nRet != 0)
                {
                    this.Close();
                }


                /*
                * Lizenz gueltig -> init waitTimeout, wartezeit
                */
                this.g_nTickCount = System.Environment.TickCount;
                // The tick count at successful validation is stored above. Tag data that is not a
                // valid integer falls back to 5000.
                try
                {
                    g_nTagValue = Convert.ToInt32(sTagData);
                }
                catch (System.Exception x)
                {
                    g_nTagValue = 5000;
                    // wartezeit in millisecs
                }
            }
            catch (System.Exception x)
            {
                this.Close();
                return;
            }
        } // Form1_Load


		#region MenuEvents
        private void infoMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a non-modal info dialog built with the version string.
            InfoDlg dlg = new InfoDlg(this.version);
            dlg.Show();
        }

        /// <summary>
        /// Clearing the current connection range and redrawing ends connection mode.
        /// </summary>
        private void BeendeAnschlussModus()
        {
            this.projectStatus.CurrentAnschlussBereich = null;
            UpdateView();
        }



        /// <summary>
        /// Öffnet das Handbuch.
        /// </summary>
        private void OpenHandbuch()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // The manual's file name comes from the resources and is resolved against the startup
            // folder. UseShellExecute opens it with the program associated with its extension.
            startInfo.FileName = System.IO.Path.Combine(Application.StartupPath, Resources.ObvozoTecHandbuchPdf);
            startInfo.UseShellExecute = true;

            try
            {
                Process.Start(startInfo);
            }
            catch (Win32Exception ex)
            {
                // Only Win32 error 2, file not found, shows a message. Other Win32 errors are
                // caught without a message, and exceptions of other types propagate.
                if (ex.NativeErrorCode == 2)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message + ".");
                }
            }
        }

        /// <summary>
        /// Versendet die obvozoWand-Datei an die OBVOZOTec mit einem vordefinierten Text.
        /// </summary>
        private void SendMailToObvozo()
        {
            // ObvozoWand-Datei auf Festplatte schreiben
            SaveTmpObvozoFileToDisk();

            // API-Aufruf zum versenden einer Mail mit Anbindung über MAPI
            string strAdressee = "bestellung@mattenwerk.example";
            // The project file has already been written to the temp path, because that path is
            // attached to the mail below.
            string subject = "ruwatec-Bestellliste";
            alraNor.Projekt currProj = this.CurrentProjectElements.CurrentProjekt;
            // Project fields are joined into the mail text; a null field becomes an empty string
            // in the concatenation.
            string strMailText = "Sehr geehrtes OBVOZO-Team, \n\n" +
                                    "Sie erhalten im Anhang die ruwatec-Bestellliste.\n\n\n" +
                                    "Objektname:\t\t" +
                                    currProj.Objekt1 + "\n\t\t\t" + currProj.Objekt2 +
                                    "\n\nBauteil:\t\t" +
                                    currProj.Bauteil +
                                    "\n\nUnternehmer:\t" +
                                    currProj.Unternehmer1 + "\n\t\t\t" +
                                    currProj.Unternehmer2 + "\n\t\t\t" +
                                    currProj.Unternehmer3 +
                                    "\n\nLiefertermin:\t" +
                                    currProj.Liefertermin +
                                    "\n\nListe Nr.:\t\t" +
                                    currProj.ListeNr +
                                    "\n\nWeiteres:\n\n\n" +
                                    "Mit freundlichen Grüssen,\n";

            // The sender is kept in the mailer field, so it stays referenced while the send thread
            // runs.
            this.mailer = new MailSender(subject, strMailText,
                                    9,
                                    this.Handle);
            try
            {
                mailer.AddAttachment(this.tmpFilePath);
                mailer.AddRecipient(strAdressee, HowTo.MAPI_TO);
                // Sending runs on a separate thread. It is a background thread, so an unfinished
                // send does not keep the process alive, and its STA apartment is set before Start,
                // as Thread requires. Exceptions thrown on that thread are not caught by the
                // handler below, which covers only setup and start.
                Thread sendAsyncThread = new Thread(new ThreadStart(mailer.SendMailAsync));
                sendAsyncThread.IsBackground = true;
                sendAsyncThread.SetApartmentState(ApartmentState.STA);
                sendAsyncThread.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Sichert ObvozoWand-File in einem tmp-Verzeichnis.
        /// </summary>
        private void SaveTmpObvozoFileToDisk()
        {
            // The machine-level TMP variable is used. If it is not set, null joins as an empty
            // string and the path becomes "\tmpObvozoWand.rtw" on the current drive.
            this.tmpFilePath = System.Environment.GetEnvironmentVariable("TMP", EnvironmentVariableTarget.Machine) + "\\" + "tmpObvozoWand.rtw"; 
            // Every call records the path even though the file name is fixed, so the same path can
            // appear several times in the list.
            this.tmpFilePathList.Add(this.tmpFilePath);

            // The writer saves the current project together with the position registry. On failure
            // a generic message is shown and tmpFilePath stays set.
            ObvozoWandFileWriter fileWriter = new ObvozoWandFileWriter(this.tmpFilePath, this.projectStatus.CurrentProjekt, this.positionsVerwaltung);
            try
            {
                fileWriter.SaveFile();
            }
            catch (Exception e)
            {
                MessageBox.Show("Beim Anlegen der temporären Datei ist ein Fehler aufgetreten!");
            }
        }

        /// <summary>
        /// Löscht die temporäre Datei vom Festplatte.
        /// </summary>
        private void DeleteTmpObvozoFileFromDisk()
        {
            // The list is not cleared after deleting. File.Delete does not throw when a file is
            // missing, so repeated paths do no harm; other failures show their message and the
            // loop continues.
            foreach (string path in this.tmpFilePathList)
            {
                try
                {
                    System.IO.File.Delete(path);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

		#endregion

        #endregion

	}
}
