using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alraNor;
using AxFLPROPLIST_Ellelor;
using valsaNo;
using Xunit;

/// <summary>
/// Modal windows the main window opens while a step runs: a timer hands each one to a helper
/// (which fills and confirms it) or closes it, and collects the texts of message boxes.
/// </summary>
public static class Modal
{
    public static List<string> Bediene(Action schritt, Func<Form, bool> bediene = null)
    {
        var meldungen = new List<string>();
        var gesehen = new HashSet<Form>();
        var t = new Timer { Interval = 200 };
        t.Tick += (s, e) =>
        {
            foreach (Form fo in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!fo.Modal || !fo.Visible || !gesehen.Add(fo)) continue;
                var text = fo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) meldungen.Add((string)text.GetValue(fo));
                if (bediene == null || !bediene(fo)) fo.Close();
            }
        };
        t.Start();
        try { schritt(); }
        finally { t.Stop(); t.Dispose(); }
        return meldungen;
    }

    /// <summary>Types a path into a file dialog and confirms it.</summary>
    public static Func<Form, bool> Datei(string pfad, int filter = 0)
    {
        return fo =>
        {
            var alle = Alle(fo).ToList();
            if (filter > 0) alle.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = filter - 1;
            var name = alle.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            var ok = alle.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
            if (name == null || ok == null) return false;
            name.Text = pfad;
            ok.PerformClick();
            return true;
        };
    }

    /// <summary>Confirms a dialog with its OK button.</summary>
    public static bool Ok(Form fo)
    {
        var ok = Alle(fo).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK);
        if (ok == null) return false;
        ok.PerformClick();
        return true;
    }

    static IEnumerable<Control> Alle(Control c)
    {
        foreach (Control k in c.Controls)
        {
            yield return k;
            foreach (Control u in Alle(k)) yield return u;
        }
    }
}

[Collection("Bildschirm")]
public class WallFilesTests
{
    static T Feld<T>(Form1 f, string name) => WallWindow.Feld<T>(f, name);
    static void Klick(Form1 f, string name) => Feld<ToolStripItem>(f, name).PerformClick();
    static RuwaWandTreeView Baum(Form1 f) => Feld<RuwaWandTreeView>(f, "treeView");

    // A click on a tree node as the user makes it (the right button opens the node's context menu).
    static void Waehle(Form1 f, TreeNode n, MouseButtons taste = MouseButtons.Left)
    {
        Baum(f).SelectedNode = n;
        typeof(Form1).GetMethod("treeView_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(f, new object[] { Baum(f), new TreeNodeMouseClickEventArgs(n, taste, 1, 0, 0) });
    }

    // Context menu item of a node: right click on the node, then the item.
    static void Menue(Form1 f, TreeNode n, string eintrag)
    {
        Waehle(f, n, MouseButtons.Right);
        Klick(f, eintrag);
    }

    // The view's plot area (origin, width, height) as the last zoom set it.
    static calveLio.DDPoint Zoom(Form1 f)
    {
        var view = Feld<zenviTix.uscEleView>(f, "mainView");
        return ((calveLio.DDPoint[])typeof(zenviTix.uscEleView).GetField("ZoomWerte", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view))[0];
    }

    static TreeNode WandKnoten(Form1 f, int i = 0) => Baum(f).Nodes[0].Nodes[i];
    // groups of a wall node: 0 openings, 1 slots, 2 adjoining walls, 3 sections, 4 connections, 5 mats (0 front, 1 back)
    static TreeNode Gruppe(Form1 f, int g) => WandKnoten(f).Nodes[g];

    // a fresh .rtw path (lower case: the program lower-cases a file argument)
    static string Neu(string name) => Path.Combine(Path.GetTempPath(), "wallfiles_" + name + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".rtw");

    [Fact]
    public void WandUndIhreTeileHinzufuegen()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            var meldungen = Modal.Bediene(() =>
            {
                Klick(f, "wandHinzufügenToolStripMenuItem");
                Klick(f, "toolStripAddAussparungBtn");
                Menue(f, WandKnoten(f), "wandschlitzToolStripMenuItem");
                Klick(f, "abgehendeWandHinzufügenToolStripMenuItem");
                Klick(f, "toolStripAddSchnittAdd");
            });
            Assert.Empty(meldungen);
            Wand w = f.CurrentProjectElements.CurrentWand;
            // each in the tree under the wall, and the wall with its section in the view
            Assert.Equal(new[] { 1, 1, 1, 1 }, Enumerable.Range(0, 4).Select(g => Gruppe(f, g).Nodes.Count));
            Assert.Contains(f.AllDrawElements.EleModell.Cast<norreRio.clsElement>(), e => e.lw == norreRio.ElementTyp.Text && ((norreRio.clsEleText)e).Text.Contains(w.WandSchnitte[0].Bezeichnung));
            Assert.Single(w.WandAussparungen);
            Assert.Single(w.WandSchlitze);
            Assert.Single(w.AbgehendeWaende);
            Assert.Single(w.WandSchnitte);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void NeuSpeichernOeffnen()
    {
        string a = Neu("a"), b = Neu("b");
        Form1 f = WallWindow.Zeige();
        try
        {
            var dialoge = new List<string>();
            Func<string, Func<Form, bool>> datei = pfad => fo => { dialoge.Add(fo.Text); return Modal.Datei(pfad)(fo); };
            // a new project: a plain save asks for the file
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                f.CurrentProjectElements.CurrentWand.Laenge = 12.0;
                f.CurrentProjectElements.CurrentWand.Hoehe = 3.0;
                Klick(f, "speichernToolStripButton");
            }, datei(a)));
            // later plain saves go to the file saved last, without asking
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddAussparungBtn");
                Klick(f, "speichernToolStripMenuItem");
            }, datei(b)));
            Assert.Empty(Modal.Bediene(() => Klick(f, "speichernUnterToolStripMenuItem"), datei(b)));
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddSchlitzBtn");
                Klick(f, "speichernToolStripButton");
            }, datei(a)));
            Assert.Equal(2, dialoge.Count);
            Assert.Empty(Modal.Bediene(() => Klick(f, "neuToolStripMenuItem")));
            Assert.Equal(0, f.CurrentProjectElements.CurrentProjekt.AnzahlWaende);
            Assert.Empty(Modal.Bediene(() => Klick(f, "öffnenToolStripButton"), Modal.Datei(a)));
            Wand w = f.CurrentProjectElements.CurrentWand;
            Assert.Single(w.WandAussparungen);
            Assert.Empty(w.WandSchlitze);
            Assert.Single(Baum(f).Nodes[0].Nodes);
            // the wall drawn, the view zoomed to it
            Assert.NotEmpty(f.AllDrawElements.EleModell);
            Assert.InRange(Zoom(f).x1, 12.0, 20.0);
            Assert.Empty(Modal.Bediene(() => Klick(f, "öffnenToolStripMenuItem"), Modal.Datei(b)));
            Assert.Single(f.CurrentProjectElements.CurrentWand.WandSchlitze);
            // a save that fails (its path runs through a file) says so and leaves the project unsaved
            typeof(Form1).GetField("filePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, Path.Combine(a, "c.rtw"));
            Assert.Equal(new[] { "Beim Speichern der Datei ist ein Fehler aufgetreten!" }, Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddSchlitzBtn");
                Klick(f, "speichernToolStripButton");
            }));
            Assert.True(f.ProjectHasChanged);
            f.ProjectHasChanged = false;
        }
        finally { f.Close(); File.Delete(a); File.Delete(b); }
    }

    [Fact]
    public void LoeschenRueckgaengigWiederholen()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                Klick(f, "toolStripAddAussparungBtn");
                Klick(f, "toolStripAddSchlitzBtn");
                Klick(f, "toolStripAddSchnittAdd");
                // opening and slot selected together (Ctrl), then deleted from the toolbar
                Baum(f).SelectedNodes = new List<TreeNode> { Gruppe(f, 0).Nodes[0], Gruppe(f, 1).Nodes[0] };
                Klick(f, "toolStripDeleteBtn");
            }));
            Wand w = f.CurrentProjectElements.CurrentWand;
            Assert.Empty(w.WandAussparungen);
            Assert.Empty(w.WandSchlitze);
            Assert.Single(w.WandSchnitte);
            Assert.Equal(0, Gruppe(f, 0).Nodes.Count + Gruppe(f, 1).Nodes.Count);
            Klick(f, "undoBtn");
            w = f.CurrentProjectElements.CurrentWand;
            Assert.Single(w.WandAussparungen);
            Assert.Single(w.WandSchlitze);
            Assert.Single(Gruppe(f, 0).Nodes);
            Klick(f, "wiederholenToolStripMenuItem");
            Assert.Empty(f.CurrentProjectElements.CurrentWand.WandAussparungen);
            Assert.Empty(Gruppe(f, 0).Nodes);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void RueckgaengigBringtGeloeschteWandZurueck()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                f.CurrentProjectElements.CurrentWand.Bezeichnung = "W7";
                Klick(f, "toolStripAddAussparungBtn");
                Menue(f, WandKnoten(f), "löschenToolStripMenuItem2");
            }));
            Assert.Equal(0, f.CurrentProjectElements.CurrentProjekt.AnzahlWaende);
            Assert.Empty(Baum(f).Nodes[0].Nodes);
            Klick(f, "rückgängigToolStripMenuItem");
            Wand w = f.CurrentProjectElements.CurrentProjekt.Waende.Single();
            Assert.Equal("W7", w.Bezeichnung);
            Assert.Single(w.WandAussparungen);
            Assert.Same(w, WandKnoten(f).Tag);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void KopierenEinfuegen()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                Klick(f, "toolStripAddAussparungBtn");
                Klick(f, "toolStripAddSchlitzBtn");
                Klick(f, "toolStripAddAbgWandBtn");
                Klick(f, "toolStripAddSchnittAdd");
                Menue(f, Gruppe(f, 5).Nodes[0], "matteHinzufügenToolStripMenuItem");
                // the opening from its context menu into its group
                Menue(f, Gruppe(f, 0).Nodes[0], "kopierenToolStripMenuItem1");
                Menue(f, Gruppe(f, 0), "einfuegenItemAussparungsGruppe");
                Menue(f, Gruppe(f, 1).Nodes[0], "kopierToolStripMenuItem");
                Menue(f, Gruppe(f, 1), "einfuegenItemSchlitzGruppe");
                Menue(f, Gruppe(f, 2).Nodes[0], "kopierenToolStripMenuItem3");
                Menue(f, Gruppe(f, 2), "einfuegenItemAbgehendeWandGruppe");
                Menue(f, Gruppe(f, 3).Nodes[0], "kopierenToolStripMenuItem4");
                Menue(f, Gruppe(f, 3), "einfuegenItemSchnitteGruppe");
                Menue(f, Gruppe(f, 5).Nodes[0].Nodes[0], "kopierenToolStripMenuItem6");
                Menue(f, Gruppe(f, 5).Nodes[1], "einfügenToolStripMenuItem1");
                Menue(f, Gruppe(f, 5).Nodes[0], "lageKopierenToolStripMenuItem");
                Menue(f, Gruppe(f, 5).Nodes[1], "einfügenToolStripMenuItem1");
            }));
            Wand w = f.CurrentProjectElements.CurrentWand;
            Assert.Equal(2, w.WandAussparungen.Count);
            Assert.Equal(2, w.WandSchlitze.Count);
            Assert.Equal(2, w.AbgehendeWaende.Count);
            Assert.Equal(2, w.WandSchnitte.Count);
            Assert.Single(w.MattenVorne);
            Assert.Single(w.MattenHinten);
            Assert.Equal(2, Gruppe(f, 0).Nodes.Count);
            Assert.Single(Gruppe(f, 5).Nodes[1].Nodes);
            // the wall from the toolbar, the project from the tree's menu
            Assert.Empty(Modal.Bediene(() =>
            {
                Waehle(f, WandKnoten(f));
                Klick(f, "kopierenToolStripButton");
                Klick(f, "einfuegenToolStripButton");
            }));
            Assert.Equal(2, f.CurrentProjectElements.CurrentProjekt.AnzahlWaende);
            Assert.Equal(2, Baum(f).Nodes[0].Nodes.Count);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void EingefuegteWandIstUnabhaengig()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                Klick(f, "toolStripAddAussparungBtn");
                Menue(f, WandKnoten(f), "kopierenToolStripMenuItem");
                Menue(f, WandKnoten(f), "einfuegenItemWand");
            }));
            Wand[] w = f.CurrentProjectElements.CurrentProjekt.Waende.ToArray();
            Assert.Equal(2, w.Length);
            Assert.NotSame(w[0], w[1]);
            w[0].Laenge += 1;
            w[0].WandAussparungen[0].Breite += 1;
            Assert.NotEqual(w[0].Laenge, w[1].Laenge);
            Assert.NotEqual(w[0].WandAussparungen[0].Breite, w[1].WandAussparungen[0].Breite);
            Assert.Same(w[1], w[1].WandAussparungen[0].Wand);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void EinfuegenAusDenMenuesIstJeEinSchritt()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                Menue(f, WandKnoten(f), "kopierenToolStripMenuItem");
                Klick(f, "einfuegenMenuItem");
                Menue(f, WandKnoten(f), "kopierenToolStripMenuItem");
                Menue(f, WandKnoten(f), "einfuegenItemWand");
            }));
            Assert.Equal(3, f.CurrentProjectElements.CurrentProjekt.AnzahlWaende);
            Klick(f, "undoBtn");
            Assert.Equal(2, f.CurrentProjectElements.CurrentProjekt.AnzahlWaende);
            Klick(f, "undoBtn");
            Assert.Equal(1, f.CurrentProjectElements.CurrentProjekt.AnzahlWaende);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void EinzelneMatteVorneUndHinten()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                Klick(f, "toolStripAddMatte");
                Menue(f, Gruppe(f, 5).Nodes[1], "matteHinzufügenToolStripMenuItem");
            }));
            Wand w = f.CurrentProjectElements.CurrentWand;
            Matte vorne = w.MattenVorne.Single(), hinten = w.MattenHinten.Single();
            Assert.Equal(180, hinten.YRotation - vorne.YRotation);
            // both got a position in the positions manager
            var positionen = PositionsVerwaltung.GetInstance().Positionen;
            Assert.True(positionen.ContainsKey(vorne.PositionsNummer) && positionen.ContainsKey(hinten.PositionsNummer));
            Assert.Single(Gruppe(f, 5).Nodes[0].Nodes);
            Assert.Single(Gruppe(f, 5).Nodes[1].Nodes);
        }
        finally { f.Close(); }
    }

    // What a wall holds, as text: walls, openings, slots, adjoining walls, sections, mats of both layers.
    static string Inhalt(Projekt p)
    {
        var zeilen = new List<string> { p.Bezeichnung + " " + p.Objekt1 };
        foreach (Wand w in p.Waende)
        {
            zeilen.Add(string.Join(" ", w.Bezeichnung, w.Laenge, w.Hoehe, w.Dicke, w.DeckenDickeOben, w.DeckenDickeUnten, w.DeckenLagerung, w.BetonUeberdeckungAussen, w.BetonUeberdeckungInnen));
            zeilen.AddRange(w.WandAussparungen.Select(a => string.Join(" ", "A", a.AussparungsTyp, a.X, a.Y, a.Breite, a.Hoehe)));
            zeilen.AddRange(w.WandSchlitze.Select(a => string.Join(" ", "S", a.Seite, a.X, a.Y, a.Breite, a.Hoehe, a.Tiefe)));
            zeilen.AddRange(w.AbgehendeWaende.Select(a => string.Join(" ", "AW", a.Seite, a.Lage, a.Hoehe, a.Dicke, a.HasArbeitsFuge)));
            zeilen.AddRange(w.WandSchnitte.Select(a => string.Join(" ", "C", a.Richtung, a.Lage, a.Bezeichnung)));
            foreach (var lage in new[] { w.MattenVorne, w.MattenHinten })
                zeilen.AddRange(lage.Select(m => string.Join(" ", "M", m.Bezeichnung, m.PositionsNummer, m.X, m.Y, m.Z, m.YRotation, m.Laenge, m.Breite, string.Concat(m.MattenStaebe.Select(s => s.Typ)))));
        }
        return string.Join("\n", zeilen);
    }

    [Fact]
    public void RtwRundreiseMitJederElementart()
    {
        string datei = Neu("rund");
        Form1 f = WallWindow.Zeige();
        string vorher;
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Projekt p = f.CurrentProjectElements.CurrentProjekt;
                p.Bezeichnung = "Haus";
                p.Objekt1 = "Meier";
                Klick(f, "toolStripAddWandBtn");
                Wand w = f.CurrentProjectElements.CurrentWand;
                w.Bezeichnung = "W1"; w.Laenge = 6.5; w.Hoehe = 2.75; w.Dicke = 0.25;
                w.DeckenDickeOben = 0.2; w.DeckenDickeUnten = 0.18; w.DeckenLagerung = DeckenLager.Durchlaufend;
                w.BetonUeberdeckungAussen = 0.03; w.BetonUeberdeckungInnen = 0.04;
                Klick(f, "toolStripAddAussparungBtn");
                var a = w.WandAussparungen[0]; a.X = 1.0; a.Y = 0.5; a.Breite = 1.25; a.Hoehe = 1.1;
                Klick(f, "toolStripAddAussparungBtn");
                w.WandAussparungen[1].AussparungsTyp = WandAussparung.Typ.KREIS;
                w.WandAussparungen[1].X = 3.5;
                Klick(f, "toolStripAddSchlitzBtn");
                var sl = w.WandSchlitze[0]; sl.Seite = WandSeite.Innen; sl.X = 4.0; sl.Y = 0.3; sl.Breite = 0.1; sl.Hoehe = 1.5; sl.Tiefe = 0.05;
                Klick(f, "toolStripAddAbgWandBtn");
                w.AbgehendeWaende[0].Lage = 2.0;
                Klick(f, "toolStripAddSchnittAdd");
                Klick(f, "toolStripAddSchnittAdd");
                w.WandSchnitte[1].Richtung = w.WandSchnitte[0].Richtung == Ausrichtung.Vertikal ? Ausrichtung.Horizontal : Ausrichtung.Vertikal;
                Klick(f, "toolStripAddMatte");
                // with a double bar, in the mat and in its position, which is what the file holds
                var doppel = new MattenStab(8, 100, 2000, 0, StabTyp.Doppelstab);
                w.MattenVorne[0].MattenStaebe.Add(doppel);
                ((Matte)PositionsVerwaltung.GetInstance().Positionen[w.MattenVorne[0].PositionsNummer]).MattenStaebe.Add(doppel);
                Menue(f, Gruppe(f, 5).Nodes[1], "matteHinzufügenToolStripMenuItem");
                Klick(f, "toolStripAddWandBtn");
                f.CurrentProjectElements.CurrentWand.DeckenLagerung = DeckenLager.EndLagerVorne;
                Klick(f, "speichernUnterToolStripMenuItem");
            }, Modal.Datei(datei)));
            vorher = Inhalt(f.CurrentProjectElements.CurrentProjekt);
        }
        finally { f.Close(); }
        f = WallWindow.Zeige(datei);
        try
        {
            Assert.Equal(vorher, Inhalt(f.CurrentProjectElements.CurrentProjekt));
            Assert.Equal(2, Baum(f).Nodes[0].Nodes.Count);
        }
        finally { f.Close(); File.Delete(datei); }
    }

    static AxFLPropListEventMulticaster Grid(Form1 f, string name) => new AxFLPropListEventMulticaster(Feld<AxFLPropList>(f, name));
    static void Aendere(Form1 f, int id, object wert) { bool erledigt = false; Grid(f, "bereichsGrid").OnPropertyChangedEx(id, "", "", wert, ref erledigt); }
    static void Knopf(Form1 f, int id) { object wert = null; bool erledigt = false; Grid(f, "bereichsGrid").ButtonClickedEx(id, "", "", 0, ref wert, ref erledigt); }
    static string Breiten(IEnumerable<Matte> matten) => string.Join(" ", matten.Select(m => Math.Round(m.X, 3) + "/" + Math.Round(m.Breite, 3)));

    [Fact]
    public void MattenImBereichVerlegen()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                f.CurrentProjectElements.CurrentWand.Laenge = 5.0;
                Klick(f, "toolStripAddMattenBereich");
                Assert.NotEmpty(f.ZuVerlegendeMatten);
                Aendere(f, 8, 2.3);   // width
                Aendere(f, 9, 0.3);   // overlap
                // range end one step up with its spin button
                object wert = 5.0;
                Grid(f, "bereichsGrid").SpinButtonClicked(4, "", "", 0, 1, ref wert);
            }));
            Assert.Equal("0/2.3 2/2.3 4/1.01", Breiten(f.ZuVerlegendeMatten));
            // overlap by norm, then the laying help, each confirmed: the range is laid again with the norm's overlap
            var dialoge = new List<string>();
            Assert.Empty(Modal.Bediene(() => { Knopf(f, 9); Knopf(f, 20); }, fo => { dialoge.Add(fo.GetType().Name); return Modal.Ok(fo); }));
            Assert.Equal(new[] { "NormUebergreifungDlg", "VerlegeDlg" }, dialoge);
            Matte[] z = f.ZuVerlegendeMatten.ToArray();
            double ueb = z[0].X + z[0].Breite - z[1].X;
            Assert.NotEqual(0.3, ueb, 6);
            for (int i = 1; i < z.Length; i++)
                Assert.Equal(z[i - 1].X + z[i - 1].Breite - ueb, z[i].X, 6);
            Assert.Equal(5.01, z.Last().X + z.Last().Breite, 6);
            string verlegt = Breiten(z);
            // base reinforcement of 14 mm bars, then the grade with the shorter diameter list: still 14 mm
            Assert.Empty(Modal.Bediene(() =>
            {
                Aendere(f, 12, true);
                Feld<AxFLPropList>(f, "bereichsGrid").SetSelectedIndex(14, 7);
                Aendere(f, 14, "14");
                Feld<AxFLPropList>(f, "bereichsGrid").SetSelectedIndex(13, 1);
                Aendere(f, 13, "B500B");
            }));
            Assert.All(f.ZuVerlegendeMatten, m => Assert.Equal(14, m.MattenStaebe.First(s => s.Typ == StabTyp.Laengsstab).Durchmesser));
            // a bend added in the bending dialog goes to every mat of the range
            Assert.Empty(Modal.Bediene(() => Knopf(f, 19), fo =>
            {
                ((Button)fo.GetType().GetField("AddBtn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fo)).PerformClick();
                return Modal.Ok(fo);
            }));
            Assert.All(f.ZuVerlegendeMatten, m => Assert.Single(m.QuerBiegungen));
            Assert.Empty(Modal.Bediene(() => Knopf(f, 21)));   // accept
            Wand w = f.CurrentProjectElements.CurrentWand;
            Assert.Equal(verlegt, Breiten(w.MattenVorne));
            Assert.All(w.MattenVorne, m => Assert.Single(m.QuerBiegungen));
            Assert.Equal(3, Gruppe(f, 5).Nodes[0].Nodes.Count);
            Assert.Empty(f.ZuVerlegendeMatten);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void ExportAlsDxf()
    {
        string datei = Path.ChangeExtension(Neu("export"), ".dxf");
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                Wand w = f.CurrentProjectElements.CurrentWand;
                w.Laenge = 5.0; w.Hoehe = 2.5; w.Dicke = 0.25;
                Klick(f, "toolStripAddSchnittAdd");
                Klick(f, "exportierenToolStripMenuItem");
            }, Modal.Datei(datei, 2)));
            string dxf = File.ReadAllText(datei);
            // the drawn wall: its lines (dimensions go as dimensions, their blocks hold more lines)
            int linien = f.AllDrawElements.EleModell.Cast<norreRio.clsElement>().Count(e => e.lw == norreRio.ElementTyp.Linie && e.Folie < 1000);
            Assert.True(linien > 0 && dxf.Split('\n').Count(z => z.Trim() == "LINE") >= linien);
            Assert.Contains("DIMENSION", dxf);
            Assert.EndsWith("EOF", dxf.Trim());
        }
        finally { f.Close(); File.Delete(datei); }
    }

    [Fact]
    public void MattenplaeneDrucken()
    {
        string ordner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        DateTime start = DateTime.Now.AddSeconds(-1);
        Form1 f = WallWindow.Zeige();
        try
        {
            var editoren = new List<string>();
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                f.CurrentProjectElements.CurrentWand.Laenge = 4.0;
                // stock mats laid over the wall
                Klick(f, "toolStripAddMattenBereich");
                Feld<AxFLPropList>(f, "bereichsGrid").SetSelectedIndex(1, 1);
                Aendere(f, 1, null);
                Knopf(f, 21);
                Klick(f, "druckenToolStripButton");
            }, fo =>
            {
                // the mat editor: "Alle Positionen drucken"
                editoren.Add(fo.GetType().Name);
                object grid = fo.GetType().GetField("uscDrucken", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fo);
                object wert = null; bool erledigt = false;
                new AxFLPropListEventMulticaster((AxFLPropList)grid).ButtonClickedEx(506, "", "", 0, ref wert, ref erledigt);
                return false;
            }));
            Assert.Equal(new[] { "clsRuwaEditor" }, editoren);
        }
        finally { f.Close(); }
        // the job has left the printer's queue and landed as a PDF
        string pdf = null;
        for (int i = 0; i < 300 && pdf == null; i++)
        {
            System.Threading.Thread.Sleep(200);
            var lpstat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lpstat", "-o PDF") { UseShellExecute = false, RedirectStandardOutput = true });
            bool wartet = lpstat.StandardOutput.ReadToEnd().Trim().Length > 0;
            lpstat.WaitForExit();
            if (!wartet && Directory.Exists(ordner))
                pdf = Directory.GetFiles(ordner, "*.pdf").FirstOrDefault(d => File.GetLastWriteTime(d) >= start);
        }
        Assert.NotNull(pdf);
        System.Threading.Thread.Sleep(500);
        Assert.StartsWith("%PDF", File.ReadAllText(pdf));
    }

    [Fact]
    public void DeckenanschlussLoeschen()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                Wand w = f.CurrentProjectElements.CurrentWand;
                w.Laenge = 5.0; w.Hoehe = 2.5; w.Dicke = 0.25; w.DeckenDickeOben = 0.2;
                Klick(f, "toolStripAddAbgWandBtn");
                // ceiling connection chosen in its dialog, confirmed as offered
                Menue(f, Gruppe(f, 4).Nodes[1], "anschlussHinzufügenToolStripMenuItem1");
                object wert = null; bool erledigt = false;
                Grid(f, "anschlussGrid").ButtonClickedEx(3, "", "", 0, ref wert, ref erledigt);
            }, Modal.Ok));
            Wand wand = f.CurrentProjectElements.CurrentWand;
            Assert.NotNull(wand.DeckenAnschluss);
            Assert.NotEmpty(Gruppe(f, 4).Nodes[1].Nodes);
            Assert.Empty(Modal.Bediene(() => Menue(f, Gruppe(f, 4).Nodes[1], "löschenToolStripMenuItem8")));
            Assert.Null(f.CurrentProjectElements.CurrentWand.DeckenAnschluss);
            Assert.Empty(Gruppe(f, 4).Nodes[1].Nodes);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void ZurueckgeholteMatteWirdGespeichert()
    {
        string datei = Neu("matte");
        Form1 f = WallWindow.Zeige();
        try
        {
            var meldungen = Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                Klick(f, "toolStripAddMatte");
                Menue(f, Gruppe(f, 5).Nodes[0].Nodes[0], "löschenToolStripMenuItem7");
                Klick(f, "undoBtn");
                Klick(f, "speichernUnterToolStripMenuItem");
            }, Modal.Datei(datei));
            Assert.Empty(meldungen);
            Assert.Single(f.CurrentProjectElements.CurrentWand.MattenVorne);
        }
        finally { f.Close(); }
        // the file opens again with the mat (its [MATTE] group was written)
        f = null;
        var beimLesen = Modal.Bediene(() => f = WallWindow.Zeige(datei));
        try
        {
            Assert.Empty(beimLesen);
            Assert.Single(f.CurrentProjectElements.CurrentWand.MattenVorne);
        }
        finally { f.Close(); File.Delete(datei); }
    }

    [Fact]
    public void BereichHintenLiegtVonRechtsGemessen()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Assert.Empty(Modal.Bediene(() =>
            {
                Klick(f, "toolStripAddWandBtn");
                f.CurrentProjectElements.CurrentWand.Laenge = 5.0;
                f.CurrentProjectElements.CurrentWand.Dicke = 0.25;
                Menue(f, Gruppe(f, 5).Nodes[1], "mattenInBereichHinzufügenToolStripMenuItem");
                Aendere(f, 8, 2.3);
                Aendere(f, 9, 0.3);
                Knopf(f, 21);
            }));
            // back mats are turned: X is their right edge
            Wand w = f.CurrentProjectElements.CurrentWand;
            Assert.Empty(w.MattenVorne);
            Assert.Equal("2.3/2.3 4.3/2.3 5/1", Breiten(w.MattenHinten));
            Assert.All(w.MattenHinten, m => Assert.Equal(180, m.YRotation));
            // a stock mat, chosen in rows 1 and 2, stays on the back too
            Assert.Empty(Modal.Bediene(() =>
            {
                Menue(f, Gruppe(f, 5).Nodes[1], "mattenInBereichHinzufügenToolStripMenuItem");
                short q257 = (short)Feld<IList>(f, "artec500List").Cast<Matte>().ToList().FindIndex(m => m.Bezeichnung == "Q257");
                foreach (var (id, index) in new[] { (1, (short)1), (2, q257) })
                {
                    Feld<AxFLPropList>(f, "bereichsGrid").SetSelectedIndex(id, index);
                    Aendere(f, id, index);
                }
                Knopf(f, 21);
            }));
            Assert.Empty(w.MattenVorne);
            Assert.Contains(w.MattenHinten, m => m.Bezeichnung == "Q257");
        }
        finally { f.Close(); }
    }
}
