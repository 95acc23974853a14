using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using calveLio;
using zenviTix;
using norreRio;
using AxFLPROPLIST_Ellelor;

namespace selveTra
{
    public partial class clsRuwaEditor : Form
    {
        #region Windows-Code

        #region
        /// <summary>
        /// Layout stays suspended and each property list sits inside BeginInit/EndInit until every
        /// setting is applied.
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(clsRuwaEditor));
            this.panButton = new System.Windows.Forms.Panel();
            this.cmdDrucken = new System.Windows.Forms.Button();
            this.cmdSonstiges = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdZoomZurueck = new System.Windows.Forms.Button();
            this.cmdLesen = new System.Windows.Forms.Button();
            this.cmdSpeichern = new System.Windows.Forms.Button();
            this.cmdRundstahl = new System.Windows.Forms.Button();
            this.cmdMatte = new System.Windows.Forms.Button();
            this.cmdRedu = new System.Windows.Forms.Button();
            this.cmdUndo = new System.Windows.Forms.Button();
            this.panGrid = new System.Windows.Forms.Panel();
            this.panBearbeiten = new System.Windows.Forms.Panel();
            this.uscBearbeiten = new AxFLPropList();
            this.panPositionen = new System.Windows.Forms.Panel();
            this.uscPositionen = new AxFLPropList();
            this.panDarstellung = new System.Windows.Forms.Panel();
            this.uscDarstellung = new AxFLPropList();
            this.panDrucken = new System.Windows.Forms.Panel();
            this.uscDrucken = new AxFLPropList();
            this.panMattenGeometrie = new System.Windows.Forms.Panel();
            this.uscMattenGeometrie = new AxFLPropList();
            this.panRundstahl = new System.Windows.Forms.Panel();
            this.uscRundstahl = new AxFLPropList();
            this.panSonstiges = new System.Windows.Forms.Panel();
            this.uscSonstiges = new AxFLPropList();
            this.lstSortierung = new System.Windows.Forms.ListBox();
            this.splLinks = new System.Windows.Forms.Splitter();
            this.panAnzeige = new System.Windows.Forms.Panel();
            this.uscAnzeige = new zenviTix.uscEleView();
            this.ttpButton = new System.Windows.Forms.ToolTip(this.components);
            this.dlgLesen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSpeichern = new System.Windows.Forms.SaveFileDialog();
            this.taskbarNotifier = new TaskbarNotifier.TaskbarNotifier(this.components);
            this.panButton.SuspendLayout();
            this.panGrid.SuspendLayout();
            this.panBearbeiten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscBearbeiten)).BeginInit();
            this.panPositionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscPositionen)).BeginInit();
            this.panDarstellung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscDarstellung)).BeginInit();
            this.panDrucken.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscDrucken)).BeginInit();
            this.panMattenGeometrie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMattenGeometrie)).BeginInit();
            this.panRundstahl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscRundstahl)).BeginInit();
            this.panSonstiges.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscSonstiges)).BeginInit();
            this.panAnzeige.SuspendLayout();
            this.SuspendLayout();
            // 
            // panButton
            // 
            this.panButton.Controls.Add(this.cmdDrucken);
            this.panButton.Controls.Add(this.cmdSonstiges);
            this.panButton.Controls.Add(this.cmdEdit);
            this.panButton.Controls.Add(this.cmdZoomZurueck);
            this.panButton.Controls.Add(this.cmdLesen);
            this.panButton.Controls.Add(this.cmdSpeichern);
            this.panButton.Controls.Add(this.cmdRundstahl);
            this.panButton.Controls.Add(this.cmdMatte);
            this.panButton.Controls.Add(this.cmdRedu);
            this.panButton.Controls.Add(this.cmdUndo);
            this.panButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panButton.Location = new System.Drawing.Point(0, 0);
            this.panButton.Name = "panButton";
            this.panButton.Size = new System.Drawing.Size(860, 44);
            this.panButton.TabIndex = 0;
            // 
            // cmdDrucken
            // 
            this.cmdDrucken.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdDrucken.BackgroundImage")));
            this.cmdDrucken.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdDrucken.FlatAppearance.BorderSize = 0;
            this.cmdDrucken.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDrucken.Location = new System.Drawing.Point(123, 7);
            this.cmdDrucken.Name = "cmdDrucken";
            this.cmdDrucken.Size = new System.Drawing.Size(31, 30);
            this.cmdDrucken.TabIndex = 7;
            this.cmdDrucken.UseVisualStyleBackColor = true;
            this.cmdDrucken.Click += new System.EventHandler(this.cmdDrucken_Click);
            // 
            // cmdSonstiges
            // 
            this.cmdSonstiges.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdSonstiges.BackgroundImage")));
            this.cmdSonstiges.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdSonstiges.FlatAppearance.BorderSize = 0;
            this.cmdSonstiges.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSonstiges.Location = new System.Drawing.Point(160, 7);
            this.cmdSonstiges.Name = "cmdSonstiges";
            this.cmdSonstiges.Size = new System.Drawing.Size(31, 30);
            this.cmdSonstiges.TabIndex = 8;
            this.cmdSonstiges.UseVisualStyleBackColor = true;
            this.cmdSonstiges.Visible = false;
            this.cmdSonstiges.Click += new System.EventHandler(this.cmdSonstiges_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdEdit.BackgroundImage")));
            this.cmdEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(49, 7);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(31, 30);
            this.cmdEdit.TabIndex = 4;
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdZoomZurueck
            // 
            this.cmdZoomZurueck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdZoomZurueck.BackgroundImage")));
            this.cmdZoomZurueck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdZoomZurueck.FlatAppearance.BorderSize = 0;
            this.cmdZoomZurueck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdZoomZurueck.Location = new System.Drawing.Point(376, 7);
            this.cmdZoomZurueck.Name = "cmdZoomZurueck";
            this.cmdZoomZurueck.Size = new System.Drawing.Size(31, 30);
            this.cmdZoomZurueck.TabIndex = 11;
            this.cmdZoomZurueck.UseVisualStyleBackColor = true;
            this.cmdZoomZurueck.Click += new System.EventHandler(this.cmdZoomZurueck_Click);
            // 
            // cmdLesen
            // 
            this.cmdLesen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdLesen.BackgroundImage")));
            this.cmdLesen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdLesen.FlatAppearance.BorderSize = 0;
            this.cmdLesen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLesen.Location = new System.Drawing.Point(441, 7);
            this.cmdLesen.Name = "cmdLesen";
            this.cmdLesen.Size = new System.Drawing.Size(31, 30);
            this.cmdLesen.TabIndex = 12;
            this.cmdLesen.UseVisualStyleBackColor = true;
            this.cmdLesen.Visible = false;
            this.cmdLesen.Click += new System.EventHandler(this.cmdLesen_Click);
            // 
            // cmdSpeichern
            // 
            this.cmdSpeichern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdSpeichern.BackgroundImage")));
            this.cmdSpeichern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdSpeichern.FlatAppearance.BorderSize = 0;
            this.cmdSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSpeichern.Location = new System.Drawing.Point(478, 7);
            this.cmdSpeichern.Name = "cmdSpeichern";
            this.cmdSpeichern.Size = new System.Drawing.Size(31, 30);
            this.cmdSpeichern.TabIndex = 13;
            this.cmdSpeichern.UseVisualStyleBackColor = true;
            this.cmdSpeichern.Click += new System.EventHandler(this.cmdSpeichern_Click);
            this.cmdSpeichern.Visible = false;
            // 
            // cmdRundstahl
            // 
            this.cmdRundstahl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdRundstahl.BackgroundImage")));
            this.cmdRundstahl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdRundstahl.FlatAppearance.BorderSize = 0;
            this.cmdRundstahl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRundstahl.Location = new System.Drawing.Point(86, 7);
            this.cmdRundstahl.Name = "cmdRundstahl";
            this.cmdRundstahl.Size = new System.Drawing.Size(31, 30);
            this.cmdRundstahl.TabIndex = 5;
            this.cmdRundstahl.UseVisualStyleBackColor = true;
            this.cmdRundstahl.Click += new System.EventHandler(this.cmdRundstahl_Click);
            // 
            // cmdMatte
            // 
            this.cmdMatte.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdMatte.BackgroundImage")));
            this.cmdMatte.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdMatte.FlatAppearance.BorderSize = 0;
            this.cmdMatte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMatte.Location = new System.Drawing.Point(12, 7);
            this.cmdMatte.Name = "cmdMatte";
            this.cmdMatte.Size = new System.Drawing.Size(31, 30);
            this.cmdMatte.TabIndex = 3;
            this.cmdMatte.UseVisualStyleBackColor = true;
            this.cmdMatte.Click += new System.EventHandler(this.cmdMatte_Click);
            // 
            // cmdRedu
            // 
            this.cmdRedu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdRedu.BackgroundImage")));
            this.cmdRedu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdRedu.Enabled = false;
            this.cmdRedu.FlatAppearance.BorderSize = 0;
            this.cmdRedu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRedu.Location = new System.Drawing.Point(314, 7);
            this.cmdRedu.Name = "cmdRedu";
            this.cmdRedu.Size = new System.Drawing.Size(31, 30);
            this.cmdRedu.TabIndex = 10;
            this.cmdRedu.UseVisualStyleBackColor = true;
            this.cmdRedu.Click += new System.EventHandler(this.cmdRedu_Click);
            // 
            // cmdUndo
            // 
            this.cmdUndo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdUndo.BackgroundImage")));
            this.cmdUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdUndo.Enabled = false;
            this.cmdUndo.FlatAppearance.BorderSize = 0;
            this.cmdUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUndo.Location = new System.Drawing.Point(277, 7);
            this.cmdUndo.Name = "cmdUndo";
            this.cmdUndo.Size = new System.Drawing.Size(31, 30);
            this.cmdUndo.TabIndex = 9;
            this.cmdUndo.UseVisualStyleBackColor = true;
            this.cmdUndo.Click += new System.EventHandler(this.cmdUndo_Click);
            // 
            // panGrid
            // 
            this.panGrid.Controls.Add(this.panBearbeiten);
            this.panGrid.Controls.Add(this.panPositionen);
            this.panGrid.Controls.Add(this.panDarstellung);
            this.panGrid.Controls.Add(this.panDrucken);
            this.panGrid.Controls.Add(this.panMattenGeometrie);
            this.panGrid.Controls.Add(this.panRundstahl);
            this.panGrid.Controls.Add(this.panSonstiges);
            this.panGrid.Controls.Add(this.lstSortierung);
            this.panGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.panGrid.Location = new System.Drawing.Point(0, 44);
            this.panGrid.Name = "panGrid";
            this.panGrid.Size = new System.Drawing.Size(294, 715);
            this.panGrid.TabIndex = 0;
            // 
            // panBearbeiten
            // 
            this.panBearbeiten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.panBearbeiten.Controls.Add(this.uscBearbeiten);
            this.panBearbeiten.Location = new System.Drawing.Point(0, 240);
            this.panBearbeiten.Name = "panBearbeiten";
            this.panBearbeiten.Size = new System.Drawing.Size(294, 485);
            this.panBearbeiten.TabIndex = 8;
            this.panBearbeiten.Visible = false;
            // 
            // uscBearbeiten
            // 
            this.uscBearbeiten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.uscBearbeiten.Enabled = true;
            this.uscBearbeiten.Location = new System.Drawing.Point(0, 0);
            this.uscBearbeiten.Name = "uscBearbeiten";
            this.uscBearbeiten.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uscBearbeiten.OcxState")));
            this.uscBearbeiten.Size = new System.Drawing.Size(294, 485);
            this.uscBearbeiten.TabIndex = 3;
            this.uscBearbeiten.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.uscBearbeiten_ButtonClickedEx);
            this.uscBearbeiten.SpinButtonClicked += new AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEventHandler(this.uscBearbeiten_SpinButtonClicked);
            this.uscBearbeiten.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.uscBearbeiten_OnPropertyChangedEx);
            // 
            // panPositionen
            // 
            this.panPositionen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.panPositionen.Controls.Add(this.uscPositionen);
            this.panPositionen.Location = new System.Drawing.Point(0, 0);
            this.panPositionen.Name = "panPositionen";
            this.panPositionen.Size = new System.Drawing.Size(294, 122);
            this.panPositionen.TabIndex = 7;
            // 
            // uscPositionen
            // 
            this.uscPositionen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.uscPositionen.Enabled = true;
            this.uscPositionen.Location = new System.Drawing.Point(0, 0);
            this.uscPositionen.Name = "uscPositionen";
            this.uscPositionen.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uscPositionen.OcxState")));
            this.uscPositionen.Size = new System.Drawing.Size(294, 122);
            this.uscPositionen.TabIndex = 6;
            this.uscPositionen.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.uscPositionen_OnPropertyChangedEx);
            // 
            // panDarstellung
            // 
            this.panDarstellung.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.panDarstellung.Controls.Add(this.uscDarstellung);
            this.panDarstellung.Location = new System.Drawing.Point(0, 492);
            this.panDarstellung.Name = "panDarstellung";
            this.panDarstellung.Size = new System.Drawing.Size(294, 222);
            this.panDarstellung.TabIndex = 6;
            // 
            // uscDarstellung
            // 
            this.uscDarstellung.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.uscDarstellung.Enabled = true;
            this.uscDarstellung.Location = new System.Drawing.Point(0, 0);
            this.uscDarstellung.Name = "uscDarstellung";
            this.uscDarstellung.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uscDarstellung.OcxState")));
            this.uscDarstellung.Size = new System.Drawing.Size(294, 222);
            this.uscDarstellung.TabIndex = 3;
            this.uscDarstellung.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.uscDarstellung_OnPropertyChangedEx);
            // 
            // panDrucken
            // 
            this.panDrucken.Controls.Add(this.uscDrucken);
            this.panDrucken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDrucken.Location = new System.Drawing.Point(0, 0);
            this.panDrucken.Name = "panDrucken";
            this.panDrucken.Size = new System.Drawing.Size(294, 715);
            this.panDrucken.TabIndex = 4;
            this.panDrucken.Visible = false;
            // 
            // uscDrucken
            // 
            this.uscDrucken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscDrucken.Enabled = true;
            this.uscDrucken.Location = new System.Drawing.Point(0, 0);
            this.uscDrucken.Name = "uscDrucken";
            this.uscDrucken.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uscDrucken.OcxState")));
            this.uscDrucken.Size = new System.Drawing.Size(294, 715);
            this.uscDrucken.TabIndex = 4;
            this.uscDrucken.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.uscDrucken_ButtonClickedEx);
            this.uscDrucken.SpinButtonClicked += new AxFLPROPLIST_Ellelor._DFLPropListEvents_SpinButtonClickedEventHandler(this.uscDrucken_SpinButtonClicked);
            this.uscDrucken.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.uscDrucken_OnPropertyChangedEx);
            // 
            // panMattenGeometrie
            // 
            this.panMattenGeometrie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.panMattenGeometrie.Controls.Add(this.uscMattenGeometrie);
            this.panMattenGeometrie.Location = new System.Drawing.Point(0, 122);
            this.panMattenGeometrie.Name = "panMattenGeometrie";
            this.panMattenGeometrie.Size = new System.Drawing.Size(294, 346);
            this.panMattenGeometrie.TabIndex = 5;
            // 
            // uscMattenGeometrie
            // 
            this.uscMattenGeometrie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.uscMattenGeometrie.Enabled = true;
            this.uscMattenGeometrie.Location = new System.Drawing.Point(0, 0);
            this.uscMattenGeometrie.Name = "uscMattenGeometrie";
            this.uscMattenGeometrie.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uscMattenGeometrie.OcxState")));
            this.uscMattenGeometrie.Size = new System.Drawing.Size(294, 346);
            this.uscMattenGeometrie.TabIndex = 3;
            this.uscMattenGeometrie.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.uscMattenGeometrie_ButtonClickedEx);
            this.uscMattenGeometrie.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.uscMattenGeometrie_OnPropertyChangedEx);
            // 
            // panRundstahl
            // 
            this.panRundstahl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.panRundstahl.Controls.Add(this.uscRundstahl);
            this.panRundstahl.Location = new System.Drawing.Point(0, 254);
            this.panRundstahl.Name = "panRundstahl";
            this.panRundstahl.Size = new System.Drawing.Size(294, 484);
            this.panRundstahl.TabIndex = 7;
            this.panRundstahl.Visible = false;
            // 
            // uscRundstahl
            // 
            this.uscRundstahl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.uscRundstahl.Enabled = true;
            this.uscRundstahl.Location = new System.Drawing.Point(0, 0);
            this.uscRundstahl.Name = "uscRundstahl";
            this.uscRundstahl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uscRundstahl.OcxState")));
            this.uscRundstahl.Size = new System.Drawing.Size(294, 484);
            this.uscRundstahl.TabIndex = 3;
            this.uscRundstahl.ButtonClickedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_ButtonClickedExEventHandler(this.uscRundstahl_ButtonClickedEx);
            this.uscRundstahl.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.uscRundstahl_OnPropertyChangedEx);
            // 
            // panSonstiges
            // 
            this.panSonstiges.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.panSonstiges.Controls.Add(this.uscSonstiges);
            this.panSonstiges.Location = new System.Drawing.Point(0, 308);
            this.panSonstiges.Name = "panSonstiges";
            this.panSonstiges.Size = new System.Drawing.Size(294, 302);
            this.panSonstiges.TabIndex = 5;
            this.panSonstiges.Visible = false;
            // 
            // uscSonstiges
            // 
            this.uscSonstiges.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.uscSonstiges.Enabled = true;
            this.uscSonstiges.Location = new System.Drawing.Point(0, 0);
            this.uscSonstiges.Name = "uscSonstiges";
            this.uscSonstiges.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("uscSonstiges.OcxState")));
            this.uscSonstiges.Size = new System.Drawing.Size(294, 302);
            this.uscSonstiges.TabIndex = 3;
            this.uscSonstiges.OnPropertyChangedEx += new AxFLPROPLIST_Ellelor._DFLPropListEvents_OnPropertyChangedExEventHandler(this.uscSonstiges_OnPropertyChangedEx);
            // 
            // lstSortierung
            // 
            this.lstSortierung.FormattingEnabled = true;
            this.lstSortierung.Location = new System.Drawing.Point(190, 303);
            this.lstSortierung.Name = "lstSortierung";
            this.lstSortierung.Size = new System.Drawing.Size(96, 134);
            this.lstSortierung.Sorted = true;
            this.lstSortierung.TabIndex = 4;
            this.lstSortierung.Visible = false;
            // 
            // splLinks
            // 
            this.splLinks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splLinks.Location = new System.Drawing.Point(294, 44);
            this.splLinks.Name = "splLinks";
            this.splLinks.Size = new System.Drawing.Size(6, 715);
            this.splLinks.TabIndex = 0;
            this.splLinks.TabStop = false;
            // 
            // panAnzeige
            // 
            this.panAnzeige.Controls.Add(this.uscAnzeige);
            this.panAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panAnzeige.Location = new System.Drawing.Point(300, 44);
            this.panAnzeige.Name = "panAnzeige";
            this.panAnzeige.Size = new System.Drawing.Size(560, 715);
            this.panAnzeige.TabIndex = 0;
            // 
            // uscAnzeige
            // 
            this.uscAnzeige.AnzahlPixelFangRechteck = 15;
            this.uscAnzeige.AnzahlPixelKreisSegment = 20;
            this.uscAnzeige.AnzahlPixelSchnellZoom = 20;
            this.uscAnzeige.AnzahlPixelText2Linie = 2;
            this.uscAnzeige.AnzahlPixelText2Rechteck = 5;
            this.uscAnzeige.BackColor = System.Drawing.Color.White;
            this.uscAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscAnzeige.FangModus = 0;
            this.uscAnzeige.FontName = "Arial";
            this.uscAnzeige.Location = new System.Drawing.Point(0, 0);
            this.uscAnzeige.MinMaxRand = 0.3;
            this.uscAnzeige.ModusAutoWheel = 3;
            this.uscAnzeige.MouseWheelReverse = false;
            this.uscAnzeige.Name = "uscAnzeige";
            this.uscAnzeige.Navigation = -1;
            this.uscAnzeige.SetMausCursorFadenkreuz = false;
            this.uscAnzeige.SetMausCursorKreuz = true;
            this.uscAnzeige.SetMausCursorPfeil = false;
            this.uscAnzeige.SetMausCursorQuadrat = false;
            this.uscAnzeige.Size = new System.Drawing.Size(560, 715);
            this.uscAnzeige.TabIndex = 1;
            this.uscAnzeige.ZoomSteuerung = true;
            this.uscAnzeige.ZoomZurueckMinMax = true;
            this.uscAnzeige.MausMsg += new zenviTix.uscEleView.MausEventHandler(this.uscAnzeige_MausMsg);
            // 
            // taskbarNotifier
            // 
            this.taskbarNotifier.Animation = TaskbarNotifier.AnimationTyp.Movement;
            this.taskbarNotifier.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.taskbarNotifier.ButtonHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(155)))), ((int)(((byte)(180)))));
            this.taskbarNotifier.ContentAsLink = false;
            this.taskbarNotifier.ContentFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.taskbarNotifier.ContentText = null;
            this.taskbarNotifier.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(155)))), ((int)(((byte)(180)))));
            this.taskbarNotifier.Image = null;
            this.taskbarNotifier.ImagePosition = new System.Drawing.Point(12, 21);
            this.taskbarNotifier.ImageSize = new System.Drawing.Size(32, 32);
            this.taskbarNotifier.LinkHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.taskbarNotifier.OptionsMenu = null;
            this.taskbarNotifier.ShowDelay = 5000;
            this.taskbarNotifier.Size = new System.Drawing.Size(300, 100);
            this.taskbarNotifier.TextPadding = new System.Windows.Forms.Padding(5);
            this.taskbarNotifier.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(114)))), ((int)(((byte)(131)))));
            this.taskbarNotifier.TitleFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.taskbarNotifier.TitleText = null;
            this.taskbarNotifier.CloseButtonClicked += new TaskbarNotifier.CloseEventHandler(this.taskbarNotifier_CloseButtonClicked);
            // 
            // clsRuwaEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(860, 759);
            this.Controls.Add(this.panAnzeige);
            this.Controls.Add(this.splLinks);
            this.Controls.Add(this.panGrid);
            this.Controls.Add(this.panButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "clsRuwaEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editor";
            this.Load += new System.EventHandler(this.clsRuwaEditor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clsRuwaEditor_KeyDown);
            this.panButton.ResumeLayout(false);
            this.panGrid.ResumeLayout(false);
            this.panBearbeiten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscBearbeiten)).EndInit();
            this.panPositionen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscPositionen)).EndInit();
            this.panDarstellung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscDarstellung)).EndInit();
            this.panDrucken.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscDrucken)).EndInit();
            this.panMattenGeometrie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMattenGeometrie)).EndInit();
            this.panRundstahl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscRundstahl)).EndInit();
            this.panSonstiges.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscSonstiges)).EndInit();
            this.panAnzeige.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
