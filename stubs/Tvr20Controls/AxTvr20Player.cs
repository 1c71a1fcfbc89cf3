// Stand-in of AxTVR20PLAYERLib.AxTvr20Player (the TVR20 file playback ActiveX control).
using System.ComponentModel;
using System.Windows.Forms;

namespace AxTVR20PLAYERLib
{
    public class AxTvr20Player : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
