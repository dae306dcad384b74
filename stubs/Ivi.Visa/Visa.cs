// Stand-in for the VISA.NET library (Ivi.Visa), which no package registry serves.
// Only the members that TekScopeUtility and the Tektronix.Oscilloscope stand-in call.
// A session is a TCP connection: "TCPIPn::host::port::SOCKET" connects to host:port; any other
// resource name is looked up in the resource table set by the environment variable
// IVI_VISA_RESOURCES ("NAME=host:port;NAME=host:port;...").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace Ivi.Visa
{
    public enum HardwareInterfaceType
    {
        Custom = 0,
        Gpib = 1,
        Vxi = 2,
        GpibVxi = 3,
        Serial = 4,
        Pxi = 5,
        Tcpip = 6,
        Usb = 7
    }

    public enum SerialStopBitsMode
    {
        One = 10,
        OnePointFive = 15,
        Two = 20
    }

    public enum SerialParity
    {
        None = 0,
        Odd = 1,
        Even = 2,
        Mark = 3,
        Space = 4
    }

    [Flags]
    public enum SerialFlowControlModes
    {
        None = 0,
        XOnXOff = 1,
        RtsCts = 2,
        DtrDsr = 4
    }

    public class VisaException : Exception
    {
        public VisaException(string message) : base(message) { }
    }

    public class NativeVisaException : VisaException
    {
        public NativeVisaException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }

    public class IOTimeoutException : VisaException
    {
        public IOTimeoutException() : base("Timeout expired before operation completed.") { }
    }

    public interface IVisaSession : IDisposable
    {
        string ResourceName { get; }
        int TimeoutMilliseconds { get; set; }
        HardwareInterfaceType HardwareInterfaceType { get; }
        string ResourceClass { get; }
        void Clear();
    }

    public interface IMessageBasedFormattedIO
    {
        void WriteLine(string data);
        string ReadLine();
    }

    public interface IMessageBasedRawIO
    {
        void Write(byte[] buffer);
        void Write(string buffer);
        byte[] Read(long count);
        string ReadString();
        string ReadString(long count);
    }

    public interface IMessageBasedSession : IVisaSession
    {
        IMessageBasedFormattedIO FormattedIO { get; }
        IMessageBasedRawIO RawIO { get; }
        byte TerminationCharacter { get; set; }
        bool TerminationCharacterEnabled { get; set; }
    }

    public interface ISerialSession : IMessageBasedSession
    {
        int BaudRate { get; set; }
        short DataBits { get; set; }
        SerialStopBitsMode StopBits { get; set; }
        SerialParity Parity { get; set; }
        SerialFlowControlModes FlowControl { get; set; }
    }

    public static class GlobalResourceManager
    {
        // VI_ERROR_RSRC_NFOUND
        private const int ResourceNotFound = -1073807343;
        public const string ResourceTableVariable = "IVI_VISA_RESOURCES";

        /// <summary>
        /// Lists the resource table's names that match a VISA expression ("?*" any characters,
        /// "?" one character, "(A|B)" alternatives).
        /// </summary>
        public static IEnumerable<string> Find(string pattern)
        {
            string regex = "^" + pattern.Replace("?*", ".*").Replace("?", ".").Replace("*", ".*") + "$";
            // Only names from the resource table are searched, unlike VISA.NET, which asks the
            // installed VISA implementation for the instruments it can reach.
            List<string> found = ResourceTable().Keys.Where(n => Regex.IsMatch(n, regex, RegexOptions.IgnoreCase)).ToList();
            if (found.Count == 0)
                throw new NativeVisaException(ResourceNotFound, "Insufficient location information or the requested device or resource is not present in the system.");
            return found;
        }

        public static IVisaSession Open(string resourceName)
        {
            string host;
            int port;
            Match socket = Regex.Match(resourceName, @"^TCPIP\d*::([^:]+)::(\d+)::SOCKET$", RegexOptions.IgnoreCase);
            string address;
            if (socket.Success)
            {
                host = socket.Groups[1].Value;
                port = int.Parse(socket.Groups[2].Value);
            }
            else if (ResourceTable().TryGetValue(resourceName, out address) && address.Contains(":"))
            {
                host = address.Substring(0, address.LastIndexOf(':'));
                port = int.Parse(address.Substring(address.LastIndexOf(':') + 1));
            }
            else
            {
                throw new NativeVisaException(ResourceNotFound, "Insufficient location information or the requested device or resource is not present in the system.");
            }

            // Every resource, serial and GPIB names included, becomes a plain TCP connection here,
            // whereas VISA.NET opens the resource over its own interface.
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(host, port);
            }
            catch (SocketException)
            {
                client.Close();
                throw new NativeVisaException(ResourceNotFound, "Insufficient location information or the requested device or resource is not present in the system.");
            }

            if (resourceName.StartsWith("ASRL", StringComparison.OrdinalIgnoreCase))
                return new SerialSession(resourceName, client);
            return new MessageBasedSession(resourceName, client);
        }

        private static Dictionary<string, string> ResourceTable()
        {
            var table = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string value = Environment.GetEnvironmentVariable(ResourceTableVariable) ?? "";
            foreach (string entry in value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = entry.IndexOf('=');
                if (eq > 0)
                    table[entry.Substring(0, eq).Trim()] = entry.Substring(eq + 1).Trim();
            }
            return table;
        }
    }

    /// <summary>
    /// A message-based session over one TCP connection. Reads stop at the termination character
    /// when it is enabled, and wait at most TimeoutMilliseconds for each chunk.
    /// </summary>
    public class MessageBasedSession : IMessageBasedSession, IMessageBasedFormattedIO, IMessageBasedRawIO
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly TcpClient _client;
        private readonly Queue<byte> _pending = new Queue<byte>();

        internal MessageBasedSession(string resourceName, TcpClient client)
        {
            _client = client;
            ResourceName = resourceName;
            string prefix = resourceName.ToUpperInvariant();
            if (prefix.StartsWith("ASRL")) HardwareInterfaceType = HardwareInterfaceType.Serial;
            else if (prefix.StartsWith("GPIB-VXI")) HardwareInterfaceType = HardwareInterfaceType.GpibVxi;
            else if (prefix.StartsWith("GPIB")) HardwareInterfaceType = HardwareInterfaceType.Gpib;
            else if (prefix.StartsWith("TCPIP")) HardwareInterfaceType = HardwareInterfaceType.Tcpip;
            else if (prefix.StartsWith("USB")) HardwareInterfaceType = HardwareInterfaceType.Usb;
            else if (prefix.StartsWith("VXI")) HardwareInterfaceType = HardwareInterfaceType.Vxi;
            else if (prefix.StartsWith("PXI")) HardwareInterfaceType = HardwareInterfaceType.Pxi;
            ResourceClass = resourceName.Substring(resourceName.LastIndexOf("::", StringComparison.Ordinal) + 2).ToUpperInvariant();
        }

        public string ResourceName { get; }
        public int TimeoutMilliseconds { get; set; } = 2000;
        public HardwareInterfaceType HardwareInterfaceType { get; }
        public string ResourceClass { get; }
        public byte TerminationCharacter { get; set; } = (byte)'\n';
        public bool TerminationCharacterEnabled { get; set; } = true;
        public IMessageBasedFormattedIO FormattedIO => this;
        public IMessageBasedRawIO RawIO => this;

        /// <summary>
        /// Discards whatever the instrument has sent and was not read yet.
        /// </summary>
        public void Clear()
        {
            // Unlike VISA.NET, whose Clear sends a device clear to the instrument, this only drops
            // local input and sends nothing.
            _pending.Clear();
            byte[] buffer = new byte[65536];
            while (_client.Client.Available > 0)
                _client.Client.Receive(buffer);
        }

        public void WriteLine(string data) => Write(data + "\n");

        public void Write(string buffer) => Write(Latin1.GetBytes(buffer));

        public void Write(byte[] buffer)
        {
            try
            {
                _client.Client.Send(buffer);
            }
            catch (SocketException ex)
            {
                throw new NativeVisaException(-1073807298, "I/O error: " + ex.Message);
            }
        }

        public string ReadLine()
        {
            var line = new List<byte>();
            while (true)
            {
                byte b = NextByte();
                if (b == (byte)'\n') break;
                line.Add(b);
            }
            return Latin1.GetString(line.ToArray()).TrimEnd('\r');
        }

        /// <summary>
        /// Reads count bytes, or fewer when the termination character is enabled and arrives.
        /// </summary>
        public byte[] Read(long count)
        {
            var data = new List<byte>();
            while (data.Count < count)
            {
                byte b = NextByte();
                data.Add(b);
                if (TerminationCharacterEnabled && b == TerminationCharacter) break;
            }
            return data.ToArray();
        }

        public string ReadString(long count) => Latin1.GetString(Read(count));

        /// <summary>
        /// Reads up to the termination character; with it disabled, what has arrived once the
        /// instrument pauses.
        /// </summary>
        public string ReadString()
        {
            if (TerminationCharacterEnabled)
                return ReadString(long.MaxValue);
            var data = new List<byte> { NextByte() };
            while (Fill(50))
            {
                data.AddRange(_pending);
                _pending.Clear();
            }
            return Latin1.GetString(data.ToArray());
        }

        private byte NextByte()
        {
            if (_pending.Count == 0 && !Fill(TimeoutMilliseconds))
                throw new IOTimeoutException();
            return _pending.Dequeue();
        }

        private bool Fill(int timeoutMs)
        {
            if (_pending.Count > 0) return true;
            if (!_client.Client.Poll(timeoutMs * 1000, SelectMode.SelectRead)) return false;
            byte[] buffer = new byte[65536];
            int n = _client.Client.Receive(buffer);
            if (n == 0)
                throw new NativeVisaException(-1073807194, "The connection for the given session has been lost.");
            for (int i = 0; i < n; i++)
                _pending.Enqueue(buffer[i]);
            return true;
        }

        public void Dispose() => _client.Close();
    }

    /// <summary>
    /// A serial (ASRL) resource; its line settings are kept with the session.
    /// </summary>
    public class SerialSession : MessageBasedSession, ISerialSession
    {
        internal SerialSession(string resourceName, TcpClient client) : base(resourceName, client) { }

        /// <summary>
        /// These line settings are only stored and never reach the connection, whereas in VISA.NET
        /// setting them reconfigures the serial port.
        /// </summary>
        public int BaudRate { get; set; } = 9600;
        public short DataBits { get; set; } = 8;
        public SerialStopBitsMode StopBits { get; set; } = SerialStopBitsMode.One;
        public SerialParity Parity { get; set; } = SerialParity.None;
        public SerialFlowControlModes FlowControl { get; set; } = SerialFlowControlModes.None;
    }
}
