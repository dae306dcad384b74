// Stand-in for the oscilloscope maker's .NET driver library, data types (namespace
// Tektronix.Oscilloscope.Data): hard copy images, waveforms, measurements and their CSV files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Tektronix.Oscilloscope.Data
{
    /// <summary>
    /// A screen image as the scope sent it (PNG).
    /// </summary>
    public class HardCopy
    {
        public enum SaveFormat { Bitmap, Png, Jpeg }

        public HardCopy(byte[] imageData) { ImageData = imageData; }

        public byte[] ImageData { get; }

        public Image ToImage()
        {
            using (var stream = new MemoryStream(ImageData))
            using (Image image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        public void SaveToFile(string path, SaveFormat format)
        {
            ImageFormat imageFormat = format == SaveFormat.Bitmap ? ImageFormat.Bmp : format == SaveFormat.Jpeg ? ImageFormat.Jpeg : ImageFormat.Png;
            using (Image image = ToImage())
                image.Save(path, imageFormat);
        }
    }

    public class WaveformHorizontal
    {
        public long RecordLength { get; set; }
        public double XIncrement { get; set; }
        public double XZero { get; set; }
        public string XUnits { get; set; }
    }

    public class AnalogWaveform
    {
        private readonly double[] _values;

        public AnalogWaveform(string sourceName, WaveformHorizontal horizontal, string yUnits, double[] values)
        {
            SourceName = sourceName;
            Horizontal = horizontal;
            YUnits = yUnits;
            _values = values;
        }

        public string SourceName { get; set; }
        public WaveformHorizontal Horizontal { get; set; }
        public string YUnits { get; set; }

        public double XValues(long i) => Horizontal.XZero + i * Horizontal.XIncrement;

        public double YValues(long i) => _values[i];
    }

    public class DigitalWaveform
    {
        private readonly ushort[] _words;

        public DigitalWaveform(string sourceName, int signalCount, WaveformHorizontal horizontal, ushort[] words)
        {
            SourceName = sourceName;
            SignalCount = signalCount;
            Horizontal = horizontal;
            _words = words;
        }

        public string SourceName { get; set; }
        public int SignalCount { get; set; }
        public WaveformHorizontal Horizontal { get; set; }

        public double XValues(long i) => Horizontal.XZero + i * Horizontal.XIncrement;

        /// <summary>
        /// The row's bits, highest signal first.
        /// </summary>
        public string PrintRow(long i)
        {
            var row = new char[SignalCount];
            for (int bit = 0; bit < SignalCount; bit++)
                row[SignalCount - 1 - bit] = (_words[i] >> bit & 1) == 1 ? '1' : '0';
            return new string(row);
        }
    }

    public class MeasurementResult
    {
        public string Source { get; set; }
        public string Type { get; set; }
        public double Value { get; set; }
        public string Units { get; set; }

        /// <summary>
        /// Writes the results, one row each, under the header "Timestamp,Source,Type,Value,Units".
        /// </summary>
        public static void WriteCsv(string path, IEnumerable<MeasurementResult> results, DateTime timestamp, bool includeSubseconds)
        {
            string time = timestamp.ToString(includeSubseconds ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            var csv = new StringBuilder("Timestamp,Source,Type,Value,Units").AppendLine();
            foreach (MeasurementResult r in results)
                csv.AppendLine(string.Join(",", time, r.Source, r.Type, r.Value.ToString("G7", CultureInfo.InvariantCulture), r.Units));
            File.WriteAllText(path, csv.ToString());
        }
    }

    public class WriteCsvProgressEventArgs : EventArgs
    {
        public WriteCsvProgressEventArgs(int progress) { Progress = progress; }
        public int Progress { get; }
    }

    /// <summary>
    /// Writes waveforms side by side: a time column (from the first waveform), one column per
    /// analog waveform and one per digital source (its bits, highest first).
    /// </summary>
    public class WaveformDataCsvWriter
    {
        private readonly List<AnalogWaveform> _analog = new List<AnalogWaveform>();
        private readonly List<DigitalWaveform> _digital = new List<DigitalWaveform>();

        public event EventHandler<WriteCsvProgressEventArgs> WriteCsvProgressUpdate;

        public void AddAnalogWaveform(AnalogWaveform w) => _analog.Add(w);

        public void AddDigitalWaveform(DigitalWaveform w) => _digital.Add(w);

        /// <summary>
        /// The header names the columns, the time column with the time of the data.
        /// </summary>
        public void WriteCsv(string path, DateTime time)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            WaveformHorizontal horizontal = _analog.Select(w => w.Horizontal).Concat(_digital.Select(w => w.Horizontal)).FirstOrDefault();
            long rows = _analog.Select(w => w.Horizontal.RecordLength).Concat(_digital.Select(w => w.Horizontal.RecordLength)).DefaultIfEmpty(0).Max();
            int progress = 0;
            WriteCsvProgressUpdate?.Invoke(this, new WriteCsvProgressEventArgs(0));
            using (var writer = new StreamWriter(path))
            {
                var header = new List<string> { string.Format(inv, "Time ({0}) at {1:yyyy-MM-dd HH:mm:ss.fff}", horizontal?.XUnits ?? "s", time) };
                header.AddRange(_analog.Select(w => w.SourceName + " (" + w.YUnits + ")"));
                header.AddRange(_digital.Select(w => string.Format(inv, "{0} D[{1}..0]", w.SourceName, w.SignalCount - 1)));
                writer.WriteLine(string.Join(",", header));
                for (long i = 0; i < rows; i++)
                {
                    var row = new List<string> { (horizontal.XZero + i * horizontal.XIncrement).ToString("G9", inv) };
                    row.AddRange(_analog.Select(w => i < w.Horizontal.RecordLength ? w.YValues(i).ToString("G7", inv) : ""));
                    row.AddRange(_digital.Select(w => i < w.Horizontal.RecordLength ? w.PrintRow(i) : ""));
                    writer.WriteLine(string.Join(",", row));
                    int now = (int)((i + 1) * 100 / rows);
                    if (now != progress && now < 100)
                        WriteCsvProgressUpdate?.Invoke(this, new WriteCsvProgressEventArgs(progress = now));
                }
            }
            WriteCsvProgressUpdate?.Invoke(this, new WriteCsvProgressEventArgs(100));
        }
    }
}
