using System;
using System.Collections.Generic;

namespace FenvoBex.Hal
{
    /// <summary>
    /// A panoramic (multi-view) IP camera: a device of its own whose Cameras are its views
    /// (CameraView), attached to the recorder it was added to.
    /// </summary>
    public class CameraPanoramic : Device
    {
        public Device ParentDevice { get; set; }
    }
}
