/*
 * Fetches the measurements defined on the instrument without blocking the form, lists them as
 * Source, Type, Value and Units rows, and saves the last fetch as CSV. Get Measurements opens the
 * scope driver, hooks the shared progress dialog and the driver's transfer events, starts
 * BeginFetchMeasurements and posts the modal dialog. The driver's completion callback re-posts
 * itself to the GUI thread, ends the fetch, fills the list, unhooks every handler, closes the
 * resource and hides the dialog. Cancel only asks the driver to abort, so that same callback still
 * does the cleanup. _measurements is shared by the fetch, Save As and a resource change, which
 * empties it and the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tektronix.Oscilloscope;
using Tektronix.Oscilloscope.Data;

namespace TekScopeUtility.TabPanels {
    public partial class MeasurementsTabPanel : TekScopeUtilityTabPanel {

        /// <summary>
        /// The last successful fetch, read by Save As.
        /// </summary>
        List<MeasurementResult> _measurements;
        /// <summary>
        /// Handle returned by BeginFetchMeasurements, kept so Cancel can name the operation to
        /// abort.
        /// </summary>
        IAsyncResult _measAsyncResult;
        /// <summary>
        /// True from Get Measurements until the completion callback has run on the GUI thread, so
        /// the posted progress dialog is not shown after a fetch that has already ended.
        /// </summary>
        bool _measFetchPending;

        public MeasurementsTabPanel()
            : base() {
            InitializeComponent();
            _measurements = new List<MeasurementResult>();

            this.Load += new EventHandler(MeasurementsTabPanel_Load);

            // An empty saved default falls back to the user's Personal (documents) folder.
            if(global::TekScopeUtility.Properties.Settings.Default.DefaultSaveLocationMeasurements != "") {
                saveFileDialogMeasurements.InitialDirectory = global::TekScopeUtility.Properties.Settings.Default.DefaultSaveLocationMeasurements;
            } else {
                saveFileDialogMeasurements.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }

        void MeasurementsTabPanel_Load(object sender, EventArgs e) {
            setupTabPanelForInstrRsrc();
        }

        /// <summary>
        /// Choosing another resource drops the fetched rows, just as Load does.
        /// </summary>
        protected override void instRsrc_ResourceSelected(object sender, EventArgs e) {
            setupTabPanelForInstrRsrc();
        }

        private void btnGetMeasurements_Click(object sender, EventArgs e) {
            if(!checkResourceValid()) {
                return;
            }

            // Cleared before the fetch, so after a failed or canceled fetch the completion loop
            // adds no rows and Save As refuses to run.
            _measurements.Clear();
            lvMeasurements.Items.Clear();

            try {
                InstRsrc.OpenScopeDriver();
                var driver = InstRsrc.ScopeDriver;

                this.TekScopeUtility.LongOpProgressDialog.Text = "Fetch Measurements Progress...";
                this.TekScopeUtility.LongOpProgressDialog.ProgressMessage = "Fetching Measurements.  Please Wait.";
                this.TekScopeUtility.LongOpProgressDialog.ProgressCurrentValue = 0;
                this.TekScopeUtility.LongOpProgressDialog.ProgressCurrentVisible = true;
                this.TekScopeUtility.LongOpProgressDialog.ProgressOverallVisible = false;
                this.TekScopeUtility.LongOpProgressDialog.CancelButtonVisible = true;
                // Every handler added here is removed in the completion callback.
                this.TekScopeUtility.LongOpProgressDialog.CancelClicked += meas_longOpProgressDialog_CancelClicked;
                driver.MeasurementData.DataTransferProgress += this.TekScopeUtility.StandardDataTransferProgressEventHandler;
                driver.MeasurementData.DataTransferFinished += this.TekScopeUtility.StandardDataTransferFinishedEventHandler;

                // Set before the fetch starts, because the callback may run and clear it before
                // the posted showProgressDialog does; the dialog is then skipped.
                _measFetchPending = true;
                _measAsyncResult = driver.MeasurementData.BeginFetchMeasurements(FetchMeasurementsCompleteCallback, null);

                // Posted so the modal dialog opens after this click handler returns.
                this.BeginInvoke(new MethodInvoker(showProgressDialog));
            } catch(Exception ex) {
                _measFetchPending = false;
                this.TekScopeUtility.LongOpProgressDialog.CancelClicked -= meas_longOpProgressDialog_CancelClicked;
                this.TekScopeUtility.StandardExceptionHandler(ex);
                // Closes the resource opened above once the error has been reported.
                InstRsrc.CloseResource();
            }
        }

        private void showProgressDialog() {
            if(_measFetchPending) {
                // ShowDialog blocks, but its modal loop still handles posted messages, so the
                // completion callback runs inside it and its Hide ends the dialog.
                this.TekScopeUtility.LongOpProgressDialog.ShowDialog();
            }
        }

        private void FetchMeasurementsCompleteCallback(IAsyncResult ar) {
            // Controls may only be touched on the GUI thread.
            if(this.InvokeRequired) {
                // Posts the same callback with the same result to the GUI thread; there
                // InvokeRequired is false and the body runs.
                this.BeginInvoke(new AsyncCallback(FetchMeasurementsCompleteCallback), new object[] { ar });
                return;
            }

            _measFetchPending = false;
            var driver = InstRsrc.ScopeDriver;
            var fetchSucceeded = false;

            try {
                // On any exception _measurements keeps the empty list from the click handler and
                // fetchSucceeded stays false.
                _measurements = driver.MeasurementData.EndFetchMeasurements(ar);
                fetchSucceeded = true;
                this.TekScopeUtility.StatusStripStatusMsg.Text = "Transfer Complete";
            } catch(OperationCanceledException) {
                this.TekScopeUtility.StatusStripStatusMsg.Text = "Fetch Measurements Canceled";
            } catch(Exception ex) {
                // Hidden before the error box so the modal progress dialog does not sit over it.
                this.TekScopeUtility.LongOpProgressDialog.Hide();
                this.TekScopeUtility.StandardExceptionHandler(ex);
            }

            foreach(var m in _measurements) {
                // G6 keeps six significant digits: 0.000123456789 shows as 0.000123457 and 1234567
                // as 1.23457E+06.
                lvMeasurements.Items.Add(new ListViewItem(new string[] { m.Source, m.Type, m.Value.ToString("G6"), m.Units }));
            }

            // Runs on success, cancel and error alike, undoing the subscriptions made in the click
            // handler.
            this.TekScopeUtility.LongOpProgressDialog.CancelClicked -= meas_longOpProgressDialog_CancelClicked;
            driver.MeasurementData.DataTransferProgress -= this.TekScopeUtility.StandardDataTransferProgressEventHandler;
            driver.MeasurementData.DataTransferFinished -= this.TekScopeUtility.StandardDataTransferFinishedEventHandler;
            InstRsrc.CloseResource();
            this.TekScopeUtility.LongOpProgressDialog.Hide();
            // Resets the wait cursor that Cancel turns on.
            Application.UseWaitCursor = false;

            // Only a successful but empty fetch warns; a cancel or error also leaves the list
            // empty but shows no warning.
            if(fetchSucceeded && _measurements.Count == 0) {
                MessageBox.Show("There are no measurements defined on the instrument.",
                                "No Measurements Available",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void meas_longOpProgressDialog_CancelClicked(object sender, EventArgs e) {
            if(InstRsrc.ScopeDriver != null) {
                // Only requests the abort; the completion callback cleans up.
                InstRsrc.ScopeDriver.MeasurementData.AbortAsyncOperation(_measAsyncResult);
            }
            // Stays on until the completion callback turns it off.
            Application.UseWaitCursor = true;
        }

        private void btnSaveAs_Click(object sender, EventArgs e) {
            if(_measurements.Count == 0) {
                MessageBox.Show("No measurements to save.  Fetch some measurements and try again!");
                return;
            }

            // Blank so the dialog does not offer the previously saved name.
            saveFileDialogMeasurements.FileName = "";
            if(saveFileDialogMeasurements.ShowDialog() == DialogResult.OK) {
                try {
                    MeasurementResult.WriteCsv(saveFileDialogMeasurements.FileName, _measurements, DateTime.Now,
                                               global::TekScopeUtility.Properties.Settings.Default.DataLogMeasTimestampsSubseconds);
                    this.TekScopeUtility.StatusStripStatusMsg.Text = "Measurements Saved";

                    // The next Save As starts in the folder just used.
                    saveFileDialogMeasurements.InitialDirectory = Path.GetDirectoryName(saveFileDialogMeasurements.FileName);
                } catch(Exception ex) {
                    // A failed write leaves the status text and the next start folder unchanged.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// A new resource means the old measurements no longer apply.
        /// </summary>
        private void setupTabPanelForInstrRsrc() {
            lvMeasurements.Items.Clear();
            _measurements.Clear();
        }
    }
}
