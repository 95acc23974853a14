using System;
using System.Windows.Forms;
using System.Drawing;
using TaskbarNotifier;

using zenviTix;
using valsaNo;
using norreRio;

namespace valsaNo
{
  partial class Form1
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
        this.menuStrip = new System.Windows.Forms.MenuStrip();
        this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.öffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.speichernUnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
        this.exportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
        this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
        this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.rückgängigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.wiederholenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        this.kopierenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.einfuegenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.löschenToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
        this.ansichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.hilfselementeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.koordinatensystemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.einfügepunkteDerMattenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.betondeckungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.hilfselementeAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.projektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.wandHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.abgehendeWandHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.aussparungHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.wandschlitzHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.schnittHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
        this.matteEinzelnVerlegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mattenInBereichVerlegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.anschlussHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.infoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.handbuchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.entwicklungshilfenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.undoRedoStackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusStrip = new System.Windows.Forms.StatusStrip();
        this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.splitContainer2 = new System.Windows.Forms.SplitContainer();
        this.treeView = new valsaNo.RuwaWandTreeView();
        this.treeImageList = new System.Windows.Forms.ImageList(this.components);
        this.splitContainer3 = new System.Windows.Forms.SplitContainer();
        this.positionierungsGridPanel = new System.Windows.Forms.Panel();
        this.positionierungsGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.bewehrungsGridPanel = new System.Windows.Forms.Panel();
        this.bewehrungsGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.projektGridPanel = new System.Windows.Forms.Panel();
        this.projektGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.wandGridPanel = new System.Windows.Forms.Panel();
        this.wandGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.aussparungsGridPanel = new System.Windows.Forms.Panel();
        this.aussparungsGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.wandSchlitzGridPanel = new System.Windows.Forms.Panel();
        this.wandSchlitzGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.abgehendeWandGridPanel = new System.Windows.Forms.Panel();
        this.abgehendeWandGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.wandSchnittGridPanel = new System.Windows.Forms.Panel();
        this.wandSchnittGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.matteGridPanel = new System.Windows.Forms.Panel();
        this.matteGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.bereichsGridPanel = new System.Windows.Forms.Panel();
        this.bereichsGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.anschlussGridPanel = new System.Windows.Forms.Panel();
        this.anschlussGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.mainView = new zenviTix.uscEleView();
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.neuToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.öffnenToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.speichernToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.druckenToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.ausschneidenToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.kopierenToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.einfuegenToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.undoBtn = new System.Windows.Forms.ToolStripButton();
        this.redoBtn = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripAddWandBtn = new System.Windows.Forms.ToolStripButton();
        this.toolStripAddAussparungBtn = new System.Windows.Forms.ToolStripButton();
        this.toolStripAddSchlitzBtn = new System.Windows.Forms.ToolStripButton();
        this.toolStripAddAbgWandBtn = new System.Windows.Forms.ToolStripButton();
        this.toolStripAddSchnittAdd = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripAddMatte = new System.Windows.Forms.ToolStripButton();
        this.toolStripAddMattenBereich = new System.Windows.Forms.ToolStripButton();
        this.toolStripAddAnschlussBtn = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripPositionierung = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripDeleteBtn = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
        this.mailToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.hilfeToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.cmProjekt = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.neueWandHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.einfuegenItemProject = new System.Windows.Forms.ToolStripMenuItem();
        this.cmWand = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.neuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.wandaussparungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.wandschlitzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.abgehendeWandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.schnittToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.einfuegenItemWand = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.löschenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.cmAussparungGruppe = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.hinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.einfuegenItemAussparungsGruppe = new System.Windows.Forms.ToolStripMenuItem();
        this.cmSchlitzGruppe = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.hinzufügenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.einfuegenItemSchlitzGruppe = new System.Windows.Forms.ToolStripMenuItem();
        this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cmSchlitz = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.kopierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.löschenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.cmAussparung = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.kopierenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.löschenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.cmAbgehendeWandGruppe = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.hinzufügenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.einfuegenItemAbgehendeWandGruppe = new System.Windows.Forms.ToolStripMenuItem();
        this.cmSchnitteGruppe = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.hinzufügenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.einfuegenItemSchnitteGruppe = new System.Windows.Forms.ToolStripMenuItem();
        this.cmAbgehendeWand = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.kopierenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.löschenToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.cmSchnitt = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.kopierenToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.löschenToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.cmTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.kopierenToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.einfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.aufklappenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.zuklappenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cmMatte = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.kopierenToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
        this.löschenToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
        this.bearbeitenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.cmBewehrungsLage = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.matteHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.mattenInBereichHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.lageKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.einfügenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.cmWandAnschluss = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.hinzufügenToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.cmDeckenAnschluss = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.anschlussHinzufügenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.löschenToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
        this.cmAnschlussBereich = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.löschenToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
        this.taskbarNotifier = new TaskbarNotifier.TaskbarNotifier(this.components);
        this.menuStrip.SuspendLayout();
        this.statusStrip.SuspendLayout();
        this.toolStripContainer1.ContentPanel.SuspendLayout();
        this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
        this.toolStripContainer1.SuspendLayout();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.splitContainer2.Panel1.SuspendLayout();
        this.splitContainer2.Panel2.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        this.splitContainer3.Panel1.SuspendLayout();
        this.splitContainer3.Panel2.SuspendLayout();
        this.splitContainer3.SuspendLayout();
        this.positionierungsGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.positionierungsGrid)).BeginInit();
        this.bewehrungsGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bewehrungsGrid)).BeginInit();
        this.projektGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.projektGrid)).BeginInit();
        this.wandGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.wandGrid)).BeginInit();
        this.aussparungsGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.aussparungsGrid)).BeginInit();
        this.wandSchlitzGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.wandSchlitzGrid)).BeginInit();
        this.abgehendeWandGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.abgehendeWandGrid)).BeginInit();
        this.wandSchnittGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.wandSchnittGrid)).BeginInit();
        this.matteGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.matteGrid)).BeginInit();
        this.bereichsGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bereichsGrid)).BeginInit();
        this.anschlussGridPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.anschlussGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.toolStrip.SuspendLayout();
        this.cmProjekt.SuspendLayout();
        this.cmWand.SuspendLayout();
        this.cmAussparungGruppe.SuspendLayout();
        this.cmSchlitzGruppe.SuspendLayout();
        this.cmSchlitz.SuspendLayout();
        this.cmAussparung.SuspendLayout();
        this.cmAbgehendeWandGruppe.SuspendLayout();
        this.cmSchnitteGruppe.SuspendLayout();
        this.cmAbgehendeWand.SuspendLayout();
        this.cmSchnitt.SuspendLayout();
        this.cmTreeView.SuspendLayout();
        this.cmMatte.SuspendLayout();
        this.cmBewehrungsLage.SuspendLayout();
        this.cmWandAnschluss.SuspendLayout();
        this.cmDeckenAnschluss.SuspendLayout();
        this.cmAnschlussBereich.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuStrip
        // 
        this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.ansichtToolStripMenuItem,
            this.projektToolStripMenuItem,
            this.hilfeToolStripMenuItem,
            this.entwicklungshilfenToolStripMenuItem});
        this.menuStrip.Location = new System.Drawing.Point(0, 0);
        this.menuStrip.Name = "menuStrip";
        this.menuStrip.Size = new System.Drawing.Size(792, 24);
        this.menuStrip.TabIndex = 0;
        this.menuStrip.Text = "menuStrip1";
        // 
        // dateiToolStripMenuItem
        // 
        this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripMenuItem,
            this.öffnenToolStripMenuItem,
            this.toolStripSeparator9,
            this.speichernToolStripMenuItem,
            this.speichernUnterToolStripMenuItem,
            this.toolStripSeparator11,
            this.exportierenToolStripMenuItem,
            this.toolStripSeparator13,
            this.druckenToolStripMenuItem,
            this.toolStripSeparator15,
            this.beendenToolStripMenuItem});
        this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
        this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
        this.dateiToolStripMenuItem.Text = "Datei";
        // 
        // neuToolStripMenuItem
        // 
        this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
        this.neuToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.neuToolStripMenuItem.Text = "Neu ...";
        this.neuToolStripMenuItem.Click += new System.EventHandler(this.neuToolStripMenuItem_Click);
        // 
        // öffnenToolStripMenuItem
        // 
        this.öffnenToolStripMenuItem.Name = "öffnenToolStripMenuItem";
        this.öffnenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.öffnenToolStripMenuItem.Text = "Öffnen ...";
        this.öffnenToolStripMenuItem.Click += new System.EventHandler(this.öffnenToolStripMenuItem_Click);
        // 
        // toolStripSeparator9
        // 
        this.toolStripSeparator9.Name = "toolStripSeparator9";
        this.toolStripSeparator9.Size = new System.Drawing.Size(166, 6);
        // 
        // speichernToolStripMenuItem
        // 
        this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
        this.speichernToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.speichernToolStripMenuItem.Text = "Speichern";
        this.speichernToolStripMenuItem.Click += new System.EventHandler(this.speichernToolStripMenuItem_Click);
        // 
        // speichernUnterToolStripMenuItem
        // 
        this.speichernUnterToolStripMenuItem.Name = "speichernUnterToolStripMenuItem";
        this.speichernUnterToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.speichernUnterToolStripMenuItem.Text = "Speichern unter ...";
        this.speichernUnterToolStripMenuItem.Click += new System.EventHandler(this.speichernUnterToolStripMenuItem_Click);
        // 
        // toolStripSeparator11
        // 
        this.toolStripSeparator11.Name = "toolStripSeparator11";
        this.toolStripSeparator11.Size = new System.Drawing.Size(166, 6);
        // 
        // exportierenToolStripMenuItem
        // 
        this.exportierenToolStripMenuItem.Name = "exportierenToolStripMenuItem";
        this.exportierenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.exportierenToolStripMenuItem.Text = "Exportieren ...";
        this.exportierenToolStripMenuItem.Click += new System.EventHandler(this.exportierenToolStripMenuItem_Click_1);
        // 
        // toolStripSeparator13
        // 
        this.toolStripSeparator13.Name = "toolStripSeparator13";
        this.toolStripSeparator13.Size = new System.Drawing.Size(166, 6);
        // 
        // druckenToolStripMenuItem
        // 
        this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
        this.druckenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.druckenToolStripMenuItem.Text = "Drucken";
        this.druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);
        // 
        // toolStripSeparator15
        // 
        this.toolStripSeparator15.Name = "toolStripSeparator15";
        this.toolStripSeparator15.Size = new System.Drawing.Size(166, 6);
        // 
        // beendenToolStripMenuItem
        // 
        this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
        this.beendenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.beendenToolStripMenuItem.Text = "Beenden";
        this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
        // 
        // bearbeitenToolStripMenuItem
        // 
        this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rückgängigToolStripMenuItem,
            this.wiederholenToolStripMenuItem,
            this.toolStripSeparator10,
            this.kopierenToolStripMenuItem2,
            this.einfuegenMenuItem,
            this.löschenToolStripMenuItem6});
        this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
        this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
        this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
        // 
        // rückgängigToolStripMenuItem
        // 
        this.rückgängigToolStripMenuItem.Enabled = false;
        this.rückgängigToolStripMenuItem.Image = global::valsaNo.Properties.Resources.undo;
        this.rückgängigToolStripMenuItem.Name = "rückgängigToolStripMenuItem";
        this.rückgängigToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
        this.rückgängigToolStripMenuItem.Text = "Rückgängig";
        this.rückgängigToolStripMenuItem.Click += new System.EventHandler(this.rückgängigToolStripMenuItem_Click);
        // 
        // wiederholenToolStripMenuItem
        // 
        this.wiederholenToolStripMenuItem.Enabled = false;
        this.wiederholenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.redo;
        this.wiederholenToolStripMenuItem.Name = "wiederholenToolStripMenuItem";
        this.wiederholenToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
        this.wiederholenToolStripMenuItem.Text = "Wiederholen";
        this.wiederholenToolStripMenuItem.Click += new System.EventHandler(this.wiederholenToolStripMenuItem_Click);
        // 
        // toolStripSeparator10
        // 
        this.toolStripSeparator10.Name = "toolStripSeparator10";
        this.toolStripSeparator10.Size = new System.Drawing.Size(138, 6);
        // 
        // kopierenToolStripMenuItem2
        // 
        this.kopierenToolStripMenuItem2.Name = "kopierenToolStripMenuItem2";
        this.kopierenToolStripMenuItem2.Size = new System.Drawing.Size(141, 22);
        this.kopierenToolStripMenuItem2.Text = "Kopieren";
        this.kopierenToolStripMenuItem2.Click += new System.EventHandler(this.kopierenToolStripMenuItem2_Click);
        // 
        // einfuegenMenuItem
        // 
        this.einfuegenMenuItem.Enabled = false;
        this.einfuegenMenuItem.Name = "einfuegenMenuItem";
        this.einfuegenMenuItem.Size = new System.Drawing.Size(141, 22);
        this.einfuegenMenuItem.Text = "Einfügen";
        this.einfuegenMenuItem.Click += new System.EventHandler(this.einfügenToolStripMenuItem5_Click);
        // 
        // löschenToolStripMenuItem6
        // 
        this.löschenToolStripMenuItem6.Image = global::valsaNo.Properties.Resources.delete;
        this.löschenToolStripMenuItem6.Name = "löschenToolStripMenuItem6";
        this.löschenToolStripMenuItem6.Size = new System.Drawing.Size(141, 22);
        this.löschenToolStripMenuItem6.Text = "Löschen";
        // 
        // ansichtToolStripMenuItem
        // 
        this.ansichtToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hilfselementeToolStripMenuItem,
            this.hilfselementeAnzeigenToolStripMenuItem});
        this.ansichtToolStripMenuItem.Name = "ansichtToolStripMenuItem";
        this.ansichtToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.ansichtToolStripMenuItem.Text = "Ansicht";
        // 
        // hilfselementeToolStripMenuItem
        // 
        this.hilfselementeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.koordinatensystemeToolStripMenuItem,
            this.einfügepunkteDerMattenToolStripMenuItem,
            this.betondeckungToolStripMenuItem});
        this.hilfselementeToolStripMenuItem.Name = "hilfselementeToolStripMenuItem";
        this.hilfselementeToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
        this.hilfselementeToolStripMenuItem.Text = "Hilfselemente";
        // 
        // koordinatensystemeToolStripMenuItem
        // 
        this.koordinatensystemeToolStripMenuItem.Checked = true;
        this.koordinatensystemeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.koordinatensystemeToolStripMenuItem.Name = "koordinatensystemeToolStripMenuItem";
        this.koordinatensystemeToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
        this.koordinatensystemeToolStripMenuItem.Text = "Koordinatensysteme";
        this.koordinatensystemeToolStripMenuItem.CheckedChanged += new System.EventHandler(this.koordinatensystemeToolStripMenuItem_CheckedChanged);
        this.koordinatensystemeToolStripMenuItem.Click += new System.EventHandler(this.koordinatensystemeToolStripMenuItem_Click);
        // 
        // einfügepunkteDerMattenToolStripMenuItem
        // 
        this.einfügepunkteDerMattenToolStripMenuItem.Checked = true;
        this.einfügepunkteDerMattenToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.einfügepunkteDerMattenToolStripMenuItem.Name = "einfügepunkteDerMattenToolStripMenuItem";
        this.einfügepunkteDerMattenToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
        this.einfügepunkteDerMattenToolStripMenuItem.Text = "Einfügepunkte der Matten";
        this.einfügepunkteDerMattenToolStripMenuItem.CheckedChanged += new System.EventHandler(this.einfügepunkteDerMattenToolStripMenuItem_CheckedChanged);
        this.einfügepunkteDerMattenToolStripMenuItem.Click += new System.EventHandler(this.einfügepunkteDerMattenToolStripMenuItem_Click);
        // 
        // betondeckungToolStripMenuItem
        // 
        this.betondeckungToolStripMenuItem.Checked = true;
        this.betondeckungToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.betondeckungToolStripMenuItem.Name = "betondeckungToolStripMenuItem";
        this.betondeckungToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
        this.betondeckungToolStripMenuItem.Text = "Betondeckung";
        this.betondeckungToolStripMenuItem.CheckedChanged += new System.EventHandler(this.betondeckungToolStripMenuItem_CheckedChanged);
        this.betondeckungToolStripMenuItem.Click += new System.EventHandler(this.betondeckungToolStripMenuItem_Click);
        // 
        // hilfselementeAnzeigenToolStripMenuItem
        // 
        this.hilfselementeAnzeigenToolStripMenuItem.Checked = true;
        this.hilfselementeAnzeigenToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.hilfselementeAnzeigenToolStripMenuItem.Name = "hilfselementeAnzeigenToolStripMenuItem";
        this.hilfselementeAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
        this.hilfselementeAnzeigenToolStripMenuItem.Text = "alle Hilfselemente anzeigen";
        this.hilfselementeAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.hilfselementeAnzeigenToolStripMenuItem_Click);
        // 
        // projektToolStripMenuItem
        // 
        this.projektToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wandHinzufügenToolStripMenuItem,
            this.abgehendeWandHinzufügenToolStripMenuItem,
            this.aussparungHinzufügenToolStripMenuItem,
            this.wandschlitzHinzufügenToolStripMenuItem,
            this.schnittHinzufügenToolStripMenuItem,
            this.toolStripSeparator12,
            this.matteEinzelnVerlegenToolStripMenuItem,
            this.mattenInBereichVerlegenToolStripMenuItem,
            this.anschlussHinzufügenToolStripMenuItem});
        this.projektToolStripMenuItem.Name = "projektToolStripMenuItem";
        this.projektToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
        this.projektToolStripMenuItem.Text = "Projekt";
        // 
        // wandHinzufügenToolStripMenuItem
        // 
        this.wandHinzufügenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.wandAdd;
        this.wandHinzufügenToolStripMenuItem.Name = "wandHinzufügenToolStripMenuItem";
        this.wandHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
        this.wandHinzufügenToolStripMenuItem.Text = "Wand hinzufügen";
        this.wandHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.wandHinzufügenToolStripMenuItem_Click);
        // 
        // abgehendeWandHinzufügenToolStripMenuItem
        // 
        this.abgehendeWandHinzufügenToolStripMenuItem.Enabled = false;
        this.abgehendeWandHinzufügenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.abgehendeWandAdd;
        this.abgehendeWandHinzufügenToolStripMenuItem.Name = "abgehendeWandHinzufügenToolStripMenuItem";
        this.abgehendeWandHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
        this.abgehendeWandHinzufügenToolStripMenuItem.Text = "Abgehende Wand hinzufügen";
        this.abgehendeWandHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.abgehendeWandHinzufügenToolStripMenuItem_Click);
        // 
        // aussparungHinzufügenToolStripMenuItem
        // 
        this.aussparungHinzufügenToolStripMenuItem.Enabled = false;
        this.aussparungHinzufügenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.wandAussparungAdd;
        this.aussparungHinzufügenToolStripMenuItem.Name = "aussparungHinzufügenToolStripMenuItem";
        this.aussparungHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
        this.aussparungHinzufügenToolStripMenuItem.Text = "Wandaussparung hinzufügen";
        this.aussparungHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.aussparungHinzufügenToolStripMenuItem_Click);
        // 
        // wandschlitzHinzufügenToolStripMenuItem
        // 
        this.wandschlitzHinzufügenToolStripMenuItem.Enabled = false;
        this.wandschlitzHinzufügenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.wandSchlitzAdd;
        this.wandschlitzHinzufügenToolStripMenuItem.Name = "wandschlitzHinzufügenToolStripMenuItem";
        this.wandschlitzHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
        this.wandschlitzHinzufügenToolStripMenuItem.Text = "Wandschlitz hinzufügen";
        this.wandschlitzHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.wandschlitzHinzufügenToolStripMenuItem_Click);
        // 
        // schnittHinzufügenToolStripMenuItem
        // 
        this.schnittHinzufügenToolStripMenuItem.Enabled = false;
        this.schnittHinzufügenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.wandSchnittAdd;
        this.schnittHinzufügenToolStripMenuItem.Name = "schnittHinzufügenToolStripMenuItem";
        this.schnittHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
        this.schnittHinzufügenToolStripMenuItem.Text = "Schnitt hinzufügen";
        this.schnittHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.schnittHinzufügenToolStripMenuItem_Click);
        // 
        // toolStripSeparator12
        // 
        this.toolStripSeparator12.Name = "toolStripSeparator12";
        this.toolStripSeparator12.Size = new System.Drawing.Size(229, 6);
        // 
        // matteEinzelnVerlegenToolStripMenuItem
        // 
        this.matteEinzelnVerlegenToolStripMenuItem.Enabled = false;
        this.matteEinzelnVerlegenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.wandMatteEinzeln;
        this.matteEinzelnVerlegenToolStripMenuItem.Name = "matteEinzelnVerlegenToolStripMenuItem";
        this.matteEinzelnVerlegenToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
        this.matteEinzelnVerlegenToolStripMenuItem.Text = "Matte einzeln verlegen";
        this.matteEinzelnVerlegenToolStripMenuItem.Click += new System.EventHandler(this.matteEinzelnVerlegenToolStripMenuItem_Click);
        // 
        // mattenInBereichVerlegenToolStripMenuItem
        // 
        this.mattenInBereichVerlegenToolStripMenuItem.Enabled = false;
        this.mattenInBereichVerlegenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.wandMatteBereich;
        this.mattenInBereichVerlegenToolStripMenuItem.Name = "mattenInBereichVerlegenToolStripMenuItem";
        this.mattenInBereichVerlegenToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
        this.mattenInBereichVerlegenToolStripMenuItem.Text = "Matten in Bereich verlegen";
        this.mattenInBereichVerlegenToolStripMenuItem.Click += new System.EventHandler(this.mattenInBereichVerlegenToolStripMenuItem_Click);
        // 
        // anschlussHinzufügenToolStripMenuItem
        // 
        this.anschlussHinzufügenToolStripMenuItem.Enabled = false;
        this.anschlussHinzufügenToolStripMenuItem.Image = global::valsaNo.Properties.Resources.wandAnschluss;
        this.anschlussHinzufügenToolStripMenuItem.Name = "anschlussHinzufügenToolStripMenuItem";
        this.anschlussHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
        this.anschlussHinzufügenToolStripMenuItem.Text = "Anschluss hinzufügen";
        this.anschlussHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.anschlussHinzufügenToolStripMenuItem_Click);
        // 
        // hilfeToolStripMenuItem
        // 
        this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoMenuItem,
            this.handbuchToolStripMenuItem});
        this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
        this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
        this.hilfeToolStripMenuItem.Text = "Hilfe";
        // 
        // infoMenuItem
        // 
        this.infoMenuItem.Name = "infoMenuItem";
        this.infoMenuItem.Size = new System.Drawing.Size(130, 22);
        this.infoMenuItem.Text = "Info";
        this.infoMenuItem.Click += new System.EventHandler(this.infoMenuItem_Click);
        // 
        // handbuchToolStripMenuItem
        // 
        this.handbuchToolStripMenuItem.Name = "handbuchToolStripMenuItem";
        this.handbuchToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
        this.handbuchToolStripMenuItem.Text = "Handbuch";
        this.handbuchToolStripMenuItem.Click += new System.EventHandler(this.handbuchToolStripMenuItem_Click);
        // 
        // entwicklungshilfenToolStripMenuItem
        // 
        this.entwicklungshilfenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoRedoStackToolStripMenuItem});
        this.entwicklungshilfenToolStripMenuItem.Name = "entwicklungshilfenToolStripMenuItem";
        this.entwicklungshilfenToolStripMenuItem.Size = new System.Drawing.Size(119, 20);
        this.entwicklungshilfenToolStripMenuItem.Text = "Entwicklungshilfen";
        this.entwicklungshilfenToolStripMenuItem.Visible = false;
        // 
        // undoRedoStackToolStripMenuItem
        // 
        this.undoRedoStackToolStripMenuItem.Name = "undoRedoStackToolStripMenuItem";
        this.undoRedoStackToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
        this.undoRedoStackToolStripMenuItem.Text = "Undo/Redo Stack";
        this.undoRedoStackToolStripMenuItem.Click += new System.EventHandler(this.undoRedoStackToolStripMenuItem_Click);
        // 
        // statusStrip
        // 
        this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.toolStripStatusLabel1});
        this.statusStrip.Location = new System.Drawing.Point(0, 544);
        this.statusStrip.Name = "statusStrip";
        this.statusStrip.Size = new System.Drawing.Size(792, 22);
        this.statusStrip.TabIndex = 1;
        this.statusStrip.Text = "statusStrip1";
        // 
        // statusLabel
        // 
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(0, 17);
        // 
        // toolStripStatusLabel1
        // 
        this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
        this.toolStripStatusLabel1.Size = new System.Drawing.Size(49, 17);
        this.toolStripStatusLabel1.Text = "              ";
        // 
        // toolStripContainer1
        // 
        // 
        // toolStripContainer1.ContentPanel
        // 
        this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
        this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(792, 495);
        this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
        this.toolStripContainer1.Name = "toolStripContainer1";
        this.toolStripContainer1.Size = new System.Drawing.Size(792, 520);
        this.toolStripContainer1.TabIndex = 2;
        this.toolStripContainer1.Text = "toolStripContainer1";
        // 
        // toolStripContainer1.TopToolStripPanel
        // 
        this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip);
        // 
        // splitContainer1
        // 
        this.splitContainer1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
        this.splitContainer1.Panel1MinSize = 200;
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.Controls.Add(this.mainView);
        this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
        this.splitContainer1.Size = new System.Drawing.Size(792, 495);
        this.splitContainer1.SplitterDistance = 250;
        this.splitContainer1.TabIndex = 0;
        // 
        // splitContainer2
        // 
        this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer2.Location = new System.Drawing.Point(0, 0);
        this.splitContainer2.Name = "splitContainer2";
        this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainer2.Panel1
        // 
        this.splitContainer2.Panel1.Controls.Add(this.treeView);
        this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(3);
        // 
        // splitContainer2.Panel2
        // 
        this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
        this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(3);
        this.splitContainer2.Size = new System.Drawing.Size(250, 495);
        this.splitContainer2.SplitterDistance = 221;
        this.splitContainer2.TabIndex = 0;
        // 
        // treeView
        // 
        this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeView.ImageIndex = 0;
        this.treeView.ImageList = this.treeImageList;
        this.treeView.Location = new System.Drawing.Point(3, 3);
        this.treeView.Name = "treeView";
        this.treeView.SelectedImageIndex = 0;
        this.treeView.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("treeView.SelectedNodes")));
        this.treeView.ShowRootLines = false;
        this.treeView.Size = new System.Drawing.Size(242, 213);
        this.treeView.TabIndex = 1;
        this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
        this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
        this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
        // 
        // treeImageList
        // 
        this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
        this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.treeImageList.Images.SetKeyName(0, "wandGroup.png");
        this.treeImageList.Images.SetKeyName(1, "wand.png");
        this.treeImageList.Images.SetKeyName(2, "wandAussparungGroup.png");
        this.treeImageList.Images.SetKeyName(3, "wandSchlitzGroup.png");
        this.treeImageList.Images.SetKeyName(4, "abgehendeWaendeGroup.png");
        this.treeImageList.Images.SetKeyName(5, "wandSchnittGroup.png");
        this.treeImageList.Images.SetKeyName(6, "wandAussparung.png");
        this.treeImageList.Images.SetKeyName(7, "wandSchlitz.png");
        this.treeImageList.Images.SetKeyName(8, "abgehendeWand.png");
        this.treeImageList.Images.SetKeyName(9, "wandSchnitt.png");
        this.treeImageList.Images.SetKeyName(10, "mattenGroup.png");
        this.treeImageList.Images.SetKeyName(11, "matte.png");
        this.treeImageList.Images.SetKeyName(12, "anschlussBewehrungGroup.png");
        this.treeImageList.Images.SetKeyName(13, "bewehrungsAnschluss.png");
        this.treeImageList.Images.SetKeyName(14, "matteWarn.png");
        this.treeImageList.Images.SetKeyName(15, "matteBlue.png");
        this.treeImageList.Images.SetKeyName(16, "matteGreen.png");
        this.treeImageList.Images.SetKeyName(17, "matteGreenWarn.png");
        this.treeImageList.Images.SetKeyName(18, "matteBlueWarn.png");
        // 
        // splitContainer3
        // 
        this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer3.IsSplitterFixed = true;
        this.splitContainer3.Location = new System.Drawing.Point(3, 3);
        this.splitContainer3.Name = "splitContainer3";
        this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainer3.Panel1
        // 
        this.splitContainer3.Panel1.Controls.Add(this.positionierungsGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.bewehrungsGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.projektGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.wandGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.aussparungsGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.wandSchlitzGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.abgehendeWandGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.wandSchnittGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.matteGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.bereichsGridPanel);
        this.splitContainer3.Panel1.Controls.Add(this.anschlussGridPanel);
        // 
        // splitContainer3.Panel2
        // 
        this.splitContainer3.Panel2.BackColor = System.Drawing.Color.White;
        this.splitContainer3.Panel2.Controls.Add(this.pictureBox1);
        this.splitContainer3.Size = new System.Drawing.Size(242, 262);
        this.splitContainer3.SplitterDistance = 231;
        this.splitContainer3.TabIndex = 1;
        // 
        // positionierungsGridPanel
        // 
        this.positionierungsGridPanel.Controls.Add(this.positionierungsGrid);
        this.positionierungsGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.positionierungsGridPanel.Location = new System.Drawing.Point(0, 0);
        this.positionierungsGridPanel.Name = "positionierungsGridPanel";
        this.positionierungsGridPanel.Size = new System.Drawing.Size(242, 231);
        this.positionierungsGridPanel.TabIndex = 1;
        this.positionierungsGridPanel.Visible = false;
        // 
        // positionierungsGrid
        // 
        this.positionierungsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.positionierungsGrid.Enabled = true;
        this.positionierungsGrid.Location = new System.Drawing.Point(0, 0);
        this.positionierungsGrid.Name = "positionierungsGrid";
        this.positionierungsGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("positionierungsGrid.OcxState")));
        this.positionierungsGrid.Size = new System.Drawing.Size(242, 231);
        this.positionierungsGrid.TabIndex = 0;
        this.positionierungsGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.positionierungsGrid_OnPropertyChangedEx);
        this.positionierungsGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.positionierungsGrid_ButtonClickedEx);
        // 
        // bewehrungsGridPanel
        // 
        this.bewehrungsGridPanel.Controls.Add(this.bewehrungsGrid);
        this.bewehrungsGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.bewehrungsGridPanel.Location = new System.Drawing.Point(0, 0);
        this.bewehrungsGridPanel.Name = "bewehrungsGridPanel";
        this.bewehrungsGridPanel.Size = new System.Drawing.Size(242, 231);
        this.bewehrungsGridPanel.TabIndex = 2;
        this.bewehrungsGridPanel.Visible = false;
        // 
        // bewehrungsGrid
        // 
        this.bewehrungsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.bewehrungsGrid.Enabled = true;
        this.bewehrungsGrid.Location = new System.Drawing.Point(0, 0);
        this.bewehrungsGrid.Name = "bewehrungsGrid";
        this.bewehrungsGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("bewehrungsGrid.OcxState")));
        this.bewehrungsGrid.Size = new System.Drawing.Size(242, 231);
        this.bewehrungsGrid.TabIndex = 0;
        this.bewehrungsGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.bewehrungsGrid_OnPropertyChangedEx);
        // 
        // projektGridPanel
        // 
        this.projektGridPanel.Controls.Add(this.projektGrid);
        this.projektGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.projektGridPanel.Location = new System.Drawing.Point(0, 0);
        this.projektGridPanel.Name = "projektGridPanel";
        this.projektGridPanel.Size = new System.Drawing.Size(242, 231);
        this.projektGridPanel.TabIndex = 1;
        // 
        // projektGrid
        // 
        this.projektGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.projektGrid.Enabled = true;
        this.projektGrid.Location = new System.Drawing.Point(0, 0);
        this.projektGrid.Name = "projektGrid";
        this.projektGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("projektGrid.OcxState")));
        this.projektGrid.Size = new System.Drawing.Size(242, 231);
        this.projektGrid.TabIndex = 0;
        this.projektGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.projektGrid_OnPropertyChangedEx);
        this.projektGrid.OnActivateProperty += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnActivatePropertyEventHandler(this.projektGrid_OnActivateProperty);
        // 
        // wandGridPanel
        // 
        this.wandGridPanel.Controls.Add(this.wandGrid);
        this.wandGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wandGridPanel.Location = new System.Drawing.Point(0, 0);
        this.wandGridPanel.Name = "wandGridPanel";
        this.wandGridPanel.Size = new System.Drawing.Size(242, 231);
        this.wandGridPanel.TabIndex = 1;
        this.wandGridPanel.Visible = false;
        // 
        // wandGrid
        // 
        this.wandGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wandGrid.Enabled = true;
        this.wandGrid.Location = new System.Drawing.Point(0, 0);
        this.wandGrid.Name = "wandGrid";
        this.wandGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wandGrid.OcxState")));
        this.wandGrid.Size = new System.Drawing.Size(242, 231);
        this.wandGrid.TabIndex = 0;
        this.wandGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.wandGrid_OnPropertyChangedEx);
        // 
        // aussparungsGridPanel
        // 
        this.aussparungsGridPanel.Controls.Add(this.aussparungsGrid);
        this.aussparungsGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.aussparungsGridPanel.Location = new System.Drawing.Point(0, 0);
        this.aussparungsGridPanel.Name = "aussparungsGridPanel";
        this.aussparungsGridPanel.Size = new System.Drawing.Size(242, 231);
        this.aussparungsGridPanel.TabIndex = 1;
        this.aussparungsGridPanel.Visible = false;
        // 
        // aussparungsGrid
        // 
        this.aussparungsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.aussparungsGrid.Enabled = true;
        this.aussparungsGrid.Location = new System.Drawing.Point(0, 0);
        this.aussparungsGrid.Name = "aussparungsGrid";
        this.aussparungsGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("aussparungsGrid.OcxState")));
        this.aussparungsGrid.Size = new System.Drawing.Size(242, 231);
        this.aussparungsGrid.TabIndex = 0;
        this.aussparungsGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.aussparungsGrid_OnPropertyChangedEx);
        // 
        // wandSchlitzGridPanel
        // 
        this.wandSchlitzGridPanel.Controls.Add(this.wandSchlitzGrid);
        this.wandSchlitzGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wandSchlitzGridPanel.Location = new System.Drawing.Point(0, 0);
        this.wandSchlitzGridPanel.Name = "wandSchlitzGridPanel";
        this.wandSchlitzGridPanel.Size = new System.Drawing.Size(242, 231);
        this.wandSchlitzGridPanel.TabIndex = 1;
        this.wandSchlitzGridPanel.Visible = false;
        // 
        // wandSchlitzGrid
        // 
        this.wandSchlitzGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wandSchlitzGrid.Enabled = true;
        this.wandSchlitzGrid.Location = new System.Drawing.Point(0, 0);
        this.wandSchlitzGrid.Name = "wandSchlitzGrid";
        this.wandSchlitzGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wandSchlitzGrid.OcxState")));
        this.wandSchlitzGrid.Size = new System.Drawing.Size(242, 231);
        this.wandSchlitzGrid.TabIndex = 0;
        this.wandSchlitzGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.wandSchlitzGrid_OnPropertyChangedEx);
        // 
        // abgehendeWandGridPanel
        // 
        this.abgehendeWandGridPanel.Controls.Add(this.abgehendeWandGrid);
        this.abgehendeWandGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.abgehendeWandGridPanel.Location = new System.Drawing.Point(0, 0);
        this.abgehendeWandGridPanel.Name = "abgehendeWandGridPanel";
        this.abgehendeWandGridPanel.Size = new System.Drawing.Size(242, 231);
        this.abgehendeWandGridPanel.TabIndex = 1;
        this.abgehendeWandGridPanel.Visible = false;
        // 
        // abgehendeWandGrid
        // 
        this.abgehendeWandGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.abgehendeWandGrid.Enabled = true;
        this.abgehendeWandGrid.Location = new System.Drawing.Point(0, 0);
        this.abgehendeWandGrid.Name = "abgehendeWandGrid";
        this.abgehendeWandGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("abgehendeWandGrid.OcxState")));
        this.abgehendeWandGrid.Size = new System.Drawing.Size(242, 231);
        this.abgehendeWandGrid.TabIndex = 0;
        this.abgehendeWandGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.abgehendeWandGrid_OnPropertyChangedEx);
        // 
        // wandSchnittGridPanel
        // 
        this.wandSchnittGridPanel.Controls.Add(this.wandSchnittGrid);
        this.wandSchnittGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wandSchnittGridPanel.Location = new System.Drawing.Point(0, 0);
        this.wandSchnittGridPanel.Name = "wandSchnittGridPanel";
        this.wandSchnittGridPanel.Size = new System.Drawing.Size(242, 231);
        this.wandSchnittGridPanel.TabIndex = 1;
        this.wandSchnittGridPanel.Visible = false;
        // 
        // wandSchnittGrid
        // 
        this.wandSchnittGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wandSchnittGrid.Enabled = true;
        this.wandSchnittGrid.Location = new System.Drawing.Point(0, 0);
        this.wandSchnittGrid.Name = "wandSchnittGrid";
        this.wandSchnittGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wandSchnittGrid.OcxState")));
        this.wandSchnittGrid.Size = new System.Drawing.Size(242, 231);
        this.wandSchnittGrid.TabIndex = 0;
        this.wandSchnittGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.wandSchnittGrid_OnPropertyChangedEx);
        // 
        // matteGridPanel
        // 
        this.matteGridPanel.Controls.Add(this.matteGrid);
        this.matteGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.matteGridPanel.Location = new System.Drawing.Point(0, 0);
        this.matteGridPanel.Name = "matteGridPanel";
        this.matteGridPanel.Size = new System.Drawing.Size(242, 231);
        this.matteGridPanel.TabIndex = 1;
        this.matteGridPanel.Visible = false;
        // 
        // matteGrid
        // 
        this.matteGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.matteGrid.Enabled = true;
        this.matteGrid.Location = new System.Drawing.Point(0, 0);
        this.matteGrid.Name = "matteGrid";
        this.matteGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("matteGrid.OcxState")));
        this.matteGrid.Size = new System.Drawing.Size(242, 231);
        this.matteGrid.TabIndex = 0;
        this.matteGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.matteGrid_OnPropertyChangedEx);
        this.matteGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.matteGrid_ButtonClickedEx);
        this.matteGrid.SpinButtonClicked += new AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEventHandler(this.matteGrid_SpinButtonClicked);
        // 
        // bereichsGridPanel
        // 
        this.bereichsGridPanel.Controls.Add(this.bereichsGrid);
        this.bereichsGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.bereichsGridPanel.Location = new System.Drawing.Point(0, 0);
        this.bereichsGridPanel.Name = "bereichsGridPanel";
        this.bereichsGridPanel.Size = new System.Drawing.Size(242, 231);
        this.bereichsGridPanel.TabIndex = 2;
        this.bereichsGridPanel.Visible = false;
        // 
        // bereichsGrid
        // 
        this.bereichsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.bereichsGrid.Enabled = true;
        this.bereichsGrid.Location = new System.Drawing.Point(0, 0);
        this.bereichsGrid.Name = "bereichsGrid";
        this.bereichsGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("bereichsGrid.OcxState")));
        this.bereichsGrid.Size = new System.Drawing.Size(242, 231);
        this.bereichsGrid.TabIndex = 0;
        this.bereichsGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.bereichsGrid_OnPropertyChangedEx);
        this.bereichsGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.bereichsGrid_ButtonClickedEx);
        this.bereichsGrid.SpinButtonClicked += new AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEventHandler(this.bereichsGrid_SpinButtonClicked);
        // 
        // anschlussGridPanel
        // 
        this.anschlussGridPanel.Controls.Add(this.anschlussGrid);
        this.anschlussGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.anschlussGridPanel.Location = new System.Drawing.Point(0, 0);
        this.anschlussGridPanel.Name = "anschlussGridPanel";
        this.anschlussGridPanel.Size = new System.Drawing.Size(242, 231);
        this.anschlussGridPanel.TabIndex = 1;
        this.anschlussGridPanel.Visible = false;
        // 
        // anschlussGrid
        // 
        this.anschlussGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.anschlussGrid.Enabled = true;
        this.anschlussGrid.Location = new System.Drawing.Point(0, 0);
        this.anschlussGrid.Name = "anschlussGrid";
        this.anschlussGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("anschlussGrid.OcxState")));
        this.anschlussGrid.Size = new System.Drawing.Size(242, 231);
        this.anschlussGrid.TabIndex = 0;
        this.anschlussGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.anschlussGrid_OnPropertyChangedEx);
        this.anschlussGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.anschlussGrid_ButtonClickedEx);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pictureBox1.Image = global::valsaNo.Properties.Resources.ruwatec_logo_150x23_pixel;
        this.pictureBox1.Location = new System.Drawing.Point(0, 0);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(242, 27);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBox1.TabIndex = 0;
        this.pictureBox1.TabStop = false;
        this.pictureBox1.Click += new System.EventHandler(this.obvozoLogoMenuItem_Click);
        this.pictureBox1.MouseEnter += new System.EventHandler(this.obvozoLogoMenuItem_MouseEnter);
        this.pictureBox1.MouseLeave += new System.EventHandler(this.obvozoLogoMenuItem_MouseLeave);
        // 
        // mainView
        // 
        this.mainView.AnzahlPixelFangRechteck = 15;
        this.mainView.AnzahlPixelKreisSegment = 20;
        this.mainView.AnzahlPixelSchnellZoom = 20;
        this.mainView.AnzahlPixelText2Linie = 2;
        this.mainView.AnzahlPixelText2Rechteck = 5;
        this.mainView.BackColor = System.Drawing.Color.White;
        this.mainView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainView.FangModus = 0;
        this.mainView.FontName = "Arial";
        this.mainView.Location = new System.Drawing.Point(3, 3);
        this.mainView.MinMaxRand = 0.3D;
        this.mainView.ModusAutoWheel = 1;
        this.mainView.MouseWheelReverse = false;
        this.mainView.Name = "mainView";
        this.mainView.Navigation = -1;
        this.mainView.SetMausCursorFadenkreuz = false;
        this.mainView.SetMausCursorKreuz = false;
        this.mainView.SetMausCursorPfeil = true;
        this.mainView.SetMausCursorQuadrat = false;
        this.mainView.Size = new System.Drawing.Size(530, 487);
        this.mainView.TabIndex = 0;
        this.mainView.ZoomSteuerung = true;
        this.mainView.ZoomZurueckMinMax = true;
        // 
        // toolStrip
        // 
        this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripButton,
            this.öffnenToolStripButton,
            this.speichernToolStripButton,
            this.druckenToolStripButton,
            this.toolStripSeparator,
            this.ausschneidenToolStripButton,
            this.kopierenToolStripButton,
            this.einfuegenToolStripButton,
            this.toolStripSeparator3,
            this.undoBtn,
            this.redoBtn,
            this.toolStripSeparator6,
            this.toolStripAddWandBtn,
            this.toolStripAddAussparungBtn,
            this.toolStripAddSchlitzBtn,
            this.toolStripAddAbgWandBtn,
            this.toolStripAddSchnittAdd,
            this.toolStripSeparator7,
            this.toolStripAddMatte,
            this.toolStripAddMattenBereich,
            this.toolStripAddAnschlussBtn,
            this.toolStripSeparator8,
            this.toolStripPositionierung,
            this.toolStripSeparator14,
            this.toolStripDeleteBtn,
            this.toolStripSeparator16,
            this.mailToolStripButton,
            this.hilfeToolStripButton});
        this.toolStrip.Location = new System.Drawing.Point(3, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Size = new System.Drawing.Size(514, 25);
        this.toolStrip.TabIndex = 0;
        // 
        // neuToolStripButton
        // 
        this.neuToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.neuToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("neuToolStripButton.Image")));
        this.neuToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.neuToolStripButton.Name = "neuToolStripButton";
        this.neuToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.neuToolStripButton.Text = "&Neu";
        this.neuToolStripButton.Click += new System.EventHandler(this.neuToolStripButton_Click);
        // 
        // öffnenToolStripButton
        // 
        this.öffnenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.öffnenToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("öffnenToolStripButton.Image")));
        this.öffnenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.öffnenToolStripButton.Name = "öffnenToolStripButton";
        this.öffnenToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.öffnenToolStripButton.Text = "Ö&ffnen";
        this.öffnenToolStripButton.Click += new System.EventHandler(this.öffnenToolStripButton_Click);
        // 
        // speichernToolStripButton
        // 
        this.speichernToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.speichernToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("speichernToolStripButton.Image")));
        this.speichernToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.speichernToolStripButton.Name = "speichernToolStripButton";
        this.speichernToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.speichernToolStripButton.Text = "&Speichern";
        this.speichernToolStripButton.Click += new System.EventHandler(this.speichernToolStripButton_Click);
        // 
        // druckenToolStripButton
        // 
        this.druckenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.druckenToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("druckenToolStripButton.Image")));
        this.druckenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.druckenToolStripButton.Name = "druckenToolStripButton";
        this.druckenToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.druckenToolStripButton.Text = "&Drucken";
        this.druckenToolStripButton.Click += new System.EventHandler(this.druckenToolStripButton_Click);
        // 
        // toolStripSeparator
        // 
        this.toolStripSeparator.Name = "toolStripSeparator";
        this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // ausschneidenToolStripButton
        // 
        this.ausschneidenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.ausschneidenToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ausschneidenToolStripButton.Image")));
        this.ausschneidenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ausschneidenToolStripButton.Name = "ausschneidenToolStripButton";
        this.ausschneidenToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.ausschneidenToolStripButton.Text = "&Ausschneiden";
        this.ausschneidenToolStripButton.Visible = false;
        // 
        // kopierenToolStripButton
        // 
        this.kopierenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.kopierenToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("kopierenToolStripButton.Image")));
        this.kopierenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.kopierenToolStripButton.Name = "kopierenToolStripButton";
        this.kopierenToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.kopierenToolStripButton.Text = "&Kopieren";
        this.kopierenToolStripButton.Click += new System.EventHandler(this.kopierenToolStripButton_Click);
        // 
        // einfuegenToolStripButton
        // 
        this.einfuegenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.einfuegenToolStripButton.Enabled = false;
        this.einfuegenToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("einfuegenToolStripButton.Image")));
        this.einfuegenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.einfuegenToolStripButton.Name = "einfuegenToolStripButton";
        this.einfuegenToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.einfuegenToolStripButton.Text = "&Einfügen";
        this.einfuegenToolStripButton.Click += new System.EventHandler(this.einfügenToolStripButton_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
        // 
        // undoBtn
        // 
        this.undoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.undoBtn.Enabled = false;
        this.undoBtn.Image = global::valsaNo.Properties.Resources.undo;
        this.undoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.undoBtn.Name = "undoBtn";
        this.undoBtn.Size = new System.Drawing.Size(23, 22);
        this.undoBtn.Text = "toolStripButton1";
        this.undoBtn.ToolTipText = "Rückgängig";
        this.undoBtn.Click += new System.EventHandler(this.undoBtn_Click);
        // 
        // redoBtn
        // 
        this.redoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.redoBtn.Enabled = false;
        this.redoBtn.Image = global::valsaNo.Properties.Resources.redo;
        this.redoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.redoBtn.Name = "redoBtn";
        this.redoBtn.Size = new System.Drawing.Size(23, 22);
        this.redoBtn.Text = "toolStripButton2";
        this.redoBtn.ToolTipText = "Wiederherstellen";
        this.redoBtn.Click += new System.EventHandler(this.redoBtn_Click);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = "toolStripSeparator6";
        this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripAddWandBtn
        // 
        this.toolStripAddWandBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripAddWandBtn.Image = global::valsaNo.Properties.Resources.wandAdd;
        this.toolStripAddWandBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripAddWandBtn.Name = "toolStripAddWandBtn";
        this.toolStripAddWandBtn.Size = new System.Drawing.Size(23, 22);
        this.toolStripAddWandBtn.Text = "toolStripButton1";
        this.toolStripAddWandBtn.ToolTipText = "Wand hinzufügen";
        this.toolStripAddWandBtn.Click += new System.EventHandler(this.toolStripAddWandBtn_Click);
        // 
        // toolStripAddAussparungBtn
        // 
        this.toolStripAddAussparungBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripAddAussparungBtn.Enabled = false;
        this.toolStripAddAussparungBtn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAddAussparungBtn.Image")));
        this.toolStripAddAussparungBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripAddAussparungBtn.Name = "toolStripAddAussparungBtn";
        this.toolStripAddAussparungBtn.Size = new System.Drawing.Size(23, 22);
        this.toolStripAddAussparungBtn.Text = "toolStripButton1";
        this.toolStripAddAussparungBtn.ToolTipText = "Aussparung hinzufügen";
        this.toolStripAddAussparungBtn.Click += new System.EventHandler(this.toolStripAddAussparungBtn_Click);
        // 
        // toolStripAddSchlitzBtn
        // 
        this.toolStripAddSchlitzBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripAddSchlitzBtn.Enabled = false;
        this.toolStripAddSchlitzBtn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAddSchlitzBtn.Image")));
        this.toolStripAddSchlitzBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripAddSchlitzBtn.Name = "toolStripAddSchlitzBtn";
        this.toolStripAddSchlitzBtn.Size = new System.Drawing.Size(23, 22);
        this.toolStripAddSchlitzBtn.Text = "toolStripButton2";
        this.toolStripAddSchlitzBtn.ToolTipText = "Schlitz hinzufügen";
        this.toolStripAddSchlitzBtn.Click += new System.EventHandler(this.toolStripAddSchlitzBtn_Click);
        // 
        // toolStripAddAbgWandBtn
        // 
        this.toolStripAddAbgWandBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripAddAbgWandBtn.Enabled = false;
        this.toolStripAddAbgWandBtn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAddAbgWandBtn.Image")));
        this.toolStripAddAbgWandBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripAddAbgWandBtn.Name = "toolStripAddAbgWandBtn";
        this.toolStripAddAbgWandBtn.Size = new System.Drawing.Size(23, 22);
        this.toolStripAddAbgWandBtn.Text = "toolStripButton3";
        this.toolStripAddAbgWandBtn.ToolTipText = "Abgehende Wand hinzufügen";
        this.toolStripAddAbgWandBtn.Click += new System.EventHandler(this.toolStripAddAbgWandBtn_Click);
        // 
        // toolStripAddSchnittAdd
        // 
        this.toolStripAddSchnittAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripAddSchnittAdd.Enabled = false;
        this.toolStripAddSchnittAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAddSchnittAdd.Image")));
        this.toolStripAddSchnittAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripAddSchnittAdd.Name = "toolStripAddSchnittAdd";
        this.toolStripAddSchnittAdd.Size = new System.Drawing.Size(23, 22);
        this.toolStripAddSchnittAdd.Text = "toolStripButton4";
        this.toolStripAddSchnittAdd.ToolTipText = "Schnitt hinzufügen";
        this.toolStripAddSchnittAdd.Click += new System.EventHandler(this.toolStripAddSchnittAdd_Click);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = "toolStripSeparator7";
        this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripAddMatte
        // 
        this.toolStripAddMatte.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripAddMatte.Enabled = false;
        this.toolStripAddMatte.Image = global::valsaNo.Properties.Resources.wandMatteEinzeln;
        this.toolStripAddMatte.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripAddMatte.Name = "toolStripAddMatte";
        this.toolStripAddMatte.Size = new System.Drawing.Size(23, 22);
        this.toolStripAddMatte.Text = "toolStripButton1";
        this.toolStripAddMatte.ToolTipText = "Matte einzeln verlegen";
        this.toolStripAddMatte.Click += new System.EventHandler(this.toolStripAddMatte_Click);
        // 
        // toolStripAddMattenBereich
        // 
        this.toolStripAddMattenBereich.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripAddMattenBereich.Enabled = false;
        this.toolStripAddMattenBereich.Image = global::valsaNo.Properties.Resources.wandMatteBereich;
        this.toolStripAddMattenBereich.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripAddMattenBereich.Name = "toolStripAddMattenBereich";
        this.toolStripAddMattenBereich.Size = new System.Drawing.Size(23, 22);
        this.toolStripAddMattenBereich.Text = "toolStripButton1";
        this.toolStripAddMattenBereich.ToolTipText = "Matten bereichsweise verlegen";
        this.toolStripAddMattenBereich.Click += new System.EventHandler(this.toolStripAddMattenBereich_Click);
        // 
        // toolStripAddAnschlussBtn
        // 
        this.toolStripAddAnschlussBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripAddAnschlussBtn.Enabled = false;
        this.toolStripAddAnschlussBtn.Image = global::valsaNo.Properties.Resources.wandAnschluss;
        this.toolStripAddAnschlussBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripAddAnschlussBtn.Name = "toolStripAddAnschlussBtn";
        this.toolStripAddAnschlussBtn.Size = new System.Drawing.Size(23, 22);
        this.toolStripAddAnschlussBtn.Text = "toolStripButton1";
        this.toolStripAddAnschlussBtn.ToolTipText = "Anschluss hinzufügen";
        this.toolStripAddAnschlussBtn.Click += new System.EventHandler(this.toolStripAddAnschlussBtn_Click);
        // 
        // toolStripSeparator8
        // 
        this.toolStripSeparator8.Name = "toolStripSeparator8";
        this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripPositionierung
        // 
        this.toolStripPositionierung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripPositionierung.Image = global::valsaNo.Properties.Resources.positionierung;
        this.toolStripPositionierung.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripPositionierung.Name = "toolStripPositionierung";
        this.toolStripPositionierung.Size = new System.Drawing.Size(23, 22);
        this.toolStripPositionierung.Text = "toolStripButton1";
        this.toolStripPositionierung.ToolTipText = "Positionierung";
        this.toolStripPositionierung.Click += new System.EventHandler(this.toolStripPositionierung_Click);
        // 
        // toolStripSeparator14
        // 
        this.toolStripSeparator14.Name = "toolStripSeparator14";
        this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripDeleteBtn
        // 
        this.toolStripDeleteBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripDeleteBtn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDeleteBtn.Image")));
        this.toolStripDeleteBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripDeleteBtn.Name = "toolStripDeleteBtn";
        this.toolStripDeleteBtn.Size = new System.Drawing.Size(23, 22);
        this.toolStripDeleteBtn.Text = "toolStripButton1";
        this.toolStripDeleteBtn.ToolTipText = "Löschen";
        this.toolStripDeleteBtn.Click += new System.EventHandler(this.toolStripDeleteBtn_Click);
        // 
        // toolStripSeparator16
        // 
        this.toolStripSeparator16.Name = "toolStripSeparator16";
        this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
        // 
        // mailToolStripButton
        // 
        this.mailToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.mailToolStripButton.Image = global::valsaNo.Properties.Resources.EnvelopeHS;
        this.mailToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.mailToolStripButton.Name = "mailToolStripButton";
        this.mailToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.mailToolStripButton.Text = "toolStripButton1";
        this.mailToolStripButton.ToolTipText = "Mail an Obvozo senden";
        this.mailToolStripButton.Click += new System.EventHandler(this.mailToolStripButton_Click);
        // 
        // hilfeToolStripButton
        // 
        this.hilfeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.hilfeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("hilfeToolStripButton.Image")));
        this.hilfeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.hilfeToolStripButton.Name = "hilfeToolStripButton";
        this.hilfeToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.hilfeToolStripButton.Text = "Hi&lfe";
        this.hilfeToolStripButton.Click += new System.EventHandler(this.hilfeToolStripButton_Click);
        // 
        // cmProjekt
        // 
        this.cmProjekt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neueWandHinzufügenToolStripMenuItem,
            this.einfuegenItemProject});
        this.cmProjekt.Name = "cmProjekt";
        this.cmProjekt.Size = new System.Drawing.Size(198, 48);
        // 
        // neueWandHinzufügenToolStripMenuItem
        // 
        this.neueWandHinzufügenToolStripMenuItem.Name = "neueWandHinzufügenToolStripMenuItem";
        this.neueWandHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
        this.neueWandHinzufügenToolStripMenuItem.Text = "neue Wand hinzufügen";
        this.neueWandHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.neueWandHinzufügenToolStripMenuItem_Click);
        // 
        // einfuegenItemProject
        // 
        this.einfuegenItemProject.Name = "einfuegenItemProject";
        this.einfuegenItemProject.Size = new System.Drawing.Size(197, 22);
        this.einfuegenItemProject.Text = "Einfügen";
        this.einfuegenItemProject.Click += new System.EventHandler(this.einfügenToolStripMenuItem2_Click);
        // 
        // cmWand
        // 
        this.cmWand.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripMenuItem1,
            this.toolStripSeparator1,
            this.kopierenToolStripMenuItem,
            this.einfuegenItemWand,
            this.toolStripSeparator2,
            this.löschenToolStripMenuItem2});
        this.cmWand.Name = "cmWand";
        this.cmWand.Size = new System.Drawing.Size(137, 104);
        // 
        // neuToolStripMenuItem1
        // 
        this.neuToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wandaussparungToolStripMenuItem,
            this.wandschlitzToolStripMenuItem,
            this.abgehendeWandToolStripMenuItem,
            this.schnittToolStripMenuItem});
        this.neuToolStripMenuItem1.Name = "neuToolStripMenuItem1";
        this.neuToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
        this.neuToolStripMenuItem1.Text = "Hinzufügen";
        // 
        // wandaussparungToolStripMenuItem
        // 
        this.wandaussparungToolStripMenuItem.Name = "wandaussparungToolStripMenuItem";
        this.wandaussparungToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.wandaussparungToolStripMenuItem.Text = "Wandaussparung";
        this.wandaussparungToolStripMenuItem.Click += new System.EventHandler(this.wandaussparungToolStripMenuItem_Click);
        // 
        // wandschlitzToolStripMenuItem
        // 
        this.wandschlitzToolStripMenuItem.Name = "wandschlitzToolStripMenuItem";
        this.wandschlitzToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.wandschlitzToolStripMenuItem.Text = "Wandschlitz";
        this.wandschlitzToolStripMenuItem.Click += new System.EventHandler(this.wandschlitzToolStripMenuItem_Click);
        // 
        // abgehendeWandToolStripMenuItem
        // 
        this.abgehendeWandToolStripMenuItem.Name = "abgehendeWandToolStripMenuItem";
        this.abgehendeWandToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.abgehendeWandToolStripMenuItem.Text = "Abgehende Wand";
        this.abgehendeWandToolStripMenuItem.Click += new System.EventHandler(this.abgehendeWandToolStripMenuItem_Click);
        // 
        // schnittToolStripMenuItem
        // 
        this.schnittToolStripMenuItem.Name = "schnittToolStripMenuItem";
        this.schnittToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
        this.schnittToolStripMenuItem.Text = "Schnitt";
        this.schnittToolStripMenuItem.Click += new System.EventHandler(this.schnittToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
        // 
        // kopierenToolStripMenuItem
        // 
        this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
        this.kopierenToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.kopierenToolStripMenuItem.Text = "Kopieren";
        this.kopierenToolStripMenuItem.Click += new System.EventHandler(this.kopierenToolStripMenuItem_Click);
        // 
        // einfuegenItemWand
        // 
        this.einfuegenItemWand.Name = "einfuegenItemWand";
        this.einfuegenItemWand.Size = new System.Drawing.Size(136, 22);
        this.einfuegenItemWand.Text = "Einfügen";
        this.einfuegenItemWand.Click += new System.EventHandler(this.einfuegenItemWand_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
        // 
        // löschenToolStripMenuItem2
        // 
        this.löschenToolStripMenuItem2.Name = "löschenToolStripMenuItem2";
        this.löschenToolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
        this.löschenToolStripMenuItem2.Text = "Löschen";
        this.löschenToolStripMenuItem2.Click += new System.EventHandler(this.löschenToolStripMenuItem2_Click);
        // 
        // openFileDialog
        // 
        this.openFileDialog.FileName = "openFileDialog1";
        // 
        // cmAussparungGruppe
        // 
        this.cmAussparungGruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hinzufügenToolStripMenuItem,
            this.einfuegenItemAussparungsGruppe});
        this.cmAussparungGruppe.Name = "cmAussparung";
        this.cmAussparungGruppe.Size = new System.Drawing.Size(137, 48);
        // 
        // hinzufügenToolStripMenuItem
        // 
        this.hinzufügenToolStripMenuItem.Name = "hinzufügenToolStripMenuItem";
        this.hinzufügenToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.hinzufügenToolStripMenuItem.Text = "Hinzufügen";
        this.hinzufügenToolStripMenuItem.Click += new System.EventHandler(this.hinzufügenToolStripMenuItem_Click);
        // 
        // einfuegenItemAussparungsGruppe
        // 
        this.einfuegenItemAussparungsGruppe.Name = "einfuegenItemAussparungsGruppe";
        this.einfuegenItemAussparungsGruppe.Size = new System.Drawing.Size(136, 22);
        this.einfuegenItemAussparungsGruppe.Text = "Einfügen";
        this.einfuegenItemAussparungsGruppe.Click += new System.EventHandler(this.einfügenToolStripMenuItem1_Click);
        // 
        // cmSchlitzGruppe
        // 
        this.cmSchlitzGruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hinzufügenToolStripMenuItem1,
            this.einfuegenItemSchlitzGruppe,
            this.löschenToolStripMenuItem});
        this.cmSchlitzGruppe.Name = "cmSchlitzGruppe";
        this.cmSchlitzGruppe.Size = new System.Drawing.Size(142, 70);
        // 
        // hinzufügenToolStripMenuItem1
        // 
        this.hinzufügenToolStripMenuItem1.Name = "hinzufügenToolStripMenuItem1";
        this.hinzufügenToolStripMenuItem1.Size = new System.Drawing.Size(141, 22);
        this.hinzufügenToolStripMenuItem1.Text = "Hinzufügen";
        this.hinzufügenToolStripMenuItem1.Click += new System.EventHandler(this.hinzufügenToolStripMenuItem1_Click);
        // 
        // einfuegenItemSchlitzGruppe
        // 
        this.einfuegenItemSchlitzGruppe.Name = "einfuegenItemSchlitzGruppe";
        this.einfuegenItemSchlitzGruppe.Size = new System.Drawing.Size(141, 22);
        this.einfuegenItemSchlitzGruppe.Text = "Einfügen";
        this.einfuegenItemSchlitzGruppe.Click += new System.EventHandler(this.einfuegenItemSchlitzGruppe_Click);
        // 
        // löschenToolStripMenuItem
        // 
        this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
        this.löschenToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
        this.löschenToolStripMenuItem.Text = "Alle Löschen";
        this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
        // 
        // cmSchlitz
        // 
        this.cmSchlitz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierToolStripMenuItem,
            this.löschenToolStripMenuItem1});
        this.cmSchlitz.Name = "cmSchlitz";
        this.cmSchlitz.Size = new System.Drawing.Size(122, 48);
        // 
        // kopierToolStripMenuItem
        // 
        this.kopierToolStripMenuItem.Name = "kopierToolStripMenuItem";
        this.kopierToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
        this.kopierToolStripMenuItem.Text = "Kopieren";
        this.kopierToolStripMenuItem.Click += new System.EventHandler(this.kopierToolStripMenuItem_Click);
        // 
        // löschenToolStripMenuItem1
        // 
        this.löschenToolStripMenuItem1.Name = "löschenToolStripMenuItem1";
        this.löschenToolStripMenuItem1.Size = new System.Drawing.Size(121, 22);
        this.löschenToolStripMenuItem1.Text = "Löschen";
        this.löschenToolStripMenuItem1.Click += new System.EventHandler(this.löschenToolStripMenuItem1_Click);
        // 
        // cmAussparung
        // 
        this.cmAussparung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierenToolStripMenuItem1,
            this.löschenToolStripMenuItem3});
        this.cmAussparung.Name = "cmAussparung";
        this.cmAussparung.Size = new System.Drawing.Size(122, 48);
        // 
        // kopierenToolStripMenuItem1
        // 
        this.kopierenToolStripMenuItem1.Name = "kopierenToolStripMenuItem1";
        this.kopierenToolStripMenuItem1.Size = new System.Drawing.Size(121, 22);
        this.kopierenToolStripMenuItem1.Text = "Kopieren";
        this.kopierenToolStripMenuItem1.Click += new System.EventHandler(this.kopierenToolStripMenuItem1_Click);
        // 
        // löschenToolStripMenuItem3
        // 
        this.löschenToolStripMenuItem3.Name = "löschenToolStripMenuItem3";
        this.löschenToolStripMenuItem3.Size = new System.Drawing.Size(121, 22);
        this.löschenToolStripMenuItem3.Text = "Löschen";
        this.löschenToolStripMenuItem3.Click += new System.EventHandler(this.löschenToolStripMenuItem3_Click);
        // 
        // cmAbgehendeWandGruppe
        // 
        this.cmAbgehendeWandGruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hinzufügenToolStripMenuItem2,
            this.einfuegenItemAbgehendeWandGruppe});
        this.cmAbgehendeWandGruppe.Name = "cmAbgehendeWandGruppe";
        this.cmAbgehendeWandGruppe.Size = new System.Drawing.Size(137, 48);
        // 
        // hinzufügenToolStripMenuItem2
        // 
        this.hinzufügenToolStripMenuItem2.Name = "hinzufügenToolStripMenuItem2";
        this.hinzufügenToolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
        this.hinzufügenToolStripMenuItem2.Text = "Hinzufügen";
        this.hinzufügenToolStripMenuItem2.Click += new System.EventHandler(this.hinzufügenToolStripMenuItem2_Click);
        // 
        // einfuegenItemAbgehendeWandGruppe
        // 
        this.einfuegenItemAbgehendeWandGruppe.Name = "einfuegenItemAbgehendeWandGruppe";
        this.einfuegenItemAbgehendeWandGruppe.Size = new System.Drawing.Size(136, 22);
        this.einfuegenItemAbgehendeWandGruppe.Text = "Einfügen";
        this.einfuegenItemAbgehendeWandGruppe.Click += new System.EventHandler(this.einfuegenItemAbgehendeWandGruppe_Click);
        // 
        // cmSchnitteGruppe
        // 
        this.cmSchnitteGruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hinzufügenToolStripMenuItem3,
            this.einfuegenItemSchnitteGruppe});
        this.cmSchnitteGruppe.Name = "cmSchnitteGruppe";
        this.cmSchnitteGruppe.Size = new System.Drawing.Size(137, 48);
        // 
        // hinzufügenToolStripMenuItem3
        // 
        this.hinzufügenToolStripMenuItem3.Name = "hinzufügenToolStripMenuItem3";
        this.hinzufügenToolStripMenuItem3.Size = new System.Drawing.Size(136, 22);
        this.hinzufügenToolStripMenuItem3.Text = "Hinzufügen";
        this.hinzufügenToolStripMenuItem3.Click += new System.EventHandler(this.hinzufügenToolStripMenuItem3_Click);
        // 
        // einfuegenItemSchnitteGruppe
        // 
        this.einfuegenItemSchnitteGruppe.Name = "einfuegenItemSchnitteGruppe";
        this.einfuegenItemSchnitteGruppe.Size = new System.Drawing.Size(136, 22);
        this.einfuegenItemSchnitteGruppe.Text = "Einfügen";
        this.einfuegenItemSchnitteGruppe.Click += new System.EventHandler(this.einfuegenItemSchnitteGruppe_Click);
        // 
        // cmAbgehendeWand
        // 
        this.cmAbgehendeWand.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierenToolStripMenuItem3,
            this.löschenToolStripMenuItem4});
        this.cmAbgehendeWand.Name = "cmAbgehendeWand";
        this.cmAbgehendeWand.Size = new System.Drawing.Size(122, 48);
        // 
        // kopierenToolStripMenuItem3
        // 
        this.kopierenToolStripMenuItem3.Name = "kopierenToolStripMenuItem3";
        this.kopierenToolStripMenuItem3.Size = new System.Drawing.Size(121, 22);
        this.kopierenToolStripMenuItem3.Text = "Kopieren";
        this.kopierenToolStripMenuItem3.Click += new System.EventHandler(this.kopierenToolStripMenuItem3_Click);
        // 
        // löschenToolStripMenuItem4
        // 
        this.löschenToolStripMenuItem4.Name = "löschenToolStripMenuItem4";
        this.löschenToolStripMenuItem4.Size = new System.Drawing.Size(121, 22);
        this.löschenToolStripMenuItem4.Text = "Löschen";
        this.löschenToolStripMenuItem4.Click += new System.EventHandler(this.löschenToolStripMenuItem4_Click);
        // 
        // cmSchnitt
        // 
        this.cmSchnitt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierenToolStripMenuItem4,
            this.löschenToolStripMenuItem5});
        this.cmSchnitt.Name = "cmSchnitt";
        this.cmSchnitt.Size = new System.Drawing.Size(122, 48);
        // 
        // kopierenToolStripMenuItem4
        // 
        this.kopierenToolStripMenuItem4.Name = "kopierenToolStripMenuItem4";
        this.kopierenToolStripMenuItem4.Size = new System.Drawing.Size(121, 22);
        this.kopierenToolStripMenuItem4.Text = "Kopieren";
        this.kopierenToolStripMenuItem4.Click += new System.EventHandler(this.kopierenToolStripMenuItem4_Click);
        // 
        // löschenToolStripMenuItem5
        // 
        this.löschenToolStripMenuItem5.Name = "löschenToolStripMenuItem5";
        this.löschenToolStripMenuItem5.Size = new System.Drawing.Size(121, 22);
        this.löschenToolStripMenuItem5.Text = "Löschen";
        this.löschenToolStripMenuItem5.Click += new System.EventHandler(this.löschenToolStripMenuItem5_Click);
        // 
        // cmTreeView
        // 
        this.cmTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierenToolStripMenuItem5,
            this.einfügenToolStripMenuItem,
            this.toolStripSeparator4,
            this.aufklappenToolStripMenuItem,
            this.zuklappenToolStripMenuItem});
        this.cmTreeView.Name = "cmTreeView";
        this.cmTreeView.Size = new System.Drawing.Size(136, 98);
        // 
        // kopierenToolStripMenuItem5
        // 
        this.kopierenToolStripMenuItem5.Name = "kopierenToolStripMenuItem5";
        this.kopierenToolStripMenuItem5.Size = new System.Drawing.Size(135, 22);
        this.kopierenToolStripMenuItem5.Text = "Kopieren";
        this.kopierenToolStripMenuItem5.Click += new System.EventHandler(this.kopierenToolStripMenuItem5_Click);
        // 
        // einfügenToolStripMenuItem
        // 
        this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
        this.einfügenToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
        this.einfügenToolStripMenuItem.Text = "Einfügen";
        this.einfügenToolStripMenuItem.Click += new System.EventHandler(this.einfügenToolStripMenuItem_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(132, 6);
        // 
        // aufklappenToolStripMenuItem
        // 
        this.aufklappenToolStripMenuItem.Name = "aufklappenToolStripMenuItem";
        this.aufklappenToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
        this.aufklappenToolStripMenuItem.Text = "Aufklappen";
        this.aufklappenToolStripMenuItem.Click += new System.EventHandler(this.aufklappenToolStripMenuItem_Click);
        // 
        // zuklappenToolStripMenuItem
        // 
        this.zuklappenToolStripMenuItem.Name = "zuklappenToolStripMenuItem";
        this.zuklappenToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
        this.zuklappenToolStripMenuItem.Text = "Zuklappen";
        this.zuklappenToolStripMenuItem.Click += new System.EventHandler(this.zuklappenToolStripMenuItem_Click);
        // 
        // cmMatte
        // 
        this.cmMatte.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierenToolStripMenuItem6,
            this.löschenToolStripMenuItem7,
            this.bearbeitenToolStripMenuItem1});
        this.cmMatte.Name = "cmMatte";
        this.cmMatte.Size = new System.Drawing.Size(143, 70);
        // 
        // kopierenToolStripMenuItem6
        // 
        this.kopierenToolStripMenuItem6.Name = "kopierenToolStripMenuItem6";
        this.kopierenToolStripMenuItem6.Size = new System.Drawing.Size(142, 22);
        this.kopierenToolStripMenuItem6.Text = "Kopieren";
        this.kopierenToolStripMenuItem6.Click += new System.EventHandler(this.kopierenToolStripMenuItem6_Click);
        // 
        // löschenToolStripMenuItem7
        // 
        this.löschenToolStripMenuItem7.Name = "löschenToolStripMenuItem7";
        this.löschenToolStripMenuItem7.Size = new System.Drawing.Size(142, 22);
        this.löschenToolStripMenuItem7.Text = "Löschen";
        this.löschenToolStripMenuItem7.Click += new System.EventHandler(this.löschenToolStripMenuItem7_Click);
        // 
        // bearbeitenToolStripMenuItem1
        // 
        this.bearbeitenToolStripMenuItem1.Name = "bearbeitenToolStripMenuItem1";
        this.bearbeitenToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
        this.bearbeitenToolStripMenuItem1.Text = "Bearbeiten ...";
        this.bearbeitenToolStripMenuItem1.Click += new System.EventHandler(this.bearbeitenToolStripMenuItem1_Click);
        // 
        // cmBewehrungsLage
        // 
        this.cmBewehrungsLage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.matteHinzufügenToolStripMenuItem,
            this.mattenInBereichHinzufügenToolStripMenuItem,
            this.toolStripSeparator5,
            this.lageKopierenToolStripMenuItem,
            this.einfügenToolStripMenuItem1});
        this.cmBewehrungsLage.Name = "cmBewehrungsLage";
        this.cmBewehrungsLage.Size = new System.Drawing.Size(252, 98);
        // 
        // matteHinzufügenToolStripMenuItem
        // 
        this.matteHinzufügenToolStripMenuItem.Name = "matteHinzufügenToolStripMenuItem";
        this.matteHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
        this.matteHinzufügenToolStripMenuItem.Text = "Matte einzeln hinzufügen";
        this.matteHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.matteHinzufügenToolStripMenuItem_Click);
        // 
        // mattenInBereichHinzufügenToolStripMenuItem
        // 
        this.mattenInBereichHinzufügenToolStripMenuItem.Name = "mattenInBereichHinzufügenToolStripMenuItem";
        this.mattenInBereichHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
        this.mattenInBereichHinzufügenToolStripMenuItem.Text = "Matten bereichsweise hinzufügen";
        this.mattenInBereichHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.mattenInBereichHinzufügenToolStripMenuItem_Click);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new System.Drawing.Size(248, 6);
        // 
        // lageKopierenToolStripMenuItem
        // 
        this.lageKopierenToolStripMenuItem.Name = "lageKopierenToolStripMenuItem";
        this.lageKopierenToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
        this.lageKopierenToolStripMenuItem.Text = "Kopieren";
        this.lageKopierenToolStripMenuItem.Click += new System.EventHandler(this.lageKopierenToolStripMenuItem_Click);
        // 
        // einfügenToolStripMenuItem1
        // 
        this.einfügenToolStripMenuItem1.Name = "einfügenToolStripMenuItem1";
        this.einfügenToolStripMenuItem1.Size = new System.Drawing.Size(251, 22);
        this.einfügenToolStripMenuItem1.Text = "Einfügen";
        this.einfügenToolStripMenuItem1.Click += new System.EventHandler(this.einfügenToolStripMenuItem1_Click_1);
        // 
        // cmWandAnschluss
        // 
        this.cmWandAnschluss.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hinzufügenToolStripMenuItem4});
        this.cmWandAnschluss.Name = "cmWandAnschluss";
        this.cmWandAnschluss.Size = new System.Drawing.Size(191, 26);
        // 
        // hinzufügenToolStripMenuItem4
        // 
        this.hinzufügenToolStripMenuItem4.Name = "hinzufügenToolStripMenuItem4";
        this.hinzufügenToolStripMenuItem4.Size = new System.Drawing.Size(190, 22);
        this.hinzufügenToolStripMenuItem4.Text = "Anschluss hinzufügen";
        this.hinzufügenToolStripMenuItem4.Click += new System.EventHandler(this.hinzufügenToolStripMenuItem4_Click);
        // 
        // cmDeckenAnschluss
        // 
        this.cmDeckenAnschluss.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anschlussHinzufügenToolStripMenuItem1,
            this.löschenToolStripMenuItem8});
        this.cmDeckenAnschluss.Name = "cmDeckenAnschluss";
        this.cmDeckenAnschluss.Size = new System.Drawing.Size(191, 48);
        // 
        // anschlussHinzufügenToolStripMenuItem1
        // 
        this.anschlussHinzufügenToolStripMenuItem1.Name = "anschlussHinzufügenToolStripMenuItem1";
        this.anschlussHinzufügenToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
        this.anschlussHinzufügenToolStripMenuItem1.Text = "Anschluss hinzufügen";
        this.anschlussHinzufügenToolStripMenuItem1.Click += new System.EventHandler(this.anschlussHinzufügenToolStripMenuItem1_Click);
        // 
        // löschenToolStripMenuItem8
        // 
        this.löschenToolStripMenuItem8.Name = "löschenToolStripMenuItem8";
        this.löschenToolStripMenuItem8.Size = new System.Drawing.Size(190, 22);
        this.löschenToolStripMenuItem8.Text = "Anschluss löschen";
        this.löschenToolStripMenuItem8.Click += new System.EventHandler(this.löschenToolStripMenuItem8_Click);
        // 
        // cmAnschlussBereich
        // 
        this.cmAnschlussBereich.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.löschenToolStripMenuItem9});
        this.cmAnschlussBereich.Name = "cmAnschlussBereich";
        this.cmAnschlussBereich.Size = new System.Drawing.Size(119, 26);
        // 
        // löschenToolStripMenuItem9
        // 
        this.löschenToolStripMenuItem9.Name = "löschenToolStripMenuItem9";
        this.löschenToolStripMenuItem9.Size = new System.Drawing.Size(118, 22);
        this.löschenToolStripMenuItem9.Text = "Löschen";
        this.löschenToolStripMenuItem9.Click += new System.EventHandler(this.löschenToolStripMenuItem9_Click);
        // 
        // taskbarNotifier
        // 
        this.taskbarNotifier.Animation = TaskbarNotifier.AnimationTyp.LinearSlide;
        this.taskbarNotifier.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
        this.taskbarNotifier.ButtonHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(155)))), ((int)(((byte)(180)))));
        this.taskbarNotifier.ContentAsLink = false;
        this.taskbarNotifier.ContentFont = new System.Drawing.Font("Tahoma", 9.75F);
        this.taskbarNotifier.ContentText = null;
        this.taskbarNotifier.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(155)))), ((int)(((byte)(180)))));
        this.taskbarNotifier.Image = global::valsaNo.Properties.Resources.info;
        this.taskbarNotifier.ImagePosition = new System.Drawing.Point(12, 21);
        this.taskbarNotifier.ImageSize = new System.Drawing.Size(32, 32);
        this.taskbarNotifier.LinkHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.taskbarNotifier.OptionsMenu = null;
        this.taskbarNotifier.ShowDelay = 5000;
        this.taskbarNotifier.Size = new System.Drawing.Size(300, 100);
        this.taskbarNotifier.StopHide = true;
        this.taskbarNotifier.TextPadding = new System.Windows.Forms.Padding(5);
        this.taskbarNotifier.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(114)))), ((int)(((byte)(131)))));
        this.taskbarNotifier.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
        this.taskbarNotifier.TitleText = null;
        this.taskbarNotifier.CloseButtonClicked += new TaskbarNotifier.CloseEventHandler(this.taskbarNotifier_CloseButtonClicked);
        // 
        // Form1
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 566);
        this.Controls.Add(this.toolStripContainer1);
        this.Controls.Add(this.statusStrip);
        this.Controls.Add(this.menuStrip);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MainMenuStrip = this.menuStrip;
        this.Name = "Form1";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
        this.Load += new System.EventHandler(this.Form1_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.toolStripContainer1.ContentPanel.ResumeLayout(false);
        this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
        this.toolStripContainer1.TopToolStripPanel.PerformLayout();
        this.toolStripContainer1.ResumeLayout(false);
        this.toolStripContainer1.PerformLayout();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.splitContainer2.Panel1.ResumeLayout(false);
        this.splitContainer2.Panel2.ResumeLayout(false);
        this.splitContainer2.ResumeLayout(false);
        this.splitContainer3.Panel1.ResumeLayout(false);
        this.splitContainer3.Panel2.ResumeLayout(false);
        this.splitContainer3.ResumeLayout(false);
        this.positionierungsGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.positionierungsGrid)).EndInit();
        this.bewehrungsGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.bewehrungsGrid)).EndInit();
        this.projektGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.projektGrid)).EndInit();
        this.wandGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.wandGrid)).EndInit();
        this.aussparungsGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.aussparungsGrid)).EndInit();
        this.wandSchlitzGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.wandSchlitzGrid)).EndInit();
        this.abgehendeWandGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.abgehendeWandGrid)).EndInit();
        this.wandSchnittGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.wandSchnittGrid)).EndInit();
        this.matteGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.matteGrid)).EndInit();
        this.bereichsGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.bereichsGrid)).EndInit();
        this.anschlussGridPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.anschlussGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.cmProjekt.ResumeLayout(false);
        this.cmWand.ResumeLayout(false);
        this.cmAussparungGruppe.ResumeLayout(false);
        this.cmSchlitzGruppe.ResumeLayout(false);
        this.cmSchlitz.ResumeLayout(false);
        this.cmAussparung.ResumeLayout(false);
        this.cmAbgehendeWandGruppe.ResumeLayout(false);
        this.cmSchnitteGruppe.ResumeLayout(false);
        this.cmAbgehendeWand.ResumeLayout(false);
        this.cmSchnitt.ResumeLayout(false);
        this.cmTreeView.ResumeLayout(false);
        this.cmMatte.ResumeLayout(false);
        this.cmBewehrungsLage.ResumeLayout(false);
        this.cmWandAnschluss.ResumeLayout(false);
        this.cmDeckenAnschluss.ResumeLayout(false);
        this.cmAnschlussBereich.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem neuToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem öffnenToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem speichernUnterToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    private System.Windows.Forms.ToolStripMenuItem exportierenToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
    private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
    private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem rückgängigToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem wiederholenToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem einfuegenMenuItem;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem6;
    private System.Windows.Forms.ToolStripMenuItem ansichtToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem hilfselementeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem koordinatensystemeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem einfügepunkteDerMattenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem betondeckungToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem hilfselementeAnzeigenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem projektToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem wandHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem abgehendeWandHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aussparungHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem wandschlitzHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem schnittHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
    private System.Windows.Forms.ToolStripMenuItem matteEinzelnVerlegenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mattenInBereichVerlegenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem anschlussHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem infoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem handbuchToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem entwicklungshilfenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem undoRedoStackToolStripMenuItem;
    private System.Windows.Forms.StatusStrip statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel statusLabel;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.ToolStripContainer toolStripContainer1;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private valsaNo.RuwaWandTreeView treeView;
    private System.Windows.Forms.ImageList treeImageList;
    private System.Windows.Forms.SplitContainer splitContainer3;
    private System.Windows.Forms.Panel positionierungsGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList positionierungsGrid;
    private System.Windows.Forms.Panel bewehrungsGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList bewehrungsGrid;
    private System.Windows.Forms.Panel projektGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList projektGrid;
    private System.Windows.Forms.Panel wandGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList wandGrid;
    private System.Windows.Forms.Panel aussparungsGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList aussparungsGrid;
    private System.Windows.Forms.Panel wandSchlitzGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList wandSchlitzGrid;
    private System.Windows.Forms.Panel abgehendeWandGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList abgehendeWandGrid;
    private System.Windows.Forms.Panel wandSchnittGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList wandSchnittGrid;
    private System.Windows.Forms.Panel matteGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList matteGrid;
    private System.Windows.Forms.Panel bereichsGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList bereichsGrid;
    private System.Windows.Forms.Panel anschlussGridPanel;
    private AxFLPROPLIST_Ellelor.AxFLPropList anschlussGrid;
    private System.Windows.Forms.PictureBox pictureBox1;
    private zenviTix.uscEleView mainView;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton neuToolStripButton;
    private System.Windows.Forms.ToolStripButton öffnenToolStripButton;
    private System.Windows.Forms.ToolStripButton speichernToolStripButton;
    private System.Windows.Forms.ToolStripButton druckenToolStripButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    private System.Windows.Forms.ToolStripButton ausschneidenToolStripButton;
    private System.Windows.Forms.ToolStripButton kopierenToolStripButton;
    private System.Windows.Forms.ToolStripButton einfuegenToolStripButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton undoBtn;
    private System.Windows.Forms.ToolStripButton redoBtn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripButton toolStripAddWandBtn;
    private System.Windows.Forms.ToolStripButton toolStripAddAussparungBtn;
    private System.Windows.Forms.ToolStripButton toolStripAddSchlitzBtn;
    private System.Windows.Forms.ToolStripButton toolStripAddAbgWandBtn;
    private System.Windows.Forms.ToolStripButton toolStripAddSchnittAdd;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton toolStripAddMatte;
    private System.Windows.Forms.ToolStripButton toolStripAddMattenBereich;
    private System.Windows.Forms.ToolStripButton toolStripAddAnschlussBtn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripButton toolStripPositionierung;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
    private System.Windows.Forms.ToolStripButton toolStripDeleteBtn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
    private System.Windows.Forms.ToolStripButton mailToolStripButton;
    private System.Windows.Forms.ToolStripButton hilfeToolStripButton;
    private System.Windows.Forms.ContextMenuStrip cmProjekt;
    private System.Windows.Forms.ToolStripMenuItem neueWandHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem einfuegenItemProject;
    private System.Windows.Forms.ContextMenuStrip cmWand;
    private System.Windows.Forms.ToolStripMenuItem neuToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem wandaussparungToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem wandschlitzToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem abgehendeWandToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem schnittToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem einfuegenItemWand;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem2;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.ContextMenuStrip cmAussparungGruppe;
    private System.Windows.Forms.ToolStripMenuItem hinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem einfuegenItemAussparungsGruppe;
    private System.Windows.Forms.ContextMenuStrip cmSchlitzGruppe;
    private System.Windows.Forms.ToolStripMenuItem hinzufügenToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem einfuegenItemSchlitzGruppe;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip cmSchlitz;
    private System.Windows.Forms.ToolStripMenuItem kopierToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem1;
    private System.Windows.Forms.ContextMenuStrip cmAussparung;
    private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem3;
    private System.Windows.Forms.ContextMenuStrip cmAbgehendeWandGruppe;
    private System.Windows.Forms.ToolStripMenuItem hinzufügenToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem einfuegenItemAbgehendeWandGruppe;
    private System.Windows.Forms.ContextMenuStrip cmSchnitteGruppe;
    private System.Windows.Forms.ToolStripMenuItem hinzufügenToolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem einfuegenItemSchnitteGruppe;
    private System.Windows.Forms.ContextMenuStrip cmAbgehendeWand;
    private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem4;
    private System.Windows.Forms.ContextMenuStrip cmSchnitt;
    private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem4;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem5;
    private System.Windows.Forms.ContextMenuStrip cmTreeView;
    private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem5;
    private System.Windows.Forms.ToolStripMenuItem einfügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem aufklappenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zuklappenToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip cmMatte;
    private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem6;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem7;
    private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem1;
    private System.Windows.Forms.ContextMenuStrip cmBewehrungsLage;
    private System.Windows.Forms.ToolStripMenuItem matteHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mattenInBereichHinzufügenToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem lageKopierenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem einfügenToolStripMenuItem1;
    private System.Windows.Forms.ContextMenuStrip cmWandAnschluss;
    private System.Windows.Forms.ToolStripMenuItem hinzufügenToolStripMenuItem4;
    private System.Windows.Forms.ContextMenuStrip cmDeckenAnschluss;
    private System.Windows.Forms.ToolStripMenuItem anschlussHinzufügenToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem8;
    private System.Windows.Forms.ContextMenuStrip cmAnschlussBereich;
    private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem9;
    private TaskbarNotifier.TaskbarNotifier taskbarNotifier;
  }
}
