/*
 * Shows an oscilloscope setup in a read-only text box and moves it between the instrument and .set
 * files. Get and Send each attach their own handlers to the one shared BackgroundWorker, open the
 * scope driver, start the worker and then block on the modal progress dialog. Their completion
 * handlers hide the dialog, detach those handlers and close the resource, which leaves the worker
 * ready for the next operation. _setupSettings carries the setup text between the UI thread and
 * the worker in both directions. Open and Save touch only files and the text box, and changes to
 * the text box decide which buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Tektronix.Oscilloscope;

namespace TekScopeUtility.TabPanels
{
    /// <summary>
    /// TekScopeUtility Setup Tab.
    /// </summary>
    public partial class SetupTabPanel : TekScopeUtilityTabPanel
    {
        /// <summary>
        /// Setup text passed between threads: the Get worker fills it for its completion handler to
        /// display, and Send copies the text box into it before starting its worker, which splits
        /// it into lines.
        /// </summary>
        private string _setupSettings;
        /// <summary>
        /// Set by the Get worker instead of letting the exception escape; cleared at the start of
        /// each run so a failure from an earlier Get is not reported again.
        /// </summary>
        private Exception _setupException;
        /// <summary>
        /// Instrument errors gathered by the Send worker after each line; cleared at the start of
        /// each Send and reported together by the Send completion handler.
        /// </summary>
        private List<TekScopeError> _setupInstrumentErrors;
        /// <summary>
        /// One worker serves both Get and Send, so each operation adds its handlers just before
        /// RunWorkerAsync and removes them when done; otherwise a later run would fire both sets of
        /// handlers.
        /// </summary>
        private BackgroundWorker _backgroundWorker = new BackgroundWorker();

        public SetupTabPanel()
        {
            InitializeComponent();
            _setupInstrumentErrors = new List<TekScopeError>();

            // Buttons are set for the current resource when the panel first loads, not in the
            // constructor.
            this.Load += new EventHandler(this.SetupTabPanel_Load);
        }

        /// <summary>
        /// Initialize the tab panel for the current instrument Resource.
        /// </summary>
        /// <param name="sender">The object sending this call.</param>
        /// <param name="e">The associated EventArgs.</param>
        protected override void instRsrc_ResourceSelected(object sender, EventArgs e)
        {
            // Selecting another resource clears any listing from the previous instrument and
            // resets the buttons.
            setupTabPanelForInstrRsrc();
        }

        /// <summary>
        /// Set up the tab panel for the default content.
        /// </summary>
        private void SetupTabPanel_Load(object sender, EventArgs e)
        {
            setupTabPanelForInstrRsrc();
        }

        /// <summary>
        /// Get the current scope setup and display it as a string in the text box.
        /// </summary>
        private void btnGetSetup_Click(object sender, EventArgs e)
        {
            if (!checkResourceValid())
                return;

            Application.UseWaitCursor = true;
            TekScopeUtility.StatusStripStatusMsg.Text = "Fetching Setup.";
            // Clearing the text fires txtSetupListing_TextChanged, which also disables Save and
            // Send while the fetch runs.
            txtSetupListing.Text = null;
            btnSendSetup.Enabled = false;
            btnSaveSetup.Enabled = false;
            // Lets the wait cursor, status text and cleared box paint before the modal dialog
            // takes over.
            Application.DoEvents();

            try
            {
                _backgroundWorker.WorkerReportsProgress = false;
                _backgroundWorker.WorkerSupportsCancellation = false;
                _backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_GetSetup_DoWork);
                _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_GetSetup_WorkComplete);

                //
                // Handle LongOpProgressDialog
                //
                TekScopeUtility.LongOpProgressDialog.Text = @"Fetch Setup Progress...";
                TekScopeUtility.LongOpProgressDialog.ProgressMessage = @"Fetching Setup.  Please Wait.";
                TekScopeUtility.LongOpProgressDialog.CancelButtonVisible = false;
                TekScopeUtility.LongOpProgressDialog.ProgressCurrentVisible = false;
                TekScopeUtility.LongOpProgressDialog.ProgressOverallVisible = true;
                // Fixed value, because the Get worker never reports progress; the bar only shows
                // that work has started.
                TekScopeUtility.LongOpProgressDialog.ProgressOverallValue = 5;

                // The driver is opened on the UI thread before the worker starts, because the
                // worker uses InstRsrc.ScopeDriver; the completion handler closes it again.
                InstRsrc.OpenScopeDriver();

                // The worker is started before ShowDialog because ShowDialog blocks this handler
                // until the completion handler hides the dialog.
                _backgroundWorker.RunWorkerAsync();
                TekScopeUtility.LongOpProgressDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                TekScopeUtility.StandardExceptionHandler(ex);
                Application.UseWaitCursor = false;
                // The get handlers are removed here too, or the next Get or Send would also run
                // them.
                _backgroundWorker.DoWork -= new DoWorkEventHandler(_backgroundWorker_GetSetup_DoWork);
                _backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_backgroundWorker_GetSetup_WorkComplete);
                InstRsrc.CloseResource();
            }
        }

        /// <summary>
        /// Queries the scope setup on the background thread.
        /// </summary>
        private void _backgroundWorker_GetSetup_DoWork(object sender,
            DoWorkEventArgs e)
        {
            try
            {
                _setupException = null;
                // QuerySetup runs off the UI thread so the progress dialog stays responsive during
                // a long query.
                _setupSettings = InstRsrc.ScopeDriver.QuerySetup();
            }
            catch (Exception ex)
            {
                // Catching here keeps e.Error null for a query failure, so the completion handler
                // reads the outcome from _setupException instead.
                _setupException = ex;
            }
        }

        /// <summary>
        /// Runs when _backgroundWorker work is done.
        /// </summary> 
        private void _backgroundWorker_GetSetup_WorkComplete(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                var d = new RunWorkerCompletedEventHandler(
                    _backgroundWorker_GetSetup_WorkComplete);
                this.Invoke(d, new object[] { sender, e });
            }

            TekScopeUtility.LongOpProgressDialog.Hide();

            // On failure the text box stays empty from the clear in btnGetSetup_Click, so Save and
            // Send remain disabled.
            if (_setupException != null)
            {
                TekScopeUtility.StandardExceptionHandler(_setupException);
                TekScopeUtility.StatusStripStatusMsg.Text = "Fetch Setup Error";
            }
            else
            {
                // Setting the text fires txtSetupListing_TextChanged, which enables Save, and Send
                // when the resource is valid, if the returned setup is not empty.
                txtSetupListing.Text = _setupSettings;
                TekScopeUtility.StatusStripStatusMsg.Text = "Fetch Setup Complete";
            }

            // Handlers are detached here so the next Get or Send starts with only its own handlers
            // attached.
            _backgroundWorker.DoWork -=
                new DoWorkEventHandler(_backgroundWorker_GetSetup_DoWork);
            _backgroundWorker.RunWorkerCompleted -=
                new RunWorkerCompletedEventHandler(_backgroundWorker_GetSetup_WorkComplete);

            Application.UseWaitCursor = false;
            InstRsrc.CloseResource();
        }
        /// <summary>
        /// Send the scope setup from the text box.
        /// </summary>
        private void btnSendSetup_Click(object sender, EventArgs e)
        {
            if (!checkResourceValid())
                return;
            Application.DoEvents();

            try
            {
                TekScopeUtility.StatusStripStatusMsg.Text = "Sending Setup";

                // Unlike Get, Send reports progress per line and accepts cancellation, so the
                // flags are reset each run; ReportProgress throws if WorkerReportsProgress is
                // false.
                _backgroundWorker.WorkerReportsProgress = true;
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_SendSetup_DoWork);
                _backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(_backgroundWorker_SendSetup_ProgressChanged);
                _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_SendSetup_WorkComplete);

                TekScopeUtility.LongOpProgressDialog.Text = @"Send Setup Progress...";
                TekScopeUtility.LongOpProgressDialog.ProgressMessage = @"Sending Setup....";
                TekScopeUtility.LongOpProgressDialog.CancelButtonVisible = true;
                TekScopeUtility.LongOpProgressDialog.ProgressCurrentVisible = false;
                TekScopeUtility.LongOpProgressDialog.ProgressOverallVisible = true;
                TekScopeUtility.LongOpProgressDialog.ProgressOverallValue = 0;
                // The cancel hook is attached per Send and removed by the completion handler, so
                // it does not pile up over repeated sends.
                TekScopeUtility.LongOpProgressDialog.CancelClicked += new System.EventHandler<System.EventArgs>(LongOpProgressDialog_SendSetup_CancelClicked);

                // Errors from an earlier Send are dropped so only this run's instrument errors are
                // reported.
                _setupInstrumentErrors.Clear();
                InstRsrc.OpenScopeDriver();
                // The text is copied on the UI thread; the worker reads only this copy, never the
                // control.
                _setupSettings = txtSetupListing.Text;

                _backgroundWorker.RunWorkerAsync();
                TekScopeUtility.LongOpProgressDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                TekScopeUtility.StandardExceptionHandler(ex);
                // The send handlers and the cancel hook are removed, as the completion handler
                // does, so the next Get or Send does not run them.
                _backgroundWorker.DoWork -= new DoWorkEventHandler(_backgroundWorker_SendSetup_DoWork);
                _backgroundWorker.ProgressChanged -= new ProgressChangedEventHandler(_backgroundWorker_SendSetup_ProgressChanged);
                _backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_backgroundWorker_SendSetup_WorkComplete);
                TekScopeUtility.LongOpProgressDialog.CancelClicked -= new System.EventHandler<System.EventArgs>(LongOpProgressDialog_SendSetup_CancelClicked);
                InstRsrc.CloseResource();
            }
        }

        /// <summary>
        /// Sends the setup line by line on the background thread.
        /// </summary>
        private void _backgroundWorker_SendSetup_DoWork(object sender,
            DoWorkEventArgs e)
        {
            var visaSession = InstRsrc.VisaSession;
            var scopeDriver = InstRsrc.ScopeDriver;

            // The current timeout is saved and replaced with 10000 ms for the send, then restored
            // after the loop.
            var timeoutMsecs = visaSession.TimeoutMilliseconds;
            visaSession.TimeoutMilliseconds = 10000;
            // Any line-ending style is accepted and blank lines are dropped, so text made only of
            // newlines gives zero lines: the loop never runs and the progress division is never
            // reached.
            string[] lines = _setupSettings.Split(new[] { "\r\n", "\r", "\n" },
                                                  StringSplitOptions.RemoveEmptyEntries);
            var nLines = lines.Count();
            var nProcessed = 0;
            foreach (string line in lines)
            {
                visaSession.FormattedIO.WriteLine(line);
                // Case-insensitive substring match, so a line such as ':*RST' also makes the
                // worker wait for the instrument to finish before sending the next command.
                if (line.ToLower().Contains(@"*rst"))
                {
                    scopeDriver.WaitForOperationComplete(10000);
                }
                ++nProcessed;
                // Integer percent of lines sent: with 3 lines this reports 33, 66 and 100.
                _backgroundWorker.ReportProgress(nProcessed * 100 / nLines);

                int nErrors = 0;
                // The error queue is read after every line so each instrument complaint is
                // collected; only the returned list is used, and it may be null.
                List<TekScopeError> tekErrors =
                    scopeDriver.QueryError(out nErrors);
                if (tekErrors != null)
                {
                    foreach (TekScopeError tekError in tekErrors)
                    {
                        _setupInstrumentErrors.Add(tekError);
                    }
                }

                // Cancellation is checked only after a line and its error query finish, so the
                // line in progress is sent before stopping.
                if (_backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }

            // Turn headers off.
            visaSession.FormattedIO.WriteLine("HEADER 0");
            // Reached after a full send or a cancel break, restoring the timeout saved before the
            // loop.
            visaSession.TimeoutMilliseconds = timeoutMsecs;
        }

        /// <summary>
        /// Runs when _backgroundWorker makes progress.
        /// </summary> 
        private void _backgroundWorker_SendSetup_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                var d = new ProgressChangedEventHandler(
                    _backgroundWorker_SendSetup_ProgressChanged);
                this.Invoke(d, new object[] { sender, e });
            }

            // The percent passed to ReportProgress by the worker drives the overall bar.
            TekScopeUtility.LongOpProgressDialog.ProgressOverallValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs when _backgroundWorker work is done.
        /// </summary> 
        private void _backgroundWorker_SendSetup_WorkComplete(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                var d = new RunWorkerCompletedEventHandler(
                    _backgroundWorker_SendSetup_WorkComplete);
                this.Invoke(d, new object[] { sender, e });
            }

            // All Send hooks, including the dialog's cancel hook, are detached before anything
            // else so a following Get does not trigger them.
            _backgroundWorker.DoWork -=
                new DoWorkEventHandler(_backgroundWorker_SendSetup_DoWork);
            _backgroundWorker.ProgressChanged -=
                new ProgressChangedEventHandler(_backgroundWorker_SendSetup_ProgressChanged);
            _backgroundWorker.RunWorkerCompleted -=
                    new RunWorkerCompletedEventHandler(_backgroundWorker_SendSetup_WorkComplete);
            TekScopeUtility.LongOpProgressDialog.CancelClicked -=
                    new System.EventHandler<System.EventArgs>(LongOpProgressDialog_SendSetup_CancelClicked);

            TekScopeUtility.LongOpProgressDialog.Hide();

            // Instrument errors are shown even when the send was cancelled or failed, one message
            // per line after a fixed heading.
            if (_setupInstrumentErrors.Count > 0)
            {
                StringBuilder sb = new StringBuilder(1024);
                sb.Append("Notice: Not all settings could be applied.\r\n\r\nInstrument Reports:\r\n");
                foreach (TekScopeError tekError in _setupInstrumentErrors)
                {
                    sb.AppendLine(tekError.Message);
                }

                MessageBox.Show(sb.ToString(), @"Not All Settings Applied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // A failure on the worker (a write, the reset wait or an error query) is shown, and a
            // cancel is told apart from a complete send.
            if (e.Error != null)
            {
                TekScopeUtility.StandardExceptionHandler(e.Error);
                TekScopeUtility.StatusStripStatusMsg.Text = "Send Setup Error";
            }
            else if (!e.Cancelled)
            {
                // Only a complete send re-enables the buttons; on error or cancel they keep their
                // current state.
                btnSendSetup.Enabled = true;
                btnSaveSetup.Enabled = true;
                TekScopeUtility.StatusStripStatusMsg.Text = "Send Setup Complete";
            }
            else
            {
                TekScopeUtility.StatusStripStatusMsg.Text = "Send Setup Canceled";
            }
            InstRsrc.CloseResource();
        }


        private void LongOpProgressDialog_SendSetup_CancelClicked(object sender, EventArgs e)
        {
            // Only requests a stop: the worker sees CancellationPending after the current line,
            // sets e.Cancel, and the completion handler then reports Cancelled.
            _backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Open a text file with a scope setup, and display it in the text box.
        /// </summary>
        private void btnOpenSetup_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialogSetup.ShowDialog() == DialogResult.OK)
                {
                    // Example: a saved single-line setup 'A 1;:B 2' becomes 'A 1 ;' and ':B 2' on
                    // two lines in the box, and Send then writes them as two separate lines.
                    StreamReader stReader = File.OpenText(openFileDialogSetup.FileName);
                    // Put each command on its own line
                    string sSetup = stReader.ReadToEnd().Replace(";:", " ;\r\n:");
                    // Loading text fires TextChanged, enabling Save and, for a valid resource,
                    // Send.
                    txtSetupListing.Text = sSetup;
                    stReader.Close();
                }
            }
            catch (Exception ex)
            {
                TekScopeUtility.StandardExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Save the scope setup from the text box to a text file.
        /// </summary>
        private void btnSaveSetup_Click(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDialogSetup.ShowDialog() == DialogResult.OK)
                {
                    var fsOut = File.Create(saveFileDialogSetup.FileName);
                    // ASCII encoding: characters outside ASCII are written as '?'.
                    var stWriter = new StreamWriter(fsOut, Encoding.ASCII);
                    stWriter.Write(txtSetupListing.Text);
                    // Closing the writer flushes the text to the file stream.
                    stWriter.Close();
                    fsOut.Close();
                }
            }
            catch (Exception ex)
            {
                TekScopeUtility.StandardExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Enable/Disable widgets based on whether txtSetupListing is defined.
        /// </summary>
        private void txtSetupListing_TextChanged(object sender, EventArgs e)
        {
            // Save needs only text; Send also needs a valid resource. Clearing the text disables
            // both, which is how Get and resource changes turn them off.
            if (txtSetupListing.Text != null && txtSetupListing.Text != "")
            {
                btnSaveSetup.Enabled = true;
                if (InstRsrc.IsValid)
                {
                    btnSendSetup.Enabled = true;
                }
            }
            else
            {
                btnSaveSetup.Enabled = false;
                btnSendSetup.Enabled = false;
            }
        }

        /// <summary>
        /// Sets up the tab panel for the current instrument Resource.  This is
        /// called at tab panel load time and when a resource is selected.
        /// </summary>
        private void setupTabPanelForInstrRsrc()
        {
            // Clearing fires txtSetupListing_TextChanged only when the text actually changes, so
            // the explicit disables that follow still apply when it was already empty.
            txtSetupListing.Text = "";
            btnSaveSetup.Enabled = false;
            // Get is the only instrument action available with an empty listing, and only for a
            // valid resource.
            btnGetSetup.Enabled = InstRsrc.IsValid;
            btnSendSetup.Enabled = false;
        }

    }
}
