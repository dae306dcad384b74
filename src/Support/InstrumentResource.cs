using System;

using Ivi.Visa;
using Tektronix.Oscilloscope;

namespace TekScopeUtility.Support
{
    /// <summary>
    /// The instrument selected in the program, and the one VISA session and driver that the tabs
    /// open on it around each operation.
    /// </summary>
    public class InstrumentResource
    {
        public event EventHandler<EventArgs> ResourceSelected;

        public string VisaResourceAddress { get; private set; }

        public TekScopeIdentification Identification { get; private set; } = new TekScopeIdentification();

        public TekScopeCapabilities Capabilities { get; private set; } = new TekScopeCapabilities();

        public bool IsValid { get; private set; }

        public IMessageBasedSession VisaSession { get; private set; }

        public TekScopeDriver ScopeDriver { get; private set; }

        public bool IsVisaSessionOpen
        {
            get { return VisaSession != null; }
        }

        /// <summary>
        /// Identifies the instrument at the address and selects it. Throws when it cannot be
        /// reached or is not a supported Tektronix oscilloscope.
        /// </summary>
        public void SelectResource(string address)
        {
            TekScopeIdentification id;
            TekScopeCapabilities capabilities;

            // The driver's identity query accepts only a four-field Tektronix reply of a known
            // series, as Select Instrument does.
            using (IMessageBasedSession session = openSession(address))
            using (TekScopeDriver driver = TekScopeDriver.OpenSession(session, true))
            {
                id = driver.Identification;
                capabilities = driver.Capabilities;
            }

            SelectResource(address, id, capabilities);
        }

        /// <summary>
        /// Selects an instrument that has already been identified.
        /// </summary>
        public void SelectResource(string address, TekScopeIdentification id, TekScopeCapabilities capabilities)
        {
            CloseResource();
            VisaResourceAddress = address;
            Identification = id ?? new TekScopeIdentification();
            Capabilities = capabilities ?? new TekScopeCapabilities();
            IsValid = true;

            ResourceSelected?.Invoke(this, EventArgs.Empty);
        }

        public void DeselectResource()
        {
            CloseResource();
            VisaResourceAddress = null;
            Identification = new TekScopeIdentification();
            Capabilities = new TekScopeCapabilities();
            IsValid = false;
        }

        /// <summary>
        /// Opens the session and the driver on it, unless they are open already.
        /// </summary>
        public void OpenScopeDriver()
        {
            if (VisaSession == null)
                VisaSession = openSession(VisaResourceAddress);
            if (ScopeDriver == null)
                ScopeDriver = TekScopeDriver.OpenSession(VisaSession, false);
        }

        public void CloseResource()
        {
            if (ScopeDriver != null)
            {
                ScopeDriver.Dispose();
                ScopeDriver = null;
            }
            if (VisaSession != null)
            {
                VisaSession.Dispose();
                VisaSession = null;
            }
        }

        /// <summary>
        /// Opens a session and readies a serial or socket link the way Select Instrument does.
        /// </summary>
        private static IMessageBasedSession openSession(string address)
        {
            IMessageBasedSession session = address.OpenVisaResource();
            if (session.HardwareInterfaceType == HardwareInterfaceType.Serial || (session.HardwareInterfaceType == HardwareInterfaceType.Tcpip && session.ResourceClass == "SOCKET"))
                TekScopeDriverSupport.InitializeSerialSocketConnection(session);
            return session;
        }
    }
}
