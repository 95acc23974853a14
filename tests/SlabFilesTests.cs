using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxFLPROPLIST_Ellelor;
using norreRio;
using norviTec;
using raltaVia;
using Xunit;

// The slab program's files: new, open, save, FEM import, floor-plan import, DXF export,
// each through the main window's menu behind the licence check, on files the tests make.
[Collection("Bildschirm")]
public class SlabFilesTests
{
    // A slab: a floor plan (two lines, a text), an outline of the lower X layer with one mat
    // distribution of a stock mat, FEM data in four directions and one contour line.
    const string Plan =
@"[PROJEKT]
nDecke
t1 sHaus
[GEOMETRIE]
nGrundriss
x0 y0 x6 y0
x6 y0 x6 y4
x1 y1 tRaum h0.2
[UMRISS]
nU1_UX
x0 y0
x6 y0
x6 y4
x0 y4
[MATTE]
nB188.48
l4.8 b2.25 h0 g0.25 q0.2 u0 p1 f0
eB500A
[VERTEILUNG]
nMV1_UX
w0
tU1_UX
x0 y0 l4.8 b2.25 i2.4 j1.1 p1 z1 r1 a1x1
x0 y2.05 l4.8 b2.25 i2.4 j3.1 p1 z1 r2 a1x1
[FEM]
nOX0
w0
x0 y0 a1
x6 y0 a2
x6 y4 a3
[FEM]
nOY0
w0
x0 y0 a1
x6 y0 a2
x6 y4 a3
[FEM]
nUX0
w0
x0 y0 a1
x6 y0 a2
x6 y4 a3
[FEM]
nUY0
w0
x0 y0 a1
x6 y0 a2
x6 y4 a3
[HOEHENLINIE]
nUX_0
x1 y1 x3 y2 a2
";

    static readonly string Ordner = Path.Combine(Path.GetTempPath(), "raltaVia-dateien-" + Guid.NewGuid().ToString("N"));

    static string Datei(string name, string inhalt = null)
    {
        Directory.CreateDirectory(Ordner);
        string pfad = Path.Combine(Ordner, name);
        if (inhalt != null)
            File.WriteAllText(pfad, inhalt);
        return pfad;
    }

    static object Feld(object o, string name) =>
        o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    static int Anzahl(MainFrame mf, string liste) => ((ICollection)Feld(mf, liste)).Count;

    static clsObvozoTec Projekt(MainFrame mf) => (clsObvozoTec)Feld(mf, "ruwaTec");

    // A click on an item of the main menu, e.g. Menue(mf, "Datei", "Importieren", "FEM-Daten ...").
    static void Menue(MainFrame mf, params string[] pfad)
    {
        ToolStripItemCollection items = mf.MainMenuStrip.Items;
        ToolStripMenuItem item = null;
        foreach (string text in pfad)
        {
            item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
            items = item.DropDownItems;
        }
        item.PerformClick();
    }

    // A click on a button of the main window's tool bars.
    static void Werkzeug(MainFrame mf, string text) =>
        Alle(mf).OfType<ToolStrip>().SelectMany(l => l.Items.OfType<ToolStripButton>()).First(b => b.Text == text).PerformClick();

    // Answers the next modal dialog (file dialog or message box) from a timer, as the user would.
    static void Antworte(Action<Form> antwort)
    {
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Modal);
            if (dialog == null)
                return;
            t.Stop();
            t.Dispose();
            antwort(dialog);
        };
        t.Start();
    }

    internal static IEnumerable<Control> Alle(Control c) =>
        c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Alle(k)));

    // In a file dialog: picks the file type (1-based, as FilterIndex) and the file, then OK.
    static Action<Form> Waehle(string pfad, int filter) => dialog =>
    {
        List<ComboBox> boxen = Alle(dialog).OfType<ComboBox>().ToList();
        ComboBox typ = boxen.First(c => c.Items.Count > 0 && c.Items[0].ToString().Contains("(*."));
        typ.SelectedIndex = filter - 1;
        boxen.First(c => c != typ && c.GetType() == typeof(ComboBox)).Text = pfad;
        ((Button)dialog.AcceptButton).PerformClick();
    };

    static Action<Form> Knopf(DialogResult antwort) => dialog => dialog.DialogResult = antwort;

    static MainFrame Oeffne(string pfad)
    {
        MainFrame mf = SlabWindow.Zeige();
        Antworte(Waehle(pfad, 1));
        Menue(mf, "Datei", "Öffnen ...");
        return mf;
    }

    [Fact]
    public void Open_DrawsOutlineMatsDistributionFemGeometryAndContours_TitleIsTheFile()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        string plan = Datei("plan.twr", Plan);
        using (MainFrame mf = Oeffne(plan))
        {
            Assert.Equal("ruwatec®-floor - " + plan, mf.Text);
            Assert.Equal(1, Anzahl(mf, "geometrieListe"));
            Assert.Equal(1, Anzahl(mf, "umrissListeUntenX"));
            var verteilung = (List<clsVerteilung>)Feld(mf, "verteilungsListeUntenX");
            Assert.Equal(2, Assert.Single(verteilung).MattenListe.Count);
            Assert.Equal(4, mf.FemElemente.Length);
            Assert.Equal(1, Anzahl(mf, "femLinienListeUntenX"));
            Assert.True(mf.FemToolBtn.Enabled);
            Assert.Equal("Haus", ((clsProjekt)Feld(mf, "project")).ProjektObjekt1);
        }

        // The tool bar's Open and the program's file argument open the file the same way.
        using (MainFrame mf = SlabWindow.Zeige())
        {
            Antworte(Waehle(plan, 1));
            Werkzeug(mf, "Ö&ffnen");
            Assert.Equal("ruwatec®-floor - " + plan, mf.Text);
        }
        using (MainFrame mf = SlabWindow.Zeige(plan))
        {
            Assert.Equal("ruwatec®-floor - " + plan, mf.Text);
            Assert.Single((List<clsVerteilung>)Feld(mf, "verteilungsListeUntenX"));
        }
    }

    [Fact]
    public void OpenByArgument_MissingFile_LeavesAnEmptyDrawing()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        using (MainFrame mf = SlabWindow.Zeige(Datei("fehlt.twr")))
        {
            Assert.Equal("ruwatec®-floor", mf.Text);
            Assert.Equal(0, Anzahl(mf, "geometrieListe"));
            Assert.Equal(0, Anzahl(mf, "verteilungsListeUntenX"));
        }
    }

    [Fact]
    public void SaveAs_WritesATwrThatOpensAgainWithTheSameContent()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        string plan = Datei("plan.twr", Plan), kopie = Datei("kopie.twr"), kopie2 = Datei("kopie2.twr");
        using (MainFrame mf = Oeffne(plan))
        {
            Antworte(Waehle(kopie, 1));
            Menue(mf, "Datei", "Speichern unter ...");
            Assert.Equal("ruwatec®-floor - " + kopie, mf.Text);
        }
        using (MainFrame mf = Oeffne(kopie))
        {
            clsObvozoTec a = Projekt(mf), b = new clsObvozoTec();
            b.LeseObvozoTec(plan);
            Assert.Equal(new[] { b.AnzahlUmriss(), b.AnzahlMatte(), b.AnzahlVerteilung(), b.AnzahlFem(), b.AnzahlGeometrie(), b.AnzahlHoehenlinie() },
                         new[] { a.AnzahlUmriss(), a.AnzahlMatte(), a.AnzahlVerteilung(), a.AnzahlFem(), a.AnzahlGeometrie(), a.AnzahlHoehenlinie() });
            Assert.Single((List<clsVerteilung>)Feld(mf, "verteilungsListeUntenX"));
            // Saved again (to the file it came from, then under another name): the same text.
            File.Delete(kopie2);
            Menue(mf, "Datei", "Speichern");
            Antworte(Waehle(kopie2, 1));
            Menue(mf, "Datei", "Speichern unter ...");
        }
        Assert.Equal(File.ReadAllText(kopie), File.ReadAllText(kopie2));
    }

    [Fact]
    public void New_ClearsTheProject_AChangedProjectAsksToBeSaved_OnNewOpenAndClosing()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        string plan = Datei("plan.twr", Plan);
        using (MainFrame mf = Oeffne(plan))
        {
            // Unchanged: New (tool bar) clears drawing and project without asking.
            Werkzeug(mf, "&Neu");
            Assert.Equal("ruwatec®-floor", mf.Text);
            Assert.Equal(0, Anzahl(mf, "geometrieListe") + Anzahl(mf, "umrissListeUntenX") + Anzahl(mf, "verteilungsListeUntenX") + Anzahl(mf, "femLinienListeUntenX"));
            Assert.Equal(0, ((clsElemente)Feld(mf, "allDrawElements")).EleModell.Count);
            Assert.True(Projekt(mf).IstLeer());
        }
        using (MainFrame mf = Oeffne(plan))
        {
            // A change: the floor plan of the file taken in a second time.
            Antworte(Waehle(plan, 1));
            Menue(mf, "Datei", "Importieren", "Grundriss ...");
            Assert.Equal(2, Anzahl(mf, "geometrieListe"));

            // New asks; Cancel keeps the project.
            Antworte(Knopf(DialogResult.Cancel));
            Menue(mf, "Datei", "Neu");
            Assert.Equal(2, Anzahl(mf, "geometrieListe"));

            // Open asks; Cancel opens nothing.
            Antworte(Knopf(DialogResult.Cancel));
            Menue(mf, "Datei", "Öffnen ...");
            Assert.Equal(2, Anzahl(mf, "geometrieListe"));

            // Closing asks; Cancel keeps the window open.
            Antworte(Knopf(DialogResult.Cancel));
            mf.Close();
            Assert.False(mf.IsDisposed);

            // New asks; No discards the change.
            Antworte(Knopf(DialogResult.No));
            Menue(mf, "Datei", "Neu");
            Assert.Equal(0, Anzahl(mf, "geometrieListe"));
        }
        string gespeichert = Datei("gespeichert.twr");
        using (MainFrame mf = SlabWindow.Zeige())
        {
            // Closing a changed, unnamed drawing: Yes opens Save As; cancelling it keeps the window open.
            Antworte(Waehle(plan, 1));
            Menue(mf, "Datei", "Importieren", "Grundriss ...");
            Antworte(frage => { Antworte(Knopf(DialogResult.Cancel)); Knopf(DialogResult.Yes)(frage); });
            mf.Close();
            Assert.False(mf.IsDisposed);

            // That cancel refuses no later close: once named and changed, Yes saves and closes.
            Antworte(Waehle(gespeichert, 1));
            Menue(mf, "Datei", "Speichern unter ...");
            Antworte(Waehle(plan, 1));
            Menue(mf, "Datei", "Importieren", "Grundriss ...");
            Antworte(Knopf(DialogResult.Yes));
            mf.Close();
            Assert.True(mf.IsDisposed);
        }
        clsObvozoTec zuletzt = new clsObvozoTec();
        zuletzt.LeseObvozoTec(gespeichert);
        Assert.Equal(2, zuletzt.AnzahlGeometrie());
    }

    // A .fem file per node (x, y, as): plain layout 11 singles (x, y, as top x/y, as bottom x/y, -, angle x/y, -, -);
    // headed layout "ISB", records from byte 52 of 13 singles (x, y, 5 x -, angle x/y, as top x/y, as bottom x/y).
    // The four as values of a node are as, as + 10, as + 20, as + 30; the angles 0 and 90.
    static string FemDatei(string name, bool mitKopf, params float[][] knoten)
    {
        string pfad = Datei(name);
        using (BinaryWriter w = new BinaryWriter(File.Create(pfad)))
        {
            if (mitKopf)
                w.Write(new byte[] { 0x49, 0x53, 0x42 }.Concat(new byte[49]).ToArray());
            foreach (float[] k in knoten)
            {
                float[] a = { k[2], k[2] + 10, k[2] + 20, k[2] + 30 };
                float[] satz = mitKopf ? new[] { k[0], k[1], 0, 0, 0, 0, 0, 0, 90 }.Concat(a).ToArray()
                                       : new[] { k[0], k[1] }.Concat(a).Concat(new float[] { 0, 0, 90, 0, 0 }).ToArray();
                foreach (float f in satz)
                    w.Write(f);
            }
        }
        return pfad;
    }

    static readonly float[][] Knoten = { new[] { 10f, 20f, 1f }, new[] { 14f, 20f, 2f }, new[] { 14f, 22f, 3f } };

    [Fact]
    public void FemImport_ReadsTheFemFile_FactorAndAngleOfTheGridTransformItWhereClicked()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        string fem = FemDatei("platte.fem", false, Knoten);
        using (MainFrame mf = SlabWindow.Zeige())
        {
            Antworte(Waehle(fem, 2));
            Menue(mf, "Datei", "Importieren", "FEM-Daten ...");
            Assert.Equal(new[] { "OX0", "OY90", "UX0", "UY90" }, mf.FemElemente.Select(f => f.FemName));
            Assert.Equal(3, mf.FemElemente[2].GetAnzahlElemente());
            Assert.Equal(4, Projekt(mf).AnzahlFem());
            Assert.Equal("FemImportMode", Feld(mf, "viewEditMode").GetType().Name);

            // Factor 0.5 and angle 90° in the grid, then a click at (1, 1) places the data there.
            var grid = (AxFLPropList)Feld(mf, "femImportGrid");
            foreach (var (id, wert) in new[] { (1, 0.5), (2, 90.0) })
            {
                bool erledigt = false;
                grid.SetValue(id, wert);
                new AxFLPropListEventMulticaster(grid).OnPropertyChangedEx(id, "", "", wert, ref erledigt);
            }
            var klick = new zenviTix.uscEleView.MausEventArgs(0, 0, 1, 1, new ArrayList());
            typeof(MainFrame).GetMethod("mainView_MausMsg", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mf, new object[] { mf.MainView, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), klick });

            // The first node lands on the click; the node 4 m beside it is turned by 90° and halved.
            clsFemElement ux = mf.FemElemente[2];
            Assert.Equal((1.0, 1.0), (ux.GetFemElement(0).x, ux.GetFemElement(0).y));
            Assert.Equal(1.0, ux.GetFemElement(1).x, 6);
            Assert.Equal(3.0, ux.GetFemElement(1).y, 6);
            Assert.Equal("MatteSelectionMode", Feld(mf, "viewEditMode").GetType().Name);
        }
    }

    [Fact]
    public void FemFile_HeadedAndPlainLayout_GiveTheSameDirectionsAndValues()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        foreach (bool mitKopf in new[] { false, true })
            using (MainFrame mf = SlabWindow.Zeige())
            {
                Antworte(Waehle(FemDatei(mitKopf ? "kopf.fem" : "ohne.fem", mitKopf, Knoten), 2));
                Menue(mf, "Datei", "Importieren", "FEM-Daten ...");
                Assert.Equal(new[] { "OX0", "OY90", "UX0", "UY90" }, mf.FemElemente.Select(f => f.FemName));
                Assert.Equal(new[] { 2.0, 12.0, 22.0, 32.0 }, mf.FemElemente.Select(f => f.GetFemElement(1).a));
                Assert.Equal((14.0, 22.0), (mf.FemElemente[3].GetFemElement(2).x, mf.FemElemente[3].GetFemElement(2).y));
            }
    }

    [Fact]
    public void ExportedDxf_OfMatsAndFloorPlan_IsReadBackAsFloorPlan_WithItsLinesAndTexts()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        string plan = Datei("plan.twr", Plan), dxf = Datei("plan.dxf"), matten = Datei("matten.dxf");
        using (MainFrame mf = Oeffne(plan))
        {
            Antworte(Waehle(dxf, 2));
            Menue(mf, "Datei", "Exportieren", "Matten und Grundriß ...");
            Antworte(Waehle(matten, 2));
            Menue(mf, "Datei", "Exportieren", "Matten ...");
        }
        Assert.Contains("Geometrie", File.ReadAllText(dxf));
        Assert.DoesNotContain("Geometrie", File.ReadAllText(matten));

        using (MainFrame mf = SlabWindow.Zeige())
        {
            Antworte(Waehle(dxf, 3));
            Menue(mf, "Datei", "Importieren", "Grundriss ...");
            clsGeometrie geo = Assert.Single((List<clsGeometrie>)Feld(mf, "geometrieListe"));
            List<clsElement> elemente = geo.ZeichnungsElemente.EleModell.Cast<clsElement>().ToList();
            // The floor plan's two lines, shifted to the origin of the drawing, and its text.
            Assert.Contains(elemente, e => e is clsEleLinie && e.x0 == 0 && e.y0 == 0 && e.x1 == 6 && e.y1 == 0);
            Assert.Contains(elemente, e => e is clsEleText t && t.Text == "Raum" && t.x0 == 1 && t.y0 == 1);
            // Outline and contour line once each, not again on the layers written after them.
            Assert.Single(elemente, e => e is clsEleLinie && e.x0 == 6 && e.y0 == 4 && e.x1 == 0 && e.y1 == 4);
            Assert.Single(elemente, e => e is clsEleLinie && e.x0 == 1 && e.y0 == 1 && e.x1 == 3 && e.y1 == 2);
            // The mats' lines and labels (position 1) come with it.
            Assert.True(elemente.OfType<clsEleLinie>().Count() > 2);
            Assert.Contains(elemente, e => e is clsEleText t && t.Text.Contains("1"));
            Assert.Equal(elemente.Count, geo.Geometrie.GetAnzahlElemente());
        }

        // Two more floor plans, the first reaching below and left of the others, and an outline
        // edge with a bulge: every layer gets the same shift, and the edge comes back as an arc.
        string zwei = Datei("zwei.twr", Plan.Replace("[UMRISS]", "[GEOMETRIE]\nnAnbau\nx-2 y-1 x0 y0\n[GEOMETRIE]\nnSchacht\nx3 y3 x4 y4\n[UMRISS]").Replace("x6 y4\nx0 y4", "x6 y4 a0.5\nx0 y4"));
        string zweiDxf = Datei("zwei.dxf");
        using (MainFrame mf = Oeffne(zwei))
        {
            Antworte(Waehle(zweiDxf, 2));
            Menue(mf, "Datei", "Exportieren", "Matten und Grundriß ...");
        }
        using (MainFrame mf = SlabWindow.Zeige())
        {
            Antworte(Waehle(zweiDxf, 3));
            Menue(mf, "Datei", "Importieren", "Grundriss ...");
            List<clsElement> elemente = Assert.Single((List<clsGeometrie>)Feld(mf, "geometrieListe")).ZeichnungsElemente.EleModell.Cast<clsElement>().ToList();
            Assert.Contains(elemente, e => e is clsEleLinie && e.x0 == 2 && e.y0 == 1 && e.x1 == 8 && e.y1 == 1);
            Assert.Contains(elemente, e => e is clsEleBogen);
        }
    }

    [Fact]
    public void Dwg_IsRefusedOnImportAndExport()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        string plan = Datei("plan.twr", Plan), dwg = Datei("plan.dwg");
        using (MainFrame mf = Oeffne(plan))
        {
            Antworte(Waehle(dwg, 1));
            Menue(mf, "Datei", "Exportieren", "Matten und Grundriß ...");
        }
        Assert.False(File.Exists(dwg) || File.Exists(Path.ChangeExtension(dwg, ".dxf")));

        File.WriteAllBytes(dwg, new byte[] { 0x41, 0x43, 0x31, 0x30, 0x31, 0x35, 0, 0 });
        using (MainFrame mf = SlabWindow.Zeige())
        {
            Antworte(Waehle(dwg, 2));
            Menue(mf, "Datei", "Importieren", "Grundriss ...");
            Assert.Equal(0, Anzahl(mf, "geometrieListe"));
        }
    }
}
