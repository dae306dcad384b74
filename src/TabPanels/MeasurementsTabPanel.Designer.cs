namespace TekScopeUtility.TabPanels {
    partial class MeasurementsTabPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.lvMeasurements = new System.Windows.Forms.ListView();
            this.colSource = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.colUnits = new System.Windows.Forms.ColumnHeader();
            this.btnGetMeasurements = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.saveFileDialogMeasurements = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lvMeasurements
            // 
            this.lvMeasurements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMeasurements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSource,
            this.colType,
            this.colValue,
            this.colUnits});
            this.lvMeasurements.FullRowSelect = true;
            this.lvMeasurements.Location = new System.Drawing.Point(5, 7);
            this.lvMeasurements.Name = "lvMeasurements";
            this.lvMeasurements.Size = new System.Drawing.Size(712, 322);
            this.lvMeasurements.TabIndex = 0;
            this.lvMeasurements.UseCompatibleStateImageBehavior = false;
            this.lvMeasurements.View = System.Windows.Forms.View.Details;
            // 
            // colSource
            // 
            this.colSource.Text = "Source";
            this.colSource.Width = 120;
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 160;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 160;
            // 
            // colUnits
            // 
            this.colUnits.Text = "Units";
            this.colUnits.Width = 100;
            // 
            // btnGetMeasurements
            // 
            this.btnGetMeasurements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetMeasurements.Location = new System.Drawing.Point(607, 335);
            this.btnGetMeasurements.Name = "btnGetMeasurements";
            this.btnGetMeasurements.Size = new System.Drawing.Size(110, 23);
            this.btnGetMeasurements.TabIndex = 1;
            this.btnGetMeasurements.Text = "Get Measurements";
            this.btnGetMeasurements.UseVisualStyleBackColor = true;
            this.btnGetMeasurements.Click += new System.EventHandler(this.btnGetMeasurements_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.Location = new System.Drawing.Point(526, 335);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAs.TabIndex = 2;
            this.btnSaveAs.Text = "Save As...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // saveFileDialogMeasurements
            // 
            this.saveFileDialogMeasurements.DefaultExt = "*.csv";
            this.saveFileDialogMeasurements.Filter = "Comma Seperated Values (*.csv)|*.csv";
            this.saveFileDialogMeasurements.Title = "Save Measurements As...";
            // 
            // MeasurementsTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnGetMeasurements);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.lvMeasurements);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MeasurementsTabPanel";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvMeasurements;
        private System.Windows.Forms.ColumnHeader colSource;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ColumnHeader colUnits;
        private System.Windows.Forms.Button btnGetMeasurements;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.SaveFileDialog saveFileDialogMeasurements;
    }
}
