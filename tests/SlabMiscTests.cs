using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxFLPROPLIST_Ellelor;
using norreRio;
using norviTec;
using raltaVia;
using Xunit;

// The slab program's print, FEM view, layers, measure, mail, help, settings and hints, each
// through the main window's own handlers, behind the licence check (see SlabWindow).
[Collection("Bildschirm")]
public class SlabMiscTests
{
    static object Rufe(object o, string name, params object[] a) =>
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, a);

    static object Feld(object o, string name) =>
        o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    // A user edit in one of the main window's grids: the list takes the value and raises the change.
    static void Aendere(MainFrame mf, string liste, int id, object wert)
    {
        var grid = (AxFLPropList)Feld(mf, liste);
        bool erledigt = false;
        grid.SetValue(id, wert);
        new AxFLPropListEventMulticaster(grid).OnPropertyChangedEx(id, "", "", wert, ref erledigt);
    }

    static void Knopf(Form fenster, string liste, int id)
    {
        object wert = null;
        bool erledigt = false;
        new AxFLPropListEventMulticaster((AxFLPropList)Feld(fenster, liste)).ButtonClickedEx(id, "", "", 0, ref wert, ref erledigt);
    }

    // Runs the steps on the first modal window that opens over the main window, then closes it.
    static Func<Exception> BeiDialog(Action<Form> schritte)
    {
        Exception fehler = null;
        var t = new Timer { Interval = 300 };
        t.Tick += (s, e) =>
        {
            Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (dlg == null) return;
            t.Stop();
            try { schritte(dlg); } catch (Exception ex) { fehler = ex; }
            dlg.Close();
        };
        t.Start();
        return () => fehler;
    }

    // The program's Properties.Settings (internal): Default, or a fresh one read from the saved settings.
    static object Einstellungen(bool neu = false)
    {
        Type t = typeof(MainFrame).Assembly.GetType("raltaVia.Properties.Settings");
        return neu ? Activator.CreateInstance(t, true) : t.GetProperty("Default").GetValue(null);
    }

    static object Einstellung(object s, string name, object wert = null)
    {
        if (wert != null) s.GetType().GetProperty(name).SetValue(s, wert);
        return s.GetType().GetProperty(name).GetValue(s);
    }

    // The first file written into ordner since seit that holds the text (the printer and the
    // outbox are shared with other tests and programs).
    static string NeueDatei(string ordner, string muster, DateTime seit, string text)
    {
        for (int i = 0; i < 150; i++)
        {
            System.Threading.Thread.Sleep(200);
            Application.DoEvents();
            if (Directory.Exists(ordner))
            {
                string f = Directory.GetFiles(ordner, muster).FirstOrDefault(d => File.GetLastWriteTime(d) >= seit && File.ReadAllText(d).Contains(text));
                if (f != null) return f;
            }
        }
        return null;
    }

    [Fact]
    public void Mail_SendsTheOrderListAsMailFileWithTheProjectAttached()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        DateTime start = DateTime.Now.AddSeconds(-1);
        MainFrame mf = SlabWindow.Zeige();
        try
        {
            Rufe(mf, "mailToolStripButton_Click", null, EventArgs.Empty);
            string mail = NeueDatei(MAPI.MAPI32.Outbox, "*.eml", start, "Subject: ruwatec-Bestellliste");
            Assert.NotNull(mail);
            string text = File.ReadAllText(mail);
            string anhang = (string)Feld(mf, "tmpFilePath");
            Assert.Contains("To: bestellung@lieferant.example", text);
            Assert.Contains("filename=\"" + Path.GetFileName(anhang) + "\"", text);
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(anhang), Base64FormattingOptions.InsertLineBreaks), text);
        }
        finally
        {
            mf.Dispose();
        }
    }

    [Fact]
    public void Messen_TwoClicksOnALine_GiveDeltas_Length_Angle_ReadableInTheToolBar()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = SlabWindow.Zeige();
        try
        {
            Rufe(mf, "messenToolBtn_Click", null, EventArgs.Empty);
            var linie = new clsEleLinie { x0 = 1, y0 = 1, x1 = 4, y1 = 5 };
            foreach (var klick in new[] { (1.1, 0.9), (3.9, 5.2) })   // each click snaps to the nearer end
                Rufe(mf, "mainView_MausMsg", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0),
                    new zenviTix.uscEleView.MausEventArgs(0, 0, klick.Item1, klick.Item2, new ArrayList { linie }));
            string f(double d) => d.ToString("0.000");
            var boxen = new[] { mf.XMessWertTb, mf.YMessWertTb, mf.LMessWertTb, mf.WMessWertTb };
            Assert.Equal(new[] { f(3), f(4), f(5), f(53.130) }, boxen.Select(b => b.Text));
            // wide enough to read a value with three decimals
            Assert.All(boxen, b => Assert.True(b.TextBox.Width >= TextRenderer.MeasureText(f(0), b.Font).Width, b.Name + ": " + b.TextBox.Width));
        }
        finally
        {
            mf.Dispose();
        }
    }

    [Fact]
    public void FemView_ContourLineOfARisingField_LiesWhereTheFieldHasItsHeight()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = SlabWindow.Zeige();
        try
        {
            // A FEM import of four layers, each 5 x 4 points 1 m apart with the value x.
            var rwt = new clsObvozoTec();
            foreach (string lage in new[] { "OX", "OY", "UX", "UY" })
            {
                var fe = new clsFemElement { FemName = lage, Winkel = 0 };
                for (int i = 0; i <= 4; i++)
                    for (int j = 0; j <= 3; j++)
                        fe.AddFemElement(new FemObvozo { x = i, y = j, a = i });
                rwt.AddFem(fe);
            }
            Rufe(mf, "ZeichneFemDaten", rwt);
            Rufe(mf, "femToolBtn_Click", null, EventArgs.Empty);
            Aendere(mf, "femViewGrid", 2, 1.0);                                   // raster
            Knopf(mf, "femViewGrid", 5);                                          // regenerate
            double erste = (double)mf.HoehenLinienWerteUntenX[0];
            Assert.All(mf.FemLinienListeUntenX[0].EleModell.Cast<clsElement>(), l => Assert.Equal(erste, l.x0, 6));
            Aendere(mf, "femViewGrid", 6, 2.5);                                   // first contour at 2.5
            var linien = mf.FemLinienListeUntenX[0].EleModell.Cast<clsElement>().ToList();
            Assert.NotEmpty(linien);
            Assert.All(linien, l => { Assert.Equal(2.5, l.x0, 6); Assert.Equal(2.5, l.x1, 6); });
            Assert.Equal(3, linien.Sum(l => Math.Abs(l.y1 - l.y0)), 6);
        }
        finally
        {
            mf.Dispose();
        }
    }

    [Fact]
    public void Drucken_PrintsThePositionListToThePrinter_WithTheSettingsKept()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        // A slab with three list mats of 1.0 x 0.8 m, laid in the lower X layer.
        var rt = new clsObvozoTec();
        for (int p = 1; p <= 3; p++)
        {
            var m = new clsMattenElement { MattenName = "S" + p, Laenge = 1.0, Breite = 0.8, UeLaengs = 0.25, UeQuer = 0.2, Position = p, Listenmatte = true };
            for (int k = 0; k < 8; k++) m.AddMattenElement(new MatteObvozo { d = "8", a = 0.05 + 0.1 * k, i = 0, j = 1.0 });
            for (int k = 0; k < 7; k++) m.AddMattenElement(new MatteObvozo { d = "6", Bits = 1, a = 0.05 + 0.15 * k, i = 0, j = 0.8 });
            rt.AddMatte(m);
        }
        var v = new clsVerteilungsElement { VerteilungsName = "MV1_UX" };
        for (int k = 0; k < 5; k++)
            v.AddVerteilungsElement(new VerteilungObvozo { x = k, y = 0, l = 1.0, b = 0.8, p = k < 3 ? k + 1 : 1, Bits = 1, z = "" });
        rt.AddVerteilung(v);
        rt.AddProjekt(new clsProjekt { ProjektName = "P", ProjektObjekt1 = "Haus Meier", ProjektSeite = "1" });
        string datei = Path.Combine(Path.GetTempPath(), "drucken-" + Guid.NewGuid().ToString("N") + ".twr");
        rt.SpeichernObvozoTec(datei);

        Einstellung(Einstellungen(), "DruckerName", "PDF");
        Einstellung(Einstellungen(), "MattenTabelle", true);
        Einstellung(Einstellungen(), "MattenSkizze", true);
        string pdfOrdner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        DateTime start = DateTime.Now.AddSeconds(-1);
        MainFrame mf = SlabWindow.Zeige(datei);
        try
        {
            // "Alle Positionen drucken" in the editor's print list
            var fehler = BeiDialog(ed => Knopf(ed, "uscDrucken", 506));
            Rufe(mf, "druckenToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Null(fehler());
            // sketch and table of each position, and the total weight
            Assert.NotNull(NeueDatei(pdfOrdner, "*.pdf", start, "/Count 7"));
            Assert.Equal("PDF", Einstellung(Einstellungen(neu: true), "DruckerName"));   // saved
        }
        finally
        {
            mf.Dispose();
            File.Delete(datei);
        }
    }

    // In the colour dialog: a click on colour 3 of the palette.
    static void Farbe3(Form dlg)
    {
        int[] x = (int[])Feld(dlg, "myXrgb"), y = (int[])Feld(dlg, "myYrgb");
        Rufe(dlg, "panPalette_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, x[3] + 1, y[3] + 1, 0));
    }

    [Fact]
    public void Layers_HideAndShowMats_GeometryPenFromTheColourDialog()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = SlabWindow.Zeige();
        try
        {
            Aendere(mf, "layerGrid", 3, false);                                   // mats
            Assert.True(mf.MainViewFolien.Folie[Configuration.FolieMatten].Ausgeblendet);
            Aendere(mf, "layerGrid", 3, true);
            Assert.False(mf.MainViewFolien.Folie[Configuration.FolieMatten].Ausgeblendet);

            // The geometry pen: a click on colour 3 of the palette.
            var fehler = BeiDialog(Farbe3);
            Knopf(mf, "propertyGrid", 1);
            Assert.Null(fehler());
            Assert.Equal(3, Configuration.StiftGeo);
        }
        finally
        {
            mf.Dispose();
        }
    }

    [Fact]
    public void OutlinePenFromTheColourDialog()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = SlabWindow.Zeige();
        try
        {
            var fehler = BeiDialog(Farbe3);
            Knopf(mf, "propertyGrid", 2);                                         // Umrisse: Farbe
            Assert.Null(fehler());
            Assert.Equal(3, Configuration.StiftUmriss);
        }
        finally
        {
            mf.Dispose();
        }
    }

    [Fact]
    public void MattenHinweis_PopsUpForAnUndersizedMat_NotForAValidOne_CloseButtonHidesIt()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = SlabWindow.Zeige();
        try
        {
            var hinweis = (raltaVia.Utilities.MattenHinweis)Feld(mf, "mattenHinweis");
            Func<double, clsVerteilung> verlegung = laenge =>
            {
                var v = new clsVerteilung();
                v.AddMatte(new clsMatte(new VerteilungObvozo { l = laenge, b = 2.0 }, new clsMattenElement { MattenName = "B257.63" }, 0, 0, clsMatte.MattenTyp.LAGERMATTE));
                return v;
            };
            Func<bool> offen = () => Application.OpenForms.Cast<Form>().Any(f => f.TopMost && f.FormBorderStyle == FormBorderStyle.None);

            hinweis.CheckAbmessungen(verlegung(2.0));
            Assert.False(offen());
            hinweis.CheckAbmessungen(verlegung(0.6));
            Assert.True(offen());
            Rufe(mf, "taskbarNotifier_CloseButtonClicked");
            Assert.False(offen());
        }
        finally
        {
            mf.Dispose();
        }
    }

    [Fact]
    public void MattenZustand_TwoBarsAtOneDistance_AreAnErrorOnlyWhereTheyOverlap()
    {
        // 1000 x 800 mm: longitudinal bars at 50 ... 750, cross bars at 50 ... 950; one bar of each
        // direction in two pieces, the later piece lying before the first (or over it).
        Func<bool, int, MattenZustand> zustand = (quer, ueber) =>
        {
            var m = new clsMattenElement { Laenge = 1.0, Breite = 0.8 };
            for (int k = 0; k < 8; k++) m.AddMattenElement(new MatteObvozo { d = "8", a = 0.05 + 0.1 * k, i = 0, j = 1.0 });
            for (int k = 0; k < 7; k++) m.AddMattenElement(new MatteObvozo { d = "6", Bits = 1, a = 0.05 + 0.15 * k, i = 0, j = 0.8 });
            double l = quer ? 0.8 : 1.0;
            m.AddMattenElement(new MatteObvozo { d = "6", Bits = quer ? 1 : 0, a = quer ? 0.975 : 0.775, i = l / 2, j = l / 2 });
            m.AddMattenElement(new MatteObvozo { d = "6", Bits = quer ? 1 : 0, a = quer ? 0.975 : 0.775, i = 0, j = l / 2 + ueber / 1000.0 });
            MattenZustandChecker.SetMattenZustand(m, new selveTra.MaschinenDaten { MinLaenge = 100, MinBreite = 100 });
            return m.Zustand;
        };
        foreach (bool quer in new[] { true, false })
        {
            Assert.NotEqual(MattenZustand.FatalerFehler, zustand(quer, 0));
            Assert.Equal(MattenZustand.FatalerFehler, zustand(quer, 50));
        }
    }

    [Fact]
    public void Info_Einstellungen_SplashToggle_KeptInSettings()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = SlabWindow.Zeige();
        try
        {
            Rufe(mf, "infoToolStripMenuItem_Click", null, EventArgs.Empty);
            Form info = Application.OpenForms.Cast<Form>().Single(f => f.Name == "InfoDlg");
            Assert.Equal("Version " + typeof(MainFrame).Assembly.GetName().Version, ((Label)Feld(info, "versionLbl")).Text);
            info.Close();

            Rufe(mf, "einstellungenToolStripMenuItem_Click", null, EventArgs.Empty);
            Form dlg = Application.OpenForms.Cast<Form>().Single(f => f.Name == "EinstellungenDlg");
            var skizze = (CheckBox)Feld(dlg, "mattenSkizzeCb");
            bool vorher = skizze.Checked;
            skizze.Checked = !vorher;
            ((Button)Feld(dlg, "ok_btn")).PerformClick();
            Assert.Equal(!vorher, Einstellung(Einstellungen(neu: true), "MattenSkizze"));

            bool ohneSplash = (bool)Einstellung(Einstellungen(neu: true), "HideSplashScreen");
            Rufe(mf, "splashScreenAnzeigenToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(!ohneSplash, Einstellung(Einstellungen(neu: true), "HideSplashScreen"));
            Rufe(mf, "splashScreenAnzeigenToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(ohneSplash, Einstellung(Einstellungen(neu: true), "HideSplashScreen"));
        }
        finally
        {
            mf.Dispose();
        }
    }
}
