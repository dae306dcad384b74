using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TekScopeUtility.Support;

namespace TekScopeUtility.TabPanels {
    public partial class DigitalTabPanel : TekScopeUtilityTabPanel {
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes designer components only on explicit disposal; finalizer calls must not
            // touch other managed objects.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtDigitalHeader = new System.Windows.Forms.TextBox();
            this.btnGetData = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.txtDigitalData = new System.Windows.Forms.TextBox();
            this.saveFileDialogDigital = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // txtDigitalHeader
            // 
            this.txtDigitalHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDigitalHeader.Location = new System.Drawing.Point(5, 7);
            this.txtDigitalHeader.Name = "txtDigitalHeader";
            this.txtDigitalHeader.Size = new System.Drawing.Size(712, 20);
            this.txtDigitalHeader.TabIndex = 7;
            // 
            // btnGetData
            // 
            this.btnGetData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetData.Location = new System.Drawing.Point(642, 335);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(75, 23);
            this.btnGetData.TabIndex = 5;
            this.btnGetData.Text = "Get Data";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.Location = new System.Drawing.Point(561, 335);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAs.TabIndex = 8;
            this.btnSaveAs.Text = "Save As...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // txtDigitalData
            // 
            this.txtDigitalData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDigitalData.Location = new System.Drawing.Point(5, 33);
            this.txtDigitalData.Multiline = true;
            this.txtDigitalData.Name = "txtDigitalData";
            this.txtDigitalData.ScrollBars = ((System.Windows.Forms.ScrollBars)((System.Windows.Forms.ScrollBars.Both | System.Windows.Forms.ScrollBars.Both)));
            this.txtDigitalData.Size = new System.Drawing.Size(712, 296);
            this.txtDigitalData.TabIndex = 6;
            this.txtDigitalData.WordWrap = false;
            // 
            // saveFileDialogDigital
            // 
            this.saveFileDialogDigital.DefaultExt = "*.csv";
            this.saveFileDialogDigital.Filter = "Comma Seperated Values (*.csv)|*.csv";
            this.saveFileDialogDigital.Title = "Save Digital Waveform As...";
            // 
            // DigitalTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDigitalHeader);
            this.Controls.Add(this.btnGetData);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.txtDigitalData);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "DigitalTabPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtDigitalHeader;
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.TextBox txtDigitalData;
        /// <summary>
        /// Its InitialDirectory is set in the constructor and updated after each successful save.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialogDigital;


    }
}
