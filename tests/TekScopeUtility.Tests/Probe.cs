using System;
using System.Windows.Forms;
using TekScopeUtility.Forms;

namespace TekScopeUtility.Tests
{
    /// <summary>
    /// Run as a child process by the start test ("TekScopeUtility.Tests.exe -a ADDRESS"): opens the
    /// main window as the program does and prints what it shows once it is up:
    /// address|instrument ID|Digital tab shown|message boxes.
    /// </summary>
    public static class Probe
    {
        [STAThread]
        public static void Main()
        {
            Ui.Sta(() =>
            {
                var form = new TekScopeUtilityForm();
                form.Show();
                Console.WriteLine(string.Join("|", Ui.Status(form, "tssVisaAddress"), Ui.Text(form, "txtInstrumentID"),
                    Ui.F<TabControl>(form, "tabControl").TabPages.ContainsKey("tabDigital"), string.Join(" ", Ui.Messages)));
                form.Close();
            });
        }
    }
}
