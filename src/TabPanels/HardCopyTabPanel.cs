/*
 * Fetches a screen hard copy from the oscilloscope in the background, shows it, and lets the user
 * save it to a file or copy it to the clipboard. A Get click opens the driver, subscribes to its
 * transfer events and starts the fetch. The driver's events and completion callback are moved onto
 * the UI thread to drive the progress dialog and status bar. The callback stores the result in
 * _hc, unsubscribes the handlers, closes the resource and enables Save and Copy. Cancel aborts the
 * fetch through the stored async handle.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Tektronix.Oscilloscope;
using Tektronix.Oscilloscope.Data;

namespace TekScopeUtility.TabPanels
{
	public partial class HardCopyTabPanel : TekScopeUtilityTabPanel
	{
		/// <summary>
		/// Last fetched hard copy, used by Save As and Copy. If a later fetch throws before
		/// EndFetchHardCopy returns, it keeps its earlier value.
		/// </summary>
		private HardCopy _hc = null;
		/// <summary>
		/// Handle from BeginFetchHardCopy; the cancel handler passes it to AbortAsyncOperation.
		/// </summary>
		private IAsyncResult _hcAsyncResult = null;

		public HardCopyTabPanel()
		{
			InitializeComponent();

			// FilterIndex is 1-based, so 2 selects the PNG entry of the filter string.
			saveFileDialogHardCopy.FilterIndex = 2;
			// An empty setting falls back to the user's Personal folder.
			if (global::TekScopeUtility.Properties.Settings.Default.DefaultSaveLocationHardCopy != "")
				saveFileDialogHardCopy.InitialDirectory = global::TekScopeUtility.Properties.Settings.Default.DefaultSaveLocationHardCopy;
			else
				saveFileDialogHardCopy.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			// Setup waits for Load and runs again each time a resource is selected.
			this.Load += new EventHandler(HardCopyTabPanel_Load);
		}

		private void HardCopyTabPanel_Load(object sender, EventArgs e)
		{
			setupTabPanelForInstrRsrc();			
		}

		protected override void instRsrc_ResourceSelected(object sender, EventArgs e)
		{
			setupTabPanelForInstrRsrc();			
		}

		private void btnSaveAs_Click(object sender, EventArgs e)
		{
            if (_hc==null)
            {
                MessageBox.Show("No hard copy to save.  Please transfer a hardcopy before trying to save.");
                return;
            }
            
            // Cleared so the dialog does not offer the name of the previous save.
            saveFileDialogHardCopy.FileName = "";
            if (saveFileDialogHardCopy.ShowDialog() == DialogResult.OK)
            {
                HardCopy.SaveFormat sf;
                // Indices follow the filter string's order: 1 bmp, 2 png, 3 jpg; any other value
                // saves as PNG.
                switch (saveFileDialogHardCopy.FilterIndex)
                {
                    case 1:
                        sf = HardCopy.SaveFormat.Bitmap;
                        break;
                    case 2:
                        sf = HardCopy.SaveFormat.Png;
                        break;
                    case 3:
                        sf = HardCopy.SaveFormat.Jpeg;
                        break;
                    default:
                        sf = HardCopy.SaveFormat.Png;
                        break;
                }

                try
                {
                    _hc.SaveToFile(saveFileDialogHardCopy.FileName,sf);

                    // Reached only if SaveToFile did not throw, so the next dialog opens in the
                    // folder just used.
                    saveFileDialogHardCopy.InitialDirectory = Path.GetDirectoryName(saveFileDialogHardCopy.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            
		}

		private void btnGetHardCopy_Click(object sender, EventArgs e)
		{
			if (!checkResourceValid())
				return;

			// Kept disabled during the transfer; the completion callback turns them back on.
			btnSaveAs.Enabled = false;
			hardCopyRightClickMenuCopy.Enabled = false;

			try
			{
				InstRsrc.OpenScopeDriver();
                TekScopeDriver scope = InstRsrc.ScopeDriver;

				// A null HardCopy means the instrument cannot produce hard copies.
				if (scope.HardCopy != null)
				{
                    // Added for each fetch and removed in the callback's finally, so handlers do
                    // not pile up across fetches.
                    scope.HardCopy.DataTransferStarted += new EventHandler<EventArgs>(hardCopy_scope_DataTransferStarted);
                    scope.HardCopy.DataTransferProgress += new EventHandler<DataTransferProgressEventArgs>(hardCopy_scope_DataTransferProgress);

                    // Returns at once; the result arrives in fetchHardCopyCompleteCallback,
                    // possibly on another thread.
                    _hcAsyncResult =  scope.HardCopy.BeginFetchHardCopy(ckbxInkSaver.Checked, new AsyncCallback(fetchHardCopyCompleteCallback), null);

					TekScopeUtility.StatusStripProgressBar.Visible = true;
					TekScopeUtility.StatusStripProgressBar.Value = 0;
					// The async path leaves enabling the buttons and closing the resource to the
					// callback.
					return;
				}
				else
				{
					MessageBox.Show("Hard Copy transfer is not supported on this instrument.", "Operation not supported", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					InstRsrc.CloseResource();
				}
			}
			catch (Exception ex)
			{
				TekScopeUtility.StandardExceptionHandler(ex);
				InstRsrc.CloseResource();
			}

			// Reached only when unsupported or on error; an earlier hard copy can still be saved.
			if (_hc!=null)
			{
				btnSaveAs.Enabled = true;
				hardCopyRightClickMenuCopy.Enabled = true;
			}
		}

		private void fetchHardCopyCompleteCallback(IAsyncResult ar)
		{
			// Invoke reruns this method on the UI thread and waits for it.
			if (this.InvokeRequired)
			{
				AsyncCallback cb = new AsyncCallback(fetchHardCopyCompleteCallback);
				this.Invoke(cb, new object[] { ar });
				return;
			}

			TekScopeDriver scope = InstRsrc.ScopeDriver;

			try
			{
				// Errors from the background fetch surface here, including cancellation.
				_hc = scope.HardCopy.EndFetchHardCopy(ar);
				picBoxHardCopy.Image = _hc.ToImage();
				TekScopeUtility.StatusStripStatusMsg.Text = "Transfer Complete";
			}
			catch (OperationCanceledException)
			{
				TekScopeUtility.StatusStripStatusMsg.Text = "Hard Copy Canceled";
			}
			catch (Exception ex)
			{
				TekScopeUtility.StandardExceptionHandler(ex);
				picBoxHardCopy.Image = null;
			}
			finally
            {
                // Runs on every outcome. It also removes the cancel handler that
                // DataTransferStarted added.
                scope.HardCopy.DataTransferStarted -= hardCopy_scope_DataTransferStarted;
                scope.HardCopy.DataTransferProgress -= hardCopy_scope_DataTransferProgress;
                
                TekScopeUtility.LongOpProgressDialog.CancelClicked -= hardCopy_longOpProgressDialog_CancelClicked;
                InstRsrc.CloseResource();
			}

			//At success, end of fetchHardCopyCallback, enable buttons
			if (_hc!=null)
			{
				btnSaveAs.Enabled = true;
				hardCopyRightClickMenuCopy.Enabled = true;
			}
			
			// Also clears the wait cursor that the cancel handler set.
			TekScopeUtility.StatusStripProgressBar.Visible = false;
			TekScopeUtility.LongOpProgressDialog.Hide();
			Application.UseWaitCursor = false;
		}

        private void hardCopy_scope_DataTransferStarted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler<EventArgs> cb = new EventHandler<EventArgs>(hardCopy_scope_DataTransferStarted);
                // BeginInvoke avoids holding the driver's thread. ShowDialog below blocks this
                // handler until the callback calls Hide, and that callback reaches the UI thread
                // through the dialog's message loop.
                this.BeginInvoke(cb, new object[] { sender,e });
                return;
            }

            TekScopeUtility.LongOpProgressDialog.Text = "Hard Copy Transfer Progress...";
            TekScopeUtility.LongOpProgressDialog.ProgressMessage = "Fetching Hard Copy.  Please Wait.";
            TekScopeUtility.LongOpProgressDialog.ProgressOverallValue = 0;
            TekScopeUtility.LongOpProgressDialog.ProgressOverallVisible = true;
            TekScopeUtility.LongOpProgressDialog.ProgressCurrentVisible = false;
            TekScopeUtility.LongOpProgressDialog.CancelButtonVisible = true;

            // Subscribed per transfer and removed in the completion callback.
            TekScopeUtility.LongOpProgressDialog.CancelClicked += new EventHandler<EventArgs>(hardCopy_longOpProgressDialog_CancelClicked);

            TekScopeUtility.LongOpProgressDialog.ShowDialog();
        }

        private void hardCopy_scope_DataTransferProgress(object sender, DataTransferProgressEventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler<DataTransferProgressEventArgs> cb = new EventHandler<DataTransferProgressEventArgs>(hardCopy_scope_DataTransferProgress);
                this.BeginInvoke(cb, new object[] { sender,e });
                return;
            }

            TekScopeUtility.StatusStripProgressBar.Value = e.Progress;
            TekScopeUtility.LongOpProgressDialog.ProgressOverallValue = e.Progress;

        }

        private void hardCopy_longOpProgressDialog_CancelClicked(object sender, EventArgs e)
        {
            // The callback's OperationCanceledException branch reports a canceled fetch. The wait
            // cursor stays until the callback clears it.
            InstRsrc.ScopeDriver.HardCopy.AbortAsyncOperation(this._hcAsyncResult);

            Application.UseWaitCursor = true;
        }

		/// <summary>
		/// When InstRsrc exists but is not valid, the get button and ink-saver box keep their
		/// state. The image is cleared in every case, but _hc is not.
		/// </summary>
		private void setupTabPanelForInstrRsrc()
		{
			if (InstRsrc!=null)
			{
				if(InstRsrc.IsValid)
				{
					if (!InstRsrc.Capabilities.SupportsInkSaver)
						ckbxInkSaver.Visible = false;
					else
						ckbxInkSaver.Visible = true;

					btnGetHardCopy.Enabled = true;

				}
			}
			else
			{
				ckbxInkSaver.Visible = false;
				btnGetHardCopy.Enabled = false;
			}

			picBoxHardCopy.Image = null;

			btnSaveAs.Enabled = false;
			hardCopyRightClickMenuCopy.Enabled = false;
		}

		private void hardCopyRightClickMenuCopy_Click(object sender, EventArgs e)
		{
			if (_hc!=null)
			{
				// Builds a fresh image from the stored hard copy on every copy.
				Clipboard.SetImage(_hc.ToImage());
			}
		}
	}
}
