namespace TekScopeUtility.Forms
{
    partial class TekScopeUtilityForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TekScopeUtilityForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssLblVisaAddress = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssVisaAddress = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusStripStatusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusStripDataLoggerStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusStripDataLoggerStatusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusStripDataLoggerEventCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusStripDataLoggerEventCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSelectInstrument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparatorLeft = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSelectInstrument = new System.Windows.Forms.ToolStripButton();
            this.lblInstrumentID = new System.Windows.Forms.Label();
            this.txtInstrumentID = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabHardCopy = new System.Windows.Forms.TabPage();
            this.tabWaveform = new System.Windows.Forms.TabPage();
            this.tabDigital = new System.Windows.Forms.TabPage();
            this.tabMeasurements = new System.Windows.Forms.TabPage();
            this.tabSetup = new System.Windows.Forms.TabPage();
            this.tabDataLogger = new System.Windows.Forms.TabPage();
            this.tabConsole = new System.Windows.Forms.TabPage();
            this.tabTest = new System.Windows.Forms.TabPage();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnBigStopButton = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.hardCopyTabPanel = new TekScopeUtility.TabPanels.HardCopyTabPanel();
            this.analogWaveformTabPanel = new TekScopeUtility.TabPanels.AnalogWaveformTabPanel();
            this.digitalTabPanel = new TekScopeUtility.TabPanels.DigitalTabPanel();
            this.measurementsTabPanel = new TekScopeUtility.TabPanels.MeasurementsTabPanel();
            this.setupTabPanel = new TekScopeUtility.TabPanels.SetupTabPanel();
            this.dataLoggerTabPanel = new TekScopeUtility.TabPanels.DataLoggerTabPanel();
            this.consoleTabPanel = new TekScopeUtility.TabPanels.ConsoleTabPanel();
            this.testTabPanel = new TekScopeUtility.TabPanels.TestTabPanel();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabHardCopy.SuspendLayout();
            this.tabWaveform.SuspendLayout();
            this.tabDigital.SuspendLayout();
            this.tabMeasurements.SuspendLayout();
            this.tabSetup.SuspendLayout();
            this.tabDataLogger.SuspendLayout();
            this.tabConsole.SuspendLayout();
            this.tabTest.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLblVisaAddress,
            this.tssVisaAddress,
            this.tssLblStatus,
            this.StatusStripStatusMsg,
            this.StatusStripProgressBar,
            this.StatusStripDataLoggerStatusLabel,
            this.StatusStripDataLoggerStatusMsg,
            this.StatusStripDataLoggerEventCountLabel,
            this.StatusStripDataLoggerEventCount});
            this.statusStrip.Location = new System.Drawing.Point(0, 479);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(744, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip";
            // 
            // tssLblVisaAddress
            // 
            this.tssLblVisaAddress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssLblVisaAddress.Name = "tssLblVisaAddress";
            this.tssLblVisaAddress.Size = new System.Drawing.Size(87, 17);
            this.tssLblVisaAddress.Text = "VISA Address: ";
            // 
            // tssVisaAddress
            // 
            this.tssVisaAddress.Name = "tssVisaAddress";
            this.tssVisaAddress.Size = new System.Drawing.Size(99, 17);
            this.tssVisaAddress.Text = "Select Instrument";
            // 
            // tssLblStatus
            // 
            this.tssLblStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssLblStatus.Name = "tssLblStatus";
            this.tssLblStatus.Size = new System.Drawing.Size(48, 17);
            this.tssLblStatus.Text = "Status: ";
            // 
            // StatusStripStatusMsg
            // 
            this.StatusStripStatusMsg.Name = "StatusStripStatusMsg";
            this.StatusStripStatusMsg.Size = new System.Drawing.Size(36, 17);
            this.StatusStripStatusMsg.Text = "None";
            // 
            // StatusStripProgressBar
            // 
            this.StatusStripProgressBar.Name = "StatusStripProgressBar";
            this.StatusStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.StatusStripProgressBar.Visible = false;
            // 
            // StatusStripDataLoggerStatusLabel
            // 
            this.StatusStripDataLoggerStatusLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusStripDataLoggerStatusLabel.Name = "StatusStripDataLoggerStatusLabel";
            this.StatusStripDataLoggerStatusLabel.Size = new System.Drawing.Size(78, 17);
            this.StatusStripDataLoggerStatusLabel.Text = "Data Logger:";
            this.StatusStripDataLoggerStatusLabel.Visible = false;
            // 
            // StatusStripDataLoggerStatusMsg
            // 
            this.StatusStripDataLoggerStatusMsg.AutoSize = false;
            this.StatusStripDataLoggerStatusMsg.Name = "StatusStripDataLoggerStatusMsg";
            this.StatusStripDataLoggerStatusMsg.Size = new System.Drawing.Size(140, 17);
            this.StatusStripDataLoggerStatusMsg.Text = "Stopped";
            this.StatusStripDataLoggerStatusMsg.Visible = false;
            // 
            // StatusStripDataLoggerEventCountLabel
            // 
            this.StatusStripDataLoggerEventCountLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusStripDataLoggerEventCountLabel.Name = "StatusStripDataLoggerEventCountLabel";
            this.StatusStripDataLoggerEventCountLabel.Size = new System.Drawing.Size(43, 17);
            this.StatusStripDataLoggerEventCountLabel.Text = "Count:";
            this.StatusStripDataLoggerEventCountLabel.Visible = false;
            // 
            // StatusStripDataLoggerEventCount
            // 
            this.StatusStripDataLoggerEventCount.Name = "StatusStripDataLoggerEventCount";
            this.StatusStripDataLoggerEventCount.Size = new System.Drawing.Size(13, 17);
            this.StatusStripDataLoggerEventCount.Text = "0";
            this.StatusStripDataLoggerEventCount.Visible = false;
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemTools,
            this.toolStripMenuItemHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(744, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectInstrument,
            this.toolStripSeparator1,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItemFile.Text = "&File";
            // 
            // toolStripMenuItemSelectInstrument
            // 
            this.toolStripMenuItemSelectInstrument.Name = "toolStripMenuItemSelectInstrument";
            this.toolStripMenuItemSelectInstrument.Size = new System.Drawing.Size(175, 22);
            this.toolStripMenuItemSelectInstrument.Text = "Select Instrument...";
            this.toolStripMenuItemSelectInstrument.Click += new System.EventHandler(this.tsbSelectInstrument_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(175, 22);
            this.toolStripMenuItemExit.Text = "E&xit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemTools
            // 
            this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOptions});
            this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
            this.toolStripMenuItemTools.Size = new System.Drawing.Size(46, 20);
            this.toolStripMenuItemTools.Text = "Tools";
            // 
            // toolStripMenuItemOptions
            // 
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            this.toolStripMenuItemOptions.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItemOptions.Text = "Options...";
            this.toolStripMenuItemOptions.Click += new System.EventHandler(this.toolStripMenuItemOptions_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbout});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemHelp.Text = "&Help";
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemAbout.Text = "&About...";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparatorLeft,
            this.tsbSelectInstrument});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(744, 31);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripSeparatorLeft
            // 
            this.toolStripSeparatorLeft.Name = "toolStripSeparatorLeft";
            this.toolStripSeparatorLeft.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbSelectInstrument
            // 
            this.tsbSelectInstrument.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectInstrument.Image")));
            this.tsbSelectInstrument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectInstrument.Name = "tsbSelectInstrument";
            this.tsbSelectInstrument.Size = new System.Drawing.Size(127, 28);
            this.tsbSelectInstrument.Text = "Select Instrument";
            this.tsbSelectInstrument.Click += new System.EventHandler(this.tsbSelectInstrument_Click);
            // 
            // lblInstrumentID
            // 
            this.lblInstrumentID.AutoSize = true;
            this.lblInstrumentID.Location = new System.Drawing.Point(17, 8);
            this.lblInstrumentID.Name = "lblInstrumentID";
            this.lblInstrumentID.Size = new System.Drawing.Size(73, 13);
            this.lblInstrumentID.TabIndex = 4;
            this.lblInstrumentID.Text = "Instrument ID:";
            // 
            // txtInstrumentID
            // 
            this.txtInstrumentID.Location = new System.Drawing.Point(96, 5);
            this.txtInstrumentID.Name = "txtInstrumentID";
            this.txtInstrumentID.ReadOnly = true;
            this.txtInstrumentID.Size = new System.Drawing.Size(514, 20);
            this.txtInstrumentID.TabIndex = 10;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabHardCopy);
            this.tabControl.Controls.Add(this.tabWaveform);
            this.tabControl.Controls.Add(this.tabDigital);
            this.tabControl.Controls.Add(this.tabMeasurements);
            this.tabControl.Controls.Add(this.tabSetup);
            this.tabControl.Controls.Add(this.tabDataLogger);
            this.tabControl.Controls.Add(this.tabConsole);
            this.tabControl.Controls.Add(this.tabTest);
            this.tabControl.Location = new System.Drawing.Point(6, 30);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(734, 392);
            this.tabControl.TabIndex = 2;
            // 
            // tabHardCopy
            // 
            this.tabHardCopy.AutoScroll = true;
            this.tabHardCopy.Controls.Add(this.hardCopyTabPanel);
            this.tabHardCopy.Location = new System.Drawing.Point(4, 22);
            this.tabHardCopy.Name = "tabHardCopy";
            this.tabHardCopy.Size = new System.Drawing.Size(726, 366);
            this.tabHardCopy.TabIndex = 11;
            this.tabHardCopy.Text = "Hard Copy";
            this.tabHardCopy.UseVisualStyleBackColor = true;
            // 
            // tabWaveform
            // 
            this.tabWaveform.AutoScroll = true;
            this.tabWaveform.Controls.Add(this.analogWaveformTabPanel);
            this.tabWaveform.Location = new System.Drawing.Point(4, 22);
            this.tabWaveform.Name = "tabWaveform";
            this.tabWaveform.Size = new System.Drawing.Size(727, 366);
            this.tabWaveform.TabIndex = 12;
            this.tabWaveform.Text = "Waveform";
            this.tabWaveform.UseVisualStyleBackColor = true;
            // 
            // tabDigital
            // 
            this.tabDigital.AutoScroll = true;
            this.tabDigital.Controls.Add(this.digitalTabPanel);
            this.tabDigital.Location = new System.Drawing.Point(4, 22);
            this.tabDigital.Name = "tabDigital";
            this.tabDigital.Size = new System.Drawing.Size(727, 366);
            this.tabDigital.TabIndex = 14;
            this.tabDigital.Text = "Digital";
            this.tabDigital.UseVisualStyleBackColor = true;
            // 
            // tabMeasurements
            // 
            this.tabMeasurements.AutoScroll = true;
            this.tabMeasurements.Controls.Add(this.measurementsTabPanel);
            this.tabMeasurements.Location = new System.Drawing.Point(4, 22);
            this.tabMeasurements.Name = "tabMeasurements";
            this.tabMeasurements.Size = new System.Drawing.Size(727, 366);
            this.tabMeasurements.TabIndex = 15;
            this.tabMeasurements.Text = "Measurements";
            this.tabMeasurements.UseVisualStyleBackColor = true;
            // 
            // tabSetup
            // 
            this.tabSetup.AutoScroll = true;
            this.tabSetup.Controls.Add(this.setupTabPanel);
            this.tabSetup.Location = new System.Drawing.Point(4, 22);
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.Size = new System.Drawing.Size(727, 366);
            this.tabSetup.TabIndex = 17;
            this.tabSetup.Text = "Setup";
            this.tabSetup.UseVisualStyleBackColor = true;
            // 
            // tabDataLogger
            // 
            this.tabDataLogger.AutoScroll = true;
            this.tabDataLogger.Controls.Add(this.dataLoggerTabPanel);
            this.tabDataLogger.Location = new System.Drawing.Point(4, 22);
            this.tabDataLogger.Name = "tabDataLogger";
            this.tabDataLogger.Size = new System.Drawing.Size(727, 366);
            this.tabDataLogger.TabIndex = 13;
            this.tabDataLogger.Text = "Data Logger";
            this.tabDataLogger.UseVisualStyleBackColor = true;
            // 
            // tabConsole
            // 
            this.tabConsole.Controls.Add(this.consoleTabPanel);
            this.tabConsole.Location = new System.Drawing.Point(4, 22);
            this.tabConsole.Name = "tabConsole";
            this.tabConsole.Size = new System.Drawing.Size(727, 366);
            this.tabConsole.TabIndex = 16;
            this.tabConsole.Text = "Console";
            this.tabConsole.UseVisualStyleBackColor = true;
            // 
            // tabTest
            // 
            this.tabTest.AutoScroll = true;
            this.tabTest.Controls.Add(this.testTabPanel);
            this.tabTest.Location = new System.Drawing.Point(4, 22);
            this.tabTest.Margin = new System.Windows.Forms.Padding(0);
            this.tabTest.Name = "tabTest";
            this.tabTest.Size = new System.Drawing.Size(727, 366);
            this.tabTest.TabIndex = 7;
            this.tabTest.Text = "Test";
            this.tabTest.UseVisualStyleBackColor = true;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btnBigStopButton
            // 
            this.btnBigStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBigStopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBigStopButton.ForeColor = System.Drawing.Color.Red;
            this.btnBigStopButton.Location = new System.Drawing.Point(636, 0);
            this.btnBigStopButton.Name = "btnBigStopButton";
            this.btnBigStopButton.Size = new System.Drawing.Size(90, 38);
            this.btnBigStopButton.TabIndex = 11;
            this.btnBigStopButton.Text = "STOP";
            this.btnBigStopButton.UseVisualStyleBackColor = true;
            this.btnBigStopButton.Visible = false;
            this.btnBigStopButton.Click += new System.EventHandler(this.btnBigStopButton_Click);
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.txtInstrumentID);
            this.panelMain.Controls.Add(this.btnBigStopButton);
            this.panelMain.Controls.Add(this.lblInstrumentID);
            this.panelMain.Controls.Add(this.tabControl);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 55);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(744, 424);
            this.panelMain.TabIndex = 12;
            // 
            // hardCopyTabPanel
            // 
            this.hardCopyTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hardCopyTabPanel.Location = new System.Drawing.Point(0, 0);
            this.hardCopyTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.hardCopyTabPanel.Name = "hardCopyTabPanel";
            this.hardCopyTabPanel.Size = new System.Drawing.Size(726, 366);
            this.hardCopyTabPanel.TabIndex = 0;
            // 
            // analogWaveformTabPanel
            // 
            this.analogWaveformTabPanel.AnalogDataSources = null;
            this.analogWaveformTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analogWaveformTabPanel.Location = new System.Drawing.Point(0, 0);
            this.analogWaveformTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.analogWaveformTabPanel.Name = "analogWaveformTabPanel";
            this.analogWaveformTabPanel.Size = new System.Drawing.Size(727, 366);
            this.analogWaveformTabPanel.TabIndex = 0;
            // 
            // digitalTabPanel
            // 
            this.digitalTabPanel.AutoScroll = true;
            this.digitalTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.digitalTabPanel.Location = new System.Drawing.Point(0, 0);
            this.digitalTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.digitalTabPanel.Name = "digitalTabPanel";
            this.digitalTabPanel.Size = new System.Drawing.Size(727, 366);
            this.digitalTabPanel.TabIndex = 0;
            // 
            // measurementsTabPanel
            // 
            this.measurementsTabPanel.AutoScroll = true;
            this.measurementsTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurementsTabPanel.Location = new System.Drawing.Point(0, 0);
            this.measurementsTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.measurementsTabPanel.Name = "measurementsTabPanel";
            this.measurementsTabPanel.Size = new System.Drawing.Size(727, 366);
            this.measurementsTabPanel.TabIndex = 0;
            // 
            // setupTabPanel
            // 
            this.setupTabPanel.AutoScroll = true;
            this.setupTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setupTabPanel.Location = new System.Drawing.Point(0, 0);
            this.setupTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.setupTabPanel.Name = "setupTabPanel";
            this.setupTabPanel.Size = new System.Drawing.Size(727, 366);
            this.setupTabPanel.TabIndex = 0;
            // 
            // dataLoggerTabPanel
            // 
            this.dataLoggerTabPanel.AnalogDataSources = null;
            this.dataLoggerTabPanel.AutoScroll = true;
            this.dataLoggerTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLoggerTabPanel.Location = new System.Drawing.Point(0, 0);
            this.dataLoggerTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataLoggerTabPanel.Name = "dataLoggerTabPanel";
            this.dataLoggerTabPanel.Size = new System.Drawing.Size(727, 366);
            this.dataLoggerTabPanel.TabIndex = 0;
            // 
            // consoleTabPanel
            // 
            this.consoleTabPanel.AutoScroll = true;
            this.consoleTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.consoleTabPanel.Location = new System.Drawing.Point(0, 0);
            this.consoleTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.consoleTabPanel.Name = "consoleTabPanel";
            this.consoleTabPanel.Size = new System.Drawing.Size(727, 366);
            this.consoleTabPanel.TabIndex = 0;
            // 
            // testTabPanel
            // 
            this.testTabPanel.AutoScroll = true;
            this.testTabPanel.Location = new System.Drawing.Point(0, 0);
            this.testTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.testTabPanel.Name = "testTabPanel";
            this.testTabPanel.ResourceAddress = null;
            this.testTabPanel.Size = new System.Drawing.Size(630, 325);
            this.testTabPanel.TabIndex = 0;
            this.testTabPanel.ButtonTestClicked += new System.EventHandler(this.testTabPanel_ButtonTestClicked);
            // 
            // TekScopeUtilityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 501);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(755, 525);
            this.Name = "TekScopeUtilityForm";
            this.Text = "TekScope Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TekScopeUtilityForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TekScopeUtilityForm_FormClosed);
            this.Load += new System.EventHandler(this.TekScopeUtilityForm_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabHardCopy.ResumeLayout(false);
            this.tabWaveform.ResumeLayout(false);
            this.tabDigital.ResumeLayout(false);
            this.tabMeasurements.ResumeLayout(false);
            this.tabSetup.ResumeLayout(false);
            this.tabDataLogger.ResumeLayout(false);
            this.tabConsole.ResumeLayout(false);
            this.tabTest.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.Label lblInstrumentID;
        private System.Windows.Forms.TextBox txtInstrumentID;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabTest;
        private System.Windows.Forms.ToolStripButton tsbSelectInstrument;
        private System.Windows.Forms.ToolStripStatusLabel tssLblStatus;
        private System.Windows.Forms.ToolStripStatusLabel tssLblVisaAddress;
        private System.Windows.Forms.ToolStripStatusLabel tssVisaAddress;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectInstrument;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTools;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
        private System.Windows.Forms.ToolTip toolTip;
        private TekScopeUtility.TabPanels.TestTabPanel testTabPanel;
        internal System.Windows.Forms.ToolStripStatusLabel StatusStripStatusMsg;
        internal System.Windows.Forms.ToolStripProgressBar StatusStripProgressBar;
        private System.Windows.Forms.TabPage tabHardCopy;
        private TekScopeUtility.TabPanels.HardCopyTabPanel hardCopyTabPanel;
        private System.Windows.Forms.TabPage tabWaveform;
        private TekScopeUtility.TabPanels.AnalogWaveformTabPanel analogWaveformTabPanel;
        internal System.Windows.Forms.Button btnBigStopButton;
        internal System.Windows.Forms.ToolStripStatusLabel StatusStripDataLoggerEventCount;
        internal System.Windows.Forms.ToolStripStatusLabel StatusStripDataLoggerStatusMsg;
        internal System.Windows.Forms.ToolStripStatusLabel StatusStripDataLoggerEventCountLabel;
        internal System.Windows.Forms.ToolStripStatusLabel StatusStripDataLoggerStatusLabel;
        private System.Windows.Forms.TabPage tabDigital;
        private System.Windows.Forms.TabPage tabMeasurements;
        private System.Windows.Forms.TabPage tabSetup;
        private System.Windows.Forms.TabPage tabDataLogger;
        private System.Windows.Forms.TabPage tabConsole;
        private TekScopeUtility.TabPanels.DigitalTabPanel digitalTabPanel;
        private TekScopeUtility.TabPanels.MeasurementsTabPanel measurementsTabPanel;
        private TekScopeUtility.TabPanels.SetupTabPanel setupTabPanel;
        private TekScopeUtility.TabPanels.DataLoggerTabPanel dataLoggerTabPanel;
        private TekScopeUtility.TabPanels.ConsoleTabPanel consoleTabPanel;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorLeft;
    }
}
