/*
 * A TabControl that, outside the designer, answers window message 0x1328 with result 1 instead of
 * passing it to base handling.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class WizardTabControl : TabControl
    {
        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == 0x1328) && !DesignMode)
            {
                m.Result = (System.IntPtr)1;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
