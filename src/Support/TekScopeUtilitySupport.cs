using System.Windows.Forms;

using Ivi.Visa;

using TekScopeUtility.Properties;

namespace TekScopeUtility.Support
{
    /// <summary>
    /// Helpers shared by the forms and tab panels.
    /// </summary>
    public static class TekScopeUtilitySupport
    {
        /// <summary>
        /// Lets a modal dialog's ShowDialog be posted with BeginInvoke.
        /// </summary>
        public delegate DialogResult ShowDialogCaller();

        /// <summary>
        /// Opens a message-based session to the address. A serial session gets the serial settings
        /// from Options.
        /// </summary>
        public static IMessageBasedSession OpenVisaResource(this string address)
        {
            IMessageBasedSession session = (IMessageBasedSession)GlobalResourceManager.Open(address);

            ISerialSession serial = session as ISerialSession;
            if (serial != null)
            {
                serial.BaudRate = Settings.Default.SerialBaudRate;
                serial.DataBits = Settings.Default.SerialDataBits;
                serial.StopBits = Settings.Default.SerialStopBits;
                serial.Parity = Settings.Default.SerialParity;
                serial.FlowControl = Settings.Default.SerialFlowControl;
            }

            return session;
        }
    }
}
