// Stand-in for the oscilloscope itself: the simulated instrument's settings, its SCPI command set,
// its signals, measurements, acquisitions and screen image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace ScopeSimulator
{
    internal class Instrument
    {
        private const double CountsPerDiv = 6400;   // 16-bit samples: 25 * 256 counts a division
        private const double NoValue = 9.91E37;     // the value of a measurement that cannot be taken
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private static readonly string[] MeasTypes = { "FREQuency", "PK2Pk", "MEAN", "AMPlitude", "PERIod", "RMS", "MAXimum", "MINImum" };

        private class Setting
        {
            public string Spec, Key, Default, Value;
            public char Kind;            // B bool, E enum, I integer, F float, S quoted string
            public double Min, Max;
            public string[] Options;
            public bool Listed;          // listed by SET? and reset by *RST
        }

        private delegate object Handler(List<int> nums, string args, string command);

        private readonly object _lock = new object();
        private readonly string _model;
        private readonly int _analog, _digital;
        private readonly List<Setting> _settings = new List<Setting>();
        private readonly Dictionary<string, Setting> _byKey = new Dictionary<string, Setting>();
        private readonly List<KeyValuePair<string, Handler>> _handlers = new List<KeyValuePair<string, Handler>>();
        private readonly List<string> _events = new List<string>();
        private int _esr;
        private long _numAcq;
        private DateTime _lastAcq, _seqDue;

        public Instrument(string model)
        {
            _model = model.ToUpperInvariant();
            char last = _model.LastOrDefault(char.IsDigit);
            _analog = last >= '2' && last <= '8' ? last - '0' : 4;
            _digital = _model.StartsWith("MSO") || _model.StartsWith("MDO") ? 16 : 0;
            char series = _model.FirstOrDefault(char.IsDigit);

            string[] channels = Enumerable.Range(1, _analog).Select(c => "CH" + c).ToArray();
            Add("HEADer", 'B', "1", false);
            Add("VERBose", 'B', "1", false);
            Add("ACQuire:STATE", 'B', "1");
            Add("ACQuire:MODe", 'E', "SAMPLE", true, "SAMple", "PEAKdetect", "HIRes", "AVErage", "ENVelope");
            Add("ACQuire:STOPAfter", 'E', "RUNSTOP", true, "RUNSTop", "SEQuence");
            Add("HORizontal:RECOrdlength", 'I', "10000", true, 1000, 20000000);
            Add("HORizontal:SCAle", 'F', "0.0004", true, 1e-9, 1000);
            if ("3457".IndexOf(series) >= 0)
                Add("FASTAcq:STATE", 'B', "0");
            if ("57".IndexOf(series) >= 0)
                Add("HORizontal:FASTframe:STATE", 'B', "0");
            for (int c = 1; c <= _analog; c++)
            {
                Add("CH" + c + ":SCAle", 'F', "1", true, 0.001, 10);
                Add("CH" + c + ":POSition", 'F', "0", true, -5, 5);
                Add("CH" + c + ":LABel", 'S', "\"\"");
            }
            for (int c = 1; c <= _analog; c++)
                Add("SELect:CH" + c, 'B', c <= 2 ? "1" : "0");
            for (int d = 0; d < _digital; d++)
                Add("SELect:D" + d, 'B', d < 8 ? "1" : "0");
            Add("TRIGger:A:MODe", 'E', "AUTO", true, "AUTO", "NORMal");
            int[] measSources = { 1, 1, 2, 2, 3, 3, 1, 1 };
            for (int m = 1; m <= 8; m++)
            {
                Add("MEASUrement:MEAS" + m + ":SOUrce1", 'E', "CH" + Math.Min(measSources[m - 1], _analog), true, channels);
                Add("MEASUrement:MEAS" + m + ":TYPe", 'E', MeasTypes[m - 1].ToUpperInvariant(), true, MeasTypes);
                Add("MEASUrement:MEAS" + m + ":STATE", 'B', m <= 4 ? "1" : "0");
            }
            Add("SAVe:IMAGe:INKSaver", 'B', "0");
            Add("SAVe:IMAGe:FILEFormat", 'E', "PNG", true, "PNG", "BMP");
            Add("DATa:SOUrce", 'E', "CH1", false, _digital > 0 ? channels.Concat(new[] { "DIGital" }).ToArray() : channels);
            Add("DATa:ENCdg", 'E', "RIBINARY", false, "RIBinary", "ASCIi");
            Add("DATa:STARt", 'I', "1", false, 1, 2e9);
            Add("DATa:STOP", 'I', "10000", false, 1, 2e9);

            // The identity reply always carries the same serial number and firmware string,
            // whereas a real instrument reports its own.
            On("*IDN?", (n, a, c) => "TEKTRONIX," + _model + ",C012345,CF:91.1CT FV:v1.0.0");
            On("*RST", (n, a, c) => { foreach (Setting s in _settings.Where(s => s.Listed)) s.Value = s.Default; _numAcq = 0; Arm(); return null; });
            On("*CLS", (n, a, c) => { _esr = 0; _events.Clear(); return null; });
            On("*ESR?", (n, a, c) => { int esr = _esr; _esr = 0; return esr.ToString(Inv); });
            // The event summary bit (32) is set whenever any event bit is set, because there is no
            // enable register here. A real IEEE 488.2 instrument masks it with *ESE, and that
            // command gives an undefined-header error in this stub.
            On("*STB?", (n, a, c) => ((_events.Count > 0 ? 4 : 0) | (_esr != 0 ? 32 : 0)).ToString(Inv));
            On("*OPC?", (n, a, c) => { WaitForSequence(); return "1"; });
            On("*OPC", (n, a, c) => { WaitForSequence(); _esr |= 1; return null; });
            On("*WAI", (n, a, c) => { WaitForSequence(); return null; });
            On("ALLEv?", (n, a, c) =>
            {
                string all = _events.Count == 0 ? "0,\"No events to report - queue empty\"" : string.Join(",", _events);
                _events.Clear();
                return all;
            });
            On("SET?", (n, a, c) => string.Join(";", _settings.Where(s => s.Listed).Select(s => ":" + s.Key + " " + s.Value)));
            On("ACQuire:NUMACq?", (n, a, c) => _numAcq.ToString(Inv));
            On("TRIGger:STATE?", (n, a, c) => Get("ACQUIRE:STATE") == "0" ? "SAVE" : Get("TRIGGER:A:MODE") == "AUTO" ? "AUTO"
                : Get("ACQUIRE:STOPAFTER") == "SEQUENCE" ? "READY" : "TRIGGER");
            On("CONFIGuration:ANALOg:NUMCHANnels?", (n, a, c) => _analog.ToString(Inv));
            On("CONFIGuration:DIGITAl:NUMCHANnels?", (n, a, c) => _digital.ToString(Inv));
            // Points are always two bytes wide. This is query-only here, and DATa:WIDth is not
            // defined, unlike a Tektronix scope, which accepts one-byte data.
            On("WFMOutpre:BYT_Nr?", (n, a, c) => "2");
            On("WFMOutpre:NR_Pt?", (n, a, c) => Window().Count.ToString(Inv));
            On("WFMOutpre:XINcr?", (n, a, c) => Num(Window().XIncr));
            On("WFMOutpre:XZEro?", (n, a, c) => Num(Window().XZero));
            On("WFMOutpre:XUNit?", (n, a, c) => "\"s\"");
            On("WFMOutpre:YMUlt?", (n, a, c) => Num(Digital ? 1 : D(Get("DATA:SOURCE") + ":SCALE") / CountsPerDiv));
            On("WFMOutpre:YOFf?", (n, a, c) => Num(Digital ? 0 : D(Get("DATA:SOURCE") + ":POSITION") * CountsPerDiv));
            On("WFMOutpre:YZEro?", (n, a, c) => "0");
            On("WFMOutpre:YUNit?", (n, a, c) => Digital ? "\"State\"" : "\"V\"");
            On("CURVe?", (n, a, c) => Curve());
            On("MEASUrement:MEAS#:VALue?", (n, a, c) => MeasSlot(n[0], c) ? Num(Measure(n[0])) : null);
            On("MEASUrement:MEAS#:UNIts?", (n, a, c) => !MeasSlot(n[0], c) ? null
                : Get("MEASUREMENT:MEAS" + n[0] + ":TYPE") == "FREQUENCY" ? "\"Hz\"" : Get("MEASUREMENT:MEAS" + n[0] + ":TYPE") == "PERIOD" ? "\"s\"" : "\"V\"");
            On("HARDCopy:DATa?", (n, a, c) => Block(RenderScreen()));
            Arm();
        }

        /// <summary>
        /// Executes one line of commands separated by ';' and returns the line of replies, or null.
        /// </summary>
        public byte[] Execute(string line)
        {
            var replies = new List<byte[]>();
            lock (_lock)
            {
                string path = "";
                foreach (string part in SplitCommands(line))
                {
                    string command = part.Trim();
                    if (command.Length == 0) continue;
                    int space = command.IndexOfAny(new[] { ' ', '\t' });
                    string header = (space < 0 ? command : command.Substring(0, space)).ToUpperInvariant();
                    string args = space < 0 ? "" : command.Substring(space + 1).Trim();
                    bool rooted = header.StartsWith(":");
                    header = header.TrimStart(':');
                    Update();
                    var candidates = rooted || path == "" || header.StartsWith("*") ? new[] { header } : new[] { path + header, header };
                    object reply = null;
                    string matched = candidates.FirstOrDefault(h => Dispatch(h, args, command, out reply));
                    if (matched == null)
                        AddError(-113, "Undefined header", command);
                    else if (matched.Contains(":"))
                        path = matched.Substring(0, matched.LastIndexOf(':') + 1);
                    if (reply != null)
                        replies.Add(reply as byte[] ?? Latin1.GetBytes((string)reply));
                }
            }
            if (replies.Count == 0) return null;
            var output = new List<byte>();
            foreach (byte[] reply in replies)
            {
                if (output.Count > 0) output.Add((byte)';');
                output.AddRange(reply);
            }
            output.Add((byte)'\n');
            return output.ToArray();
        }

        private bool Dispatch(string header, string args, string command, out object reply)
        {
            reply = null;
            bool query = header.EndsWith("?");
            string name = header.TrimEnd('?');
            var nums = new List<int>();
            foreach (Setting s in _settings)
            {
                if (!MatchHeader(s.Spec, name, nums)) continue;
                if (query)
                    reply = Prefix(s.Key) + s.Value;
                else
                    Set(s, args, command);
                return true;
            }
            foreach (var handler in _handlers)
            {
                nums.Clear();
                if (handler.Key.EndsWith("?") != query || !MatchHeader(handler.Key.TrimEnd('?'), name, nums)) continue;
                reply = handler.Value(nums, args, command);
                if (reply is string && !name.StartsWith("*") && name != "SET")
                    reply = Prefix(Canonical(handler.Key.TrimEnd('?'), nums)) + reply;
                return true;
            }
            return false;
        }

        private void Set(Setting s, string value, string command)
        {
            string u = value.ToUpperInvariant();
            double d;
            string v = null;
            if (value.Length == 0)
                AddError(-109, "Missing parameter", command);
            else if (s.Kind == 'B')
            {
                v = u == "1" || u == "ON" || u == "RUN" ? "1" : u == "0" || u == "OFF" || u == "STOP" ? "0" : null;
                if (v == null) AddError(-224, "Illegal parameter value", command);
            }
            else if (s.Kind == 'E')
            {
                v = s.Options.FirstOrDefault(o => MatchHeader(o, u, new List<int>()))?.ToUpperInvariant();
                if (v == null) AddError(-224, "Illegal parameter value", command);
            }
            else if (s.Kind == 'S')
                v = value.StartsWith("\"") && value.EndsWith("\"") && value.Length > 1 ? value : "\"" + value.Replace("\"", "") + "\"";
            else if (!double.TryParse(value, NumberStyles.Float, Inv, out d))
                AddError(-104, "Data type error", command);
            else if (d < s.Min || d > s.Max)
                AddError(-222, "Data out of range", command);
            else
                v = s.Kind == 'I' ? Math.Round(d).ToString(Inv) : Num(d);

            if (v != null && s.Key == "DATA:SOURCE" && !SourceOn(v))
            {
                AddError(-221, "Settings conflict; source waveform is not on", command);
                v = null;
            }
            if (v == null) return;
            string old = s.Value;
            s.Value = v;
            if ((s.Key == "ACQUIRE:STATE" && old == "0" && v == "1") || s.Key == "ACQUIRE:STOPAFTER" || s.Key == "TRIGGER:A:MODE")
                Arm();
        }

        // ---- acquisition: a single sequence ends 300 ms after arming in NORMAL trigger mode (a
        // trigger event arrives), at once in AUTO; a free-running scope acquires on a fixed period.

        private void Arm()
        {
            _lastAcq = DateTime.UtcNow;
            // A single sequence ends on a timer, never on the signal meeting a trigger condition
            // as on a real scope. In NORMAL mode it ends 300 ms after arming, and in AUTO mode it
            // ends at once.
            _seqDue = _lastAcq.AddMilliseconds(Get("TRIGGER:A:MODE") == "NORMAL" ? 300 : 0);
            Update();
        }

        private void Update()
        {
            if (Get("ACQUIRE:STATE") != "1") return;
            DateTime now = DateTime.UtcNow;
            if (Get("ACQUIRE:STOPAFTER") == "SEQUENCE")
            {
                if (now < _seqDue) return;
                _numAcq++;
                _byKey["ACQUIRE:STATE"].Value = "0";
                return;
            }
            // The acquisition count of a free-running scope is advanced from the wall clock rather
            // than by real triggers. For example, 1000 ms elapsed in AUTO mode adds 50
            // acquisitions at the 20 ms period.
            double period = Get("TRIGGER:A:MODE") == "NORMAL" ? 300 : 20;
            long n = (long)((now - _lastAcq).TotalMilliseconds / period);
            _numAcq += n;
            _lastAcq = _lastAcq.AddMilliseconds(n * period);
        }

        private void WaitForSequence()
        {
            while (Get("ACQUIRE:STATE") == "1" && Get("ACQUIRE:STOPAFTER") == "SEQUENCE")
            {
                Monitor.Wait(_lock, Math.Max(1, (int)(_seqDue - DateTime.UtcNow).TotalMilliseconds + 1));
                Update();
            }
        }

        // ---- signals: CH1 1 kHz sine, CH2 2 kHz square, CH3 500 Hz triangle, CH4 5 kHz sine with
        // noise; D0..D15 the bits of a counter. Each acquisition has its own small jitter and noise.

        private double[] Trace(int channel, long count, double xIncr, double xZero)
        {
            // The waveforms are synthesized rather than sampled from inputs. Because the seed
            // comes from the acquisition count and the channel, repeated reads between
            // acquisitions give identical data.
            var random = new Random((int)(_numAcq * 31 + channel));
            double jitter = (random.NextDouble() - 0.5) * 2e-6;
            var y = new double[count];
            for (long i = 0; i < count; i++)
            {
                double t = xZero + i * xIncr + jitter;
                double noise = (random.NextDouble() - 0.5) * 0.02;
                switch ((channel - 1) % 4)
                {
                    case 0: y[i] = 2.0 * Math.Sin(2 * Math.PI * 1000 * t) + noise; break;
                    case 1: y[i] = (t * 2000 - Math.Floor(t * 2000) < 0.5 ? 3.3 : 0) + noise; break;
                    case 2: y[i] = 1.5 * (4 * Math.Abs(t * 500 - Math.Floor(t * 500 + 0.5)) - 1) + noise; break;
                    default: y[i] = 0.5 * Math.Sin(2 * Math.PI * 5000 * t) + noise * 5; break;
                }
            }
            return y;
        }

        private int DigitalWord(long index)
        {
            int mask = 0;
            for (int d = 0; d < _digital; d++)
                if (Get("SELECT:D" + d) == "1") mask |= 1 << d;
            return (int)(((index >> 2) + _numAcq * 37) & mask);
        }

        private bool Digital => Get("DATA:SOURCE") == "DIGITAL";

        private bool SourceOn(string source) => source == "DIGITAL"
            ? Enumerable.Range(0, _digital).Any(d => Get("SELECT:D" + d) == "1")
            : Get("SELECT:" + source) == "1";

        private struct DataWindow { public long Start, Count; public double XIncr, XZero; }

        private DataWindow Window()
        {
            long record = long.Parse(Get("HORIZONTAL:RECORDLENGTH"), Inv);
            double hScale = D("HORIZONTAL:SCALE");
            var w = new DataWindow { XIncr = hScale * 10 / record };
            w.Start = Math.Min(long.Parse(Get("DATA:START"), Inv), record);
            w.Count = Math.Max(w.Start, Math.Min(long.Parse(Get("DATA:STOP"), Inv), record)) - w.Start + 1;
            w.XZero = -5 * hScale + (w.Start - 1) * w.XIncr;
            return w;
        }

        private object Curve()
        {
            DataWindow w = Window();
            var values = new int[w.Count];
            if (Digital)
                for (long i = 0; i < w.Count; i++) values[i] = DigitalWord(w.Start - 1 + i);
            else
            {
                string source = Get("DATA:SOURCE");
                double scale = D(source + ":SCALE"), position = D(source + ":POSITION");
                double[] y = Trace(int.Parse(source.Substring(2), Inv), w.Count, w.XIncr, w.XZero);
                for (long i = 0; i < w.Count; i++)
                    values[i] = (int)Math.Max(-32768, Math.Min(32767, Math.Round((y[i] / scale + position) * CountsPerDiv)));
            }
            if (Get("DATA:ENCDG") == "ASCII")
                return string.Join(",", values);
            var bytes = new byte[w.Count * 2];
            for (long i = 0; i < w.Count; i++)
            {
                bytes[2 * i] = (byte)(values[i] >> 8);
                bytes[2 * i + 1] = (byte)values[i];
            }
            return Block(bytes);
        }

        // ---- measurements, taken from the source's trace over the whole record

        private bool MeasSlot(int slot, string command)
        {
            if (slot >= 1 && slot <= 8) return true;
            AddError(-113, "Undefined header", command);
            return false;
        }

        private double Measure(int slot)
        {
            string source = Get("MEASUREMENT:MEAS" + slot + ":SOURCE1");
            if (Get("SELECT:" + source) != "1") return NoValue;
            long count = Math.Min(long.Parse(Get("HORIZONTAL:RECORDLENGTH"), Inv), 200000);
            double hScale = D("HORIZONTAL:SCALE"), xIncr = hScale * 10 / count;
            double[] y = Trace(int.Parse(source.Substring(2), Inv), count, xIncr, -5 * hScale);
            double max = y.Max(), min = y.Min(), mid = (max + min) / 2;
            switch (Get("MEASUREMENT:MEAS" + slot + ":TYPE"))
            {
                case "MAXIMUM": return max;
                case "MINIMUM": return min;
                case "PK2PK": return max - min;
                case "MEAN": return y.Average();
                case "RMS": return Math.Sqrt(y.Average(v => v * v));
                case "AMPLITUDE": return y.Where(v => v >= mid).DefaultIfEmpty(mid).Average() - y.Where(v => v < mid).DefaultIfEmpty(mid).Average();
            }
            // PERIOD and FREQUENCY: rising crossings of the middle level, with 10% hysteresis.
            var crossings = new List<long>();
            bool armed = false;
            for (long i = 0; i < count; i++)
            {
                if (y[i] < mid - 0.1 * (max - min)) armed = true;
                else if (armed && y[i] >= mid) { crossings.Add(i); armed = false; }
            }
            if (crossings.Count < 2) return NoValue;
            double period = (crossings.Last() - crossings[0]) * xIncr / (crossings.Count - 1);
            return Get("MEASUREMENT:MEAS" + slot + ":TYPE") == "PERIOD" ? period : 1 / period;
        }

        // ---- hard copy: the screen with its graticule and the traces of the channels that are on

        private byte[] RenderScreen()
        {
            // The picture is a simplified drawing of the graticule and traces, not a copy of the
            // instrument's real display layout.
            bool ink = Get("SAVE:IMAGE:INKSAVER") == "1";
            const int width = 800, height = 480, x0 = 50, gridWidth = 700, y0 = 30;
            int[] lines = Enumerable.Range(0, _digital).Where(d => Get("SELECT:D" + d) == "1").ToArray();
            int div = lines.Length > 0 ? 32 : 50, gridHeight = 8 * div;
            double hScale = D("HORIZONTAL:SCALE");
            long record = long.Parse(Get("HORIZONTAL:RECORDLENGTH"), Inv);
            Color[] colors = ink
                ? new[] { Color.DarkGoldenrod, Color.DarkCyan, Color.DarkMagenta, Color.DarkGreen }
                : new[] { Color.Yellow, Color.Cyan, Color.Magenta, Color.LimeGreen };
            using (var bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            using (var small = new Font(FontFamily.GenericSansSerif, 6f))
            using (var grid = new Pen(ink ? Color.Gray : Color.FromArgb(90, 90, 90)))
            using (var text = new SolidBrush(ink ? Color.Black : Color.White))
            {
                g.Clear(ink ? Color.White : Color.Black);
                for (int i = 0; i <= 10; i++) g.DrawLine(grid, x0 + i * 70, y0, x0 + i * 70, y0 + gridHeight);
                for (int j = 0; j <= 8; j++) g.DrawLine(grid, x0, y0 + j * div, x0 + gridWidth, y0 + j * div);
                g.DrawString(string.Format(Inv, "{0}   {1}   {2} acqs   {3} s/div   {4} points", _model,
                    Get("ACQUIRE:STATE") == "1" ? "Run" : "Stopped", _numAcq, Get("HORIZONTAL:SCALE"), record), font, text, x0, 8);
                for (int c = 1; c <= _analog; c++)
                {
                    if (Get("SELECT:CH" + c) != "1") continue;
                    double scale = D("CH" + c + ":SCALE"), position = D("CH" + c + ":POSITION");
                    double[] y = Trace(c, gridWidth, hScale * 10 / gridWidth, -5 * hScale);
                    var points = new PointF[gridWidth];
                    for (int i = 0; i < gridWidth; i++)
                        points[i] = new PointF(x0 + i, (float)Math.Max(y0, Math.Min(y0 + gridHeight,
                            y0 + gridHeight / 2.0 - (y[i] / scale + position) * div)));
                    using (var pen = new Pen(colors[(c - 1) % 4], 1.5f))
                    using (var brush = new SolidBrush(colors[(c - 1) % 4]))
                    {
                        g.DrawLines(pen, points);
                        g.DrawString("CH" + c + " " + Get("CH" + c + ":SCALE") + " V/div", font, brush, x0 + (c - 1) * 150, height - 25);
                    }
                }
                using (var pen = new Pen(ink ? Color.DarkBlue : Color.LightGreen))
                {
                    for (int row = 0; row < lines.Length; row++)
                    {
                        int top = y0 + gridHeight + 8 + row * 8;
                        var points = new PointF[gridWidth];
                        for (int i = 0; i < gridWidth; i++)
                            points[i] = new PointF(x0 + i, top + ((DigitalWord(i * record / gridWidth) >> lines[row] & 1) == 1 ? 0 : 5));
                        g.DrawLines(pen, points);
                        g.DrawString("D" + lines[row], small, text, 10, top - 3);
                    }
                }
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, Get("SAVE:IMAGE:FILEFORMAT") == "BMP" ? ImageFormat.Bmp : ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }

        // ---- helpers

        private void Add(string spec, char kind, string value, bool listed = true, double min = 0, double max = 0)
        {
            var s = new Setting { Spec = spec, Key = Canonical(spec, null), Kind = kind, Default = value, Value = value, Listed = listed, Min = min, Max = max };
            _settings.Add(s);
            _byKey[s.Key] = s;
        }

        private void Add(string spec, char kind, string value, bool listed, params string[] options)
        {
            Add(spec, kind, value, listed);
            _byKey[Canonical(spec, null)].Options = options;
        }

        private void On(string spec, Handler handler) => _handlers.Add(new KeyValuePair<string, Handler>(spec, handler));

        private string Get(string key) => _byKey.TryGetValue(key, out Setting s) ? s.Value : null;

        private double D(string key) => double.Parse(Get(key), Inv);

        private string Prefix(string key) => Get("HEADER") == "1" ? ":" + key + " " : "";

        private static string Num(double d) => d.ToString("G6", Inv);

        private static byte[] Block(byte[] data)
        {
            string length = data.Length.ToString(Inv);
            return Latin1.GetBytes("#" + length.Length + length).Concat(data).ToArray();
        }

        private void AddError(int code, string message, string command)
        {
            _events.Add(string.Format(Inv, "{0},\"{1}; Command: {2}\"", code, message, command.Replace('"', '\'')));
            _esr |= code > -200 ? 32 : code > -300 ? 16 : code > -400 ? 8 : 4;
        }

        /// <summary>
        /// Splits a line at the ';' that are not inside a quoted string.
        /// </summary>
        private static IEnumerable<string> SplitCommands(string line)
        {
            int start = 0;
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"') quoted = !quoted;
                else if (line[i] == ';' && !quoted)
                {
                    yield return line.Substring(start, i - start);
                    start = i + 1;
                }
            }
            yield return line.Substring(start);
        }

        /// <summary>
        /// Compares an upper-case header with a spec such as "MEASUrement:MEAS#:SOUrce1": each part
        /// may be written from its short form (the upper-case letters) up to its long form; '#'
        /// stands for a number, which is collected; a missing suffix counts as 1.
        /// </summary>
        private static bool MatchHeader(string spec, string header, List<int> nums)
        {
            string[] specParts = spec.Split(':'), parts = header.Split(':');
            if (specParts.Length != parts.Length) return false;
            for (int i = 0; i < parts.Length; i++)
            {
                string specWord = specParts[i].TrimEnd('#', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
                string specSuffix = specParts[i].Substring(specWord.Length);
                string word = parts[i].TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
                string suffix = parts[i].Substring(word.Length);
                string shortForm = new string(specWord.TakeWhile(ch => !char.IsLower(ch)).ToArray());
                if (!word.StartsWith(shortForm) || !specWord.ToUpperInvariant().StartsWith(word)) return false;
                if (specSuffix == "#")
                {
                    if (suffix.Length == 0) return false;
                    nums.Add(int.Parse(suffix, Inv));
                }
                else if (suffix != specSuffix && !(suffix == "" && specSuffix == "1"))
                    return false;
            }
            return true;
        }

        private static string Canonical(string spec, List<int> nums)
        {
            int next = 0;
            return string.Join(":", spec.Split(':').Select(part =>
                part.EndsWith("#") ? part.TrimEnd('#').ToUpperInvariant() + nums[next++] : part.ToUpperInvariant()));
        }
    }
}
