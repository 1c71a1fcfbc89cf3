/*
 * A network settings panel built on Tvr60DeviceNetwork: each constructor runs the base constructor
 * first, then InitializeComponent, which adds two asterisk labels beside controls the base has
 * already created.
 */
using System.Xml.XPath;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class Tvn20DeviceNetwork:Tvr60DeviceNetwork
    {
        public Tvn20DeviceNetwork() : base()
        {
            this.InitializeComponent();
        }

        public Tvn20DeviceNetwork(HikvisionStateDevice deviceState) : base(deviceState)
        {
            this.InitializeComponent();
            // Only the constructors given a device state show the DHCP checkbox and SNMP button.
            this.chkDHCP.Visible = true;
            this.cmdSNMP.Visible = true;
        }

        public Tvn20DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode) : base(deviceState, mode)
        {
            this.InitializeComponent();
            this.chkDHCP.Visible = true;
            this.cmdSNMP.Visible = true;
        }
    }
}
