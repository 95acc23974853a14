using System;
using System.Diagnostics;
using System.IO;
using raltaVia;
using Xunit;

// Opens windows: tests of this collection run one after the other.
[Collection("Bildschirm")]
public class RaltaViaTests
{
    [Fact]
    public void Start_WindowClosesInItsLoadHandler_BecauseTheLicenceIsRefused()
    {
        // The program as it is started: mono raltaVia.exe, splash screen, then the main window.
        // It writes its log (ruwa.log) to the temp folder, here one of its own.
        string temp = Path.Combine(Path.GetTempPath(), "raltaVia-start-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(temp);
        var info = new ProcessStartInfo("mono", "raltaVia.exe") { WorkingDirectory = SlabWindow.Ordner, UseShellExecute = false };
        info.EnvironmentVariables["TMPDIR"] = temp;
        using (Process p = Process.Start(info))
        {
            bool beendet = p.WaitForExit(60000);
            if (!beendet) p.Kill();
            Assert.True(beendet, "the program did not end by itself");
        }
        string log = File.ReadAllText(Path.Combine(temp, "ruwa.log"));
        Directory.Delete(temp, true);

        int load = log.IndexOf("Enter Form Load");
        int closing = log.IndexOf("Enter FormClosing");
        Assert.True(load >= 0 && closing > load, log);
        // Closed while its Load handler ran: the handler never reached its end.
        Assert.DoesNotContain("Exit Form Load", log.Substring(0, closing));
        Assert.DoesNotContain("FormShown", log);
    }

    [Fact]
    public void BehindTheCheck_TheWindowHasItsGrids_MatTypes_Baskets_PensAndLayers()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }

        MainFrame mf = SlabWindow.Zeige();
        try
        {
            Assert.NotNull(mf.PolyMattenGridController);
            Assert.NotNull(mf.EinzelMattenGridController);
            Assert.NotNull(mf.SelectionGridController);
            Assert.NotNull(mf.AnschlussMattenGridController);
            Assert.NotNull(mf.UKorbGridController);
            Assert.NotNull(mf.PositionierungsGridController);
            Assert.NotNull(mf.FemViewGridController);

            // Stock mats from lagermatten.dat, connection systems from forwa2000.dat.
            Assert.Equal(new[] { "B188.48", "B257.63", "B335.63", "B424.63", "RT335.63" }, mf.GetLagerMattenNames());
            Assert.Equal("AA250", mf.AnschlussMattenGridController.MattenAuswahl);
            Assert.Equal(5.0, mf.CurrentAnschlussElement.Laenge);

            // Spacer baskets from Distanzkoerbe.xml: two product groups, the first basket preset.
            Assert.Equal(2, mf.AnzahlDistanzKorbGruppen);
            Assert.Equal("KUFU Typ 50", mf.CurrentDistanzKorb.Bezeichnung);
            Assert.Equal(0.85, mf.CurrentDistanzKorb.Gewicht);

            // One pen per colour in each of three widths; the FEM text layer starts hidden.
            int n = zenviTix.clsFarbauswahl.FarbeAC.Length;
            Assert.Equal(zenviTix.clsFarbauswahl.GetFarbeAC(5), mf.StifteTabelle.Pens[2 * n + 5].Farbe);
            Assert.Equal(3, mf.StifteTabelle.Pens[2 * n + 5].Breite);
            Assert.Equal(Configuration.StiftSelektion, mf.StifteTabelle.StiftMarkieren);
            Assert.True(mf.MainViewFolien.Folie[Configuration.FolieFemText].Ausgeblendet);
            Assert.False(mf.MainViewFolien.Folie[Configuration.FolieMatten].Ausgeblendet);
        }
        finally
        {
            mf.Dispose();
        }
    }
}
