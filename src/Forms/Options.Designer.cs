namespace TekScopeUtility.Forms
{
    partial class Options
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.listBoxOptionCategories = new System.Windows.Forms.ListBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.tablessTabControlOptions = new TekScopeUtility.Controls.TablessTabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDefaultSaveLocation = new System.Windows.Forms.Label();
            this.tblLytPnlDefaultSaveLocations = new System.Windows.Forms.TableLayoutPanel();
            this.lblDefLocHardCopy = new System.Windows.Forms.Label();
            this.lblDefLocWaveform = new System.Windows.Forms.Label();
            this.lblDefLocDigital = new System.Windows.Forms.Label();
            this.txtDefLocHardCopy = new System.Windows.Forms.TextBox();
            this.txtDefLocWaveform = new System.Windows.Forms.TextBox();
            this.txtDefLocDigital = new System.Windows.Forms.TextBox();
            this.cmdDefLocHardCopyBrowse = new System.Windows.Forms.Button();
            this.cmdDefLocWaveformBrowse = new System.Windows.Forms.Button();
            this.cmdDefLocDigitalBrowse = new System.Windows.Forms.Button();
            this.lblDefLocMeasurements = new System.Windows.Forms.Label();
            this.txtDefLocMeasurements = new System.Windows.Forms.TextBox();
            this.cmdDefLocMeasurementsBrowse = new System.Windows.Forms.Button();
            this.lblDefLocDataLogger = new System.Windows.Forms.Label();
            this.txtDefLocDataLogger = new System.Windows.Forms.TextBox();
            this.cmdDefLocDataLoggerBrowse = new System.Windows.Forms.Button();
            this.tabSerial = new System.Windows.Forms.TabPage();
            this.lblSerialBaudRate = new System.Windows.Forms.Label();
            this.cbxSerialBaudRate = new System.Windows.Forms.ComboBox();
            this.lblSerialFlowControl = new System.Windows.Forms.Label();
            this.lblSerialParity = new System.Windows.Forms.Label();
            this.lblSerialStopBits = new System.Windows.Forms.Label();
            this.lblSerialDataBits = new System.Windows.Forms.Label();
            this.cbxSerialStopBits = new System.Windows.Forms.ComboBox();
            this.cbxSerialDataBits = new System.Windows.Forms.ComboBox();
            this.cbxSerialFlowControl = new System.Windows.Forms.ComboBox();
            this.cbxSerialParity = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.cbxMeasIncludeSubseconds = new System.Windows.Forms.CheckBox();
            this.lblDataLoggerOptions = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMeasurementTimestamps = new System.Windows.Forms.Label();
            this.tablessTabControlOptions.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tblLytPnlDefaultSaveLocations.SuspendLayout();
            this.tabSerial.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxOptionCategories
            // 
            this.listBoxOptionCategories.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxOptionCategories.FormattingEnabled = true;
            this.listBoxOptionCategories.ItemHeight = 16;
            this.listBoxOptionCategories.Items.AddRange(new object[] {
            "General",
            "Serial Port"});
            this.listBoxOptionCategories.Location = new System.Drawing.Point(12, 12);
            this.listBoxOptionCategories.Name = "listBoxOptionCategories";
            this.listBoxOptionCategories.Size = new System.Drawing.Size(120, 388);
            this.listBoxOptionCategories.TabIndex = 0;
            this.listBoxOptionCategories.SelectedIndexChanged += new System.EventHandler(this.listBoxOptionCategories_SelectedIndexChanged);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(516, 402);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(597, 402);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // tablessTabControlOptions
            // 
            this.tablessTabControlOptions.Controls.Add(this.tabGeneral);
            this.tablessTabControlOptions.Controls.Add(this.tabSerial);
            this.tablessTabControlOptions.Location = new System.Drawing.Point(139, 12);
            this.tablessTabControlOptions.Name = "tablessTabControlOptions";
            this.tablessTabControlOptions.SelectedIndex = 0;
            this.tablessTabControlOptions.Size = new System.Drawing.Size(537, 388);
            this.tablessTabControlOptions.TabIndex = 1;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.flowLayoutPanel1);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(529, 362);
            this.tabGeneral.TabIndex = 2;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblDefaultSaveLocation);
            this.flowLayoutPanel1.Controls.Add(this.tblLytPnlDefaultSaveLocations);
            this.flowLayoutPanel1.Controls.Add(this.lblDataLoggerOptions);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(13, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(510, 339);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // lblDefaultSaveLocation
            // 
            this.lblDefaultSaveLocation.AutoSize = true;
            this.lblDefaultSaveLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultSaveLocation.Location = new System.Drawing.Point(3, 5);
            this.lblDefaultSaveLocation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblDefaultSaveLocation.Name = "lblDefaultSaveLocation";
            this.lblDefaultSaveLocation.Size = new System.Drawing.Size(164, 16);
            this.lblDefaultSaveLocation.TabIndex = 6;
            this.lblDefaultSaveLocation.Text = "Default Save Location:";
            // 
            // tblLytPnlDefaultSaveLocations
            // 
            this.tblLytPnlDefaultSaveLocations.ColumnCount = 3;
            this.tblLytPnlDefaultSaveLocations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tblLytPnlDefaultSaveLocations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLytPnlDefaultSaveLocations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.lblDefLocHardCopy, 0, 0);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.lblDefLocWaveform, 0, 1);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.lblDefLocDigital, 0, 2);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.txtDefLocHardCopy, 1, 0);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.txtDefLocWaveform, 1, 1);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.txtDefLocDigital, 1, 2);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.cmdDefLocHardCopyBrowse, 2, 0);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.cmdDefLocWaveformBrowse, 2, 1);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.cmdDefLocDigitalBrowse, 2, 2);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.lblDefLocMeasurements, 0, 3);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.txtDefLocMeasurements, 1, 3);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.cmdDefLocMeasurementsBrowse, 2, 3);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.lblDefLocDataLogger, 0, 4);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.txtDefLocDataLogger, 1, 4);
            this.tblLytPnlDefaultSaveLocations.Controls.Add(this.cmdDefLocDataLoggerBrowse, 2, 4);
            this.tblLytPnlDefaultSaveLocations.Location = new System.Drawing.Point(3, 29);
            this.tblLytPnlDefaultSaveLocations.Name = "tblLytPnlDefaultSaveLocations";
            this.tblLytPnlDefaultSaveLocations.RowCount = 5;
            this.tblLytPnlDefaultSaveLocations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblLytPnlDefaultSaveLocations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblLytPnlDefaultSaveLocations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblLytPnlDefaultSaveLocations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblLytPnlDefaultSaveLocations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblLytPnlDefaultSaveLocations.Size = new System.Drawing.Size(507, 156);
            this.tblLytPnlDefaultSaveLocations.TabIndex = 6;
            // 
            // lblDefLocHardCopy
            // 
            this.lblDefLocHardCopy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefLocHardCopy.AutoSize = true;
            this.lblDefLocHardCopy.Location = new System.Drawing.Point(26, 9);
            this.lblDefLocHardCopy.Name = "lblDefLocHardCopy";
            this.lblDefLocHardCopy.Size = new System.Drawing.Size(60, 13);
            this.lblDefLocHardCopy.TabIndex = 2;
            this.lblDefLocHardCopy.Text = "Hard Copy:";
            // 
            // lblDefLocWaveform
            // 
            this.lblDefLocWaveform.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefLocWaveform.AutoSize = true;
            this.lblDefLocWaveform.Location = new System.Drawing.Point(27, 40);
            this.lblDefLocWaveform.Name = "lblDefLocWaveform";
            this.lblDefLocWaveform.Size = new System.Drawing.Size(59, 13);
            this.lblDefLocWaveform.TabIndex = 3;
            this.lblDefLocWaveform.Text = "Waveform:";
            // 
            // lblDefLocDigital
            // 
            this.lblDefLocDigital.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefLocDigital.AutoSize = true;
            this.lblDefLocDigital.Location = new System.Drawing.Point(47, 71);
            this.lblDefLocDigital.Name = "lblDefLocDigital";
            this.lblDefLocDigital.Size = new System.Drawing.Size(39, 13);
            this.lblDefLocDigital.TabIndex = 4;
            this.lblDefLocDigital.Text = "Digital:";
            // 
            // txtDefLocHardCopy
            // 
            this.txtDefLocHardCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefLocHardCopy.Location = new System.Drawing.Point(92, 5);
            this.txtDefLocHardCopy.Name = "txtDefLocHardCopy";
            this.txtDefLocHardCopy.ReadOnly = true;
            this.txtDefLocHardCopy.Size = new System.Drawing.Size(328, 20);
            this.txtDefLocHardCopy.TabIndex = 5;
            // 
            // txtDefLocWaveform
            // 
            this.txtDefLocWaveform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefLocWaveform.Location = new System.Drawing.Point(92, 36);
            this.txtDefLocWaveform.Name = "txtDefLocWaveform";
            this.txtDefLocWaveform.ReadOnly = true;
            this.txtDefLocWaveform.Size = new System.Drawing.Size(328, 20);
            this.txtDefLocWaveform.TabIndex = 6;
            // 
            // txtDefLocDigital
            // 
            this.txtDefLocDigital.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefLocDigital.Location = new System.Drawing.Point(92, 67);
            this.txtDefLocDigital.Name = "txtDefLocDigital";
            this.txtDefLocDigital.ReadOnly = true;
            this.txtDefLocDigital.Size = new System.Drawing.Size(328, 20);
            this.txtDefLocDigital.TabIndex = 7;
            // 
            // cmdDefLocHardCopyBrowse
            // 
            this.cmdDefLocHardCopyBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdDefLocHardCopyBrowse.Location = new System.Drawing.Point(426, 4);
            this.cmdDefLocHardCopyBrowse.Name = "cmdDefLocHardCopyBrowse";
            this.cmdDefLocHardCopyBrowse.Size = new System.Drawing.Size(75, 23);
            this.cmdDefLocHardCopyBrowse.TabIndex = 8;
            this.cmdDefLocHardCopyBrowse.Text = "Browse...";
            this.cmdDefLocHardCopyBrowse.UseVisualStyleBackColor = true;
            this.cmdDefLocHardCopyBrowse.Click += new System.EventHandler(this.cmdDefLocHardCopyBrowse_Click);
            // 
            // cmdDefLocWaveformBrowse
            // 
            this.cmdDefLocWaveformBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdDefLocWaveformBrowse.Location = new System.Drawing.Point(426, 35);
            this.cmdDefLocWaveformBrowse.Name = "cmdDefLocWaveformBrowse";
            this.cmdDefLocWaveformBrowse.Size = new System.Drawing.Size(75, 23);
            this.cmdDefLocWaveformBrowse.TabIndex = 9;
            this.cmdDefLocWaveformBrowse.Text = "Browse...";
            this.cmdDefLocWaveformBrowse.UseVisualStyleBackColor = true;
            this.cmdDefLocWaveformBrowse.Click += new System.EventHandler(this.cmdDefLocWaveformBrowse_Click);
            // 
            // cmdDefLocDigitalBrowse
            // 
            this.cmdDefLocDigitalBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdDefLocDigitalBrowse.Location = new System.Drawing.Point(426, 66);
            this.cmdDefLocDigitalBrowse.Name = "cmdDefLocDigitalBrowse";
            this.cmdDefLocDigitalBrowse.Size = new System.Drawing.Size(75, 23);
            this.cmdDefLocDigitalBrowse.TabIndex = 10;
            this.cmdDefLocDigitalBrowse.Text = "Browse...";
            this.cmdDefLocDigitalBrowse.UseVisualStyleBackColor = true;
            this.cmdDefLocDigitalBrowse.Click += new System.EventHandler(this.cmdDefLocDigitalBrowse_Click);
            // 
            // lblDefLocMeasurements
            // 
            this.lblDefLocMeasurements.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefLocMeasurements.AutoSize = true;
            this.lblDefLocMeasurements.Location = new System.Drawing.Point(7, 102);
            this.lblDefLocMeasurements.Name = "lblDefLocMeasurements";
            this.lblDefLocMeasurements.Size = new System.Drawing.Size(79, 13);
            this.lblDefLocMeasurements.TabIndex = 11;
            this.lblDefLocMeasurements.Text = "Measurements:";
            // 
            // txtDefLocMeasurements
            // 
            this.txtDefLocMeasurements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefLocMeasurements.Location = new System.Drawing.Point(92, 98);
            this.txtDefLocMeasurements.Name = "txtDefLocMeasurements";
            this.txtDefLocMeasurements.ReadOnly = true;
            this.txtDefLocMeasurements.Size = new System.Drawing.Size(328, 20);
            this.txtDefLocMeasurements.TabIndex = 7;
            // 
            // cmdDefLocMeasurementsBrowse
            // 
            this.cmdDefLocMeasurementsBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdDefLocMeasurementsBrowse.Location = new System.Drawing.Point(426, 97);
            this.cmdDefLocMeasurementsBrowse.Name = "cmdDefLocMeasurementsBrowse";
            this.cmdDefLocMeasurementsBrowse.Size = new System.Drawing.Size(75, 23);
            this.cmdDefLocMeasurementsBrowse.TabIndex = 10;
            this.cmdDefLocMeasurementsBrowse.Text = "Browse...";
            this.cmdDefLocMeasurementsBrowse.UseVisualStyleBackColor = true;
            this.cmdDefLocMeasurementsBrowse.Click += new System.EventHandler(this.cmdDefLocMeasurementsBrowse_Click);
            // 
            // lblDefLocDataLogger
            // 
            this.lblDefLocDataLogger.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefLocDataLogger.AutoSize = true;
            this.lblDefLocDataLogger.Location = new System.Drawing.Point(17, 133);
            this.lblDefLocDataLogger.Name = "lblDefLocDataLogger";
            this.lblDefLocDataLogger.Size = new System.Drawing.Size(69, 13);
            this.lblDefLocDataLogger.TabIndex = 4;
            this.lblDefLocDataLogger.Text = "Data Logger:";
            // 
            // txtDefLocDataLogger
            // 
            this.txtDefLocDataLogger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefLocDataLogger.Location = new System.Drawing.Point(92, 130);
            this.txtDefLocDataLogger.Name = "txtDefLocDataLogger";
            this.txtDefLocDataLogger.ReadOnly = true;
            this.txtDefLocDataLogger.Size = new System.Drawing.Size(328, 20);
            this.txtDefLocDataLogger.TabIndex = 7;
            // 
            // cmdDefLocDataLoggerBrowse
            // 
            this.cmdDefLocDataLoggerBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdDefLocDataLoggerBrowse.Location = new System.Drawing.Point(426, 128);
            this.cmdDefLocDataLoggerBrowse.Name = "cmdDefLocDataLoggerBrowse";
            this.cmdDefLocDataLoggerBrowse.Size = new System.Drawing.Size(75, 23);
            this.cmdDefLocDataLoggerBrowse.TabIndex = 10;
            this.cmdDefLocDataLoggerBrowse.Text = "Browse...";
            this.cmdDefLocDataLoggerBrowse.UseVisualStyleBackColor = true;
            this.cmdDefLocDataLoggerBrowse.Click += new System.EventHandler(this.cmdDefLocDataLoggingBrowse_Click);
            // 
            // tabSerial
            // 
            this.tabSerial.Controls.Add(this.lblSerialBaudRate);
            this.tabSerial.Controls.Add(this.cbxSerialBaudRate);
            this.tabSerial.Controls.Add(this.lblSerialFlowControl);
            this.tabSerial.Controls.Add(this.lblSerialParity);
            this.tabSerial.Controls.Add(this.lblSerialStopBits);
            this.tabSerial.Controls.Add(this.lblSerialDataBits);
            this.tabSerial.Controls.Add(this.cbxSerialStopBits);
            this.tabSerial.Controls.Add(this.cbxSerialDataBits);
            this.tabSerial.Controls.Add(this.cbxSerialFlowControl);
            this.tabSerial.Controls.Add(this.cbxSerialParity);
            this.tabSerial.Location = new System.Drawing.Point(4, 22);
            this.tabSerial.Name = "tabSerial";
            this.tabSerial.Padding = new System.Windows.Forms.Padding(3);
            this.tabSerial.Size = new System.Drawing.Size(529, 362);
            this.tabSerial.TabIndex = 0;
            this.tabSerial.Text = "Serial";
            this.tabSerial.UseVisualStyleBackColor = true;
            // 
            // lblSerialBaudRate
            // 
            this.lblSerialBaudRate.AutoSize = true;
            this.lblSerialBaudRate.Location = new System.Drawing.Point(19, 24);
            this.lblSerialBaudRate.Name = "lblSerialBaudRate";
            this.lblSerialBaudRate.Size = new System.Drawing.Size(61, 13);
            this.lblSerialBaudRate.TabIndex = 0;
            this.lblSerialBaudRate.Text = "Baud Rate:";
            // 
            // cbxSerialBaudRate
            // 
            this.cbxSerialBaudRate.BackColor = System.Drawing.SystemColors.Window;
            this.cbxSerialBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSerialBaudRate.FormattingEnabled = true;
            this.cbxSerialBaudRate.Items.AddRange(new object[] {
            "75",
            "110",
            "134",
            "150",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "7200",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000",
            "230400"});
            this.cbxSerialBaudRate.Location = new System.Drawing.Point(86, 21);
            this.cbxSerialBaudRate.Name = "cbxSerialBaudRate";
            this.cbxSerialBaudRate.Size = new System.Drawing.Size(121, 21);
            this.cbxSerialBaudRate.TabIndex = 1;
            // 
            // lblSerialFlowControl
            // 
            this.lblSerialFlowControl.AutoSize = true;
            this.lblSerialFlowControl.Location = new System.Drawing.Point(12, 133);
            this.lblSerialFlowControl.Name = "lblSerialFlowControl";
            this.lblSerialFlowControl.Size = new System.Drawing.Size(68, 13);
            this.lblSerialFlowControl.TabIndex = 8;
            this.lblSerialFlowControl.Text = "Flow Control:";
            // 
            // lblSerialParity
            // 
            this.lblSerialParity.AutoSize = true;
            this.lblSerialParity.Location = new System.Drawing.Point(44, 105);
            this.lblSerialParity.Name = "lblSerialParity";
            this.lblSerialParity.Size = new System.Drawing.Size(36, 13);
            this.lblSerialParity.TabIndex = 6;
            this.lblSerialParity.Text = "Parity:";
            // 
            // lblSerialStopBits
            // 
            this.lblSerialStopBits.AutoSize = true;
            this.lblSerialStopBits.Location = new System.Drawing.Point(28, 78);
            this.lblSerialStopBits.Name = "lblSerialStopBits";
            this.lblSerialStopBits.Size = new System.Drawing.Size(52, 13);
            this.lblSerialStopBits.TabIndex = 4;
            this.lblSerialStopBits.Text = "Stop Bits:";
            // 
            // lblSerialDataBits
            // 
            this.lblSerialDataBits.AutoSize = true;
            this.lblSerialDataBits.Location = new System.Drawing.Point(27, 51);
            this.lblSerialDataBits.Name = "lblSerialDataBits";
            this.lblSerialDataBits.Size = new System.Drawing.Size(53, 13);
            this.lblSerialDataBits.TabIndex = 2;
            this.lblSerialDataBits.Text = "Data Bits:";
            // 
            // cbxSerialStopBits
            // 
            this.cbxSerialStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSerialStopBits.FormattingEnabled = true;
            this.cbxSerialStopBits.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbxSerialStopBits.Location = new System.Drawing.Point(86, 75);
            this.cbxSerialStopBits.Name = "cbxSerialStopBits";
            this.cbxSerialStopBits.Size = new System.Drawing.Size(121, 21);
            this.cbxSerialStopBits.TabIndex = 5;
            // 
            // cbxSerialDataBits
            // 
            this.cbxSerialDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSerialDataBits.FormattingEnabled = true;
            this.cbxSerialDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cbxSerialDataBits.Location = new System.Drawing.Point(86, 48);
            this.cbxSerialDataBits.Name = "cbxSerialDataBits";
            this.cbxSerialDataBits.Size = new System.Drawing.Size(121, 21);
            this.cbxSerialDataBits.TabIndex = 3;
            // 
            // cbxSerialFlowControl
            // 
            this.cbxSerialFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSerialFlowControl.FormattingEnabled = true;
            this.cbxSerialFlowControl.Items.AddRange(new object[] {
            "None",
            "XON/XOFF",
            "RTS/CTS",
            "DTR/DSR"});
            this.cbxSerialFlowControl.Location = new System.Drawing.Point(86, 130);
            this.cbxSerialFlowControl.Name = "cbxSerialFlowControl";
            this.cbxSerialFlowControl.Size = new System.Drawing.Size(121, 21);
            this.cbxSerialFlowControl.TabIndex = 9;
            // 
            // cbxSerialParity
            // 
            this.cbxSerialParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSerialParity.FormattingEnabled = true;
            this.cbxSerialParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.cbxSerialParity.Location = new System.Drawing.Point(86, 102);
            this.cbxSerialParity.Name = "cbxSerialParity";
            this.cbxSerialParity.Size = new System.Drawing.Size(121, 21);
            this.cbxSerialParity.TabIndex = 7;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // cbxMeasIncludeSubseconds
            // 
            this.cbxMeasIncludeSubseconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxMeasIncludeSubseconds.AutoSize = true;
            this.cbxMeasIncludeSubseconds.Location = new System.Drawing.Point(149, 6);
            this.cbxMeasIncludeSubseconds.Name = "cbxMeasIncludeSubseconds";
            this.cbxMeasIncludeSubseconds.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cbxMeasIncludeSubseconds.Size = new System.Drawing.Size(128, 17);
            this.cbxMeasIncludeSubseconds.TabIndex = 7;
            this.cbxMeasIncludeSubseconds.Text = "Include Subseconds";
            this.cbxMeasIncludeSubseconds.UseVisualStyleBackColor = true;
            // 
            // lblDataLoggerOptions
            // 
            this.lblDataLoggerOptions.AutoSize = true;
            this.lblDataLoggerOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblDataLoggerOptions.Location = new System.Drawing.Point(3, 188);
            this.lblDataLoggerOptions.Name = "lblDataLoggerOptions";
            this.lblDataLoggerOptions.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblDataLoggerOptions.Size = new System.Drawing.Size(147, 26);
            this.lblDataLoggerOptions.TabIndex = 8;
            this.lblDataLoggerOptions.Text = "DataLogger Options";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.79684F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.20316F));
            this.tableLayoutPanel1.Controls.Add(this.cbxMeasIncludeSubseconds, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMeasurementTimestamps, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 217);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(507, 30);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // lblMeasurementTimestamps
            // 
            this.lblMeasurementTimestamps.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMeasurementTimestamps.AutoSize = true;
            this.lblMeasurementTimestamps.Location = new System.Drawing.Point(10, 8);
            this.lblMeasurementTimestamps.Name = "lblMeasurementTimestamps";
            this.lblMeasurementTimestamps.Size = new System.Drawing.Size(133, 13);
            this.lblMeasurementTimestamps.TabIndex = 8;
            this.lblMeasurementTimestamps.Text = "Measurement Timestamps:";
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 433);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tablessTabControlOptions);
            this.Controls.Add(this.listBoxOptionCategories);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(702, 472);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(702, 472);
            this.Name = "Options";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.tablessTabControlOptions.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tblLytPnlDefaultSaveLocations.ResumeLayout(false);
            this.tblLytPnlDefaultSaveLocations.PerformLayout();
            this.tabSerial.ResumeLayout(false);
            this.tabSerial.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxOptionCategories;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.TabPage tabSerial;
        private System.Windows.Forms.Label lblSerialBaudRate;
        private System.Windows.Forms.ComboBox cbxSerialBaudRate;
        private System.Windows.Forms.Label lblSerialFlowControl;
        private System.Windows.Forms.Label lblSerialParity;
        private System.Windows.Forms.Label lblSerialStopBits;
        private System.Windows.Forms.Label lblSerialDataBits;
        private System.Windows.Forms.ComboBox cbxSerialStopBits;
        private System.Windows.Forms.ComboBox cbxSerialDataBits;
        private System.Windows.Forms.ComboBox cbxSerialFlowControl;
        private System.Windows.Forms.ComboBox cbxSerialParity;
        private System.Windows.Forms.TabPage tabGeneral;
        private Controls.TablessTabControl tablessTabControlOptions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblDefaultSaveLocation;
        private System.Windows.Forms.TableLayoutPanel tblLytPnlDefaultSaveLocations;
        private System.Windows.Forms.Label lblDefLocHardCopy;
        private System.Windows.Forms.Label lblDefLocWaveform;
        private System.Windows.Forms.Label lblDefLocDigital;
        private System.Windows.Forms.TextBox txtDefLocHardCopy;
        private System.Windows.Forms.TextBox txtDefLocWaveform;
        private System.Windows.Forms.TextBox txtDefLocDigital;
        private System.Windows.Forms.Button cmdDefLocHardCopyBrowse;
        private System.Windows.Forms.Button cmdDefLocWaveformBrowse;
        private System.Windows.Forms.Button cmdDefLocDigitalBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label lblDefLocMeasurements;
        private System.Windows.Forms.TextBox txtDefLocMeasurements;
        private System.Windows.Forms.Button cmdDefLocMeasurementsBrowse;
        private System.Windows.Forms.Label lblDefLocDataLogger;
        private System.Windows.Forms.TextBox txtDefLocDataLogger;
        private System.Windows.Forms.Button cmdDefLocDataLoggerBrowse;
        private System.Windows.Forms.Label lblDataLoggerOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbxMeasIncludeSubseconds;
        private System.Windows.Forms.Label lblMeasurementTimestamps;
    }
}
