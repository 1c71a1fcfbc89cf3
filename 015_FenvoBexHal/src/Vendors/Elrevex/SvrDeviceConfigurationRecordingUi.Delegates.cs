/*
 * Declares two parameterless void delegate types nested in this partial user control.
 */
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        #region Delegates
        public delegate void UniversalHandler();
        /// <summary>
        /// Same signature as UniversalHandler but a distinct type, so neither converts implicitly
        /// to the other.
        /// </summary>
        public delegate void AudioRecording();
        #endregion
    }
}
