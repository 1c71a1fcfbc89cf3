using System;

namespace FenvoBex.Hal
{
    /// <summary>
    /// One view (stream) of a panoramic camera; StreamNumber says which. Parent is set to the
    /// panoramic camera once the view is listed in its Cameras.
    /// </summary>
    public class CameraView : Camera
    {
        public CameraPanoramic PanoramicCamera { get; set; }
    }
}
