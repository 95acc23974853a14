/*
 * Routes user actions from the project tree, its context menus and the property grids of the main
 * window into changes of the current project. Most edits are wrapped in command objects and run
 * through commandManager, while copying calls CopyObject directly and a few handlers write values
 * themselves. The tree click handler reads a node's level, its own text or its parent's text, and
 * its Tag to decide three things: which object becomes current in projectStatus, which grid
 * controller receives it and which context menu opens. Grid handlers dispatch on the changed
 * property id, and several redraw the view through UpdateView afterwards.
 */
namespace valsaNo {
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using alraNor;
    using Matte = alraNor.Matte;
    using AxFLPROPLIST_Ellelor;
    using valsaNo.GridController;
    using valsaNo.Commands;

    /// <summary>
    /// This defines the main window of the program
    /// </summary>
    public partial class Form1 : Form {

        /**************************************TreeView**************************************/

        /// <summary>
        /// MenuItem "Hinzufügen" des ContextMenuStrips "cmSchlitzGruppe" aufs TreeView "treeView"
        /// </summary>
        private void hinzufügenToolStripMenuItem1_Click(object sender, EventArgs e) {
            // Adding a Schlitz runs as a command through commandManager; the command is given only
            // the form, so nothing here names the target wall.
            commandManager.ExecuteCommand(new CmdAddSchlitz(this));
        }

        /// <summary>
        /// MenuItem "Einfügen" des ContextMenuStrip's "cmSchlitzGruppe" aufs TreeView "treeView"
        /// </summary>
        private void einfuegenItemSchlitzGruppe_Click(object sender, EventArgs e) {
            // Every group paste item builds the same CmdPasteObject from just the form, so nothing
            // passed here tells the command which group menu was clicked.
            commandManager.ExecuteCommand(new CmdPasteObject(this));
        }

        /// <summary>
        /// MenuItem "Löschen" des ContextMenuStrip's "cmSchlitzGruppe" aufs TreeView "treeView"
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// MenuItem "Kopieren" des ContextMenuStrip's "cmSchlitz" aufs TreeView "treeView"
        /// </summary>
        private void kopierToolStripMenuItem_Click(object sender, EventArgs e) {

            // Copying does not go through commandManager: CopyObject gets the Schlitz held as
            // current in projectStatus, which the right click on its level-3 node set before this
            // menu opened.
            CopyObject(projectStatus.CurrentWandSchlitz);
        }

        /// <summary>
        /// MenuItem "Löschen" des ContextMenuStrip's "cmSchlitz" aufs TreeView "treeView"
        /// </summary>
        private void löschenToolStripMenuItem1_Click(object sender, EventArgs e) {
            // The single-object delete items share CmdRemoveSelectedObjects, which receives only
            // the form; the menu itself passes no object.
            commandManager.ExecuteCommand(new Commands.Remove.CmdRemoveSelectedObjects(this));
        }

        /// <summary>
        /// MenuItem "Hinzufügen" des ContextMenuStrip's "cmAbgehendeWandGruppe" aufs TreeView "treeView"
        /// </summary>
        private void hinzufügenToolStripMenuItem2_Click(object sender, EventArgs e) {
            // Adding an abgehende Wand goes through commandManager like the other add items.
            commandManager.ExecuteCommand(new CmdAddAbgehendeWand(this));
        }

        /// <summary>
        /// MenuItem "Einfügen" des ContextMenuStrip's "cmAbgehendeWandGruppe" aufs TreeView "treeView"
        /// </summary>
        private void einfuegenItemAbgehendeWandGruppe_Click(object sender, EventArgs e) {
            commandManager.ExecuteCommand(new CmdPasteObject(this));
        }

        /// <summary>
        /// MenuItem "Kopieren" des ContextMenuStrip's "cmAbgehendeWand" aufs TreeView "treeView"
        /// </summary>
        private void kopierenToolStripMenuItem3_Click(object sender, EventArgs e) {
            // CurrentAbgehendeWand was set by the right click on its level-3 node, the same click
            // that opens cmAbgehendeWand.
            CopyObject(projectStatus.CurrentAbgehendeWand);
        }

        /// <summary>
        /// MenuItem "Löschen" des ContextMenuStrip's "cmAbgehendeWand" aufs TreeView "treeView"
        /// </summary>
        private void löschenToolStripMenuItem4_Click(object sender, EventArgs e) {
            commandManager.ExecuteCommand(new Commands.Remove.CmdRemoveSelectedObjects(this));
        }

        /// <summary>
        /// MenuItem "Hinzufügen" des  ContextMenuStrip's "cmSchnitteGruppe" aufs TreeView "treeView"
        /// </summary>
        private void hinzufügenToolStripMenuItem3_Click(object sender, EventArgs e) {
            // Adding a Schnitt runs as a command built from the form alone, like the Schlitz and
            // abgehende Wand add items.
            commandManager.ExecuteCommand(new CmdAddSchnitt(this));
        }

        /// <summary>
        /// MenuItem "Einfügen" des ContextMenuStrip's "cmSchnitteGruppe" aufs TreeView "treeView"
        /// </summary>
        private void einfuegenItemSchnitteGruppe_Click(object sender, EventArgs e) {
            commandManager.ExecuteCommand(new CmdPasteObject(this));
        }

        /// <summary>
        /// MenuItem "Kopieren" des ContextMenuStrip's "cmSchnitt" aufs TreeView "treeView"
        /// </summary>
        private void kopierenToolStripMenuItem4_Click(object sender, EventArgs e) {
            // CurrentWandSchnitt is set by the right click on the Schnitt node that opens
            // cmSchnitt.
            CopyObject(projectStatus.CurrentWandSchnitt);
        }

        /// <summary>
        /// MenuItem "Löschen" des ContextMenuStrip's "cmSchnitt" aufs TreeView "treeView"
        /// </summary>
        private void löschenToolStripMenuItem5_Click(object sender, EventArgs e) {
            commandManager.ExecuteCommand(new Commands.Remove.CmdRemoveSelectedObjects(this));
        }

        /// <summary>
        /// MenuItem "Kopieren" des ContextMenuStrips "cmMatte" aufs TreeView "treeView"
        /// </summary>
        private void kopierenToolStripMenuItem6_Click(object sender, EventArgs e) {
            // CurrentMatte is set by the right click on a level-4 Matte under either
            // Bewehrungslage, which is the case that opens cmMatte.
            CopyObject(projectStatus.CurrentMatte);
        }

        /// <summary>
        /// MenuItem "Löschen" des ContextMenuStrips "cmMatte" aufs TreeView "treeView"
        /// </summary>
        private void löschenToolStripMenuItem7_Click(object sender, EventArgs e) {
            commandManager.ExecuteCommand(new Commands.Remove.CmdRemoveSelectedObjects(this));
        }

        /// <summary>
        /// MenuItem "Bearbeiten" des Contextmenüs "cmBewehrungsLage" aufs TreeView "treeView"
        /// </summary>
        private void bearbeitenToolStripMenuItem1_Click(object sender, EventArgs e) {
            // Editing the Mattenaufbau runs as a command that gets no side, unlike the Matte add
            // items below.
            commandManager.ExecuteCommand(new Commands.Edit.CmdEditMattenAufbau(this));
        }

        /// <summary>
        /// MenuItem "Matte hinzufügen" des Contextmenüs "cmBewehrungsLage" aufs TreeView "treeView"
        /// </summary>
        private void matteHinzufügenToolStripMenuItem_Click(object sender, EventArgs e) {
            // The side is chosen by comparing the selected node's text with resource strings:
            // VordereBewehrungslage maps to WandSeite.Aussen, HintereBewehrungslage to
            // WandSeite.Innen, and any other text adds nothing. A node text that differs from the
            // resource therefore makes the item do nothing.
            if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.VordereBewehrungslage))
                commandManager.ExecuteCommand(new CmdAddMatte(this, WandSeite.Aussen));
            else if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.HintereBewehrungslage))
                commandManager.ExecuteCommand(new CmdAddMatte(this, WandSeite.Innen));
        }

        /// <summary>
        /// MenuItem "Maten in Bereich hinzufügen" erstellt eine Standardverlegung.
        /// </summary>
        private void mattenInBereichHinzufügenToolStripMenuItem_Click(object sender, EventArgs e) {
            // Same text test as for a single Matte, so a range is added only when one of the two
            // layer nodes is selected.
            if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.VordereBewehrungslage))
                commandManager.ExecuteCommand(new CmdAddMattenBereich(this, WandSeite.Aussen));
            else if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.HintereBewehrungslage))
                commandManager.ExecuteCommand(new CmdAddMattenBereich(this, WandSeite.Innen));
        }

        /// <summary>
        /// MenuItem "Lage Kopieren" des Contextmenüs "cmBewehrungsLage" aufs TreeView "treeView"
        /// </summary>
        private void lageKopierenToolStripMenuItem_Click(object sender, EventArgs e) {
            // Copies the whole layer of the current wall, MattenVorne or MattenHinten, picked by
            // node text; the wall is current because the click handler climbs to the level-1 node
            // for any deeper node.
            if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.VordereBewehrungslage))
                CopyObject(this.projectStatus.CurrentWand.MattenVorne);
            else if (this.treeView.SelectedNode.Text.Equals(Properties.Resources.HintereBewehrungslage))
                CopyObject(this.projectStatus.CurrentWand.MattenHinten);
        }

        /// <summary>
        /// Like every paste item, this paste runs through the command manager as CmdPasteObject.
        /// </summary>
        private void einfügenToolStripMenuItem1_Click_1(object sender, EventArgs e) {
            commandManager.ExecuteCommand(new Commands.CmdPasteObject(this));
        }

        /// <summary>
        /// MenuItem "Anschluss hinzufügen" des ContextMenuStrip's "cmWandAnschluss" aufs TreeView "treeView"
        /// </summary>
        private void hinzufügenToolStripMenuItem4_Click(object sender, EventArgs e) {

            // Rebuilds the choice of connection areas: the grid's list is emptied,
            // HoleMoeglicheAnschlussBereiche refills moeglicheBereiche, and that list is handed to
            // agc so index lookups in anschlussGrid_OnPropertyChangedEx refer to the same order.
            agc.AnschlussBereiche.Clear();
            HoleMoeglicheAnschlussBereiche();
            agc.AnschlussBereiche = this.moeglicheBereiche;
            // The first possible area becomes current by default, so this step needs at least one
            // entry in the list.
            projectStatus.CurrentAnschlussBereich = agc.AnschlussBereiche[0];
            // The grid panel is switched only after the current area is set, then the view is
            // redrawn.
            SwitchCurrentGridPanel(GridStatus.Anschluss);
            UpdateView();
        }

        /// <summary>
        /// MenuItem "Anschluss hinzufügen" des ContextMenuStrip's "cmDeckenAnschluss" aufs TreeView "treeView"
        /// </summary>
        private void anschlussHinzufügenToolStripMenuItem1_Click(object sender, EventArgs e) {

            // Same steps as the wall connection menu; both menus fill agc from the one list
            // moeglicheBereiche.
            agc.AnschlussBereiche.Clear();
            HoleMoeglicheAnschlussBereiche();
            agc.AnschlussBereiche = moeglicheBereiche;
            projectStatus.CurrentAnschlussBereich = agc.AnschlussBereiche[0];
            SwitchCurrentGridPanel(GridStatus.Anschluss);
            UpdateView();
        }

        /// <summary>
        /// MenuItem "Anschluss löschen" des ContextMenuStrip's "cmDeckenAnschluss" aufs TreeView "treeView"
        /// </summary>
        private void löschenToolStripMenuItem8_Click(object sender, EventArgs e) {
            // Ceiling connections have their own remove command, unlike the other delete items,
            // which share CmdRemoveSelectedObjects.
            commandManager.ExecuteCommand(new Commands.Remove.CmdRemoveDeckenAnschluss(this));
        }

        /// <summary>
        /// MenuItem "Anschluss löschen" des ContextMenuStrip's "cmAnschlussBereich" aufs TreeView "treeView"
        /// </summary>
        private void löschenToolStripMenuItem9_Click(object sender, EventArgs e) {
            commandManager.ExecuteCommand(new Commands.Remove.CmdRemoveSelectedObjects(this));
        }

        /// <summary>
        /// Das TreeView "treeView" auseinanderrollen
        /// </summary> 
        private void aufklappenToolStripMenuItem_Click(object sender, EventArgs e) {
            treeView.ExpandAll();
        }

        /// <summary>
        /// Das TreeView "treeView" zusammenrollen
        /// </summary>
        private void zuklappenToolStripMenuItem_Click(object sender, EventArgs e) {
            treeView.CollapseAll();
        }

        private void kopierenToolStripMenuItem5_Click(object sender, EventArgs e) {
            // Copies whatever object the selected node's Tag holds; no type check is made here, so
            // the accepted types depend on CopyObject.
            CopyObject(treeView.SelectedNode.Tag);
        }

        private void einfügenToolStripMenuItem_Click(object sender, EventArgs e) {
            commandManager.ExecuteCommand(new CmdPasteObject(this));
        }

        /// <summary>
        /// Event wird ausgelöst sobald einer der Nodes im TreeView TreeOb selektiert wird.
        /// e stellt das Ereignis dar (Node selektiert, Mausposition, Anzahl mausclicks etc.)
        /// In diesem Eventhandler wird gleichzeitig die Funktion für die rechte Maustaste abgewickelt, 
        /// es gibt verschiedene Anzeigen
        /// </summary>
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {

            // A click below a wall first makes that wall current and binds it to the wall grid,
            // as a click on the wall node does.
            if (e.Node.Level > 1) {
                // Climbing parents from any node deeper than level 1 ends at the wall node, e.g. a
                // Matte at level 4 goes 4 to 3 to 2 to 1. That node's Tag is cast to Wand, so
                // every level-1 node must carry a Wand; this runs for both mouse buttons.
                TreeNode wandNode = e.Node;
                while (wandNode.Level > 1) wandNode = wandNode.Parent;
                this.projectStatus.CurrentWand = (Wand)wandNode.Tag;
                wgc.Wand = this.projectStatus.CurrentWand;
            }

        #region RechteMaustaste

            // Right click: each matching level branch may set state and opens a context menu at
            // the current mouse position.
            if (e.Button == MouseButtons.Right) {
                // A node already in the multi-selection leaves the selection as it is, so
                // right-clicking inside a multi-selection does not reduce it to one node;
                // otherwise the clicked node becomes the selected node.
                if (!this.treeView.SelectedNodes.Contains(e.Node))
                    this.treeView.SelectedNode = e.Node;

                //wenn selektierter Node auf Level 0 ist, heisst dies das aktuelle Projekt
                if (e.Node.Level == 0) {

                    // The project level only switches the grid and shows the project menu; no
                    // current object changes.
                    SwitchCurrentGridPanel(GridStatus.Projekt);

                    cmProjekt.Show(System.Windows.Forms.Control.MousePosition);
                }

                //wenn selektierter Node auf Level 1 ist, heisst dies die aktuelle Wand
                if (e.Node.Level == 1) {

                    // The grid switches first, then the Wand is made current and bound to wgc
                    // before the menu opens.
                    SwitchCurrentGridPanel(GridStatus.Wand);

                    this.projectStatus.CurrentWand = (Wand)e.Node.Tag;
                    wgc.Wand = this.projectStatus.CurrentWand;

                    cmWand.Show(System.Windows.Forms.Control.MousePosition);
                }

                //wenn selektierter Node auf Level 2 ist, 
                //heisst dies Aussparungen, Wandschlitze, AbgehendeWände,
                //Schnitte (jeweilige contextMenuStrips)
                if (e.Node.Level == 2) {

                    // Group nodes are told apart only by their text matching resource strings; at
                    // this level the grid panel and the current objects stay unchanged.
                    if (e.Node.Text.Equals(Properties.Resources.Aussparungen)) {
                        cmAussparungGruppe.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Text.Equals(Properties.Resources.Wandschlitze)) {
                        cmSchlitzGruppe.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Text.Equals(Properties.Resources.AbgehendeWaende)) {
                        cmAbgehendeWandGruppe.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Text.Equals(Properties.Resources.Schnitte)) {
                        cmSchnitteGruppe.Show(System.Windows.Forms.Control.MousePosition);
                    }
                }

                //wenn selektierter Node auf Level 3 ist, 
                //heisst dies je nach Parent, Aussparung, Schlitz 
                //oder AbgehendeWand oder Schnitt heissen
                if (e.Node.Level == 3) {

                    // Level-3 nodes are matched two ways: child items by their parent's text, and
                    // the connection area and layer nodes by their own text.
                    if (e.Node.Parent.Text.Equals(Properties.Resources.Aussparungen)) {

                        SwitchCurrentGridPanel(GridStatus.Aussparung);

                        // The cast assumes every child of the Aussparungen group holds a
                        // WandAussparung in its Tag.
                        this.projectStatus.CurrentWandAussparung = (WandAussparung)e.Node.Tag;
                        wagc.WandAussparung = this.projectStatus.CurrentWandAussparung;

                        cmAussparung.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Parent.Text.Equals(Properties.Resources.Wandschlitze)) {

                        SwitchCurrentGridPanel(GridStatus.Schlitz);

                        this.projectStatus.CurrentWandSchlitz = (WandSchlitz)e.Node.Tag;
                        wsgc.WandSchlitz = this.projectStatus.CurrentWandSchlitz;

                        cmSchlitz.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Parent.Text.Equals(Properties.Resources.AbgehendeWaende)) {

                        SwitchCurrentGridPanel(GridStatus.AbgehendeWand);

                        this.projectStatus.CurrentAbgehendeWand = (AbgehendeWand)e.Node.Tag;
                        awgc.AbgehendeWand = this.projectStatus.CurrentAbgehendeWand;

                        cmAbgehendeWand.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Parent.Text.Equals(Properties.Resources.Schnitte)) {

                        SwitchCurrentGridPanel(GridStatus.Schnitt);

                        this.projectStatus.CurrentWandSchnitt = (WandSchnitt)e.Node.Tag;
                        sgc.WandSchnitt = this.projectStatus.CurrentWandSchnitt;

                        cmSchnitt.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    // These text checks open a menu without switching the grid; cmWandAnschluss
                    // and cmDeckenAnschluss lead to the Anschluss add handlers above.
                    if (e.Node.Text.Equals(Properties.Resources.WandBereich)) {

                        cmWandAnschluss.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Text.Equals(Properties.Resources.DeckenBereich)) {

                        cmDeckenAnschluss.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    // Both layer nodes share cmBewehrungsLage; its handlers tell the sides apart
                    // again by node text.
                    if (e.Node.Text.Equals(Properties.Resources.VordereBewehrungslage)) {

                        cmBewehrungsLage.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Text.Equals(Properties.Resources.HintereBewehrungslage)) {

                        cmBewehrungsLage.Show(System.Windows.Forms.Control.MousePosition);
                    }
                }

                //wenn selektierter Node auf Level 4 ist, 
                //heisst dies AnschlussBereich und Matte sind Childs von
                //Decken- beziehungsweise WandBereich
                if (e.Node.Level == 4) {

                    // The level-4 tests are not exclusive: an AnschlussBereich sets the current
                    // area, and a Matte is matched separately by its parent's text.
                    if ((e.Node.Tag is AnschlussBereich)) {
                        projectStatus.CurrentAnschlussBereich = (AnschlussBereich)e.Node.Tag;
                        cmAnschlussBereich.Show(Control.MousePosition);
                    }

                    // A Matte under the ceiling area gets the Matte grid but opens
                    // cmDeckenAnschluss, not cmMatte.
                    if (e.Node.Parent.Text.Equals(Properties.Resources.DeckenBereich)
                        && e.Node.Tag is Matte) {
                        SwitchCurrentGridPanel(GridStatus.Matte);
                        this.projectStatus.CurrentMatte = (Matte)e.Node.Tag;
                        mgc.Matte = this.projectStatus.CurrentMatte;
                        cmDeckenAnschluss.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    // Matten under either layer open cmMatte; here the Tag is cast to Matte
                    // without a type test, unlike the ceiling case.
                    if (e.Node.Parent.Text.Equals(Properties.Resources.VordereBewehrungslage)) {
                        SwitchCurrentGridPanel(GridStatus.Matte);
                        this.projectStatus.CurrentMatte = (Matte)e.Node.Tag;
                        mgc.Matte = this.projectStatus.CurrentMatte;
                        cmMatte.Show(System.Windows.Forms.Control.MousePosition);
                    }

                    if (e.Node.Parent.Text.Equals(Properties.Resources.HintereBewehrungslage)) {
                        SwitchCurrentGridPanel(GridStatus.Matte);
                        this.projectStatus.CurrentMatte = (Matte)e.Node.Tag;
                        mgc.Matte = this.projectStatus.CurrentMatte;
                        cmMatte.Show(System.Windows.Forms.Control.MousePosition);
                    }
                }
            }
        #endregion

        #region LinkeMaustaste

            // Left click: the grid and the current object follow the clicked node without opening
            // a menu, and the view is redrawn once at the end.
            if (e.Button == MouseButtons.Left) {
                // The Matte multi-selection list is cleared on every left click, so afterwards it
                // holds at most the one level-4 Matte added below.
                selectedMatten.Clear();

                //wenn selektierter Node auf Level 0 ist, heisst dies das aktuelle Projekt
                if (e.Node.Level == 0) {

                    SwitchCurrentGridPanel(GridStatus.Projekt);
                }

                //wenn selektierter Node auf Level 1 ist, heisst dies die aktuelle Wand
                if (e.Node.Level == 1) {

                    SwitchCurrentGridPanel(GridStatus.Wand);

                    this.projectStatus.CurrentWand = (Wand)e.Node.Tag;
                    wgc.Wand = this.projectStatus.CurrentWand;

                    // Selecting a wall redraws with zoom; UpdateView at the end of the branch runs
                    // as well.
                    UpdateViewWithZoom();
                }

                //wenn selektierter Node auf Level 3 ist, 
                //heisst dies je nach Parent, Aussparung, Schlitz oder AbgehendeWand oder Schnitt heissen
                if (e.Node.Level == 3) {
                    if (e.Node.Parent.Text.Equals(Properties.Resources.Aussparungen)) {

                        SwitchCurrentGridPanel(GridStatus.Aussparung);

                        this.projectStatus.CurrentWandAussparung = (WandAussparung)e.Node.Tag;
                        wagc.WandAussparung = this.projectStatus.CurrentWandAussparung;
                    }

                    if (e.Node.Parent.Text.Equals(Properties.Resources.Wandschlitze)) {

                        SwitchCurrentGridPanel(GridStatus.Schlitz);

                        this.projectStatus.CurrentWandSchlitz = (WandSchlitz)e.Node.Tag;
                        wsgc.WandSchlitz = this.projectStatus.CurrentWandSchlitz;
                    }

                    if (e.Node.Parent.Text.Equals(Properties.Resources.AbgehendeWaende)) {

                        SwitchCurrentGridPanel(GridStatus.AbgehendeWand);

                        this.projectStatus.CurrentAbgehendeWand = (AbgehendeWand)e.Node.Tag;
                        awgc.AbgehendeWand = this.projectStatus.CurrentAbgehendeWand;
                    }

                    if (e.Node.Parent.Text.Equals(Properties.Resources.Schnitte)) {

                        SwitchCurrentGridPanel(GridStatus.Schnitt);

                        this.projectStatus.CurrentWandSchnitt = (WandSchnitt)e.Node.Tag;
                        sgc.WandSchnitt = this.projectStatus.CurrentWandSchnitt;
                    }
                }

                //wenn selektierter Node auf Level 4 ist, 
                //heisst dies AnschlussBereich und Matte sind Childs von Decken- beziehungsweise WandBereich
                if (e.Node.Level == 4) {

                    // Level-4 Matten are recognized by Tag type alone, whatever their parent, and
                    // are the only ones added to selectedMatten.
                    if (e.Node.Tag is Matte) {

                        SwitchCurrentGridPanel(GridStatus.Matte);

                        this.projectStatus.CurrentMatte = (Matte)e.Node.Tag;
                        mgc.Matte = this.projectStatus.CurrentMatte;
                        selectedMatten.Add(this.projectStatus.CurrentMatte);
                    }
                }

                // Level 5 holds either a Matte or a BewehrungsAnschluss; any other Tag changes
                // nothing but still leads to UpdateView.
                if (e.Node.Level == 5) {
                    if (e.Node.Tag is Matte) {

                        SwitchCurrentGridPanel(GridStatus.Matte);

                        this.projectStatus.CurrentMatte = (Matte)e.Node.Tag;

                        // The grid's choice list depends on the Matte's art: LAGERMATTE gets the
                        // default name list, FORWA2000 the names built from forwa2000List, and any
                        // other art keeps the previous list. The list is assigned before
                        // mgc.Matte.
                        if (this.projectStatus.CurrentMatte.MattenArt == MattenArt.LAGERMATTE) {
                            mgc.MattenAuswahl = GetLagerMattenNames();
                        }
                        else if (this.projectStatus.CurrentMatte.MattenArt == MattenArt.FORWA2000) {
                            mgc.MattenAuswahl = GetLagerMattenNames(this.forwa2000List);
                        }

                        mgc.Matte = this.projectStatus.CurrentMatte;
                    }

                    else if (e.Node.Tag is alraNor.Anschluesse.BewehrungsAnschluss) {

                        SwitchCurrentGridPanel(GridStatus.BewehrungsAnschluss);

                        this.projectStatus.CurrentBewehrungsAnschluss
                            = (alraNor.Anschluesse.BewehrungsAnschluss)e.Node.Tag;
                        bagc.BewehrungsAnschluss = this.projectStatus.CurrentBewehrungsAnschluss;

                    }
                }

                // Runs after every left click at any level, so each selection change is followed
                // by a redraw.
                UpdateView();
            }
        #endregion
        }

        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
        }

        /// <summary>
        /// Wird wohl nicht gebraucht.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {

        }

        /**********************************Elemente-Listen***********************************/
        /// <summary>
        /// Diese Funktion beinhaltet den Ablauf des Editierens des Projekts.
        /// </summary>
        public void EditProject(_DFLPropListEvents_OnPropertyChangedExEvent e) {
            // Each property id maps to one field of CurrentProjekt; id 4 is accepted and ignored,
            // and ids not listed fall through without change.
            switch (e.id) {

                case 1:
                    // A name containing a space, e.g. "Haus A", is rejected: a warning is shown,
                    // the old value is written back, the grid is rebound so it shows that value
                    // again, and focus returns to entry 1.
                    var selectedValue = (String)e.value;
                    var actualValue =projectStatus.CurrentProjekt.Bezeichnung;
                    if (selectedValue.Contains(" ")) {
                        MessageBox.Show("In der Projektbezeichnung sind keine Leerzeichen erlaubt.", "Warnung", 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        projectStatus.CurrentProjekt.Bezeichnung = actualValue;
                        pgc.Projekt = projectStatus.CurrentProjekt;
                        pgc.SetFocusOnElement(1);
                        // isGridBackStep is set and the method returns early, so the tree's top
                        // node keeps its text for a rejected name.
                        isGridBackStep = true;
                        return;
                    }
                    projectStatus.CurrentProjekt.Bezeichnung = (String)e.value;

                    // The project name is also the text of the tree's top node, so that node is
                    // renamed with it.
                    this.treeView.TopNode.Text = projectStatus.CurrentProjekt.Bezeichnung;
                    break;

                case 2:
                    projectStatus.CurrentProjekt.Objekt1 = (String)e.value;
                    break;

                case 3:
                    projectStatus.CurrentProjekt.Objekt2 = (String)e.value;
                    break;

                case 4:
                    break;

                case 5:
                    projectStatus.CurrentProjekt.Bauteil = (String)e.value;
                    break;

                case 6:
                    projectStatus.CurrentProjekt.Ing1 = (String)e.value;
                    break;

                case 7:
                    projectStatus.CurrentProjekt.Ing2 = (String)e.value;
                    break;

                case 8:
                    projectStatus.CurrentProjekt.Ing3 = (String)e.value;
                    break;

                case 9:
                    projectStatus.CurrentProjekt.Ing4 = (String)e.value;
                    break;

                case 10:
                    projectStatus.CurrentProjekt.ListeNr = (String)e.value;
                    break;

                case 11:
                    projectStatus.CurrentProjekt.Seite = (String)e.value;
                    break;

                case 12:
                    projectStatus.CurrentProjekt.VerlegePlan = (String)e.value;
                    break;

                case 13:
                    projectStatus.CurrentProjekt.Datum = (String)e.value;
                    break;

                case 14:
                    projectStatus.CurrentProjekt.Gez = (String)e.value;
                    break;

                case 15:
                    projectStatus.CurrentProjekt.Kontrolleur = (String)e.value;
                    break;

                case 16:
                    projectStatus.CurrentProjekt.Haendler = (String)e.value;
                    break;

                case 17:
                    projectStatus.CurrentProjekt.AuftragsNummer = (String)e.value;
                    break;

                case 18:
                    projectStatus.CurrentProjekt.Unternehmer1 = (String)e.value;
                    break;

                case 19:
                    projectStatus.CurrentProjekt.Unternehmer2 = (String)e.value;
                    break;

                case 20:
                    projectStatus.CurrentProjekt.Unternehmer3 = (String)e.value;
                    break;

                case 21:
                    projectStatus.CurrentProjekt.Liefertermin = (String)e.value;
                    break;

                case 22:
                    // Only id 22 is cast to bool; every other handled id casts e.value to String,
                    // so the grid has to deliver that type for each id.
                    projectStatus.CurrentProjekt.MitKranwagen = (bool)e.value;
                    break;

                case 23:
                    projectStatus.CurrentProjekt.Baustelle = (String)e.value;
                    break;
            }
        }

        #region UserEvents

        /// <summary>
        /// Each property change of a grid is handed as the raw event to an edit command run by
        /// commandManager.
        /// </summary>
        private void projektGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            commandManager.ExecuteCommand(new CmdEditProject(this, e));
        }

        private void wandGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            commandManager.ExecuteCommand(new CmdEditWand(this, e));
        }

        private void aussparungsGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            commandManager.ExecuteCommand(new Commands.Edit.CmdEditAussparung(this, e));
        }

        private void wandSchlitzGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            commandManager.ExecuteCommand(new Commands.Edit.CmdEditSchlitz(this, e));
        }

        private void abgehendeWandGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            commandManager.ExecuteCommand(new Commands.Edit.CmdEditAbgehendeWand(this, e));
        }

        private void wandSchnittGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            commandManager.ExecuteCommand(new Commands.Edit.CmdEditSchnitt(this, e));
        }

        private void matteGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {

            commandManager.ExecuteCommand(new Commands.Edit.CmdEditMatte(this, e));
        }

        private void matteGrid_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e) {

            // Only the bend button is handled, but the view is redrawn after any button.
            switch (e.id) {
                // The bend command takes only the form, so the Matte it works on comes from the
                // form's state.
                case MatteGridController.idBiegung:
                    commandManager.ExecuteCommand(new Commands.Edit.CmdBiegeMatte(this));
                    break;
            }

            UpdateView();
        }

        /// <summary>
        /// Spin button clicks have their own command, separate from typed property changes.
        /// </summary>
        private void matteGrid_SpinButtonClicked(object sender, _DFLPropListEvents_SpinButtonClickedEvent e) {
            commandManager.ExecuteCommand(new Commands.Edit.CmdEditMatteSpin(this, e));
        }

        private void bereichsGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            commandManager.ExecuteCommand(new CmdEditMattenBereich(this, e));
        }

        private void bereichsGrid_SpinButtonClicked(object sender, _DFLPropListEvents_SpinButtonClickedEvent e) {
            commandManager.ExecuteCommand(new Commands.Edit.CmdEditMattenBereichSpin(this, e));
        }

        private void bereichsGrid_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e) {
            // The selected index of the idBewLage choice is read before the switch, yet only the
            // Uebernehmen case passes it on.
            int selectedIndex = this.bereichsGrid.GetSelectedIndex(BereichsVerlegungGridController.idBewLage); // gibt den index des selektierten richtungszieles an.

            // Unlike the Matte grid's button handler, no UpdateView follows any of these cases
            // here.
            switch (e.id) {
                case BereichsVerlegungGridController.idBiegung:
                    commandManager.ExecuteCommand(new Commands.Edit.CmdBiegeMatte(this));
                    break;
                case BereichsVerlegungGridController.idQuerUeb:
                    // BestimmeQuerUebergreifung is called directly instead of being wrapped in a
                    // command.
                    BestimmeQuerUebergreifung();
                    break;
                case BereichsVerlegungGridController.idHilfeBtn:
                    commandManager.ExecuteCommand(new Commands.Edit.CmdVerlegeHilfeMattenBereich(this));
                    break;
                case BereichsVerlegungGridController.idUebernehmenBtn:
                    commandManager.ExecuteCommand(new CmdUebernehmeBereichsVerlegung(this, selectedIndex));
                    break;
            }
        }

        private void anschlussGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {

            // The index is read before the switch, but only the area choice uses it.
            int selectedIndex = this.anschlussGrid.GetSelectedIndex(AnschlussGridController.idBereich);
            switch (e.id) {
                case AnschlussGridController.idBereich:
                    // selectedIndex indexes moeglicheBereiche, the same list the Anschluss add
                    // handlers gave to agc, so both keep the same order.
                    projectStatus.CurrentAnschlussBereich = this.moeglicheBereiche[selectedIndex];
                    break;
            }

            // After any property change, not only the area choice, the current Matte is handed to
            // agc and the view is redrawn.
            agc.AnschlussMatte = this.projectStatus.CurrentMatte;

            UpdateView();
        }

        private void anschlussGrid_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e) {

            switch (e.id) {
                case AnschlussGridController.idTyp:
                    // idTyp picks a wall connection in a modal dialog; only an OK result adds it
                    // through CmdAddWandAnschluss with the dialog's AnschlussOutput.
                    valsaNo.Dialoge.AnschlussAuswahlDlg anschlussDialog = new Dialoge.AnschlussAuswahlDlg(this);
                    var result = anschlussDialog.ShowDialog();
                    switch (result) {
                        case DialogResult.OK:
                            alraNor.Anschluesse.Anschluss anschluss = anschlussDialog.AnschlussOutput;
                            commandManager.ExecuteCommand(new CmdAddWandAnschluss(this, anschluss));
                            break;
                        case DialogResult.Cancel:
                            anschlussDialog.Dispose();
                            break;
                    }
                    // The view is redrawn whatever the dialog returned.
                    UpdateView();
                    break;

                case AnschlussGridController.idDecke:
                    // idDecke follows the same steps with the ceiling dialog and
                    // CmdAddDeckenAnschluss.
                    valsaNo.Dialoge.DeckenAnschlussAuswahlDlg deckenAnschlussDialog = new Dialoge.DeckenAnschlussAuswahlDlg(this);
                    var deckenAnschlussResult = deckenAnschlussDialog.ShowDialog();
                    switch (deckenAnschlussResult) {
                        case DialogResult.OK:
                            alraNor.Anschluesse.Anschluss anschluss = deckenAnschlussDialog.AnschlussOutput;
                            commandManager.ExecuteCommand(new CmdAddDeckenAnschluss(this, anschluss));
                            break;
                        case DialogResult.Cancel:
                            deckenAnschlussDialog.Dispose();
                            break;
                    }
                    UpdateView();
                    break;
            }
        }

        private void bewehrungsGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            commandManager.ExecuteCommand(new Commands.Edit.CmdEditBewehrungsElement(this, e));
        }

        private void positionierungsGrid_OnPropertyChangedEx(object sender, _DFLPropListEvents_OnPropertyChangedExEvent e) {
            // Positioning settings are written straight into positionsVerwaltung, not through
            // commandManager; StartPosition is cast to int and LueckenFuellen to bool.
            switch (e.id) {
                case PositionierungsGridController.idStartPosition:
                    this.positionsVerwaltung.StartPosition = (int)e.value;
                    break;
                case PositionierungsGridController.idLueckenFuellen:
                    this.positionsVerwaltung.LueckenFuellen = (bool)e.value;
                    break;
            }
        }

        private void positionierungsGrid_ButtonClickedEx(object sender, _DFLPropListEvents_ButtonClickedExEvent e) {
            switch (e.id) {
                // Only the Neu button id is handled; any other button id does nothing.
                case PositionierungsGridController.idNeuBtn:
                    commandManager.ExecuteCommand(new CmdNeuPositionieren(this));
                    break;
            }

        }
        #endregion UserEvents

        /// <summary>
        /// Verlinkt die Webseite des Herstellers
        /// </summary>
        private void obvozoLogoMenuItem_Click(object sender, EventArgs e) {

            // The hand cursor set on MouseEnter is reset before Process.Start opens the address.
            this.Cursor = Cursors.Default;
            Process.Start("http://www.mesh-supplier.example");
        }

        /// <summary>
        /// Zeigt den Hand-Cursor und die URL in der Statusleiste an
        /// </summary>
        private void obvozoLogoMenuItem_MouseEnter(object sender, EventArgs e) {
            this.Cursor = Cursors.Hand;
            statusLabel.Text = "http://www.mesh-supplier.example";
        }

        /// <summary>
        /// Deaktiviert die Statusbar, "löschen" der URL-Angabe
        /// </summary>
        private void obvozoLogoMenuItem_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
            // The label is set to spaces, not left empty, once the pointer leaves the item.
            statusLabel.Text = "    ";
        }

        /// <summary>   
        /// Beim Schliessen des Programms werden die Temporaeren Dateien und der neue Projektordner im Temp-Ordner
        /// geloescht und die im Projekt geänderten Informationen wieder gespeichert.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            // Deletion runs only when tmpFilePathList has entries, while the XML save of
            // CurrentProjekt runs on every close, even when there is nothing to delete.
            if (tmpFilePathList.Count > 0)
                DeleteTmpObvozoFileFromDisk();
            SaveProjectDataAsXml(this.CurrentProjectElements.CurrentProjekt);
        }
    }
}
