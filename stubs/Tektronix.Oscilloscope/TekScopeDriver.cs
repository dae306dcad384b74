// Stand-in for the oscilloscope maker's .NET driver library (namespace Tektronix.Oscilloscope):
// the driver, its subsystems and support types, speaking SCPI over an Ivi.Visa message-based session.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Ivi.Visa;

namespace Tektronix.Oscilloscope
{
    public enum TekScopeSeries { Unknown, DPO2000, MSO2000, DPO3000, MSO3000, MDO3000, DPO4000, MSO4000, MDO4000, DPO5000, MSO5000, DPO7000, DPO70000 }

    public enum TekScopeAcquisitioneState { Stop, Run }

    public enum TekScopeAcquisitionMode { TSM_Sample, TSM_PeakDetect, TSM_HiRes, TSM_Average, TSM_Envelope, TSM_WfmDB }

    public enum TekScopeTriggerMode { TM_AUTO, TM_NORMAL }

    public static class TekScopeDriverSupport
    {
        /// <summary>
        /// The series of a model name: DPO/MSO/MDO with a four-digit number (e.g. MDO3104 is
        /// MDO3000) and a five-digit 7xxxx number (DPO70000); Unknown otherwise.
        /// </summary>
        public static TekScopeSeries GetModelSeries(string model)
        {
            string name = (model ?? "").Trim().ToUpperInvariant();
            Match m = Regex.Match(name, @"^(DPO|MSO|MDO)([2-7])\d{3}[A-Z]?$");
            TekScopeSeries series;
            if (m.Success && Enum.TryParse(m.Groups[1].Value + m.Groups[2].Value + "000", out series))
                return series;
            return Regex.IsMatch(name, @"^(DPO|MSO|DSA)7\d{4}[A-Z]{0,2}$") ? TekScopeSeries.DPO70000 : TekScopeSeries.Unknown;
        }

        /// <summary>
        /// Readies a serial or socket session: replies end with a line feed, the input is cleared,
        /// and the scope answers queries without headers.
        /// </summary>
        public static void InitializeSerialSocketConnection(IMessageBasedSession session)
        {
            session.TerminationCharacter = (byte)'\n';
            session.TerminationCharacterEnabled = true;
            session.Clear();
            session.FormattedIO.WriteLine("HEADER 0;:VERBOSE 1");
        }
    }

    public class TekScopeIdentification
    {
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareRevision { get; set; }
        public string SoftwareRevision { get; set; }
        public TekScopeSeries Series { get; set; }
    }

    public class TekScopeCapabilities
    {
        public int NumAnalogChannels { get; set; }
        public int NumDigitalChannels { get; set; }
        public bool SupportsInkSaver { get; set; }
        public int NumMeasurements { get; set; }
        public bool SupportsFastAcq { get; set; }
        public bool SupportsFastFrame { get; set; }
    }

    public class TekScopeError
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }

    public class TekScopeInstrumentErrorException : Exception
    {
        public TekScopeInstrumentErrorException(List<TekScopeError> errors)
            : base("The instrument reported errors:" + Environment.NewLine + string.Join(Environment.NewLine, errors.Select(e => e.Message)))
        {
            Errors = errors;
        }

        public List<TekScopeError> Errors { get; }

        public string ListErrors() => string.Join(Environment.NewLine, Errors.Select(e => e.Message));
    }

    public class DataTransferProgressEventArgs : EventArgs
    {
        public DataTransferProgressEventArgs(int progress) { Progress = progress; }
        public int Progress { get; }
    }

    public class AnalogDataSourceDescriptor
    {
        public string SourceName { get; set; }
        public string Label { get; set; }
        public bool Enabled { get; set; }
    }

    public class TekScopeDriver : IDisposable
    {
        internal readonly object IoLock = new object();

        private TekScopeDriver(IMessageBasedSession session)
        {
            Session = session;
        }

        /// <summary>
        /// Opens the driver on an open session (which the caller keeps owning): identifies the
        /// scope, reads its capabilities and makes the subsystems it has. With idQuery, anything
        /// but a Tektronix scope of a known series is refused.
        /// </summary>
        public static TekScopeDriver OpenSession(IMessageBasedSession session, bool idQuery)
        {
            var driver = new TekScopeDriver(session);
            driver.Write("HEADER 0;:VERBOSE 1");
            string idn = driver.Query("*IDN?");
            string[] fields = idn.Split(',').Select(f => f.Trim()).Concat(Enumerable.Repeat("", 4)).ToArray();
            var id = new TekScopeIdentification
            {
                Manufacturer = fields[0], Model = fields[1], SerialNumber = fields[2],
                FirmwareRevision = fields[3], SoftwareRevision = fields[3],
                Series = TekScopeDriverSupport.GetModelSeries(fields[1])
            };
            if (idQuery && (idn.Split(',').Length != 4 || !id.Manufacturer.Equals("TEKTRONIX", StringComparison.OrdinalIgnoreCase) || id.Series == TekScopeSeries.Unknown))
                throw new NotSupportedException("The instrument is not a supported Tektronix oscilloscope: " + idn);
            driver.Identification = id;

            string series = id.Series.ToString();
            char number = series.FirstOrDefault(char.IsDigit);
            var caps = new TekScopeCapabilities
            {
                NumAnalogChannels = int.Parse(driver.Query("CONFIGURATION:ANALOG:NUMCHANNELS?"), CultureInfo.InvariantCulture),
                SupportsInkSaver = number != '7',
                NumMeasurements = number == '2' || number == '3' ? 4 : 8,
                SupportsFastAcq = number != '2' && id.Series != TekScopeSeries.Unknown,
                SupportsFastFrame = number == '5' || number == '7'
            };
            if (series.StartsWith("MSO") || series.StartsWith("MDO"))
                caps.NumDigitalChannels = int.Parse(driver.Query("CONFIGURATION:DIGITAL:NUMCHANNELS?"), CultureInfo.InvariantCulture);
            driver.Capabilities = caps;

            driver.Acquisition = new AcquisitionSubsystem(driver);
            driver.Horizontal = new HorizontalSubsystem(driver);
            driver.Trigger = new TriggerSubsystem(driver);
            driver.FastAcq = caps.SupportsFastAcq ? new FastAcqSubsystem(driver) : null;
            driver.FastFrameData = caps.SupportsFastFrame ? new FastFrameSubsystem(driver) : null;
            driver.HardCopy = new HardCopySubsystem(driver);
            driver.AnalogData = new AnalogDataSubsystem(driver);
            driver.DigitalData = caps.NumDigitalChannels > 0 ? new DigitalDataSubsystem(driver) : null;
            driver.MeasurementData = new MeasurementDataSubsystem(driver);
            return driver;
        }

        public IMessageBasedSession Session { get; }
        public TekScopeIdentification Identification { get; private set; }
        public TekScopeCapabilities Capabilities { get; private set; }
        public AcquisitionSubsystem Acquisition { get; private set; }
        public HorizontalSubsystem Horizontal { get; private set; }
        public TriggerSubsystem Trigger { get; private set; }
        public FastAcqSubsystem FastAcq { get; private set; }
        public FastFrameSubsystem FastFrameData { get; private set; }
        public HardCopySubsystem HardCopy { get; private set; }
        public AnalogDataSubsystem AnalogData { get; private set; }
        public DigitalDataSubsystem DigitalData { get; private set; }
        public MeasurementDataSubsystem MeasurementData { get; private set; }

        /// <summary>
        /// The scope's settings as one line of commands (SET?).
        /// </summary>
        public string QuerySetup()
        {
            lock (IoLock)
            {
                Session.FormattedIO.WriteLine("SET?");
                return Session.FormattedIO.ReadLine().Trim();
            }
        }

        /// <summary>
        /// Reads and clears the event status register and the event queue; returns the errors
        /// queued (empty when there are none).
        /// </summary>
        public List<TekScopeError> QueryError(out int count)
        {
            var errors = new List<TekScopeError>();
            lock (IoLock)
            {
                Query("*ESR?");
                foreach (Match m in Regex.Matches(Query("ALLEV?"), @"(-?\d+),""((?:[^""]|"""")*)"""))
                {
                    int code = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                    if (code != 0)
                        errors.Add(new TekScopeError { Code = code, Message = m.Groups[2].Value.Replace("\"\"", "\"") });
                }
            }
            count = errors.Count;
            return errors;
        }

        public void WaitForOperationComplete(int timeoutMs)
        {
            lock (IoLock)
            {
                int timeout = Session.TimeoutMilliseconds;
                Session.TimeoutMilliseconds = timeoutMs;
                try
                {
                    Query("*OPC?");
                }
                finally
                {
                    Session.TimeoutMilliseconds = timeout;
                }
            }
        }

        public void Dispose()
        {
            // The session belongs to the caller and stays open.
        }

        internal void Write(string command)
        {
            lock (IoLock) Session.FormattedIO.WriteLine(command);
        }

        /// <summary>
        /// Sends a query and returns its reply without a header, should the scope send one.
        /// </summary>
        internal string Query(string command)
        {
            lock (IoLock)
            {
                Session.FormattedIO.WriteLine(command);
                string reply = Session.FormattedIO.ReadLine().Trim();
                return reply.StartsWith(":") && reply.Contains(" ") ? reply.Substring(reply.IndexOf(' ') + 1) : reply;
            }
        }

        /// <summary>
        /// Sends a setting and throws TekScopeInstrumentErrorException when the scope reports errors.
        /// </summary>
        internal void Set(string command)
        {
            lock (IoLock)
            {
                Write(command);
                CheckErrors();
            }
        }

        internal void CheckErrors()
        {
            int count;
            List<TekScopeError> errors = QueryError(out count);
            if (count > 0)
                throw new TekScopeInstrumentErrorException(errors);
        }

        internal static bool IsOn(string reply) => reply == "1" || reply.Equals("ON", StringComparison.OrdinalIgnoreCase) || reply.Equals("RUN", StringComparison.OrdinalIgnoreCase);

        internal static string Unquote(string reply) => reply.Trim().Trim('"');

        /// <summary>
        /// Splits the replies to several queries sent in one line at the ';' outside quoted strings.
        /// </summary>
        internal static string[] SplitReplies(string reply) => Regex.Split(reply, ";(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
    }

    public class AcquisitionSubsystem
    {
        private static readonly string[] Modes = { "SAMPLE", "PEAKDETECT", "HIRES", "AVERAGE", "ENVELOPE", "WFMDB" };
        private readonly TekScopeDriver _driver;

        internal AcquisitionSubsystem(TekScopeDriver driver) { _driver = driver; }

        public TekScopeAcquisitioneState State
        {
            get { return TekScopeDriver.IsOn(_driver.Query("ACQUIRE:STATE?")) ? TekScopeAcquisitioneState.Run : TekScopeAcquisitioneState.Stop; }
            set { _driver.Set("ACQUIRE:STATE " + (value == TekScopeAcquisitioneState.Run ? "RUN" : "STOP")); }
        }

        public TekScopeAcquisitionMode Mode
        {
            get
            {
                string reply = _driver.Query("ACQUIRE:MODE?").ToUpperInvariant();
                int index = Array.FindIndex(Modes, m => m.StartsWith(reply));
                if (index < 0) throw new FormatException("Unexpected acquisition mode: " + reply);
                return (TekScopeAcquisitionMode)index;
            }
            set { _driver.Set("ACQUIRE:MODE " + Modes[(int)value]); }
        }

        public bool SingleSequence
        {
            get { return _driver.Query("ACQUIRE:STOPAFTER?").ToUpperInvariant().StartsWith("SEQ"); }
            set { _driver.Set("ACQUIRE:STOPAFTER " + (value ? "SEQUENCE" : "RUNSTOP")); }
        }

        public long NumAcquisitions => long.Parse(_driver.Query("ACQUIRE:NUMACQ?"), CultureInfo.InvariantCulture);
    }

    public class HorizontalSubsystem
    {
        private readonly TekScopeDriver _driver;

        internal HorizontalSubsystem(TekScopeDriver driver) { _driver = driver; }

        public long RecordLength
        {
            get { return (long)double.Parse(_driver.Query("HORIZONTAL:RECORDLENGTH?"), CultureInfo.InvariantCulture); }
            set { _driver.Set("HORIZONTAL:RECORDLENGTH " + value.ToString(CultureInfo.InvariantCulture)); }
        }
    }

    public class TriggerSubsystem
    {
        private readonly TekScopeDriver _driver;

        internal TriggerSubsystem(TekScopeDriver driver) { _driver = driver; }

        public TekScopeTriggerMode Mode
        {
            get { return _driver.Query("TRIGGER:A:MODE?").ToUpperInvariant().StartsWith("NORM") ? TekScopeTriggerMode.TM_NORMAL : TekScopeTriggerMode.TM_AUTO; }
            set { _driver.Set("TRIGGER:A:MODE " + (value == TekScopeTriggerMode.TM_NORMAL ? "NORMAL" : "AUTO")); }
        }
    }

    public class FastAcqSubsystem
    {
        private readonly TekScopeDriver _driver;

        internal FastAcqSubsystem(TekScopeDriver driver) { _driver = driver; }

        public bool State
        {
            get { return TekScopeDriver.IsOn(_driver.Query("FASTACQ:STATE?")); }
            set { _driver.Set("FASTACQ:STATE " + (value ? "ON" : "OFF")); }
        }
    }

    public class FastFrameSubsystem
    {
        private readonly TekScopeDriver _driver;

        internal FastFrameSubsystem(TekScopeDriver driver) { _driver = driver; }

        public bool FastFrameEnabled
        {
            get { return TekScopeDriver.IsOn(_driver.Query("HORIZONTAL:FASTFRAME:STATE?")); }
            set { _driver.Set("HORIZONTAL:FASTFRAME:STATE " + (value ? "ON" : "OFF")); }
        }
    }

    /// <summary>
    /// The asynchronous transfer pattern shared by the hard copy, waveform and measurement
    /// subsystems: a worker thread runs the transfer, raising DataTransferStarted, then
    /// DataTransferProgress (0..100), then DataTransferFinished, and calls the callback.
    /// </summary>
    public abstract class DataTransferSubsystem
    {
        private const int ChunkSize = 4096;
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        internal readonly TekScopeDriver Driver;

        internal DataTransferSubsystem(TekScopeDriver driver) { Driver = driver; }

        public event EventHandler<EventArgs> DataTransferStarted;
        public event EventHandler<DataTransferProgressEventArgs> DataTransferProgress;
        public event EventHandler<EventArgs> DataTransferFinished;

        /// <summary>
        /// Asks the transfer to stop; its End method then throws OperationCanceledException.
        /// </summary>
        public void AbortAsyncOperation(IAsyncResult ar)
        {
            var transfer = ar as Transfer;
            if (transfer != null) transfer.AbortRequested = true;
        }

        internal IAsyncResult BeginTransfer(Func<Transfer, object> work, AsyncCallback callback, object state)
        {
            var transfer = new Transfer(state);
            new Thread(() =>
            {
                try
                {
                    DataTransferStarted?.Invoke(this, EventArgs.Empty);
                    lock (Driver.IoLock)
                    {
                        int timeout = Driver.Session.TimeoutMilliseconds;
                        Driver.Session.TimeoutMilliseconds = Math.Max(timeout, 20000);
                        try
                        {
                            ReportProgress(transfer, 0);
                            transfer.Result = work(transfer);
                        }
                        finally
                        {
                            Driver.Session.TimeoutMilliseconds = timeout;
                        }
                    }
                    ReportProgress(transfer, 100);
                }
                catch (Exception ex)
                {
                    transfer.Error = ex;
                }
                try
                {
                    DataTransferFinished?.Invoke(this, EventArgs.Empty);
                }
                finally
                {
                    transfer.Complete();
                    callback?.Invoke(transfer);
                }
            }) { IsBackground = true, Name = GetType().Name + " transfer" }.Start();
            return transfer;
        }

        internal T EndTransfer<T>(IAsyncResult ar)
        {
            var transfer = (Transfer)ar;
            transfer.AsyncWaitHandle.WaitOne();
            if (transfer.AbortRequested && !(transfer.Error is OperationCanceledException))
                throw new OperationCanceledException("The transfer was aborted.");
            if (transfer.Error != null)
                ExceptionDispatchInfo.Capture(transfer.Error).Throw();
            return (T)transfer.Result;
        }

        internal void ReportProgress(Transfer transfer, int progress)
        {
            if (progress == transfer.LastProgress) return;
            transfer.LastProgress = progress;
            DataTransferProgress?.Invoke(this, new DataTransferProgressEventArgs(progress));
        }

        internal static void ThrowIfAborted(Transfer transfer)
        {
            if (transfer.AbortRequested) throw new OperationCanceledException("The transfer was aborted.");
        }

        /// <summary>
        /// Sends a query whose reply is a binary block (#&lt;n&gt;&lt;length&gt;&lt;bytes&gt;) and reads
        /// the block in chunks, reporting progress from..to. An abort between chunks reads the
        /// rest of the block away, so the session stays usable, and throws OperationCanceledException.
        /// </summary>
        internal byte[] QueryBlock(string query, Transfer transfer, int from, int to)
        {
            IMessageBasedSession session = Driver.Session;
            session.FormattedIO.WriteLine(query);
            bool terminated = session.TerminationCharacterEnabled;
            session.TerminationCharacterEnabled = false;
            try
            {
                while (session.RawIO.Read(1)[0] != (byte)'#') { }
                int digits = session.RawIO.Read(1)[0] - '0';
                long length = long.Parse(Latin1.GetString(session.RawIO.Read(digits)), CultureInfo.InvariantCulture);
                var data = new byte[length];
                long done = 0;
                while (done < length)
                {
                    if (transfer.AbortRequested)
                    {
                        while (done < length) done += session.RawIO.Read(Math.Min(65536, length - done)).Length;
                        session.RawIO.Read(1);
                        throw new OperationCanceledException("The transfer was aborted.");
                    }
                    byte[] chunk = session.RawIO.Read(Math.Min(ChunkSize, length - done));
                    Array.Copy(chunk, 0, data, done, chunk.Length);
                    done += chunk.Length;
                    ReportProgress(transfer, from + (int)((to - from) * done / length));
                }
                session.RawIO.Read(1);
                return data;
            }
            finally
            {
                session.TerminationCharacterEnabled = terminated;
            }
        }

        /// <summary>
        /// Points the waveform transfer at a source and reads its preamble.
        /// </summary>
        internal Data.WaveformHorizontal SetUpWaveform(string source, out double yMult, out double yOff, out double yZero, out string yUnits, out int bytesPerPoint)
        {
            long recordLength = Driver.Horizontal.RecordLength;
            Driver.Write("DATA:SOURCE " + source + ";:DATA:ENCDG RIBINARY;:DATA:START 1;:DATA:STOP " + recordLength.ToString(CultureInfo.InvariantCulture));
            Driver.CheckErrors();
            string[] p = TekScopeDriver.SplitReplies(Driver.Query("WFMOUTPRE:BYT_NR?;:WFMOUTPRE:NR_PT?;:WFMOUTPRE:XINCR?;:WFMOUTPRE:XZERO?;:WFMOUTPRE:XUNIT?;" +
                                      ":WFMOUTPRE:YMULT?;:WFMOUTPRE:YOFF?;:WFMOUTPRE:YZERO?;:WFMOUTPRE:YUNIT?"));
            Func<int, double> number = i => double.Parse(p[i], CultureInfo.InvariantCulture);
            bytesPerPoint = (int)number(0);
            yMult = number(5);
            yOff = number(6);
            yZero = number(7);
            yUnits = TekScopeDriver.Unquote(p[8]);
            return new Data.WaveformHorizontal { RecordLength = (long)number(1), XIncrement = number(2), XZero = number(3), XUnits = TekScopeDriver.Unquote(p[4]) };
        }

        internal sealed class Transfer : IAsyncResult
        {
            private readonly ManualResetEvent _done = new ManualResetEvent(false);

            public Transfer(object state) { AsyncState = state; }

            public object AsyncState { get; }
            public WaitHandle AsyncWaitHandle => _done;
            public bool CompletedSynchronously => false;
            public bool IsCompleted { get; private set; }
            public volatile bool AbortRequested;
            public object Result;
            public Exception Error;
            public int LastProgress = -1;

            public void Complete()
            {
                IsCompleted = true;
                _done.Set();
            }
        }
    }

    public class HardCopySubsystem : DataTransferSubsystem
    {
        internal HardCopySubsystem(TekScopeDriver driver) : base(driver) { }

        /// <summary>
        /// Fetches the screen image as PNG (HARDCOPY:DATA?), with ink saver when the scope has it.
        /// </summary>
        public IAsyncResult BeginFetchHardCopy(bool inkSaver, AsyncCallback callback, object state)
        {
            return BeginTransfer(transfer =>
            {
                if (Driver.Capabilities.SupportsInkSaver)
                    Driver.Write("SAVE:IMAGE:INKSAVER " + (inkSaver ? "ON" : "OFF"));
                Driver.Write("SAVE:IMAGE:FILEFORMAT PNG");
                Driver.CheckErrors();
                return new Data.HardCopy(QueryBlock("HARDCOPY:DATA?", transfer, 0, 100));
            }, callback, state);
        }

        public Data.HardCopy EndFetchHardCopy(IAsyncResult ar) => EndTransfer<Data.HardCopy>(ar);

        public Data.HardCopy FetchHardCopy(bool inkSaver) => EndFetchHardCopy(BeginFetchHardCopy(inkSaver, null, null));
    }

    public class AnalogDataSubsystem : DataTransferSubsystem
    {
        internal AnalogDataSubsystem(TekScopeDriver driver) : base(driver) { }

        /// <summary>
        /// The analog channels, each with its label (the channel name when it has none) and
        /// whether it is on.
        /// </summary>
        public List<AnalogDataSourceDescriptor> QueryAnalogSources()
        {
            int n = Driver.Capabilities.NumAnalogChannels;
            if (n == 0) return new List<AnalogDataSourceDescriptor>();
            string[] replies = TekScopeDriver.SplitReplies(Driver.Query(string.Join(";:", Enumerable.Range(1, n).Select(c => "SELECT:CH" + c + "?;:CH" + c + ":LABEL?"))));
            return Enumerable.Range(1, n).Select(c =>
            {
                string label = TekScopeDriver.Unquote(replies[2 * c - 1]);
                return new AnalogDataSourceDescriptor { SourceName = "CH" + c, Label = label == "" ? "CH" + c : label, Enabled = TekScopeDriver.IsOn(replies[2 * c - 2]) };
            }).ToList();
        }

        /// <summary>
        /// Fetches the whole record of each source (e.g. "CH1") as a 16-bit binary curve.
        /// </summary>
        public IAsyncResult BeginFetchAnalogWaveforms(IEnumerable<string> sourceNames, AsyncCallback callback, object state)
        {
            List<string> sources = sourceNames.Select(s => s.Trim().ToUpperInvariant()).ToList();
            return BeginTransfer(transfer =>
            {
                var waveforms = new List<Data.AnalogWaveform>();
                for (int k = 0; k < sources.Count; k++)
                {
                    ThrowIfAborted(transfer);
                    double yMult, yOff, yZero;
                    string yUnits;
                    int width;
                    Data.WaveformHorizontal horizontal = SetUpWaveform(sources[k], out yMult, out yOff, out yZero, out yUnits, out width);
                    byte[] raw = QueryBlock("CURVE?", transfer, k * 100 / sources.Count, (k + 1) * 100 / sources.Count);
                    var values = new double[raw.Length / width];
                    for (int i = 0; i < values.Length; i++)
                    {
                        int count = width == 2 ? (short)(raw[2 * i] << 8 | raw[2 * i + 1]) : (sbyte)raw[i];
                        values[i] = (count - yOff) * yMult + yZero;
                    }
                    horizontal.RecordLength = values.Length;
                    waveforms.Add(new Data.AnalogWaveform(sources[k], horizontal, yUnits, values));
                }
                return waveforms;
            }, callback, state);
        }

        public List<Data.AnalogWaveform> EndFetchAnalogWaveforms(IAsyncResult ar) => EndTransfer<List<Data.AnalogWaveform>>(ar);

        public List<Data.AnalogWaveform> FetchAnalogWaveforms(IEnumerable<string> sourceNames) => EndFetchAnalogWaveforms(BeginFetchAnalogWaveforms(sourceNames, null, null));
    }

    public class DigitalDataSubsystem : DataTransferSubsystem
    {
        internal DigitalDataSubsystem(TekScopeDriver driver) : base(driver) { }

        /// <summary>
        /// Fetches the digital lines as one waveform "DIGITAL" of 16-bit words (bit n is Dn),
        /// whose SignalCount reaches the highest line that is on; empty when none is on.
        /// </summary>
        public IAsyncResult BeginFetchDigitalWaveforms(AsyncCallback callback, object state)
        {
            return BeginTransfer(transfer =>
            {
                var waveforms = new List<Data.DigitalWaveform>();
                int n = Driver.Capabilities.NumDigitalChannels;
                string[] on = TekScopeDriver.SplitReplies(Driver.Query(string.Join(";:", Enumerable.Range(0, n).Select(d => "SELECT:D" + d + "?"))));
                int signalCount = Array.FindLastIndex(on, TekScopeDriver.IsOn) + 1;
                if (signalCount == 0) return waveforms;
                double yMult, yOff, yZero;
                string yUnits;
                int width;
                Data.WaveformHorizontal horizontal = SetUpWaveform("DIGITAL", out yMult, out yOff, out yZero, out yUnits, out width);
                byte[] raw = QueryBlock("CURVE?", transfer, 0, 100);
                var words = new ushort[raw.Length / 2];
                for (int i = 0; i < words.Length; i++)
                    words[i] = (ushort)(raw[2 * i] << 8 | raw[2 * i + 1]);
                horizontal.RecordLength = words.Length;
                waveforms.Add(new Data.DigitalWaveform("DIGITAL", signalCount, horizontal, words));
                return waveforms;
            }, callback, state);
        }

        public List<Data.DigitalWaveform> EndFetchDigitalWaveforms(IAsyncResult ar) => EndTransfer<List<Data.DigitalWaveform>>(ar);

        public List<Data.DigitalWaveform> FetchDigitalWaveforms() => EndFetchDigitalWaveforms(BeginFetchDigitalWaveforms(null, null));
    }

    public class MeasurementDataSubsystem : DataTransferSubsystem
    {
        internal MeasurementDataSubsystem(TekScopeDriver driver) : base(driver) { }

        /// <summary>
        /// Reads the measurement slots that are on: source, type, value (NaN when the scope
        /// cannot take it) and units.
        /// </summary>
        public IAsyncResult BeginFetchMeasurements(AsyncCallback callback, object state)
        {
            return BeginTransfer(transfer =>
            {
                var results = new List<Data.MeasurementResult>();
                int n = Driver.Capabilities.NumMeasurements;
                for (int m = 1; m <= n; m++)
                {
                    ThrowIfAborted(transfer);
                    string slot = "MEASUREMENT:MEAS" + m + ":";
                    string[] r = TekScopeDriver.SplitReplies(Driver.Query(slot + "STATE?;:" + slot + "SOURCE1?;:" + slot + "TYPE?"));
                    if (TekScopeDriver.IsOn(r[0]))
                    {
                        string[] v = TekScopeDriver.SplitReplies(Driver.Query(slot + "VALUE?;:" + slot + "UNITS?"));
                        double value = double.Parse(v[0], CultureInfo.InvariantCulture);
                        results.Add(new Data.MeasurementResult { Source = r[1], Type = r[2], Value = value >= 9.9e37 ? double.NaN : value, Units = TekScopeDriver.Unquote(v[1]) });
                    }
                    ReportProgress(transfer, m * 100 / n);
                }
                return results;
            }, callback, state);
        }

        public List<Data.MeasurementResult> EndFetchMeasurements(IAsyncResult ar) => EndTransfer<List<Data.MeasurementResult>>(ar);

        public List<Data.MeasurementResult> FetchMeasurements() => EndFetchMeasurements(BeginFetchMeasurements(null, null));
    }
}
