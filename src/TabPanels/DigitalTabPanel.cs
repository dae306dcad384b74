using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Tektronix.Oscilloscope;
using Tektronix.Oscilloscope.Data;
using TekScopeUtility.Support;

namespace TekScopeUtility.TabPanels {
    public partial class DigitalTabPanel : TekScopeUtilityTabPanel {

        /// <summary>
        /// Replaced wholesale by the fetch result and read by Save As, so it holds the last
        /// successful fetch until the next Get Data or resource change clears it.
        /// </summary>
        List<DigitalWaveform> _digitalWaveforms;
        /// <summary>
        /// Set when Get Data stops a running acquisition; the completion callback reads it to
        /// decide whether to restart, on success, cancel or error alike.
        /// </summary>
        bool _digitalScopeWasRunning;
        /// <summary>
        /// Kept so the cancel handler and the completion callback end or abort the same operation
        /// that Get Data began.
        /// </summary>
        IAsyncResult _digitalAsyncResult;
        /// <summary>
        /// Caps only the on-screen rows; Save As writes the full waveforms.
        /// </summary>
        private const int maxPointsToDisplay = 1000;

        #region DigitalTabPanel Object Methods

        public DigitalTabPanel()
            : base() {
            InitializeComponent();
            _digitalWaveforms = new List<DigitalWaveform>();

            this.Load += new EventHandler(DigitalTabPanel_Load);

            // An empty setting falls back to the user's Personal folder.
            if(global::TekScopeUtility.Properties.Settings.Default.DefaultSaveLocationDigital != "") {
                saveFileDialogDigital.InitialDirectory = global::TekScopeUtility.Properties.Settings.Default.DefaultSaveLocationDigital;
            } else {
                saveFileDialogDigital.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

        }

        #endregion

        #region DigitalTabPanel Object Internal Event Handlers

        void DigitalTabPanel_Load(object sender, EventArgs e) {
            //Initialize TabPanel 
            setupTabPanelForInstrRsrc();
        }

        protected override void instRsrc_ResourceSelected(object sender, EventArgs e) {
            setupTabPanelForInstrRsrc();
        }

        #endregion
        
        #region DigitalTabPanel Object GUI Event Handlers

        /// <summary>
        /// This event handler gets digital waveform data from the scope and dispalys it on
        /// the screen.  Some important behavior to note:
        /// - The event handler disables the Save As button, and the user may use the
        ///   Cancel button of the progress dialog to cancel the transfer operation.
        /// - In event of an error we call the StandardExceptionHandler() and close
        ///   the resource.
        /// - When the user clicks Cancel, the instrument resource driver 
        ///   AbortAsyncOperation() method is called to abort the asynchronous operation.
        /// - At completion of the async fetch, FetchDigitalWaveformsCompleteCallback calls
        ///   EndFetchDigitalWaveforms() and handles any cleanup operation.  It also marshals
        ///   the call to the GUI thread if required, and updates the display, if applicable, 
        ///   prior to returning control to the user.
        /// - If the acquisition was running when transfer was initiated, the transfer 
        ///   operation will stop acquisition during the transfer then automatically 
        ///   restart acquisition when transfer has completed.  This behavior allows a 
        ///   user to monitor a signal, then initialize a transfer on screen capture or 
        ///   cursor values without impacting the signal under test, as long as the 
        ///   record length is not so long as to constitute very long blind periods 
        ///   during transfer.
        ///  - We also handle multiple wavforms transferred from the instrument.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetData_Click(object sender, System.EventArgs e) {
            // Nothing is cleared or disabled when the resource is invalid, so the previous data
            // stays visible and saveable.
            if(!checkResourceValid()) {
                return;
            }

            // Save As stays disabled until a fetch returns at least one waveform.
            btnSaveAs.Enabled = false;

            _digitalWaveforms.Clear();
            txtDigitalHeader.Clear();
            txtDigitalData.Clear();

            try {
                InstRsrc.OpenScopeDriver();
                var driver = InstRsrc.ScopeDriver;

                // A null DigitalData means the driver offers no digital transfer; the resource is
                // closed here because the completion callback will never run.
                if(driver.DigitalData == null) {
                    MessageBox.Show("Digital data transfer not supported on this instrument.",
                                    "Error: Unsupported Transfer",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Early returns must close the resource themselves, since cleanup otherwise
                    // happens only in the completion callback.
                    InstRsrc.CloseResource();
                    Application.UseWaitCursor = false;
                    return;
                }

                //Arbitrary Max Cutoff to Prevent Out of Memory Exceptions
                if(driver.Horizontal.RecordLength > 20000000L) {
                    // Checked before the acquisition is stopped, so rejecting a long record never
                    // leaves the scope stopped.
                    MessageBox.Show("Application only supports record lengths up to 20M.  Reduce aquisition record length and try again.",
                                    "Error: Record Length Too Long",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    InstRsrc.CloseResource();
                    return;
                }

                var runningState = driver.Acquisition.State;

                // Only a running acquisition is stopped and remembered, so a stopped scope is
                // never started by this panel.
                if(runningState == TekScopeAcquisitioneState.Run) {
                    //Stop acquisition 
                    _digitalScopeWasRunning = true;
                    driver.Acquisition.State = TekScopeAcquisitioneState.Stop;
                } else {
                    //Data acquisition not running - leave things alone
                    _digitalScopeWasRunning = false;
                }

                //Setup progress dialog
                this.TekScopeUtility.LongOpProgressDialog.Text = "Fetch Digital Waveform Progress...";
                this.TekScopeUtility.LongOpProgressDialog.ProgressMessage = "Fetching Digital Waveform(s).  Please Wait.";
                this.TekScopeUtility.LongOpProgressDialog.ProgressCurrentValue = 0;
                this.TekScopeUtility.LongOpProgressDialog.ProgressCurrentVisible = true;
                this.TekScopeUtility.LongOpProgressDialog.ProgressOverallValue = 0;
                this.TekScopeUtility.LongOpProgressDialog.ProgressOverallVisible = false;
                this.TekScopeUtility.LongOpProgressDialog.CancelButtonVisible = true;
                // Every handler added here is removed in the completion callback; skipping that
                // would stack duplicate handlers on each Get Data click.
                this.TekScopeUtility.LongOpProgressDialog.CancelClicked += new EventHandler<EventArgs>(digital_longOpProgressDialog_CancelClicked);

                driver.DigitalData.DataTransferProgress += new EventHandler<DataTransferProgressEventArgs>(this.TekScopeUtility.StandardDataTransferProgressEventHandler);
                driver.DigitalData.DataTransferFinished += new EventHandler<EventArgs>(this.TekScopeUtility.StandardDataTransferFinishedEventHandler);

                // The callback may arrive on a worker thread;
                // FetchDigitalWaveformsCompleteCallback re-posts itself to the GUI thread.
                _digitalAsyncResult = driver.DigitalData.BeginFetchDigitalWaveforms(FetchDigitalWaveformsCompleteCallback, null);

                //Display Long Op Dialog
                var displayDialog = new TekScopeUtilitySupport.ShowDialogCaller(this.TekScopeUtility.LongOpProgressDialog.ShowDialog);
                // Posted rather than shown directly so the modal dialog opens after this handler
                // returns and the click finishes.
                this.BeginInvoke(displayDialog);

            } catch(Exception ex) {
                // A failure after the acquisition was stopped leaves it stopped, since the restart
                // happens only in the completion callback.
                this.TekScopeUtility.StandardExceptionHandler(ex);
                // The cancel hook is removed here, as the completion callback would; the transfer
                // handlers go with the driver that CloseResource disposes.
                this.TekScopeUtility.LongOpProgressDialog.CancelClicked -= new EventHandler<EventArgs>(digital_longOpProgressDialog_CancelClicked);
                InstRsrc.CloseResource();
            }
        }

        private void FetchDigitalWaveformsCompleteCallback(IAsyncResult ar) {
            // Controls and the progress dialog may only be touched on the GUI thread, so the
            // callback re-posts itself there with the same IAsyncResult.
            if(this.InvokeRequired) {
                var callback = new AsyncCallback(FetchDigitalWaveformsCompleteCallback);
                this.BeginInvoke(callback, new object[] { ar });
                return;
            }

            var fetchSucceeded = false;

            try {
                // Cancel surfaces here as OperationCanceledException; any other failure goes to
                // the standard handler, and _digitalWaveforms keeps its cleared state.
                _digitalWaveforms = InstRsrc.ScopeDriver.DigitalData.EndFetchDigitalWaveforms(_digitalAsyncResult);
                fetchSucceeded = true;
            } catch(OperationCanceledException) {
                this.TekScopeUtility.StatusStripStatusMsg.Text = "Fetch Digital Waveform Canceled";
            } catch(Exception ex) {
                this.TekScopeUtility.StandardExceptionHandler(ex);
            }

            if(fetchSucceeded) {
                // An empty list means no digital channel is on; the dialog is hidden first so the
                // message box is not hidden behind it.
                if(_digitalWaveforms.Count == 0) {
                    // No digital data available (no channels on)
                    this.TekScopeUtility.LongOpProgressDialog.Hide();

                    MessageBox.Show("There are no active digital channels with data available.",
                                    "No Digital Data Available",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    //Digital Header Display
                    var headerSb = new StringBuilder(512);
                    headerSb.Append("Timestamp");
                    foreach(var waveform in _digitalWaveforms) {
                        // Labels the bit range per source, e.g. SignalCount 8 gives "D[7..0]".
                        headerSb.AppendFormat("    {0} D[{1:d}..0]", waveform.SourceName, waveform.SignalCount - 1);
                    }
                    txtDigitalHeader.Text = headerSb.ToString();

                    //Digital Data Display
                    txtDigitalData.Clear();

                    // Record length is taken from the first waveform only, so every waveform is
                    // assumed to be at least that long; e.g. 250000 points shows 1000 rows.
                    var recordLength = Math.Min(maxPointsToDisplay, _digitalWaveforms[0].Horizontal.RecordLength);

                    var digitalSb = new StringBuilder(65536);

                    for(long i = 0; i < recordLength; i++) {
                        // Timestamps come from the first waveform and are shared by every column
                        // in the row.
                        digitalSb.Append(String.Format("{0:E9}    ", _digitalWaveforms[0].XValues(i)));
                        foreach(var digitalWaveform in _digitalWaveforms) {
                            digitalSb.Append(digitalWaveform.PrintRow(i));
                            // Separator only between columns, never after the last.
                            if(digitalWaveform != _digitalWaveforms.Last()) {
                                digitalSb.Append("    ");
                            }
                        }
                        digitalSb.AppendLine();
                    }

                    txtDigitalData.Text = digitalSb.ToString();
                    // The trailer is appended even when the record is shorter than the cap.
                    txtDigitalData.AppendText(String.Format("Only displaying first {0:d} points...", recordLength));
                }
            }

            // Runs after success, cancel and error, so the acquisition is restarted whenever it
            // was stopped.
            if(_digitalScopeWasRunning) {
                //Restart Acquisition if it was running
                InstRsrc.ScopeDriver.Acquisition.State = TekScopeAcquisitioneState.Run;
            }

            // An empty fetch, a cancel or an error all leave the list empty, so Save As stays
            // disabled.
            if(_digitalWaveforms.Count > 0) {
                //Allow user to save data         
                btnSaveAs.Enabled = true;
            }

            //Unhook event handlers
            this.TekScopeUtility.LongOpProgressDialog.CancelClicked -= new EventHandler<EventArgs>(digital_longOpProgressDialog_CancelClicked);
            InstRsrc.ScopeDriver.DigitalData.DataTransferProgress -= new EventHandler<DataTransferProgressEventArgs>(this.TekScopeUtility.StandardDataTransferProgressEventHandler);
            InstRsrc.ScopeDriver.DigitalData.DataTransferFinished -= new EventHandler<EventArgs>(this.TekScopeUtility.StandardDataTransferFinishedEventHandler);
            // Closed after the restart and unhooking, which all still need the open driver.
            InstRsrc.CloseResource();
            this.TekScopeUtility.LongOpProgressDialog.Hide();

            //This was turned on during async operation - make sure it's turned off
            Application.UseWaitCursor = false;
        }

        private void digital_longOpProgressDialog_CancelClicked(object sender, EventArgs e) {
            if(InstRsrc.ScopeDriver != null) {
                // Only requests the abort; the dialog hides and the cursor resets later, when the
                // completion callback runs.
                InstRsrc.ScopeDriver.DigitalData.AbortAsyncOperation(_digitalAsyncResult);
            }
            // Shows busy until the abort reaches the completion callback, which turns it off.
            Application.UseWaitCursor = true;
        }

        private void btnSaveAs_Click(object sender, System.EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            // Pumps messages so the wait cursor appears before the check and dialog.
            Application.DoEvents();
            
            if(_digitalWaveforms.Count == 0) {
                MessageBox.Show("No data to save.  Fetch some data and try again!");
                this.Cursor = Cursors.Default;
                return;
            }

            // Cleared so the dialog never offers the previous file name.
            saveFileDialogDigital.FileName = "";
            if(saveFileDialogDigital.ShowDialog() == DialogResult.OK) {
                var outputDirectory = Path.GetDirectoryName(saveFileDialogDigital.FileName);
                var outputFileNoExtension = Path.GetFileNameWithoutExtension(saveFileDialogDigital.FileName);
                var outputFileExtension = Path.GetExtension(saveFileDialogDigital.FileName);

                // Rebuilds the chosen path from its parts; the result is the same file the user
                // picked.
                var outputFile = String.Format("{0}{1}{2}{3}", outputDirectory, Path.DirectorySeparatorChar, outputFileNoExtension, outputFileExtension);

                try {
                    var csv = new WaveformDataCsvWriter();
                    foreach(var digitalWaveform in _digitalWaveforms) {
                        csv.AddDigitalWaveform(digitalWaveform);
                    }
                    this.TekScopeUtility.WriteDataToCsvHelper(csv, outputFile);

                    // The next Save As starts in the folder just used, for this session only.
                    saveFileDialogDigital.InitialDirectory = Path.GetDirectoryName(outputFile);
                } catch(Exception ex) {
                    // Write failures are reported but change no state, so the user can retry with
                    // another path.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region DigitalTabPanel Object Private Helper Methods

        /// <summary>
        /// Initialize any tab panel specific controls and objects
        /// </summary>
        private void setupTabPanelForInstrRsrc() {
            // A new resource means the old data no longer applies, so display and saved data are
            // cleared.
            txtDigitalHeader.Clear();
            txtDigitalData.Clear();
            _digitalWaveforms.Clear();
        }

        #endregion
    }
}
