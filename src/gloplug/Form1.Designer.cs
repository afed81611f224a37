namespace gloplug
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

        partial class Form1//:Form
        {
            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
                this.menuStrip1 = new System.Windows.Forms.MenuStrip();
                this.fiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.loadFromRegistry = new System.Windows.Forms.ToolStripMenuItem();
                this.loadFromFile = new System.Windows.Forms.ToolStripMenuItem();
                this.saveToRegistry = new System.Windows.Forms.ToolStripMenuItem();
                this.savetoTheRegistry = new System.Windows.Forms.ToolStripMenuItem();
                this.saveToAFile = new System.Windows.Forms.ToolStripMenuItem();
                this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.circlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.barsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.almostAPopeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.betterAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.fadeInAndOutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.pacManToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.trinocularsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.slideShowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.drawInThisWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.drawInMediaPlayerNowPlayingWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.testToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripShowTestingControls = new System.Windows.Forms.ToolStripMenuItem();
                this.visualizationToDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.SlideShowtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.MenuItemCircles = new System.Windows.Forms.ToolStripMenuItem();
                this.MenuItemBars = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItemAnalyzer2 = new System.Windows.Forms.ToolStripMenuItem();
                this.MenuItemAnalyzer = new System.Windows.Forms.ToolStripMenuItem();
                this.almostAPopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.CardinalVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.CardinalHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.trinocularsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripMenuItemTrinocularsStandard = new System.Windows.Forms.ToolStripMenuItem();
                this.solidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.pacManToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.pacManStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.pacManBullseyeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.fadeInAndOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.aboutGloPlugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.listBoxMessages = new System.Windows.Forms.ListBox();
                this.timerMyTimer = new System.Windows.Forms.Timer(this.components);
                this.buttonStartTimer = new System.Windows.Forms.Button();
                this.buttonStopTimer = new System.Windows.Forms.Button();
                this.labelTimerTicksValue = new System.Windows.Forms.Label();
                this.buttonCaptureSpectrum = new System.Windows.Forms.Button();
                this.checkBoxDoubleBuffered = new System.Windows.Forms.CheckBox();
                this.buttonClearMessages = new System.Windows.Forms.Button();
                this.checkBoxMuteLow = new System.Windows.Forms.CheckBox();
                this.checkBoxMuteMid = new System.Windows.Forms.CheckBox();
                this.checkBoxMuteHi = new System.Windows.Forms.CheckBox();
                this.checkBoxPause = new System.Windows.Forms.CheckBox();
                this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                this.statusStrip1 = new System.Windows.Forms.StatusStrip();
                this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
                this.buttonTest = new System.Windows.Forms.Button();
                this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
                this.textBoxError = new System.Windows.Forms.TextBox();
                this.labelPaused = new System.Windows.Forms.Label();
                this.buttonSetBogusVersion = new System.Windows.Forms.Button();
                this.buttonTestSetup = new System.Windows.Forms.Button();
                this.labelConditions = new System.Windows.Forms.Label();
                this.menuStrip1.SuspendLayout();
                this.statusStrip1.SuspendLayout();
                this.SuspendLayout();
                // 
                // menuStrip1
                // 
                this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fiToolStripMenuItem,
            this.editToolStripMenuItem,
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.testToolStripMenuItem1,
            this.visualizationToDisplayToolStripMenuItem,
            this.helpToolStripMenuItem});
                this.menuStrip1.Location = new System.Drawing.Point(0, 0);
                this.menuStrip1.Name = "menuStrip1";
                this.menuStrip1.Size = new System.Drawing.Size(781, 24);
                this.menuStrip1.TabIndex = 0;
                this.menuStrip1.Text = "menuStrip1";
                // 
                // fiToolStripMenuItem
                // 
                this.fiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToRegistry});
                this.fiToolStripMenuItem.Name = "fiToolStripMenuItem";
                this.fiToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
                this.fiToolStripMenuItem.Text = "File";
                this.fiToolStripMenuItem.ToolTipText = "Load and Save settings that determine how the visualization behaves.";
                // 
                // openToolStripMenuItem
                // 
                this.openToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFromRegistry,
            this.loadFromFile});
                this.openToolStripMenuItem.Name = "openToolStripMenuItem";
                this.openToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
                this.openToolStripMenuItem.Text = "Load Configuration Settings";
                this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
                // 
                // loadFromRegistry
                // 
                this.loadFromRegistry.Name = "loadFromRegistry";
                this.loadFromRegistry.Size = new System.Drawing.Size(173, 22);
                this.loadFromRegistry.Text = "From The Registry";
                this.loadFromRegistry.Click += new System.EventHandler(this.loadFromRegistry_Click);
                // 
                // loadFromFile
                // 
                this.loadFromFile.Name = "loadFromFile";
                this.loadFromFile.Size = new System.Drawing.Size(173, 22);
                this.loadFromFile.Text = "From A File";
                this.loadFromFile.Click += new System.EventHandler(this.loadFromFile_Click);
                // 
                // saveToRegistry
                // 
                this.saveToRegistry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.savetoTheRegistry,
            this.saveToAFile});
                this.saveToRegistry.Name = "saveToRegistry";
                this.saveToRegistry.Size = new System.Drawing.Size(219, 22);
                this.saveToRegistry.Text = "Save Configuration Settings";
                this.saveToRegistry.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
                // 
                // savetoTheRegistry
                // 
                this.savetoTheRegistry.Name = "savetoTheRegistry";
                this.savetoTheRegistry.Size = new System.Drawing.Size(161, 22);
                this.savetoTheRegistry.Text = "To The Registry";
                this.savetoTheRegistry.Click += new System.EventHandler(this.savetoTheRegistry_Click);
                // 
                // saveToAFile
                // 
                this.saveToAFile.Name = "saveToAFile";
                this.saveToAFile.Size = new System.Drawing.Size(161, 22);
                this.saveToAFile.Text = "To A File";
                this.saveToAFile.Click += new System.EventHandler(this.saveToAFile_Click);
                // 
                // editToolStripMenuItem
                // 
                this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.circlesToolStripMenuItem,
            this.barsToolStripMenuItem,
            this.almostAPopeToolStripMenuItem1,
            this.betterAnalyzerToolStripMenuItem,
            this.fadeInAndOutToolStripMenuItem1,
            this.pacManToolStripMenuItem1,
            this.trinocularsToolStripMenuItem1,
            this.slideShowToolStripMenuItem1});
                this.editToolStripMenuItem.Name = "editToolStripMenuItem";
                this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
                this.editToolStripMenuItem.Text = "Edit";
                // 
                // configurationToolStripMenuItem
                // 
                this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
                this.configurationToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
                this.configurationToolStripMenuItem.Text = "Global Settings";
                this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
                // 
                // circlesToolStripMenuItem
                // 
                this.circlesToolStripMenuItem.Name = "circlesToolStripMenuItem";
                this.circlesToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
                this.circlesToolStripMenuItem.Text = "Circles Settings";
                this.circlesToolStripMenuItem.Click += new System.EventHandler(this.circlesToolStripMenuItem_Click);
                // 
                // barsToolStripMenuItem
                // 
                this.barsToolStripMenuItem.Name = "barsToolStripMenuItem";
                this.barsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
                this.barsToolStripMenuItem.Text = "3 Bars Settings";
                this.barsToolStripMenuItem.Click += new System.EventHandler(this.barsToolStripMenuItem_Click);
                // 
                // almostAPopeToolStripMenuItem1
                // 
                this.almostAPopeToolStripMenuItem1.Name = "almostAPopeToolStripMenuItem1";
                this.almostAPopeToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
                this.almostAPopeToolStripMenuItem1.Text = "Almost A Pope Settings";
                this.almostAPopeToolStripMenuItem1.Click += new System.EventHandler(this.almostAPopeToolStripMenuItem1_Click);
                // 
                // betterAnalyzerToolStripMenuItem
                // 
                this.betterAnalyzerToolStripMenuItem.Name = "betterAnalyzerToolStripMenuItem";
                this.betterAnalyzerToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
                this.betterAnalyzerToolStripMenuItem.Text = "Better Analyzer Settings";
                this.betterAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.betterAnalyzerToolStripMenuItem_Click);
                // 
                // fadeInAndOutToolStripMenuItem1
                // 
                this.fadeInAndOutToolStripMenuItem1.Name = "fadeInAndOutToolStripMenuItem1";
                this.fadeInAndOutToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
                this.fadeInAndOutToolStripMenuItem1.Text = "Fade In and Out Settings";
                this.fadeInAndOutToolStripMenuItem1.Click += new System.EventHandler(this.fadeInAndOutToolStripMenuItem1_Click);
                // 
                // pacManToolStripMenuItem1
                // 
                this.pacManToolStripMenuItem1.Name = "pacManToolStripMenuItem1";
                this.pacManToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
                this.pacManToolStripMenuItem1.Text = "PacMan Settings";
                this.pacManToolStripMenuItem1.Click += new System.EventHandler(this.pacManToolStripMenuItem1_Click);
                // 
                // trinocularsToolStripMenuItem1
                // 
                this.trinocularsToolStripMenuItem1.Name = "trinocularsToolStripMenuItem1";
                this.trinocularsToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
                this.trinocularsToolStripMenuItem1.Text = "Trinoculars Settings";
                this.trinocularsToolStripMenuItem1.Click += new System.EventHandler(this.trinocularsToolStripMenuItem1_Click);
                // 
                // slideShowToolStripMenuItem1
                // 
                this.slideShowToolStripMenuItem1.Name = "slideShowToolStripMenuItem1";
                this.slideShowToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
                this.slideShowToolStripMenuItem1.Text = "Slide Show";
                this.slideShowToolStripMenuItem1.Click += new System.EventHandler(this.slideShowToolStripMenuItem1_Click);
                // 
                // startToolStripMenuItem
                // 
                this.startToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drawInThisWindowToolStripMenuItem,
            this.drawInMediaPlayerNowPlayingWindowToolStripMenuItem});
                this.startToolStripMenuItem.Name = "startToolStripMenuItem";
                this.startToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
                this.startToolStripMenuItem.Text = "Start";
                this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
                // 
                // drawInThisWindowToolStripMenuItem
                // 
                this.drawInThisWindowToolStripMenuItem.Name = "drawInThisWindowToolStripMenuItem";
                this.drawInThisWindowToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
                this.drawInThisWindowToolStripMenuItem.Text = "Draw in this window";
                this.drawInThisWindowToolStripMenuItem.Click += new System.EventHandler(this.drawInThisWindowToolStripMenuItem_Click);
                // 
                // drawInMediaPlayerNowPlayingWindowToolStripMenuItem
                // 
                this.drawInMediaPlayerNowPlayingWindowToolStripMenuItem.Name = "drawInMediaPlayerNowPlayingWindowToolStripMenuItem";
                this.drawInMediaPlayerNowPlayingWindowToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
                this.drawInMediaPlayerNowPlayingWindowToolStripMenuItem.Text = "Draw in Media Player Now Playing window";
                this.drawInMediaPlayerNowPlayingWindowToolStripMenuItem.Click += new System.EventHandler(this.drawInMediaPlayerNowPlayingWindowToolStripMenuItem_Click);
                // 
                // stopToolStripMenuItem
                // 
                this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
                this.stopToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
                this.stopToolStripMenuItem.Text = "Stop";
                this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
                // 
                // pauseToolStripMenuItem
                // 
                this.pauseToolStripMenuItem.CheckOnClick = true;
                this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
                this.pauseToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
                this.pauseToolStripMenuItem.Text = "Pause";
                this.pauseToolStripMenuItem.ToolTipText = "pause tooltip text";
                this.pauseToolStripMenuItem.Click += new System.EventHandler(this.pauseToolStripMenuItem_Click);
                // 
                // testToolStripMenuItem1
                // 
                this.testToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripShowTestingControls});
                this.testToolStripMenuItem1.Name = "testToolStripMenuItem1";
                this.testToolStripMenuItem1.Size = new System.Drawing.Size(40, 20);
                this.testToolStripMenuItem1.Text = "Test";
                // 
                // toolStripShowTestingControls
                // 
                this.toolStripShowTestingControls.CheckOnClick = true;
                this.toolStripShowTestingControls.Name = "toolStripShowTestingControls";
                this.toolStripShowTestingControls.Size = new System.Drawing.Size(192, 22);
                this.toolStripShowTestingControls.Text = "Show Testing Controls";
                this.toolStripShowTestingControls.Click += new System.EventHandler(this.toolStripShowTestingControls_Click);
                // 
                // visualizationToDisplayToolStripMenuItem
                // 
                this.visualizationToDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SlideShowtoolStripMenuItem,
            this.MenuItemCircles,
            this.MenuItemBars,
            this.toolStripMenuItemAnalyzer2,
            this.MenuItemAnalyzer,
            this.almostAPopeToolStripMenuItem,
            this.trinocularsToolStripMenuItem,
            this.pacManToolStripMenuItem,
            this.fadeInAndOutToolStripMenuItem});
                this.visualizationToDisplayToolStripMenuItem.Name = "visualizationToDisplayToolStripMenuItem";
                this.visualizationToDisplayToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
                this.visualizationToDisplayToolStripMenuItem.Text = "Visualization";
                this.visualizationToDisplayToolStripMenuItem.Click += new System.EventHandler(this.visualizationToDisplayToolStripMenuItem_Click);
                // 
                // SlideShowtoolStripMenuItem
                // 
                this.SlideShowtoolStripMenuItem.Checked = true;
                this.SlideShowtoolStripMenuItem.CheckOnClick = true;
                this.SlideShowtoolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
                this.SlideShowtoolStripMenuItem.Name = "SlideShowtoolStripMenuItem";
                this.SlideShowtoolStripMenuItem.Size = new System.Drawing.Size(178, 22);
                this.SlideShowtoolStripMenuItem.Text = "*** Slide Show ***";
                this.SlideShowtoolStripMenuItem.Click += new System.EventHandler(this.SlideShowtoolStripMenuItem_Click);
                // 
                // MenuItemCircles
                // 
                this.MenuItemCircles.CheckOnClick = true;
                this.MenuItemCircles.Name = "MenuItemCircles";
                this.MenuItemCircles.Size = new System.Drawing.Size(178, 22);
                this.MenuItemCircles.Text = "Circles";
                this.MenuItemCircles.Click += new System.EventHandler(this.MenuItemCircles_Click);
                // 
                // MenuItemBars
                // 
                this.MenuItemBars.CheckOnClick = true;
                this.MenuItemBars.Name = "MenuItemBars";
                this.MenuItemBars.Size = new System.Drawing.Size(178, 22);
                this.MenuItemBars.Text = "3 Bars";
                this.MenuItemBars.Click += new System.EventHandler(this.MenuItemBars_Click);
                // 
                // toolStripMenuItemAnalyzer2
                // 
                this.toolStripMenuItemAnalyzer2.CheckOnClick = true;
                this.toolStripMenuItemAnalyzer2.Name = "toolStripMenuItemAnalyzer2";
                this.toolStripMenuItemAnalyzer2.Size = new System.Drawing.Size(178, 22);
                this.toolStripMenuItemAnalyzer2.Text = "Better Analyzer";
                this.toolStripMenuItemAnalyzer2.Click += new System.EventHandler(this.toolStripMenuItemAnalyzer2_Click);
                // 
                // MenuItemAnalyzer
                // 
                this.MenuItemAnalyzer.CheckOnClick = true;
                this.MenuItemAnalyzer.Name = "MenuItemAnalyzer";
                this.MenuItemAnalyzer.Size = new System.Drawing.Size(178, 22);
                this.MenuItemAnalyzer.Text = "Basic Analyzer";
                this.MenuItemAnalyzer.Click += new System.EventHandler(this.MenuItemAnalyzer_Click);
                // 
                // almostAPopeToolStripMenuItem
                // 
                this.almostAPopeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CardinalVerticalMenuItem,
            this.CardinalHorizontalMenuItem});
                this.almostAPopeToolStripMenuItem.Name = "almostAPopeToolStripMenuItem";
                this.almostAPopeToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
                this.almostAPopeToolStripMenuItem.Text = "Almost a Pope";
                this.almostAPopeToolStripMenuItem.Click += new System.EventHandler(this.almostAPopeToolStripMenuItem_Click);
                // 
                // CardinalVerticalMenuItem
                // 
                this.CardinalVerticalMenuItem.CheckOnClick = true;
                this.CardinalVerticalMenuItem.Name = "CardinalVerticalMenuItem";
                this.CardinalVerticalMenuItem.Size = new System.Drawing.Size(133, 22);
                this.CardinalVerticalMenuItem.Text = "Vertical";
                this.CardinalVerticalMenuItem.Click += new System.EventHandler(this.CardinalVerticalMenuItem_Click);
                // 
                // CardinalHorizontalMenuItem
                // 
                this.CardinalHorizontalMenuItem.CheckOnClick = true;
                this.CardinalHorizontalMenuItem.Name = "CardinalHorizontalMenuItem";
                this.CardinalHorizontalMenuItem.Size = new System.Drawing.Size(133, 22);
                this.CardinalHorizontalMenuItem.Text = "Horizontal";
                this.CardinalHorizontalMenuItem.Click += new System.EventHandler(this.CardinalHorizontalMenuItem_Click);
                // 
                // trinocularsToolStripMenuItem
                // 
                this.trinocularsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemTrinocularsStandard,
            this.solidToolStripMenuItem});
                this.trinocularsToolStripMenuItem.Name = "trinocularsToolStripMenuItem";
                this.trinocularsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
                this.trinocularsToolStripMenuItem.Text = "Trinoculars";
                // 
                // ToolStripMenuItemTrinocularsStandard
                // 
                this.ToolStripMenuItemTrinocularsStandard.CheckOnClick = true;
                this.ToolStripMenuItemTrinocularsStandard.Name = "ToolStripMenuItemTrinocularsStandard";
                this.ToolStripMenuItemTrinocularsStandard.Size = new System.Drawing.Size(129, 22);
                this.ToolStripMenuItemTrinocularsStandard.Text = "Standard";
                this.ToolStripMenuItemTrinocularsStandard.Click += new System.EventHandler(this.ToolStripMenuItemTrinocularsStandard_Click);
                // 
                // solidToolStripMenuItem
                // 
                this.solidToolStripMenuItem.CheckOnClick = true;
                this.solidToolStripMenuItem.Name = "solidToolStripMenuItem";
                this.solidToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
                this.solidToolStripMenuItem.Text = "Solid";
                this.solidToolStripMenuItem.Click += new System.EventHandler(this.solidToolStripMenuItem_Click);
                // 
                // pacManToolStripMenuItem
                // 
                this.pacManToolStripMenuItem.CheckOnClick = true;
                this.pacManToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pacManStandardToolStripMenuItem,
            this.pacManBullseyeToolStripMenuItem});
                this.pacManToolStripMenuItem.Name = "pacManToolStripMenuItem";
                this.pacManToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
                this.pacManToolStripMenuItem.Text = "PacMan";
                // 
                // pacManStandardToolStripMenuItem
                // 
                this.pacManStandardToolStripMenuItem.CheckOnClick = true;
                this.pacManStandardToolStripMenuItem.Name = "pacManStandardToolStripMenuItem";
                this.pacManStandardToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
                this.pacManStandardToolStripMenuItem.Text = "PacManStandard";
                this.pacManStandardToolStripMenuItem.Click += new System.EventHandler(this.pacManStandardToolStripMenuItem_Click);
                // 
                // pacManBullseyeToolStripMenuItem
                // 
                this.pacManBullseyeToolStripMenuItem.CheckOnClick = true;
                this.pacManBullseyeToolStripMenuItem.Name = "pacManBullseyeToolStripMenuItem";
                this.pacManBullseyeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
                this.pacManBullseyeToolStripMenuItem.Text = "PacMan Bullseye";
                this.pacManBullseyeToolStripMenuItem.Click += new System.EventHandler(this.pacManBullseyeToolStripMenuItem_Click);
                // 
                // fadeInAndOutToolStripMenuItem
                // 
                this.fadeInAndOutToolStripMenuItem.CheckOnClick = true;
                this.fadeInAndOutToolStripMenuItem.Name = "fadeInAndOutToolStripMenuItem";
                this.fadeInAndOutToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
                this.fadeInAndOutToolStripMenuItem.Text = "Fade In and Out";
                this.fadeInAndOutToolStripMenuItem.Click += new System.EventHandler(this.fadeInAndOutToolStripMenuItem_Click);
                // 
                // helpToolStripMenuItem
                // 
                this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutGloPlugToolStripMenuItem});
                this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
                this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
                this.helpToolStripMenuItem.Text = "Help";
                // 
                // aboutGloPlugToolStripMenuItem
                // 
                this.aboutGloPlugToolStripMenuItem.Name = "aboutGloPlugToolStripMenuItem";
                this.aboutGloPlugToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
                this.aboutGloPlugToolStripMenuItem.Text = "About GloPlug";
                this.aboutGloPlugToolStripMenuItem.Click += new System.EventHandler(this.aboutGloPlugToolStripMenuItem_Click);
                // 
                // listBoxMessages
                // 
                this.listBoxMessages.FormattingEnabled = true;
                this.listBoxMessages.Location = new System.Drawing.Point(232, 394);
                this.listBoxMessages.Name = "listBoxMessages";
                this.listBoxMessages.Size = new System.Drawing.Size(706, 238);
                this.listBoxMessages.TabIndex = 1;
                // 
                // timerMyTimer
                // 
                this.timerMyTimer.Tick += new System.EventHandler(this.timerMyTimer_Tick);
                // 
                // buttonStartTimer
                // 
                this.buttonStartTimer.Location = new System.Drawing.Point(284, 32);
                this.buttonStartTimer.Name = "buttonStartTimer";
                this.buttonStartTimer.Size = new System.Drawing.Size(75, 23);
                this.buttonStartTimer.TabIndex = 2;
                this.buttonStartTimer.Text = "Start Timer";
                this.buttonStartTimer.UseVisualStyleBackColor = true;
                this.buttonStartTimer.Click += new System.EventHandler(this.buttonStartTimer_Click);
                // 
                // buttonStopTimer
                // 
                this.buttonStopTimer.Location = new System.Drawing.Point(365, 32);
                this.buttonStopTimer.Name = "buttonStopTimer";
                this.buttonStopTimer.Size = new System.Drawing.Size(75, 23);
                this.buttonStopTimer.TabIndex = 3;
                this.buttonStopTimer.Text = "Stop Timer";
                this.buttonStopTimer.UseVisualStyleBackColor = true;
                this.buttonStopTimer.Click += new System.EventHandler(this.buttonStopTimer_Click);
                // 
                // labelTimerTicksValue
                // 
                this.labelTimerTicksValue.AutoSize = true;
                this.labelTimerTicksValue.BackColor = System.Drawing.Color.WhiteSmoke;
                this.labelTimerTicksValue.Location = new System.Drawing.Point(206, 36);
                this.labelTimerTicksValue.Name = "labelTimerTicksValue";
                this.labelTimerTicksValue.Size = new System.Drawing.Size(62, 13);
                this.labelTimerTicksValue.TabIndex = 4;
                this.labelTimerTicksValue.Text = "Timer Ticks";
                // 
                // buttonCaptureSpectrum
                // 
                this.buttonCaptureSpectrum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.buttonCaptureSpectrum.Location = new System.Drawing.Point(446, 36);
                this.buttonCaptureSpectrum.Name = "buttonCaptureSpectrum";
                this.buttonCaptureSpectrum.Size = new System.Drawing.Size(112, 21);
                this.buttonCaptureSpectrum.TabIndex = 5;
                this.buttonCaptureSpectrum.Text = "Capture Spectrum";
                this.buttonCaptureSpectrum.UseVisualStyleBackColor = true;
                this.buttonCaptureSpectrum.Click += new System.EventHandler(this.buttonCaptureSpectrum_Click);
                // 
                // checkBoxDoubleBuffered
                // 
                this.checkBoxDoubleBuffered.AutoSize = true;
                this.checkBoxDoubleBuffered.BackColor = System.Drawing.SystemColors.Info;
                this.checkBoxDoubleBuffered.Location = new System.Drawing.Point(115, 32);
                this.checkBoxDoubleBuffered.Name = "checkBoxDoubleBuffered";
                this.checkBoxDoubleBuffered.Size = new System.Drawing.Size(85, 17);
                this.checkBoxDoubleBuffered.TabIndex = 6;
                this.checkBoxDoubleBuffered.Text = "Dbl Buffered";
                this.checkBoxDoubleBuffered.UseVisualStyleBackColor = false;
                this.checkBoxDoubleBuffered.CheckedChanged += new System.EventHandler(this.checkBoxDoubleBuffered_CheckedChanged);
                // 
                // buttonClearMessages
                // 
                this.buttonClearMessages.Location = new System.Drawing.Point(668, 89);
                this.buttonClearMessages.Name = "buttonClearMessages";
                this.buttonClearMessages.Size = new System.Drawing.Size(70, 23);
                this.buttonClearMessages.TabIndex = 7;
                this.buttonClearMessages.Text = "Clear Msgs";
                this.buttonClearMessages.UseVisualStyleBackColor = true;
                this.buttonClearMessages.Click += new System.EventHandler(this.buttonClearMessages_Click);
                // 
                // checkBoxMuteLow
                // 
                this.checkBoxMuteLow.AutoSize = true;
                this.checkBoxMuteLow.ForeColor = System.Drawing.SystemColors.Info;
                this.checkBoxMuteLow.Location = new System.Drawing.Point(567, 36);
                this.checkBoxMuteLow.Name = "checkBoxMuteLow";
                this.checkBoxMuteLow.Size = new System.Drawing.Size(73, 17);
                this.checkBoxMuteLow.TabIndex = 8;
                this.checkBoxMuteLow.Text = "Mute Low";
                this.checkBoxMuteLow.UseVisualStyleBackColor = true;
                this.checkBoxMuteLow.CheckedChanged += new System.EventHandler(this.checkBoxMuteLow_CheckedChanged);
                // 
                // checkBoxMuteMid
                // 
                this.checkBoxMuteMid.AutoSize = true;
                this.checkBoxMuteMid.ForeColor = System.Drawing.SystemColors.Info;
                this.checkBoxMuteMid.Location = new System.Drawing.Point(567, 50);
                this.checkBoxMuteMid.Name = "checkBoxMuteMid";
                this.checkBoxMuteMid.Size = new System.Drawing.Size(70, 17);
                this.checkBoxMuteMid.TabIndex = 9;
                this.checkBoxMuteMid.Text = "Mute Mid";
                this.checkBoxMuteMid.UseVisualStyleBackColor = true;
                this.checkBoxMuteMid.CheckedChanged += new System.EventHandler(this.checkBoxMuteMid_CheckedChanged);
                // 
                // checkBoxMuteHi
                // 
                this.checkBoxMuteHi.AutoSize = true;
                this.checkBoxMuteHi.ForeColor = System.Drawing.SystemColors.Info;
                this.checkBoxMuteHi.Location = new System.Drawing.Point(567, 65);
                this.checkBoxMuteHi.Name = "checkBoxMuteHi";
                this.checkBoxMuteHi.Size = new System.Drawing.Size(63, 17);
                this.checkBoxMuteHi.TabIndex = 10;
                this.checkBoxMuteHi.Text = "Mute Hi";
                this.checkBoxMuteHi.UseVisualStyleBackColor = true;
                this.checkBoxMuteHi.CheckedChanged += new System.EventHandler(this.checkBoxMuteHi_CheckedChanged);
                // 
                // checkBoxPause
                // 
                this.checkBoxPause.AutoSize = true;
                this.checkBoxPause.ForeColor = System.Drawing.SystemColors.Info;
                this.checkBoxPause.Location = new System.Drawing.Point(655, 35);
                this.checkBoxPause.Name = "checkBoxPause";
                this.checkBoxPause.Size = new System.Drawing.Size(56, 17);
                this.checkBoxPause.TabIndex = 11;
                this.checkBoxPause.Text = "Pause";
                this.checkBoxPause.UseVisualStyleBackColor = true;
                this.checkBoxPause.CheckedChanged += new System.EventHandler(this.checkBoxPause_CheckedChanged);
                // 
                // openFileDialog1
                // 
                this.openFileDialog1.FileName = "openFileDialog1";
                // 
                // statusStrip1
                // 
                this.statusStrip1.BackColor = System.Drawing.SystemColors.HighlightText;
                this.statusStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
                this.statusStrip1.Location = new System.Drawing.Point(0, 413);
                this.statusStrip1.Name = "statusStrip1";
                this.statusStrip1.Size = new System.Drawing.Size(781, 22);
                this.statusStrip1.TabIndex = 12;
                // 
                // toolStripStatusLabel1
                // 
                this.toolStripStatusLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
                this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
                this.toolStripStatusLabel1.Size = new System.Drawing.Size(130, 17);
                this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
                // 
                // buttonTest
                // 
                this.buttonTest.Location = new System.Drawing.Point(567, 89);
                this.buttonTest.Name = "buttonTest";
                this.buttonTest.Size = new System.Drawing.Size(75, 23);
                this.buttonTest.TabIndex = 13;
                this.buttonTest.Text = "Test";
                this.toolTip1.SetToolTip(this.buttonTest, "tooltip test");
                this.buttonTest.UseVisualStyleBackColor = true;
                this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
                // 
                // textBoxError
                // 
                this.textBoxError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
                this.textBoxError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.textBoxError.ForeColor = System.Drawing.SystemColors.InfoText;
                this.textBoxError.Location = new System.Drawing.Point(28, 77);
                this.textBoxError.Multiline = true;
                this.textBoxError.Name = "textBoxError";
                this.textBoxError.ReadOnly = true;
                this.textBoxError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                this.textBoxError.Size = new System.Drawing.Size(438, 311);
                this.textBoxError.TabIndex = 14;
                this.textBoxError.Text = resources.GetString("textBoxError.Text");
                this.textBoxError.Visible = false;
                // 
                // labelPaused
                // 
                this.labelPaused.AutoSize = true;
                this.labelPaused.BackColor = System.Drawing.Color.Red;
                this.labelPaused.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelPaused.ForeColor = System.Drawing.SystemColors.WindowText;
                this.labelPaused.Location = new System.Drawing.Point(12, 132);
                this.labelPaused.Name = "labelPaused";
                this.labelPaused.Size = new System.Drawing.Size(139, 31);
                this.labelPaused.TabIndex = 15;
                this.labelPaused.Text = "Paused!!!";
                this.labelPaused.Visible = false;
                // 
                // buttonSetBogusVersion
                // 
                this.buttonSetBogusVersion.Location = new System.Drawing.Point(567, 132);
                this.buttonSetBogusVersion.Name = "buttonSetBogusVersion";
                this.buttonSetBogusVersion.Size = new System.Drawing.Size(124, 23);
                this.buttonSetBogusVersion.TabIndex = 16;
                this.buttonSetBogusVersion.Text = "Set Bogus Version";
                this.buttonSetBogusVersion.UseVisualStyleBackColor = true;
                this.buttonSetBogusVersion.Click += new System.EventHandler(this.buttonSetBogusVersion_Click);
                // 
                // buttonTestSetup
                // 
                this.buttonTestSetup.Location = new System.Drawing.Point(567, 162);
                this.buttonTestSetup.Name = "buttonTestSetup";
                this.buttonTestSetup.Size = new System.Drawing.Size(144, 23);
                this.buttonTestSetup.TabIndex = 17;
                this.buttonTestSetup.Text = "Test Setup";
                this.buttonTestSetup.UseVisualStyleBackColor = true;
                this.buttonTestSetup.Click += new System.EventHandler(this.buttonTestSetup_Click);
                // 
                // labelConditions
                // 
                this.labelConditions.AutoSize = true;
                this.labelConditions.BackColor = System.Drawing.Color.MediumTurquoise;
                this.labelConditions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.labelConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelConditions.Location = new System.Drawing.Point(28, 35);
                this.labelConditions.Name = "labelConditions";
                this.labelConditions.Size = new System.Drawing.Size(423, 104);
                this.labelConditions.TabIndex = 18;
                this.labelConditions.Text = "Click \"START\" to begin.\r\n\r\nThere are VERY reasonable conditions to using GloPlug." +
                "\r\n\r\nClick  \"HELP->ABOUT\" for details.\r\n\r\n";
                // 
                // Form1
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                this.ClientSize = new System.Drawing.Size(781, 435);
                this.Controls.Add(this.labelConditions);
                this.Controls.Add(this.buttonTestSetup);
                this.Controls.Add(this.buttonSetBogusVersion);
                this.Controls.Add(this.labelPaused);
                this.Controls.Add(this.textBoxError);
                this.Controls.Add(this.buttonTest);
                this.Controls.Add(this.statusStrip1);
                this.Controls.Add(this.checkBoxPause);
                this.Controls.Add(this.checkBoxMuteHi);
                this.Controls.Add(this.checkBoxMuteMid);
                this.Controls.Add(this.checkBoxMuteLow);
                this.Controls.Add(this.buttonClearMessages);
                this.Controls.Add(this.checkBoxDoubleBuffered);
                this.Controls.Add(this.buttonCaptureSpectrum);
                this.Controls.Add(this.labelTimerTicksValue);
                this.Controls.Add(this.buttonStopTimer);
                this.Controls.Add(this.buttonStartTimer);
                this.Controls.Add(this.listBoxMessages);
                this.Controls.Add(this.menuStrip1);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MainMenuStrip = this.menuStrip1;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "Form1";
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.Text = "GloPlug";
                this.Load += new System.EventHandler(this.Form1_Load);
                this.Paint += new System.Windows.Forms.PaintEventHandler(this.myForm1_Paint);
                this.DoubleClick += new System.EventHandler(this.Form1_DoubleClick);
                this.Click += new System.EventHandler(this.Form1_Click);
                this.Resize += new System.EventHandler(this.Form1_Resize);
                this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
                this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
                this.MaximumSizeChanged += new System.EventHandler(this.Form1_MaximumSizeChanged);
                this.menuStrip1.ResumeLayout(false);
                this.menuStrip1.PerformLayout();
                this.statusStrip1.ResumeLayout(false);
                this.statusStrip1.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

            }
            #endregion
        }
}
