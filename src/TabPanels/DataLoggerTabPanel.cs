/*
 * Hosts a WinForms tab panel that collects data-logging settings, builds a TekScopeDataLogger from
 * them, and runs or stops it against the scope driver of the currently selected instrument
 * resource. The Start/Stop button, the public StartDataLogging and StopDataLogging methods, and
 * the host's big stop button all lead into btnStart_Click or btnStop_Click. The logger raises
 * status events from other threads; each handler re-posts itself to the UI thread before touching
 * controls. When the logger reports it has stopped, the panel disposes it, closes the instrument
 * resource and restores the idle layout. Analog channel choices come from querying the driver,
 * which rebuilds a filtered list that the options dialog edits on copies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tektronix.Oscilloscope;
using TekScopeUtility.Forms;
using TekScopeUtility.Controls;
using Tektronix.Oscilloscope.Data;
using System.IO;
using System.Threading;

namespace TekScopeUtility.TabPanels
{
    public class DataLoggerTabPanel : TekScopeUtilityTabPanel
    {
        // private fields
        private List<AnalogDataSourceDescriptor> _analogDataSourceDescriptors;
        /// <summary>
        /// Working list of analog sources the user can pick from. It never holds names containing
        /// "ref" in any letter case, is rebuilt whenever the descriptors change, and only its
        /// checked and enabled entries are passed to the logger at start.
        /// </summary>
        private List<DataSource> _analogDataSources;
        /// <summary>
        /// One dialog instance is reused on every open. Its refresh button stays disabled until an
        /// instrument resource is set up.
        /// </summary>
        private DataLogAnalogOptions _analogOptionsDialog;
        /// <summary>
        /// The logger for the current run. It is null before the first start, after a failed start
        /// and after a stop has been handled.
        /// </summary>
        private TekScopeDataLogger _dataLogger;

        // public events
        public event EventHandler<EventArgs> AnalogWaveformDataSourcesRefreshed;
        /// <summary>
        /// Raised only after StartDataLogging returns without throwing and the UI is switched to
        /// running mode.
        /// </summary>
        public event EventHandler<EventArgs> DataLoggingStarted;
        /// <summary>
        /// Raised both when a start attempt fails and when the logger reports that it stopped.
        /// </summary>
        public event EventHandler<EventArgs> DataLoggingStopped;

        public DataLoggerTabPanel()
        {
            InitializeComponent();

            // Initial capacity only; the list grows past 24 if more sources are reported.
            _analogDataSources = new List<DataSource>(24);
            _analogDataSources.Clear();

            _analogOptionsDialog = new DataLogAnalogOptions();
            _analogOptionsDialog.DataSources.Clear();
            // Refresh needs an open instrument; setupTabPanelForInstrRsrc turns this on once a
            // resource exists.
            _analogOptionsDialog.RefreshButtonEnabled = false;
            _analogOptionsDialog.RefreshButtonClick += _analogOptionsDialog_RefreshButtonClick;

            // Index 1 is the second format item, so the default hard-copy format is PNG.
            cmbxSaveItemHardCopyFormat.SelectedIndex = 1;
            // Index 0 is "Manual Stop", which also puts the tabless stop-condition control on its
            // "None" page.
            cmbxStopConditionStopAfter.SelectedIndex = 0;

            ttbcStopConditionsStopAfter.SelectedIndex = 0;

            // A saved default folder wins; an empty or missing setting falls back to the user's
            // Personal (Documents) folder.
            if (string.IsNullOrEmpty(Properties.Settings.Default.DefaultSaveLocationDataLogging))
            {
                txtSaveLocation.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else
            {
                txtSaveLocation.Text = Properties.Settings.Default.DefaultSaveLocationDataLogging;
            }

            // Deferred to Load because the handler reaches the host's big stop button and the
            // instrument resource, which are used after construction.
            Load += DataLoggerTabPanel_Load;
        }

        /// <summary>
        /// Setting this replaces the descriptor list and rebuilds the working source list. Any
        /// checks the user made in the options dialog are lost, since every source starts checked
        /// exactly when it is enabled.
        /// </summary>
        public List<AnalogDataSourceDescriptor> AnalogDataSources
        {
            get
            {
                return this._analogDataSourceDescriptors;
            }
            set
            {
                this._analogDataSourceDescriptors = value;
                this.reloadAnalogSourcesSelector();
            }
        }
        public bool DataLoggerRunning
        {
            get
            {
                // False when no logger exists, so callers need no null check.
                return !ReferenceEquals(_dataLogger, null) && _dataLogger.IsRunning;
            }
        }

        /// <summary>
        /// Stops a running logger before disposing it, then clears the field. When no logger exists
        /// the call does nothing, so it can run from both the error path and the stopped handler.
        /// </summary>
        public void CloseDataLogger()
        {
            if (!ReferenceEquals(_dataLogger, null))
            {
                if (_dataLogger.IsRunning)
                {
                    _dataLogger.StopDataLogging();
                }

                _dataLogger.Dispose();
                _dataLogger = null;
            }
        }

        /// <summary>
        /// Runs the full start path, including validation, the acquisition-mode checks and the UI
        /// switch, no matter which handler the Start/Stop button currently has.
        /// </summary>
        public void StartDataLogging()
        {
            btnStart_Click(this, new EventArgs());
        }

        /// <summary>
        /// Goes through btnStop_Click, so it expects a logger to exist.
        /// </summary>
        public void StopDataLogging()
        {
            btnStop_Click(this, new EventArgs());
        }

        private void DataLoggerTabPanel_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Skipped in the designer, where the host form is not available. The host's big
                // stop button then triggers the same stop path as this panel's button.
                this.TekScopeUtility.btnBigStopButton.Click += btnStop_Click;
            }

            setupTabPanelForInstrRsrc();
        }

        /// <summary>
        /// Selecting another resource resets the save-item checkboxes and may re-query analog
        /// sources.
        /// </summary>
        protected override void instRsrc_ResourceSelected(object sender, EventArgs e)
        {
            setupTabPanelForInstrRsrc();
        }

        /// <summary>
        /// Shared by both Save On checkboxes. With Trigger only, both sub-panels are disabled and
        /// the mode is forced to Normal. With Timer only, both are enabled. With both checked, only
        /// the timer panel is enabled and Normal is forced. With neither, both are disabled and
        /// Start is turned off. Auto trigger mode can therefore be chosen only in timer-only mode.
        /// </summary>
        private void ckbxSaveOnEvent_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbxSaveOnTrigger.Checked && !ckbxSaveOnTimer.Checked)
            {
                pnlSaveOnTimerSettings.Enabled = false;
                pnlSaveOnTriggerModeSettings.Enabled = false;
                radSaveOnTriggerModeNormal.Checked = true;
            }
            else if (!ckbxSaveOnTrigger.Checked && ckbxSaveOnTimer.Checked)
            {
                pnlSaveOnTimerSettings.Enabled = true;
                pnlSaveOnTriggerModeSettings.Enabled = true;
            }
            else if (ckbxSaveOnTrigger.Checked && ckbxSaveOnTimer.Checked)
            {
                pnlSaveOnTimerSettings.Enabled = true;
                pnlSaveOnTriggerModeSettings.Enabled = false;
                radSaveOnTriggerModeNormal.Checked = true;
            }
            else
            {
                pnlSaveOnTimerSettings.Enabled = false;
                pnlSaveOnTriggerModeSettings.Enabled = false;
            }

            configStartButtonEnabledState();
        }

        private void ckbxSaveItem_CheckedChanged(object sender, EventArgs e)
        {
            configStartButtonEnabledState();
        }

        /// <summary>
        /// Start needs three things: at least one Save On source, at least one save item that is
        /// both checked and enabled, and a valid instrument resource. A checked box that was
        /// disabled for this instrument does not count.
        /// </summary>
        private void configStartButtonEnabledState()
        {
            var saveOnValid = ckbxSaveOnTrigger.Checked || ckbxSaveOnTimer.Checked;
            var saveItemValid = (ckbxSaveItemHardCopy.Checked && ckbxSaveItemHardCopy.Enabled) ||
                (ckbxSaveItemAnalogWaveforms.Checked && ckbxSaveItemAnalogWaveforms.Enabled) ||
                (cbxSaveItemDigitalWaveforms.Checked && cbxSaveItemDigitalWaveforms.Enabled) ||
                (cbxSaveItemMeasurements.Checked && cbxSaveItemMeasurements.Enabled);
            btnStartStop.Enabled = saveOnValid && saveItemValid && InstRsrc.IsValid;
        }

        private void btnSaveItemAnalogSettings_Click(object sender, EventArgs e)
        {
            // The dialog edits copies, so Cancel leaves _analogDataSources untouched. OK replaces
            // the whole list with the dialog's entries.
            this._analogOptionsDialog.DataSources.Clear();
            foreach (DataSource oldDs in _analogDataSources)
            {
                DataSource newDs = new DataSource(oldDs.SourceName, oldDs.Label, oldDs.Enabled, oldDs.Checked);
                _analogOptionsDialog.DataSources.Add(newDs);
            }

            if (_analogOptionsDialog.ShowDialog() == DialogResult.OK)
            {
                this._analogDataSources.Clear();
                this._analogDataSources.AddRange(_analogOptionsDialog.DataSources);
            }
        }

        private void _analogOptionsDialog_RefreshButtonClick(object sender, EventArgs e)
        {
            // Re-queries the instrument, which rebuilds _analogDataSources. The dialog is then
            // refilled from that list, and each entry is checked only when its source is enabled.
            this.refreshAnalogDataSources();
            _analogOptionsDialog.DataSources.Clear();
            foreach (DataSource oldDS in _analogDataSources)
            {
                if (!oldDS.SourceName.ToLower().Contains("ref"))
                {
                    DataSource newDs = new DataSource(oldDS.SourceName, oldDS.Label, oldDS.Enabled, oldDS.Enabled);
                    _analogOptionsDialog.DataSources.Add(newDs);
                }
            }

            var handler = AnalogWaveformDataSourcesRefreshed;
            handler?.Invoke(this, new EventArgs());
        }

        private void ckbxFetchDelayAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking Auto enables the manual delay box, whose range is 0 to 10000 ms.
            nudFetchDelay.Enabled = !ckbxFetchDelayAuto.Checked;
            lblFetchDelayms.Enabled = !ckbxFetchDelayAuto.Checked;
        }

        private void cmbxStopCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo items and tab pages are in the same order: Manual Stop/None, Elapsed
            // Time/Duration, Date/Time/DateTime. The index is copied straight across.
            ttbcStopConditionsStopAfter.SelectedIndex = cmbxStopConditionStopAfter.SelectedIndex;

        }

        private void ckbxDateTimeInFilename_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbxDateTimeInFilename.Checked)
            {
                // The label shows the clock at the moment of toggling in yyyyMMdd_HHmmss form. It
                // does not update afterwards.
                lblExampleFilenameExample.Text = string.Format("BaseFilename_0000_DataType_{0}.ext", DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            }
            else
            {
                lblExampleFilenameExample.Text = "BaseFilename_0000_DataType.ext";
            }
        }

        private void btnSaveLocationBrowse_Click(object sender, EventArgs e)
        {
            // Opens the browser on the current folder. The text box is read-only, so this dialog
            // is the only way the user can change the location.
            folderBrowserDialog.SelectedPath = txtSaveLocation.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtSaveLocation.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (!checkResourceValid())
            {
                return;
            }
            // The button stays disabled during setup and is re-enabled at the end whether the
            // start succeeded or failed.
            btnStartStop.Enabled = false;
            // Pumps pending messages so the disabled button repaints before the blocking driver
            // calls.
            Application.DoEvents();

            try
            {
                InstRsrc.OpenScopeDriver();
                var scope = InstRsrc.ScopeDriver;

                // Check for unsupported acq modes
                if (ckbxSaveItemAnalogWaveforms.Checked)
                {
                    // The WfmDB check sits inside the FastAcq block, so it is skipped on
                    // instruments without FastAcq support.
                    if (scope.Capabilities.SupportsFastAcq && !ReferenceEquals(scope.FastAcq, null))
                    {
                        if (scope.FastAcq.State == true)
                        {
                            throw new NotSupportedException("FastAcq Mode is not supported.");
                        }
                        if (scope.Acquisition.Mode == TekScopeAcquisitionMode.TSM_WfmDB)
                        {
                            throw new NotSupportedException("WfmDB Mode is not supported.");
                        }
                    }
                    if (scope.Capabilities.SupportsFastFrame && !ReferenceEquals(scope.FastFrameData, null) && scope.FastFrameData.FastFrameEnabled)
                    {
                        throw new NotSupportedException("FastFrame Mode is not supported.");
                    }
                }

                // create instance of data logger
                _dataLogger = new TekScopeDataLogger(InstRsrc.ScopeDriver);

                // Save On Settings
                _dataLogger.SaveOnTrigger = ckbxSaveOnTrigger.Checked;
                _dataLogger.SaveOnTimer = ckbxSaveOnTimer.Checked;
                // Converts hours, minutes and seconds to one value in seconds. For example, 1 h 2
                // min 30 s gives 3600 + 120 + 30 = 3750. The up-down limits cap it at 23:59:59,
                // which is 86399 s.
                _dataLogger.TimerIntervalSeconds = Convert.ToDouble(nudTimerIntervalHours.Value) * 3600.0 + Convert.ToDouble(nudTimerIntervalMinutes.Value) * 60.0 + Convert.ToDouble(nudTimerIntervalSeconds.Value);
                if (radSaveOnTriggerModeAuto.Checked)
                {
                    _dataLogger.TriggerMode = TekScopeTriggerMode.TM_AUTO;
                }
                else
                {
                    _dataLogger.TriggerMode = TekScopeTriggerMode.TM_NORMAL;
                }
                _dataLogger.SaveHardCopy = ckbxSaveItemHardCopy.Checked;
                // The combo index is cast directly, so the order of the combo items decides which
                // SaveFormat value is used.
                _dataLogger.HardCopyFormat = (HardCopy.SaveFormat)cmbxSaveItemHardCopyFormat.SelectedIndex;
                // Ink saver is sent only when the instrument's capabilities enabled the checkbox.
                _dataLogger.InkSaver = cbxSaveItemHardCopyInkSaver.Checked && cbxSaveItemHardCopyInkSaver.Enabled;
                _dataLogger.SaveAnalogWaveforms = ckbxSaveItemAnalogWaveforms.Checked;
                _dataLogger.AnalogDataSources.Clear();
                foreach (DataSource ds in _analogDataSources)
                {
                    if (ds.Checked && ds.Enabled)
                    {
                        // Only source names are passed. Sources that are unchecked or disabled are
                        // skipped, so the list can end up empty.
                        _dataLogger.AnalogDataSources.Add(ds.SourceName);
                    }
                }
                _dataLogger.SaveDigitalWaveforms = cbxSaveItemDigitalWaveforms.Checked && cbxSaveItemDigitalWaveforms.Enabled;
                _dataLogger.SaveMeasurementData = cbxSaveItemMeasurements.Checked && cbxSaveItemMeasurements.Enabled;

                // Misc Settings
                _dataLogger.MeasurementTimestampsIncludeSubseconds = Properties.Settings.Default.DataLogMeasTimestampsSubseconds;
                _dataLogger.AutoFetchDelay = ckbxFetchDelayAuto.Checked;
                // The manual delay is copied even when Auto is checked.
                _dataLogger.FetchDelayMs = (int)nudFetchDelay.Value;

                // Stop Condition Settings
                _dataLogger.StopCondition = (DataLoggerStopCondition)cmbxStopConditionStopAfter.SelectedIndex;
                // Days run 0–365 and the other fields are within their usual ranges. For example,
                // 1, 2, 30, 0 gives 1.02:30:00.
                _dataLogger.StopAfterTimeElapsed = new TimeSpan((int)nudStopConditionDurationDays.Value, (int)nudStopConditionDurationHours.Value, (int)nudStopConditionDurationMinutes.Value, (int)nudStopConditionDurationSeconds.Value);
                // Elapsed time, date/time and acquisition limit are all passed whatever condition
                // is selected. The logger receives the selected condition separately.
                _dataLogger.StopAfterDateTime = dtpStopConditionDateTimeDateTime.Value;
                // The up-down control keeps this between 1 and 1,000,000.
                _dataLogger.AcqLimit = Convert.ToUInt64(nudStopConditionsLimitAcqCount.Value);
                _dataLogger.StopAfterAcqLimit = ckbxStopConditionsLimitAcqs.Checked;

                //Save File Options
                _dataLogger.SaveLocation = txtSaveLocation.Text;
                _dataLogger.SaveBaseFilename = txtBaseFilename.Text;
                _dataLogger.SaveIncludeDateTimeInFilename = ckbxDateTimeInFilename.Checked;

                // Handlers are attached before StartDataLogging so that events raised as logging
                // begins are not missed.
                _dataLogger.DataLoggerArmed += _dataLogger_DataLoggerArmed;
                _dataLogger.DataLoggerTriggered += _dataLogger_DataLoggerTriggered;
                _dataLogger.DataLoggerStopped += _dataLogger_DataLoggerStopped;
                _dataLogger.HardCopyTransferStarted += _dataLogger_HardCopyTransferStarted;
                _dataLogger.AnalogWaveformTransferStarted += _dataLogger_AnalogWaveformTransferStarted;
                _dataLogger.DigitalWaveformTransferStarted += _dataLogger_DigitalWaveformTransferStarted;
                _dataLogger.MeasurementDataTransferStarted += _dataLogger_MeasurementDataTransferStarted;

                _dataLogger.StartDataLogging();
                // Settings are locked while the logger runs and unlocked only by the stopped
                // handler or a failed start.
                grpSaveOn.Enabled = false;
                grpSaveItems.Enabled = false;
                grpStopConditions.Enabled = false;
                grpSaveFileOptions.Enabled = false;

                TekScopeUtility.btnBigStopButton.Enabled = true;
                TekScopeUtility.btnBigStopButton.Visible = true;
                TekScopeUtility.StatusStripStatusMsg.Text = "Data Logger Running";
                TekScopeUtility.StatusStripDataLoggerStatusLabel.Visible = true;
                // Shows "Stopped" until the first Armed or Triggered event updates it.
                TekScopeUtility.StatusStripDataLoggerStatusMsg.Text = "Stopped";
                TekScopeUtility.StatusStripDataLoggerStatusMsg.Visible = true;
                TekScopeUtility.StatusStripDataLoggerEventCountLabel.Visible = true;
                TekScopeUtility.StatusStripDataLoggerEventCount.Text = "0";
                TekScopeUtility.StatusStripDataLoggerEventCount.Visible = true;
                // The same button becomes Stop. The handler is swapped rather than added so that
                // one click never runs both paths; the stopped handler swaps it back.
                btnStartStop.Click -= btnStart_Click;
                btnStartStop.Text = "Stop";
                btnStartStop.Click += btnStop_Click;

                var handler = DataLoggingStarted;
                handler?.Invoke(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // Cleans up in a fixed order: the logger is disposed first, then the instrument
                // resource is closed. Listeners get DataLoggingStopped even though
                // DataLoggingStarted was never raised.
                TekScopeUtility.StandardExceptionHandler(ex);
                CloseDataLogger();
                InstRsrc.CloseResource();
                var dlStoppedHandler = DataLoggingStopped;
                dlStoppedHandler?.Invoke(this, new EventArgs());
                grpSaveOn.Enabled = true;
                grpSaveItems.Enabled = true;
                grpStopConditions.Enabled = true;
                grpSaveFileOptions.Enabled = true;
            }

            // Reached on both paths; after a successful start this enables the button as Stop.
            btnStartStop.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only requests a stop. The UI is restored later in _dataLogger_DataLoggerStopped,
            // which recomputes the button state.
            btnStartStop.Enabled = false;
            TekScopeUtility.btnBigStopButton.Enabled = false;
            _dataLogger.StopDataLogging();
        }

        // handlers for data logger

        private void _dataLogger_DataLoggerArmed(object sender, EventArgs e)
        {
            // check if invoke required
            if (this.InvokeRequired)
            {
                // Logger events may arrive on a worker thread. The same handler is queued on the
                // UI thread with BeginInvoke, which does not wait, and the worker call returns.
                var handler = new EventHandler<EventArgs>(_dataLogger_DataLoggerArmed);
                BeginInvoke(handler, sender, e);
                return;
            }

            TekScopeUtility.StatusStripDataLoggerStatusMsg.Text = "Armed";
        }

        private void _dataLogger_DataLoggerTriggered(object sender, DataLoggerTriggeredEventArgs e)
        {
            // check if invoke required
            if (this.InvokeRequired)
            {
                // Same UI-thread marshalling as the other logger handlers.
                var handler = new EventHandler<DataLoggerTriggeredEventArgs>(_dataLogger_DataLoggerTriggered);
                BeginInvoke(handler, sender, e);
                return;
            }

            // Indexed by the EventStatus value, so statuses 0, 1 and 2 must map in this order to
            // Waiting, Triggered and Timer Elapsed.
            string[] msg = {"Waiting", "Triggered", "Timer Elapsed"};

            TekScopeUtility.StatusStripDataLoggerStatusMsg.Text = msg[(int)e.EventStatus];
            // Shows the running event count reported by the logger.
            TekScopeUtility.StatusStripDataLoggerEventCount.Text = Convert.ToString(e.EventCount);
        }

        private void _dataLogger_DataLoggerStopped(object sender, DataLoggerStoppedEventArgs e)
        {
            // check if invoke required
            if (InvokeRequired)
            {
                // Same UI-thread marshalling; every cleanup below touches controls.
                var handler = new EventHandler<DataLoggerStoppedEventArgs>(_dataLogger_DataLoggerStopped);
                BeginInvoke(handler, sender, e);
                return;
            }

            // The logger is disposed and nulled before the resource is closed. After this,
            // DataLoggerRunning reports false.
            CloseDataLogger();
            InstRsrc.CloseResource();

            TekScopeUtility.StatusStripDataLoggerEventCountLabel.Visible = false;
            TekScopeUtility.StatusStripDataLoggerEventCount.Visible = false;
            TekScopeUtility.StatusStripDataLoggerStatusLabel.Visible = false;
            TekScopeUtility.StatusStripDataLoggerStatusMsg.Visible = false;
            TekScopeUtility.btnBigStopButton.Enabled = false;
            TekScopeUtility.btnBigStopButton.Visible = false;
            grpSaveOn.Enabled = true;
            grpSaveItems.Enabled = true;
            grpStopConditions.Enabled = true;
            grpSaveFileOptions.Enabled = true;
            // Recomputes Start's state instead of simply enabling it, since the resource or the
            // selections may no longer be valid.
            configStartButtonEnabledState();
            btnStartStop.Click -= btnStop_Click;
            btnStartStop.Text = "Start";
            btnStartStop.Click += btnStart_Click;
            TekScopeUtility.StatusStripStatusMsg.Text = "Data Logger Stopped";

            // Shown only for an error stop. Other stop reasons end silently apart from the status
            // text.
            if (e.Reason == DataLoggerStoppedReason.ErrorOccured)
            {
                MessageBox.Show("Data logger stopped due to error.  Please check the log file for details.", "Error occured during data logging", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            var dlStoppedHandler = DataLoggingStopped;
            dlStoppedHandler?.Invoke(this, new EventArgs());
        }

        // handlers for transfer functions, they are used purely for indicating current transfer in statusbar

        private void _dataLogger_MeasurementDataTransferStarted(object sender, EventArgs e)
        {
            // check if invoke required
            if (this.InvokeRequired)
            {
                // Same UI-thread marshalling; this and the next three handlers only change the
                // status text.
                var handler = new EventHandler<EventArgs>(_dataLogger_MeasurementDataTransferStarted);
                BeginInvoke(handler, sender, e);
                return;
            }

            TekScopeUtility.StatusStripDataLoggerStatusMsg.Text = "Fetching Meas. Data";
        }

        private void _dataLogger_DigitalWaveformTransferStarted(object sender, EventArgs e)
        {
            // check if invoke required
            if (this.InvokeRequired)
            {
                // Same UI-thread marshalling as above.
                var handler = new EventHandler<EventArgs>(_dataLogger_DigitalWaveformTransferStarted);
                BeginInvoke(handler, sender, e);
                return;
            }

            TekScopeUtility.StatusStripDataLoggerStatusMsg.Text = "Fetching Digital Data";
        }

        private void _dataLogger_AnalogWaveformTransferStarted(object sender, EventArgs e)
        {
            // check if invoke required
            if (this.InvokeRequired)
            {
                // Same UI-thread marshalling as above.
                var handler = new EventHandler<EventArgs>(_dataLogger_AnalogWaveformTransferStarted);
                BeginInvoke(handler, sender, e);
                return;
            }

            TekScopeUtility.StatusStripDataLoggerStatusMsg.Text = "Fetching Analog Data";
        }

        private void _dataLogger_HardCopyTransferStarted(object sender, EventArgs e)
        {
            // check if invoke required
            if (this.InvokeRequired)
            {
                // Same UI-thread marshalling as above.
                var handler = new EventHandler<EventArgs>(_dataLogger_HardCopyTransferStarted);
                BeginInvoke(handler, sender, e);
                return;
            }

            TekScopeUtility.StatusStripDataLoggerStatusMsg.Text = "Fetching HardCopy";
        }

        /// <summary>
        /// Opens the driver for one query and closes the resource in finally, even when the query
        /// throws. Errors are reported but not rethrown, so callers continue with the previous
        /// lists.
        /// </summary>
        private void refreshAnalogDataSources()
        {
            try
            {
                InstRsrc.OpenScopeDriver();

                // When the driver has no analog data object, the descriptors and the working list
                // stay as they were.
                if (InstRsrc.ScopeDriver.AnalogData != null)
                {
                    _analogDataSourceDescriptors = InstRsrc.ScopeDriver.AnalogData.QueryAnalogSources();
                    reloadAnalogSourcesSelector();
                }
            }
            catch (Exception ex)
            {
                TekScopeUtility.StandardExceptionHandler(ex);
            }
            finally
            {
                InstRsrc.CloseResource();
            }
        }

        private void reloadAnalogSourcesSelector()
        {
            // The list is cleared first, so null descriptors leave it empty rather than stale.
            this._analogDataSources.Clear();

            if (this._analogDataSourceDescriptors == null)
            {
                return;
            }
            foreach (var dsd in this._analogDataSourceDescriptors)
            {
                // Comparing on the lowercased name drops every source whose name contains "ref" in
                // any case.
                if (!dsd.SourceName.ToLower().Contains("ref"))
                {
                    // A new source starts checked exactly when it is enabled.
                    DataSource ds = new DataSource(dsd.SourceName, dsd.Label, dsd.Enabled, dsd.Enabled);
                    _analogDataSources.Add(ds);
                }
            }
        }

        private void setupTabPanelForInstrRsrc()
        {
            // With no resource, the controls keep their designer defaults, which leave the save
            // items disabled.
            if (InstRsrc != null)
            {
                ckbxSaveItemHardCopy.Enabled = true;
                // Each save item is unchecked again on every resource change, so earlier choices
                // do not carry over.
                ckbxSaveItemHardCopy.Checked = false;
                cbxSaveItemHardCopyInkSaver.Enabled = InstRsrc.Capabilities.SupportsInkSaver;
                ckbxSaveItemAnalogWaveforms.Enabled = true;
                ckbxSaveItemAnalogWaveforms.Checked = false;
                btnSaveItemAnalogSettings.Enabled = true;
                _analogOptionsDialog.RefreshButtonEnabled = true;
                // Digital waveforms are offered only when the instrument reports at least one
                // digital channel.
                cbxSaveItemDigitalWaveforms.Enabled = InstRsrc.Capabilities.NumDigitalChannels > 0;
                cbxSaveItemDigitalWaveforms.Checked = false;
                // A measurement count of -1 enables the option as well as any positive count.
                cbxSaveItemMeasurements.Enabled = (InstRsrc.Capabilities.NumMeasurements > 0 || InstRsrc.Capabilities.NumMeasurements == -1);
                cbxSaveItemMeasurements.Checked = false;

                configStartButtonEnabledState();

                // Skipped when a VISA session is already open, because refreshAnalogDataSources
                // opens and then closes the resource itself.
                if (InstRsrc.IsValid && !InstRsrc.IsVisaSessionOpen)
                {
                    refreshAnalogDataSources();
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the tooltip, before the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the checkbox, combo and button handlers
        /// used above. The Start/Stop button starts out disabled and wired to btnStart_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataLoggerTabPanel));
            this.grpSaveOn = new System.Windows.Forms.GroupBox();
            this.ckbxSaveOnTimer = new System.Windows.Forms.CheckBox();
            this.ckbxSaveOnTrigger = new System.Windows.Forms.CheckBox();
            this.pnlSaveOnTriggerModeSettings = new System.Windows.Forms.Panel();
            this.radSaveOnTriggerModeAuto = new System.Windows.Forms.RadioButton();
            this.lblSaveOnTriggerMode = new System.Windows.Forms.Label();
            this.radSaveOnTriggerModeNormal = new System.Windows.Forms.RadioButton();
            this.pnlSaveOnTimerSettings = new System.Windows.Forms.Panel();
            this.lblSaveOnTimerInterval = new System.Windows.Forms.Label();
            this.nudTimerIntervalMinutes = new System.Windows.Forms.NumericUpDown();
            this.nudTimerIntervalHours = new System.Windows.Forms.NumericUpDown();
            this.nudTimerIntervalSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblSaveOnTimerIntervalSeconds = new System.Windows.Forms.Label();
            this.lblSaveOnTimerIntervalMinutes = new System.Windows.Forms.Label();
            this.lblSaveOnTimerIntervalHours = new System.Windows.Forms.Label();
            this.grpSaveItems = new System.Windows.Forms.GroupBox();
            this.lblFetchDelayms = new System.Windows.Forms.Label();
            this.lblFetchDelay = new System.Windows.Forms.Label();
            this.ckbxFetchDelayAuto = new System.Windows.Forms.CheckBox();
            this.nudFetchDelay = new System.Windows.Forms.NumericUpDown();
            this.btnSaveItemAnalogSettings = new System.Windows.Forms.Button();
            this.lblSaveItemHardCopyFormat = new System.Windows.Forms.Label();
            this.cbxSaveItemMeasurements = new System.Windows.Forms.CheckBox();
            this.cbxSaveItemHardCopyInkSaver = new System.Windows.Forms.CheckBox();
            this.ckbxSaveItemHardCopy = new System.Windows.Forms.CheckBox();
            this.cbxSaveItemDigitalWaveforms = new System.Windows.Forms.CheckBox();
            this.ckbxSaveItemAnalogWaveforms = new System.Windows.Forms.CheckBox();
            this.cmbxSaveItemHardCopyFormat = new System.Windows.Forms.ComboBox();
            this.grpStopConditions = new System.Windows.Forms.GroupBox();
            this.ckbxStopConditionsLimitAcqs = new System.Windows.Forms.CheckBox();
            this.nudStopConditionsLimitAcqCount = new System.Windows.Forms.NumericUpDown();
            this.lblStopConditionsLimit = new System.Windows.Forms.Label();
            this.lblStopConditionsStopAfter = new System.Windows.Forms.Label();
            this.ttbcStopConditionsStopAfter = new TekScopeUtility.Controls.TablessTabControl();
            this.tabStopConditionNone = new System.Windows.Forms.TabPage();
            this.tabStopConditionDuration = new System.Windows.Forms.TabPage();
            this.nudStopConditionDurationHours = new System.Windows.Forms.NumericUpDown();
            this.nudStopConditionDurationDays = new System.Windows.Forms.NumericUpDown();
            this.nudStopConditionDurationMinutes = new System.Windows.Forms.NumericUpDown();
            this.nudStopConditionDurationSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblStopConditionDurationDays = new System.Windows.Forms.Label();
            this.lblStopConditionDurationHours = new System.Windows.Forms.Label();
            this.lblStopConditionDurationSeconds = new System.Windows.Forms.Label();
            this.lblStopConditionDurationMinutes = new System.Windows.Forms.Label();
            this.tabStopConditionDateTime = new System.Windows.Forms.TabPage();
            this.dtpStopConditionDateTimeDateTime = new System.Windows.Forms.DateTimePicker();
            this.lblStopConditionDateTimeStopDateTime = new System.Windows.Forms.Label();
            this.cmbxStopConditionStopAfter = new System.Windows.Forms.ComboBox();
            this.grpSaveFileOptions = new System.Windows.Forms.GroupBox();
            this.lblExampleFilenameExample = new System.Windows.Forms.Label();
            this.lblSaveLocation = new System.Windows.Forms.Label();
            this.lblExampleFilename = new System.Windows.Forms.Label();
            this.btnSaveLocationBrowse = new System.Windows.Forms.Button();
            this.ckbxDateTimeInFilename = new System.Windows.Forms.CheckBox();
            this.txtBaseFilename = new System.Windows.Forms.TextBox();
            this.lblBaseFilename = new System.Windows.Forms.Label();
            this.txtSaveLocation = new System.Windows.Forms.TextBox();
            this.btnStartStop = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.grpSaveOn.SuspendLayout();
            this.pnlSaveOnTriggerModeSettings.SuspendLayout();
            this.pnlSaveOnTimerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerIntervalMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerIntervalHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerIntervalSeconds)).BeginInit();
            this.grpSaveItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFetchDelay)).BeginInit();
            this.grpStopConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionsLimitAcqCount)).BeginInit();
            this.ttbcStopConditionsStopAfter.SuspendLayout();
            this.tabStopConditionDuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionDurationHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionDurationDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionDurationMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionDurationSeconds)).BeginInit();
            this.tabStopConditionDateTime.SuspendLayout();
            this.grpSaveFileOptions.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSaveOn
            // 
            this.grpSaveOn.Controls.Add(this.ckbxSaveOnTimer);
            this.grpSaveOn.Controls.Add(this.ckbxSaveOnTrigger);
            this.grpSaveOn.Controls.Add(this.pnlSaveOnTriggerModeSettings);
            this.grpSaveOn.Controls.Add(this.pnlSaveOnTimerSettings);
            this.grpSaveOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSaveOn.Location = new System.Drawing.Point(3, 6);
            this.grpSaveOn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.grpSaveOn.Name = "grpSaveOn";
            this.grpSaveOn.Size = new System.Drawing.Size(203, 205);
            this.grpSaveOn.TabIndex = 31;
            this.grpSaveOn.TabStop = false;
            this.grpSaveOn.Text = "Save On";
            // 
            // ckbxSaveOnTimer
            // 
            this.ckbxSaveOnTimer.AutoSize = true;
            this.ckbxSaveOnTimer.Location = new System.Drawing.Point(14, 39);
            this.ckbxSaveOnTimer.Name = "ckbxSaveOnTimer";
            this.ckbxSaveOnTimer.Size = new System.Drawing.Size(52, 17);
            this.ckbxSaveOnTimer.TabIndex = 29;
            this.ckbxSaveOnTimer.Text = "Timer";
            this.ckbxSaveOnTimer.UseVisualStyleBackColor = true;
            this.ckbxSaveOnTimer.CheckedChanged += new System.EventHandler(this.ckbxSaveOnEvent_CheckedChanged);
            // 
            // ckbxSaveOnTrigger
            // 
            this.ckbxSaveOnTrigger.AutoSize = true;
            this.ckbxSaveOnTrigger.Checked = true;
            this.ckbxSaveOnTrigger.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbxSaveOnTrigger.Location = new System.Drawing.Point(14, 19);
            this.ckbxSaveOnTrigger.Name = "ckbxSaveOnTrigger";
            this.ckbxSaveOnTrigger.Size = new System.Drawing.Size(59, 17);
            this.ckbxSaveOnTrigger.TabIndex = 28;
            this.ckbxSaveOnTrigger.Text = "Trigger";
            this.ckbxSaveOnTrigger.UseVisualStyleBackColor = true;
            this.ckbxSaveOnTrigger.CheckedChanged += new System.EventHandler(this.ckbxSaveOnEvent_CheckedChanged);
            // 
            // pnlSaveOnTriggerModeSettings
            // 
            this.pnlSaveOnTriggerModeSettings.Controls.Add(this.radSaveOnTriggerModeAuto);
            this.pnlSaveOnTriggerModeSettings.Controls.Add(this.lblSaveOnTriggerMode);
            this.pnlSaveOnTriggerModeSettings.Controls.Add(this.radSaveOnTriggerModeNormal);
            this.pnlSaveOnTriggerModeSettings.Enabled = false;
            this.pnlSaveOnTriggerModeSettings.Location = new System.Drawing.Point(14, 129);
            this.pnlSaveOnTriggerModeSettings.Name = "pnlSaveOnTriggerModeSettings";
            this.pnlSaveOnTriggerModeSettings.Size = new System.Drawing.Size(126, 65);
            this.pnlSaveOnTriggerModeSettings.TabIndex = 27;
            // 
            // radSaveOnTriggerModeAuto
            // 
            this.radSaveOnTriggerModeAuto.AutoSize = true;
            this.radSaveOnTriggerModeAuto.Location = new System.Drawing.Point(6, 25);
            this.radSaveOnTriggerModeAuto.Name = "radSaveOnTriggerModeAuto";
            this.radSaveOnTriggerModeAuto.Size = new System.Drawing.Size(47, 17);
            this.radSaveOnTriggerModeAuto.TabIndex = 23;
            this.radSaveOnTriggerModeAuto.Text = "Auto";
            this.radSaveOnTriggerModeAuto.UseVisualStyleBackColor = true;
            // 
            // lblSaveOnTriggerMode
            // 
            this.lblSaveOnTriggerMode.AutoSize = true;
            this.lblSaveOnTriggerMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveOnTriggerMode.Location = new System.Drawing.Point(3, 6);
            this.lblSaveOnTriggerMode.Name = "lblSaveOnTriggerMode";
            this.lblSaveOnTriggerMode.Size = new System.Drawing.Size(70, 13);
            this.lblSaveOnTriggerMode.TabIndex = 22;
            this.lblSaveOnTriggerMode.Text = "Trigger Mode";
            // 
            // radSaveOnTriggerModeNormal
            // 
            this.radSaveOnTriggerModeNormal.AutoSize = true;
            this.radSaveOnTriggerModeNormal.Checked = true;
            this.radSaveOnTriggerModeNormal.Location = new System.Drawing.Point(6, 47);
            this.radSaveOnTriggerModeNormal.Name = "radSaveOnTriggerModeNormal";
            this.radSaveOnTriggerModeNormal.Size = new System.Drawing.Size(58, 17);
            this.radSaveOnTriggerModeNormal.TabIndex = 24;
            this.radSaveOnTriggerModeNormal.TabStop = true;
            this.radSaveOnTriggerModeNormal.Text = "Normal";
            this.radSaveOnTriggerModeNormal.UseVisualStyleBackColor = true;
            // 
            // pnlSaveOnTimerSettings
            // 
            this.pnlSaveOnTimerSettings.Controls.Add(this.lblSaveOnTimerInterval);
            this.pnlSaveOnTimerSettings.Controls.Add(this.nudTimerIntervalMinutes);
            this.pnlSaveOnTimerSettings.Controls.Add(this.nudTimerIntervalHours);
            this.pnlSaveOnTimerSettings.Controls.Add(this.nudTimerIntervalSeconds);
            this.pnlSaveOnTimerSettings.Controls.Add(this.lblSaveOnTimerIntervalSeconds);
            this.pnlSaveOnTimerSettings.Controls.Add(this.lblSaveOnTimerIntervalMinutes);
            this.pnlSaveOnTimerSettings.Controls.Add(this.lblSaveOnTimerIntervalHours);
            this.pnlSaveOnTimerSettings.Enabled = false;
            this.pnlSaveOnTimerSettings.Location = new System.Drawing.Point(14, 62);
            this.pnlSaveOnTimerSettings.Name = "pnlSaveOnTimerSettings";
            this.pnlSaveOnTimerSettings.Size = new System.Drawing.Size(168, 66);
            this.pnlSaveOnTimerSettings.TabIndex = 26;
            // 
            // lblSaveOnTimerInterval
            // 
            this.lblSaveOnTimerInterval.AutoSize = true;
            this.lblSaveOnTimerInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveOnTimerInterval.Location = new System.Drawing.Point(3, 4);
            this.lblSaveOnTimerInterval.Name = "lblSaveOnTimerInterval";
            this.lblSaveOnTimerInterval.Size = new System.Drawing.Size(71, 13);
            this.lblSaveOnTimerInterval.TabIndex = 18;
            this.lblSaveOnTimerInterval.Text = "Timer Interval";
            // 
            // nudTimerIntervalMinutes
            // 
            this.nudTimerIntervalMinutes.Location = new System.Drawing.Point(57, 37);
            this.nudTimerIntervalMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudTimerIntervalMinutes.Name = "nudTimerIntervalMinutes";
            this.nudTimerIntervalMinutes.Size = new System.Drawing.Size(40, 20);
            this.nudTimerIntervalMinutes.TabIndex = 11;
            // 
            // nudTimerIntervalHours
            // 
            this.nudTimerIntervalHours.Location = new System.Drawing.Point(6, 37);
            this.nudTimerIntervalHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudTimerIntervalHours.Name = "nudTimerIntervalHours";
            this.nudTimerIntervalHours.Size = new System.Drawing.Size(40, 20);
            this.nudTimerIntervalHours.TabIndex = 10;
            // 
            // nudTimerIntervalSeconds
            // 
            this.nudTimerIntervalSeconds.Location = new System.Drawing.Point(108, 37);
            this.nudTimerIntervalSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudTimerIntervalSeconds.Name = "nudTimerIntervalSeconds";
            this.nudTimerIntervalSeconds.Size = new System.Drawing.Size(40, 20);
            this.nudTimerIntervalSeconds.TabIndex = 12;
            this.nudTimerIntervalSeconds.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblSaveOnTimerIntervalSeconds
            // 
            this.lblSaveOnTimerIntervalSeconds.AutoSize = true;
            this.lblSaveOnTimerIntervalSeconds.Location = new System.Drawing.Point(105, 21);
            this.lblSaveOnTimerIntervalSeconds.Name = "lblSaveOnTimerIntervalSeconds";
            this.lblSaveOnTimerIntervalSeconds.Size = new System.Drawing.Size(49, 13);
            this.lblSaveOnTimerIntervalSeconds.TabIndex = 16;
            this.lblSaveOnTimerIntervalSeconds.Text = "Seconds";
            // 
            // lblSaveOnTimerIntervalMinutes
            // 
            this.lblSaveOnTimerIntervalMinutes.AutoSize = true;
            this.lblSaveOnTimerIntervalMinutes.Location = new System.Drawing.Point(55, 21);
            this.lblSaveOnTimerIntervalMinutes.Name = "lblSaveOnTimerIntervalMinutes";
            this.lblSaveOnTimerIntervalMinutes.Size = new System.Drawing.Size(44, 13);
            this.lblSaveOnTimerIntervalMinutes.TabIndex = 15;
            this.lblSaveOnTimerIntervalMinutes.Text = "Minutes";
            // 
            // lblSaveOnTimerIntervalHours
            // 
            this.lblSaveOnTimerIntervalHours.AutoSize = true;
            this.lblSaveOnTimerIntervalHours.Location = new System.Drawing.Point(3, 21);
            this.lblSaveOnTimerIntervalHours.Name = "lblSaveOnTimerIntervalHours";
            this.lblSaveOnTimerIntervalHours.Size = new System.Drawing.Size(35, 13);
            this.lblSaveOnTimerIntervalHours.TabIndex = 14;
            this.lblSaveOnTimerIntervalHours.Text = "Hours";
            // 
            // grpSaveItems
            // 
            this.grpSaveItems.Controls.Add(this.lblFetchDelayms);
            this.grpSaveItems.Controls.Add(this.lblFetchDelay);
            this.grpSaveItems.Controls.Add(this.ckbxFetchDelayAuto);
            this.grpSaveItems.Controls.Add(this.nudFetchDelay);
            this.grpSaveItems.Controls.Add(this.btnSaveItemAnalogSettings);
            this.grpSaveItems.Controls.Add(this.lblSaveItemHardCopyFormat);
            this.grpSaveItems.Controls.Add(this.cbxSaveItemMeasurements);
            this.grpSaveItems.Controls.Add(this.cbxSaveItemHardCopyInkSaver);
            this.grpSaveItems.Controls.Add(this.ckbxSaveItemHardCopy);
            this.grpSaveItems.Controls.Add(this.cbxSaveItemDigitalWaveforms);
            this.grpSaveItems.Controls.Add(this.ckbxSaveItemAnalogWaveforms);
            this.grpSaveItems.Controls.Add(this.cmbxSaveItemHardCopyFormat);
            this.grpSaveItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSaveItems.Location = new System.Drawing.Point(215, 6);
            this.grpSaveItems.Margin = new System.Windows.Forms.Padding(6, 3, 6, 0);
            this.grpSaveItems.Name = "grpSaveItems";
            this.grpSaveItems.Size = new System.Drawing.Size(219, 205);
            this.grpSaveItems.TabIndex = 30;
            this.grpSaveItems.TabStop = false;
            this.grpSaveItems.Text = "Save Items";
            // 
            // lblFetchDelayms
            // 
            this.lblFetchDelayms.AutoSize = true;
            this.lblFetchDelayms.Enabled = false;
            this.lblFetchDelayms.Location = new System.Drawing.Point(146, 172);
            this.lblFetchDelayms.Name = "lblFetchDelayms";
            this.lblFetchDelayms.Size = new System.Drawing.Size(20, 13);
            this.lblFetchDelayms.TabIndex = 39;
            this.lblFetchDelayms.Text = "ms";
            // 
            // lblFetchDelay
            // 
            this.lblFetchDelay.AutoSize = true;
            this.lblFetchDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFetchDelay.Location = new System.Drawing.Point(8, 152);
            this.lblFetchDelay.Name = "lblFetchDelay";
            this.lblFetchDelay.Size = new System.Drawing.Size(64, 13);
            this.lblFetchDelay.TabIndex = 38;
            this.lblFetchDelay.Text = "Fetch Delay";
            this.toolTip.SetToolTip(this.lblFetchDelay, resources.GetString("lblFetchDelay.ToolTip"));
            // 
            // ckbxFetchDelayAuto
            // 
            this.ckbxFetchDelayAuto.AutoSize = true;
            this.ckbxFetchDelayAuto.Checked = true;
            this.ckbxFetchDelayAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbxFetchDelayAuto.Location = new System.Drawing.Point(11, 171);
            this.ckbxFetchDelayAuto.Name = "ckbxFetchDelayAuto";
            this.ckbxFetchDelayAuto.Size = new System.Drawing.Size(48, 17);
            this.ckbxFetchDelayAuto.TabIndex = 37;
            this.ckbxFetchDelayAuto.Text = "Auto";
            this.toolTip.SetToolTip(this.ckbxFetchDelayAuto, resources.GetString("ckbxFetchDelayAuto.ToolTip"));
            this.ckbxFetchDelayAuto.UseVisualStyleBackColor = true;
            this.ckbxFetchDelayAuto.CheckedChanged += new System.EventHandler(this.ckbxFetchDelayAuto_CheckedChanged);
            // 
            // nudFetchDelay
            // 
            this.nudFetchDelay.Enabled = false;
            this.nudFetchDelay.Location = new System.Drawing.Point(80, 170);
            this.nudFetchDelay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFetchDelay.Name = "nudFetchDelay";
            this.nudFetchDelay.Size = new System.Drawing.Size(65, 20);
            this.nudFetchDelay.TabIndex = 36;
            // 
            // btnSaveItemAnalogSettings
            // 
            this.btnSaveItemAnalogSettings.Enabled = false;
            this.btnSaveItemAnalogSettings.Location = new System.Drawing.Point(139, 74);
            this.btnSaveItemAnalogSettings.Name = "btnSaveItemAnalogSettings";
            this.btnSaveItemAnalogSettings.Size = new System.Drawing.Size(64, 23);
            this.btnSaveItemAnalogSettings.TabIndex = 35;
            this.btnSaveItemAnalogSettings.Text = "Settings...";
            this.btnSaveItemAnalogSettings.UseVisualStyleBackColor = true;
            this.btnSaveItemAnalogSettings.Click += new System.EventHandler(this.btnSaveItemAnalogSettings_Click);
            // 
            // lblSaveItemHardCopyFormat
            // 
            this.lblSaveItemHardCopyFormat.AutoSize = true;
            this.lblSaveItemHardCopyFormat.Location = new System.Drawing.Point(8, 43);
            this.lblSaveItemHardCopyFormat.Name = "lblSaveItemHardCopyFormat";
            this.lblSaveItemHardCopyFormat.Size = new System.Drawing.Size(42, 13);
            this.lblSaveItemHardCopyFormat.TabIndex = 34;
            this.lblSaveItemHardCopyFormat.Text = "Format:";
            // 
            // cbxSaveItemMeasurements
            // 
            this.cbxSaveItemMeasurements.AutoSize = true;
            this.cbxSaveItemMeasurements.Enabled = false;
            this.cbxSaveItemMeasurements.Location = new System.Drawing.Point(11, 124);
            this.cbxSaveItemMeasurements.Name = "cbxSaveItemMeasurements";
            this.cbxSaveItemMeasurements.Size = new System.Drawing.Size(95, 17);
            this.cbxSaveItemMeasurements.TabIndex = 33;
            this.cbxSaveItemMeasurements.Text = "Measurements";
            this.cbxSaveItemMeasurements.UseVisualStyleBackColor = true;
            this.cbxSaveItemMeasurements.CheckedChanged += new System.EventHandler(this.ckbxSaveItem_CheckedChanged);
            // 
            // cbxSaveItemHardCopyInkSaver
            // 
            this.cbxSaveItemHardCopyInkSaver.AutoSize = true;
            this.cbxSaveItemHardCopyInkSaver.Enabled = false;
            this.cbxSaveItemHardCopyInkSaver.Location = new System.Drawing.Point(109, 20);
            this.cbxSaveItemHardCopyInkSaver.Name = "cbxSaveItemHardCopyInkSaver";
            this.cbxSaveItemHardCopyInkSaver.Size = new System.Drawing.Size(72, 17);
            this.cbxSaveItemHardCopyInkSaver.TabIndex = 32;
            this.cbxSaveItemHardCopyInkSaver.Text = "Ink Saver";
            this.cbxSaveItemHardCopyInkSaver.UseVisualStyleBackColor = true;
            // 
            // ckbxSaveItemHardCopy
            // 
            this.ckbxSaveItemHardCopy.AutoSize = true;
            this.ckbxSaveItemHardCopy.Enabled = false;
            this.ckbxSaveItemHardCopy.Location = new System.Drawing.Point(11, 20);
            this.ckbxSaveItemHardCopy.Name = "ckbxSaveItemHardCopy";
            this.ckbxSaveItemHardCopy.Size = new System.Drawing.Size(76, 17);
            this.ckbxSaveItemHardCopy.TabIndex = 0;
            this.ckbxSaveItemHardCopy.Text = "Hard Copy";
            this.ckbxSaveItemHardCopy.UseVisualStyleBackColor = true;
            this.ckbxSaveItemHardCopy.CheckedChanged += new System.EventHandler(this.ckbxSaveItem_CheckedChanged);
            // 
            // cbxSaveItemDigitalWaveforms
            // 
            this.cbxSaveItemDigitalWaveforms.AutoSize = true;
            this.cbxSaveItemDigitalWaveforms.Enabled = false;
            this.cbxSaveItemDigitalWaveforms.Location = new System.Drawing.Point(11, 101);
            this.cbxSaveItemDigitalWaveforms.Name = "cbxSaveItemDigitalWaveforms";
            this.cbxSaveItemDigitalWaveforms.Size = new System.Drawing.Size(118, 17);
            this.cbxSaveItemDigitalWaveforms.TabIndex = 1;
            this.cbxSaveItemDigitalWaveforms.Text = "Digital Waveform(s)";
            this.cbxSaveItemDigitalWaveforms.UseVisualStyleBackColor = true;
            this.cbxSaveItemDigitalWaveforms.CheckedChanged += new System.EventHandler(this.ckbxSaveItem_CheckedChanged);
            // 
            // ckbxSaveItemAnalogWaveforms
            // 
            this.ckbxSaveItemAnalogWaveforms.AutoSize = true;
            this.ckbxSaveItemAnalogWaveforms.Enabled = false;
            this.ckbxSaveItemAnalogWaveforms.Location = new System.Drawing.Point(11, 78);
            this.ckbxSaveItemAnalogWaveforms.Name = "ckbxSaveItemAnalogWaveforms";
            this.ckbxSaveItemAnalogWaveforms.Size = new System.Drawing.Size(122, 17);
            this.ckbxSaveItemAnalogWaveforms.TabIndex = 1;
            this.ckbxSaveItemAnalogWaveforms.Text = "Analog Waveform(s)";
            this.ckbxSaveItemAnalogWaveforms.UseVisualStyleBackColor = true;
            this.ckbxSaveItemAnalogWaveforms.CheckedChanged += new System.EventHandler(this.ckbxSaveItem_CheckedChanged);
            // 
            // cmbxSaveItemHardCopyFormat
            // 
            this.cmbxSaveItemHardCopyFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxSaveItemHardCopyFormat.FormattingEnabled = true;
            this.cmbxSaveItemHardCopyFormat.Items.AddRange(new object[] {
            "Bitmap Image (.bmp)",
            "PNG Image (.png)",
            "JPEG Image (.jpg)"});
            this.cmbxSaveItemHardCopyFormat.Location = new System.Drawing.Point(53, 40);
            this.cmbxSaveItemHardCopyFormat.Name = "cmbxSaveItemHardCopyFormat";
            this.cmbxSaveItemHardCopyFormat.Size = new System.Drawing.Size(128, 21);
            this.cmbxSaveItemHardCopyFormat.TabIndex = 9;
            // 
            // grpStopConditions
            // 
            this.grpStopConditions.Controls.Add(this.ckbxStopConditionsLimitAcqs);
            this.grpStopConditions.Controls.Add(this.nudStopConditionsLimitAcqCount);
            this.grpStopConditions.Controls.Add(this.lblStopConditionsLimit);
            this.grpStopConditions.Controls.Add(this.lblStopConditionsStopAfter);
            this.grpStopConditions.Controls.Add(this.ttbcStopConditionsStopAfter);
            this.grpStopConditions.Controls.Add(this.cmbxStopConditionStopAfter);
            this.grpStopConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpStopConditions.Location = new System.Drawing.Point(443, 6);
            this.grpStopConditions.Margin = new System.Windows.Forms.Padding(3, 3, 6, 0);
            this.grpStopConditions.Name = "grpStopConditions";
            this.grpStopConditions.Size = new System.Drawing.Size(273, 205);
            this.grpStopConditions.TabIndex = 32;
            this.grpStopConditions.TabStop = false;
            this.grpStopConditions.Text = "Stop Conditions";
            // 
            // ckbxStopConditionsLimitAcqs
            // 
            this.ckbxStopConditionsLimitAcqs.AutoSize = true;
            this.ckbxStopConditionsLimitAcqs.Location = new System.Drawing.Point(22, 138);
            this.ckbxStopConditionsLimitAcqs.Name = "ckbxStopConditionsLimitAcqs";
            this.ckbxStopConditionsLimitAcqs.Size = new System.Drawing.Size(158, 17);
            this.ckbxStopConditionsLimitAcqs.TabIndex = 25;
            this.ckbxStopConditionsLimitAcqs.Text = "Limit Number of Acquisitions";
            this.ckbxStopConditionsLimitAcqs.UseVisualStyleBackColor = true;
            // 
            // nudStopConditionsLimitAcqCount
            // 
            this.nudStopConditionsLimitAcqCount.Location = new System.Drawing.Point(79, 161);
            this.nudStopConditionsLimitAcqCount.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudStopConditionsLimitAcqCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStopConditionsLimitAcqCount.Name = "nudStopConditionsLimitAcqCount";
            this.nudStopConditionsLimitAcqCount.Size = new System.Drawing.Size(87, 20);
            this.nudStopConditionsLimitAcqCount.TabIndex = 5;
            this.nudStopConditionsLimitAcqCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblStopConditionsLimit
            // 
            this.lblStopConditionsLimit.AutoSize = true;
            this.lblStopConditionsLimit.Location = new System.Drawing.Point(45, 163);
            this.lblStopConditionsLimit.Name = "lblStopConditionsLimit";
            this.lblStopConditionsLimit.Size = new System.Drawing.Size(31, 13);
            this.lblStopConditionsLimit.TabIndex = 17;
            this.lblStopConditionsLimit.Text = "Limit:";
            // 
            // lblStopConditionsStopAfter
            // 
            this.lblStopConditionsStopAfter.AutoSize = true;
            this.lblStopConditionsStopAfter.Location = new System.Drawing.Point(19, 20);
            this.lblStopConditionsStopAfter.Name = "lblStopConditionsStopAfter";
            this.lblStopConditionsStopAfter.Size = new System.Drawing.Size(54, 13);
            this.lblStopConditionsStopAfter.TabIndex = 8;
            this.lblStopConditionsStopAfter.Text = "Stop After";
            // 
            // ttbcStopConditionsStopAfter
            // 
            this.ttbcStopConditionsStopAfter.Controls.Add(this.tabStopConditionNone);
            this.ttbcStopConditionsStopAfter.Controls.Add(this.tabStopConditionDuration);
            this.ttbcStopConditionsStopAfter.Controls.Add(this.tabStopConditionDateTime);
            this.ttbcStopConditionsStopAfter.Location = new System.Drawing.Point(13, 56);
            this.ttbcStopConditionsStopAfter.Name = "ttbcStopConditionsStopAfter";
            this.ttbcStopConditionsStopAfter.SelectedIndex = 0;
            this.ttbcStopConditionsStopAfter.Size = new System.Drawing.Size(225, 76);
            this.ttbcStopConditionsStopAfter.TabIndex = 24;
            // 
            // tabStopConditionNone
            // 
            this.tabStopConditionNone.Location = new System.Drawing.Point(4, 22);
            this.tabStopConditionNone.Name = "tabStopConditionNone";
            this.tabStopConditionNone.Padding = new System.Windows.Forms.Padding(3);
            this.tabStopConditionNone.Size = new System.Drawing.Size(217, 50);
            this.tabStopConditionNone.TabIndex = 3;
            this.tabStopConditionNone.Text = "None";
            this.tabStopConditionNone.UseVisualStyleBackColor = true;
            // 
            // tabStopConditionDuration
            // 
            this.tabStopConditionDuration.Controls.Add(this.nudStopConditionDurationHours);
            this.tabStopConditionDuration.Controls.Add(this.nudStopConditionDurationDays);
            this.tabStopConditionDuration.Controls.Add(this.nudStopConditionDurationMinutes);
            this.tabStopConditionDuration.Controls.Add(this.nudStopConditionDurationSeconds);
            this.tabStopConditionDuration.Controls.Add(this.lblStopConditionDurationDays);
            this.tabStopConditionDuration.Controls.Add(this.lblStopConditionDurationHours);
            this.tabStopConditionDuration.Controls.Add(this.lblStopConditionDurationSeconds);
            this.tabStopConditionDuration.Controls.Add(this.lblStopConditionDurationMinutes);
            this.tabStopConditionDuration.Location = new System.Drawing.Point(4, 22);
            this.tabStopConditionDuration.Name = "tabStopConditionDuration";
            this.tabStopConditionDuration.Padding = new System.Windows.Forms.Padding(3);
            this.tabStopConditionDuration.Size = new System.Drawing.Size(217, 50);
            this.tabStopConditionDuration.TabIndex = 1;
            this.tabStopConditionDuration.Text = "Duration";
            this.tabStopConditionDuration.UseVisualStyleBackColor = true;
            // 
            // nudStopConditionDurationHours
            // 
            this.nudStopConditionDurationHours.Location = new System.Drawing.Point(65, 33);
            this.nudStopConditionDurationHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudStopConditionDurationHours.Name = "nudStopConditionDurationHours";
            this.nudStopConditionDurationHours.Size = new System.Drawing.Size(40, 20);
            this.nudStopConditionDurationHours.TabIndex = 10;
            // 
            // nudStopConditionDurationDays
            // 
            this.nudStopConditionDurationDays.Location = new System.Drawing.Point(6, 33);
            this.nudStopConditionDurationDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudStopConditionDurationDays.Name = "nudStopConditionDurationDays";
            this.nudStopConditionDurationDays.Size = new System.Drawing.Size(48, 20);
            this.nudStopConditionDurationDays.TabIndex = 9;
            // 
            // nudStopConditionDurationMinutes
            // 
            this.nudStopConditionDurationMinutes.Location = new System.Drawing.Point(116, 33);
            this.nudStopConditionDurationMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudStopConditionDurationMinutes.Name = "nudStopConditionDurationMinutes";
            this.nudStopConditionDurationMinutes.Size = new System.Drawing.Size(40, 20);
            this.nudStopConditionDurationMinutes.TabIndex = 11;
            this.nudStopConditionDurationMinutes.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // nudStopConditionDurationSeconds
            // 
            this.nudStopConditionDurationSeconds.Location = new System.Drawing.Point(167, 33);
            this.nudStopConditionDurationSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudStopConditionDurationSeconds.Name = "nudStopConditionDurationSeconds";
            this.nudStopConditionDurationSeconds.Size = new System.Drawing.Size(40, 20);
            this.nudStopConditionDurationSeconds.TabIndex = 12;
            // 
            // lblStopConditionDurationDays
            // 
            this.lblStopConditionDurationDays.AutoSize = true;
            this.lblStopConditionDurationDays.Location = new System.Drawing.Point(3, 17);
            this.lblStopConditionDurationDays.Name = "lblStopConditionDurationDays";
            this.lblStopConditionDurationDays.Size = new System.Drawing.Size(31, 13);
            this.lblStopConditionDurationDays.TabIndex = 13;
            this.lblStopConditionDurationDays.Text = "Days";
            // 
            // lblStopConditionDurationHours
            // 
            this.lblStopConditionDurationHours.AutoSize = true;
            this.lblStopConditionDurationHours.Location = new System.Drawing.Point(62, 17);
            this.lblStopConditionDurationHours.Name = "lblStopConditionDurationHours";
            this.lblStopConditionDurationHours.Size = new System.Drawing.Size(35, 13);
            this.lblStopConditionDurationHours.TabIndex = 14;
            this.lblStopConditionDurationHours.Text = "Hours";
            // 
            // lblStopConditionDurationSeconds
            // 
            this.lblStopConditionDurationSeconds.AutoSize = true;
            this.lblStopConditionDurationSeconds.Location = new System.Drawing.Point(164, 17);
            this.lblStopConditionDurationSeconds.Name = "lblStopConditionDurationSeconds";
            this.lblStopConditionDurationSeconds.Size = new System.Drawing.Size(49, 13);
            this.lblStopConditionDurationSeconds.TabIndex = 16;
            this.lblStopConditionDurationSeconds.Text = "Seconds";
            // 
            // lblStopConditionDurationMinutes
            // 
            this.lblStopConditionDurationMinutes.AutoSize = true;
            this.lblStopConditionDurationMinutes.Location = new System.Drawing.Point(113, 17);
            this.lblStopConditionDurationMinutes.Name = "lblStopConditionDurationMinutes";
            this.lblStopConditionDurationMinutes.Size = new System.Drawing.Size(44, 13);
            this.lblStopConditionDurationMinutes.TabIndex = 15;
            this.lblStopConditionDurationMinutes.Text = "Minutes";
            // 
            // tabStopConditionDateTime
            // 
            this.tabStopConditionDateTime.Controls.Add(this.dtpStopConditionDateTimeDateTime);
            this.tabStopConditionDateTime.Controls.Add(this.lblStopConditionDateTimeStopDateTime);
            this.tabStopConditionDateTime.Location = new System.Drawing.Point(4, 22);
            this.tabStopConditionDateTime.Name = "tabStopConditionDateTime";
            this.tabStopConditionDateTime.Padding = new System.Windows.Forms.Padding(3);
            this.tabStopConditionDateTime.Size = new System.Drawing.Size(217, 50);
            this.tabStopConditionDateTime.TabIndex = 2;
            this.tabStopConditionDateTime.Text = "DateTime";
            this.tabStopConditionDateTime.UseVisualStyleBackColor = true;
            // 
            // dtpStopConditionDateTimeDateTime
            // 
            this.dtpStopConditionDateTimeDateTime.CustomFormat = "ddd, MMM d, yyyy h:m:s tt";
            this.dtpStopConditionDateTimeDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStopConditionDateTimeDateTime.Location = new System.Drawing.Point(6, 33);
            this.dtpStopConditionDateTimeDateTime.Name = "dtpStopConditionDateTimeDateTime";
            this.dtpStopConditionDateTimeDateTime.Size = new System.Drawing.Size(201, 20);
            this.dtpStopConditionDateTimeDateTime.TabIndex = 6;
            this.dtpStopConditionDateTimeDateTime.Value = new System.DateTime(2017, 11, 1, 12, 12, 57, 0);
            // 
            // lblStopConditionDateTimeStopDateTime
            // 
            this.lblStopConditionDateTimeStopDateTime.AutoSize = true;
            this.lblStopConditionDateTimeStopDateTime.Location = new System.Drawing.Point(3, 17);
            this.lblStopConditionDateTimeStopDateTime.Name = "lblStopConditionDateTimeStopDateTime";
            this.lblStopConditionDateTimeStopDateTime.Size = new System.Drawing.Size(83, 13);
            this.lblStopConditionDateTimeStopDateTime.TabIndex = 18;
            this.lblStopConditionDateTimeStopDateTime.Text = "Stop Date/Time";
            // 
            // cmbxStopConditionStopAfter
            // 
            this.cmbxStopConditionStopAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxStopConditionStopAfter.DropDownWidth = 120;
            this.cmbxStopConditionStopAfter.FormattingEnabled = true;
            this.cmbxStopConditionStopAfter.Items.AddRange(new object[] {
            "Manual Stop",
            "Elapsed Time",
            "Date/Time"});
            this.cmbxStopConditionStopAfter.Location = new System.Drawing.Point(19, 35);
            this.cmbxStopConditionStopAfter.Name = "cmbxStopConditionStopAfter";
            this.cmbxStopConditionStopAfter.Size = new System.Drawing.Size(120, 21);
            this.cmbxStopConditionStopAfter.TabIndex = 7;
            this.cmbxStopConditionStopAfter.SelectedIndexChanged += new System.EventHandler(this.cmbxStopCondition_SelectedIndexChanged);
            // 
            // grpSaveFileOptions
            // 
            this.tableLayoutPanel.SetColumnSpan(this.grpSaveFileOptions, 3);
            this.grpSaveFileOptions.Controls.Add(this.lblExampleFilenameExample);
            this.grpSaveFileOptions.Controls.Add(this.lblSaveLocation);
            this.grpSaveFileOptions.Controls.Add(this.lblExampleFilename);
            this.grpSaveFileOptions.Controls.Add(this.btnSaveLocationBrowse);
            this.grpSaveFileOptions.Controls.Add(this.ckbxDateTimeInFilename);
            this.grpSaveFileOptions.Controls.Add(this.txtBaseFilename);
            this.grpSaveFileOptions.Controls.Add(this.lblBaseFilename);
            this.grpSaveFileOptions.Controls.Add(this.txtSaveLocation);
            this.grpSaveFileOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSaveFileOptions.Location = new System.Drawing.Point(3, 214);
            this.grpSaveFileOptions.Margin = new System.Windows.Forms.Padding(3, 3, 6, 2);
            this.grpSaveFileOptions.Name = "grpSaveFileOptions";
            this.grpSaveFileOptions.Padding = new System.Windows.Forms.Padding(0);
            this.grpSaveFileOptions.Size = new System.Drawing.Size(713, 118);
            this.grpSaveFileOptions.TabIndex = 33;
            this.grpSaveFileOptions.TabStop = false;
            this.grpSaveFileOptions.Text = "Save File Options";
            // 
            // lblExampleFilenameExample
            // 
            this.lblExampleFilenameExample.AutoSize = true;
            this.lblExampleFilenameExample.Location = new System.Drawing.Point(104, 78);
            this.lblExampleFilenameExample.Name = "lblExampleFilenameExample";
            this.lblExampleFilenameExample.Size = new System.Drawing.Size(173, 13);
            this.lblExampleFilenameExample.TabIndex = 4;
            this.lblExampleFilenameExample.Text = "BaseFilename_0000_DataType.ext";
            // 
            // lblSaveLocation
            // 
            this.lblSaveLocation.AutoSize = true;
            this.lblSaveLocation.Location = new System.Drawing.Point(8, 25);
            this.lblSaveLocation.Name = "lblSaveLocation";
            this.lblSaveLocation.Size = new System.Drawing.Size(79, 13);
            this.lblSaveLocation.TabIndex = 29;
            this.lblSaveLocation.Text = "Save Location:";
            // 
            // lblExampleFilename
            // 
            this.lblExampleFilename.AutoSize = true;
            this.lblExampleFilename.Location = new System.Drawing.Point(8, 78);
            this.lblExampleFilename.Name = "lblExampleFilename";
            this.lblExampleFilename.Size = new System.Drawing.Size(95, 13);
            this.lblExampleFilename.TabIndex = 3;
            this.lblExampleFilename.Text = "Example Filename:";
            // 
            // btnSaveLocationBrowse
            // 
            this.btnSaveLocationBrowse.Location = new System.Drawing.Point(613, 23);
            this.btnSaveLocationBrowse.Name = "btnSaveLocationBrowse";
            this.btnSaveLocationBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnSaveLocationBrowse.TabIndex = 28;
            this.btnSaveLocationBrowse.Text = "Browse...";
            this.btnSaveLocationBrowse.UseVisualStyleBackColor = true;
            this.btnSaveLocationBrowse.Click += new System.EventHandler(this.btnSaveLocationBrowse_Click);
            // 
            // ckbxDateTimeInFilename
            // 
            this.ckbxDateTimeInFilename.AutoSize = true;
            this.ckbxDateTimeInFilename.Location = new System.Drawing.Point(402, 52);
            this.ckbxDateTimeInFilename.Name = "ckbxDateTimeInFilename";
            this.ckbxDateTimeInFilename.Size = new System.Drawing.Size(171, 17);
            this.ckbxDateTimeInFilename.TabIndex = 2;
            this.ckbxDateTimeInFilename.Text = "Include Date/Time in Filename";
            this.ckbxDateTimeInFilename.UseVisualStyleBackColor = true;
            this.ckbxDateTimeInFilename.CheckedChanged += new System.EventHandler(this.ckbxDateTimeInFilename_CheckedChanged);
            // 
            // txtBaseFilename
            // 
            this.txtBaseFilename.Location = new System.Drawing.Point(96, 53);
            this.txtBaseFilename.Name = "txtBaseFilename";
            this.txtBaseFilename.Size = new System.Drawing.Size(290, 20);
            this.txtBaseFilename.TabIndex = 0;
            this.txtBaseFilename.Text = "DataLog";
            // 
            // lblBaseFilename
            // 
            this.lblBaseFilename.AutoSize = true;
            this.lblBaseFilename.Location = new System.Drawing.Point(8, 53);
            this.lblBaseFilename.Name = "lblBaseFilename";
            this.lblBaseFilename.Size = new System.Drawing.Size(79, 13);
            this.lblBaseFilename.TabIndex = 1;
            this.lblBaseFilename.Text = "Base Filename:";
            // 
            // txtSaveLocation
            // 
            this.txtSaveLocation.Location = new System.Drawing.Point(96, 25);
            this.txtSaveLocation.Name = "txtSaveLocation";
            this.txtSaveLocation.ReadOnly = true;
            this.txtSaveLocation.Size = new System.Drawing.Size(511, 20);
            this.txtSaveLocation.TabIndex = 27;
            this.txtSaveLocation.Text = "C:\\Temp";
            // 
            // btnStartStop
            // 
            this.btnStartStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartStop.Enabled = false;
            this.btnStartStop.Location = new System.Drawing.Point(641, 338);
            this.btnStartStop.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(75, 23);
            this.btnStartStop.TabIndex = 35;
            this.btnStartStop.Text = "Start";
            this.btnStartStop.UseVisualStyleBackColor = true;
            this.btnStartStop.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 100;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.grpSaveOn, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.btnStartStop, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.grpStopConditions, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.grpSaveFileOptions, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.grpSaveItems, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(722, 364);
            this.tableLayoutPanel.TabIndex = 36;
            // 
            // DataLoggerTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DataLoggerTabPanel";
            this.grpSaveOn.ResumeLayout(false);
            this.grpSaveOn.PerformLayout();
            this.pnlSaveOnTriggerModeSettings.ResumeLayout(false);
            this.pnlSaveOnTriggerModeSettings.PerformLayout();
            this.pnlSaveOnTimerSettings.ResumeLayout(false);
            this.pnlSaveOnTimerSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerIntervalMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerIntervalHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimerIntervalSeconds)).EndInit();
            this.grpSaveItems.ResumeLayout(false);
            this.grpSaveItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFetchDelay)).EndInit();
            this.grpStopConditions.ResumeLayout(false);
            this.grpStopConditions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionsLimitAcqCount)).EndInit();
            this.ttbcStopConditionsStopAfter.ResumeLayout(false);
            this.tabStopConditionDuration.ResumeLayout(false);
            this.tabStopConditionDuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionDurationHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionDurationDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionDurationMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopConditionDurationSeconds)).EndInit();
            this.tabStopConditionDateTime.ResumeLayout(false);
            this.tabStopConditionDateTime.PerformLayout();
            this.grpSaveFileOptions.ResumeLayout(false);
            this.grpSaveFileOptions.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The designer container; the tooltip is registered with it so that Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpSaveOn;
        private System.Windows.Forms.CheckBox ckbxSaveOnTimer;
        private System.Windows.Forms.CheckBox ckbxSaveOnTrigger;
        private System.Windows.Forms.Panel pnlSaveOnTriggerModeSettings;
        private System.Windows.Forms.RadioButton radSaveOnTriggerModeAuto;
        private System.Windows.Forms.Label lblSaveOnTriggerMode;
        private System.Windows.Forms.RadioButton radSaveOnTriggerModeNormal;
        private System.Windows.Forms.Panel pnlSaveOnTimerSettings;
        private System.Windows.Forms.Label lblSaveOnTimerInterval;
        private System.Windows.Forms.NumericUpDown nudTimerIntervalMinutes;
        private System.Windows.Forms.NumericUpDown nudTimerIntervalHours;
        private System.Windows.Forms.NumericUpDown nudTimerIntervalSeconds;
        private System.Windows.Forms.Label lblSaveOnTimerIntervalSeconds;
        private System.Windows.Forms.Label lblSaveOnTimerIntervalMinutes;
        private System.Windows.Forms.Label lblSaveOnTimerIntervalHours;
        private System.Windows.Forms.GroupBox grpSaveItems;
        private System.Windows.Forms.Label lblFetchDelayms;
        private System.Windows.Forms.Label lblFetchDelay;
        private System.Windows.Forms.CheckBox ckbxFetchDelayAuto;
        private System.Windows.Forms.NumericUpDown nudFetchDelay;
        private System.Windows.Forms.Button btnSaveItemAnalogSettings;
        private System.Windows.Forms.Label lblSaveItemHardCopyFormat;
        private System.Windows.Forms.CheckBox cbxSaveItemMeasurements;
        private System.Windows.Forms.CheckBox cbxSaveItemHardCopyInkSaver;
        private System.Windows.Forms.CheckBox ckbxSaveItemHardCopy;
        private System.Windows.Forms.CheckBox cbxSaveItemDigitalWaveforms;
        private System.Windows.Forms.CheckBox ckbxSaveItemAnalogWaveforms;
        private System.Windows.Forms.ComboBox cmbxSaveItemHardCopyFormat;
        private System.Windows.Forms.GroupBox grpStopConditions;
        private System.Windows.Forms.CheckBox ckbxStopConditionsLimitAcqs;
        private System.Windows.Forms.NumericUpDown nudStopConditionsLimitAcqCount;
        private System.Windows.Forms.Label lblStopConditionsLimit;
        private System.Windows.Forms.Label lblStopConditionsStopAfter;
        /// <summary>
        /// Shows the page whose index matches the stop-condition combo.
        /// </summary>
        private TekScopeUtility.Controls.TablessTabControl ttbcStopConditionsStopAfter;
        private System.Windows.Forms.TabPage tabStopConditionNone;
        private System.Windows.Forms.TabPage tabStopConditionDuration;
        private System.Windows.Forms.NumericUpDown nudStopConditionDurationHours;
        private System.Windows.Forms.NumericUpDown nudStopConditionDurationDays;
        private System.Windows.Forms.NumericUpDown nudStopConditionDurationMinutes;
        private System.Windows.Forms.NumericUpDown nudStopConditionDurationSeconds;
        private System.Windows.Forms.Label lblStopConditionDurationDays;
        private System.Windows.Forms.Label lblStopConditionDurationHours;
        private System.Windows.Forms.Label lblStopConditionDurationSeconds;
        private System.Windows.Forms.Label lblStopConditionDurationMinutes;
        private System.Windows.Forms.TabPage tabStopConditionDateTime;
        private System.Windows.Forms.DateTimePicker dtpStopConditionDateTimeDateTime;
        private System.Windows.Forms.Label lblStopConditionDateTimeStopDateTime;
        private System.Windows.Forms.ComboBox cmbxStopConditionStopAfter;
        private System.Windows.Forms.GroupBox grpSaveFileOptions;
        private System.Windows.Forms.Label lblExampleFilenameExample;
        private System.Windows.Forms.Label lblSaveLocation;
        private System.Windows.Forms.Label lblExampleFilename;
        private System.Windows.Forms.Button btnSaveLocationBrowse;
        private System.Windows.Forms.CheckBox ckbxDateTimeInFilename;
        private System.Windows.Forms.TextBox txtBaseFilename;
        private System.Windows.Forms.Label lblBaseFilename;
        private System.Windows.Forms.TextBox txtSaveLocation;
        /// <summary>
        /// Its Click handler is switched between btnStart_Click and btnStop_Click as logging starts
        /// and stops.
        /// </summary>
        private System.Windows.Forms.Button btnStartStop;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
