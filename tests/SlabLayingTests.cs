using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using calveLio;
using raltaVia;
using Xunit;

// Laying, selecting and editing mats in the slab program's main window, behind the licence check.
[Collection("Bildschirm")]
public class SlabLayingTests
{
    // A slab outline of 10 m by 6 m as geometry of a .twr file.
    const string Platte = "[GEOMETRIE]\r\nx0 y0 x10 y0\r\nx10 y0 x10 y6\r\nx10 y6 x0 y6\r\nx0 y6 x0 y0\r\n\r\n";

    static MainFrame Oeffne()
    {
        string datei = Path.Combine(Path.GetTempPath(), "platte-" + Guid.NewGuid().ToString("N") + ".twr");
        File.WriteAllText(datei, Platte);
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

    /// <summary>Draws the slab's outline in polygon mode and closes it from the context menu.</summary>
    static void UmrissZeichnen(MainFrame mf)
    {
        Klicke(mf, "polyStripButton");
        Maus(mf, 5, 0); Maus(mf, 10, 3); Maus(mf, 5, 6); Maus(mf, 0, 3);
        Klicke(mf, "schließenToolStripMenuItem");
    }

    [Fact]
    public void R9_PolygonLaying_OutlineClosed_MatsLaid_Accepted()
    {
        if (!SlabWindow.ImProgrammordner) { SlabWindow.InEigenemProzess(); return; }
        MainFrame mf = Oeffne();
        try
        {
            UmrissZeichnen(mf);
            Assert.Equal(4, mf.CurrentUmriss.AnzahlUmrissElemente);
            Assert.NotEmpty(mf.CurrentVerteilung.MattenListe);
            Console.WriteLine(mf.CurrentVerteilung.MattenListe.Count);
            Klicke(mf, "übernehmenToolStripMenuItem");
            Assert.Single(mf.CurrentVerteilungsListe);
        }
        finally { mf.Dispose(); }
    }
}
