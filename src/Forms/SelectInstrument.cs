using Ivi.Visa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tektronix.Oscilloscope;
using TekScopeUtility.Support;

namespace TekScopeUtility.Forms
{
    public partial class SelectInstrument : Form
    {
        #region Properties

        /// <summary>
        /// Set only by the worker after it has walked the whole list, never on cancellation. When
        /// it is set, a later Load on this instance keeps the existing rows and only clears the
        /// selection.
        /// </summary>
        private bool _resourcesScanned = false;

        /// <summary>
        /// Flag indicating whether a resource has been selected and the selected resource is valid.
        /// </summary>
        public bool ResourceIsValid { get; private set; }

        /// <summary>
        /// VISA resource address of selected resource.
        /// </summary>
        public String ResourceAddress { get; private set; } = "";

        /// <summary>
        /// ID (manufacturer, model, serial, and version) of selected resource.
        /// </summary>
        public TekScopeIdentification ResourceID { get; private set; }

        /// <summary>
        /// Capabilities of the selected resource.
        /// </summary>
        public TekScopeCapabilities ResourceCapabilities { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Create a new instance of the SelectInstrument class.
        /// </summary>
        public SelectInstrument()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Rows are added with just the address so that the worker's progress reports can fill in
        /// the other columns by matching that address.
        /// </summary>
        private void Select_Instrument_Load(object sender, EventArgs e)
        {
            try
            {
                if (!_resourcesScanned)
                {
                    // Scan for VISA resources.
                    IEnumerable<String> visaResourceList = GlobalResourceManager.Find(@"(ASRL|GPIB|TCPIP|USB)?*INSTR");

                    // Populate the list with scanned VISA resources.
                    dgvVISAResourceList.Rows.Clear();
                    foreach (String resource in visaResourceList)
                    {
                        DataGridViewRow newrow = new DataGridViewRow();
                        newrow.CreateCells(dgvVISAResourceList, new object[] { resource, "", "", "", "" });
                        dgvVISAResourceList.Rows.Add(newrow);
                    }

                    progressBar.Value = 1;
                    progressBar.Visible = true;
                    bgwScanInstruments.RunWorkerAsync(visaResourceList);
                }
                else
                {
                    // Clear the list of selected resources.
                    dgvVISAResourceList.ClearSelection();
                    txtVISAResourceAddress.Text = "";
                }
            }
            catch (NativeVisaException ex)
            {
                // For this error code the list is emptied and the bar hidden, and Refresh is enabled
                // so that a later scan can find the instrument. Any other NativeVisaException is
                // swallowed without a message.
                if (ex.ErrorCode == TekScopeUtilityForm.VisaErrorResourceNotFound)
                {
                    dgvVISAResourceList.Rows.Clear();
                    txtVISAResourceAddress.Text = "";
                    progressBar.Visible = false;
                    cmdRefresh.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Abort rather than Cancel lets the caller tell a failed load from a user cancel.
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        private void Select_Instrument_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// The properties are assigned only after the session opens, the reply parses and the model
        /// is supported. Any earlier return leaves them unchanged and the dialog open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // If scan for instruments is in progress, attempt to stop the scan and
            // wait until the scan is canceled.  If the scan cannot be stopped in
            // time this will leave a Find operation in progress and the software
            // will issue an Invalid Context error when attempting to open a new
            // connection and locks up indefinitely.
            if (bgwScanInstruments.IsBusy) bgwScanInstruments.CancelAsync();
            DateTime canceltime = DateTime.Now;
            TimeSpan maxcanceltime = new TimeSpan(0, 0, 10);
            // Waits at most 10 seconds, polling every 100 ms. The worker's completion is delivered
            // through this thread's message queue, so DoEvents lets IsBusy clear before the limit.
            while (bgwScanInstruments.IsBusy && (DateTime.Now - canceltime < maxcanceltime))
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            TekScopeIdentification id = new TekScopeIdentification();
            // The trimmed text is captured here, and it is what ResourceAddress receives on
            // success.
            String visaAddress = txtVISAResourceAddress.Text.Trim();
            IMessageBasedSession mb = null;

            try
            {
                // Open a new session.
                mb = txtVISAResourceAddress.Text.Trim().OpenVisaResource();
                Thread.Sleep(50);

                // Clear instrument or convert socket to serial and configure some initial settings and queries.
                if (mb.HardwareInterfaceType == HardwareInterfaceType.Serial || (mb.HardwareInterfaceType == HardwareInterfaceType.Tcpip && mb.ResourceClass == "SOCKET"))
                {
                    // Attempt to convert session to a serial connection, if needed.
                    TekScopeDriverSupport.InitializeSerialSocketConnection(mb);
                }
                else if (mb.HardwareInterfaceType != HardwareInterfaceType.Usb)
                {
                    // Clear the instrument.
                    mb.Clear();
                    Thread.Sleep(100);
                }

                // Perform identify query.
                mb.FormattedIO.WriteLine("*IDN?");
                // The reply must split into exactly four comma-separated fields, e.g. "a,b,c,d"
                // gives 4. A field that itself contains a comma raises the count and the resource
                // is rejected.
                String[] idParts = mb.RawIO.ReadString().Trim().Split(',');
                if (idParts.Length != 4)
                {
                    MessageBox.Show("Error: The selected resource is invalid or unsupported.  Please select another resource and try again.", "Error: Invalid Resource Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // Populate the identity structure with the identification query results.
                id.Manufacturer = idParts[0];
                id.Model = idParts[1];
                id.SerialNumber = idParts[2];
                id.FirmwareRevision = idParts[3];
                // Both revisions take the fourth field.
                id.SoftwareRevision = idParts[3]; // The identity query will only identify the firmware revision.
                id.Series = TekScopeDriverSupport.GetModelSeries(id.Model);

                // The manufacturer comparison ignores case. The driver is opened on the
                // already-open session only long enough to read the capabilities.
                if (id.Manufacturer.ToLower() == "tektronix" && id.Series != TekScopeSeries.Unknown)
                {
                    // Supported manufacturer and known model - Open the driver and query the instrument capabilties.
                    using (TekScopeDriver driver = TekScopeDriver.OpenSession(mb, true))
                    {
                        this.ResourceCapabilities = driver.Capabilities;
                    }
                }
                else
                {
                    // Not a supported instrument.
                    MessageBox.Show("Error: The selected resource is not supported.  Please select another resource and try again.", "Error: Unsupported Resource", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            catch (Ivi.Visa.IOTimeoutException)
            {
                MessageBox.Show("Communication with instrument timed out while waiting for the instrument to respond to a command.  Please ensure your instrument has the latest firmware installed and try again.", "Timeout Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return;
            }
            finally
            {
                // Close driver session to instrument.
                if (mb != null)
                {
                    // Runs on every exit, including the early returns above, so the session is
                    // always disposed.
                    mb.Dispose();
                    mb = null;
                }
            }

            this.ResourceAddress = visaAddress;
            this.ResourceID = id;
            this.ResourceIsValid = true;

            DialogResult = DialogResult.OK;
            this.Close();
            this.Cursor = Cursors.Default;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // If scan for instruments is in progress, attempt to stop the scan.
            if (bgwScanInstruments.IsBusy) bgwScanInstruments.CancelAsync();

            // Does not wait for the scan to stop, unlike OK.
            ResourceIsValid = false;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            // Disable refresh until the pending scan is complete.
            cmdRefresh.Enabled = false;

            // Reset the progress bar.
            progressBar.Value = 0;
            progressBar.Visible = true;
            // Lets the progress bar repaint before the Find call blocks this thread.
            Application.DoEvents();

            // Search for connected instruments.
            dgvVISAResourceList.Rows.Clear();

            IEnumerable<String> visaResourceList = null;
            try
            {
                visaResourceList = GlobalResourceManager.Find(@"(ASRL|GPIB|TCPIP|USB)?*INSTR");
            }
            catch (NativeVisaException ex)
            {
                if (ex.ErrorCode == TekScopeUtilityForm.VisaErrorResourceNotFound)
                {
                    // No instruments found.
                    progressBar.Visible = false;
                    cmdRefresh.Enabled = true;
                    return;
                }
                // Any other search error leaves the list null: no rows are added, and the worker,
                // which returns at once without a list, enables Refresh again.
            }

            foreach (String visaResource in visaResourceList ?? Enumerable.Empty<String>())
            {
                DataGridViewRow newrow = new DataGridViewRow();
                newrow.CreateCells(dgvVISAResourceList, new object[] { visaResource, "", "", "", "" });
                dgvVISAResourceList.Rows.Add(newrow);
            }

            // Query IDs of identified devices.
            bgwScanInstruments.RunWorkerAsync(visaResourceList);
        }

        private void bgwScanInstruments_DoWork(object sender, DoWorkEventArgs e)
        {
            // Nothing to scan without a list. _resourcesScanned stays false.
            if (e.Argument == null) return;

            IMessageBasedSession mb = null;
            String idString = "";

            // Iterate through the resource list to obtain the ID string of each device.
            int iProgressCount = 0;
            foreach (String visaResource in (IEnumerable<String>)e.Argument)
            {
                // Cancel scan for instruments if the cancellation flag is raised.
                if (bgwScanInstruments.CancellationPending) return;

                // Open the instrument, query the ID string, close session.
                try
                {
                    using (mb = TekScopeUtilitySupport.OpenVisaResource(visaResource))
                    {
                        // A short timeout keeps one unresponsive device from stalling the whole
                        // scan.
                        mb.TimeoutMilliseconds = 500;

                        if (mb.HardwareInterfaceType != HardwareInterfaceType.Usb)
                        {
                            Thread.Sleep(50);
                            mb.Clear();
                            Thread.Sleep(10);
                        }

                        // Only serial sessions are converted here, whereas OK also converts TCPIP
                        // SOCKET sessions.
                        if (mb.HardwareInterfaceType == HardwareInterfaceType.Serial)
                        {
                            // Attempt to convert session to a serial connection, if needed.
                            TekScopeDriverSupport.InitializeSerialSocketConnection(mb);
                        }

                        mb.FormattedIO.WriteLine("*IDN?");
                        idString = mb.RawIO.ReadString().Trim();
                    }
                }
                catch (Ivi.Visa.IOTimeoutException)
                {
                    // Failures are reported like a reply, so every resource produces exactly one
                    // progress report.
                    idString = "Error: Operation timed out";
                }
                catch (Ivi.Visa.VisaException ex)
                {
                    idString = ex.Message.Trim();
                }
                catch (Exception)
                {
                    idString = "Error identifying instrument";
                }

                // Update the instrument ID string.
                ResourceInfo ri = new ResourceInfo();
                ri.VisaAddress = visaResource;
                ri.IdString = idString;

                // Update the progress bar.
                iProgressCount++;
                // Percentage of resources done, e.g. 3 of 8 gives 300 / 8 = 37. Count() enumerates
                // the list again on each pass.
                int iProgress = iProgressCount * 100 / ((IEnumerable<String>)e.Argument).Count();
                bgwScanInstruments.ReportProgress(iProgress, ri);
            }

            _resourcesScanned = true;
        }

        private void bgwScanInstruments_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enable refresh.
            cmdRefresh.Enabled = true;
            progressBar.Visible = false;
        }

        private void bgwScanInstruments_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Drops reports that arrive after cancellation was requested.
            if (bgwScanInstruments.CancellationPending) return;
            progressBar.Value = e.ProgressPercentage;

            // Try to find the resource that matches the given VISA address.
            String[] idString = ((ResourceInfo)e.UserState).IdString.Split(',');
            foreach (DataGridViewRow row in dgvVISAResourceList.Rows)
            {
                // Matches on the address text placed in column 0 before the scan started.
                if (row.Cells["VisaAddress"].Value.ToString() == ((ResourceInfo)e.UserState).VisaAddress)
                {
                    row.Cells["Manufacturer"].Value = idString[0];
                    // A reply without four fields, such as error text, shows only its first
                    // segment (the whole text if it has no comma) under Manufacturer. The other
                    // columns stay empty.
                    if (idString.Length != 4) break;
                    row.Cells["Model"].Value = idString[1];
                    row.Cells["Serial"].Value = idString[2];
                    row.Cells["Version"].Value = idString[3];
                    return;
                }
            }
        }

        private void dgvVISAResourceList_SelectionChanged(object sender, EventArgs e)
        {
            // Populate the address field from the list.
            if (dgvVISAResourceList.SelectedRows.Count > 0 && dgvVISAResourceList.SelectedRows[0].Cells[0].Value != null)
                txtVISAResourceAddress.Text = dgvVISAResourceList.SelectedRows[0].Cells[0].Value.ToString();
        }

        private void txtVISAResourceAddress_TextChanged(object sender, EventArgs e)
        {
            // OK needs only non-blank text, so an address typed by hand works without a list
            // entry.
            if (txtVISAResourceAddress.Text.Trim() != "")
            {
                cmdOK.Enabled = true;
            }
            else
            {
                cmdOK.Enabled = false;
            }
        }

        private void dgvVISAResourceList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click runs the same checks as the OK button.
            if (cmdOK.Enabled) cmdOK_Click(sender, e);
        }

        private void txtVISAResourceAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmdOK_Click(sender, e);
        }

        /// <summary>
        /// Carries one resource's address and reply from the worker to the UI thread through
        /// UserState.
        /// </summary>
        private struct ResourceInfo
        {
            public String VisaAddress;
            public String IdString;
        }
    }
}
