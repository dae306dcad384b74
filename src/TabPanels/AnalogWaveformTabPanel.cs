/*
 * Fetches analog waveforms from the selected oscilloscope, then shows them and saves them. Refresh
 * and resource selection read the instrument's analog sources into the selector. Get Data opens
 * the driver, starts an asynchronous fetch of the checked sources and posts the shared progress
 * dialog. The completion callback, moved onto the GUI thread, stores the waveforms, fills the
 * header and a capped table of points, unhooks the event handlers and closes the resource. Cancel
 * only asks the driver to abort, and Save As writes the last fetched waveforms to CSV.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tektronix.Oscilloscope;
using Tektronix.Oscilloscope.Data;
using TekScopeUtility.Controls;

namespace TekScopeUtility.TabPanels {
    public partial class AnalogWaveformTabPanel : TekScopeUtilityTabPanel {

        /// <summary>
        /// Set through AnalogDataSources and may be null.
        /// </summary>
        List<AnalogDataSourceDescriptor> _analogDataSourceDescriptors;
        /// <summary>
        /// The last successful fetch, read by Save As.
        /// </summary>
        List<AnalogWaveform> _analogWaveforms;
        /// <summary>
        /// Handle of the running fetch, passed to AbortAsyncOperation when Cancel is clicked.
        /// </summary>
        IAsyncResult _analogAsyncResult;
        /// <summary>
        /// True from Get Data until the completion callback has run on the GUI thread, so the
        /// posted progress dialog is not shown after a fetch that has already ended.
        /// </summary>
        bool _analogFetchPending;
        /// <summary>
        /// Caps only the rows in the text box; Save As hands the whole waveforms to the CSV writer.
        /// </summary>
        private const int maxPointsToDisplay = 1000;

        /// <summary>
        /// Raised after each Refresh click that passes the resource check, whether or not the query
        /// succeeded.
        /// </summary>
        public event EventHandler<EventArgs> AnalogWaveformDataSourcesRefreshed;

        public AnalogWaveformTabPanel()
            : base() {
            InitializeComponent();
            _analogWaveforms = new List<AnalogWaveform>();

            this.Load += new EventHandler(AnalogWaveformTabPanel_Load);

            // An empty setting falls back to the user's Personal (documents) folder.
            if(global::TekScopeUtility.Properties.Settings.Default.DefaultSaveLocationWaveform != "") {
                saveFileDialogWaveform.InitialDirectory = global::TekScopeUtility.Properties.Settings.Default.DefaultSaveLocationWaveform;
            } else {
                saveFileDialogWaveform.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }

        /// <summary>
        /// Setting the descriptors rebuilds the source selector at once; null leaves it empty.
        /// </summary>
        public List<AnalogDataSourceDescriptor> AnalogDataSources {
            get {
                return _analogDataSourceDescriptors;
            }
            set {
                // The field is stored first because reloadAnalogSourcesSelector reads it.
                _analogDataSourceDescriptors = value;
                reloadAnalogSourcesSelector();
            }
        }

        /// <summary>
        /// Loading the panel and selecting a new resource both reset the panel the same way.
        /// </summary>
        void AnalogWaveformTabPanel_Load(object sender, EventArgs e) {
            setupTabPanelForInstrRsrc();
        }

        protected override void instRsrc_ResourceSelected(object sender, EventArgs e) {
            setupTabPanelForInstrRsrc();
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            if(!checkResourceValid()) {
                return;
            }

            refreshAnalogDataSources();

            var handler = AnalogWaveformDataSourcesRefreshed;
            handler?.Invoke(this, new EventArgs());
        }

        private void btnGetData_Click(object sender, EventArgs e) {
            if(!checkResourceValid()) {
                return;
            }

            // Names are taken in collection order, and the fetch is started with this list.
            var sourceNames = dataSourceSelector.DataSources.Where(ds => ds.Checked).Select(ds => ds.SourceName).ToList();
            if(sourceNames.Count == 0) {
                MessageBox.Show("No analog sources selected.  Select one or more sources and try again.",
                                "No Sources Selected",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Old results are dropped first, so a failed or canceled fetch leaves nothing for Save
            // As.
            _analogWaveforms.Clear();
            txtAnalogHeader.Clear();
            txtAnalogData.Clear();

            try {
                // The driver stays open for the whole asynchronous fetch and is closed in the
                // completion callback, or in the catch below if starting the fetch fails.
                InstRsrc.OpenScopeDriver();
                var driver = InstRsrc.ScopeDriver;

                this.TekScopeUtility.LongOpProgressDialog.Text = "Fetch Analog Waveform Progress...";
                this.TekScopeUtility.LongOpProgressDialog.ProgressMessage = "Fetching Analog Waveform(s).  Please Wait.";
                this.TekScopeUtility.LongOpProgressDialog.ProgressCurrentValue = 0;
                this.TekScopeUtility.LongOpProgressDialog.ProgressCurrentVisible = true;
                this.TekScopeUtility.LongOpProgressDialog.ProgressOverallVisible = false;
                this.TekScopeUtility.LongOpProgressDialog.CancelButtonVisible = true;
                // Every handler added here is removed in the completion callback.
                this.TekScopeUtility.LongOpProgressDialog.CancelClicked += analog_longOpProgressDialog_CancelClicked;
                driver.AnalogData.DataTransferProgress += this.TekScopeUtility.StandardDataTransferProgressEventHandler;
                driver.AnalogData.DataTransferFinished += this.TekScopeUtility.StandardDataTransferFinishedEventHandler;

                // The flag is set before the fetch starts, so a callback that completes early can
                // clear it before the posted dialog runs.
                _analogFetchPending = true;
                _analogAsyncResult = driver.AnalogData.BeginFetchAnalogWaveforms(sourceNames, FetchAnalogWaveformsCompleteCallback, null);

                // Posted so the modal dialog opens after this click handler returns.
                this.BeginInvoke(new MethodInvoker(showProgressDialog));
            } catch(Exception ex) {
                // Clearing the flag stops any dialog already posted from opening, and the session
                // opened above is closed.
                _analogFetchPending = false;
                this.TekScopeUtility.LongOpProgressDialog.CancelClicked -= analog_longOpProgressDialog_CancelClicked;
                this.TekScopeUtility.StandardExceptionHandler(ex);
                InstRsrc.CloseResource();
            }
        }

        private void showProgressDialog() {
            if(_analogFetchPending) {
                this.TekScopeUtility.LongOpProgressDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Runs once per fetch, whether it succeeds, is canceled or fails, and undoes what
        /// btnGetData_Click set up.
        /// </summary>
        private void FetchAnalogWaveformsCompleteCallback(IAsyncResult ar) {
            // Controls may only be touched on the GUI thread.
            if(this.InvokeRequired) {
                this.BeginInvoke(new AsyncCallback(FetchAnalogWaveformsCompleteCallback), new object[] { ar });
                return;
            }

            // Cleared first, so showProgressDialog does nothing if it runs after the fetch has
            // ended.
            _analogFetchPending = false;
            // The same driver is used below to remove the handlers before CloseResource disposes
            // it.
            var driver = InstRsrc.ScopeDriver;

            try {
                _analogWaveforms = driver.AnalogData.EndFetchAnalogWaveforms(ar);
                this.TekScopeUtility.StatusStripStatusMsg.Text = "Transfer Complete";
            } catch(OperationCanceledException) {
                this.TekScopeUtility.StatusStripStatusMsg.Text = "Fetch Analog Waveform Canceled";
            } catch(Exception ex) {
                this.TekScopeUtility.LongOpProgressDialog.Hide();
                this.TekScopeUtility.StandardExceptionHandler(ex);
            }

            // The list is empty after a cancel or error, because of the Clear in btnGetData_Click,
            // so the display stays blank.
            if(_analogWaveforms.Count > 0) {
                // Time first, then one column per source, as Save As writes them.
                var headerSb = new StringBuilder(512);
                headerSb.Append("Time");
                foreach(var waveform in _analogWaveforms) {
                    headerSb.AppendFormat("    {0} ({1})", waveform.SourceName, waveform.YUnits);
                }
                txtAnalogHeader.Text = headerSb.ToString();

                // Rows stop at the shortest record so every column has a value: with records of
                // 10000 and 500 points, 500 rows are shown, and with two of 10000 points, 1000
                // rows are shown.
                var recordLength = Math.Min(maxPointsToDisplay, _analogWaveforms.Min(w => w.Horizontal.RecordLength));
                var analogSb = new StringBuilder(65536);
                for(long i = 0; i < recordLength; i++) {
                    // The time column comes from the first waveform only, so all sources are
                    // assumed to share its horizontal scale.
                    analogSb.AppendFormat("{0:E9}", _analogWaveforms[0].XValues(i));
                    foreach(var waveform in _analogWaveforms) {
                        analogSb.AppendFormat("    {0:E6}", waveform.YValues(i));
                    }
                    analogSb.AppendLine();
                }
                // This note is appended even when every point fits within the cap.
                analogSb.AppendFormat("Only displaying first {0:d} points...", recordLength);
                txtAnalogData.Text = analogSb.ToString();
            }

            // Handlers are removed before the resource is closed, while the driver is still alive.
            this.TekScopeUtility.LongOpProgressDialog.CancelClicked -= analog_longOpProgressDialog_CancelClicked;
            driver.AnalogData.DataTransferProgress -= this.TekScopeUtility.StandardDataTransferProgressEventHandler;
            driver.AnalogData.DataTransferFinished -= this.TekScopeUtility.StandardDataTransferFinishedEventHandler;
            InstRsrc.CloseResource();
            this.TekScopeUtility.LongOpProgressDialog.Hide();
            // Resets the wait cursor that a Cancel click turned on.
            Application.UseWaitCursor = false;
        }

        private void analog_longOpProgressDialog_CancelClicked(object sender, EventArgs e) {
            // Checks for null so a click after the callback has closed the resource does nothing.
            if(InstRsrc.ScopeDriver != null) {
                // Only requests the abort; the completion callback cleans up.
                InstRsrc.ScopeDriver.AnalogData.AbortAsyncOperation(_analogAsyncResult);
            }
            // The wait cursor stays on until the completion callback turns it off.
            Application.UseWaitCursor = true;
        }

        private void btnSaveAs_Click(object sender, EventArgs e) {
            // Save As uses only the last successful fetch; the list is emptied by Get Data and by
            // every panel reset.
            if(_analogWaveforms.Count == 0) {
                MessageBox.Show("No data to save.  Fetch some data and try again!");
                return;
            }

            // Clearing the name means the dialog does not propose the previous file.
            saveFileDialogWaveform.FileName = "";
            if(saveFileDialogWaveform.ShowDialog() == DialogResult.OK) {
                try {
                    // Columns are added in fetch order, the same order as the header in the text
                    // box.
                    var csv = new WaveformDataCsvWriter();
                    foreach(var waveform in _analogWaveforms) {
                        csv.AddAnalogWaveform(waveform);
                    }
                    this.TekScopeUtility.WriteDataToCsvHelper(csv, saveFileDialogWaveform.FileName);

                    // The next Save As starts in the folder just used.
                    saveFileDialogWaveform.InitialDirectory = Path.GetDirectoryName(saveFileDialogWaveform.FileName);
                } catch(Exception ex) {
                    // Save errors are shown in a plain message box and the panel keeps its data.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the driver only for this query and always closes the resource. Errors are
        /// reported, not rethrown.
        /// </summary>
        private void refreshAnalogDataSources() {
            try {
                InstRsrc.OpenScopeDriver();
                // Assigning to the property rebuilds the selector at once.
                AnalogDataSources = InstRsrc.ScopeDriver.AnalogData.QueryAnalogSources();
            } catch(Exception ex) {
                this.TekScopeUtility.StandardExceptionHandler(ex);
            } finally {
                // Runs on success too, so no session stays open after a refresh.
                InstRsrc.CloseResource();
            }
        }

        /// <summary>
        /// Reference sources are skipped, and each source is pre-checked when it is enabled.
        /// </summary>
        private void reloadAnalogSourcesSelector() {
            // The selector is cleared before the null check, so null leaves it empty.
            dataSourceSelector.DataSources.Clear();
            if(_analogDataSourceDescriptors == null) {
                return;
            }
            foreach(var dsd in _analogDataSourceDescriptors) {
                // The test is a case-insensitive substring match, so "REF1" is skipped and "CH1"
                // is kept.
                if(!dsd.SourceName.ToLower().Contains("ref")) {
                    // Enabled is passed twice, as both enabled and checked, so a source that is
                    // off is shown unticked and greyed out.
                    dataSourceSelector.DataSources.Add(new DataSource(dsd.SourceName, dsd.Label, dsd.Enabled, dsd.Enabled));
                }
            }
        }

        /// <summary>
        /// A new resource means the old data no longer applies; its sources are read afresh.
        /// </summary>
        private void setupTabPanelForInstrRsrc() {
            txtAnalogHeader.Clear();
            txtAnalogData.Clear();
            _analogWaveforms.Clear();

            // The refresh is skipped when there is no valid resource or a session is already open,
            // for example while a fetch holds it.
            if(InstRsrc != null && InstRsrc.IsValid && !InstRsrc.IsVisaSessionOpen) {
                refreshAnalogDataSources();
            }
        }
    }
}
