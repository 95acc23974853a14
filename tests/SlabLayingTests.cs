using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using calveLio;
using raltaVia;
using Xunit;

// Laying, selecting and editing mats in the slab program's main window, behind the licence check.
[Collection("Bildschirm")]
public class SlabLayingTests
{
    // A slab outline of 10 m by 6 m as geometry of a .twr file, and a wall crossing its lower edge at x = 2.
    const string Platte = "[GEOMETRIE]\r\nx0 y0 x10 y0\r\nx10 y0 x10 y6\r\nx10 y6 x0 y6\r\nx0 y6 x0 y0\r\nx2 y-1 x2 y1\r\n\r\n";

    static MainFrame Oeffne(string geometrie = Platte)
    {
        string datei = Path.Combine(Path.GetTempPath(), "platte-" + Guid.NewGuid().ToString("N") + ".twr");
        File.WriteAllText(datei, geometrie);
        return SlabWindow.Zeige(datei);
    }

    static T Feld<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

    /// <summary>Clicks a toolbar button or menu item of the main window by its field name.</summary>
    static void Klicke(MainFrame mf, string name)
    {
        Feld<ToolStripItem>(mf, name).PerformClick();
        Application.DoEvents();
    }

    /// <summary>Presses and releases a mouse button on the drawing at a point in metres.</summary>
    static void Maus(MainFrame mf, double x, double y, MouseButtons knopf = MouseButtons.Left)
    {
        zenviTix.uscEleView v = mf.MainView;
        double s = Feld<double>(v, "ScaleFaktor");
        DDPoint z = Feld<DDPoint[]>(v, "ZoomWerte")[Feld<int>(v, "PtrAktuellerZoomWert")];
        int px = (int)Math.Round((x - z.x0) * s), py = Feld<int>(v, "ViewHeight") - (int)Math.Round((y - z.y0) * s);
        var e = new MouseEventArgs(knopf, 1, px, py, 0);
        Control panel = Feld<Control>(v, "panAnzeige");
        foreach (string h in new[] { "panAnzeige_MouseDown", "panAnzeige_MouseUp" })
            typeof(zenviTix.uscEleView).GetMethod(h, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(v, new object[] { panel, e });
        Application.DoEvents();
    }

    /// <summary>Presses a key in the main window (its KeyDown handler, the window previews keys).</summary>
    static void Taste(MainFrame mf, Keys taste)
    {
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mf, new object[] { new KeyEventArgs(taste) });
        Application.DoEvents();
    }

    /// <summary>Enters a value in (or ticks) a row of a side grid, as the user does.</summary>
    static void Setze(MainFrame mf, string grid, int id, object wert)
    {
        var g = Feld<AxFLPROPLIST_Ellelor.AxFLPropList>(mf, grid);
        g.SetValue(id, wert);
        bool erledigt = false;
        new AxFLPROPLIST_Ellelor.AxFLPropListEventMulticaster(g).OnPropertyChangedEx(id, "", "", wert, ref erledigt);
    }

    /// <summary>Clicks the button of a side grid's row.</summary>
    static void Knopf(MainFrame mf, string grid, int id)
    {
        object wert = null;
        bool erledigt = false;
        new AxFLPROPLIST_Ellelor.AxFLPropListEventMulticaster(Feld<AxFLPROPLIST_Ellelor.AxFLPropList>(mf, grid)).ButtonClickedEx(id, "", "", 0, ref wert, ref erledigt);
    }

    /// <summary>
    /// Runs the steps in the modal dialog of type T (or of the type named, for the dialogs the wall
    /// program shares) once it is up, then closes it with the result.
    /// </summary>
    static Func<Exception> ImDialog<T>(Action<T> schritte, DialogResult ergebnis, string typName = null) where T : Form
    {
        Exception fehler = null;
        var t = new Timer { Interval = 200 };
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is T dlg && f.Visible && (typName == null || f.GetType().Name == typName))
                {
                    t.Stop();
                    try { schritte(dlg); } catch (Exception ex) { fehler = ex; }
                    dlg.DialogResult = ergebnis;
                    return;
                }
        };
        t.Start();
        return () => { t.Stop(); return fehler; };
    }

    static int AnzahlMatten(MainFrame mf)
    {
        int n = 0;
        foreach (clsVerteilung v in mf.CurrentVerteilungsListe) n += v.MattenListe.Count;
        return n;
    }

    /// <summary>Draws the slab's outline in polygon mode and closes it from the context menu.</summary>
    static void UmrissZeichnen(MainFrame mf)
    {
        Klicke(mf, "polyStripButton");
        Maus(mf, 5, 0); Maus(mf, 10, 3); Maus(mf, 5, 6); Maus(mf, 0, 3);
        Klicke(mf, "schließenToolStripMenuItem");
    }

    /// <summary>Lays the slab's mats in polygon mode and accepts them; then selects mats.</summary>
    static void Verlegen(MainFrame mf)
    {
        UmrissZeichnen(mf);
        Klicke(mf, "übernehmenToolStripMenuItem");
        Klicke(mf, "selectionStripButton");
    }

    [Fact]
    public void PolygonLaying_OutlineClosed_MatsLaid_Accepted()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            UmrissZeichnen(mf);
            Assert.Equal(4, mf.CurrentUmriss.AnzahlUmrissElemente);
            // 10 m × 6 m in mats of 9 m × 2.5 m overlapping 0.25 m along and 0.2 m across:
            // three rows of a 9 m mat and a 1.25 m rest, the last row 1.4 m wide.
            Assert.Equal(new[] { "9x2.5", "1.25x2.5", "9x2.5", "1.25x2.5", "9x1.4", "1.25x1.4" },
                mf.CurrentVerteilung.MattenListe.ConvertAll(m => $"{Math.Round(m.Laenge, 3)}x{Math.Round(m.Breite, 3)}"));
            // Base reinforcement of 16 mm bars, then the grade whose shorter list starts at 8 mm: still 16 mm.
            var grid = Feld<AxFLPROPLIST_Ellelor.AxFLPropList>(mf, "polyMattenGrid");
            Setze(mf, "polyMattenGrid", 17, true);
            grid.SetSelectedIndex(19, 8);
            Setze(mf, "polyMattenGrid", 19, "16");
            grid.SetSelectedIndex(18, 1);
            Setze(mf, "polyMattenGrid", 18, "B500B  (SIA)");
            Assert.Equal(16, Feld<raltaVia.Controller.GridController.PolyMattenGridController>(mf, "pmgc").DurchmesserLaengs);
            Klicke(mf, "übernehmenToolStripMenuItem");
            Assert.Single(mf.CurrentVerteilungsListe);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void PolygonMode_ContextUndoRemovesALine_EscCancelsTheOutline()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Klicke(mf, "polyStripButton");
            Maus(mf, 5, 0); Maus(mf, 10, 3); Maus(mf, 5, 6);
            Klicke(mf, "zurückToolStripMenuItem");
            Assert.Equal(2, mf.CurrentUmriss.AnzahlUmrissElemente);
            Taste(mf, Keys.Escape);
            Assert.IsType<raltaVia.States.Selection.MatteSelectionMode>(mf.EditModus);
            Assert.Empty(mf.CurrentUmrissListe);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void PolygonFromTheVerlegenMenu_StartsANewOutline_EscKeepsTheEarlierLaying()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);
            Klicke(mf, "imPolygonVerlegenToolStripMenuItem");
            Maus(mf, 5, 0); Maus(mf, 10, 3);
            Assert.Equal(2, mf.CurrentUmriss.AnzahlUmrissElemente);
            Taste(mf, Keys.Escape);
            Assert.Single(mf.CurrentVerteilungsListe);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void SelectAMatAndARow_Delete_UndoRedoFromTheBearbeitenMenu()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);
            Maus(mf, 3, 2.5 - 3 * 2.5 / 9);   // on the diagonal of the first mat
            Assert.Single(mf.SelectedMatten);
            Assert.Equal(9.0, mf.SelectedMatten[0].Laenge);
            Taste(mf, Keys.Delete);
            Assert.Equal(5, AnzahlMatten(mf));
            Klicke(mf, "rückgängigToolStripMenuItem");
            Assert.Equal(6, AnzahlMatten(mf));
            Klicke(mf, "wiederholenToolStripMenuItem1");
            Assert.Equal(5, AnzahlMatten(mf));
            Klicke(mf, "rückgängigToolStripMenuItem");

            // A row: both mats of the second row.
            Setze(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idReihe, true);
            Maus(mf, 3, 4.8 - 3 * 2.5 / 9);
            Assert.Equal(2, mf.SelectedMatten.Count);
            Knopf(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idDelBtn);
            Assert.Equal(4, AnzahlMatten(mf));
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void EachLayerKeepsItsOwnUndoHistory_AlsoWhenSwitchedFromTheAnsichtMenu()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);                                   // lower layer in X
            Klicke(mf, "untereLageInYToolStripMenuItem");
            Assert.Empty(mf.CurrentVerteilungsListe);
            Verlegen(mf);                                   // lower layer in Y
            Klicke(mf, "untereLageInXToolStripMenuItem");
            Klicke(mf, "undoToolBtn");                      // takes back the X layer's laying only
            Assert.Empty(mf.CurrentVerteilungsListe);
            Taste(mf, Keys.Escape);                         // leaves the polygon mode the undo went back to
            Klicke(mf, "untereLageInYToolStripMenuItem");
            Assert.Single(mf.CurrentVerteilungsListe);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void EditARow_EqualLengthsFromVerteilungReiheDlg_AnotherRowCopiesIt()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);
            Maus(mf, 3, 2.5 - 3 * 2.5 / 9);
            Klicke(mf, "reiheWählenToolStripMenuItem");
            Assert.Equal(2, mf.SelectedMatten.Count);
            var fehler = ImDialog<raltaVia.Dialoge.VerteilungReiheDlg>(d =>
            {
                Assert.Equal("10.000", d.TB_Gesamtlaenge.Text);
                d.CB_Optimierung.Checked = true;
            }, DialogResult.OK);
            Klicke(mf, "reiheBearbeitenToolStripMenuItem");
            Assert.Null(fehler());
            // (10 m + 1 overlap of 0.25 m) / 2 mats
            Assert.Equal(new[] { 5.125, 5.125 }, mf.CurrentVerteilungsListe[0].MattenListe.FindAll(m => m.Reihe == 1).ConvertAll(m => Math.Round(m.Laenge, 6)));

            // Row 2 takes over row 1 as its reference.
            Maus(mf, 3, 4.8 - 3 * 2.5 / 9);                                   // selects row 2
            Knopf(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idRefBtn);
            Maus(mf, 1, 2.5 - 1 * 2.5 / 5.125);                               // picks row 1
            Assert.Equal(new[] { 5.125, 5.125 }, mf.CurrentVerteilungsListe[0].MattenListe.FindAll(m => m.Reihe == 2).ConvertAll(m => Math.Round(m.Laenge, 6)));
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void ARowChosenFromTheContextMenu_IsEditedInItsOwnDistribution()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);
            Klicke(mf, "einzelStripButton");
            Maus(mf, 2, 8);                                                   // a second distribution: one mat
            Klicke(mf, "einzelverlegungBeendenToolStripMenuItem");
            Maus(mf, 3, 2.5 - 3 * 2.5 / 9);
            Klicke(mf, "reiheWählenToolStripMenuItem");
            var fehler = ImDialog<raltaVia.Dialoge.VerteilungReiheDlg>(d => d.TB_AnzahlMatten.Text = "3", DialogResult.OK);
            Klicke(mf, "reiheBearbeitenToolStripMenuItem");
            Assert.Null(fehler());
            Assert.Equal(new[] { 7, 1 }, mf.CurrentVerteilungsListe.ConvertAll(v => v.MattenListe.Count));   // the third mat in the row chosen
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void OverlapByNorm_AndLayingAcrossTheWidthInVerlegeDlg_LayTheMatsAgain()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            UmrissZeichnen(mf);
            double norm = 0;
            var fehler = ImDialog<Form>(d => norm = (double)d.GetType().GetProperty("Uebergreifung").GetValue(d), DialogResult.OK, "NormUebergreifungDlg");
            Knopf(mf, "polyMattenGrid", 29);                // overlap along the mats by norm
            Assert.Null(fehler());
            Assert.True(norm > 0.25);
            Assert.Equal(9 - norm, mf.CurrentVerteilung.MattenListe[1].X, 6);

            // Three rows of equal width: (6 m + 2 overlaps of 0.2 m) / 3.
            fehler = ImDialog<Form>(d =>
            {
                Assert.Equal("3", Feld<TextBox>(d, "TB_AnzahlReihen").Text);
                Feld<CheckBox>(d, "CB_Optimierung").Checked = true;
            }, DialogResult.OK, "VerlegeDlg");
            Knopf(mf, "polyMattenGrid", 23);
            Assert.Null(fehler());
            Assert.Equal(6, mf.CurrentVerteilung.MattenListe.Count);
            Assert.All(mf.CurrentVerteilung.MattenListe, m => Assert.Equal(6.4 / 3, m.Breite, 6));
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void SingleMat_SpinDeltaX_LaidWhereClicked_EndedFromTheContextMenu()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Klicke(mf, "einzelStripButton");
            var grid = new AxFLPROPLIST_Ellelor.AxFLPropListEventMulticaster(Feld<AxFLPROPLIST_Ellelor.AxFLPropList>(mf, "einzelMattenGrid"));
            double dx = mf.EinzelMattenGridController.DeltaX + 0.01;
            object wert = mf.EinzelMattenGridController.DeltaX;
            grid.SpinButtonClicked(20, "", "", 0, 1, ref wert);   // ΔX one step up
            Assert.Equal(dx, mf.EinzelMattenGridController.DeltaX, 6);
            Maus(mf, 2, 2);
            clsMatte matte = Assert.Single(Assert.Single(mf.CurrentVerteilungsListe).MattenListe);
            Assert.Equal(2 + dx, matte.X, 1);
            Assert.Equal(mf.EinzelMattenGridController.Laenge, matte.Laenge);
            Klicke(mf, "einzelverlegungBeendenToolStripMenuItem");          // context menu: end single laying
            Assert.IsType<raltaVia.States.Selection.MatteSelectionMode>(mf.EditModus);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void SingleMat_TheDetailsButtonOfTheGridOpensTheMatEditor()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Klicke(mf, "einzelStripButton");
            bool gezeigt = false;
            var fehler = ImDialog<selveTra.clsRuwaEditor>(ed => gezeigt = true, DialogResult.OK);
            SlabFilesTests.Alle(Feld<Control>(mf, "einzelMattenGrid")).OfType<Button>().Single(b => b.Text == "Details").PerformClick();
            Assert.Null(fehler());
            Assert.True(gezeigt);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void ConnectionSystem_Edge_Corner_DistributionDialog_Accept_Text_SelectDelete()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            var amgc = mf.AnschlussMattenGridController;
            Klicke(mf, "anschlussStripButton");
            Maus(mf, 5, 0);                                               // the lower edge
            Assert.Equal(new[] { 10, 3, 0.5 }, new[] { amgc.GesamtLaenge, amgc.MattenAnzahl, amgc.MattenEnde });   // 5 + 5 + 0.5 - 2 × 0.25
            // A start offset that leaves one mat, then an end length: the spacing stays.
            Setze(mf, "anschlussGrid", raltaVia.Controller.GridController.AnschlussMattenGridController.idEck1, 6.0);
            Assert.Equal(1, amgc.MattenAnzahl);
            Setze(mf, "anschlussGrid", raltaVia.Controller.GridController.AnschlussMattenGridController.idMattenEnde, 1.0);
            Assert.Equal(-0.25, amgc.MattenAbstand);
            // So does a spacing that takes back a whole mat: the row would never end.
            Setze(mf, "anschlussGrid", raltaVia.Controller.GridController.AnschlussMattenGridController.idEck1, 0.0);
            Setze(mf, "anschlussGrid", raltaVia.Controller.GridController.AnschlussMattenGridController.idMattenAbstand, -5.0);
            Assert.Equal(new[] { 10, 3, -0.25 }, new[] { amgc.GesamtLaenge, amgc.MattenAnzahl, amgc.MattenAbstand });
            Knopf(mf, "anschlussGrid", raltaVia.Controller.GridController.AnschlussMattenGridController.idEck1PickBtn);
            Maus(mf, 2, 0.5);                                             // start of the system at the wall
            Assert.Equal(new[] { 8, 2, 3.25 }, new[] { amgc.GesamtLaenge, amgc.MattenAnzahl, amgc.MattenEnde });

            var fehler = ImDialog<raltaVia.Dialoge.AnschlussMattenVerteilungDlg>(d =>
            {
                d.TB_Laenge_Anfang.Text = "1.000";
                d.RB_Laenge_Ende.Checked = true;
                Feld<Button>(d, "apply_btn").PerformClick();
            }, DialogResult.OK);
            Knopf(mf, "anschlussGrid", raltaVia.Controller.GridController.AnschlussMattenGridController.idVerlegeBtn);
            Assert.Null(fehler());
            Assert.Equal(7.25, amgc.MattenEnde, 6);                     // 8 - 1 + 0.25: the end takes the rest

            Knopf(mf, "anschlussGrid", raltaVia.Controller.GridController.AnschlussMattenGridController.idUebernehmenBtn);
            Maus(mf, 5, 1);                                               // the text
            Assert.Single(mf.CurrentAnschlussListe);

            // Selected and deleted from the context menu.
            Setze(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idAnschluss, true);
            Maus(mf, 5, 0);
            Assert.Single(mf.SelectedAnschluesse);
            Klicke(mf, "löschenToolStripMenuItem");
            Assert.Empty(mf.CurrentAnschlussListe);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void SpacerBaskets_Area_BasketFromUKorbAuswahlDlg_Accept_Text_SelectDelete()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            var ukgc = mf.UKorbGridController;
            Klicke(mf, "uKorbStripButton");
            Maus(mf, 5, 0); Maus(mf, 10, 3); Maus(mf, 5, 6); Maus(mf, 0, 3);
            Knopf(mf, "uKorbGrid", 3);                                    // close the area
            Assert.Equal(60, ukgc.Flaeche, 6);
            Assert.Equal(30, ukgc.Anzahl);                                // 60 m² × 1.25 m/m² in baskets of 2.5 m
            var fehler = ImDialog<raltaVia.Dialoge.UKorbAuswahlDlg>(d => Feld<ListBox>(d, "koerbeListBox").SelectedIndex = 1, DialogResult.OK);
            Knopf(mf, "uKorbGrid", 5);
            Assert.Null(fehler());
            Assert.Equal("KUFU Typ 80", mf.CurrentDistanzKorb.Bezeichnung);
            Assert.Equal(30 * 2.5 * mf.CurrentDistanzKorb.Gewicht, ukgc.Gewicht, 6);
            Knopf(mf, "uKorbGrid", 12);                                   // accept
            Maus(mf, 5, 3);                                               // the text
            Assert.Single(mf.CurrentUKorbListe);

            // Selected and deleted from the Bearbeiten menu.
            Setze(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idDKorb, true);
            Maus(mf, 5, 3);
            Assert.Single(mf.SelectedDistanzKoerbe);
            Klicke(mf, "selektionLöschenToolStripMenuItem");
            Assert.Empty(mf.CurrentUKorbListe);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void SpacerBaskets_AreaOfAnOutlineWithAnArc()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        // 6 m × 6 m, the right edge a half circle outwards
        MainFrame mf = Oeffne("[GEOMETRIE]\r\nx0 y0 x6 y0\r\nx6 y0 x6 y6 a1\r\nx6 y6 x0 y6\r\nx0 y6 x0 y0\r\n\r\n");
        try
        {
            Klicke(mf, "uKorbStripButton");
            Maus(mf, 3, 0); Maus(mf, 9, 3); Maus(mf, 3, 6); Maus(mf, 0, 3);
            Knopf(mf, "uKorbGrid", 3);                                    // close the area
            Assert.Equal(36 + Math.PI * 3 * 3 / 2, mf.UKorbGridController.Flaeche, 6);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void SelectPositionsAndDistributions_CopyAMatFromAPickedReference()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);
            Setze(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idPosition, true);
            Maus(mf, 3, 2.5 - 3 * 2.5 / 9);
            Assert.Equal(2, mf.SelectedMatten.Count);                    // both 9 m × 2.5 m mats share a position
            Setze(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idVerteilung, true);
            Maus(mf, 3, 2.5 - 3 * 2.5 / 9);
            Assert.Equal(6, mf.SelectedMatten.Count);
            Setze(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idMatte, true);
            Maus(mf, 9.5, 2.5);
            Assert.Equal(1.25, Assert.Single(mf.SelectedMatten).Laenge);  // the short mat at the end of row 1
            Knopf(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idRefBtn);
            Maus(mf, 3, 2.5 - 3 * 2.5 / 9);
            Assert.Equal(9, Assert.Single(mf.SelectedMatten).Laenge);     // takes over the picked mat
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void EditAMatInTheMatEditor_ThenItsDetailView()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);
            Maus(mf, 3, 6 - 3 * 1.4 / 9);                                  // the 9 m × 1.4 m mat of row 3
            clsMatte matte = Assert.Single(mf.SelectedMatten);
            Assert.Equal(0, matte.MattenElement.GetAnzahlElemente());
            var fehler = ImDialog<selveTra.clsRuwaEditor>(ed =>
            {
                var grid = Feld<AxFLPROPLIST_Ellelor.AxFLPropList>(ed, "uscMattenGeometrie");
                grid.SetValue(21, "200");                                   // pitch of the longitudinal bars
                bool erledigt = false;
                new AxFLPROPLIST_Ellelor.AxFLPropListEventMulticaster(grid).OnPropertyChangedEx(21, "", "", "200", ref erledigt);
            }, DialogResult.OK);
            Klicke(mf, "bearbeitenToolStripMenuItem1");                     // context menu: Matte bearbeiten
            Assert.Null(fehler());
            Assert.True(matte.MattenElement.GetAnzahlElemente() > 0);       // the bars the editor generated
            Assert.Equal(clsMatte.MattenTyp.LISTENMATTE_DEFINIERT, matte.MattenDarstellungsTyp);
            int normal = matte.ZeichnungsElemente.EleModell.Count;
            Klicke(mf, "detaildarstellungToolStripMenuItem");
            Assert.True(matte.IsInDetailDarstellung);
            Assert.True(matte.ZeichnungsElemente.EleModell.Count > normal); // drawn with its bars
            Klicke(mf, "detailToolStripBtn");                               // the toolbar switches all mats back
            Assert.False(matte.IsInDetailDarstellung);
            Assert.Equal(normal, matte.ZeichnungsElemente.EleModell.Count);
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void MatAttributes_ThenNewPositionNumbers()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);
            Maus(mf, 3, 6 - 3 * 1.4 / 9);
            clsMatte matte = Assert.Single(mf.SelectedMatten);
            Klicke(mf, "mattenattributeToolStripMenuItem");
            Setze(mf, "mattenAttributeGrid", raltaVia.Controller.GridController.MattenAttributeGridController.idBauteilfaktor, "3");
            Setze(mf, "mattenAttributeGrid", raltaVia.Controller.GridController.MattenAttributeGridController.idPositionsBezeichnung, "P7");
            Assert.Equal(3, matte.Bauteilfaktor);
            Assert.Equal("P7", matte.PositionsBezeichnung);
            Klicke(mf, "undoToolBtn");                                      // each change is a step of its own
            Assert.Equal(3, matte.Bauteilfaktor);
            Assert.Equal("", matte.PositionsBezeichnung);

            Klicke(mf, "positionierungStripButton");
            Setze(mf, "positionierungsGrid", raltaVia.Controller.GridController.PositionierungsGridController.idStartPos, 10);
            Knopf(mf, "positionierungsGrid", raltaVia.Controller.GridController.PositionierungsGridController.idNewBtn);
            // Equal mats share a number: rows 1 and 2 alike, row 3 its own.
            Assert.Equal(new[] { 10, 11, 10, 11, 12, 13 }, mf.CurrentVerteilungsListe[0].MattenListe.ConvertAll(m => m.Position));

            // A mat deleted, left out of a numbering and brought back by undo gets the next number, gaps closed.
            Klicke(mf, "selectionStripButton");
            Maus(mf, 3, 6 - 3 * 1.4 / 9);
            Taste(mf, Keys.Delete);
            Klicke(mf, "positionierungStripButton");
            Knopf(mf, "positionierungsGrid", raltaVia.Controller.GridController.PositionierungsGridController.idNewBtn);
            Klicke(mf, "rückgängigToolStripMenuItem");                     // the numbering, then the deletion
            Klicke(mf, "rückgängigToolStripMenuItem");
            Setze(mf, "positionierungsGrid", raltaVia.Controller.GridController.PositionierungsGridController.idClose, true);
            Knopf(mf, "positionierungsGrid", raltaVia.Controller.GridController.PositionierungsGridController.idNewBtn);
            Assert.Equal(new[] { 10, 11, 10, 11, 13, 12 }, mf.CurrentVerteilungsListe[0].MattenListe.ConvertAll(m => m.Position));
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void EditAWholeDistribution_LaidAgainAtAnotherAngle()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            Verlegen(mf);
            Setze(mf, "selectionGrid", raltaVia.Controller.GridController.SelectionGridController.idVerteilung, true);
            Maus(mf, 3, 2.5 - 3 * 2.5 / 9);
            Klicke(mf, "verlegungBearbeitenToolStripMenuItem1");          // context menu of a distribution
            Assert.IsType<raltaVia.States.Edit.PolygonMattenModus>(mf.EditModus);
            Assert.Empty(mf.CurrentVerteilungsListe);                       // taken out while it is laid again
            Setze(mf, "polyMattenGrid", 7, 90.0);                             // laying angle
            Klicke(mf, "übernehmenToolStripMenuItem");
            clsVerteilung v = Assert.Single(mf.CurrentVerteilungsListe);
            Assert.Equal(90, v.Winkel);
            // Across 10 m: rows of 2.5 m overlapping by 0.2 m, each mat 6 m long.
            Assert.Equal(5, v.MattenListe.Count);
            Assert.All(v.MattenListe, m => Assert.Equal(6, m.Laenge, 6));
        }
        finally { mf.Dispose(); }
    }

    [Fact]
    public void VerteilungReiheDlg_SolvesTheRowForTheValueLeftOpen()
    {
        // A row of 5 m, 5 m and 4 m mats, each overlapping the one before by 0.25 m: 13.5 m long.
        var me = new norviTec.clsMattenElement { Laenge = 5, Breite = 2, Listenmatte = true };
        var reihe = new clsMattenReihe(new List<clsMatte>
        {
            new clsMatte(0, 0, 5, 2, 0, false, 0, me, clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT),
            new clsMatte(4.75, 0, 5, 2, 0, false, 0, me, clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT),
            new clsMatte(9.5, 0, 4, 2, 0, false, 0, me, clsMatte.MattenTyp.LISTENMATTE_UNDEFINIERT),
        });
        var dlg = new raltaVia.Dialoge.VerteilungReiheDlg(null);
        dlg.Init(reihe);
        Assert.Equal(new[] { "3", "13.500", "5.000", "4.000", "0.250" },
            new[] { dlg.TB_AnzahlMatten.Text, dlg.TB_Gesamtlaenge.Text, dlg.TB_Laenge_Anfang.Text, dlg.TB_Laenge_Ende.Text, dlg.TB_Uebergreifung.Text });

        // Half a metre longer: the end, or the start, takes it up, or the overlaps shrink to 0.
        dlg.TB_Gesamtlaenge.Text = "14.000";
        Assert.Equal(4.5, dlg.BerechneLaengeEnde(), 6);
        Assert.Equal(5.5, dlg.BerechneLaengeAnfang(), 6);
        Assert.Equal(0, dlg.BerechneUebergreifung(), 6);

        // One mat alone is the whole row.
        dlg.TB_AnzahlMatten.Text = "1";
        Assert.Equal(14, dlg.BerechneLaengeAnfang(), 6);
    }
}
