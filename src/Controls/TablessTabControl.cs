/*
 * A tab control that hides its tab strip at run time while still paging its content.
 */
using System.Windows.Forms;

namespace TekScopeUtility.Controls
{
    internal class TablessTabControl : TabControl
    {
        private const int TCM_ADJUSTRECT = 0x1328;
        protected override void WndProc(ref Message m)
        {
            // Hide tabs by trapping the TCM_ADJUSTRECT message
            if (m.Msg == TCM_ADJUSTRECT && !DesignMode)
            {
                // Handling the message here skips the default tab-area adjustment; the designer
                // still gets it.
                m.Result = (System.IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }
    }
}
