/*
 * Tests the editor dialog and some of its private methods. Feld and Rufe reach private fields and
 * methods by reflection. Aendere and Knopf act like a user by raising the property list's events.
 * Bediene hooks the dialog's Shown event so a one-shot timer runs the test steps inside the modal
 * loop, then closes the window so the blocking Zeige call returns. Any exception is held until the
 * caller reads it. Matte and Projekt build the mat and project that each test passes in.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxFLPROPLIST_Ellelor;
using calveLio;
using norreRio;
using norviTec;
using selveTra;
using Xunit;

// The editor is a modal window: the tests show it as its callers do and work it from a timer.
[Collection("Bildschirm")]
public class EditorTests
{
    /// <summary>
    /// GetField returns null for an unknown name, so a misspelt field name fails here with a
    /// NullReferenceException, not a clear message.
    /// </summary>
    static object Feld(object o, string name) =>
        o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    /// <summary>
    /// Invoke writes ref and out results back into the array a, so callers keep the array and read
    /// results from it afterwards.
    /// </summary>
    static object Rufe(object o, string name, params object[] a) =>
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, a);

    // A user edit: the list takes the value and raises the change, as the control does.
    static void Aendere(clsRuwaEditor ed, string liste, int id, object wert)
    {
        var grid = (AxFLPropList)Feld(ed, liste);
        bool erledigt = false;
        // A short is taken as a list index: the entry is selected, and its text is read from the
        // string array at that id so the event carries the text and not the number.
        if (wert is short index)
        {
            grid.SetSelectedIndex(id, index);
            wert = ((string[])grid.GetValue(id))[index];
        }
        else
            grid.SetValue(id, wert);
        // erledigt starts false on each call, as if no other handler had dealt with the change.
        new AxFLPropListEventMulticaster(grid).OnPropertyChangedEx(id, "", "", wert, ref erledigt);
    }

    static void Knopf(clsRuwaEditor ed, string liste, int id)
    {
        var grid = (AxFLPropList)Feld(ed, liste);
        object wert = null;
        bool erledigt = false;
        // The button event starts with a null value and erledigt false; the handler may set
        // either.
        new AxFLPropListEventMulticaster(grid).ButtonClickedEx(id, "", "", 0, ref wert, ref erledigt);
    }

    // Runs the steps once the dialog is up, then closes it; a failure is raised after ShowDialog returns.
    static Func<Exception> Bediene(clsRuwaEditor ed, Action schritte)
    {
        Exception fehler = null;
        // The work waits for Shown and then another 300 ms, so the window and its controls exist
        // before the steps touch them.
        ed.Shown += (s, e) =>
        {
            var t = new Timer { Interval = 300 };
            t.Tick += (s2, e2) =>
            {
                // Stopping first makes the tick run only once, even if the steps pump messages.
                t.Stop();
                try { schritte(); } catch (Exception ex) { fehler = ex; }
                // Close runs even after a failure, so ShowDialog always returns and the test
                // cannot hang.
                ed.Close();
            };
            t.Start();
        };
        // A delegate is returned because fehler is only set while Zeige blocks; the caller must
        // call it after Zeige returns.
        return () => fehler;
    }

    // 1000 x 800 mm: longitudinal bars ø8 at 50, 150, ... 750, cross bars ø6 at 50, 200, ... 950.
    static clsMattenElement Matte(int position)
    {
        var m = new clsMattenElement { MattenName = "S" + position, Laenge = 1.0, Breite = 0.8, UeLaengs = 0.25, UeQuer = 0.2, Position = position, Listenmatte = true };
        for (int k = 0; k < 8; k++) m.AddMattenElement(new MatteObvozo { d = "8", a = 0.05 + 0.1 * k, i = 0, j = 1.0 });
        // Only this loop sets Bits to 1, and Lagen uses that bit to tell the two loops' elements
        // apart.
        for (int k = 0; k < 7; k++) m.AddMattenElement(new MatteObvozo { d = "6", Bits = 1, a = 0.05 + 0.15 * k, i = 0, j = 0.8 });
        return m;
    }

    // Two list mats, laid three and two times.
    static clsObvozoTec Projekt()
    {
        var rt = new clsObvozoTec();
        rt.AddMatte(Matte(1));
        rt.AddMatte(Matte(2));
        var v = new clsVerteilungsElement { VerteilungsName = "V1" };
        for (int k = 0; k < 5; k++)
            v.AddVerteilungsElement(new VerteilungObvozo { x = k, y = 0, l = 1.0, b = 0.8, p = k < 3 ? 1 : 2, Bits = 1, z = "" });
        rt.AddVerteilung(v);
        rt.AddProjekt(new clsProjekt { ProjektName = "P", ProjektObjekt1 = "Haus Meier", ProjektSeite = "1" });
        return rt;
    }

    /// <summary>
    /// Rounding a to three places makes sums such as 0.05 + 0.1 * 3 compare exactly with literals;
    /// sorting keeps the result independent of element order.
    /// </summary>
    static double[] Lagen(clsMattenElement m, int bits) =>
        Enumerable.Range(0, m.GetAnzahlElemente()).Select(m.GetMattenElement).Where(s => (s.Bits & 1) == bits).Select(s => Math.Round(s.a, 3)).OrderBy(a => a).ToArray();

    [Fact]
    public void ZeigeMatte_PitchChangeRegeneratesBars_UndoRedo_ReturnsEditedMat()
    {
        var ed = new clsRuwaEditor(new MaschinenDaten());
        int gezeichnet = 0, nachUndo = 0;
        var fehler = Bediene(ed, () =>
        {
            var ele = (clsElemente)Feld(ed, "EleRuwa");
            // At least 15 means the eight and seven bars of Matte were all drawn on the two
            // layers.
            gezeichnet = ele.EleModell.Cast<clsElement>().Count(e => e.Folie == ed.FolieLD || e.Folie == ed.FolieQD);
            Aendere(ed, "uscMattenGeometrie", 21, "200");          // pitch of the longitudinal bars
            ((Button)Feld(ed, "cmdUndo")).PerformClick();
            // Eight Bits-0 bars after undo shows the pitch change was reverted, before redo
            // applies it again.
            nachUndo = ((Stabstahl[])Feld(ed, "Staebe")).Count(s => s.Bits == 0);
            ((Button)Feld(ed, "cmdRedu")).PerformClick();
        });
        string datei = "matte.twr";
        // Zeige blocks until Bediene closes the dialog, so the mat returned is the one after redo.
        clsMattenElement neu = ed.Zeige(Matte(1), ref datei, new PrintSettings());
        Assert.Null(fehler());
        Assert.True(gezeichnet >= 15);
        Assert.Equal(8, nachUndo);
        // 800 - 2 x 50 overhang leaves 700: three pitches of 200, the rest split to both sides
        Assert.Equal(new[] { 0.1, 0.3, 0.5, 0.7 }, Lagen(neu, 0));
        Assert.Equal(7, Lagen(neu, 1).Length);
        // The last element is a ø8 bar, which shows the bars written back keep that order.
        Assert.Equal("8", neu.GetMattenElement(neu.GetAnzahlElemente() - 1).d);
    }

    [Fact]
    public void ZeigeProjekt_EditsSecondPosition_ReturnsWholeProject()
    {
        var ed = new clsRuwaEditor(new MaschinenDaten());
        var fehler = Bediene(ed, () =>
        {
            // Index 1 selects the second position, so the cross-bar pitch below changes only the
            // second mat; the first keeps its seven.
            Aendere(ed, "uscPositionen", 601, (short)1);
            Aendere(ed, "uscMattenGeometrie", 24, "300");          // pitch of the cross bars
        });
        string datei = "projekt.twr";
        clsObvozoTec neu = ed.Zeige(Projekt(), ref datei, "", new PrintSettings());
        Assert.Null(fehler());
        Assert.Equal(2, neu.AnzahlMatte());
        Assert.Equal(1, neu.AnzahlVerteilung());
        Assert.Equal(7, Lagen(neu.GetMatte(0), 1).Length);
        // With pitch 300 from 50, the bars fall at 50, 350, 650 and 950; one more would pass the
        // 1000 length.
        Assert.Equal(new[] { 50.0, 350.0, 650.0, 950.0 }, Lagen(neu.GetMatte(1), 1).Select(a => a * 1000).ToArray());
        var p = new clsProjekt();
        neu.GetProjekt(p);
        Assert.Equal("Haus Meier", p.ProjektObjekt1);
    }

    [Fact]
    public void ZeigePositionen_PrintsAllPositionsToThePrinter()
    {
        string ordner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        // Starting a second early lets a PDF stamped in the same second as the test still count.
        DateTime start = DateTime.Now.AddSeconds(-1);
        var ed = new clsRuwaEditor(new MaschinenDaten());
        var fehler = Bediene(ed, () => Knopf(ed, "uscDrucken", 506));   // "Alle Positionen drucken"
        string datei = "projekt.twr";
        ed.ZeigePositionen(Projekt(), ref datei, "", new PrintSettings { DruckerName = "PDF", MattenTabelle = true });
        Assert.Null(fehler());
        string pdf = null;
        // Polls up to 100 times at 200 ms, about 20 s, for the printed file to appear.
        for (int i = 0; i < 100 && pdf == null; i++)
        {
            System.Threading.Thread.Sleep(200);
            if (Directory.Exists(ordner))
                pdf = Directory.GetFiles(ordner, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start && File.ReadAllText(f).Contains("%%EOF"));   // written to the end
        }
        Assert.NotNull(pdf);
        // sketch and table of both positions, and the total weight
        System.Threading.Thread.Sleep(500);
        string inhalt = File.ReadAllText(pdf);
        Assert.StartsWith("%PDF", inhalt);
        Assert.Contains("/Count 5", inhalt);
    }

    [Fact]
    public void HoleMattenMinMax_GivesMachineLimitsInMetres()
    {
        var ed = new clsRuwaEditor(new MaschinenDaten { MinLaenge = 900, MinBreite = 700, MaxLaenge = 12000, MaxBreite = 3000, MinUeberstandLd = 20, MinUeberstandQd = 25 });
        double minL = 0, minB = 0, maxL = 0, maxB = 0;
        int ueL = 0, ueQ = 0;
        ed.HoleMattenMinMax(ref minL, ref minB, ref maxL, ref maxB);
        ed.HoleMinUeberstand(ref ueL, ref ueQ);
        // The limits are given in millimetres and come back in metres, e.g. 900 to 0.9; the
        // overhangs come back unchanged.
        Assert.Equal(new[] { 0.9, 0.7, 12.0, 3.0 }, new[] { minL, minB, maxL, maxB });
        Assert.Equal(20, ueL);
        Assert.Equal(25, ueQ);
    }

    [Fact]
    public void GeneriereMatte_KeepsTheEditedOverhang_RestGoesToTheOtherSide()
    {
        var ed = new clsRuwaEditor(new MaschinenDaten());
        var er = new clsEingabeObvozo { Laenge = 1000, Breite = 800, TeilungLD = 100, TeilungQD = 150, DurchmesserLD = "8", Ueberstand4 = 60 };
        object[] a = { new Stabstahl[0], er, false, false, false, true, false, false };
        Rufe(ed, "GeneriereMatte", a);
        // The stabbing array comes back through the ref slot a[0], not through the return value.
        var stb = (Stabstahl[])a[0];
        // The kept overhang of 60 and pitch 100 give bars at 60 to 760; 800 - 760 leaves 40 for
        // Ueberstand3.
        Assert.Equal(new[] { 60, 160, 260, 360, 460, 560, 660, 760 }, stb.Where(s => s.Bits == 0).Select(s => s.Distanz));
        Assert.Equal(60, er.Ueberstand4);
        Assert.Equal(40, er.Ueberstand3);
        Assert.All(stb.Where(s => s.Bits == 0), s => Assert.Equal(1000, s.Laenge));
        // nothing else changed: the cross bars are not laid anew
        Assert.DoesNotContain(stb, s => s.Bits == 1);
    }

    [Fact]
    public void SchneideStab_Circle_RemovesInsideOrOutside_ArcCutsOnlyWhereItRuns()
    {
        var ed = new clsRuwaEditor(new MaschinenDaten());
        DDPoint[] Schneide(double aw, double ew, bool innen) =>
            (DDPoint[])Rufe(ed, "SchneideStab", 5.0, 0.0, 2.0, aw, ew, innen, 0.0, 0.0, 10.0, 0.0);
        DDPoint[] innen = Schneide(0, 360, true);
        // Cutting inside leaves two pieces, 0 to 3 and 7 to 10; cutting outside leaves only 3 to
        // 7, length 4.
        Assert.Equal(2, innen.Length);
        Assert.Equal(3.0, innen[0].x1, 6);
        Assert.Equal(7.0, innen[1].x0, 6);
        DDPoint[] aussen = Schneide(0, 360, false);
        Assert.Single(aussen);
        Assert.Equal(4.0, aussen[0].x1 - aussen[0].x0, 6);
        // the right half of the circle meets the bar only at x = 7: the bar is cut there
        DDPoint[] bogen = Schneide(270, 90, true);
        Assert.Single(bogen);
        Assert.Equal(7.0, bogen[0].x0, 6);
        Assert.Equal(10.0, bogen[0].x1, 6);
        // a bar that misses the circle is not cut
        Assert.Empty((DDPoint[])Rufe(ed, "SchneideStab", 5.0, 5.0, 2.0, 0.0, 360.0, true, 0.0, 0.0, 10.0, 0.0));
        // a bar in two segments: the circle (radius 150) cuts the first, the second stays
        typeof(clsRuwaEditor).GetField("Staebe", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ed, new[] { new Stabstahl { RundstahlName = "8", Distanz = 500, Laenge = 400, Bits = 2, AnfangD = 600, LaengeD = 400 } });
        // The one bar stored in Staebe comes back as three pieces with starts 0, 350 and 600.
        Rufe(ed, "SchneideStaebeKreis", 0.5, 0.2);
        Assert.Equal(new[] { 0, 350, 600 }, ((Stabstahl[])Feld(ed, "Staebe")).Select(s => s.Anfang).OrderBy(a => a));
    }

    [Fact]
    public void Gesamtgewicht_CountsAndWeighsAllPositions()
    {
        var ed = new clsRuwaEditor(new MaschinenDaten());
        string[] zeile = null;
        var fehler = Bediene(ed, () =>
        {
            var seiten = (clsElemente[])Rufe(ed, "GeneriereGesamtgewicht", true);
            var texte = seiten.Last().EleModell.OfType<clsEleText>().ToList();
            // The total row is found by the y of the last Gesamt text; every text at that same y
            // is a cell of the row.
            double y = texte.Last(t => t.Text == "Gesamt").y0;
            zeile = texte.Where(t => Math.Abs(t.y0 - y) < 1e-9).Select(t => t.Text).ToArray();
        });
        string datei = "projekt.twr";
        ed.ZeigePositionen(Projekt(), ref datei, "", new PrintSettings());
        Assert.Null(fehler());
        // one mat: 8 bars ø8 of 1 m (0.40 kg each, rounded) and 7 bars ø6 of 0.8 m (0.18 kg) = 4.46 kg; 3 + 2 mats
        Assert.Equal(new[] { "Gesamt", "", "5", "", "22,30" }, zeile);
    }
}
