/*
 * Windows form whose constructor builds the designer-defined ActiveX control it hosts.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public partial class HiddenFormForOcx : Form
    {
        public HiddenFormForOcx()
        {
            InitializeComponent();
        }
    }
}
