using System;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using AxFLPROPLIST_Ellelor;

namespace raltaVia
{
    public partial class MainFrame : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.öffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernUnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.importierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grundrissToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fEMDatenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mattenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.grundrißToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rückgängigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiederholenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.selektionLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mattenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imPolygonVerlegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einzelnVerlegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anschlusssystemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.distanzkörbeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ansichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.untereLageInXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.untereLageInYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obereLageInXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obereLageInYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splashScreenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ersteSchritteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ruwaTecHandbuchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.mattenStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusViewLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgressLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.logoPicBox = new System.Windows.Forms.PictureBox();
            this.verticalSplit = new System.Windows.Forms.SplitContainer();
            this.horizontalSplit = new System.Windows.Forms.SplitContainer();
            this.attributePanel = new System.Windows.Forms.Panel();
            this.mattenAttributeGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.positionierungsPanel = new System.Windows.Forms.Panel();
            this.positionierungsGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.uKorbPanel = new System.Windows.Forms.Panel();
            this.uKorbGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.anschlussPanel = new System.Windows.Forms.Panel();
            this.anschlussGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.selectionPanel = new System.Windows.Forms.Panel();
            this.selectionGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.femViewPanel = new System.Windows.Forms.Panel();
            this.femViewGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.femImportPanel = new System.Windows.Forms.Panel();
            this.femImportGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.einzelMattenPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.einzelMattenView = new zenviTix.uscEleView();
            this.einzelMattenGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.polyMattenPanel = new System.Windows.Forms.Panel();
            this.polyMattenGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.layerGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.propertyGrid = new AxFLPROPLIST_Ellelor.AxFLPropList();
            this.ruwaLogo = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.mainView = new zenviTix.uscEleView();
            this.lageLbl = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.neuToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.öffnenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.speichernToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.druckenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolBtn = new System.Windows.Forms.ToolStripButton();
            this.redoToolBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionStripButton = new System.Windows.Forms.ToolStripButton();
            this.femToolBtn = new System.Windows.Forms.ToolStripButton();
            this.polyStripButton = new System.Windows.Forms.ToolStripButton();
            this.einzelStripButton = new System.Windows.Forms.ToolStripButton();
            this.anschlussStripButton = new System.Windows.Forms.ToolStripButton();
            this.uKorbStripButton = new System.Windows.Forms.ToolStripButton();
            this.positionierungStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.untenXToolBtn = new System.Windows.Forms.ToolStripButton();
            this.untenYToolBtn = new System.Windows.Forms.ToolStripButton();
            this.obenXToolBtn = new System.Windows.Forms.ToolStripButton();
            this.obenYToolBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.detailToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.mailToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.hilfeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.messenToolBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.xLbl = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox3 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox4 = new System.Windows.Forms.ToolStripTextBox();
            this.openTWRFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.viewPolyModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zurückToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiederholenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.übernehmenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.abbrechenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTWRFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.viewEinzelModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rückgängigToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.wiederholenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.einzelverlegungBeendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectMatteModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verlegungBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mattenattributeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.reiheWählenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gesamteVerleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.detaildarstellungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.normalModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.matteSelelktierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verlegungSelektierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umrissSelektierenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectMultiMatteModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mattenBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mattenattributeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reiheBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.reiheWählenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gesamteVerlegungWählenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.löschenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectVerlegungModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mattenattributeToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.verlegungBearbeitenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.löschenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectRowModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uKorbModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rückgängigToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.wiederholenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.schließenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.übernehmenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.abbrechenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.anschlussModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rückgängigToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.wiederholenToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.abbrechenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.taskbarNotifier = new TaskbarNotifier.TaskbarNotifier(this.components);
            this.selectPositionModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mattenattributeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.löschenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAnschlussModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mattenattributeToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.löschenToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectUKorbModeCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.attributeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.löschenToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicBox)).BeginInit();
            this.verticalSplit.Panel1.SuspendLayout();
            this.verticalSplit.Panel2.SuspendLayout();
            this.verticalSplit.SuspendLayout();
            this.horizontalSplit.Panel1.SuspendLayout();
            this.horizontalSplit.Panel2.SuspendLayout();
            this.horizontalSplit.SuspendLayout();
            this.attributePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mattenAttributeGrid)).BeginInit();
            this.positionierungsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionierungsGrid)).BeginInit();
            this.uKorbPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uKorbGrid)).BeginInit();
            this.anschlussPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.anschlussGrid)).BeginInit();
            this.selectionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectionGrid)).BeginInit();
            this.femViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.femViewGrid)).BeginInit();
            this.femImportPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.femImportGrid)).BeginInit();
            this.einzelMattenPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.einzelMattenGrid)).BeginInit();
            this.polyMattenPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polyMattenGrid)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruwaLogo)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.viewPolyModeCM.SuspendLayout();
            this.viewEinzelModeCM.SuspendLayout();
            this.selectMatteModeCM.SuspendLayout();
            this.normalModeCM.SuspendLayout();
            this.selectMultiMatteModeCM.SuspendLayout();
            this.selectVerlegungModeCM.SuspendLayout();
            this.uKorbModeCM.SuspendLayout();
            this.anschlussModeCM.SuspendLayout();
            this.selectPositionModeCM.SuspendLayout();
            this.selectAnschlussModeCM.SuspendLayout();
            this.selectUKorbModeCM.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.mattenToolStripMenuItem,
            this.ansichtToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.hilfeToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(627, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripMenuItem,
            this.öffnenToolStripMenuItem,
            this.speichernToolStripMenuItem,
            this.speichernUnterToolStripMenuItem,
            this.toolStripSeparator2,
            this.importierenToolStripMenuItem,
            this.exportierenToolStripMenuItem,
            this.toolStripSeparator6,
            this.druckenToolStripMenuItem,
            this.toolStripSeparator7,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // neuToolStripMenuItem
            // 
            this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
            this.neuToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.neuToolStripMenuItem.Text = "Neu";
            this.neuToolStripMenuItem.Click += new System.EventHandler(this.neuToolStripMenuItem_Click);
            // 
            // öffnenToolStripMenuItem
            // 
            this.öffnenToolStripMenuItem.Name = "öffnenToolStripMenuItem";
            this.öffnenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.öffnenToolStripMenuItem.Text = "Öffnen ...";
            this.öffnenToolStripMenuItem.Click += new System.EventHandler(this.öffnenToolStripMenuItem_Click);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // importierenToolStripMenuItem
            // 
            this.importierenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grundrissToolStripMenuItem,
            this.fEMDatenToolStripMenuItem});
            this.importierenToolStripMenuItem.Name = "importierenToolStripMenuItem";
            this.importierenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.importierenToolStripMenuItem.Text = "Importieren";
            // 
            // grundrissToolStripMenuItem
            // 
            this.grundrissToolStripMenuItem.Name = "grundrissToolStripMenuItem";
            this.grundrissToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.grundrissToolStripMenuItem.Text = "Grundriss ...";
            this.grundrissToolStripMenuItem.Click += new System.EventHandler(this.grundrissToolStripMenuItem_Click);
            // 
            // fEMDatenToolStripMenuItem
            // 
            this.fEMDatenToolStripMenuItem.Name = "fEMDatenToolStripMenuItem";
            this.fEMDatenToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.fEMDatenToolStripMenuItem.Text = "FEM-Daten ...";
            this.fEMDatenToolStripMenuItem.Click += new System.EventHandler(this.fEMDatenToolStripMenuItem_Click);
            // 
            // exportierenToolStripMenuItem
            // 
            this.exportierenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mattenToolStripMenuItem1,
            this.grundrißToolStripMenuItem});
            this.exportierenToolStripMenuItem.Name = "exportierenToolStripMenuItem";
            this.exportierenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.exportierenToolStripMenuItem.Text = "Exportieren";
            // 
            // mattenToolStripMenuItem1
            // 
            this.mattenToolStripMenuItem1.Name = "mattenToolStripMenuItem1";
            this.mattenToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.mattenToolStripMenuItem1.Text = "Matten ...";
            this.mattenToolStripMenuItem1.Click += new System.EventHandler(this.mattenToolStripMenuItem1_Click);
            // 
            // grundrißToolStripMenuItem
            // 
            this.grundrißToolStripMenuItem.Name = "grundrißToolStripMenuItem";
            this.grundrißToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.grundrißToolStripMenuItem.Text = "Matten und Grundriß ...";
            this.grundrißToolStripMenuItem.Click += new System.EventHandler(this.grundrißToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(166, 6);
            // 
            // druckenToolStripMenuItem
            // 
            this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
            this.druckenToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.druckenToolStripMenuItem.Text = "Drucken ...";
            this.druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(166, 6);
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
            this.wiederholenToolStripMenuItem1,
            this.toolStripSeparator5,
            this.selektionLöschenToolStripMenuItem});
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            // 
            // rückgängigToolStripMenuItem
            // 
            this.rückgängigToolStripMenuItem.Image = global::raltaVia.Properties.Resources.undo;
            this.rückgängigToolStripMenuItem.Name = "rückgängigToolStripMenuItem";
            this.rückgängigToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.rückgängigToolStripMenuItem.Text = "Rückgängig";
            this.rückgängigToolStripMenuItem.Click += new System.EventHandler(this.undoToolBtn_Click);
            // 
            // wiederholenToolStripMenuItem1
            // 
            this.wiederholenToolStripMenuItem1.Image = global::raltaVia.Properties.Resources.redo;
            this.wiederholenToolStripMenuItem1.Name = "wiederholenToolStripMenuItem1";
            this.wiederholenToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
            this.wiederholenToolStripMenuItem1.Text = "Wiederholen";
            this.wiederholenToolStripMenuItem1.Click += new System.EventHandler(this.redoToolBtn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(163, 6);
            // 
            // selektionLöschenToolStripMenuItem
            // 
            this.selektionLöschenToolStripMenuItem.Name = "selektionLöschenToolStripMenuItem";
            this.selektionLöschenToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.selektionLöschenToolStripMenuItem.Text = "Selektion löschen";
            this.selektionLöschenToolStripMenuItem.Click += new System.EventHandler(this.selektionLöschenToolStripMenuItem_Click);
            // 
            // mattenToolStripMenuItem
            // 
            this.mattenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imPolygonVerlegenToolStripMenuItem,
            this.einzelnVerlegenToolStripMenuItem,
            this.anschlusssystemeToolStripMenuItem,
            this.distanzkörbeToolStripMenuItem});
            this.mattenToolStripMenuItem.Name = "mattenToolStripMenuItem";
            this.mattenToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.mattenToolStripMenuItem.Text = "Verlegen";
            // 
            // imPolygonVerlegenToolStripMenuItem
            // 
            this.imPolygonVerlegenToolStripMenuItem.Image = global::raltaVia.Properties.Resources.mattePoly1;
            this.imPolygonVerlegenToolStripMenuItem.Name = "imPolygonVerlegenToolStripMenuItem";
            this.imPolygonVerlegenToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.imPolygonVerlegenToolStripMenuItem.Text = "Matten im Polygon verlegen";
            this.imPolygonVerlegenToolStripMenuItem.Click += new System.EventHandler(this.imPolygonVerlegenToolStripMenuItem_Click);
            // 
            // einzelnVerlegenToolStripMenuItem
            // 
            this.einzelnVerlegenToolStripMenuItem.Image = global::raltaVia.Properties.Resources.matteEinzeln;
            this.einzelnVerlegenToolStripMenuItem.Name = "einzelnVerlegenToolStripMenuItem";
            this.einzelnVerlegenToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.einzelnVerlegenToolStripMenuItem.Text = "Matten einzeln verlegen";
            this.einzelnVerlegenToolStripMenuItem.Click += new System.EventHandler(this.einzelnVerlegenToolStripMenuItem_Click);
            // 
            // anschlusssystemeToolStripMenuItem
            // 
            this.anschlusssystemeToolStripMenuItem.Image = global::raltaVia.Properties.Resources.anschlussBew;
            this.anschlusssystemeToolStripMenuItem.Name = "anschlusssystemeToolStripMenuItem";
            this.anschlusssystemeToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.anschlusssystemeToolStripMenuItem.Text = "Anschlusssysteme";
            this.anschlusssystemeToolStripMenuItem.Click += new System.EventHandler(this.anschlussStripButton_Click);
            // 
            // distanzkörbeToolStripMenuItem
            // 
            this.distanzkörbeToolStripMenuItem.Image = global::raltaVia.Properties.Resources.ukorb;
            this.distanzkörbeToolStripMenuItem.Name = "distanzkörbeToolStripMenuItem";
            this.distanzkörbeToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.distanzkörbeToolStripMenuItem.Text = "Distanzkörbe";
            this.distanzkörbeToolStripMenuItem.Click += new System.EventHandler(this.uKorbStripButton_Click);
            // 
            // ansichtToolStripMenuItem
            // 
            this.ansichtToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lagenToolStripMenuItem});
            this.ansichtToolStripMenuItem.Name = "ansichtToolStripMenuItem";
            this.ansichtToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.ansichtToolStripMenuItem.Text = "Ansicht";
            // 
            // lagenToolStripMenuItem
            // 
            this.lagenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.untereLageInXToolStripMenuItem,
            this.untereLageInYToolStripMenuItem,
            this.obereLageInXToolStripMenuItem,
            this.obereLageInYToolStripMenuItem});
            this.lagenToolStripMenuItem.Name = "lagenToolStripMenuItem";
            this.lagenToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.lagenToolStripMenuItem.Text = "Lagen";
            // 
            // untereLageInXToolStripMenuItem
            // 
            this.untereLageInXToolStripMenuItem.Checked = true;
            this.untereLageInXToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.untereLageInXToolStripMenuItem.Image = global::raltaVia.Properties.Resources.ux;
            this.untereLageInXToolStripMenuItem.Name = "untereLageInXToolStripMenuItem";
            this.untereLageInXToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.untereLageInXToolStripMenuItem.Text = "untere Lage in X";
            this.untereLageInXToolStripMenuItem.Click += new System.EventHandler(this.untereLageInXToolStripMenuItem_Click);
            // 
            // untereLageInYToolStripMenuItem
            // 
            this.untereLageInYToolStripMenuItem.Image = global::raltaVia.Properties.Resources.uy;
            this.untereLageInYToolStripMenuItem.Name = "untereLageInYToolStripMenuItem";
            this.untereLageInYToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.untereLageInYToolStripMenuItem.Text = "untere Lage in Y";
            this.untereLageInYToolStripMenuItem.Click += new System.EventHandler(this.untereLageInYToolStripMenuItem_Click);
            // 
            // obereLageInXToolStripMenuItem
            // 
            this.obereLageInXToolStripMenuItem.Image = global::raltaVia.Properties.Resources.ox;
            this.obereLageInXToolStripMenuItem.Name = "obereLageInXToolStripMenuItem";
            this.obereLageInXToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.obereLageInXToolStripMenuItem.Text = "obere Lage in X";
            this.obereLageInXToolStripMenuItem.Click += new System.EventHandler(this.obereLageInXToolStripMenuItem_Click);
            // 
            // obereLageInYToolStripMenuItem
            // 
            this.obereLageInYToolStripMenuItem.Image = global::raltaVia.Properties.Resources.oy;
            this.obereLageInYToolStripMenuItem.Name = "obereLageInYToolStripMenuItem";
            this.obereLageInYToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.obereLageInYToolStripMenuItem.Text = "obere Lage in Y";
            this.obereLageInYToolStripMenuItem.Click += new System.EventHandler(this.obereLageInYToolStripMenuItem_Click);
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einstellungenToolStripMenuItem,
            this.splashScreenAnzeigenToolStripMenuItem});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            this.extrasToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.extrasToolStripMenuItem.Text = "Extras";
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            this.einstellungenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.einstellungenToolStripMenuItem.Text = "Einstellungen ...";
            this.einstellungenToolStripMenuItem.Click += new System.EventHandler(this.einstellungenToolStripMenuItem_Click);
            // 
            // splashScreenAnzeigenToolStripMenuItem
            // 
            this.splashScreenAnzeigenToolStripMenuItem.Name = "splashScreenAnzeigenToolStripMenuItem";
            this.splashScreenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.splashScreenAnzeigenToolStripMenuItem.Text = "SplashScreen anzeigen";
            this.splashScreenAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.splashScreenAnzeigenToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ersteSchritteToolStripMenuItem,
            this.ruwaTecHandbuchToolStripMenuItem,
            this.toolStripSeparator28,
            this.infoToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.hilfeToolStripMenuItem.Text = "Hilfe";
            // 
            // ersteSchritteToolStripMenuItem
            // 
            this.ersteSchritteToolStripMenuItem.Name = "ersteSchritteToolStripMenuItem";
            this.ersteSchritteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.ersteSchritteToolStripMenuItem.Text = "Erste Schritte";
            this.ersteSchritteToolStripMenuItem.Click += new System.EventHandler(this.ersteSchritteToolStripMenuItem_Click);
            // 
            // ruwaTecHandbuchToolStripMenuItem
            // 
            this.ruwaTecHandbuchToolStripMenuItem.Name = "ruwaTecHandbuchToolStripMenuItem";
            this.ruwaTecHandbuchToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.ruwaTecHandbuchToolStripMenuItem.Text = "Handbuch";
            this.ruwaTecHandbuchToolStripMenuItem.Click += new System.EventHandler(this.obvozoTecHandbuchToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(139, 6);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMenuItem1.Image = global::raltaVia.Properties.Resources.ruwatec_logo_RGB_menuleiste;
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(108, 20);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            this.toolStripMenuItem1.Visible = false;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.toolStripMenuItem1.MouseEnter += new System.EventHandler(this.toolStripMenuItem1_MouseEnter);
            this.toolStripMenuItem1.MouseLeave += new System.EventHandler(this.toolStripMenuItem1_MouseLeave);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mattenStatusLabel,
            this.statusViewLbl,
            this.statusProgressLbl,
            this.toolStripProgressBar1});
            this.statusStrip.Location = new System.Drawing.Point(0, 593);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(627, 24);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // mattenStatusLabel
            // 
            this.mattenStatusLabel.Name = "mattenStatusLabel";
            this.mattenStatusLabel.Size = new System.Drawing.Size(387, 19);
            this.mattenStatusLabel.Spring = true;
            this.mattenStatusLabel.Text = "    ";
            this.mattenStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusViewLbl
            // 
            this.statusViewLbl.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusViewLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.statusViewLbl.Name = "statusViewLbl";
            this.statusViewLbl.Size = new System.Drawing.Size(97, 19);
            this.statusViewLbl.Text = "untere Lage - X";
            // 
            // statusProgressLbl
            // 
            this.statusProgressLbl.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.statusProgressLbl.Name = "statusProgressLbl";
            this.statusProgressLbl.Size = new System.Drawing.Size(26, 19);
            this.statusProgressLbl.Text = "     ";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 18);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.logoPicBox);
            this.toolStripContainer.ContentPanel.Controls.Add(this.verticalSplit);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(627, 544);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(627, 569);
            this.toolStripContainer.TabIndex = 2;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip2);
            // 
            // logoPicBox
            // 
            this.logoPicBox.BackColor = System.Drawing.Color.White;
            this.logoPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.logoPicBox.Image = global::raltaVia.Properties.Resources.ruwatec_logo_150x23_pixel;
            this.logoPicBox.Location = new System.Drawing.Point(235, 294);
            this.logoPicBox.Margin = new System.Windows.Forms.Padding(5);
            this.logoPicBox.Name = "logoPicBox";
            this.logoPicBox.Padding = new System.Windows.Forms.Padding(2);
            this.logoPicBox.Size = new System.Drawing.Size(154, 27);
            this.logoPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.logoPicBox.TabIndex = 10;
            this.logoPicBox.TabStop = false;
            this.logoPicBox.Visible = false;
            this.logoPicBox.Click += new System.EventHandler(this.logoPicBox_Click);
            this.logoPicBox.MouseEnter += new System.EventHandler(this.logoPicBox_MouseEnter);
            this.logoPicBox.MouseLeave += new System.EventHandler(this.logoPicBox_MouseLeave);
            // 
            // verticalSplit
            // 
            this.verticalSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.verticalSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.verticalSplit.Location = new System.Drawing.Point(0, 0);
            this.verticalSplit.Name = "verticalSplit";
            // 
            // verticalSplit.Panel1
            // 
            this.verticalSplit.Panel1.Controls.Add(this.horizontalSplit);
            this.verticalSplit.Panel1Collapsed = true;
            // 
            // verticalSplit.Panel2
            // 
            this.verticalSplit.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.verticalSplit.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.verticalSplit.Size = new System.Drawing.Size(627, 544);
            this.verticalSplit.SplitterDistance = 260;
            this.verticalSplit.TabIndex = 0;
            // 
            // horizontalSplit
            // 
            this.horizontalSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.horizontalSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.horizontalSplit.Location = new System.Drawing.Point(0, 0);
            this.horizontalSplit.Name = "horizontalSplit";
            this.horizontalSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // horizontalSplit.Panel1
            // 
            this.horizontalSplit.Panel1.Controls.Add(this.attributePanel);
            this.horizontalSplit.Panel1.Controls.Add(this.positionierungsPanel);
            this.horizontalSplit.Panel1.Controls.Add(this.uKorbPanel);
            this.horizontalSplit.Panel1.Controls.Add(this.anschlussPanel);
            this.horizontalSplit.Panel1.Controls.Add(this.selectionPanel);
            this.horizontalSplit.Panel1.Controls.Add(this.femViewPanel);
            this.horizontalSplit.Panel1.Controls.Add(this.femImportPanel);
            this.horizontalSplit.Panel1.Controls.Add(this.einzelMattenPanel);
            this.horizontalSplit.Panel1.Controls.Add(this.polyMattenPanel);
            this.horizontalSplit.Panel1.Padding = new System.Windows.Forms.Padding(5);
            // 
            // horizontalSplit.Panel2
            // 
            this.horizontalSplit.Panel2.BackColor = System.Drawing.Color.White;
            this.horizontalSplit.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.horizontalSplit.Size = new System.Drawing.Size(260, 100);
            this.horizontalSplit.SplitterDistance = 70;
            this.horizontalSplit.TabIndex = 0;
            // 
            // attributePanel
            // 
            this.attributePanel.Controls.Add(this.mattenAttributeGrid);
            this.attributePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attributePanel.Location = new System.Drawing.Point(5, 5);
            this.attributePanel.Name = "attributePanel";
            this.attributePanel.Size = new System.Drawing.Size(248, 58);
            this.attributePanel.TabIndex = 11;
            this.attributePanel.Visible = false;
            // 
            // mattenAttributeGrid
            // 
            this.mattenAttributeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mattenAttributeGrid.Enabled = true;
            this.mattenAttributeGrid.Location = new System.Drawing.Point(0, 0);
            this.mattenAttributeGrid.Name = "mattenAttributeGrid";
            this.mattenAttributeGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mattenAttributeGrid.OcxState")));
            this.mattenAttributeGrid.Size = new System.Drawing.Size(248, 58);
            this.mattenAttributeGrid.TabIndex = 11;
            this.mattenAttributeGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.mattenAttributeGrid_OnPropertyChangedEx);
            // 
            // positionierungsPanel
            // 
            this.positionierungsPanel.Controls.Add(this.positionierungsGrid);
            this.positionierungsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionierungsPanel.Location = new System.Drawing.Point(5, 5);
            this.positionierungsPanel.Name = "positionierungsPanel";
            this.positionierungsPanel.Size = new System.Drawing.Size(248, 58);
            this.positionierungsPanel.TabIndex = 1;
            this.positionierungsPanel.Visible = false;
            // 
            // positionierungsGrid
            // 
            this.positionierungsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionierungsGrid.Enabled = true;
            this.positionierungsGrid.Location = new System.Drawing.Point(0, 0);
            this.positionierungsGrid.Name = "positionierungsGrid";
            this.positionierungsGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("positionierungsGrid.OcxState")));
            this.positionierungsGrid.Size = new System.Drawing.Size(248, 58);
            this.positionierungsGrid.TabIndex = 0;
            this.positionierungsGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.positionierungsGrid_OnPropertyChangedEx);
            this.positionierungsGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.positionierungsGrid_ButtonClickedEx);
            // 
            // uKorbPanel
            // 
            this.uKorbPanel.Controls.Add(this.uKorbGrid);
            this.uKorbPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uKorbPanel.Location = new System.Drawing.Point(5, 5);
            this.uKorbPanel.Name = "uKorbPanel";
            this.uKorbPanel.Size = new System.Drawing.Size(248, 58);
            this.uKorbPanel.TabIndex = 1;
            this.uKorbPanel.Visible = false;
            // 
            // uKorbGrid
            // 
            this.uKorbGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uKorbGrid.Enabled = true;
            this.uKorbGrid.Location = new System.Drawing.Point(0, 0);
            this.uKorbGrid.Name = "uKorbGrid";
            this.uKorbGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uKorbGrid.OcxState")));
            this.uKorbGrid.Size = new System.Drawing.Size(248, 58);
            this.uKorbGrid.TabIndex = 0;
            this.uKorbGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.uKorbGrid_OnPropertyChangedEx);
            this.uKorbGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.uKorbGrid_ButtonClickedEx);
            // 
            // anschlussPanel
            // 
            this.anschlussPanel.Controls.Add(this.anschlussGrid);
            this.anschlussPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.anschlussPanel.Location = new System.Drawing.Point(5, 5);
            this.anschlussPanel.Name = "anschlussPanel";
            this.anschlussPanel.Size = new System.Drawing.Size(248, 58);
            this.anschlussPanel.TabIndex = 6;
            this.anschlussPanel.Visible = false;
            // 
            // anschlussGrid
            // 
            this.anschlussGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.anschlussGrid.Enabled = true;
            this.anschlussGrid.Location = new System.Drawing.Point(0, 0);
            this.anschlussGrid.Name = "anschlussGrid";
            this.anschlussGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("anschlussGrid.OcxState")));
            this.anschlussGrid.Size = new System.Drawing.Size(248, 58);
            this.anschlussGrid.TabIndex = 0;
            this.anschlussGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.anschlussGrid_OnPropertyChangedEx);
            this.anschlussGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.anschlussGrid_ButtonClickedEx);
            // 
            // selectionPanel
            // 
            this.selectionPanel.Controls.Add(this.selectionGrid);
            this.selectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPanel.Location = new System.Drawing.Point(5, 5);
            this.selectionPanel.Name = "selectionPanel";
            this.selectionPanel.Size = new System.Drawing.Size(248, 58);
            this.selectionPanel.TabIndex = 5;
            this.selectionPanel.Visible = false;
            // 
            // selectionGrid
            // 
            this.selectionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionGrid.Enabled = true;
            this.selectionGrid.Location = new System.Drawing.Point(0, 0);
            this.selectionGrid.Name = "selectionGrid";
            this.selectionGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("selectionGrid.OcxState")));
            this.selectionGrid.Size = new System.Drawing.Size(248, 58);
            this.selectionGrid.TabIndex = 2;
            this.selectionGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.selectionGrid_OnPropertyChangedEx);
            this.selectionGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.selectionGrid_ButtonClickedEx);
            // 
            // femViewPanel
            // 
            this.femViewPanel.Controls.Add(this.femViewGrid);
            this.femViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.femViewPanel.Location = new System.Drawing.Point(5, 5);
            this.femViewPanel.Name = "femViewPanel";
            this.femViewPanel.Size = new System.Drawing.Size(248, 58);
            this.femViewPanel.TabIndex = 1;
            this.femViewPanel.Visible = false;
            // 
            // femViewGrid
            // 
            this.femViewGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.femViewGrid.Enabled = true;
            this.femViewGrid.Location = new System.Drawing.Point(0, 0);
            this.femViewGrid.Name = "femViewGrid";
            this.femViewGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("femViewGrid.OcxState")));
            this.femViewGrid.Size = new System.Drawing.Size(248, 58);
            this.femViewGrid.TabIndex = 0;
            this.femViewGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.femViewGrid_OnPropertyChangedEx);
            this.femViewGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.femViewGrid_ButtonClickedEx);
            // 
            // femImportPanel
            // 
            this.femImportPanel.Controls.Add(this.femImportGrid);
            this.femImportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.femImportPanel.Location = new System.Drawing.Point(5, 5);
            this.femImportPanel.Name = "femImportPanel";
            this.femImportPanel.Size = new System.Drawing.Size(248, 58);
            this.femImportPanel.TabIndex = 4;
            this.femImportPanel.Visible = false;
            // 
            // femImportGrid
            // 
            this.femImportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.femImportGrid.Enabled = true;
            this.femImportGrid.Location = new System.Drawing.Point(0, 0);
            this.femImportGrid.Name = "femImportGrid";
            this.femImportGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("femImportGrid.OcxState")));
            this.femImportGrid.Size = new System.Drawing.Size(248, 58);
            this.femImportGrid.TabIndex = 0;
            this.femImportGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.femImportGrid_OnPropertyChangedEx);
            // 
            // einzelMattenPanel
            // 
            this.einzelMattenPanel.Controls.Add(this.tableLayoutPanel1);
            this.einzelMattenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.einzelMattenPanel.Location = new System.Drawing.Point(5, 5);
            this.einzelMattenPanel.Name = "einzelMattenPanel";
            this.einzelMattenPanel.Size = new System.Drawing.Size(248, 58);
            this.einzelMattenPanel.TabIndex = 3;
            this.einzelMattenPanel.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.einzelMattenView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.einzelMattenGrid, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(248, 58);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // einzelMattenView
            // 
            this.einzelMattenView.AnzahlPixelFangRechteck = 15;
            this.einzelMattenView.AnzahlPixelKreisSegment = 20;
            this.einzelMattenView.AnzahlPixelSchnellZoom = 20;
            this.einzelMattenView.AnzahlPixelText2Linie = 2;
            this.einzelMattenView.AnzahlPixelText2Rechteck = 5;
            this.einzelMattenView.BackColor = System.Drawing.Color.White;
            this.einzelMattenView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.einzelMattenView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.einzelMattenView.FangModus = 5;
            this.einzelMattenView.FontName = "Arial";
            this.einzelMattenView.Location = new System.Drawing.Point(3, 46);
            this.einzelMattenView.MinMaxRand = 0.29999999999999999;
            this.einzelMattenView.ModusAutoWheel = 0;
            this.einzelMattenView.MouseWheelReverse = false;
            this.einzelMattenView.Name = "einzelMattenView";
            this.einzelMattenView.Navigation = -1;
            this.einzelMattenView.SetMausCursorFadenkreuz = true;
            this.einzelMattenView.SetMausCursorKreuz = false;
            this.einzelMattenView.SetMausCursorPfeil = true;
            this.einzelMattenView.SetMausCursorQuadrat = false;
            this.einzelMattenView.Size = new System.Drawing.Size(242, 9);
            this.einzelMattenView.TabIndex = 2;
            this.einzelMattenView.ZoomSteuerung = false;
            this.einzelMattenView.ZoomZurueckMinMax = true;
            this.einzelMattenView.MausMsg += new zenviTix.uscEleView.MausEventHandler(this.einzelMattenView_MausMsg);
            this.einzelMattenView.Resize += new System.EventHandler(this.einzelMattenView_Resize);
            // 
            // einzelMattenGrid
            // 
            this.einzelMattenGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.einzelMattenGrid.Enabled = true;
            this.einzelMattenGrid.Location = new System.Drawing.Point(3, 3);
            this.einzelMattenGrid.Name = "einzelMattenGrid";
            this.einzelMattenGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("einzelMattenGrid.OcxState")));
            this.einzelMattenGrid.Size = new System.Drawing.Size(242, 37);
            this.einzelMattenGrid.TabIndex = 1;
            this.einzelMattenGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.einzelMattenGrid_OnPropertyChangedEx);
            this.einzelMattenGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.einzelMattenGrid_ButtonClickedEx);
            this.einzelMattenGrid.SpinButtonClicked += new AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEventHandler(this.einzelMattenGrid_SpinButtonClicked);
            // 
            // polyMattenPanel
            // 
            this.polyMattenPanel.Controls.Add(this.polyMattenGrid);
            this.polyMattenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.polyMattenPanel.Location = new System.Drawing.Point(5, 5);
            this.polyMattenPanel.Name = "polyMattenPanel";
            this.polyMattenPanel.Size = new System.Drawing.Size(248, 58);
            this.polyMattenPanel.TabIndex = 2;
            // 
            // polyMattenGrid
            // 
            this.polyMattenGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.polyMattenGrid.Enabled = true;
            this.polyMattenGrid.Location = new System.Drawing.Point(0, 0);
            this.polyMattenGrid.Name = "polyMattenGrid";
            this.polyMattenGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("polyMattenGrid.OcxState")));
            this.polyMattenGrid.Size = new System.Drawing.Size(248, 58);
            this.polyMattenGrid.TabIndex = 0;
            this.polyMattenGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.propList_OnPropertyChangedEx);
            this.polyMattenGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.propList_ButtonClickedEx);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.layerGrid, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.propertyGrid, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ruwaLogo, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(258, 24);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // layerGrid
            // 
            this.layerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerGrid.Enabled = true;
            this.layerGrid.Location = new System.Drawing.Point(3, -47);
            this.layerGrid.Name = "layerGrid";
            this.layerGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("layerGrid.OcxState")));
            this.layerGrid.Size = new System.Drawing.Size(252, 6);
            this.layerGrid.TabIndex = 0;
            this.layerGrid.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.layerGrid_OnPropertyChangedEx);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Enabled = true;
            this.propertyGrid.Location = new System.Drawing.Point(3, 3);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("propertyGrid.OcxState")));
            this.propertyGrid.Size = new System.Drawing.Size(252, 1);
            this.propertyGrid.TabIndex = 2;
            this.propertyGrid.Visible = false;
            this.propertyGrid.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.propertyGrid_ButtonClickedEx);
            // 
            // ruwaLogo
            // 
            this.ruwaLogo.BackColor = System.Drawing.Color.White;
            this.ruwaLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruwaLogo.Image = global::raltaVia.Properties.Resources.software_150x24_pixel;
            this.ruwaLogo.Location = new System.Drawing.Point(3, -35);
            this.ruwaLogo.Name = "ruwaLogo";
            this.ruwaLogo.Size = new System.Drawing.Size(252, 56);
            this.ruwaLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ruwaLogo.TabIndex = 1;
            this.ruwaLogo.TabStop = false;
            this.ruwaLogo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.obvozoLogo_MouseClick);
            this.ruwaLogo.MouseEnter += new System.EventHandler(this.obvozoLogo_MouseEnter);
            this.ruwaLogo.MouseLeave += new System.EventHandler(this.obvozoLogo_MouseLeave);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.mainView, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lageLbl, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(615, 532);
            this.tableLayoutPanel3.TabIndex = 1;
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
            this.mainView.FangModus = 3;
            this.mainView.FontName = "Arial";
            this.mainView.Location = new System.Drawing.Point(4, 35);
            this.mainView.MinMaxRand = 0.29999999999999999;
            this.mainView.ModusAutoWheel = 3;
            this.mainView.MouseWheelReverse = false;
            this.mainView.Name = "mainView";
            this.mainView.Navigation = -1;
            this.mainView.SetMausCursorFadenkreuz = false;
            this.mainView.SetMausCursorKreuz = false;
            this.mainView.SetMausCursorPfeil = true;
            this.mainView.SetMausCursorQuadrat = false;
            this.mainView.Size = new System.Drawing.Size(607, 493);
            this.mainView.TabIndex = 0;
            this.mainView.ZoomSteuerung = true;
            this.mainView.ZoomZurueckMinMax = true;
            this.mainView.MausMsg += new zenviTix.uscEleView.MausEventHandler(this.mainView_MausMsg);
            // 
            // lageLbl
            // 
            this.lageLbl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lageLbl.AutoSize = true;
            this.lageLbl.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lageLbl.Location = new System.Drawing.Point(523, 5);
            this.lageLbl.Name = "lageLbl";
            this.lageLbl.Size = new System.Drawing.Size(88, 22);
            this.lageLbl.TabIndex = 1;
            this.lageLbl.Text = "Unten - X";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripButton,
            this.öffnenToolStripButton,
            this.speichernToolStripButton,
            this.druckenToolStripButton,
            this.toolStripSeparator,
            this.undoToolBtn,
            this.redoToolBtn,
            this.toolStripSeparator4,
            this.selectionStripButton,
            this.femToolBtn,
            this.polyStripButton,
            this.einzelStripButton,
            this.anschlussStripButton,
            this.uKorbStripButton,
            this.positionierungStripButton,
            this.toolStripSeparator25,
            this.untenXToolBtn,
            this.untenYToolBtn,
            this.obenXToolBtn,
            this.obenYToolBtn,
            this.toolStripSeparator19,
            this.detailToolStripBtn,
            this.toolStripSeparator24,
            this.mailToolStripButton,
            this.hilfeToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(501, 25);
            this.toolStrip1.TabIndex = 1;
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
            // undoToolBtn
            // 
            this.undoToolBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoToolBtn.Enabled = false;
            this.undoToolBtn.Image = global::raltaVia.Properties.Resources.undo;
            this.undoToolBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoToolBtn.Name = "undoToolBtn";
            this.undoToolBtn.Size = new System.Drawing.Size(23, 22);
            this.undoToolBtn.Text = "toolStripButton3";
            this.undoToolBtn.ToolTipText = "Rückgängig";
            this.undoToolBtn.Click += new System.EventHandler(this.undoToolBtn_Click);
            // 
            // redoToolBtn
            // 
            this.redoToolBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoToolBtn.Enabled = false;
            this.redoToolBtn.Image = global::raltaVia.Properties.Resources.redo;
            this.redoToolBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.redoToolBtn.Name = "redoToolBtn";
            this.redoToolBtn.Size = new System.Drawing.Size(23, 22);
            this.redoToolBtn.Text = "toolStripButton2";
            this.redoToolBtn.ToolTipText = "Wiederholen";
            this.redoToolBtn.Click += new System.EventHandler(this.redoToolBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // selectionStripButton
            // 
            this.selectionStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectionStripButton.Image = global::raltaVia.Properties.Resources.matteEinzelnSelection;
            this.selectionStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectionStripButton.Name = "selectionStripButton";
            this.selectionStripButton.Size = new System.Drawing.Size(23, 22);
            this.selectionStripButton.Text = "toolStripButton1";
            this.selectionStripButton.ToolTipText = "Auswahl";
            this.selectionStripButton.Click += new System.EventHandler(this.selectionStripButton_Click);
            // 
            // femToolBtn
            // 
            this.femToolBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.femToolBtn.Enabled = false;
            this.femToolBtn.Image = global::raltaVia.Properties.Resources.femShow;
            this.femToolBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.femToolBtn.Name = "femToolBtn";
            this.femToolBtn.Size = new System.Drawing.Size(23, 22);
            this.femToolBtn.Text = "toolStripButton2";
            this.femToolBtn.ToolTipText = "FEM-Darstellung";
            this.femToolBtn.Click += new System.EventHandler(this.femToolBtn_Click);
            // 
            // polyStripButton
            // 
            this.polyStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.polyStripButton.Image = global::raltaVia.Properties.Resources.mattePoly1;
            this.polyStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.polyStripButton.Name = "polyStripButton";
            this.polyStripButton.Size = new System.Drawing.Size(23, 22);
            this.polyStripButton.Text = "toolStripButton3";
            this.polyStripButton.ToolTipText = "Matten in Polygon verlegen";
            this.polyStripButton.Click += new System.EventHandler(this.polyStripButton_Click);
            // 
            // einzelStripButton
            // 
            this.einzelStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.einzelStripButton.Image = global::raltaVia.Properties.Resources.matteEinzeln;
            this.einzelStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.einzelStripButton.Name = "einzelStripButton";
            this.einzelStripButton.Size = new System.Drawing.Size(23, 22);
            this.einzelStripButton.Text = "toolStripButton4";
            this.einzelStripButton.ToolTipText = "Matten einzeln verlegen";
            this.einzelStripButton.Click += new System.EventHandler(this.einzelStripButton_Click);
            // 
            // anschlussStripButton
            // 
            this.anschlussStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.anschlussStripButton.Image = global::raltaVia.Properties.Resources.anschlussBew;
            this.anschlussStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.anschlussStripButton.Name = "anschlussStripButton";
            this.anschlussStripButton.Size = new System.Drawing.Size(23, 22);
            this.anschlussStripButton.Text = "toolStripButton5";
            this.anschlussStripButton.ToolTipText = "Anschlussbewehrung";
            this.anschlussStripButton.Click += new System.EventHandler(this.anschlussStripButton_Click);
            // 
            // uKorbStripButton
            // 
            this.uKorbStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uKorbStripButton.Image = global::raltaVia.Properties.Resources.ukorb;
            this.uKorbStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uKorbStripButton.Name = "uKorbStripButton";
            this.uKorbStripButton.Size = new System.Drawing.Size(23, 22);
            this.uKorbStripButton.Text = "toolStripButton6";
            this.uKorbStripButton.ToolTipText = "Distanzkörbe";
            this.uKorbStripButton.Click += new System.EventHandler(this.uKorbStripButton_Click);
            // 
            // positionierungStripButton
            // 
            this.positionierungStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.positionierungStripButton.Image = ((System.Drawing.Image)(resources.GetObject("positionierungStripButton.Image")));
            this.positionierungStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.positionierungStripButton.Name = "positionierungStripButton";
            this.positionierungStripButton.Size = new System.Drawing.Size(23, 22);
            this.positionierungStripButton.Text = "toolStripButton1";
            this.positionierungStripButton.ToolTipText = "Positionierung";
            this.positionierungStripButton.Click += new System.EventHandler(this.positionierungStripButton_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(6, 25);
            // 
            // untenXToolBtn
            // 
            this.untenXToolBtn.Checked = true;
            this.untenXToolBtn.CheckOnClick = true;
            this.untenXToolBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.untenXToolBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.untenXToolBtn.Image = global::raltaVia.Properties.Resources.ux;
            this.untenXToolBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.untenXToolBtn.Name = "untenXToolBtn";
            this.untenXToolBtn.Size = new System.Drawing.Size(23, 22);
            this.untenXToolBtn.Text = "toolStripButton1";
            this.untenXToolBtn.ToolTipText = "untere Lage in X-Richtung";
            this.untenXToolBtn.Click += new System.EventHandler(this.untenXToolBtn_Click);
            // 
            // untenYToolBtn
            // 
            this.untenYToolBtn.CheckOnClick = true;
            this.untenYToolBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.untenYToolBtn.Image = global::raltaVia.Properties.Resources.uy;
            this.untenYToolBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.untenYToolBtn.Name = "untenYToolBtn";
            this.untenYToolBtn.Size = new System.Drawing.Size(23, 22);
            this.untenYToolBtn.Text = "toolStripButton2";
            this.untenYToolBtn.ToolTipText = "untere Lage in Y-Richtung";
            this.untenYToolBtn.Click += new System.EventHandler(this.untenYToolBtn_Click);
            // 
            // obenXToolBtn
            // 
            this.obenXToolBtn.BackColor = System.Drawing.SystemColors.Control;
            this.obenXToolBtn.CheckOnClick = true;
            this.obenXToolBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.obenXToolBtn.Image = global::raltaVia.Properties.Resources.ox;
            this.obenXToolBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.obenXToolBtn.Name = "obenXToolBtn";
            this.obenXToolBtn.Size = new System.Drawing.Size(23, 22);
            this.obenXToolBtn.Text = "toolStripButton3";
            this.obenXToolBtn.ToolTipText = "obere Lage in X-Richtung";
            this.obenXToolBtn.Click += new System.EventHandler(this.obenXToolBtn_Click);
            // 
            // obenYToolBtn
            // 
            this.obenYToolBtn.CheckOnClick = true;
            this.obenYToolBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.obenYToolBtn.Image = global::raltaVia.Properties.Resources.oy;
            this.obenYToolBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.obenYToolBtn.Name = "obenYToolBtn";
            this.obenYToolBtn.Size = new System.Drawing.Size(23, 22);
            this.obenYToolBtn.Text = "toolStripButton4";
            this.obenYToolBtn.ToolTipText = "obere Lage in Y-Richtung";
            this.obenYToolBtn.Click += new System.EventHandler(this.obenYToolBtn_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // detailToolStripBtn
            // 
            this.detailToolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.detailToolStripBtn.Image = global::raltaVia.Properties.Resources.detail;
            this.detailToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.detailToolStripBtn.Name = "detailToolStripBtn";
            this.detailToolStripBtn.Size = new System.Drawing.Size(23, 22);
            this.detailToolStripBtn.Text = "toolStripButton1";
            this.detailToolStripBtn.ToolTipText = "Detaildarstellung der Matten";
            this.detailToolStripBtn.Click += new System.EventHandler(this.detailToolStripBtn_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(6, 25);
            // 
            // mailToolStripButton
            // 
            this.mailToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mailToolStripButton.Image = global::raltaVia.Properties.Resources.EnvelopeHS;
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
            // toolStrip2
            // 
            this.toolStrip2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.messenToolBtn,
            this.toolStripSeparator14,
            this.xLbl,
            this.toolStripTextBox1,
            this.toolStripSeparator13,
            this.toolStripLabel1,
            this.toolStripTextBox2,
            this.toolStripSeparator15,
            this.toolStripLabel2,
            this.toolStripTextBox3,
            this.toolStripSeparator16,
            this.toolStripLabel3,
            this.toolStripTextBox4});
            this.toolStrip2.Location = new System.Drawing.Point(504, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(123, 25);
            this.toolStrip2.TabIndex = 3;
            // 
            // messenToolBtn
            // 
            this.messenToolBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.messenToolBtn.Image = global::raltaVia.Properties.Resources.messen;
            this.messenToolBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.messenToolBtn.Name = "messenToolBtn";
            this.messenToolBtn.Size = new System.Drawing.Size(23, 22);
            this.messenToolBtn.Text = "toolStripButton2";
            this.messenToolBtn.ToolTipText = "Messmodus ein-/ausschalten";
            this.messenToolBtn.Click += new System.EventHandler(this.messenToolBtn_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // xLbl
            // 
            this.xLbl.Name = "xLbl";
            this.xLbl.Size = new System.Drawing.Size(26, 22);
            this.xLbl.Text = "Δx :";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.ReadOnly = true;
            this.toolStripTextBox1.Size = new System.Drawing.Size(50, 23);
            this.toolStripTextBox1.TextBox.MinimumSize = new System.Drawing.Size(50, 20);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(27, 15);
            this.toolStripLabel1.Text = "Δy :";
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.ReadOnly = true;
            this.toolStripTextBox2.Size = new System.Drawing.Size(50, 23);
            this.toolStripTextBox2.TextBox.MinimumSize = new System.Drawing.Size(50, 20);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(16, 15);
            this.toolStripLabel2.Text = "l :";
            // 
            // toolStripTextBox3
            // 
            this.toolStripTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox3.Name = "toolStripTextBox3";
            this.toolStripTextBox3.ReadOnly = true;
            this.toolStripTextBox3.Size = new System.Drawing.Size(50, 23);
            this.toolStripTextBox3.TextBox.MinimumSize = new System.Drawing.Size(50, 20);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(22, 15);
            this.toolStripLabel3.Text = "w :";
            // 
            // toolStripTextBox4
            // 
            this.toolStripTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox4.Name = "toolStripTextBox4";
            this.toolStripTextBox4.ReadOnly = true;
            this.toolStripTextBox4.Size = new System.Drawing.Size(50, 23);
            this.toolStripTextBox4.TextBox.MinimumSize = new System.Drawing.Size(50, 20);
            // 
            // openTWRFileDialog
            // 
            this.openTWRFileDialog.FileName = "openFileDialog1";
            // 
            // viewPolyModeCM
            // 
            this.viewPolyModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zurückToolStripMenuItem,
            this.wiederholenToolStripMenuItem,
            this.toolStripSeparator1,
            this.schließenToolStripMenuItem,
            this.übernehmenToolStripMenuItem,
            this.toolStripSeparator17,
            this.abbrechenToolStripMenuItem});
            this.viewPolyModeCM.Name = "viewContextMenu";
            this.viewPolyModeCM.Size = new System.Drawing.Size(172, 126);
            // 
            // zurückToolStripMenuItem
            // 
            this.zurückToolStripMenuItem.Name = "zurückToolStripMenuItem";
            this.zurückToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.zurückToolStripMenuItem.Text = "Rückgängig";
            this.zurückToolStripMenuItem.Click += new System.EventHandler(this.zurückToolStripMenuItem_Click);
            // 
            // wiederholenToolStripMenuItem
            // 
            this.wiederholenToolStripMenuItem.Name = "wiederholenToolStripMenuItem";
            this.wiederholenToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.wiederholenToolStripMenuItem.Text = "Wiederholen";
            this.wiederholenToolStripMenuItem.Click += new System.EventHandler(this.wiederholenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.schließenToolStripMenuItem.Text = "Polygon schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // übernehmenToolStripMenuItem
            // 
            this.übernehmenToolStripMenuItem.Enabled = false;
            this.übernehmenToolStripMenuItem.Name = "übernehmenToolStripMenuItem";
            this.übernehmenToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.übernehmenToolStripMenuItem.Text = "Übernehmen";
            this.übernehmenToolStripMenuItem.Click += new System.EventHandler(this.übernehmenToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(168, 6);
            // 
            // abbrechenToolStripMenuItem
            // 
            this.abbrechenToolStripMenuItem.Name = "abbrechenToolStripMenuItem";
            this.abbrechenToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.abbrechenToolStripMenuItem.Text = "Abbrechen";
            this.abbrechenToolStripMenuItem.Click += new System.EventHandler(this.abbrechenToolStripMenuItem_Click);
            // 
            // viewEinzelModeCM
            // 
            this.viewEinzelModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rückgängigToolStripMenuItem1,
            this.wiederholenToolStripMenuItem2,
            this.toolStripSeparator3,
            this.einzelverlegungBeendenToolStripMenuItem});
            this.viewEinzelModeCM.Name = "viewEinzelModeCM";
            this.viewEinzelModeCM.Size = new System.Drawing.Size(207, 76);
            // 
            // rückgängigToolStripMenuItem1
            // 
            this.rückgängigToolStripMenuItem1.Name = "rückgängigToolStripMenuItem1";
            this.rückgängigToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.rückgängigToolStripMenuItem1.Text = "Rückgängig";
            this.rückgängigToolStripMenuItem1.Click += new System.EventHandler(this.rückgängigToolStripMenuItem1_Click);
            // 
            // wiederholenToolStripMenuItem2
            // 
            this.wiederholenToolStripMenuItem2.Name = "wiederholenToolStripMenuItem2";
            this.wiederholenToolStripMenuItem2.Size = new System.Drawing.Size(206, 22);
            this.wiederholenToolStripMenuItem2.Text = "Wiederholen";
            this.wiederholenToolStripMenuItem2.Click += new System.EventHandler(this.wiederholenToolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(203, 6);
            // 
            // einzelverlegungBeendenToolStripMenuItem
            // 
            this.einzelverlegungBeendenToolStripMenuItem.Name = "einzelverlegungBeendenToolStripMenuItem";
            this.einzelverlegungBeendenToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.einzelverlegungBeendenToolStripMenuItem.Text = "Einzelverlegung beenden";
            this.einzelverlegungBeendenToolStripMenuItem.Click += new System.EventHandler(this.einzelverlegungBeendenToolStripMenuItem_Click);
            // 
            // selectMatteModeCM
            // 
            this.selectMatteModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verlegungBearbeitenToolStripMenuItem,
            this.mattenattributeToolStripMenuItem,
            this.bearbeitenToolStripMenuItem1,
            this.toolStripSeparator8,
            this.reiheWählenToolStripMenuItem,
            this.gesamteVerleToolStripMenuItem,
            this.toolStripSeparator9,
            this.detaildarstellungToolStripMenuItem,
            this.toolStripSeparator18,
            this.löschenToolStripMenuItem});
            this.selectMatteModeCM.Name = "selectMatteModeCM";
            this.selectMatteModeCM.Size = new System.Drawing.Size(218, 176);
            // 
            // verlegungBearbeitenToolStripMenuItem
            // 
            this.verlegungBearbeitenToolStripMenuItem.Name = "verlegungBearbeitenToolStripMenuItem";
            this.verlegungBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.verlegungBearbeitenToolStripMenuItem.Text = "Verlegung bearbeiten ...";
            this.verlegungBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.verlegungBearbeitenToolStripMenuItem_Click);
            // 
            // mattenattributeToolStripMenuItem
            // 
            this.mattenattributeToolStripMenuItem.Name = "mattenattributeToolStripMenuItem";
            this.mattenattributeToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.mattenattributeToolStripMenuItem.Text = "Mattenattribute ...";
            this.mattenattributeToolStripMenuItem.Click += new System.EventHandler(this.mattenattributeToolStripMenuItem_Click);
            // 
            // bearbeitenToolStripMenuItem1
            // 
            this.bearbeitenToolStripMenuItem1.Name = "bearbeitenToolStripMenuItem1";
            this.bearbeitenToolStripMenuItem1.Size = new System.Drawing.Size(217, 22);
            this.bearbeitenToolStripMenuItem1.Text = "Matte bearbeiten ...";
            this.bearbeitenToolStripMenuItem1.Click += new System.EventHandler(this.bearbeitenToolStripMenuItem1_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(214, 6);
            // 
            // reiheWählenToolStripMenuItem
            // 
            this.reiheWählenToolStripMenuItem.Name = "reiheWählenToolStripMenuItem";
            this.reiheWählenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.reiheWählenToolStripMenuItem.Text = "Reihe wählen";
            this.reiheWählenToolStripMenuItem.Click += new System.EventHandler(this.reiheWählenToolStripMenuItem_Click);
            // 
            // gesamteVerleToolStripMenuItem
            // 
            this.gesamteVerleToolStripMenuItem.Name = "gesamteVerleToolStripMenuItem";
            this.gesamteVerleToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.gesamteVerleToolStripMenuItem.Text = "gesamte Verlegung wählen";
            this.gesamteVerleToolStripMenuItem.Click += new System.EventHandler(this.gesamteVerleToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(214, 6);
            // 
            // detaildarstellungToolStripMenuItem
            // 
            this.detaildarstellungToolStripMenuItem.Name = "detaildarstellungToolStripMenuItem";
            this.detaildarstellungToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.detaildarstellungToolStripMenuItem.Text = "Detaildarstellung";
            this.detaildarstellungToolStripMenuItem.Click += new System.EventHandler(this.detaildarstellungToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(214, 6);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.löschenToolStripMenuItem.Text = "löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // normalModeCM
            // 
            this.normalModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.matteSelelktierenToolStripMenuItem,
            this.verlegungSelektierenToolStripMenuItem,
            this.umrissSelektierenToolStripMenuItem1});
            this.normalModeCM.Name = "normalModeCM";
            this.normalModeCM.Size = new System.Drawing.Size(188, 70);
            // 
            // matteSelelktierenToolStripMenuItem
            // 
            this.matteSelelktierenToolStripMenuItem.Name = "matteSelelktierenToolStripMenuItem";
            this.matteSelelktierenToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.matteSelelktierenToolStripMenuItem.Text = "Matte selektieren";
            this.matteSelelktierenToolStripMenuItem.Click += new System.EventHandler(this.matteSelelktierenToolStripMenuItem_Click);
            // 
            // verlegungSelektierenToolStripMenuItem
            // 
            this.verlegungSelektierenToolStripMenuItem.Name = "verlegungSelektierenToolStripMenuItem";
            this.verlegungSelektierenToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.verlegungSelektierenToolStripMenuItem.Text = "Verlegung selektieren";
            this.verlegungSelektierenToolStripMenuItem.Click += new System.EventHandler(this.verlegungSelektierenToolStripMenuItem_Click);
            // 
            // umrissSelektierenToolStripMenuItem1
            // 
            this.umrissSelektierenToolStripMenuItem1.Name = "umrissSelektierenToolStripMenuItem1";
            this.umrissSelektierenToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.umrissSelektierenToolStripMenuItem1.Text = "Umriss selektieren";
            this.umrissSelektierenToolStripMenuItem1.Click += new System.EventHandler(this.umrissSelektierenToolStripMenuItem1_Click);
            // 
            // selectMultiMatteModeCM
            // 
            this.selectMultiMatteModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mattenBearbeitenToolStripMenuItem,
            this.mattenattributeToolStripMenuItem1,
            this.reiheBearbeitenToolStripMenuItem,
            this.toolStripSeparator10,
            this.reiheWählenToolStripMenuItem1,
            this.gesamteVerlegungWählenToolStripMenuItem,
            this.toolStripSeparator11,
            this.löschenToolStripMenuItem1});
            this.selectMultiMatteModeCM.Name = "contextMenuStrip1";
            this.selectMultiMatteModeCM.Size = new System.Drawing.Size(218, 148);
            // 
            // mattenBearbeitenToolStripMenuItem
            // 
            this.mattenBearbeitenToolStripMenuItem.Name = "mattenBearbeitenToolStripMenuItem";
            this.mattenBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.mattenBearbeitenToolStripMenuItem.Text = "Matten bearbeiten ...";
            this.mattenBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.mattenBearbeitenToolStripMenuItem_Click);
            // 
            // mattenattributeToolStripMenuItem1
            // 
            this.mattenattributeToolStripMenuItem1.Name = "mattenattributeToolStripMenuItem1";
            this.mattenattributeToolStripMenuItem1.Size = new System.Drawing.Size(217, 22);
            this.mattenattributeToolStripMenuItem1.Text = "Mattenattribute ...";
            this.mattenattributeToolStripMenuItem1.Click += new System.EventHandler(this.mattenattributeToolStripMenuItem_Click);
            // 
            // reiheBearbeitenToolStripMenuItem
            // 
            this.reiheBearbeitenToolStripMenuItem.Name = "reiheBearbeitenToolStripMenuItem";
            this.reiheBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.reiheBearbeitenToolStripMenuItem.Text = "Reihe bearbeiten ...";
            this.reiheBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.reiheBearbeitenToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(214, 6);
            // 
            // reiheWählenToolStripMenuItem1
            // 
            this.reiheWählenToolStripMenuItem1.Name = "reiheWählenToolStripMenuItem1";
            this.reiheWählenToolStripMenuItem1.Size = new System.Drawing.Size(217, 22);
            this.reiheWählenToolStripMenuItem1.Text = "Reihe wählen";
            this.reiheWählenToolStripMenuItem1.Click += new System.EventHandler(this.reiheWählenToolStripMenuItem_Click);
            // 
            // gesamteVerlegungWählenToolStripMenuItem
            // 
            this.gesamteVerlegungWählenToolStripMenuItem.Name = "gesamteVerlegungWählenToolStripMenuItem";
            this.gesamteVerlegungWählenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.gesamteVerlegungWählenToolStripMenuItem.Text = "gesamte Verlegung wählen";
            this.gesamteVerlegungWählenToolStripMenuItem.Click += new System.EventHandler(this.gesamteVerleToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(214, 6);
            // 
            // löschenToolStripMenuItem1
            // 
            this.löschenToolStripMenuItem1.Name = "löschenToolStripMenuItem1";
            this.löschenToolStripMenuItem1.Size = new System.Drawing.Size(217, 22);
            this.löschenToolStripMenuItem1.Text = "löschen";
            this.löschenToolStripMenuItem1.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // selectVerlegungModeCM
            // 
            this.selectVerlegungModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mattenattributeToolStripMenuItem3,
            this.verlegungBearbeitenToolStripMenuItem1,
            this.toolStripSeparator12,
            this.löschenToolStripMenuItem2});
            this.selectVerlegungModeCM.Name = "selectVerlegungModeCM";
            this.selectVerlegungModeCM.Size = new System.Drawing.Size(200, 76);
            // 
            // mattenattributeToolStripMenuItem3
            // 
            this.mattenattributeToolStripMenuItem3.Name = "mattenattributeToolStripMenuItem3";
            this.mattenattributeToolStripMenuItem3.Size = new System.Drawing.Size(199, 22);
            this.mattenattributeToolStripMenuItem3.Text = "Mattenattribute ...";
            this.mattenattributeToolStripMenuItem3.Click += new System.EventHandler(this.mattenattributeToolStripMenuItem_Click);
            // 
            // verlegungBearbeitenToolStripMenuItem1
            // 
            this.verlegungBearbeitenToolStripMenuItem1.Name = "verlegungBearbeitenToolStripMenuItem1";
            this.verlegungBearbeitenToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.verlegungBearbeitenToolStripMenuItem1.Text = "Verlegung bearbeiten ...";
            this.verlegungBearbeitenToolStripMenuItem1.Click += new System.EventHandler(this.ganzeVerlegungBearbeitenToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(196, 6);
            // 
            // löschenToolStripMenuItem2
            // 
            this.löschenToolStripMenuItem2.Name = "löschenToolStripMenuItem2";
            this.löschenToolStripMenuItem2.Size = new System.Drawing.Size(199, 22);
            this.löschenToolStripMenuItem2.Text = "löschen";
            this.löschenToolStripMenuItem2.Click += new System.EventHandler(this.selektionLöschenToolStripMenuItem_Click);
            // 
            // selectRowModeCM
            // 
            this.selectRowModeCM.Name = "selectRowModeCM";
            this.selectRowModeCM.Size = new System.Drawing.Size(61, 4);
            // 
            // uKorbModeCM
            // 
            this.uKorbModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rückgängigToolStripMenuItem2,
            this.wiederholenToolStripMenuItem3,
            this.toolStripSeparator20,
            this.schließenToolStripMenuItem1,
            this.übernehmenToolStripMenuItem1,
            this.toolStripSeparator22,
            this.abbrechenToolStripMenuItem1});
            this.uKorbModeCM.Name = "uKorbModeCM";
            this.uKorbModeCM.Size = new System.Drawing.Size(144, 126);
            // 
            // rückgängigToolStripMenuItem2
            // 
            this.rückgängigToolStripMenuItem2.Name = "rückgängigToolStripMenuItem2";
            this.rückgängigToolStripMenuItem2.Size = new System.Drawing.Size(143, 22);
            this.rückgängigToolStripMenuItem2.Text = "Rückgängig";
            this.rückgängigToolStripMenuItem2.Click += new System.EventHandler(this.rückgängigToolStripMenuItem2_Click);
            // 
            // wiederholenToolStripMenuItem3
            // 
            this.wiederholenToolStripMenuItem3.Name = "wiederholenToolStripMenuItem3";
            this.wiederholenToolStripMenuItem3.Size = new System.Drawing.Size(143, 22);
            this.wiederholenToolStripMenuItem3.Text = "Wiederholen";
            this.wiederholenToolStripMenuItem3.Click += new System.EventHandler(this.wiederholenToolStripMenuItem3_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(140, 6);
            // 
            // schließenToolStripMenuItem1
            // 
            this.schließenToolStripMenuItem1.Name = "schließenToolStripMenuItem1";
            this.schließenToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.schließenToolStripMenuItem1.Text = "Schließen";
            this.schließenToolStripMenuItem1.Click += new System.EventHandler(this.schließenToolStripMenuItem1_Click);
            // 
            // übernehmenToolStripMenuItem1
            // 
            this.übernehmenToolStripMenuItem1.Name = "übernehmenToolStripMenuItem1";
            this.übernehmenToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.übernehmenToolStripMenuItem1.Text = "Übernehmen";
            this.übernehmenToolStripMenuItem1.Click += new System.EventHandler(this.übernehmenToolStripMenuItem1_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(140, 6);
            // 
            // abbrechenToolStripMenuItem1
            // 
            this.abbrechenToolStripMenuItem1.Name = "abbrechenToolStripMenuItem1";
            this.abbrechenToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.abbrechenToolStripMenuItem1.Text = "Abbrechen";
            this.abbrechenToolStripMenuItem1.Click += new System.EventHandler(this.abbrechenToolStripMenuItem1_Click);
            // 
            // anschlussModeCM
            // 
            this.anschlussModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rückgängigToolStripMenuItem3,
            this.wiederholenToolStripMenuItem4,
            this.toolStripSeparator21,
            this.abbrechenToolStripMenuItem2});
            this.anschlussModeCM.Name = "anschlussModeCM";
            this.anschlussModeCM.Size = new System.Drawing.Size(142, 76);
            // 
            // rückgängigToolStripMenuItem3
            // 
            this.rückgängigToolStripMenuItem3.Name = "rückgängigToolStripMenuItem3";
            this.rückgängigToolStripMenuItem3.Size = new System.Drawing.Size(141, 22);
            this.rückgängigToolStripMenuItem3.Text = "Rückgängig";
            this.rückgängigToolStripMenuItem3.Click += new System.EventHandler(this.rückgängigToolStripMenuItem3_Click);
            // 
            // wiederholenToolStripMenuItem4
            // 
            this.wiederholenToolStripMenuItem4.Name = "wiederholenToolStripMenuItem4";
            this.wiederholenToolStripMenuItem4.Size = new System.Drawing.Size(141, 22);
            this.wiederholenToolStripMenuItem4.Text = "Wiederholen";
            this.wiederholenToolStripMenuItem4.Click += new System.EventHandler(this.wiederholenToolStripMenuItem4_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(138, 6);
            // 
            // abbrechenToolStripMenuItem2
            // 
            this.abbrechenToolStripMenuItem2.Name = "abbrechenToolStripMenuItem2";
            this.abbrechenToolStripMenuItem2.Size = new System.Drawing.Size(141, 22);
            this.abbrechenToolStripMenuItem2.Text = "Abbrechen";
            this.abbrechenToolStripMenuItem2.Click += new System.EventHandler(this.abbrechenToolStripMenuItem2_Click);
            // 
            // taskbarNotifier
            // 
            this.taskbarNotifier.Animation = TaskbarNotifier.AnimationTyp.Appear;
            this.taskbarNotifier.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.taskbarNotifier.ButtonHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(155)))), ((int)(((byte)(180)))));
            this.taskbarNotifier.ContentAsLink = false;
            this.taskbarNotifier.ContentFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.taskbarNotifier.ContentText = null;
            this.taskbarNotifier.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(155)))), ((int)(((byte)(180)))));
            this.taskbarNotifier.Image = global::raltaVia.Properties.Resources.info;
            this.taskbarNotifier.ImagePosition = new System.Drawing.Point(12, 21);
            this.taskbarNotifier.ImageSize = new System.Drawing.Size(32, 32);
            this.taskbarNotifier.LinkHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.taskbarNotifier.OptionsMenu = null;
            this.taskbarNotifier.ShowDelay = 5000;
            this.taskbarNotifier.Size = new System.Drawing.Size(300, 100);
            this.taskbarNotifier.StopHide = true;
            this.taskbarNotifier.TextPadding = new System.Windows.Forms.Padding(5);
            this.taskbarNotifier.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(114)))), ((int)(((byte)(131)))));
            this.taskbarNotifier.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.taskbarNotifier.TitleText = null;
            this.taskbarNotifier.CloseButtonClicked += new TaskbarNotifier.CloseEventHandler(this.taskbarNotifier_CloseButtonClicked);
            // 
            // selectPositionModeCM
            // 
            this.selectPositionModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mattenattributeToolStripMenuItem2,
            this.toolStripSeparator23,
            this.löschenToolStripMenuItem3});
            this.selectPositionModeCM.Name = "selectPositionModeCM";
            this.selectPositionModeCM.Size = new System.Drawing.Size(170, 54);
            // 
            // mattenattributeToolStripMenuItem2
            // 
            this.mattenattributeToolStripMenuItem2.Name = "mattenattributeToolStripMenuItem2";
            this.mattenattributeToolStripMenuItem2.Size = new System.Drawing.Size(169, 22);
            this.mattenattributeToolStripMenuItem2.Text = "Mattenattribute ...";
            this.mattenattributeToolStripMenuItem2.Click += new System.EventHandler(this.mattenattributeToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(166, 6);
            // 
            // löschenToolStripMenuItem3
            // 
            this.löschenToolStripMenuItem3.Name = "löschenToolStripMenuItem3";
            this.löschenToolStripMenuItem3.Size = new System.Drawing.Size(169, 22);
            this.löschenToolStripMenuItem3.Text = "löschen";
            this.löschenToolStripMenuItem3.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // selectAnschlussModeCM
            // 
            this.selectAnschlussModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mattenattributeToolStripMenuItem4,
            this.toolStripSeparator26,
            this.löschenToolStripMenuItem4});
            this.selectAnschlussModeCM.Name = "selectAnschlussModeCM";
            this.selectAnschlussModeCM.Size = new System.Drawing.Size(170, 54);
            // 
            // mattenattributeToolStripMenuItem4
            // 
            this.mattenattributeToolStripMenuItem4.Name = "mattenattributeToolStripMenuItem4";
            this.mattenattributeToolStripMenuItem4.Size = new System.Drawing.Size(169, 22);
            this.mattenattributeToolStripMenuItem4.Text = "Mattenattribute ...";
            this.mattenattributeToolStripMenuItem4.Click += new System.EventHandler(this.mattenattributeToolStripMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(166, 6);
            // 
            // löschenToolStripMenuItem4
            // 
            this.löschenToolStripMenuItem4.Name = "löschenToolStripMenuItem4";
            this.löschenToolStripMenuItem4.Size = new System.Drawing.Size(169, 22);
            this.löschenToolStripMenuItem4.Text = "löschen";
            this.löschenToolStripMenuItem4.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // selectUKorbModeCM
            // 
            this.selectUKorbModeCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attributeToolStripMenuItem,
            this.toolStripSeparator27,
            this.löschenToolStripMenuItem5});
            this.selectUKorbModeCM.Name = "selectUKorbModeCM";
            this.selectUKorbModeCM.Size = new System.Drawing.Size(134, 54);
            // 
            // attributeToolStripMenuItem
            // 
            this.attributeToolStripMenuItem.Name = "attributeToolStripMenuItem";
            this.attributeToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.attributeToolStripMenuItem.Text = "Attribute ...";
            this.attributeToolStripMenuItem.Click += new System.EventHandler(this.mattenattributeToolStripMenuItem_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(130, 6);
            // 
            // löschenToolStripMenuItem5
            // 
            this.löschenToolStripMenuItem5.Name = "löschenToolStripMenuItem5";
            this.löschenToolStripMenuItem5.Size = new System.Drawing.Size(133, 22);
            this.löschenToolStripMenuItem5.Text = "löschen";
            this.löschenToolStripMenuItem5.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 617);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainFrame";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrame_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrame_FormClosed);
            this.Load += new System.EventHandler(this.MainFrame_Load);
            this.Shown += new System.EventHandler(this.MainFrame_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFrame_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicBox)).EndInit();
            this.verticalSplit.Panel1.ResumeLayout(false);
            this.verticalSplit.Panel2.ResumeLayout(false);
            this.verticalSplit.ResumeLayout(false);
            this.horizontalSplit.Panel1.ResumeLayout(false);
            this.horizontalSplit.Panel2.ResumeLayout(false);
            this.horizontalSplit.ResumeLayout(false);
            this.attributePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mattenAttributeGrid)).EndInit();
            this.positionierungsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.positionierungsGrid)).EndInit();
            this.uKorbPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uKorbGrid)).EndInit();
            this.anschlussPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.anschlussGrid)).EndInit();
            this.selectionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectionGrid)).EndInit();
            this.femViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.femViewGrid)).EndInit();
            this.femImportPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.femImportGrid)).EndInit();
            this.einzelMattenPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.einzelMattenGrid)).EndInit();
            this.polyMattenPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.polyMattenGrid)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruwaLogo)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.viewPolyModeCM.ResumeLayout(false);
            this.viewEinzelModeCM.ResumeLayout(false);
            this.selectMatteModeCM.ResumeLayout(false);
            this.normalModeCM.ResumeLayout(false);
            this.selectMultiMatteModeCM.ResumeLayout(false);
            this.selectVerlegungModeCM.ResumeLayout(false);
            this.uKorbModeCM.ResumeLayout(false);
            this.anschlussModeCM.ResumeLayout(false);
            this.selectPositionModeCM.ResumeLayout(false);
            this.selectAnschlussModeCM.ResumeLayout(false);
            this.selectUKorbModeCM.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
