// Part of the stand-in for the oscilloscope driver library (Tektronix.Oscilloscope): the data logger.
// It runs on its own thread, arms the scope for single acquisitions and/or counts timer intervals,
// and on each event fetches the chosen items through the driver and writes them to files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Tektronix.Oscilloscope.Data;

namespace Tektronix.Oscilloscope
{
    public enum DataLoggerStopCondition { ManualStop, ElapsedTime, DateTime }

    public enum DataLoggerEventStatus { Waiting, Triggered, TimerElapsed }

    public enum DataLoggerStoppedReason { UserStopped, StopConditionMet, AcqLimitReached, ErrorOccured }

    public class DataLoggerTriggeredEventArgs : EventArgs
    {
        public DataLoggerTriggeredEventArgs(DataLoggerEventStatus status, ulong count) { EventStatus = status; EventCount = count; }
        public DataLoggerEventStatus EventStatus { get; }
        public ulong EventCount { get; }
    }

    public class DataLoggerStoppedEventArgs : EventArgs
    {
        public DataLoggerStoppedEventArgs(DataLoggerStoppedReason reason) { Reason = reason; }
        public DataLoggerStoppedReason Reason { get; }
    }

    public class TekScopeDataLogger : IDisposable
    {
        private const int SliceMs = 50;
        private readonly TekScopeDriver _driver;
        private Thread _thread;
        private volatile bool _running, _stopRequested;
        private ulong _eventCount;

        public TekScopeDataLogger(TekScopeDriver driver) { _driver = driver; }

        public bool SaveOnTrigger { get; set; }
        public bool SaveOnTimer { get; set; }
        public double TimerIntervalSeconds { get; set; }
        public TekScopeTriggerMode TriggerMode { get; set; }
        public bool SaveHardCopy { get; set; }
        public HardCopy.SaveFormat HardCopyFormat { get; set; }
        public bool InkSaver { get; set; }
        public bool SaveAnalogWaveforms { get; set; }
        public List<string> AnalogDataSources { get; } = new List<string>();
        public bool SaveDigitalWaveforms { get; set; }
        public bool SaveMeasurementData { get; set; }
        public bool MeasurementTimestampsIncludeSubseconds { get; set; }
        public bool AutoFetchDelay { get; set; }
        public int FetchDelayMs { get; set; }
        public DataLoggerStopCondition StopCondition { get; set; }
        public TimeSpan StopAfterTimeElapsed { get; set; }
        public DateTime StopAfterDateTime { get; set; }
        public ulong AcqLimit { get; set; }
        public bool StopAfterAcqLimit { get; set; }
        public string SaveLocation { get; set; }
        public string SaveBaseFilename { get; set; }
        public bool SaveIncludeDateTimeInFilename { get; set; }

        public bool IsRunning { get { return _running; } }

        public event EventHandler<EventArgs> DataLoggerArmed;
        public event EventHandler<DataLoggerTriggeredEventArgs> DataLoggerTriggered;
        public event EventHandler<DataLoggerStoppedEventArgs> DataLoggerStopped;
        public event EventHandler<EventArgs> HardCopyTransferStarted;
        public event EventHandler<EventArgs> AnalogWaveformTransferStarted;
        public event EventHandler<EventArgs> DigitalWaveformTransferStarted;
        public event EventHandler<EventArgs> MeasurementDataTransferStarted;

        public void StartDataLogging()
        {
            if (_running)
            {
                throw new InvalidOperationException("The data logger is already running.");
            }
            _stopRequested = false;
            _eventCount = 0;
            _running = true;
            _thread = new Thread(Run) { IsBackground = true, Name = "TekScopeDataLogger" };
            _thread.Start();
        }

        /// <summary>Asks the logger thread to stop; DataLoggerStopped reports when it has.</summary>
        public void StopDataLogging()
        {
            _stopRequested = true;
        }

        public void Dispose()
        {
            StopDataLogging();
            if (_thread != null && _thread != Thread.CurrentThread)
            {
                _thread.Join(10000);
            }
        }

        private void Run()
        {
            var reason = DataLoggerStoppedReason.UserStopped;
            var start = DateTime.Now;
            var nextTimer = start.AddSeconds(TimerIntervalSeconds);
            bool armed = false, announceWaiting = true;
            try
            {
                _driver.Trigger.Mode = TriggerMode;
                if (!SaveOnTrigger)
                {
                    RunContinuously();
                }
                while (true)
                {
                    if (_stopRequested)
                    {
                        reason = DataLoggerStoppedReason.UserStopped;
                        break;
                    }
                    if ((StopCondition == DataLoggerStopCondition.ElapsedTime && DateTime.Now - start >= StopAfterTimeElapsed) ||
                        (StopCondition == DataLoggerStopCondition.DateTime && DateTime.Now >= StopAfterDateTime))
                    {
                        reason = DataLoggerStoppedReason.StopConditionMet;
                        break;
                    }
                    if (StopAfterAcqLimit && _eventCount >= AcqLimit)
                    {
                        reason = DataLoggerStoppedReason.AcqLimitReached;
                        break;
                    }

                    if (SaveOnTrigger && !armed)
                    {
                        _driver.Acquisition.SingleSequence = true;
                        _driver.Acquisition.State = TekScopeAcquisitioneState.Run;
                        armed = true;
                        announceWaiting = false;
                        DataLoggerArmed?.Invoke(this, EventArgs.Empty);
                    }
                    else if (announceWaiting)
                    {
                        announceWaiting = false;
                        DataLoggerTriggered?.Invoke(this, new DataLoggerTriggeredEventArgs(DataLoggerEventStatus.Waiting, _eventCount));
                    }

                    var status = DataLoggerEventStatus.Waiting;
                    if (SaveOnTrigger && _driver.Acquisition.State == TekScopeAcquisitioneState.Stop)
                    {
                        status = DataLoggerEventStatus.Triggered;
                        armed = false;
                    }
                    else if (SaveOnTimer && DateTime.Now >= nextTimer)
                    {
                        status = DataLoggerEventStatus.TimerElapsed;
                        nextTimer = DateTime.Now.AddSeconds(TimerIntervalSeconds);
                    }
                    if (status == DataLoggerEventStatus.Waiting)
                    {
                        Thread.Sleep(SliceMs);
                        continue;
                    }

                    _eventCount++;
                    DataLoggerTriggered?.Invoke(this, new DataLoggerTriggeredEventArgs(status, _eventCount));
                    announceWaiting = true;
                    if (AutoFetchDelay)
                    {
                        // *OPC? waits for a pending acquisition, so not while still armed for one.
                        if (!armed)
                        {
                            _driver.WaitForOperationComplete(10000);
                        }
                    }
                    else if (!Wait(FetchDelayMs))
                    {
                        continue;
                    }
                    SaveItems(_eventCount - 1, DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                reason = DataLoggerStoppedReason.ErrorOccured;
                WriteLog(ex);
            }

            try
            {
                RunContinuously();
            }
            catch (Exception)
            {
                // The session may be gone (that may be why the run ended): nothing more to restore.
            }
            _running = false;
            DataLoggerStopped?.Invoke(this, new DataLoggerStoppedEventArgs(reason));
        }

        private void RunContinuously()
        {
            _driver.Acquisition.SingleSequence = false;
            _driver.Acquisition.State = TekScopeAcquisitioneState.Run;
        }

        /// <summary>Waits in small slices; false when a stop was asked meanwhile.</summary>
        private bool Wait(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!_stopRequested && DateTime.Now < end)
            {
                Thread.Sleep(SliceMs);
            }
            return !_stopRequested;
        }

        private void SaveItems(ulong n, DateTime time)
        {
            var stamp = SaveIncludeDateTimeInFilename ? "_" + time.ToString("yyyyMMdd_HHmmss") : "";
            Func<string, string, string> fileName = (dataType, ext) =>
                Path.Combine(SaveLocation, string.Format("{0}_{1:0000}_{2}{3}.{4}", SaveBaseFilename, n, dataType, stamp, ext));

            if (SaveHardCopy)
            {
                HardCopyTransferStarted?.Invoke(this, EventArgs.Empty);
                var ext = HardCopyFormat == HardCopy.SaveFormat.Bitmap ? "bmp" : HardCopyFormat == HardCopy.SaveFormat.Png ? "png" : "jpg";
                _driver.HardCopy.FetchHardCopy(InkSaver).SaveToFile(fileName("HardCopy", ext), HardCopyFormat);
            }
            if (SaveAnalogWaveforms && AnalogDataSources.Count > 0)
            {
                AnalogWaveformTransferStarted?.Invoke(this, EventArgs.Empty);
                var writer = new WaveformDataCsvWriter();
                foreach (var w in _driver.AnalogData.FetchAnalogWaveforms(AnalogDataSources))
                {
                    writer.AddAnalogWaveform(w);
                }
                writer.WriteCsv(fileName("Analog", "csv"), time);
            }
            if (SaveDigitalWaveforms && _driver.DigitalData != null)
            {
                DigitalWaveformTransferStarted?.Invoke(this, EventArgs.Empty);
                var waveforms = _driver.DigitalData.FetchDigitalWaveforms();
                if (waveforms.Count > 0)
                {
                    var writer = new WaveformDataCsvWriter();
                    waveforms.ForEach(writer.AddDigitalWaveform);
                    writer.WriteCsv(fileName("Digital", "csv"), time);
                }
            }
            if (SaveMeasurementData)
            {
                MeasurementDataTransferStarted?.Invoke(this, EventArgs.Empty);
                MeasurementResult.WriteCsv(fileName("Measurements", "csv"), _driver.MeasurementData.FetchMeasurements(), time, MeasurementTimestampsIncludeSubseconds);
            }
        }

        private void WriteLog(Exception ex)
        {
            try
            {
                File.AppendAllText(Path.Combine(SaveLocation, SaveBaseFilename + "_DataLoggerLog.txt"),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss}  Data logger stopped after event {1}: {2}: {3}{4}",
                        DateTime.Now, _eventCount, ex.GetType().Name, ex.Message, Environment.NewLine));
            }
            catch (Exception)
            {
                // No usable save location: the stop reason still tells the caller.
            }
        }
    }
}
