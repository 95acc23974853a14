using System;
using System.Windows.Forms;
using alraNor;
using Anschluesse = alraNor.Anschluesse;

namespace valsaNo
{
  /// <summary>
  /// Hauptformular der Kernanwendung
  /// </summary>
    public partial class Form1 : Form
    {
        #region Add-Methods
        
        /// <summary>
        /// Fügt einen Anschluss in den aktuellen AnschlussBereich der aktuellen Wand
        /// </summary>
        /// <param name="a">hinzuzufügender Anschluss</param>
        public void AddAnschluss(Anschluesse.Anschluss a)
        {
            //setze die Wand des Anschlusses
            a.Wand = this.projectStatus.CurrentWand;
    
            //füge den Anschluss dem aktuellen AnschlussBereich hinzu
            this.projectStatus.CurrentAnschlussBereich.AddAnschluss(a);

            //wenn a eine Matte enthällt -> neuen Knoten hinzufügen
            foreach (Object obj in a.AnschlussElemente)
            {
                // Only Matte entries get a tree node and a change event; other entries of
                // AnschlussElemente are stored with the connection but not shown.
                if (obj is Matte)
                {
                    Matte m = (Matte)obj;
                    // Wand is set before the event and the node, so the mat passed in
                    // VerteilungChangedEventArgs already carries its wall.
                    m.Wand = a.Wand;
 
                    this.OnVerteilungChanged(new valsaNo.Events.VerteilungChangedEventArgs(m));
                    this.AddAnschlussMatteTreeNode(m);
                }
            }
            //wird ein Bewehrungsanschluss geladen ist Anschluss (a) 
            //ein muss explizit einen BewehrungsAnschluss referenzieren
            if (a is Anschluesse.BewehrungsAnschluss)  {
                // The node goes under the area node of CurrentAnschlussBereich, after any mat
                // nodes added in the loop, so it ends up as the selected node.
                // CurrentBewehrungsAnschluss is set before it is given to bagc, so the grid edits
                // the same object that is held as current.
                a.Wand = this.projectStatus.CurrentWand;
                //füge den BewehrungsanschlussTreeNode hinzu
                this.AddBewehrungsAnschlussTreeNode((Anschluesse.BewehrungsAnschluss)a);

                //wechlse in den BewehrungsAnschluss Grid
                this.SwitchCurrentGridPanel(GridStatus.BewehrungsAnschluss);
                //setze den CurrentBewehrungsanschluss auf den geladenen BewehrungsAnschluss
                this.projectStatus.CurrentBewehrungsAnschluss = (Anschluesse.BewehrungsAnschluss)a;
                //setze den BewehrungsAnschlussGrid auf den CurrentBewehrungsAnschluss
                this.bagc.BewehrungsAnschluss = this.projectStatus.CurrentBewehrungsAnschluss;
            }
        }

        /// <summary>
        /// Fügt einen Anschluss als DeckenAnschluss der Wand hinzu 
        /// (das ist auch ein Anschluss nur mit dem Unterschied das hier nur oben ein Anschluss sein
        /// kann und nicht mehrere AnschlussBereiche existieren)
        /// </summary>
        /// <param name="anschlussToAdd">hinzuzufügender DeckenAnschluss</param>
        public void AddDeckenAnschluss(Anschluesse.Anschluss anschlussToAdd)
        {
            // This replaces any earlier ceiling connection of the current wall. Nodes of earlier
            // ceiling mats stay under the ceiling area; only RemoveDeckenAnschluss clears them.
            this.projectStatus.CurrentWand.DeckenAnschluss = anschlussToAdd;
   
            //wenn a eine Matte enthällt -> neuen Knoten hinzufügen
            foreach (Object obj in anschlussToAdd.AnschlussElemente)
            {
                if (obj is Matte)
                {
                  Matte m = (Matte)obj;
                  //setze die Wand der Matte
                  m.Wand = this.projectStatus.CurrentWand;

                  // The event is raised only after m.Wand is set, so the mat in the event args
                  // already belongs to the current wall.
                  this.OnVerteilungChanged(new valsaNo.Events.VerteilungChangedEventArgs(m));
                  this.AddDeckenAnschlussMatteTreeNode(m);
                }
            }
        }

        /// <summary>
        /// fügt eine neue Wand im ControlCenter hinzu.
        /// Die neu hinzugefügte Wand wird selektiert.
        /// Rechter und linker Knoten mit WandAussparungen, WandSchlitzen und 
        /// abgehenden Wänden werde darunter geschaltet.
        /// </summary>
        /// <param name="w"> hinzuzufügende Wand</param>
        private void AddWandTreeNode(Wand w)
        {
            //neuen Knoten für Wand anlegen
            TreeNode wandNode = new TreeNode();
            // Wall nodes are found by Tag, never by this text, so all walls can share the same
            // label.
            wandNode.Text = "Wand";
            wandNode.ImageIndex = 1;
            
            //neuen Knoten für Wand mit Verweis auf Wand belegen
            wandNode.Tag = w;
            // Every wall node has fixed children, and all Nodes[n] lookups in this file depend on
            // their order. 0 is openings, 1 slots, 2 branching walls and 3 sections. 4 is
            // connection reinforcement, with child 0 the wall area and child 1 the ceiling area. 5
            // is mesh reinforcement, with child 0 the front layer and child 1 the back layer.
            // Inserting or reordering a child here shifts every index used below.
            TreeNode[] tnCollection = new TreeNode[6];   

            //neue Knoten für Aussparungen, Wandschlitze, abgehenden Wände, 
            //Wandschnitte, Bewehrung [Decken/- und Wandanschlüsse] und Mattenbewehrungen anlegen.

            
            tnCollection[0] = new TreeNode(Properties.Resources.Aussparungen); 
            tnCollection[0].ImageIndex = 2;

            tnCollection[1] = new TreeNode(Properties.Resources.Wandschlitze);
            tnCollection[1].ImageIndex = 3;

            tnCollection[2] = new TreeNode(Properties.Resources.AbgehendeWaende);
            tnCollection[2].ImageIndex = 4;

            tnCollection[3] = new TreeNode(Properties.Resources.Schnitte);
            tnCollection[3].ImageIndex = 5;
            
            tnCollection[4] = new TreeNode(Properties.Resources.AnschlussBewehrung);
            tnCollection[4].ImageIndex = 12;          
            
            tnCollection[4].Nodes.AddRange(new TreeNode[]
                {
                    new TreeNode(Properties.Resources.WandBereich),
                    new TreeNode(Properties.Resources.DeckenBereich)
                });

            
            tnCollection[5] = new TreeNode(Properties.Resources.Mattenbewehrung);
            tnCollection[5].ImageIndex = 10;
            tnCollection[5].Nodes.AddRange(new TreeNode[]
                {
                    new TreeNode(Properties.Resources.VordereBewehrungslage),
                    new TreeNode(Properties.Resources.HintereBewehrungslage)
                });

            // The expand at the end looks up the node of projectStatus.CurrentWand, not w. So
            // CurrentWand must already be w when this is called. Otherwise another wall is
            // expanded, or with no match GetCurrentWandTreeNode returns null and Expand throws.
            wandNode.Nodes.AddRange(tnCollection);

            //Eintragen der Kind-Elemente

            this.treeView.Nodes[0].Nodes.Add(wandNode);
            //selektiere neu hinzugefügte Wand
            this.treeView.SelectedNode = wandNode;
            //den Wand oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
            //expandiere Projekt
            this.treeView.Nodes[0].Expand();
            //expandiere Wand
            this.GetCurrentWandTreeNode().Expand();
        }

        /// <summary>
        /// Fügt eine WandAussparung der aktuellen Wand im ControlCenter hinzu
        /// </summary>
        /// <param name="wa"> hinzuzufügende WandAussparung</param>
        private void AddWandAussparungsTreeNode(WandAussparung wa)
        {
            //neuen TreeNoten anlegen
            TreeNode aussparung = new TreeNode();
            //Bezeichnung für WandAussparung ist die Kombination von Breite und Höhe => speichert eindeutige Aussparung
            aussparung.Text = wa.Breite.ToString("0.00") + " x " + wa.Hoehe.ToString("0.00");
            //Image laden
            aussparung.ImageIndex = 6;
            //Tag auf wandAussparung setzen
            aussparung.Tag = wa;
            
            //Eintragen des Kind-Elements
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                // The node is attached only under the wall whose Tag equals CurrentWand, so the
                // caller must have made the owning wall current. With no match the node stays
                // detached and is still selected below. The same rule holds for the other Add
                // methods.
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[0].Nodes.Add(aussparung);
                }
            }
            //selektiere neu hinzugefügte WandAussparung
            this.treeView.SelectedNode = aussparung;
            //den WandAussparung oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }

        /// <summary>
        /// Fügt einen Wandschlitz der aktuellen Wand im ControlCenter hinzu
        /// </summary>
        /// <param name="ws"> hinzuzufügender Wandschlitz</param>
        private void AddWandSchlitzTreeNode(WandSchlitz ws)
        {
            //neuen TreeNoten anlegen
            TreeNode schlitz = new TreeNode();
            //Bezeichnung für WandSchlitz ist die Kombination von Breite, Höhe und Tiefe
            //=> speichert eindeutige WandSchlitz
            schlitz.Text = ws.Breite.ToString("0.00") + " x " + ws.Hoehe.ToString("0.00") + " x " + ws.Tiefe.ToString("0.00");
            //Image laden
            schlitz.ImageIndex = 7;
            //Tag auf wandSchlitz setzen
            schlitz.Tag = ws;
            
            //Eintragen des Kind-Elements
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[1].Nodes.Add(schlitz);
                }
            }
             //selektiere neu hinzugefügten WandSchlitz
            this.treeView.SelectedNode = schlitz;
            //den WandSchlitz oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }

        /// <summary>
        /// Fügt eine AbgehendeWand der aktuellen Wand im ControlCenter hinzu
        /// </summary>
        /// <param name="aw"> hinzuzufügende abgehende Wand</param>
        private void AddAbgehendeWandTreeNode(AbgehendeWand aw)
        {
            //neuen Treenote anlegen
            TreeNode wandAbg = new TreeNode();
            //Bezeichnung für AbgehendeWand ist das Argument aus dem Dialog
            //"Lage: 0.000 m"
            wandAbg.Text = "Lage: " + aw.Lage.ToString("0.00") + " m";
            //Image laden
            wandAbg.ImageIndex = 8;
            //Tag mit Verweis auf abgehende Wand setzen
            wandAbg.Tag = aw;
            
            //Eintragen des Kind-Elements
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[2].Nodes.Add(wandAbg);
                }
            }
              //selektiere neu hinzugefügte AbgehendeWand
            this.treeView.SelectedNode = wandAbg;
            //die abgehende Wand oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }

        /// <summary>
        /// Fügt einen Wandschnitt der aktuellen Wand im ControlCenter hinzu
        /// </summary>
        /// <param name="ws"> hinzuzufügender Wandschnitt</param>
        private void AddWandSchnittTreeNode(WandSchnitt ws)
        {
            //neuen TreeNoten anlegen
            TreeNode schnitt = new TreeNode();
            string beschriftung;
            //Bezeichnung für WandSchnitt ist die Angabe, ob horizontal
            //oder vertikal und die Buchstaben des Schnittes
            if (ws.Richtung == Ausrichtung.Horizontal)
            {
                // Bezeichnung appears on both sides. For example, Bezeichnung "A" gives
                // "Horizontal: A - A".
                beschriftung = "Horizontal: " + ws.Bezeichnung + " - " + ws.Bezeichnung;
            }
            else
            {
                beschriftung = "Vertikal: " + ws.Bezeichnung + " - " + ws.Bezeichnung;
            }
            schnitt.Text = beschriftung;
            //Image laden
            schnitt.ImageIndex = 9;
            //Tag mit Verweis auf Wandschnitt setzen
            schnitt.Tag = ws;
            
            //Eintragen des Kind-Elements
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[3].Nodes.Add(schnitt);
                }
            }
             //selektiere neu hinzugefügtes Wandschnitt
            this.treeView.SelectedNode = schnitt;
            //den Wandschnitt oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }

        /// <summary>
        /// Fügt eine Matte der Wand im ControlCenter hinzu (Mattenbewehrung)
        /// </summary>
        /// <param name="m">hinzuzufügende Matte</param>
        /// <param name="bewLage">Bewehrungslage</param>
        private void AddMatteTreeNode(Matte m, WandSeite bewLage)
        {
            //neuen TreeNode anlegen
            TreeNode newMatteTreeNode = new TreeNode();
            //einfach um eine leere Bezeichnung zu vermeiden einen schönen
            //Anzeigestring bauen
            string matteBezDefault = m.PositionsNummer.ToString();
            // The same emptiness check also picks the icon group in SetzeMattenTreeNodeImageIcon.
            if (m.PositionsBezeichnung != string.Empty)
            {
                matteBezDefault = m.PositionsBezeichnung;
            }

            // Example: PositionsNummer 3, empty PositionsBezeichnung and Bezeichnung "X" give
            // "Pos. 3 - X". A non-empty PositionsBezeichnung takes the place of the number.
            newMatteTreeNode.Text = "Pos. " + matteBezDefault + " - " + m.Bezeichnung;

            //TreeNode entsprechend des MattenArt-Flag Image laden
            SetzeMattenTreeNodeImageIcon(m, newMatteTreeNode);

            //Tag mit Verweis auf Matteersetzen
            newMatteTreeNode.Tag = m;
            
            //Eintragen des Kind-Elements
            if (bewLage == WandSeite.Aussen)
            {
                foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
                {
                    if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                    {
                        tn.Nodes[5].Nodes[0].Nodes.Add(newMatteTreeNode);
                    }
                }
            }
            else
            {
                foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
                {
                    if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                    {
                        tn.Nodes[5].Nodes[1].Nodes.Add(newMatteTreeNode);
                    }
                }
            }
            // Parent is only set if a wall node matched CurrentWand above. With no match the new
            // node is detached and this line throws. Expanding the layer node makes the new mat
            // visible before it is selected.
            newMatteTreeNode.Parent.Expand();

            //selektiere neu hinzugefügte Matte
            this.treeView.SelectedNode = newMatteTreeNode;
            //die Matte oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }

        /// <summary>
        /// Fügt einen AnschlussBereich der Wand im ControlCenter hinzu
        /// </summary>
        /// <param name="ab">hinzuzufügender AnschlussBereich</param>
        private void AddAnschlussBereichTreeNode(AnschlussBereich ab)
        {
            //neuen TreeNode anlegen
            TreeNode anschlussbereich = new TreeNode();
            anschlussbereich.Text = ab.AnschlussName;
            anschlussbereich.ImageIndex = 0;

            //Tag auf AnschlussBereich setzen
            anschlussbereich.Tag = ab ;   
            
            //Eintragen des Kind-Elements
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    //versucht die Methode den AnschlussBereichTreeNode der aktuellen
                    //Wand hinzuzufügen
                    try
                    {
                        // TreeNodeCollection.Add throws ArgumentException when the node already
                        // belongs to a tree. The stack trace is shown in a message box and the
                        // method still goes on to select the node.
                        tn.Nodes[4].Nodes[0].Nodes.Add(anschlussbereich);
                    } catch (ArgumentException ae)
                    {
                        MessageBox.Show(ae.StackTrace);
                    }
                    
                }
            }

            //selektiere neu hinzugefügten AnschlussBereich
            this.treeView.SelectedNode = anschlussbereich;
            //den AnschlussBereich oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }

        /// <summary>
        /// Fügt einen AnschlussBereichsTreeNode der aktuellen Wand unter den 
        /// CurrentAnschlussBereich im ControlCenter hinzu.
        /// </summary>
        /// <param name="m">hinzuzufügende Matte</param>
        private void AddAnschlussMatteTreeNode(Matte m)
        {
            //neuen TreeNode anlegen
            TreeNode anschlussbereichmattenbewehrung = new TreeNode();
            // Unlike AddMatteTreeNode, the label always uses PositionsNummer and the icon is
            // always 11, whatever PositionsBezeichnung or MattenArt hold.
            anschlussbereichmattenbewehrung.Text = "Pos. " + m.PositionsNummer.ToString() + " - " + m.Bezeichnung;
            anschlussbereichmattenbewehrung.ImageIndex = 11;
            //Tag auf Matte setzen
            anschlussbereichmattenbewehrung.Tag = m;
            //Eintragen des Kind-Elements

            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    // The mat goes under the area node whose Tag equals CurrentAnschlussBereich.
                    // That area therefore needs a node under the wall area of the current wall
                    // first (AddAnschlussBereichTreeNode). With no match the node stays detached
                    // but is still selected.
                    foreach (TreeNode tn_TN in tn.Nodes[4].Nodes[0].Nodes)
                    {
                        if (tn_TN.Tag.Equals(this.projectStatus.CurrentAnschlussBereich))
                        {
                            tn_TN.Nodes.Add(anschlussbereichmattenbewehrung);
                        }
                    }
                }
            }
                    //selektiere neu hinzugefügte Matte
            this.treeView.SelectedNode = anschlussbereichmattenbewehrung;
            //den TN der Mattenbewehrung oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }

        /// <summary>
        /// Fügt einen DeckenAnschlussTreeNode unter den DeckenBereich im ControlCenter hinzu
        /// </summary>
        /// <param name="m">hinzuzufügende DeckenAnschlussMatte</param>
        private void AddDeckenAnschlussMatteTreeNode(Matte m)
        {
            //neuen TreeNode anlegen
            TreeNode decken = new TreeNode();
            decken.Text = "Pos. " + m.PositionsNummer.ToString() + " - " + m.Bezeichnung;
           
            //TreeNode entsprechend der Falgs Image laden
            SetzeMattenTreeNodeImageIcon(m, decken);

            //Tag auf Matte setzen
            decken.Tag = m;
            //Eintragen des KindElements

            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[4].Nodes[1].Nodes.Add(decken);
                }
            }
             //selektiere neu hinzugefügte Matte
            this.treeView.SelectedNode = decken;
            //den TN der Mattenbewehrung oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }

        
        /// <summary>
        /// Fügt einen BewehrungsanschlussTreeNode unter den WandAnschlussBereich (fester Index 4) im ControlCenter hinzu.
        /// </summary>
        /// <param name="ba">hinzuzufügender BewehrungsAnschluss</param>
        private void AddBewehrungsAnschlussTreeNode(Anschluesse.BewehrungsAnschluss ba)
        {
            
            //neuen TreeNode anlegen
            TreeNode bewanschluss = new TreeNode();
            bewanschluss.Text = ba.Bezeichnung;
            bewanschluss.ImageIndex = 13;

            //Tag auf BewehrungsAnschluss setzen
            bewanschluss.Tag = ba;
            //Eintragen des Kind-Elements

            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    foreach (TreeNode tn_TN in tn.Nodes[4].Nodes[0].Nodes)
                    {
                        if (tn_TN.Tag.Equals(this.projectStatus.CurrentAnschlussBereich))
                        {
                            tn_TN.Nodes.Add(bewanschluss);
                        }
                    }
                }
            }
             //selektiere neu hinzugefügte BewAnschluss
            this.treeView.SelectedNode = bewanschluss;
            //den TN des BewehrungsAnschlusses oder selektierten Element (nicht Projekt) geben!
            this.treeView.Select();
        }
        #endregion

        #region Remove-Methods

        /// <summary>
        /// Löscht eine Wand aus der aktuellen Seite bzw. Projekt.
        /// </summary>
        /// <param name="w">zu löschende Wand</param>
        public void RemoveWand(Wand w)
        {
            // The node is removed while w is still in the project. Afterwards the first remaining
            // wall becomes current.
            this.RemoveWandTreeNode(w);
            this.projectStatus.CurrentProjekt.RemoveWand(w);

            // With no wall left, CurrentWand is not changed here; only the toolbar and menu
            // buttons are refreshed.
            if (this.projectStatus.CurrentProjekt.AnzahlWaende > 0)
            {
                this.projectStatus.CurrentWand = this.projectStatus.CurrentProjekt.Waende[0];
                // GetCurrentWandTreeNode relies on CurrentWand having been set on the line above.
                this.treeView.SelectedNode = this.GetCurrentWandTreeNode();
                //damit protperyGrid aktualisert wird auch wenn der WandTreeNode die Wand nicht selektiert.
                treeView.Select();
                this.SwitchCurrentGridPanel(GridStatus.Wand);
                this.wgc.Wand = this.projectStatus.CurrentWand;
                this.UpdateViewWithZoom();
            }
            this.UpdateAddToolbarAndMenueBtns();
        }

        /// <summary>
        /// Löscht eine WandAussparung aus der aktuellen Wand
        /// </summary>
        /// <param name="wa">zu löschende WandAussparung</param>
        public void RemoveWandAussparung(WandAussparung wa)
        {
            // The node lookup runs below the node of CurrentWand, so wa must belong to the current
            // wall. The order is node, then model entry, then the current element is cleared and
            // the grid returns to the wall.
            this.RemoveWandAussparungTreeNode(wa);
            this.projectStatus.CurrentWand.RemoveWandAussparung(wa);
            this.projectStatus.CurrentWandAussparung = null;
            this.wgc.Wand = this.projectStatus.CurrentWand;
            this.SwitchCurrentGridPanel(GridStatus.Wand);
            this.UpdateView();
        }

        /// <summary>
        /// Löscht einen WandSchlitz aus der aktuellen Wand
        /// </summary>
        /// <param name="ws">zu löschender WandSchlitz</param>
        public void RemoveWandSchlitz(WandSchlitz ws)
        {
            // Same order and the same precondition as RemoveWandAussparung.
            this.RemoveWandSchlitzTreeNode(ws);
            this.projectStatus.CurrentWand.RemoveWandSchlitz(ws);
            this.projectStatus.CurrentWandSchlitz = null;
            this.wgc.Wand = this.projectStatus.CurrentWand;
            this.SwitchCurrentGridPanel(GridStatus.Wand);
            this.UpdateView();
        }

        /// <summary>
        /// Löscht eine AbgehendeWand aus der aktuellen Wand
        /// </summary>
        /// <param name="aw">zu löschende AbgehendeWand</param>
        public void RemoveAbgehendeWand(AbgehendeWand aw)
        {
            // Same order and the same precondition as RemoveWandAussparung.
            this.RemoveAbgehendeWandTreeNode(aw);
            this.projectStatus.CurrentWand.RemoveAbgehendeWand(aw);
            this.projectStatus.CurrentAbgehendeWand = null;
            this.wgc.Wand = this.projectStatus.CurrentWand;
            this.SwitchCurrentGridPanel(GridStatus.Wand);
            this.UpdateView();
        }

        /// <summary>
        /// Löscht einen Wandschnitt aus der aktuellen Wand
        /// </summary>
        /// <param name="ws">zu löschender Wandschnitt</param>
        public void RemoveWandSchnitt(WandSchnitt ws)
        {
            // Same order and the same precondition as RemoveWandAussparung.
            this.RemoveWandSchnittTreeNode(ws);
            this.projectStatus.CurrentWand.RemoveWandSchnitt(ws);
            this.projectStatus.CurrentWandSchnitt = null;
            this.wgc.Wand = this.projectStatus.CurrentWand;
            this.SwitchCurrentGridPanel(GridStatus.Wand);
            this.UpdateView();
        }

        /// <summary>
        /// Löscht eine Matte aus der aktuellen Wand
        /// </summary>
        /// <param name="m">zu löschende Matte</param>
        public void RemoveMatte(Matte m)
        {
            // m must have a node in the current wall's tree. Otherwise GetMatteTreeNode returns
            // null and RemoveMatteTreeNode fails on its Parent.
            this.RemoveMatteTreeNode(m);
            this.projectStatus.CurrentWand.RemoveMatte(m);
            this.projectStatus.CurrentMatte = null;

            //prüfe, ob die Position noch existiert, wenn nicht -> entfernen
            bool posExists = this.positionsVerwaltung.DoesPositionStillExist(this,m.PositionsNummer);
            if (!posExists) {
                //entfernen
                this.positionsVerwaltung.Positionen.Remove(m.PositionsNummer);
            }
            this.wgc.Wand = this.projectStatus.CurrentWand;
            this.SwitchCurrentGridPanel(GridStatus.Wand);
            this.UpdateView();
        }

        /// <summary>
        /// Entfernt einen DeckenAnschluss aus der aktuellen Wand
        /// </summary>
        public void RemoveDeckenAnschluss()
        {
            // All nodes under the ceiling area are cleared, since a wall holds only one
            // DeckenAnschluss.
            this.RemoveDeckenAnschlussMatteTreeNode();
            //lösche Anschluss
            this.projectStatus.CurrentWand.DeckenAnschluss = null;
            //entferne nicht existente Positionsnummern            
            this.positionsVerwaltung.ClearAllNotExistingPositions(this);
            this.UpdateView();
        }

        /// <summary>
        /// Löscht einen AnschlussBereich aus der Anschlussbewehung der aktuellen Wand
        /// </summary>
        /// <param name="ab">zu löschender AnschlussBereich</param>
        public void RemoveAnschlussBereich(AnschlussBereich ab)
        {
            // The model entry goes first and the tree node second. The node lookup is by Tag, and
            // a missing node is skipped.
            this.projectStatus.CurrentWand.RemoveAnschlussBereich(ab);
            this.RemoveAnschlussBereichTreeNode(ab);            
            this.UpdateView();
        }

        /// <summary>
        /// Entfernt einen BewehrungsAnschluss aus dem aktuellen AnschlussBereich
        /// </summary>
        /// <param name="ba">zu entfernender BewehrungsAnschluss</param>
        public void RemoveBewehrungsAnschluss(Anschluesse.BewehrungsAnschluss ba)
        {
            // This searches the areas of ba.Wand, but RemoveBewehrungsAnschlussTreeNode searches
            // below the node of CurrentWand. Both must be the same wall for the model entry and
            // the tree node to go together.
            foreach (AnschlussBereich ab in ba.Wand.WandAnschlussBereiche)
            {
                //durchläuft alle Anschlüsse der Anschlussbereiche
                //sollte theoretisch nur einmal der Fall sein da der BewehrungsAnschluss
                //bis auf den referenzierten Anschlussbereich immer explizit das gleiche Objekt ist

                for (int j = 0; j < ab.Anschluesse.Count; j++)
                {
                    //hole aktuellen Anschluß
                    Anschluesse.Anschluss ak = ab.Anschluesse[j];
                    // Matching is done with Equals against ba. Only BewehrungsAnschluss entries
                    // are compared.
                    if (ak is Anschluesse.BewehrungsAnschluss)
                    {
                        //vergleiche den Anschluss mit dem zu entfernenden BewehrungsAnschluss
                        if (ak.Equals(ba))  {
                            //entferne BewehrungsAnschluss aus Anschlussbereich
                            ab.RemoveAnschluss(ba);
                            //entferne BewehrungsAnschlussKnoten aus Wand => Projekt
                            this.RemoveBewehrungsAnschlussTreeNode(ba);                          
                        }
                    }
                }
            }
            
            this.UpdateView();
        }

        /// <summary>
        /// Löscht den WandTreeNode aus dem ControlCenter
        /// </summary>
        /// <param name="w">zu löschende Wand</param>
        private void RemoveWandTreeNode(Wand w)
        {
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(w))
                {
                    this.treeView.Nodes[0].Nodes.Remove(tn);
                    break;
                }
            }
        }

        /// <summary>
        /// Löscht eine WandAussparung der aktuellen Wand im ControlCenter
        /// </summary>
        /// <param name="wa">zu löschende WandAussparung</param>
        private void RemoveWandAussparungTreeNode(WandAussparung wa)
        {
            TreeNode wandaussparung = null;
            foreach (TreeNode tn in this.GetCurrentAussparungsRootNode().Nodes)
            {
                if (tn.Tag.Equals(wa))
                {
                    wandaussparung = tn;
                }
            }

            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[0].Nodes.Remove(wandaussparung);
                }
            }
        }

        /// <summary>
        /// Löscht einen WandSchlitz der aktuellen Wand im ControlCenter
        /// </summary>
        /// <param name="ws">zu löschender WandSchlitz</param>
        private void RemoveWandSchlitzTreeNode(WandSchlitz ws)
        {
            //zu lösender WandSchlitz im ControlCenter
            TreeNode wandschlitz = null;
            //ermittle den aktuellen WandSchlitzTreeNode
            foreach (TreeNode tn in this.GetCurrentWandSchlitzRootNode().Nodes)
            {
                if (tn.Tag.Equals(ws))
                {
                    wandschlitz = tn;
                }
            }
            //löse WandSchlitz aus ControlCenter (Projekt)
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[1].Nodes.Remove(wandschlitz);
                }
            }
        }

        /// <summary>
        /// Löscht eine abgehende Wand der aktuellen Wand im ControlCenter 
        /// (wird direkt aus dem Projekt heraus gelöscht)
        /// </summary>
        /// <param name="aw">zu löschende abgehende Wand</param>
        private void RemoveAbgehendeWandTreeNode(AbgehendeWand aw)
        {
            TreeNode abgehendewand = null;
            foreach (TreeNode tn in this.GetCurrentAbgehendeWaendeRootNode().Nodes)
            {
                if (tn.Tag.Equals(aw))
                {
                    abgehendewand = tn;
                }
            }

            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[2].Nodes.Remove(abgehendewand);
                }
            }
        }

        /// <summary>
        /// Löscht einen Wandschnitt der aktuellen Wand im ControlCenter
        /// </summary>
        /// <param name="ws">zu löschender Wandschnitt</param>
        private void RemoveWandSchnittTreeNode(WandSchnitt ws)
        {
            // If no section node has ws as its Tag, wandschnitt keeps the selected node and that
            // node is removed from the sections group instead.
            TreeNode aktSelectedNode = this.treeView.SelectedNode;
            //zu lösender Wandschnitt im ControlCenter
            TreeNode wandschnitt = aktSelectedNode;
            //ermittle den aktuellen WandschnittTreeNode
            foreach (TreeNode tn in this.GetCurrentSchnitteRootNode().Nodes)
            {
                if (tn.Tag.Equals(ws))
                {
                    wandschnitt = tn;
                }
            }
            //löse Wandschnitt aus ControlCenter (Projekt)
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    tn.Nodes[3].Nodes.Remove(wandschnitt);
                }
            }
        }

        /// <summary>
        /// Löscht einen MatteTreeNode aus dem ControlCenter
        /// </summary>
        /// <param name="m">zu löschende Matte</param>
        private void RemoveMatteTreeNode(Matte m)
        {
            TreeNode matte = this.GetMatteTreeNode(m);
            //löse Matte in ControlCenter aus (Projekt)
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    //Vordere Bewehrungslage gefunden => entferne Knoten
                    if (matte.Parent.Text.Equals(Properties.Resources.VordereBewehrungslage))
                    {
                        tn.Nodes[5].Nodes[0].Nodes.Remove(matte);
                    }
                    else
                    {
                        //Hintere Bewehrungslage gefunden => entferne Knoten
                        tn.Nodes[5].Nodes[1].Nodes.Remove(matte);
                    }
                }
            }
        }

        /// <summary>
        /// Löscht die DeckenanschlussTreeNodes der aktuellen Wand im ControlCenter
        /// </summary>
        private void RemoveDeckenAnschlussMatteTreeNode()
        {
            // Nodes[4].Nodes[1] is the ceiling area of the current wall.
            TreeNode deckenAnschluss = this.GetCurrentWandTreeNode().Nodes[4].Nodes[1];
            deckenAnschluss.Nodes.Clear();
        }

        /// <summary>
        /// Lösche den AnschlussBereichTreeNode aus dem aktuellen AnschlussBewehrungsTreeNode
        /// </summary>
        /// <param name="ab">zu löschender AnschlussBereich</param>
        private void RemoveAnschlussBereichTreeNode(AnschlussBereich ab)
        {
            TreeNode anschlussbereich = this.GetAnschlussBereichTreeNode(ab);
            if (anschlussbereich != null)
            {
                anschlussbereich.Remove();
            }
        }

        /// <summary>
        /// Entfernt den BewehrungsAnschlussTreeNode aus dem NFallTreeNode im ControlCenter
        /// </summary>
        /// <param name="ba">zu löschender BewehrungsAnschluss</param>
        private void RemoveBewehrungsAnschlussTreeNode(Anschluesse.BewehrungsAnschluss ba)
        {
            // Only nodes two levels below the wall area are checked, that is, the children of each
            // connection area.
            foreach (TreeNode tn in this.GetAnschlussBewehrungTreeNode().Nodes[0].Nodes)
            {
                foreach (TreeNode tn_TN in tn.Nodes)
                {
                    if (tn_TN.Tag.Equals(ba))
                    {
                        tn.Nodes.Remove(tn_TN);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The element of each selected node is removed according to the type of its Tag. Walls,
        /// group nodes and nodes of other types are ignored. Each Remove call refreshes the view on
        /// its own.
        /// </summary>
        public void RemoveSelectedObjects()
        {
          for (int i = 0; i < this.treeView.SelectedNodes.Count; i++)
          {
            object tag = this.treeView.SelectedNodes[i].Tag; 

            if (tag is WandAussparung)
            {
              RemoveWandAussparung((WandAussparung)tag);
            }
            else if (tag is WandSchlitz)
            {
              RemoveWandSchlitz((WandSchlitz)tag);
            }
            else if (tag is AbgehendeWand)
            {
              RemoveAbgehendeWand((AbgehendeWand)tag);
            }
            else if (tag is WandSchnitt)
            {
              RemoveWandSchnitt((WandSchnitt)tag);
            }
            else if (tag is AnschlussBereich)
            {
              RemoveAnschlussBereich((AnschlussBereich)tag);
            }
            else if (tag is Matte)
            {
              RemoveMatte((Matte)tag);
            }
            else if (tag is Anschluesse.BewehrungsAnschluss)
            {
              RemoveBewehrungsAnschluss((Anschluesse.BewehrungsAnschluss)tag);
            }
          }
        }

        #endregion

        #region Funktionen

        /// <summary>
        /// Anhand der Flag MattenArt wird das Image angepasst
        /// </summary>
        /// <param name="m">Matte für Image-Auswertung</param>
        /// <param name="mTreeNode">TreeNode, der entsprechend der bool LV belegt wird</param>
        private void SetzeMattenTreeNodeImageIcon(Matte m, TreeNode mTreeNode)
        {
            //abhängig von Pos.Nr -> imageListe laden
            if (m.PositionsBezeichnung != string.Empty)
            {
                //Hintermatte                  
                if ((m.MattenArt == MattenArt.LAGERMATTE) || (m.MattenArt == MattenArt.FORWA2000))
                {
                    // There are two sets of three icons. A non-empty PositionsBezeichnung uses 18,
                    // 17 or 14, and an empty one uses 15, 16 or 11. Within each set, MattenArt
                    // Matte or Hintermatte is checked first, then whether MattenStaebe has
                    // entries.
                    mTreeNode.ImageIndex = 18;
                }
                else
                {
                    //Hinterstab
                    if (m.MattenStaebe.Count > 0)
                    {
                        mTreeNode.ImageIndex = 17;
                    }
                    else
                    {
                        mTreeNode.ImageIndex = 14;
                    }
                }
            }
            else
            {
                //Hintermatte                  
                if ((m.MattenArt == MattenArt.LAGERMATTE) || (m.MattenArt == MattenArt.FORWA2000))
                {
                    mTreeNode.ImageIndex = 15;
                }
                else
                {
                    //Hinterstab
                    if (m.MattenStaebe.Count > 0)
                    {
                        mTreeNode.ImageIndex = 16;
                    }
                    else
                    {
                        mTreeNode.ImageIndex = 11;
                    }
                }
            }
        }

        /// <summary>
        /// ermittelt den WandTreeNode der aktuellen Wand
        /// </summary>
        /// <returns>aktualle Wand</returns>
        private TreeNode GetCurrentWandTreeNode()
        {
            // This returns the first wall node whose Tag equals CurrentWand.
            foreach (TreeNode tn in this.treeView.Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWand))
                {
                    return tn;
                }
            }
            // When nothing matches it returns null, and the root-node getters below then throw a
            // NullReferenceException.
            return null;
        }

        /// <summary>
        /// ermittelt den AussparungsRoot-TreeNode der aktuellen Wand
        /// </summary>
        /// <returns>AussparungsRoot-TreeNode</returns>
        private TreeNode GetCurrentAussparungsRootNode()
        {
            // The index follows the fixed child order set up in AddWandTreeNode.
            return this.GetCurrentWandTreeNode().Nodes[0];
        }

        /// <summary>
        /// ermittelt den WandSchlitzRoot-TreeNode der aktuellen Wand
        /// </summary>
        /// <returns>WandSchlitzRoot-TreeNode</returns>
        private TreeNode GetCurrentWandSchlitzRootNode()
        {
            return this.GetCurrentWandTreeNode().Nodes[1];
        }


        /// <summary>
        /// ermittelt den TreeNode des aktuellen WandSchlitzes
        /// </summary>
        /// <returns>aktueller WandSchlitz TreeNode</returns>
        private TreeNode GetCurrentWandSchlitzTreeNode()
        {
            foreach (TreeNode tn in this.GetCurrentWandSchlitzRootNode().Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWandSchlitz))
                {
                    return tn;
                }
            }
            // Unlike GetCurrentWandTreeNode, the element lookups throw TreeNodeNotFoundException
            // instead of returning null.
            throw new Exceptions.TreeNodeNotFoundException("Der Knoten für den entsprechenden Wandschlitz konnte nicht gefunden werden.");
        }


        /// <summary>
        /// ermittelt den AbgehendeWändeRoot-TreeNode der aktuellen Wand
        /// </summary>
        /// <returns>AbgehendeWändeRoot-TreeNode</returns>
        private TreeNode GetCurrentAbgehendeWaendeRootNode()
        {
            return this.GetCurrentWandTreeNode().Nodes[2];
        }

        /// <summary>
        /// ermittelt den TreeNode der aktuellen abgehenden Wand
        /// </summary>
        /// <returns>aktuelle abgehende Wand</returns>
        private TreeNode GetCurrentAbgehendeWaendeTreeNode()
        {
            foreach (TreeNode tn in this.GetCurrentAbgehendeWaendeRootNode().Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentAbgehendeWand))
                {
                    return tn;
                }
            }
            throw new Exceptions.TreeNodeNotFoundException("Der Knoten für die entsprechende abgehende Wand konnte nicht gefunden werden.");
        }

        /// <summary>
        /// ermittelt den WandSchnittRoot-TreeNode der aktuellen Wand
        /// </summary>
        /// <returns>WandSchnittRoot-TreeNode</returns>
        private TreeNode GetCurrentSchnitteRootNode()
        {
            return this.GetCurrentWandTreeNode().Nodes[3];
        }

        /// <summary>
        /// ermittelt den TreeNode des aktuellen WandSchnitts
        /// </summary>
        /// <returns>aktueller WandSchnitt TreeNode</returns>
        private TreeNode GetCurrentSchnitteTreeNode()
        {
            foreach (TreeNode tn in this.GetCurrentSchnitteRootNode().Nodes)
            {
                if (tn.Tag.Equals(this.projectStatus.CurrentWandSchnitt))
                {
                    return tn;
                }
            }
            throw new Exceptions.TreeNodeNotFoundException("Der Knoten für den entsprechenden Wandschnitt konnte nicht gefunden werden.");
        }

        /// <summary>
        /// ermittelt den AnschlussBewehrungTreeNode der aktuellen Wand
        /// </summary>
        /// <returns>AnschlussBewehrungTreeNode</returns>
        private TreeNode GetAnschlussBewehrungTreeNode()
        {
            // Child 4 holds the wall area at 0 and the ceiling area at 1.
            return this.GetCurrentWandTreeNode().Nodes[4];
        }

        /// <summary>
        /// ermittelt den MattenBewehrungTreeNode der aktuellen Wand
        /// </summary>
        /// <returns>MattenBewehrungTreeNode</returns>
        private TreeNode GetMattenBewehrungTreeNode()
        {
            // Child 5 holds the front layer at 0 and the back layer at 1.
            return this.GetCurrentWandTreeNode().Nodes[5];
        }

        /// <summary>
        /// ermittelt den TreeNode zu der übergebenen Matte
        /// </summary>
        /// <param name="m">übergebene Matte</param>
        /// <returns>TreeNode zur übergebenen Matte</returns>
        private TreeNode GetMatteTreeNode(Matte m)
        {
            // All four groups are scanned and the last match wins. Only the current wall is
            // searched, and null is returned when m has no node there.
            TreeNode mTN = null;
	
            //suche in den AnschlussMattenBewehrungsTN
            foreach (TreeNode tn in this.GetAnschlussBewehrungTreeNode().Nodes[0].Nodes)
            {
                foreach (TreeNode tn_TN in tn.Nodes)
                {
                    if (tn_TN.Tag.Equals(m))
                    {
                        mTN = tn_TN;
                    }
                }
            }	
	 
            //suche nach DeckenAnschluss
            foreach (TreeNode tn in this.GetAnschlussBewehrungTreeNode().Nodes[1].Nodes)
            {
                if (tn.Tag.Equals(m))
                {
                    mTN = tn;
                }	    
            }

            //vordere Bewehrungslage
            foreach (TreeNode tn in this.GetMattenBewehrungTreeNode().Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(m) )
                {
                    mTN = tn;
                }
            }

            //hintere Bewehrungslage
            foreach (TreeNode tn in this.GetMattenBewehrungTreeNode().Nodes[1].Nodes)
            {
                if (tn.Tag.Equals(m))
                {
                    mTN = tn;
                }
            }

            return mTN;
        }

        /// <summary>
        /// ermittelt den TreeNode zu dem übergebenen AnschlussBereich
        /// </summary>
        /// <param name="ab">übergebener AnschlussBereich</param>
        /// <returns>TreeNode zum übergebenen AnschlussBereich</returns>
        private TreeNode GetAnschlussBereichTreeNode(AnschlussBereich ab)
        {
            // The result stays null when no area node under the wall area has ab as its Tag.
            TreeNode abTN = null;

            foreach (TreeNode tn in this.GetAnschlussBewehrungTreeNode().Nodes[0].Nodes)
            {
                if (tn.Tag.Equals(ab))
                {
                    abTN = tn;
                }
            }            
            
            return abTN;
        }
        #endregion
    }
}
