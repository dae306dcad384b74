namespace TekScopeUtility.TabPanels {
    partial class AnalogWaveformTabPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.dataSourceSelector = new TekScopeUtility.Controls.DataSourceSelector();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtAnalogHeader = new System.Windows.Forms.TextBox();
            this.txtAnalogData = new System.Windows.Forms.TextBox();
            this.btnGetData = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.saveFileDialogWaveform = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // dataSourceSelector
            // 
            this.dataSourceSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataSourceSelector.Location = new System.Drawing.Point(5, 7);
            this.dataSourceSelector.Name = "dataSourceSelector";
            this.dataSourceSelector.Size = new System.Drawing.Size(120, 322);
            this.dataSourceSelector.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Location = new System.Drawing.Point(5, 335);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtAnalogHeader
            // 
            this.txtAnalogHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAnalogHeader.Location = new System.Drawing.Point(131, 7);
            this.txtAnalogHeader.Name = "txtAnalogHeader";
            this.txtAnalogHeader.ReadOnly = true;
            this.txtAnalogHeader.Size = new System.Drawing.Size(586, 20);
            this.txtAnalogHeader.TabIndex = 2;
            // 
            // txtAnalogData
            // 
            this.txtAnalogData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAnalogData.Location = new System.Drawing.Point(131, 33);
            this.txtAnalogData.Multiline = true;
            this.txtAnalogData.Name = "txtAnalogData";
            this.txtAnalogData.ReadOnly = true;
            this.txtAnalogData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtAnalogData.Size = new System.Drawing.Size(586, 296);
            this.txtAnalogData.TabIndex = 3;
            this.txtAnalogData.WordWrap = false;
            // 
            // btnGetData
            // 
            this.btnGetData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetData.Location = new System.Drawing.Point(642, 335);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(75, 23);
            this.btnGetData.TabIndex = 4;
            this.btnGetData.Text = "Get Data";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.Location = new System.Drawing.Point(561, 335);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAs.TabIndex = 5;
            this.btnSaveAs.Text = "Save As...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // saveFileDialogWaveform
            // 
            this.saveFileDialogWaveform.DefaultExt = "*.csv";
            this.saveFileDialogWaveform.Filter = "Comma Seperated Values (*.csv)|*.csv";
            this.saveFileDialogWaveform.Title = "Save Analog Waveform As...";
            // 
            // AnalogWaveformTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnGetData);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.dataSourceSelector);
            this.Controls.Add(this.txtAnalogHeader);
            this.Controls.Add(this.txtAnalogData);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AnalogWaveformTabPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TekScopeUtility.Controls.DataSourceSelector dataSourceSelector;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtAnalogHeader;
        private System.Windows.Forms.TextBox txtAnalogData;
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.SaveFileDialog saveFileDialogWaveform;
    }
}
