namespace TekScopeUtility.TabPanels
{
    partial class SetupTabPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtSetupListing;
        private System.Windows.Forms.Button btnGetSetup;
        private System.Windows.Forms.Button btnOpenSetup;
        private System.Windows.Forms.Button btnSendSetup;
        private System.Windows.Forms.Button btnSaveSetup;
        private System.Windows.Forms.OpenFileDialog openFileDialogSetup;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSetup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel buttonPanel;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            txtSetupListing = new System.Windows.Forms.TextBox();
            btnGetSetup = new System.Windows.Forms.Button();
            btnOpenSetup = new System.Windows.Forms.Button();
            btnSendSetup = new System.Windows.Forms.Button();
            btnSaveSetup = new System.Windows.Forms.Button();
            openFileDialogSetup = new System.Windows.Forms.OpenFileDialog();
            saveFileDialogSetup = new System.Windows.Forms.SaveFileDialog();
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            buttonPanel = new System.Windows.Forms.Panel();
            tableLayoutPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            // 
            // txtSetupListing
            // 
            txtSetupListing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtSetupListing.Location = new System.Drawing.Point(6, 3);
            txtSetupListing.Margin = new System.Windows.Forms.Padding(6, 0, 6, 2);
            txtSetupListing.Multiline = true;
            txtSetupListing.Name = "txtSetupListing";
            txtSetupListing.ReadOnly = true;
            txtSetupListing.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtSetupListing.Size = new System.Drawing.Size(710, 329);
            txtSetupListing.TabIndex = 5;
            txtSetupListing.TextChanged += new System.EventHandler(txtSetupListing_TextChanged);
            // 
            // btnGetSetup
            // 
            btnGetSetup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnGetSetup.Enabled = false;
            btnGetSetup.Location = new System.Drawing.Point(642, 3);
            btnGetSetup.Name = "btnGetSetup";
            btnGetSetup.Size = new System.Drawing.Size(75, 23);
            btnGetSetup.TabIndex = 9;
            btnGetSetup.Text = "Get Setup";
            btnGetSetup.UseVisualStyleBackColor = true;
            btnGetSetup.Click += new System.EventHandler(btnGetSetup_Click);
            // 
            // btnOpenSetup
            // 
            btnOpenSetup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnOpenSetup.Location = new System.Drawing.Point(3, 3);
            btnOpenSetup.Name = "btnOpenSetup";
            btnOpenSetup.Size = new System.Drawing.Size(85, 23);
            btnOpenSetup.TabIndex = 6;
            btnOpenSetup.Text = "Open Setup...";
            btnOpenSetup.UseVisualStyleBackColor = true;
            btnOpenSetup.Click += new System.EventHandler(btnOpenSetup_Click);
            // 
            // btnSendSetup
            // 
            btnSendSetup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSendSetup.Enabled = false;
            btnSendSetup.Location = new System.Drawing.Point(561, 3);
            btnSendSetup.Name = "btnSendSetup";
            btnSendSetup.Size = new System.Drawing.Size(75, 23);
            btnSendSetup.TabIndex = 8;
            btnSendSetup.Text = "Send Setup";
            btnSendSetup.UseVisualStyleBackColor = true;
            btnSendSetup.Click += new System.EventHandler(btnSendSetup_Click);
            // 
            // btnSaveSetup
            // 
            btnSaveSetup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnSaveSetup.Enabled = false;
            btnSaveSetup.Location = new System.Drawing.Point(94, 3);
            btnSaveSetup.Name = "btnSaveSetup";
            btnSaveSetup.Size = new System.Drawing.Size(85, 23);
            btnSaveSetup.TabIndex = 7;
            btnSaveSetup.Text = "Save Setup...";
            btnSaveSetup.UseVisualStyleBackColor = true;
            btnSaveSetup.Click += new System.EventHandler(btnSaveSetup_Click);
            // 
            // openFileDialogSetup
            // 
            openFileDialogSetup.DefaultExt = "*.set";
            openFileDialogSetup.FileName = "Setup";
            openFileDialogSetup.Filter = "Setup File (*.set)|*.set";
            openFileDialogSetup.Title = "Open Setup File...";
            // 
            // saveFileDialogSetup
            // 
            saveFileDialogSetup.DefaultExt = "*.set";
            saveFileDialogSetup.Filter = "Setup File (*.set)|*.set";
            saveFileDialogSetup.Title = "Save Setup File As...";
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(buttonPanel, 0, 2);
            tableLayoutPanel.Controls.Add(txtSetupListing, 0, 1);
            tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel.Size = new System.Drawing.Size(722, 364);
            tableLayoutPanel.TabIndex = 10;
            // 
            // buttonPanel
            // 
            buttonPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            buttonPanel.Controls.Add(btnOpenSetup);
            buttonPanel.Controls.Add(btnSaveSetup);
            buttonPanel.Controls.Add(btnGetSetup);
            buttonPanel.Controls.Add(btnSendSetup);
            buttonPanel.Location = new System.Drawing.Point(0, 334);
            buttonPanel.Margin = new System.Windows.Forms.Padding(0);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new System.Drawing.Size(722, 30);
            buttonPanel.TabIndex = 11;
            // 
            // SetupTabPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Name = "SetupTabPanel";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
