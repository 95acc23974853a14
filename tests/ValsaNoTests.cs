using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using alraNor;
using valsaNo;
using Xunit;
using zenviTix;

/// <summary>
/// The main window of the wall program as Program builds it (new Form1() or Form1(file), the file
/// lower-cased), shown without its Load handler, the licence check that closes it here. It reads its
/// lists from the application base, the tests' output folder, so it is built in this process.
/// </summary>
public static class WallWindow
{
    public static Form1 Zeige(string datei = null)
    {
        // The company folder that the program's own start makes (Application.LocalUserAppDataPath, under the
        // entry assembly's company); under the test host it would be missing when closing saves project.xml.
        Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            typeof(Form1).Assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company));
        Form1 f = datei == null ? new Form1() : new Form1(datei.ToLower());
        f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "Form1_Load");
        f.Show();
        Application.DoEvents();
        return f;
    }

    public static T Feld<T>(Form1 f, string name)
    {
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
    }
}

[Collection("Bildschirm")]
public class ValsaNoTests
{
    [Fact]
    public void ProgrammEndetAnDerLizenzpruefung()
    {
        // Started as a user starts it: the window closes in Form1_Load, and the program ends cleanly.
        string exe = new Uri(typeof(Form1).Assembly.CodeBase).LocalPath;
        var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
        {
            UseShellExecute = false,
            RedirectStandardError = true,
            WorkingDirectory = Path.GetTempPath()
        });
        string fehler = p.StandardError.ReadToEnd();
        Assert.True(p.WaitForExit(60000));
        Assert.True(p.ExitCode == 0, exe + ": " + fehler);
        Assert.DoesNotContain("Exception", fehler);
    }

    [Fact]
    public void HinterDerPruefungStehtDasFensterMitNeuemProjekt()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            foreach (string gc in new[] { "pgc", "wgc", "wagc", "wsgc", "awgc", "sgc", "mgc", "bvgc", "agc", "bagc", "pogc" })
                Assert.NotNull(WallWindow.Feld<object>(f, gc));
            // Mat lists and connection elements from the data files beside the program
            Assert.Contains(WallWindow.Feld<IList>(f, "artec500List").Cast<Matte>(), m => m.Bezeichnung == "Q188");
            Assert.Contains(WallWindow.Feld<IList>(f, "forwa2000List").Cast<Matte>(), m => m.Bezeichnung.StartsWith("AU"));
            Assert.NotEmpty(f.EbeaListe);
            TreeView tree = WallWindow.Feld<TreeView>(f, "treeView");
            Assert.Single(tree.Nodes);
            Assert.Same(f.CurrentProjectElements.CurrentProjekt, tree.Nodes[0].Tag);
            // Drawing tables of the view: pens for every colour in three widths, layers up to the helper layer
            uscEleView view = WallWindow.Feld<uscEleView>(f, "mainView");
            var stifte = (clsStiftTabelle)typeof(uscEleView).GetField("myStiftTabelle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            Assert.Equal(3 * clsFarbauswahl.FarbeAC.Length + 1, stifte.Pens.Length);
        }
        finally
        {
            f.Close();
        }
    }

    [Fact]
    public void RtwArgumentOeffnetDieDatei()
    {
        string datei = Path.Combine(Path.GetTempPath(), "wandtest.rtw");
        var projekt = new Projekt();
        var wand = new Wand("W1", 5.0, 3.0, 0.3);
        wand.DeckenDickeOben = 0.2;
        wand.DeckenLagerung = DeckenLager.EndLagerHinten;
        var aussparung = new WandAussparung(wand) { Breite = 1.0, Hoehe = 1.2, X = 1.0, Y = 0.5 };
        aussparung.AussparungsTyp = WandAussparung.Typ.RECHTECK;
        wand.AddWandAussparung(aussparung);
        projekt.AddWand(wand);
        new ObvozoWandFileWriter(datei, projekt, PositionsVerwaltung.GetInstance()).SaveFile();

        Form1 f = WallWindow.Zeige(datei);
        try
        {
            Wand gelesen = f.CurrentProjectElements.CurrentWand;
            Assert.Equal("W1", gelesen.Bezeichnung);
            // Codes read back as written: bearing at the back, rectangular opening
            Assert.Equal(DeckenLager.EndLagerHinten, gelesen.DeckenLagerung);
            Assert.Equal(WandAussparung.Typ.RECHTECK, gelesen.WandAussparungen[0].AussparungsTyp);
            Assert.Equal("W1", WallWindow.Feld<TreeView>(f, "treeView").Nodes[0].Nodes[0].Text);
        }
        finally
        {
            f.Close();
            File.Delete(datei);
        }
    }
}
