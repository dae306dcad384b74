using System;
using System.Windows.Forms;

using TekScopeUtility.Forms;

namespace TekScopeUtility
{
    internal static class Program
    {
        /// <summary>
        /// The program's entry point. "-a ADDRESS" on the command line selects that instrument at
        /// start (read by TekScopeUtilityForm).
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TekScopeUtilityForm());
        }
    }
}
