/*
 * Handles edits made in the property grids and the dialogs that work on the current project
 * objects. Each Edit method takes the grid's change event, uses e.id to know which row changed and
 * writes e.value, or a choice index, into the object held by projectStatus: wall, opening, slot,
 * connecting wall, section, mat, mat range or reinforcement connection. Where a row feeds a tree
 * label, the matching TreeNode text is rebuilt. The edited object is then handed back to its
 * controller field (wgc, wagc, wsgc, awgc, sgc, mgc, bvgc, bagc) before the view is redrawn.
 * Mat-range edits run VerlegeMattenInBereich again after every change so the pending layout in
 * zuVerlegendeMatten stays current, and ApplyVerlegung adds those mats to the wall. The dialog
 * methods save the current mat and the pending list before showing and restore both on Cancel.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using alraNor;
using raltaVia.Dialoge;


namespace valsaNo
{
	/// <summary>
	/// Zusammenfassung für Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form{

//Funktionen für das Rightmenu der einzelnen Eingabe-Controller

        public void EditWand(AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            int deckenlagerungIndex = 0;
            // The row 6 choice is read on every event, even when another row changed, because case
            // 6 maps the choice index and not e.value.
            deckenlagerungIndex = wandGrid.GetSelectedIndex(6);

            // e.id is the grid row that changed. The casts on e.value below assume each row
            // delivers a boxed value of exactly that type; unboxing to another type throws
            // InvalidCastException.
            switch(e.id)
            {
                case 1: projectStatus.CurrentWand.Bezeichnung = (string)e.value;
                        // Renaming the wall also relabels its tree node so the tree shows the new
                        // name.
                        SetWandTreeNodeBezeichnung(projectStatus.CurrentWand.Bezeichnung);
                        break;
                case 8: projectStatus.CurrentWand.BauteilFaktor = (int)e.value;
                        break;
                case 9: projectStatus.CurrentWand.BetonUeberdeckungAussen = (double)e.value;
                        break;
                case 10: projectStatus.CurrentWand.BetonUeberdeckungInnen = (double)e.value;
                        break;

                //...Laenge
                case 2: projectStatus.CurrentWand.Laenge = (double)e.value;
                        break;
                //...Hoehe
                case 3: projectStatus.CurrentWand.Hoehe = (double)e.value;
                        break;
                //...Dicke
                case 4: projectStatus.CurrentWand.Dicke = (double)e.value;
                        break;
                //...Decken-Oberkante
                case 5: projectStatus.CurrentWand.DeckenDickeOben = (double)e.value;

                        // A positive top slab thickness is never left with DeckenLager.None. For
                        // example, with bearing None, entering 0.20 switches it to Durchlaufend.
                        // Entering 0 does not reset the bearing here; only case 6 index 0 does
                        // that.
                        if (projectStatus.CurrentWand.DeckenDickeOben > 0 && projectStatus.CurrentWand.DeckenLagerung == DeckenLager.None)
                        {
                            projectStatus.CurrentWand.DeckenLagerung = DeckenLager.Durchlaufend;
                        }
                        break;
                //...Wandart
                case 6: if (deckenlagerungIndex == 0)
                        {
                            // Choosing no bearing also zeroes the top slab thickness. This is the
                            // reverse of the rule in case 5, so the two values stay consistent in
                            // both directions.
                            projectStatus.CurrentWand.DeckenLagerung = DeckenLager.None;
                            projectStatus.CurrentWand.DeckenDickeOben = 0;
                        }
                        else if (deckenlagerungIndex == 1)
                        {
                            // Indices 1 to 3 call CheckDeckenDicke before setting the bearing
                            // type. Any other index leaves the bearing unchanged.
                            CheckDeckenDicke();
                            projectStatus.CurrentWand.DeckenLagerung = DeckenLager.Durchlaufend;
                        }
                        else if (deckenlagerungIndex == 2)
                        {
                            CheckDeckenDicke();
                            projectStatus.CurrentWand.DeckenLagerung = DeckenLager.EndLagerVorne;
                        }

                        else if (deckenlagerungIndex == 3)
                        {
                            CheckDeckenDicke();
                            projectStatus.CurrentWand.DeckenLagerung = DeckenLager.EndLagerHinten;
                        }
                        break;
                //...Decken-Unterkante
                case 7: projectStatus.CurrentWand.DeckenDickeUnten = (double)e.value;
                        break;
                case 11: projectStatus.CurrentWand.ZeigeHinteransicht = (bool)e.value;
                        break;
                default: break;
            }
            // The controller gets the updated wall before the redraw. Wall edits redraw with
            // UpdateViewWithZoom, while most other edits use UpdateView.
            wgc.Wand = projectStatus.CurrentWand;
            UpdateViewWithZoom();
        }

        public void EditAussparung(AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            int schlitzseiteIndex = 0;
            // Row 1 index 0 sets Typ.RECHTECK and 1 sets Typ.KREIS; other indices keep
            // the type.
            schlitzseiteIndex = aussparungsGrid.GetSelectedIndex(1);

            switch(e.id)
            {
                // The type comes from the row's selected index, not from e.value.
                case 1: if (schlitzseiteIndex == 0)
                        {
                            projectStatus.CurrentWandAussparung.AussparungsTyp = WandAussparung.Typ.RECHTECK;
                        }
                        if (schlitzseiteIndex == 1)
                        {
                            projectStatus.CurrentWandAussparung.AussparungsTyp = WandAussparung.Typ.KREIS;
                        }
                        break;

                case 2: projectStatus.CurrentWandAussparung.X = (double)e.value;
                        break;

                case 3: projectStatus.CurrentWandAussparung.Y = (double)e.value;
                        break;

                // The tree label is rebuilt from both width and height, so a width change keeps
                // the height part. For example, 1.2 and 0.8 give "1.20 x 0.80", with the current
                // culture's decimal separator.
                case 4: projectStatus.CurrentWandAussparung.Breite = (double)e.value;
                        //...Aussparungsparameter im TreeView aktualisieren
                        foreach (TreeNode node in GetCurrentAussparungsRootNode().Nodes)
                        {
                            // Only nodes under the current opening root whose Tag equals the
                            // current opening are relabelled. If several nodes match, each one is
                            // updated.
                            if (node.Tag.Equals(projectStatus.CurrentWandAussparung))
                            {
                                node.Text = projectStatus.CurrentWandAussparung.Breite.ToString("0.00") + " x " + projectStatus.CurrentWandAussparung.Hoehe.ToString("0.00");
                            }
                        }

                        break;

                // A height change rebuilds the same "width x height" label as case 4.
                case 5: projectStatus.CurrentWandAussparung.Hoehe = (double)e.value;
                        //...Aussparungsparameter im TreeView aktualisieren
                        foreach (TreeNode node in GetCurrentAussparungsRootNode().Nodes)
                        {
                            if (node.Tag.Equals(projectStatus.CurrentWandAussparung))
                            {
                                node.Text = projectStatus.CurrentWandAussparung.Breite.ToString("0.00") + " x " + projectStatus.CurrentWandAussparung.Hoehe.ToString("0.00");
                            }
                        }

                        break;

                default: break;
            }
            wagc.WandAussparung = projectStatus.CurrentWandAussparung;
            UpdateView();
        }

        /// <summary>
        /// Änderungen für die Wand-Schlitze.
        /// </summary>
        /// <param name="e"></param>
        public void EditSchlitz(AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            int schlitzseiteIndex;
            // The side choice in row 6 is read up front for case 6. Any index other than 0 or 1
            // leaves Seite unchanged.
            schlitzseiteIndex = wandSchlitzGrid.GetSelectedIndex(6);

            // The slot's tree node is fetched once, before the switch, and cases 3 to 5 relabel it
            // directly.
            TreeNode schlitzNode = GetCurrentWandSchlitzTreeNode();

            switch(e.id)
            {
                case 1: //...x-Lage bearbeiten
                        projectStatus.CurrentWandSchlitz.X = (double)e.value;

                        break;

                case 2: //...z-Lage bearbeiten
                        projectStatus.CurrentWandSchlitz.Y = (double)e.value;

                        break;

                case 3: //...x-Ausdehnung
                        // Width, height and depth changes all rebuild the full three-part label.
                        // For example, 0.1, 0.2 and 0.05 give "0.10 x 0.20 x 0.05".
                        projectStatus.CurrentWandSchlitz.Breite = (double)e.value;
                        //...Schlitzparameter im TreeView aktualisieren
                        schlitzNode.Text = projectStatus.CurrentWandSchlitz.Breite.ToString("0.00") + " x " + projectStatus.CurrentWandSchlitz.Hoehe.ToString("0.00") + " x " + projectStatus.CurrentWandSchlitz.Tiefe.ToString("0.00");
                        
                        break;

                case 4: //...z-Ausdehnung
                        projectStatus.CurrentWandSchlitz.Hoehe = (double)e.value;
                        //...Schlitzparameter im TreeView aktualisieren
                        schlitzNode.Text = projectStatus.CurrentWandSchlitz.Breite.ToString("0.00") + " x " + projectStatus.CurrentWandSchlitz.Hoehe.ToString("0.00") + " x " + projectStatus.CurrentWandSchlitz.Tiefe.ToString("0.00");
                        
                        break;

                case 5: //...y-Ausdehnung
                        projectStatus.CurrentWandSchlitz.Tiefe = (double)e.value;
                        //...Schlitzparameter im TreeView aktualisieren
                        schlitzNode.Text = projectStatus.CurrentWandSchlitz.Breite.ToString("0.00") + " x " + projectStatus.CurrentWandSchlitz.Hoehe.ToString("0.00") + " x " + projectStatus.CurrentWandSchlitz.Tiefe.ToString("0.00");

                        break;

                case 6: //...Schlitzseite
                        // Index 0 is WandSeite.Aussen and 1 is Hinten, the same mapping used for
                        // the connecting wall side.
                        if (schlitzseiteIndex == 0)
                        {
                            projectStatus.CurrentWandSchlitz.Seite = WandSeite.Aussen;
                            
                        }

                        if (schlitzseiteIndex == 1)
                        {
                            projectStatus.CurrentWandSchlitz.Seite = WandSeite.Innen;

                        }

                        
                        break;

                default: break;
            }
            wsgc.WandSchlitz = projectStatus.CurrentWandSchlitz;
            UpdateView();
        }

        public void EditAbgehendeWand(AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            int seitenIndex;
            // The row 4 side choice is read before the switch so case 4 can map the index to a
            // WandSeite.
            seitenIndex = abgehendeWandGrid.GetSelectedIndex(4);

            switch(e.id)
            {
                case 1: //...Postion auf Wand anpassen
                        projectStatus.CurrentAbgehendeWand.Lage = (double)e.value;
                        // Each matching node under the connecting-walls root is relabelled with
                        // the new position. For example, 1.5 gives "Lage: 1.50 m".
                        foreach (TreeNode node in GetCurrentAbgehendeWaendeRootNode().Nodes)
                        {
                            if (node.Tag.Equals(projectStatus.CurrentAbgehendeWand))
                            {
                                node.Text = "Lage: " + projectStatus.CurrentAbgehendeWand.Lage.ToString("0.00") + " m";
                            }
                        }
                        break;

                // Dicke and Hoehe are set through a cast to Wand, so the current connecting wall
                // must be a Wand at run time; otherwise the cast throws InvalidCastException.
                case 3: //...Dicke anpassen
                        ((Wand)projectStatus.CurrentAbgehendeWand).Dicke = (double)e.value;
                        break;

                case 2: //...Höhe anpassen
                        ((Wand)projectStatus.CurrentAbgehendeWand).Hoehe = (double)e.value;
                        break;

                case 4: //...Seite am Abgehende-Wand-Element anpassen
                        // Index 0 maps to Aussen and 1 to Innen. Other indices keep the current
                        // side.
                        if (seitenIndex == 0)
                        {
                            projectStatus.CurrentAbgehendeWand.Seite = alraNor.WandSeite.Aussen;
                        }
                        if (seitenIndex == 1)
                        {
                            projectStatus.CurrentAbgehendeWand.Seite = alraNor.WandSeite.Innen;
                        }
                        break;

                case 5: //...Arbeitsfuge
                        projectStatus.CurrentAbgehendeWand.HasArbeitsFuge = (bool)e.value;
                        break;

                default: break;
            }
            awgc.AbgehendeWand = projectStatus.CurrentAbgehendeWand;
            UpdateView();
        }

        public void EditSchnitt(AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            // Only a direction change (case 3) sets repaint, which selects the zoomed redraw at
            // the end.
            bool repaint = false;
            int richtungsIndex;
            richtungsIndex = wandSchnittGrid.GetSelectedIndex(3);

            switch(e.id)
            {
                // A rename also reapplies the direction from row 3 and rewrites the tree label,
                // which repeats the name on both sides of the dash. For example, "A" with index 0
                // gives "Horizontal: A - A". If the index is neither 0 nor 1, neither the
                // direction nor the label changes.
                case 1: projectStatus.CurrentWandSchnitt.Bezeichnung = (string)e.value;

                        if (richtungsIndex == 0)
                        {
                            projectStatus.CurrentWandSchnitt.Richtung = Ausrichtung.Horizontal;
                            //...aktuelle Schnittbezeichnung im TreeView anpassen
                            TreeNode node = GetCurrentSchnitteTreeNode();
                            node.Text = "Horizontal: " + projectStatus.CurrentWandSchnitt.Bezeichnung + " - " + projectStatus.CurrentWandSchnitt.Bezeichnung;
                        }
                        if (richtungsIndex == 1)
                        {
                            projectStatus.CurrentWandSchnitt.Richtung = Ausrichtung.Vertikal;
                            //...aktuelle Schnittbezeichnung im TreeView anpassen
                            TreeNode node = GetCurrentSchnitteTreeNode();
                            node.Text = "Vertikal: " + projectStatus.CurrentWandSchnitt.Bezeichnung + " - " + projectStatus.CurrentWandSchnitt.Bezeichnung;
                        }

                        break;

                case 2: projectStatus.CurrentWandSchnitt.Lage = (double)e.value;
                        break;

                // Uses the same index-to-direction mapping and label format as the rename case,
                // and also requests the zoomed redraw.
                case 3: if (richtungsIndex == 0)
                        {
                            projectStatus.CurrentWandSchnitt.Richtung = Ausrichtung.Horizontal;
                            //...aktuelle Schnittbezeichnung im TreeView anpassen
                            TreeNode node = GetCurrentSchnitteTreeNode();
                            node.Text = "Horizontal: " + projectStatus.CurrentWandSchnitt.Bezeichnung + " - " + projectStatus.CurrentWandSchnitt.Bezeichnung;
                        }
                        if (richtungsIndex == 1)
                        {
                            projectStatus.CurrentWandSchnitt.Richtung = Ausrichtung.Vertikal;
                            //...aktuelle Schnittbezeichnung im TreeView anpassen
                            TreeNode node = GetCurrentSchnitteTreeNode();
                            node.Text = "Vertikal: " + projectStatus.CurrentWandSchnitt.Bezeichnung + " - " + projectStatus.CurrentWandSchnitt.Bezeichnung;
                        }
                        repaint = true;
                        break;

                default: break;
            }

            // The controller gets the section whatever the row, then one of the two redraws runs.
            sgc.WandSchnitt = projectStatus.CurrentWandSchnitt;

            if (repaint)
            {
                UpdateViewWithZoom();
            }
            else
            {
                UpdateView();
            }
        }

        public void EditMatte(AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            int lagermattenIndex = 0;
            int spezialmattenIndex = 0;
            int strichRichtungIndex = 0;

            // Row 1 holds the mat kind, row 3 the mat chosen from the current name list, and row 6
            // the direction choice. All three are read before the switch, so they reflect the grid
            // before any list is replaced below.
            lagermattenIndex = matteGrid.GetSelectedIndex(1);
            spezialmattenIndex = matteGrid.GetSelectedIndex(3);
            strichRichtungIndex = matteGrid.GetSelectedIndex(6);

            Matte mNeu, mNeu2, mNeu3, mMove;
            TreeNode mattenbewehrungsNode;
            bool isNewSpezial;

            switch(e.id)
            {
                // Row 1 index 0 selects MattenArt.SPEZIALMATTE, 1 Lager from the default list, and 2
                // neue_Lager from forwa2000List. Each loads the matching name list into the
                // controller before a mat is picked from it.
                case 1: if (lagermattenIndex == 0)
                        {
                            projectStatus.CurrentMatte.MattenArt = MattenArt.SPEZIALMATTE;
                            mgc.MattenAuswahl = GetSpezialMattenNames();
        
                            //...neue Spezialmatte anlegen
                            mNeu = new Matte(0, 0, 3, 2.50, .25, 0.2);

                            // Position and rotations are copied into the new template first, so
                            // the values passed to ApplyValuesFrom carry the current mat's own
                            // placement.
                            mNeu.X = projectStatus.CurrentMatte.X;
                            mNeu.Y = projectStatus.CurrentMatte.Y;
                            mNeu.Z = projectStatus.CurrentMatte.Z;
                            mNeu.XRotation = projectStatus.CurrentMatte.XRotation;
                            mNeu.YRotation = projectStatus.CurrentMatte.YRotation;
                            mNeu.ZRotation = projectStatus.CurrentMatte.ZRotation;

                            projectStatus.CurrentMatte.ApplyValuesFrom(mNeu);
                        }
                        if (lagermattenIndex == 1)
                        {
                            projectStatus.CurrentMatte.MattenArt = MattenArt.LAGERMATTE;
                            // spezialmattenIndex was read before this list was loaded, so it
                            // indexes the new name array. An index past its Length throws
                            // IndexOutOfRangeException.
                            mgc.MattenAuswahl = GetLagerMattenNames();

                            //...neue Lagermatte anlegen
                            mNeu2 = CloneMatteFromList(mgc.MattenAuswahl[spezialmattenIndex]);

                            mNeu2.X = projectStatus.CurrentMatte.X;
                            mNeu2.Y = projectStatus.CurrentMatte.Y;
                            mNeu2.Z = projectStatus.CurrentMatte.Z;
                            mNeu2.XRotation = projectStatus.CurrentMatte.XRotation;
                            mNeu2.YRotation = projectStatus.CurrentMatte.YRotation;
                            mNeu2.ZRotation = projectStatus.CurrentMatte.ZRotation;

                            projectStatus.CurrentMatte.ApplyValuesFrom(mNeu2);
                        }
                        if (lagermattenIndex == 2)
                        {
                            projectStatus.CurrentMatte.MattenArt = MattenArt.FORWA2000;
                            // Works like the Lager branch, but the names come from forwa2000List.
                            mgc.MattenAuswahl = GetLagerMattenNames(forwa2000List);

                            //...neue Lagermatte anlegen
                            mNeu3 = CloneMatteFromList(mgc.MattenAuswahl[spezialmattenIndex]);

                            mNeu3.X = projectStatus.CurrentMatte.X;
                            mNeu3.Y = projectStatus.CurrentMatte.Y;
                            mNeu3.Z = projectStatus.CurrentMatte.Z;
                            mNeu3.XRotation = projectStatus.CurrentMatte.XRotation;
                            mNeu3.YRotation = projectStatus.CurrentMatte.YRotation;
                            mNeu3.ZRotation = projectStatus.CurrentMatte.ZRotation;

                            projectStatus.CurrentMatte.ApplyValuesFrom(mNeu3);
                        }

                        // Listeners are notified and the tree is rebuilt for any index, even when
                        // none of the three branches ran.
                        OnVerteilungChanged(new valsaNo.Events.VerteilungChangedEventArgs(projectStatus.CurrentMatte));
                        FillTreeView(projectStatus.CurrentProjekt);
                        break;

                case 2: projectStatus.CurrentMatte.Bezeichnung = (string)e.value;
                        // The position registry is renamed under the mat's position number, so the
                        // rename reaches that registry as well as the mat.
                        positionsVerwaltung.ChangePositionsBezeichnung(projectStatus.CurrentMatte.PositionsNummer, projectStatus.CurrentMatte.Bezeichnung, projectStatus.CurrentProjekt);

                        //...im treeView tauschen
                        foreach (TreeNode node in GetMattenBewehrungTreeNode().Nodes)
                        {
                            // The walk goes two levels deep, over reinforcement groups and then
                            // their mats, and relabels every node whose Tag equals the current
                            // mat.
                            mattenbewehrungsNode = node;
                            foreach (TreeNode matte in mattenbewehrungsNode.Nodes)
                            {
                                if (matte.Tag.Equals(projectStatus.CurrentMatte))
                                {
                                    matte.Text = projectStatus.CurrentMatte.Bezeichnung;
                                }
                            }
                        }

                        // A clone of the mat is added to spezialMattenList only when no entry
                        // already has the same Bezeichnung. string.Equals is case-sensitive here,
                        // so "Q1" and "q1" count as different.
                        isNewSpezial = true;

                        foreach(Matte matte in spezialMattenList)
                        {
                            if(matte.Bezeichnung.Equals(projectStatus.CurrentMatte.Bezeichnung))
                            {
                                isNewSpezial = false;
                            }
                        }

                        if (isNewSpezial)
                        {
                            spezialMattenList.Add((Matte)projectStatus.CurrentMatte.Clone());
                        }

                        if (spezialMattenList.Count > 0)
                        {
                            mgc.MattenAuswahl = GetSpezialMattenNames();
                            // The name list is reloaded and the last entry is selected in row 3.
                            // For example, 5 names select index 4. This runs after any rename,
                            // whatever the mat's kind, as long as the list is not empty.
                            matteGrid.SetSelectedIndex(3, (short)(mgc.MattenAuswahl.Length - 1));
                        }

                        FillTreeView(projectStatus.CurrentProjekt);
                        break;

                // Picking another mat in row 3 replaces the mat's values with a clone of the
                // chosen one, while keeping the current placement, in the same way as case 1.
                case 3: mMove = CloneMatteFromList(mgc.MattenAuswahl[spezialmattenIndex]);

                        mMove.X = projectStatus.CurrentMatte.X;
                        mMove.Y = projectStatus.CurrentMatte.Y;
                        mMove.Z = projectStatus.CurrentMatte.Z;
                        mMove.XRotation = projectStatus.CurrentMatte.XRotation;
                        mMove.YRotation = projectStatus.CurrentMatte.YRotation;
                        mMove.ZRotation = projectStatus.CurrentMatte.ZRotation;

                        projectStatus.CurrentMatte.ApplyValuesFrom(mMove);

                        OnVerteilungChanged(new valsaNo.Events.VerteilungChangedEventArgs(projectStatus.CurrentMatte));
                        FillTreeView(projectStatus.CurrentProjekt);
                        break;

                // The position label feeds the distribution and the tree, so both are refreshed.
                case 10: projectStatus.CurrentMatte.PositionsBezeichnung = (string)e.value;

                        OnVerteilungChanged(new valsaNo.Events.VerteilungChangedEventArgs(projectStatus.CurrentMatte));
                        FillTreeView(projectStatus.CurrentProjekt);
                        break;

                // Only the mat is updated here; the redraw at the end of the method shows the
                // change.
                case 11: projectStatus.CurrentMatte.Verlegefaktor = (int)e.value;
                        break;

                //...x-Position
                case 12: projectStatus.CurrentMatte.X = (double)e.value;
                        break;

                //...y-Position
                case 13: projectStatus.CurrentMatte.Y = (double)e.value;
                        break;

                //...z-Position
                case 24: projectStatus.CurrentMatte.Z = (double)e.value;
                        break;

                //...Länge
                case 4: projectStatus.CurrentMatte.Laenge = (double)e.value;
                        // A length or width change is checked by mattenHinweis on the updated mat
                        // before listeners are notified and the tree is rebuilt.
                        mattenHinweis.Check(projectStatus.CurrentMatte);
                        OnVerteilungChanged(new valsaNo.Events.VerteilungChangedEventArgs(projectStatus.CurrentMatte));
                        FillTreeView(projectStatus.CurrentProjekt);
                        break;

                //...Breite
                case 5: projectStatus.CurrentMatte.Breite = (double)e.value;
                        mattenHinweis.Check(projectStatus.CurrentMatte);
                        OnVerteilungChanged(new valsaNo.Events.VerteilungChangedEventArgs(projectStatus.CurrentMatte));
                        FillTreeView(projectStatus.CurrentProjekt);
                        break;

                //...Strichrichtung
                case 6: if (strichRichtungIndex == 0)
                        {
                            // Index 0 moves a mat from MattenHinten to the Aussen side. A clone is
                            // removed and re-added, and then its X is shifted left by its width.
                            // For example, X 2.00 and Breite 1.25 give 0.75. Mats already on the
                            // front side are left alone.
                            if (projectStatus.CurrentWand.MattenHinten.Contains(projectStatus.CurrentMatte)) 
                            {
                                mNeu2 = (Matte)projectStatus.CurrentMatte.Clone();
                                RemoveMatte(projectStatus.CurrentMatte);

                                AddMatte(mNeu2, WandSeite.Aussen);

                                mNeu2.X -= mNeu2.Breite;
                            }
                        }
                        if (strichRichtungIndex == 1)
                        {
                            // Index 1 does the reverse. A mat in MattenVorne is cloned, its X is
                            // shifted right by its width before adding, so X 2.00 with Breite 1.25
                            // becomes 3.25, and it is re-added on the Innen side.
                            if (projectStatus.CurrentWand.MattenVorne.Contains(projectStatus.CurrentMatte))
                            {
                                mNeu3 = (Matte)projectStatus.CurrentMatte.Clone();
                                mNeu3.X += mNeu3.Breite;

                                RemoveMatte(projectStatus.CurrentMatte);

                                AddMatte(mNeu3, WandSeite.Innen);
                            }
                        }
                        break;

                case 9: projectStatus.CurrentMatte.ShowDetails = (bool)e.value;
                        break;

                // Rows 7 and 8 change nothing, apart from the common controller update and redraw
                // below.
                case 7: break;

                case 8: break;

                default: break;
            }
            // The controller gets the mat after every row, including the ignored ones.
            mgc.Matte = projectStatus.CurrentMatte;
            UpdateView();
        }

        public void EditMatteSpin(AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEvent e)
        {
            switch(e.id)
            {
                // A spin click steps the value by 0.01: up when lSpin is nonzero and down when it
                // is zero. The stepped value is written back into e.value and then into both mgc
                // and the mat. Because this is double arithmetic, repeated steps can leave tiny
                // rounding residues.
                case 12: if (e.lSpin != 0)
                        {
                            e.value = (double)e.value + 0.01d;
                        }
                        else
                        {
                            e.value = (double)e.value - 0.01d;
                        }
                        mgc.X = (double)e.value;
                        projectStatus.CurrentMatte.X = mgc.X;
                        break;

                case 13: if (e.lSpin != 0)
                        {
                            e.value = (double)e.value + 0.01d;
                        }
                        else
                        {
                            e.value = (double)e.value - 0.01d;
                        }
                        mgc.Y = (double)e.value;
                        projectStatus.CurrentMatte.Y = mgc.Y;
                        break;

                case 24: if (e.lSpin != 0)
                        {
                            e.value = (double)e.value + 0.01d;
                        }
                        else
                        {
                            e.value = (double)e.value - 0.01d;
                        }
                        mgc.Z = (double)e.value;
                        projectStatus.CurrentMatte.Z = mgc.Z;
                        break;

                default: break;
            }

            // Spin edits go to the controller and are redrawn without notifying listeners or
            // rebuilding the tree.
            mgc.Matte = projectStatus.CurrentMatte;
            UpdateView();
        }

        public void BiegeMatteInDlg()
        {
            // The current mat is cloned so Cancel can restore its values with ApplyValuesFrom.
            Matte mBuffer = (Matte)projectStatus.CurrentMatte.Clone();

            // The pending list is stored first, because the Cancel branch restores it with
            // PasteObject and casts the result to List<Matte>.
            CopyObject(zuVerlegendeMatten);

            Dialoge.MattenBiegungDlg dlg = new Dialoge.MattenBiegungDlg(this, projectStatus.CurrentMatte, zuVerlegendeMatten);

            switch (dlg.ShowDialog())
            {
                case DialogResult.OK:
                                        // On OK the dialog's changes stay in place and only the
                                        // distribution listeners are notified.
                                        OnVerteilungChanged(new valsaNo.Events.VerteilungChangedEventArgs(projectStatus.CurrentMatte));
                                        break;                 

                // Cancel drops the current bending, restores the pending list and the mat's saved
                // values, and disposes the dialog. Any other result only falls through to the
                // redraw.
                case DialogResult.Cancel:
                                        //...alle durch Edit-Funktionen vorgenommenen Änderungen zurücksetzen

                                        projectStatus.CurrentMattenBiegung = null;
                                        zuVerlegendeMatten = (List<Matte>)PasteObject();
                                        projectStatus.CurrentMatte.ApplyValuesFrom(mBuffer);

                                        dlg.Dispose();
                                        break;
            }
			UpdateView();
        }

        public void VerlegeMattenBereichInDlg()
        {
            // Saves the mat and the pending list before the dialog opens, in the same way as
            // BiegeMatteInDlg, so Cancel can undo what Apply changed.
            Matte mBuffer = (Matte)projectStatus.CurrentMatte.Clone();

            CopyObject(zuVerlegendeMatten);
            //...dlg für Verlegung des Mattenbereichs mit Breitenvorgabe
            raltaVia.Dialoge.VerlegeDlg verlegeBreiteDlg = new raltaVia.Dialoge.VerlegeDlg(this);

            // eTmp is the length of the range. For example, XVon 1.0 and XBis 6.0 give 5.0.
            double eTmp = bvgc.XBis - bvgc.XVon;
            int number = zuVerlegendeMatten.Count;
            // The first and last pending mats give the start and end widths. An empty list makes
            // these indexers throw ArgumentOutOfRangeException, so a layout must exist before the
            // dialog opens.
            double matteBreite = zuVerlegendeMatten[0].Breite;
            double matteBreiteLetzte = zuVerlegendeMatten[zuVerlegendeMatten.Count - 1].Breite;

            verlegeBreiteDlg.Init(eTmp, number, bvgc.Breite, bvgc.QuerUebergreifung, matteBreite, matteBreiteLetzte);

            //...wurden Spezialmatten gewählt, Optimierung erlauben
            if (bereichsGrid.GetSelectedIndex(1).Equals((short)0))
            {
                // The optimisation checkbox is enabled only when row 1 has index 0 selected.
                verlegeBreiteDlg.CB_Optimierung.Enabled = true;
            }

            // The Apply handler is attached before ShowDialog so it can fire while the dialog is
            // still open.
            verlegeBreiteDlg.Apply += new EventHandler(verlegeBreiteDlg_Apply);

            switch (verlegeBreiteDlg.ShowDialog())
            {
                case DialogResult.OK:

                                        // DoDialogBreiteResult reads the dialog's values before it
                                        // is disposed.
                                        DoDialogBreiteResult(verlegeBreiteDlg);

                                        verlegeBreiteDlg.Dispose();
                                        break;

                case DialogResult.Cancel:
                                        //...alle durch Edit-Funktionen vorgenommenen Änderungen zurücksetzen

                                        projectStatus.CurrentMattenBiegung = null;
                                        zuVerlegendeMatten = (List<Matte>)PasteObject();
                                        projectStatus.CurrentMatte.ApplyValuesFrom(mBuffer);
                                        // Besides the steps done in BiegeMatteInDlg, Cancel also
                                        // gives the range controller the restored mat.
                                        bvgc.Matte = projectStatus.CurrentMatte;

                                        verlegeBreiteDlg.Dispose();
                                        break;
            }
            UpdateView();
        }

        public void EditMattenBereich(AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            int lagermattenIndex = 0;
            int spezialmattenIndex = 0;
            int seitenIndex = 0;
            int optimierungsIndex = 0;
            int laengsDurchmesserIndex = 0;
            int querDurchmesserIndex = 0;

            // Six choice rows are read before the switch: kind (1), mat (2), side (10),
            // optimisation (13) and the two diameter rows (14, 16).
            lagermattenIndex = bereichsGrid.GetSelectedIndex(1);
            spezialmattenIndex = bereichsGrid.GetSelectedIndex(2);
            seitenIndex = bereichsGrid.GetSelectedIndex(10);
            optimierungsIndex = bereichsGrid.GetSelectedIndex(13);
            laengsDurchmesserIndex = bereichsGrid.GetSelectedIndex(14);
            querDurchmesserIndex = bereichsGrid.GetSelectedIndex(16);

            switch(e.id)
            {
                case 1: if (lagermattenIndex == 0)
                        {
                            // Index 0 resets the mat to a fresh default special mat. Index 1
                            // clones the first-chosen stock mat and keeps only Z from the current
                            // mat, unlike EditMatte, which also keeps X, Y and the rotations.
                            projectStatus.CurrentMatte.MattenArt = MattenArt.SPEZIALMATTE;
                            bvgc.MattenBezeichnungen = GetSpezialMattenNames();

                            //...neue Spezialmatte anlegen
                            Matte m = new Matte(0.0, 0.0, 3.0, 2.50, .25, 0.2);

                            projectStatus.CurrentMatte.ApplyValuesFrom(m);
                        }

                        if (lagermattenIndex == 1)
                        {
                            projectStatus.CurrentMatte.MattenArt = MattenArt.LAGERMATTE;
                            bvgc.MattenBezeichnungen = GetLagerMattenNames();

                            //...neue Lagermatte anlegen
                            Matte m = CloneMatteFromList(bvgc.MattenBezeichnungen[spezialmattenIndex]);
                            m.Z = projectStatus.CurrentMatte.Z;
                           
                            projectStatus.CurrentMatte.ApplyValuesFrom(m);
                        }

                        break;

                case 2: //...neue Lagermatte anlegen
                        // Picking a mat in row 2 clones it from the range controller's list and
                        // keeps the current Z.
                        Matte m2 = CloneMatteFromList(bvgc.MattenBezeichnungen[spezialmattenIndex]);
                        m2.Z = projectStatus.CurrentMatte.Z;

                            projectStatus.CurrentMatte.ApplyValuesFrom(m2);

                        break;

                // The range bounds are stored only in the controller and are used by the layout
                // call after the switch.
                case 3: bvgc.XVon = (double)e.value;
                        break;

                case 4: bvgc.XBis = (double)e.value;
                        break;

                case 5: projectStatus.CurrentMatte.Y = (double)e.value;
                        break;

                case 6: projectStatus.CurrentMatte.Z = (double)e.value;
                        break;

                //...Länge
                case 7: projectStatus.CurrentMatte.Laenge = (double)e.value;
                        mattenHinweis.Check(projectStatus.CurrentMatte);
                        break;

                //...Breite
                case 8: projectStatus.CurrentMatte.Breite = (double)e.value;
                        mattenHinweis.Check(projectStatus.CurrentMatte);
                        break;

                case 9: bvgc.QuerUebergreifung = (double)e.value;
                        break;

                case 10: if (seitenIndex == 0)
                        {
                            // Both side indices negate Z, so each side change flips the mat to the
                            // other face. For example, 0.05 becomes -0.05 and then 0.05 again.
                            projectStatus.CurrentMatte.Z *= -1;
                        }
                        if (seitenIndex == 1)
                        {
                            projectStatus.CurrentMatte.Z *= -1;
                        }
                        break;

                case 11: projectStatus.CurrentMatte.Verlegefaktor = (int)e.value;
                        // The Verlegefaktor is stored on both the mat and the controller.
                        bvgc.Verlegefaktor = (int)e.value;
                        break;

                //...Grundbewehrung hinzufügen
                case 12: bvgc.GrundBewehrung = (bool)e.value;
                    break;

                //...Optimierung nach Stahlgüte
                case 13: bvgc.SelectedStahlguetenIndex = optimierungsIndex;
                    break;

                //...Längsabstand
                case 15: bvgc.AbstandLaengs = (int)e.value;
                    break;

                //...Querabstand
                case 17: bvgc.AbstandQuer = (int)e.value;
                    break;

                //...Längsdurchmesserindex
                case 14: bvgc.SelectedLangsDurchmesserIndex = laengsDurchmesserIndex;
                    break;

                //...Querdurchmesserindex
                case 16: bvgc.SelectedQuerDurchmesserIndex = querDurchmesserIndex;
                    break;

                default: break;
            }

            // After any row change, the mats over XVon to XBis are laid out again on the side
            // chosen in row 10. If row 10 is neither 0 nor 1, no layout runs.
            bvgc.Matte = projectStatus.CurrentMatte;

            if (bereichsGrid.GetSelectedIndex(10).Equals((short)0))
            {
                VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, WandSeite.Aussen);
            }

            if (bereichsGrid.GetSelectedIndex(10).Equals((short)1))
            {
                VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, WandSeite.Innen);
            }
            UpdateView();
        }

        public void EditMattenBereichSpin(AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEvent e)
        {
            int seitenIndex = 0;
            // The side is read before the spin so the mats can be laid out again afterwards.
            seitenIndex = bereichsGrid.GetSelectedIndex(10);

            switch(e.id)
            {
                // Each spin steps by 0.01, up when lSpin is nonzero, as in EditMatteSpin.
                case 3: if (e.lSpin != 0)
                        {
                            e.value = (double)e.value + 0.01d;
                        }
                        else
                        {
                            e.value = (double)e.value - 0.01d;
                        }
                        bvgc.XVon = (double)e.value;
                        break;
                
                case 4: if (e.lSpin != 0)
                        {
                            e.value = (double)e.value + 0.01d;
                        }
                        else
                        {
                            e.value = (double)e.value - 0.01d;
                        }
                        bvgc.XBis = (double)e.value;
                        break;
                case 5: if (e.lSpin != 0)
                        {
                            e.value = (double)e.value + 0.01d;
                        }
                        else
                        {
                            e.value = (double)e.value - 0.01d;
                        }
                        projectStatus.CurrentMatte.Y = (double)e.value;
                        break;

                case 6: if (e.lSpin != 0)
                        {
                            e.value = (double)e.value + 0.01d;
                        }
                        else
                        {
                            e.value = (double)e.value - 0.01d;
                        }
                        projectStatus.CurrentMatte.Z = (double)e.value;
                        break;

                default: break;
            }

            // After stepping, the mat is handed to the controller and the range is laid out again
            // on the chosen side.
            bvgc.Matte = projectStatus.CurrentMatte;

            if (seitenIndex.Equals(0))
            {
                VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, WandSeite.Aussen);
            }

            if (seitenIndex.Equals(1))
            {
                VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, WandSeite.Innen);
            }

            UpdateView();
        }

        public void EditBewehrungsElement(AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEvent e)
        {
            int bEAussehenIndex = 0;

            // The row 1 index selects a name from bagc.Bezeichnungen. An index outside that array
            // makes GetValue throw.
            bEAussehenIndex = bewehrungsGrid.GetSelectedIndex(1);

            BewehrungsAnschlussElement bEA;

            switch(e.id)
            {
                //...Auswahl am Bewehrungselement
                case 1: bEA = CloneBewehrungsElementFromList((string)bagc.Bezeichnungen.GetValue(bEAussehenIndex));
                        // A clone of the named element is laid out on the current connection using
                        // ebeaList. The tree's selected node is then relabelled, so a node must be
                        // selected.
                        projectStatus.CurrentBewehrungsAnschluss.VerlegeBewehrungsElemente(bEA, ebeaList);

                        treeView.SelectedNode.Text = projectStatus.CurrentBewehrungsAnschluss.Bezeichnung;
                        break;
            }
            UpdateView();
        }

        public void ApplyVerlegung(int selectedLage)
        {
            // The range is laid out again with the current mat before its pending mats are added
            // to the wall side.
            if (selectedLage == 0)
            {
                VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, projectStatus.CurrentMatte, projectStatus.CurrentMatte.Breite, bvgc.QuerUebergreifung, WandSeite.Aussen);
            }
            if (selectedLage == 1)
            {
                VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, projectStatus.CurrentMatte, projectStatus.CurrentMatte.Breite, bvgc.QuerUebergreifung, WandSeite.Innen);
            }

            // Each pending mat is added to the chosen side. The list is then cleared for any
            // selectedLage value, so a value other than 0 or 1 drops the pending mats without
            // adding them.
            foreach (Matte matte in zuVerlegendeMatten)
            {
                if (selectedLage == 0)
                {
                    AddMatte(matte, WandSeite.Aussen);
                }
                if (selectedLage == 1)
                {
                    AddMatte(matte, WandSeite.Innen);
                }
            }
            zuVerlegendeMatten.Clear();
                
            UpdateView();
        }

        public void NeuPositionieren()
        {
            // All positionable elements are renumbered from the registry's start number, with its
            // gap-filling setting, and then the tree and view are refreshed.
            positionsVerwaltung.NeuPositionieren(positionsVerwaltung.StartPosition, positionsVerwaltung.LueckenFuellen, projectStatus.CurrentProjekt.AllePositionierbarenElemente);
            FillTreeView(projectStatus.CurrentProjekt);
            UpdateView();
        }

        /// <summary>
        /// Oeffnet den Mattenaufbauframe im Inputframe-Controller.
        /// </summary>
        public void EditMattenAufbau()
        {
            //...Im Inputframe or Dialog anzeigen
            alraNor.Matte m = projectStatus.CurrentMatte;

            // Only special mats open in the editor. The mat is passed by ref so the editor can
            // replace it, and the result becomes the current mat. Other kinds only get an
            // information box.
            if (m.MattenArt == MattenArt.SPEZIALMATTE)
            {
                OpenMattenEditor(ref m);
                projectStatus.CurrentMatte = m;
                UpdateView();
            }
            else
            {
                MessageBox.Show("Es können nur Spezialmatten im Editor bearbeitet werden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BestimmeQuerUebergreifung()
        {
            // Opens the standard overlap dialog for the transverse direction.
            NormUebergreifungDlg nudDlg = new NormUebergreifungDlg(this, Richtung.Quer);
            switch (nudDlg.ShowDialog())
            {
                case DialogResult.OK:
                    // On OK the chosen overlap is stored and the mats are laid out again on the
                    // row 10 side. The dialog is disposed on both OK and Cancel.
                    bvgc.QuerUebergreifung = nudDlg.Uebergreifung;
                    bvgc.Matte = projectStatus.CurrentMatte;

                    if (bereichsGrid.GetSelectedIndex(10).Equals((short)0))
                    {
                        VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, WandSeite.Aussen);
                    }

                    if (bereichsGrid.GetSelectedIndex(10).Equals((short)1))
                    {
                        VerlegeMattenInBereich(bvgc.XVon, bvgc.XBis, bvgc.Matte, bvgc.Matte.Breite, bvgc.QuerUebergreifung, WandSeite.Innen);
                    }

                    UpdateView();

                    nudDlg.Dispose();
                    break;

                case DialogResult.Cancel:

                    nudDlg.Dispose();
                   break;
            }
        }
    }
}
