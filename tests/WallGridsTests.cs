/*
 * Drives a live Form1 window without real input and checks that each action reaches the project
 * model, the tree view, the drawing's element list and the undo stack. Klick calls a private event
 * handler by reflection, and Aendere, Knopf and Waehle raise property-list events through
 * AxFLPropListEventMulticaster, as an edit or button press in a grid would. Each helper then pumps
 * pending messages, so the window has caught up before the next step or assertion. Modal dialogs
 * block the calling handler, so BeiDialog must be armed before the call that opens one, and it
 * acts from a timer inside the dialog's loop. Each test builds its own window, usually with
 * FensterMitWand, and closes it in finally.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alraNor;
using AxFLPROPLIST_Ellelor;
using valsaNo;
using Xunit;
using Xunit.Abstractions;
using zenviTix;
using norreRio;

/// <summary>
/// xUnit runs the tests of one collection one after another, so these windows and the shared
/// PositionsVerwaltung instance are never used by two tests at once.
/// </summary>
[Collection("Bildschirm")]
public class WallGridsTests
{
    /// <summary>
    /// Output sink for the recursive tree dump in Baum and the step log in Schritt.
    /// </summary>
    private readonly ITestOutputHelper aus;
    public WallGridsTests(ITestOutputHelper aus) { this.aus = aus; }

    /// <summary>Calls one of Form1's event handlers as a click does.</summary>
    static void Klick(Form1 f, string handler, EventArgs e = null)
    {
        // GetMethod returns null for a wrong handler name, so Invoke then fails with a
        // NullReferenceException, and an exception thrown by the handler arrives wrapped in a
        // TargetInvocationException. The form is passed as sender, and EventArgs.Empty stands in
        // for a null e. DoEvents lets the messages the handler queued run before the caller goes
        // on.
        typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, e ?? EventArgs.Empty });
        Application.DoEvents();
    }

    /// <summary>Raises OnPropertyChangedEx of a grid as the property list does after an edit.</summary>
    static void Aendere(Form1 f, string grid, int id, object wert)
    {
        // Passed by ref because the event signature needs it; its value after the call is not
        // read.
        bool processed = false;
        // The two empty strings fill the event's name arguments, while id alone picks the grid row
        // the handler reacts to.
        new AxFLPropListEventMulticaster(WallWindow.Feld<AxFLPropList>(f, grid)).OnPropertyChangedEx(id, "", "", wert, ref processed);
        Application.DoEvents();
    }

    /// <summary>
    /// Number of elements in the drawing; comparing counts before and after an edit shows that the
    /// drawing was rebuilt.
    /// </summary>
    static int Elemente(Form1 f) => f.AllDrawElements.EleModell.Count;

    static void Knopf(Form1 f, string grid, int id)
    {
        // The button's ref value starts at null, and whatever the handler writes back is dropped.
        bool processed = false; object wert = null;
        new AxFLPropListEventMulticaster(WallWindow.Feld<AxFLPropList>(f, grid)).ButtonClickedEx(id, "", "", 0, ref wert, ref processed);
        Application.DoEvents();
    }

    /// <summary>
    /// Writes each node's text with its tag's type name (empty when there is no tag), indenting two
    /// spaces per level of depth.
    /// </summary>
    void Baum(TreeNodeCollection nodes, string ein = "")
    {
        foreach (TreeNode n in nodes) { aus.WriteLine(ein + n.Text + " [" + (n.Tag == null ? "" : n.Tag.GetType().Name) + "]"); Baum(n.Nodes, ein + "  "); }
    }

    static void Waehle(Form1 f, string grid, int id, short index)
    {
        // The control's selected index is set before the change event is raised, so a handler that
        // reads the control sees the same choice as the value it is passed.
        WallWindow.Feld<AxFLPropList>(f, grid).SetSelectedIndex(id, index);
        Aendere(f, grid, id, index);
    }

    static void KnotenKlick(Form1 f, TreeNode n, MouseButtons b = MouseButtons.Left)
    {
        // Selecting the node first makes the tree's SelectedNode match the node in the event args,
        // as a real click would; the args give one click at point (0, 0).
        WallWindow.Feld<TreeView>(f, "treeView").SelectedNode = n;
        Klick(f, "treeView_NodeMouseClick", new TreeNodeMouseClickEventArgs(n, b, 1, 0, 0));
    }

    static TreeNode Knoten(Form1 f, string text)
    {
        // Depth-first, pre-order search by exact text, so with duplicate texts the first node in
        // that order wins; First throws InvalidOperationException when no node matches.
        return Alle(WallWindow.Feld<TreeView>(f, "treeView").Nodes).First(n => n.Text == text);
    }

    static System.Collections.Generic.IEnumerable<TreeNode> Alle(TreeNodeCollection nodes)
    {
        // Lazy pre-order walk: each node comes before its whole subtree.
        foreach (TreeNode n in nodes) { yield return n; foreach (TreeNode k in Alle(n.Nodes)) yield return k; }
    }

    void Schritt(string was, Action a)
    {
        // Logs OK or FEHLER and does not rethrow, so a failing step does not end the test; the
        // inner exception is shown because reflection calls wrap the real one.
        try { a(); aus.WriteLine("OK " + was); }
        catch (Exception e) { aus.WriteLine("FEHLER " + was + ": " + (e.InnerException ?? e)); }
    }

    /// <summary>Acts on the modal dialog of type T once it is shown (from a timer, as the dialog blocks the caller).</summary>
    static void BeiDialog<T>(Action<T> tun, Func<T, bool> welcher = null) where T : Form
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            // With welcher null, any open T is accepted, which for T = Form means the first open
            // form of all.
            T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(d => welcher == null || welcher(d));
            if (dlg == null || !dlg.Visible) return;
            timer.Stop();
            timer.Dispose();
            tun(dlg);
        };
        timer.Start();
    }

    static void Rufe(object o, string methode, params object[] args)
    {
        // Finds the method by name among public and non-public instance methods and calls it with
        // args as given.
        o.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }

    static T Feld<T>(object o, string name)
    {
        // Reflection read of a public or non-public instance field, cast to T; a wrong name makes
        // GetField return null, which fails at GetValue.
        return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>
    /// Largest x of any element endpoint; Max throws on an empty drawing.
    /// </summary>
    static double RechterRand(Form1 f) => f.AllDrawElements.EleModell.Cast<clsElement>().Max(e => Math.Max(e.x0, e.x1));

    /// <summary>True if the drawing holds an element ending at x.</summary>
    static bool BeiX(Form1 f, double x) => f.AllDrawElements.EleModell.Cast<clsElement>().Any(e => Math.Abs(e.x0 - x) < 1e-6 || Math.Abs(e.x1 - x) < 1e-6);

    /// <summary>
    /// The window's tree view; the root node Nodes[0] is the project, and its children are the
    /// walls.
    /// </summary>
    static TreeView Baum(Form1 f) => WallWindow.Feld<TreeView>(f, "treeView");

    /// <summary>A wall of 5 x 3 x 0.3 m added and sized through the wall grid.</summary>
    static Form1 FensterMitWand()
    {
        // The three edits fill rows 2, 3 and 4 of the wall grid in turn; the first test shows that
        // row 2 is the wall's Laenge.
        Form1 f = WallWindow.Zeige();
        Klick(f, "toolStripAddWandBtn_Click");
        Aendere(f, "wandGrid", 2, 5.0);
        Aendere(f, "wandGrid", 3, 3.0);
        Aendere(f, "wandGrid", 4, 0.3);
        return f;
    }

    /// <summary>Mats laid over the whole front of the wall (range laying, "Übernehmen").</summary>
    static void VerlegeVorne(Form1 f)
    {
        // Adding a range shows the range grid, and its button row 21 commits the laying.
        Klick(f, "toolStripAddMattenBereich_Click");
        Knopf(f, "bereichsGrid", 21);
    }

    [Fact]
    public void BauteileImGridAendernErreichtModellBaumUndZeichnungUndUndoNimmtZurueck()
    {
        Form1 f = FensterMitWand();
        try
        {
            Wand w = f.CurrentProjectElements.CurrentWand;
            // Taken before the length edit: going from 5 m to 6 m moves the drawing's right edge
            // by exactly 1.0, checked to three decimals.
            double rechts = RechterRand(f);
            Aendere(f, "wandGrid", 1, "W7");
            Aendere(f, "wandGrid", 2, 6.0);
            Assert.Equal(6.0, w.Laenge);
            // Root node, then its first child: the wall's node text follows the name typed in row
            // 1.
            Assert.Equal("W7", Baum(f).Nodes[0].Nodes[0].Text);
            Assert.Equal(rechts + 1.0, RechterRand(f), 3);

            Klick(f, "toolStripAddAussparungBtn_Click");
            // Counted before the opening is sized, so the NotEqual below shows that the sizing
            // redrew the drawing.
            int vorher = Elemente(f);
            Aendere(f, "aussparungsGrid", 4, 1.0);
            Aendere(f, "aussparungsGrid", 5, 1.5);
            // Index 1 of row 1 is KREIS; the undo check further down expects RECHTECK once this
            // choice is taken back.
            Waehle(f, "aussparungsGrid", 1, 1);
            Assert.Equal(WandAussparung.Typ.KREIS, f.CurrentProjectElements.CurrentWandAussparung.AussparungsTyp);
            Assert.NotNull(Knoten(f, "1.00 x 1.50"));
            Assert.NotEqual(vorher, Elemente(f));

            Klick(f, "toolStripAddSchlitzBtn_Click");
            Aendere(f, "wandSchlitzGrid", 3, 0.2);
            Waehle(f, "wandSchlitzGrid", 6, 1);
            Assert.Equal(WandSeite.Innen, f.CurrentProjectElements.CurrentWandSchlitz.Seite);
            // The slot's node text gives three sizes with two decimals; only the 0.2 from row 3
            // has been set.
            Assert.NotNull(Knoten(f, "0.20 x 0.00 x 0.00"));

            Klick(f, "toolStripAddAbgWandBtn_Click");
            Aendere(f, "abgehendeWandGrid", 1, 2.5);
            Assert.NotNull(Knoten(f, "Lage: 2.50 m"));

            Klick(f, "toolStripAddSchnittAdd_Click");
            vorher = Elemente(f);
            // Index 1 of row 3 makes the section vertical, and row 1's name then shows on both
            // sides of the node text.
            Waehle(f, "wandSchnittGrid", 3, 1);
            Aendere(f, "wandSchnittGrid", 1, "A");
            Assert.Equal(Ausrichtung.Vertikal, f.CurrentProjectElements.CurrentWandSchnitt.Richtung);
            Assert.NotNull(Knoten(f, "Vertikal: A - A"));
            Assert.NotEqual(vorher, Elemente(f));

            // Undo takes the section's name back, then (eight steps on) the opening's shape, and the wall's
            Klick(f, "undoBtn_Click");
            Assert.NotNull(Knoten(f, "Vertikal: Schnitt - Schnitt"));
            // With one undo step for each add and each grid edit, 14 steps follow the wall's own
            // sizing. One undo plus eight more leaves the wall name, the length, the opening's add
            // and its two sizes, so the shape is back to RECHTECK. Five more remove those, leaving
            // the 5 m wall named "Wand". Any handler that pushes a different number of steps
            // shifts these counts.
            for (int i = 0; i < 8; i++) Klick(f, "undoBtn_Click");
            Assert.Equal(WandAussparung.Typ.RECHTECK, f.CurrentProjectElements.CurrentWand.WandAussparungen[0].AussparungsTyp);
            for (int i = 0; i < 5; i++) Klick(f, "undoBtn_Click");
            Assert.Equal(5.0, f.CurrentProjectElements.CurrentWand.Laenge);
            Assert.Equal("Wand", Baum(f).Nodes[0].Nodes[0].Text);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void ProjektGridBenenntBaumwurzelUndWeistLeerzeichenZurueck()
    {
        Form1 f = WallWindow.Zeige();
        // Saved so the end of the test can check that undo restores the project's starting name.
        string name = f.CurrentProjectElements.CurrentProjekt.Bezeichnung;
        try
        {
            Aendere(f, "projektGrid", 1, "Haus7");
            // The tree's root node shows the project's Bezeichnung.
            Assert.Equal("Haus7", Baum(f).Nodes[0].Text);
            // A name with a space: warning, the old name stays and the name row gets the focus back
            string warnung = null;
            // Armed before the edit because the warning is modal; the form is matched by type
            // name, and only its title is recorded before it is closed.
            BeiDialog<Form>(d => { warnung = d.Text; d.Close(); }, d => d.GetType().Name == "MessageBoxForm");
            Aendere(f, "projektGrid", 1, "Haus 8");
            Assert.Equal("Warnung", warnung);
            Assert.Equal("Haus7", f.CurrentProjectElements.CurrentProjekt.Bezeichnung);
            // The rejected value is also taken out of the grid row itself, not just out of the
            // model.
            Assert.Equal("Haus7", WallWindow.Feld<AxFLPropList>(f, "projektGrid").GetValue(1));
            object ocx = WallWindow.Feld<AxFLPropList>(f, "projektGrid").Controls[0];
            // Reads the private "current" field of the grid's inner control and then its Id, to
            // prove that row 1 has the focus again.
            Assert.Equal(1, Feld<int>(Feld<object>(ocx, "current"), "Id"));
            // The two undos bring back the name from before the test, so this count depends on how
            // many steps the accepted edit and the rejected one left on the stack.
            Klick(f, "undoBtn_Click");
            Klick(f, "undoBtn_Click");
            Assert.Equal(name, Baum(f).Nodes[0].Text);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void MattenUndBereichImGridAendern()
    {
        Form1 f = FensterMitWand();
        try
        {
            // Range: its end at 3 m leaves two mats to lay instead of three
            Klick(f, "toolStripAddMattenBereich_Click");
            // On the 5 m wall the default range lays three mats; ending the range at 3 m in row 4
            // leaves two.
            Assert.Equal(3, f.ZuVerlegendeMatten.Count);
            Aendere(f, "bereichsGrid", 4, 3.0);
            Assert.Equal(2, f.ZuVerlegendeMatten.Count);
            Knopf(f, "bereichsGrid", 21);
            Wand w = f.CurrentProjectElements.CurrentWand;
            Assert.Equal(2, w.MattenVorne.Count);

            // Mat: name into the tree, position into the drawing
            TreeNode knoten = Knoten(f, "Vordere Bewehrungslage").Nodes[0];
            KnotenKlick(f, knoten);
            Matte m = (Matte)knoten.Tag;
            Assert.Same(m, f.CurrentProjectElements.CurrentMatte);
            Aendere(f, "matteGrid", 2, "M1");
            Assert.Equal("M1", m.Bezeichnung);
            Assert.EndsWith("M1", Knoten(f, "Vordere Bewehrungslage").Nodes[0].Text);
            Aendere(f, "matteGrid", 12, 3.0);
            Assert.Equal(3.0, m.X);
            // Row 12 sets X; 3.0 plus the 2.5 m mat width puts an element end at 5.5, which did
            // not exist while X was 0.
            Assert.True(BeiX(f, 5.5));

            Klick(f, "undoBtn_Click");
            Assert.Equal(0.0, f.CurrentProjectElements.CurrentWand.MattenVorne[0].X);
            Assert.False(BeiX(f, 5.5));

            // One spin step on X, then undo: the mat in the project's wall is back at 0
            object x = 0.0;
            new AxFLPropListEventMulticaster(WallWindow.Feld<AxFLPropList>(f, "matteGrid")).SpinButtonClicked(12, "", "", 0, 1, ref x);
            Assert.Equal(0.01, f.CurrentProjectElements.CurrentProjekt.Waende[0].MattenVorne[0].X, 6);
            Klick(f, "undoBtn_Click");
            Assert.Equal(0.0, f.CurrentProjectElements.CurrentProjekt.Waende[0].MattenVorne[0].X);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void MatteBiegen()
    {
        Form1 f = FensterMitWand();
        try
        {
            // A vertical section, through index 1 of row 3, placed at 1.0 in row 2, so the drawing
            // shows the wall in profile.
            Klick(f, "toolStripAddSchnittAdd_Click");
            Waehle(f, "wandSchnittGrid", 3, 1);
            Aendere(f, "wandSchnittGrid", 2, 1.0);
            VerlegeVorne(f);
            KnotenKlick(f, Knoten(f, "Vordere Bewehrungslage").Nodes[0]);
            Matte m = f.CurrentProjectElements.CurrentMatte;
            // The vertical section shows the mat straight over the wall's height ...
            Func<bool> schenkel = () => f.AllDrawElements.EleModell.OfType<clsEleLinie>().Any(l =>
                Math.Abs(l.y0 - 1.25) < 1e-6 && Math.Abs(l.y1 - 1.25) < 1e-6 && Math.Abs(Math.Abs(l.x1 - l.x0) - 1.75) < 1e-6);
            Assert.False(schenkel());
            // Armed before row 8's button opens the bend dialog: it adds one bend, sets the angle
            // track bar to 90 and confirms with button1.
            BeiDialog<valsaNo.Dialoge.MattenBiegungDlg>(d =>
            {
                Rufe(d, "addBtn_Click", d, EventArgs.Empty);
                Feld<TrackBar>(d, "trackBarWinkel").Value = 90;
                Feld<Button>(d, "button1").PerformClick();
            });
            Knopf(f, "matteGrid", 8);
            Assert.Single(m.QuerBiegungen);
            Assert.Equal(90, m.QuerBiegungen[0].BiegeWinkel);
            Assert.Equal(0.5 * m.Breite, m.QuerBiegungen[0].Position);
            // ... and bent: the leg above the bend (3 m - 1.25 m) lies at right angles
            Assert.True(schenkel());

            // A single undo removes the whole bend, and the section drawing goes back to a
            // straight mat.
            Klick(f, "undoBtn_Click");
            Assert.Empty(f.CurrentProjectElements.CurrentWand.MattenVorne[0].QuerBiegungen);
            Assert.False(schenkel());
        }
        finally { f.Close(); }
    }

    /// <summary>Picks the variant named in the connection dialog's list and confirms it.</summary>
    static void WaehleAnschluss(Form1 f, string art, Action<valsaNo.Dialoge.AnschlussAuswahlDlg> vorOk = null)
    {
        // Items[art] looks the item up by its Name key. Setting Selected does not raise the list's
        // click handler, so that handler is called by hand. vorOk then runs before the dialog is
        // confirmed through its AcceptButton.
        BeiDialog<valsaNo.Dialoge.AnschlussAuswahlDlg>(d =>
        {
            ListView lv = Feld<ListView>(d, "listView");
            lv.Items[art].Selected = true;
            Rufe(d, "listView_MouseClick", lv, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            vorOk?.Invoke(d);
            d.AcceptButton.PerformClick();
        });
        // Row 2's button of the connection grid opens the dialog that was armed above.
        Knopf(f, "anschlussGrid", 2);
    }

    [Fact]
    public void WandAnschlussAnTStossUndDeckenanschluss()
    {
        Form1 f = FensterMitWand();
        try
        {
            // A wall going off at 2.5 m without a joint: a T-junction
            Klick(f, "toolStripAddAbgWandBtn_Click");
            Aendere(f, "abgehendeWandGrid", 1, 2.5);
            // Row 5 set to false turns off the joint that a wall going off has by default (see the
            // next test), which makes the junction a plain T.
            Aendere(f, "abgehendeWandGrid", 5, false);
            VerlegeVorne(f);
            Klick(f, "toolStripAddAnschlussBtn_Click");
            Assert.Equal(GridStatus.Anschluss, f.CurrentGridStatus);
            // The possible ranges come in wall order: left end, the T-junction at 2.5 m, right
            // end.
            var bereiche = WallWindow.Feld<IList>(f, "moeglicheBereiche").Cast<AnschlussBereich>().ToList();
            Assert.Equal(new[] { AnschlussBereichsTyp.ENDE_LINKS, AnschlussBereichsTyp.TKREUZ_AUSSEN, AnschlussBereichsTyp.ENDE_RECHTS },
                bereiche.Select(b => b.AnschlussBereichsTyp).ToArray());
            // Index 1 picks the middle range, the T-junction.
            Waehle(f, "anschlussGrid", 1, 1);
            Assert.Same(bereiche[1], f.CurrentProjectElements.CurrentAnschlussBereich);

            string[] arten = null;
            // The names are read inside the dialog before OK; a T-junction offers exactly two
            // variants.
            WaehleAnschluss(f, "AnschlussTKreuzTypI", d => arten = Feld<ListView>(d, "listView").Items.Cast<ListViewItem>().Select(i => i.Name).ToArray());
            Assert.Equal(new[] { "AnschlussTKreuzTypI", "AnschlussTKreuzTypII" }, arten);
            Wand w = f.CurrentProjectElements.CurrentWand;
            AnschlussBereich bereich = Assert.Single(w.WandAnschlussBereiche);
            Assert.IsType<alraNor.Anschluesse.AnschlussTKreuzTypI>(Assert.Single(bereich.Anschluesse));
            Assert.NotEmpty(Knoten(f, "Wandbereich").Nodes);

            // Ceiling connection: a wall end on the ceiling
            BeiDialog<valsaNo.Dialoge.DeckenAnschlussAuswahlDlg>(d => d.AcceptButton.PerformClick());
            Knopf(f, "anschlussGrid", 3);
            Assert.IsType<alraNor.Anschluesse.Decke.AnschlussDeckeEnde>(w.DeckenAnschluss);
            Assert.NotEmpty(Knoten(f, "Deckenbereich").Nodes);

            // The two undos take back the ceiling connection and the wall connection, in that
            // order.
            Klick(f, "undoBtn_Click");
            Klick(f, "undoBtn_Click");
            Assert.Empty(f.CurrentProjectElements.CurrentWand.WandAnschlussBereiche);
            Assert.Empty(Knoten(f, "Wandbereich").Nodes);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void WandendeUndFugeMitBewehrungselement()
    {
        Form1 f = FensterMitWand();
        try
        {
            Klick(f, "toolStripAddAbgWandBtn_Click");
            Aendere(f, "abgehendeWandGrid", 1, 2.5);
            VerlegeVorne(f);
            Klick(f, "toolStripAddAnschlussBtn_Click");
            // Wall end on the left, then the joint at the wall going off (it has a joint by default)
            WaehleAnschluss(f, "AnschlussEnde");
            Klick(f, "toolStripAddAnschlussBtn_Click");
            Waehle(f, "anschlussGrid", 1, 1);
            // Index 1 is the junction range, here of the joint type, because this wall going off
            // keeps its default joint.
            Assert.Equal(AnschlussBereichsTyp.TKREUZ_AUSSEN_FUGE, f.CurrentProjectElements.CurrentAnschlussBereich.AnschlussBereichsTyp);
            WaehleAnschluss(f, "AnschlussFuge");
            Wand w = f.CurrentProjectElements.CurrentWand;
            Assert.Equal(2, w.WandAnschlussBereiche.Count);
            Assert.Contains(w.WandAnschlussBereiche, b => b.Anschluesse.Any(a => a is alraNor.Anschluesse.AnschlussEnde));

            // The joint's reinforcement element: its node opens the grid, the choice lays the elements again
            TreeNode knoten = Alle(Baum(f).Nodes).First(n => n.Tag is alraNor.Anschluesse.BewehrungsAnschluss);
            var ba = (alraNor.Anschluesse.BewehrungsAnschluss)knoten.Tag;
            KnotenKlick(f, knoten);
            Assert.Equal(GridStatus.BewehrungsAnschluss, f.CurrentGridStatus);
            AxFLPropList grid = WallWindow.Feld<AxFLPropList>(f, "bewehrungsGrid");
            // Row 1 holds the element names to choose from as a string array.
            Assert.Equal(new[] { "A1", "A2" }, (string[])grid.GetValue(1));
            Waehle(f, "bewehrungsGrid", 1, 1);
            Assert.Equal("A2", ba.ElementBezeichnung);
            // After the choice the node text is rebuilt from the connection's Bezeichnung, which
            // now includes the new element's name.
            Assert.Equal(ba.Bezeichnung, knoten.Text);
            Assert.Contains("A2", knoten.Text);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void BaumKlickWaehltGridUndZeichnungRechtsklickOeffnetMenue()
    {
        Form1 f = FensterMitWand();
        try
        {
            Klick(f, "toolStripAddAussparungBtn_Click");
            Aendere(f, "aussparungsGrid", 4, 1.0);
            Klick(f, "toolStripAddWandBtn_Click");
            Aendere(f, "wandGrid", 2, 2.0);
            // The second wall is 2 m long and current; the drawing follows the current wall, so
            // nothing ends at 5.0 until the first wall is chosen.
            Wand zweite = f.CurrentProjectElements.CurrentWand;
            Assert.False(BeiX(f, 5.0));

            // Left click on the first wall, then its opening: wall and opening current, its grid shown, its drawing
            TreeNode erste = Baum(f).Nodes[0].Nodes[0];
            KnotenKlick(f, erste);
            KnotenKlick(f, erste.Nodes[0].Nodes[0]);
            Assert.Same(erste.Tag, f.CurrentProjectElements.CurrentWand);
            Assert.Same(erste.Nodes[0].Nodes[0].Tag, f.CurrentProjectElements.CurrentWandAussparung);
            Assert.True(WallWindow.Feld<Panel>(f, "aussparungsGridPanel").Visible);
            Assert.False(WallWindow.Feld<Panel>(f, "wandGridPanel").Visible);
            // The grid was refilled from the chosen opening, so row 4 shows the 1.0 set earlier.
            Assert.Equal(1.0, WallWindow.Feld<AxFLPropList>(f, "aussparungsGrid").GetValue(4));
            Assert.True(BeiX(f, 5.0));

            KnotenKlick(f, Baum(f).Nodes[0].Nodes[1]);
            Assert.Same(zweite, f.CurrentProjectElements.CurrentWand);
            Assert.True(WallWindow.Feld<Panel>(f, "wandGridPanel").Visible);
            Assert.Equal(2.0, WallWindow.Feld<AxFLPropList>(f, "wandGrid").GetValue(2));
            Assert.False(BeiX(f, 5.0));

            // Right click: the node's context menu
            var menue = WallWindow.Feld<ContextMenuStrip>(f, "cmWand");
            // A right click opens the wall's menu and also makes that wall current.
            KnotenKlick(f, erste, MouseButtons.Right);
            Assert.True(menue.Visible);
            Assert.Same(erste.Tag, f.CurrentProjectElements.CurrentWand);
            menue.Close();
            var gruppe = WallWindow.Feld<ContextMenuStrip>(f, "cmAussparungGruppe");
            // The group node has its own menu, cmAussparungGruppe, not the wall's.
            KnotenKlick(f, erste.Nodes[0], MouseButtons.Right);
            Assert.True(gruppe.Visible);
            gruppe.Close();
        }
        finally { f.Close(); }
    }

    [Fact]
    public void KlickUnterEinerAnderenWandMachtDieseAktuell()
    {
        Form1 f = FensterMitWand();
        try
        {
            Klick(f, "toolStripAddAussparungBtn_Click");
            Klick(f, "toolStripAddSchlitzBtn_Click");
            Klick(f, "toolStripAddWandBtn_Click");
            Aendere(f, "wandGrid", 2, 2.0);
            TreeNode erste = Baum(f).Nodes[0].Nodes[0];
            Wand w = (Wand)erste.Tag;
            // Left click on the first wall's opening, then an edit in its grid: its node and the drawing follow
            KnotenKlick(f, erste.Nodes[0].Nodes[0]);
            Assert.Same(w, f.CurrentProjectElements.CurrentWand);
            Aendere(f, "aussparungsGrid", 4, 1.0);
            // Path project, wall, group of openings, opening: the node's text picks up the new
            // size of 1.00.
            Assert.StartsWith("1.00 x", Baum(f).Nodes[0].Nodes[0].Nodes[0].Nodes[0].Text);
            Assert.True(BeiX(f, 5.0));
            // Right click on its slot while the second wall is current, then delete from the slot's menu
            KnotenKlick(f, Baum(f).Nodes[0].Nodes[1]);
            KnotenKlick(f, erste.Nodes[1].Nodes[0], MouseButtons.Right);
            // The menu is closed before the item is clicked; the delete then acts on the slot that
            // was right-clicked.
            WallWindow.Feld<ContextMenuStrip>(f, "cmSchlitz").Close();
            WallWindow.Feld<ToolStripItem>(f, "löschenToolStripMenuItem1").PerformClick();
            Assert.Empty(w.WandSchlitze);
            Assert.Empty(Baum(f).Nodes[0].Nodes[0].Nodes[1].Nodes);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void PositionenNeuNummerieren()
    {
        Form1 f = FensterMitWand();
        PositionsVerwaltung pv = PositionsVerwaltung.GetInstance();
        // The start number lives in a shared instance that outlives the window, so it is put back
        // in finally.
        int start = pv.StartPosition;
        try
        {
            VerlegeVorne(f);
            Assert.Equal(new[] { "Pos. 1 - ", "Pos. 1 - ", "Pos. 2 - " }, Knoten(f, "Vordere Bewehrungslage").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Klick(f, "toolStripPositionierung_Click");
            Assert.True(WallWindow.Feld<Panel>(f, "positionierungsGridPanel").Visible);
            // Row 1 sets the start number to 5, and row 3's button renumbers: 1, 1, 2 becomes 5,
            // 5, 6, each shifted by start minus 1.
            Aendere(f, "positionierungsGrid", 1, 5);
            Knopf(f, "positionierungsGrid", 3);
            Assert.Equal(new[] { 5, 5, 6 }, f.CurrentProjectElements.CurrentWand.MattenVorne.Select(m => m.PositionsNummer).ToArray());
            Assert.Equal(new[] { "Pos. 5 - ", "Pos. 5 - ", "Pos. 6 - " }, Knoten(f, "Vordere Bewehrungslage").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Klick(f, "undoBtn_Click");
            Assert.Equal(new[] { 1, 1, 2 }, f.CurrentProjectElements.CurrentWand.MattenVorne.Select(m => m.PositionsNummer).ToArray());
        }
        finally { pv.StartPosition = start; f.Close(); }
    }

    [Fact]
    public void HilfselementeEinUndAusblenden()
    {
        Form1 f = FensterMitWand();
        // Looks up the three menu items by field name plus the "ToolStripMenuItem" suffix.
        var punkte = new[] { "koordinatensysteme", "einfügepunkteDerMatten", "betondeckung" }
            .Select(p => WallWindow.Feld<ToolStripMenuItem>(f, p + "ToolStripMenuItem")).ToArray();
        try
        {
            Klick(f, "toolStripAddSchnittAdd_Click");
            Aendere(f, "wandSchnittGrid", 2, 1.5);
            VerlegeVorne(f);
            int alle = Elemente(f);
            foreach (var menue in punkte)
            {
                menue.PerformClick();
                Assert.False(menue.Checked);
                // Each item hides its own helper elements on the first click and brings back
                // exactly the same count on the second.
                Assert.True(Elemente(f) < alle, menue.Text);
                menue.PerformClick();
                Assert.Equal(alle, Elemente(f));
            }
            // "alle Hilfselemente anzeigen" switches the three together
            var alleMenue = WallWindow.Feld<ToolStripMenuItem>(f, "hilfselementeAnzeigenToolStripMenuItem");
            alleMenue.PerformClick();
            Assert.All(punkte, m => Assert.False(m.Checked));
            // The switch for all helpers hides at least three more elements than none at all,
            // since the count drops below alle - 2.
            Assert.True(Elemente(f) < alle - 2);
            alleMenue.PerformClick();
            Assert.All(punkte, m => Assert.True(m.Checked));
            Assert.Equal(alle, Elemente(f));
        }
        finally
        {
            // Puts every helper back on before closing, even when an assertion stopped the test
            // midway.
            foreach (var menue in punkte) menue.Checked = true;
            f.Close();
        }
    }

    [Fact]
    public void ZeichnungMitAnsichtenSchnittenUndMassen()
    {
        Form1 f = FensterMitWand();
        try
        {
            Klick(f, "toolStripAddSchnittAdd_Click");
            Aendere(f, "wandSchnittGrid", 1, "A");
            // The section in row 2 is at 1.5; the second section is made vertical by index 1 and
            // placed at 1.0.
            Aendere(f, "wandSchnittGrid", 2, 1.5);
            Klick(f, "toolStripAddSchnittAdd_Click");
            Waehle(f, "wandSchnittGrid", 3, 1);
            Aendere(f, "wandSchnittGrid", 1, "B");
            Aendere(f, "wandSchnittGrid", 2, 1.0);
            VerlegeVorne(f);
            KnotenKlick(f, Baum(f).Nodes[0].Nodes[0]);
            // The wall's grid has to be current for row 11; this edit also triggers the zoom that
            // is checked below.
            Aendere(f, "wandGrid", 11, true);
            string[] texte = f.AllDrawElements.EleModell.OfType<clsEleText>().Select(t => t.Text).ToArray();
            // Front and back view, the horizontal section A and the vertical section B
            Assert.Contains("Ansicht vorne", texte);
            Assert.Contains("Ansicht hinten", texte);
            Assert.Contains("Schnitt A - A", texte);
            Assert.Contains("Schnitt B - B", texte);
            // Dimensions of the wall's length and height and the mats' positions
            Assert.Contains("5.00", texte);
            Assert.Contains("3.00", texte);
            // Exactly two texts of "3.00 x 2.50" are in the drawing.
            Assert.Equal(2, texte.Count(t => t == "3.00 x 2.50"));
            Assert.NotEmpty(f.MassLinienListe);
            // The wall edit zoomed the view to hold the whole drawing with a margin of 0.3 m
            uscEleView view = WallWindow.Feld<uscEleView>(f, "mainView");
            // ZoomWerte[1] is read as a rectangle whose x0 and y0 are its corner and whose x1 and
            // y1 are added to them as width and height.
            var flaeche = Feld<calveLio.DDPoint[]>(view, "ZoomWerte")[1];
            var alle = f.AllDrawElements.EleModell.Cast<clsElement>().ToList();
            // Each side must reach past the outermost element by 0.3, allowing 1e-6 for rounding.
            Assert.True(flaeche.x0 <= alle.Min(e => Math.Min(e.x0, e.x1)) - 0.3 + 1e-6);
            Assert.True(flaeche.x0 + flaeche.x1 >= alle.Max(e => Math.Max(e.x0, e.x1)) + 0.3 - 1e-6);
            Assert.True(flaeche.y0 <= alle.Min(e => Math.Min(e.y0, e.y1)) - 0.3 + 1e-6);
            Assert.True(flaeche.y0 + flaeche.y1 >= alle.Max(e => Math.Max(e.y0, e.y1)) + 0.3 - 1e-6);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void SpezialmatteImEditorBearbeiten()
    {
        Form1 f = FensterMitWand();
        try
        {
            // One mat over 2.5 m, made a special mat in its grid, selected, then "Bearbeiten" in its menu
            Klick(f, "toolStripAddMattenBereich_Click");
            // Ending the range at 2.5 m lays a single mat.
            Aendere(f, "bereichsGrid", 4, 2.5);
            Knopf(f, "bereichsGrid", 21);
            KnotenKlick(f, Knoten(f, "Vordere Bewehrungslage").Nodes[0]);
            // Index 0 of row 1 makes the mat a special mat, and the second node click reloads
            // CurrentMatte after that change.
            Waehle(f, "matteGrid", 1, 0);
            KnotenKlick(f, Knoten(f, "Vordere Bewehrungslage").Nodes[0]);
            Matte m = f.CurrentProjectElements.CurrentMatte;
            Assert.Equal(MattenArt.SPEZIALMATTE, m.MattenArt);
            Assert.Empty(m.MattenStaebe);
            Exception fehler = null;
            // Exceptions are caught inside the timer callback and kept in fehler, because an
            // exception there would not reach this test method; the editor is closed in every case
            // so the modal call returns.
            BeiDialog<selveTra.clsRuwaEditor>(ed =>
            {
                try
                {
                    var grid = Feld<AxFLPropList>(ed, "uscMattenGeometrie");
                    grid.SetValue(24, "300");   // pitch of the bars across the mat
                    bool erledigt = false;
                    new AxFLPropListEventMulticaster(grid).OnPropertyChangedEx(24, "", "", "300", ref erledigt);
                }
                catch (Exception e) { fehler = e; }
                ed.Close();
            });
            Klick(f, "bearbeitenToolStripMenuItem1_Click");
            Assert.Null(fehler);
            // Back in the wall: bars across the 2.5 m width, every 300 mm over the 3 m length
            Assert.Equal(new[] { 150.0, 450, 750, 1050, 1350, 1650, 1950, 2250, 2550, 2850 }, m.MattenStaebe.Select(st => st.Lage).ToArray());
            Assert.All(m.MattenStaebe, st => Assert.Equal(2500, st.Laenge));
            Klick(f, "undoBtn_Click");
            Assert.Empty(f.CurrentProjectElements.CurrentWand.MattenVorne[0].MattenStaebe);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void HandbuchInfoUndLogo()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            // No manual shipped beside the program: the opener's "not found" is shown
            string meldung = null;
            // Armed before the menu click, since the message is modal; the text is read from the
            // box's private msgbox_text field.
            BeiDialog<Form>(d => { meldung = Feld<string>(d, "msgbox_text"); d.Close(); }, d => d.GetType().Name == "MessageBoxForm");
            Klick(f, "handbuchToolStripMenuItem_Click");
            Assert.NotNull(meldung);
            Assert.EndsWith(".", meldung);

            Klick(f, "infoMenuItem_Click");
            // Single throws unless exactly one InfoDlg is open.
            Form info = Application.OpenForms.Cast<Form>().Single(o => o.GetType().Name == "InfoDlg");
            // One of the dialog's controls must show the assembly version of Form1.
            Assert.Contains("Version " + Assembly.GetAssembly(typeof(Form1)).GetName().Version, info.Controls.Cast<Control>().Select(c => c.Text));
            info.Close();

            // The logo shows its address in the status bar while the pointer is over it
            var status = WallWindow.Feld<ToolStripStatusLabel>(f, "statusLabel");
            // The enter handler puts the logo's address in the status bar and sets the hand
            // cursor; the leave handler clears the text.
            Klick(f, "obvozoLogoMenuItem_MouseEnter");
            Assert.StartsWith("http://", status.Text);
            Assert.Equal(Cursors.Hand, f.Cursor);
            Klick(f, "obvozoLogoMenuItem_MouseLeave");
            Assert.Equal("", status.Text.Trim());
        }
        finally { f.Close(); }
    }

    [Fact]
    public void UndoRedoStapelAnzeigen()
    {
        Form1 f = WallWindow.Zeige();
        try
        {
            Klick(f, "toolStripAddWandBtn_Click");
            Klick(f, "toolStripAddAussparungBtn_Click");
            // The undo moves CmdAddAussparung from the undo stack to the redo stack.
            Klick(f, "undoBtn_Click");
            Klick(f, "undoRedoStackToolStripMenuItem_Click");
            var form = Application.OpenForms.OfType<UndoRedoTestForm>().Single();
            Func<string, string[]> liste = n => Feld<ListBox>(form, n).Items.Cast<string>().ToArray();
            Assert.Equal(new[] { "CmdAddWand" }, liste("undoListBox"));
            Assert.Equal(new[] { "CmdAddAussparung" }, liste("redoListBox"));
            // Activated again after a redo (as the window system does), it shows the stacks anew
            Klick(f, "redoBtn_Click");
            // The form fills its lists in its Activated handler, so it is called by hand after the
            // redo; the undo list shows the newest command first.
            Rufe(form, "UndoRedoTestForm_Activated", form, EventArgs.Empty);
            Assert.Equal(new[] { "CmdAddAussparung", "CmdAddWand" }, liste("undoListBox"));
            Assert.Empty(liste("redoListBox"));
            form.Close();
        }
        finally { f.Close(); }
    }

    [Fact]
    public void HinweisAufGrosseMatten()
    {
        Form1 f = FensterMitWand();
        try
        {
            VerlegeVorne(f);
            KnotenKlick(f, Knoten(f, "Vordere Bewehrungslage").Nodes[0]);
            var notifier = WallWindow.Feld<TaskbarNotifier.TaskbarNotifier>(f, "taskbarNotifier");
            // The notifier's private window field; null counts as not shown.
            Func<Form> fenster = () => Feld<Form>(notifier, "fenster");
            // Row 4 at 9.5 goes past 9.00, which shows the notice naming 9.00m x 2.80m; 9.0 hides
            // it, and row 5 at 3.0 goes past 2.80 and shows it again.
            Aendere(f, "matteGrid", 4, 9.5);
            Assert.True(fenster() != null && fenster().Visible);
            Assert.Contains("9.00m x 2.80m", notifier.ContentText);
            Aendere(f, "matteGrid", 4, 9.0);
            Assert.True(fenster() == null || !fenster().Visible);
            Aendere(f, "matteGrid", 5, 3.0);
            Assert.True(fenster() != null && fenster().Visible);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void BestelllisteMailen()
    {
        DateTime start = DateTime.Now.AddSeconds(-1);
        Form1 f = WallWindow.Zeige();
        Projekt p = f.CurrentProjectElements.CurrentProjekt;
        // The object names are saved so finally can set them back through the grid.
        string objekt1 = p.Objekt1, objekt2 = p.Objekt2;
        try
        {
            Klick(f, "toolStripAddWandBtn_Click");
            Aendere(f, "projektGrid", 2, "Haus Nord");
            Aendere(f, "projektGrid", 3, "Block B7");
            Klick(f, "mailToolStripButton_Click");
            string mail = null;
            // Polls up to 100 times at 200 ms, about 20 seconds, pumping messages each time, until
            // an .eml file in the outbox has the expected subject and a Date header and its
            // decoded text names the object.
            for (int i = 0; i < 100 && mail == null; i++)
            {
                System.Threading.Thread.Sleep(200);
                Application.DoEvents();
                if (System.IO.Directory.Exists(MAPI.MAPI32.Outbox))
                    mail = System.IO.Directory.GetFiles(MAPI.MAPI32.Outbox, "*.eml").Select(System.IO.File.ReadAllText)
                        .FirstOrDefault(t => t.Contains("Subject: ruwatec-Bestellliste") && t.Contains("Date: ") && Text(t).Contains("Haus Nord"));
            }
            Assert.NotNull(mail);
            Assert.Contains("To: bestellung@mattenwerk.example", mail);
            // The attachment's file name matches the window's temporary file.
            Assert.Contains("filename=\"" + System.IO.Path.GetFileName(WallWindow.Feld<string>(f, "tmpFilePath")) + "\"", mail);
            // Text turns CRLF into LF, so the tabbed lines can be matched with \n.
            Assert.Contains("Objektname:\t\tHaus Nord\n\t\t\tBlock B7", Text(mail));
        }
        finally
        {
            // Restored through the grid so the change handler runs; null originals are written as
            // empty strings.
            Aendere(f, "projektGrid", 2, objekt1 ?? "");
            Aendere(f, "projektGrid", 3, objekt2 ?? "");
            f.Close();
        }
    }

    /// <summary>The mail's text part (base64 after its headers).</summary>
    static string Text(string mail)
    {
        // Splits at the base64 header and its blank line; with no such part the result is "". Only
        // the first base64 part is read, up to the first "--" that begins the next MIME boundary,
        // with the line breaks of the encoding removed before decoding as UTF-8.
        string[] teile = mail.Split(new[] { "Content-Transfer-Encoding: base64\r\n\r\n" }, StringSplitOptions.None);
        if (teile.Length < 2) return "";
        return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(teile[1].Substring(0, teile[1].IndexOf("--", StringComparison.Ordinal)).Replace("\r\n", ""))).Replace("\r\n", "\n");
    }
}
