/*
 * Runs the main window for an oscilloscope utility, with one shared InstrumentResource holding the
 * selected VISA instrument. An instrument is selected either from a "-a <address>" command-line
 * pair at load or through the Select Instrument dialog, and both paths end in
 * setupUiForSelectedResource, which shows or hides the Digital tab and fills the address, ID and
 * status fields. The waveform and data logger panels mirror their analog data source lists into
 * each other, and the logger's start and stop events lock or unlock the other panels and
 * instrument selection. Internal helpers for transfer progress, exception messages and CSV writing
 * share one ProgressDialog and the status-strip progress bar.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Ivi.Visa;
using Tektronix.Oscilloscope;
using Tektronix.Oscilloscope.Data;

using TekScopeUtility.Support;
using TekScopeUtility.TabPanels;


namespace TekScopeUtility.Forms
{
    public partial class TekScopeUtilityForm : Form
    {
        // VISA native error code VI_ERROR_RSRC_NFOUND
        internal const int VisaErrorResourceNotFound = -1073807343;

        /// <summary>
        /// Created once in the constructor and never replaced; selection calls change its state,
        /// and setupUiForSelectedResource reads its Capabilities, address and Identification.
        /// </summary>
        private InstrumentResource _instRsrc;
        /// <summary>
        /// Created on the first Options click, reused for later clicks, and disposed in FormClosed.
        /// </summary>
        private Options _frmOptions = null;
        /// <summary>
        /// Created on the first selection click and reused for every later one.
        /// </summary>
        private SelectInstrument _frmSelectInstrument = null;

        /// <summary>
        /// Holds the Digital tab page while it is detached from the tab control, so it can be
        /// reinserted for instruments with digital channels.
        /// </summary>
        private TabPage _digitalTab;

        /// <summary>
        /// Shared by the transfer handlers and WriteDataToCsvHelper; closed and set to null in
        /// FormClosed.
        /// </summary>
        private ProgressDialog _longOpProgressDialog;

        /// <summary>
        /// Returns null once the form has closed.
        /// </summary>
        public ProgressDialog LongOpProgressDialog
        {
            get { return _longOpProgressDialog; }
        }

        /// <summary>
        /// Returns the same instance for the whole life of the form.
        /// </summary>
        public InstrumentResource InstRsrc
        {
            get { return _instRsrc; }
        }

        public TekScopeUtilityForm()
        {
            // Must run first so the panel fields exist before their events are subscribed below.
            InitializeComponent();

            _instRsrc = new InstrumentResource();
            _longOpProgressDialog = new ProgressDialog();

            TekScopeDriverSupport.GetModelSeries("MDO3104");

            // Each handler copies the raising panel's AnalogDataSources into the other panel, so a
            // refresh in either one updates both.
            analogWaveformTabPanel.AnalogWaveformDataSourcesRefreshed += new EventHandler<EventArgs>(AnalogWaveformTabPanel_AnalogWaveformDataSourcesRefreshed);
            dataLoggerTabPanel.AnalogWaveformDataSourcesRefreshed += new EventHandler<EventArgs>(DataLoggerTabPanel_AnalogWaveformDataSourcesRefreshed);

            dataLoggerTabPanel.DataLoggingStarted += new EventHandler<EventArgs>(DataLoggerTabPanel_DataLoggingStarted);
            dataLoggerTabPanel.DataLoggingStopped += new EventHandler<EventArgs>(DataLoggerTabPanel_DataLoggingStopped);
        }

        private void TekScopeUtilityForm_Load(object sender, EventArgs e)
        {
            // The page must be fetched before removal, since RemoveByKey leaves no other reference
            // to it.
            _digitalTab = tabControl.TabPages["tabDigital"];
            tabControl.TabPages.RemoveByKey("tabDigital");

            // The Test tab is dropped here and nothing in this class adds it back.
            tabControl.TabPages.RemoveByKey("tabTest");

            string[] arguments = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the program path at index 0, so for {exe, "-a", X} the loop
            // stops at index 1 and X is taken from index 2.
            if (arguments.Contains("-a"))  // find index of command line argument to use for the resource
            {
                int index;
                for (index = 0; index < arguments.Count(); index++)
                {
                    if (arguments[index] == "-a")
                        break;
                }

                // For {exe, "-a"} index is 1 and 1 + 1 >= 2, so the form opens with no instrument
                // selected.
                if (index + 1 >= arguments.Count())  // guard against -a being the last command line argument  
                    return;

                string address = arguments[index + 1];

                try
                {
                    _instRsrc.SelectResource(address);
                    setupUiForSelectedResource();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returns the resource to having no selection after a failed select or UI
                    // setup.
                    _instRsrc.DeselectResource();
                }
            }
        }

        private void TekScopeUtilityForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The Options form is disposed here because it was shown modally and kept, so closing
            // it did not dispose it.
            if (_frmOptions != null)
            {
                _frmOptions.Dispose();
                _frmOptions = null;
            }

            if (_longOpProgressDialog != null)
            {
                _longOpProgressDialog.Close();
                _longOpProgressDialog = null;
            }
        }

        private void TekScopeUtilityForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are questioned; other close reasons, and a "Yes" answer,
            // proceed, with CloseDataLogger called only on "Yes".
            if (e.CloseReason == CloseReason.UserClosing && dataLoggerTabPanel.DataLoggerRunning)
            {
                if (MessageBox.Show("Data Logger is still running.  Are you sure you want to exit?", "Warning: Data Logger Still Running", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    dataLoggerTabPanel.CloseDataLogger();
                else
                    e.Cancel = true;
            }
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripMenuItemOptions_Click(object sender, EventArgs e)
        {
            if (_frmOptions == null)
                _frmOptions = new Options();

            _frmOptions.ShowDialog();
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            // A fresh About box is made each time and disposed once its modal loop returns.
            AboutBox ab = new AboutBox();
            ab.ShowDialog(this);
            ab.Dispose();
        }

        private void tsbSelectInstrument_Click(object sender, EventArgs e)
        {
            if (_frmSelectInstrument == null)
                _frmSelectInstrument = new SelectInstrument();

            // Cancelling the dialog leaves the current selection and UI untouched.
            if (_frmSelectInstrument.ShowDialog(this) != DialogResult.OK)
                return;

            this.UseWaitCursor = true;
            // Address, ID and capabilities come from the dialog, unlike the command-line path,
            // which passes only the address.
            _instRsrc.SelectResource(_frmSelectInstrument.ResourceAddress, _frmSelectInstrument.ResourceID, _frmSelectInstrument.ResourceCapabilities);
            setupUiForSelectedResource();
            this.UseWaitCursor = false;
        }

        private void setupUiForSelectedResource()
        {
            // The Contains checks prevent removing an absent page or inserting it twice.
            if (_instRsrc.Capabilities.NumDigitalChannels == 0)
            {
                if (tabControl.Controls.Contains(_digitalTab))
                    tabControl.TabPages.Remove(_digitalTab);
            }
            else
            {
                if (!tabControl.Controls.Contains(_digitalTab))
                    tabControl.TabPages.Insert(tabControl.TabPages.IndexOfKey("tabWaveform") + 1, _digitalTab);
            }

            tssVisaAddress.Text = _instRsrc.VisaResourceAddress;
            // Produces "Manufacturer, Model, SerialNumber, SoftwareRevision" in one read-only
            // line.
            txtInstrumentID.Text = string.Format("{0}, {1}, {2}, {3}", _instRsrc.Identification.Manufacturer, _instRsrc.Identification.Model, _instRsrc.Identification.SerialNumber, _instRsrc.Identification.SoftwareRevision);
            StatusStripStatusMsg.Text = "Ready";
        }


        internal void StandardDataTransferStartedEventHandler(object sender, EventArgs e)
        {
            // The transfer handlers may be raised off the UI thread; BeginInvoke queues the same
            // handler on the UI thread without waiting, where InvokeRequired is false and the body
            // runs.
            if (InvokeRequired)
            {
                EventHandler<EventArgs> sh = new EventHandler<EventArgs>(StandardDataTransferStartedEventHandler);
                this.BeginInvoke(sh, new object[] { sender, e });
                return;
            }

            _longOpProgressDialog.ProgressCurrentValue = 0;
            StatusStripProgressBar.Value = 0;
        }

        internal void StandardDataTransferProgressEventHandler(object sender, DataTransferProgressEventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler<DataTransferProgressEventArgs> sh = new EventHandler<DataTransferProgressEventArgs>(StandardDataTransferProgressEventHandler);
                this.BeginInvoke(sh, new object[] { sender, e });
                return;
            }

            // Progress goes straight into ProgressBar.Value, whose range is 0 to 100 here, so
            // values outside it throw ArgumentOutOfRangeException.
            _longOpProgressDialog.ProgressCurrentValue = e.Progress;
            StatusStripProgressBar.Value = e.Progress;
            // Pumps messages so the bar and dialog repaint while the transfer continues.
            Application.DoEvents();
        }

        internal void StandardDataTransferFinishedEventHandler(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler<EventArgs> sh = new EventHandler<EventArgs>(StandardDataTransferFinishedEventHandler);
                this.BeginInvoke(sh, new object[] { sender, e });
                return;
            }

            // Forces both indicators to full even if the last progress event reported less.
            _longOpProgressDialog.ProgressCurrentValue = 100;
            StatusStripProgressBar.Value = 100;
        }

        private void AnalogWaveformTabPanel_AnalogWaveformDataSourcesRefreshed(object sender, EventArgs e)
        {
            dataLoggerTabPanel.AnalogDataSources = analogWaveformTabPanel.AnalogDataSources;
        }

        private void DataLoggerTabPanel_AnalogWaveformDataSourcesRefreshed(object sender, EventArgs e)
        {
            analogWaveformTabPanel.AnalogDataSources = dataLoggerTabPanel.AnalogDataSources;
        }

        private void btnBigStopButton_Click(object sender, EventArgs e)
        {
            // Stopping is ignored when no logging is running.
            if (dataLoggerTabPanel.DataLoggerRunning)
                dataLoggerTabPanel.StopDataLogging();
        }

        private void DataLoggerTabPanel_DataLoggingStarted(object sender, EventArgs e)
        {
            configControlEnableStatesForDataLog(true);
        }

        private void DataLoggerTabPanel_DataLoggingStopped(object sender, EventArgs e)
        {
            configControlEnableStatesForDataLog(false);
        }

        private void configControlEnableStatesForDataLog(bool dataLogRunning)
        {
            // The data logger panel, the tab control and Exit stay enabled so logging can still be
            // watched and stopped.
            bool enable = !dataLogRunning;

            hardCopyTabPanel.Enabled = enable;
            analogWaveformTabPanel.Enabled = enable;
            digitalTabPanel.Enabled = enable;
            measurementsTabPanel.Enabled = enable;
            setupTabPanel.Enabled = enable;
            consoleTabPanel.Enabled = enable;
            testTabPanel.Enabled = enable;  

            tsbSelectInstrument.Enabled = enable;
            toolStripMenuItemSelectInstrument.Enabled = enable;
            toolStripMenuItemOptions.Enabled = enable;
        }

        internal void StandardExceptionHandler(Exception ex)
        {
            // Timeouts, instrument errors and VISA errors get tailored dialogs; a cancelled
            // transfer only updates the status text; any other exception shows its own message
            // with a warning icon.
            if (ex is IOTimeoutException)
                MessageBox.Show("Communication with the instrument timed out.  Please ensure the connection to the instrument and that data is available to read.", "Error Communicatiing with Instrument ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (ex is TekScopeInstrumentErrorException)
                MessageBox.Show((ex as TekScopeInstrumentErrorException).ListErrors(), "Instrument Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (ex is NativeVisaException)
            {
                int errorCode = (ex as NativeVisaException).ErrorCode;
                if (errorCode == VisaErrorResourceNotFound)
                    MessageBox.Show("The selected resource could not be found in the system.  Make sure the selected resource is present and try again.", "Error: Resource Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("A fatal error occured while communicating with the instrument.", "Fatal Communications Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ex is OperationCanceledException)
                StatusStripStatusMsg.Text = "Transfer Operation Canceled";
            else if (ex is NotSupportedException)
                MessageBox.Show(ex.Message, "Error: Operation Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(ex.Message, "Exception Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Writes synchronously on the calling thread with the form disabled and the progress
        /// dialog shown modeless; an exception from the write is shown and not rethrown, so the
        /// restore steps after the try always run.
        /// </summary>
        internal void WriteDataToCsvHelper(WaveformDataCsvWriter csvWriter, string filename)
        {
            // register waveform data CSV event handler
            csvWriter.WriteCsvProgressUpdate += new EventHandler<WriteCsvProgressEventArgs>(writeCsv_WriteCsvProgressUpdate);

            StatusStripStatusMsg.Text = "Saving Data to Disk...";
            StatusStripProgressBar.Value = 0;
            StatusStripProgressBar.Visible = true;

            // Disabling the form blocks user input while DoEvents in the progress handler pumps
            // messages.
            this.Enabled = false;
            Application.UseWaitCursor = true;

            _longOpProgressDialog.Text = "Saving Data to Disk...";
            _longOpProgressDialog.ProgressMessage = "Saving Waveform(s) to disk.  Please Wait.";
            _longOpProgressDialog.ProgressCurrentValue = 0;
            _longOpProgressDialog.ProgressCurrentVisible = true;
            _longOpProgressDialog.ProgressOverallVisible = false;
            _longOpProgressDialog.CancelButtonVisible = false;
            _longOpProgressDialog.UseWaitCursor = true;
            // Lets the status strip and dialog settings paint before the blocking write starts.
            Application.DoEvents();

            try
            {
                _longOpProgressDialog.Show();
                csvWriter.WriteCsv(filename, DateTime.Now);
            }
            catch (Exception ex)
            {
                // Cleared first so the message box does not appear under a wait cursor.
                Application.UseWaitCursor = false;  // clear wait cursor before showing messagebox
                MessageBox.Show(ex.Message);
            }

            _longOpProgressDialog.UseWaitCursor = false;
            _longOpProgressDialog.Hide();

            // de-register waveform data CSV event handler
            csvWriter.WriteCsvProgressUpdate -= new EventHandler<WriteCsvProgressEventArgs>(writeCsv_WriteCsvProgressUpdate);

            this.Enabled = true;
            this.Focus();

            StatusStripStatusMsg.Text = "Ready";
            StatusStripProgressBar.Visible = false;
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Runs inside WriteCsv on the UI thread, so each DoEvents is what lets the bar and dialog
        /// repaint during the write.
        /// </summary>
        private void writeCsv_WriteCsvProgressUpdate(object sender, WriteCsvProgressEventArgs e)
        {
            StatusStripProgressBar.Value = e.Progress;
            Application.DoEvents();

            _longOpProgressDialog.ProgressCurrentValue = e.Progress;
            Application.DoEvents();
        }


        private void testTabPanel_ButtonTestClicked(object sender, EventArgs e)
        {
            // Copies the current selection's address into the test panel when its test button is
            // clicked.
            testTabPanel.ResourceAddress = _instRsrc.VisaResourceAddress;
            MessageBox.Show("Resource address set for test panel.");
        }           
    }
}
