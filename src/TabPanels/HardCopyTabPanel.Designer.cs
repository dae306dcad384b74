namespace TekScopeUtility.TabPanels
{
	partial class HardCopyTabPanel
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox picBoxHardCopy;
		private System.Windows.Forms.Button btnSaveAs;
		private System.Windows.Forms.Button btnGetHardCopy;
		private System.Windows.Forms.CheckBox ckbxInkSaver;
		private System.Windows.Forms.ContextMenuStrip hardCopyRightClickMenu;
		private System.Windows.Forms.ToolStripMenuItem hardCopyRightClickMenuCopy;
		private System.Windows.Forms.SaveFileDialog saveFileDialogHardCopy;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel buttonPanel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.picBoxHardCopy = new System.Windows.Forms.PictureBox();
			this.hardCopyRightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.hardCopyRightClickMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.btnGetHardCopy = new System.Windows.Forms.Button();
			this.ckbxInkSaver = new System.Windows.Forms.CheckBox();
			this.saveFileDialogHardCopy = new System.Windows.Forms.SaveFileDialog();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.buttonPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHardCopy)).BeginInit();
			this.hardCopyRightClickMenu.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// picBoxHardCopy
			// 
			this.picBoxHardCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picBoxHardCopy.BackColor = System.Drawing.Color.WhiteSmoke;
			this.picBoxHardCopy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picBoxHardCopy.ContextMenuStrip = this.hardCopyRightClickMenu;
			this.picBoxHardCopy.Location = new System.Drawing.Point(6, 6);
			this.picBoxHardCopy.Margin = new System.Windows.Forms.Padding(6, 6, 6, 2);
			this.picBoxHardCopy.Name = "picBoxHardCopy";
			this.picBoxHardCopy.Size = new System.Drawing.Size(710, 326);
			this.picBoxHardCopy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picBoxHardCopy.TabIndex = 5;
			this.picBoxHardCopy.TabStop = false;
			// 
			// hardCopyRightClickMenu
			// 
			this.hardCopyRightClickMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.hardCopyRightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hardCopyRightClickMenuCopy});
			this.hardCopyRightClickMenu.Name = "hardCopyRightClickMenu";
			this.hardCopyRightClickMenu.Size = new System.Drawing.Size(103, 26);
			// 
			// hardCopyRightClickMenuCopy
			// 
			this.hardCopyRightClickMenuCopy.Name = "hardCopyRightClickMenuCopy";
			this.hardCopyRightClickMenuCopy.Size = new System.Drawing.Size(102, 22);
			this.hardCopyRightClickMenuCopy.Text = "Copy";
			this.hardCopyRightClickMenuCopy.Click += new System.EventHandler(this.hardCopyRightClickMenuCopy_Click);
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSaveAs.Enabled = false;
			this.btnSaveAs.Location = new System.Drawing.Point(544, 3);
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
			this.btnSaveAs.TabIndex = 8;
			this.btnSaveAs.Text = "Save As...";
			this.btnSaveAs.UseVisualStyleBackColor = true;
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			// 
			// btnGetHardCopy
			// 
			this.btnGetHardCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGetHardCopy.Enabled = false;
			this.btnGetHardCopy.Location = new System.Drawing.Point(625, 3);
			this.btnGetHardCopy.Name = "btnGetHardCopy";
			this.btnGetHardCopy.Size = new System.Drawing.Size(91, 23);
			this.btnGetHardCopy.TabIndex = 6;
			this.btnGetHardCopy.Text = "Get Hard Copy";
			this.btnGetHardCopy.UseVisualStyleBackColor = true;
			this.btnGetHardCopy.Click += new System.EventHandler(this.btnGetHardCopy_Click);
			// 
			// ckbxInkSaver
			// 
			this.ckbxInkSaver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ckbxInkSaver.AutoSize = true;
			this.ckbxInkSaver.Location = new System.Drawing.Point(9, 7);
			this.ckbxInkSaver.Name = "ckbxInkSaver";
			this.ckbxInkSaver.Size = new System.Drawing.Size(72, 17);
			this.ckbxInkSaver.TabIndex = 7;
			this.ckbxInkSaver.Text = "Ink Saver";
			this.ckbxInkSaver.UseVisualStyleBackColor = true;
			this.ckbxInkSaver.Visible = false;
			// 
			// saveFileDialogHardCopy
			// 
			this.saveFileDialogHardCopy.DefaultExt = "*.png";
			this.saveFileDialogHardCopy.Filter = "Bitmap Image (*.bmp)|*.bmp|PNG Image (*.png)|*.png|JPEG Image (*.jpg)|*.jpg";
			this.saveFileDialogHardCopy.FilterIndex = 2;
			this.saveFileDialogHardCopy.Title = "Save Hard Copy As...";
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.buttonPanel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.picBoxHardCopy, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(722, 364);
			this.tableLayoutPanel.TabIndex = 9;
			// 
			// buttonPanel
			// 
			this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPanel.Controls.Add(this.ckbxInkSaver);
			this.buttonPanel.Controls.Add(this.btnGetHardCopy);
			this.buttonPanel.Controls.Add(this.btnSaveAs);
			this.buttonPanel.Location = new System.Drawing.Point(0, 334);
			this.buttonPanel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(722, 30);
			this.buttonPanel.TabIndex = 10;
			// 
			// HardCopyTabPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "HardCopyTabPanel";
			((System.ComponentModel.ISupportInitialize)(this.picBoxHardCopy)).EndInit();
			this.hardCopyRightClickMenu.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.buttonPanel.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
