namespace TekScopeUtility.Forms
{
    partial class SelectInstrument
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectInstrument));
            this.dgvVISAResourceList = new System.Windows.Forms.DataGridView();
            this.VisaAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Manufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.txtVISAResourceAddress = new System.Windows.Forms.TextBox();
            this.lblVISAResourceAddress = new System.Windows.Forms.Label();
            this.bgwScanInstruments = new System.ComponentModel.BackgroundWorker();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVISAResourceList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvVISAResourceList
            // 
            this.dgvVISAResourceList.AllowUserToAddRows = false;
            this.dgvVISAResourceList.AllowUserToDeleteRows = false;
            this.dgvVISAResourceList.AllowUserToResizeRows = false;
            this.dgvVISAResourceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvVISAResourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVISAResourceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VisaAddress,
            this.Manufacturer,
            this.Model,
            this.Serial,
            this.Version});
            this.dgvVISAResourceList.Location = new System.Drawing.Point(12, 12);
            this.dgvVISAResourceList.MultiSelect = false;
            this.dgvVISAResourceList.Name = "dgvVISAResourceList";
            this.dgvVISAResourceList.ReadOnly = true;
            this.dgvVISAResourceList.RowHeadersVisible = false;
            this.dgvVISAResourceList.RowHeadersWidth = 32;
            this.dgvVISAResourceList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVISAResourceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVISAResourceList.Size = new System.Drawing.Size(580, 324);
            this.dgvVISAResourceList.TabIndex = 1;
            this.dgvVISAResourceList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVISAResourceList_CellContentDoubleClick);
            this.dgvVISAResourceList.SelectionChanged += new System.EventHandler(this.dgvVISAResourceList_SelectionChanged);
            // 
            // VisaAddress
            // 
            this.VisaAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.VisaAddress.HeaderText = "VISA Address";
            this.VisaAddress.Name = "VisaAddress";
            this.VisaAddress.ReadOnly = true;
            this.VisaAddress.Width = 97;
            // 
            // Manufacturer
            // 
            this.Manufacturer.HeaderText = "Manufacturer";
            this.Manufacturer.Name = "Manufacturer";
            this.Manufacturer.ReadOnly = true;
            // 
            // Model
            // 
            this.Model.HeaderText = "Model";
            this.Model.Name = "Model";
            this.Model.ReadOnly = true;
            // 
            // Serial
            // 
            this.Serial.HeaderText = "Serial";
            this.Serial.Name = "Serial";
            this.Serial.ReadOnly = true;
            // 
            // Version
            // 
            this.Version.HeaderText = "Version";
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            this.Version.Width = 200;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRefresh.Enabled = false;
            this.cmdRefresh.Location = new System.Drawing.Point(12, 368);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(75, 23);
            this.cmdRefresh.TabIndex = 2;
            this.cmdRefresh.Text = "Refresh List";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.Enabled = false;
            this.cmdOK.Location = new System.Drawing.Point(436, 368);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.Location = new System.Drawing.Point(517, 368);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // txtVISAResourceAddress
            // 
            this.txtVISAResourceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVISAResourceAddress.Location = new System.Drawing.Point(142, 342);
            this.txtVISAResourceAddress.Name = "txtVISAResourceAddress";
            this.txtVISAResourceAddress.Size = new System.Drawing.Size(450, 20);
            this.txtVISAResourceAddress.TabIndex = 5;
            this.toolTip.SetToolTip(this.txtVISAResourceAddress, resources.GetString("txtVISAResourceAddress.ToolTip"));
            this.txtVISAResourceAddress.TextChanged += new System.EventHandler(this.txtVISAResourceAddress_TextChanged);
            this.txtVISAResourceAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVISAResourceAddress_KeyDown);
            // 
            // lblVISAResourceAddress
            // 
            this.lblVISAResourceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVISAResourceAddress.AutoSize = true;
            this.lblVISAResourceAddress.Location = new System.Drawing.Point(12, 345);
            this.lblVISAResourceAddress.Name = "lblVISAResourceAddress";
            this.lblVISAResourceAddress.Size = new System.Drawing.Size(124, 13);
            this.lblVISAResourceAddress.TabIndex = 7;
            this.lblVISAResourceAddress.Text = "VISA Resource Address:";
            // 
            // bgwScanInstruments
            // 
            this.bgwScanInstruments.WorkerReportsProgress = true;
            this.bgwScanInstruments.WorkerSupportsCancellation = true;
            this.bgwScanInstruments.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwScanInstruments_DoWork);
            this.bgwScanInstruments.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwScanInstruments_ProgressChanged);
            this.bgwScanInstruments.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwScanInstruments_RunWorkerCompleted);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(94, 368);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(336, 23);
            this.progressBar.TabIndex = 9;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // SelectInstrument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 401);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblVISAResourceAddress);
            this.Controls.Add(this.txtVISAResourceAddress);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdRefresh);
            this.Controls.Add(this.dgvVISAResourceList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 240);
            this.Name = "SelectInstrument";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Instrument";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Select_Instrument_FormClosed);
            this.Load += new System.EventHandler(this.Select_Instrument_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVISAResourceList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvVISAResourceList;
        private System.Windows.Forms.Button cmdRefresh;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.TextBox txtVISAResourceAddress;
        private System.Windows.Forms.Label lblVISAResourceAddress;
        private System.ComponentModel.BackgroundWorker bgwScanInstruments;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn VisaAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Manufacturer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn Serial;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
