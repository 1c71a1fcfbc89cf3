/*
 * Declares two nested void delegate types on this partial control: one parameterless, one taking a
 * flag.
 */
using System.Windows.Forms;


namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationVideoUi : UserControl
    {
        public delegate void AudioCapture();

        public delegate void VideoStandardType(bool isNtsc);
    }
}
