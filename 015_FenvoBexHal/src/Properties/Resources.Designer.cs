//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (placeholder images and IP-camera catalogs).
//------------------------------------------------------------------------------

namespace FenvoBex.Hal.Properties {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FenvoBex.Hal.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap ButtonTrash {
            get {
                object obj = ResourceManager.GetObject("ButtonTrash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VideoPlayer_CameraBrickOn {
            get {
                object obj = ResourceManager.GetObject("VideoPlayer_CameraBrickOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VideoPlayer_CameraDomeOn {
            get {
                object obj = ResourceManager.GetObject("VideoPlayer_CameraDomeOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VideoPlayer_CameraFisheyeOn {
            get {
                object obj = ResourceManager.GetObject("VideoPlayer_CameraFisheyeOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VideoPlayer_RecodingLocally {
            get {
                object obj = ResourceManager.GetObject("VideoPlayer_RecodingLocally", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VideoPlayer_SnapshotFailed {
            get {
                object obj = ResourceManager.GetObject("VideoPlayer_SnapshotFailed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MotionGrid_SnapshotFailed {
            get {
                object obj = ResourceManager.GetObject("MotionGrid_SnapshotFailed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VideoPlayer_VideoLoss {
            get {
                object obj = ResourceManager.GetObject("VideoPlayer_VideoLoss", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap green_ball {
            get {
                object obj = ResourceManager.GetObject("green_ball", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap green_ball_extended {
            get {
                object obj = ResourceManager.GetObject("green_ball_extended", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap red_ball {
            get {
                object obj = ResourceManager.GetObject("red_ball", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap red_ball_extended {
            get {
                object obj = ResourceManager.GetObject("red_ball_extended", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ethernet_port {
            get {
                object obj = ResourceManager.GetObject("ethernet_port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ethernet_port_active {
            get {
                object obj = ResourceManager.GetObject("ethernet_port_active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Install_Orientation_X {
            get {
                object obj = ResourceManager.GetObject("Install_Orientation_X", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Install_Orientation_Y {
            get {
                object obj = ResourceManager.GetObject("Install_Orientation_Y", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Install_Orientation_Z {
            get {
                object obj = ResourceManager.GetObject("Install_Orientation_Z", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SVR_CameraCapabilities {
            get {
                return ResourceManager.GetString("SVR_CameraCapabilities", resourceCulture);
            }
        }

        internal static string Tvn10Ge {
            get {
                return ResourceManager.GetString("Tvn10Ge", resourceCulture);
            }
        }

        internal static string Tvn10Others {
            get {
                return ResourceManager.GetString("Tvn10Others", resourceCulture);
            }
        }

        internal static string Tvn20Acti {
            get {
                return ResourceManager.GetString("Tvn20Acti", resourceCulture);
            }
        }

        internal static string Tvn20ArecontVision {
            get {
                return ResourceManager.GetString("Tvn20ArecontVision", resourceCulture);
            }
        }

        internal static string Tvn20Axis {
            get {
                return ResourceManager.GetString("Tvn20Axis", resourceCulture);
            }
        }

        internal static string Tvn20Ge {
            get {
                return ResourceManager.GetString("Tvn20Ge", resourceCulture);
            }
        }

        internal static string Tvn20Interlogix {
            get {
                return ResourceManager.GetString("Tvn20Interlogix", resourceCulture);
            }
        }

        internal static string Tvn20Onvif {
            get {
                return ResourceManager.GetString("Tvn20Onvif", resourceCulture);
            }
        }

        internal static string Tvn20Panasonic {
            get {
                return ResourceManager.GetString("Tvn20Panasonic", resourceCulture);
            }
        }

        internal static string Tvn21Ge {
            get {
                return ResourceManager.GetString("Tvn21Ge", resourceCulture);
            }
        }

        internal static string Tvn21Interlogix {
            get {
                return ResourceManager.GetString("Tvn21Interlogix", resourceCulture);
            }
        }

        internal static string Tvn21Lorreria {
            get {
                return ResourceManager.GetString("Tvn21Lorreria", resourceCulture);
            }
        }

        internal static string Tvn21Others {
            get {
                return ResourceManager.GetString("Tvn21Others", resourceCulture);
            }
        }

        internal static string Tvn50Ge {
            get {
                return ResourceManager.GetString("Tvn50Ge", resourceCulture);
            }
        }

        internal static string Tvn50Interlogix {
            get {
                return ResourceManager.GetString("Tvn50Interlogix", resourceCulture);
            }
        }

        internal static string Tvn50Others {
            get {
                return ResourceManager.GetString("Tvn50Others", resourceCulture);
            }
        }

        internal static string Tvr60Ge {
            get {
                return ResourceManager.GetString("Tvr60Ge", resourceCulture);
            }
        }

        internal static string Tvr60Discovery105 {
            get {
                return ResourceManager.GetString("Tvr60Discovery105", resourceCulture);
            }
        }

        internal static string GoVision2Ge {
            get {
                return ResourceManager.GetString("GoVision2Ge", resourceCulture);
            }
        }

        internal static string Tvn40CamerasGe {
            get {
                return ResourceManager.GetString("Tvn40CamerasGe", resourceCulture);
            }
        }

        internal static string Tvn40CamerasAxis {
            get {
                return ResourceManager.GetString("Tvn40CamerasAxis", resourceCulture);
            }
        }

        internal static string Tvn40CamerasPanasonic {
            get {
                return ResourceManager.GetString("Tvn40CamerasPanasonic", resourceCulture);
            }
        }

        internal static string Tvn40CamerasPsia {
            get {
                return ResourceManager.GetString("Tvn40CamerasPsia", resourceCulture);
            }
        }

        internal static string Tvn40ConfigDefaults {
            get {
                return ResourceManager.GetString("Tvn40ConfigDefaults", resourceCulture);
            }
        }

        internal static string Tvn40Discovery105ConfigurationDefaults {
            get {
                return ResourceManager.GetString("Tvn40Discovery105ConfigurationDefaults", resourceCulture);
            }
        }

        internal static string VosConfigSchema {
            get {
                return ResourceManager.GetString("VosConfigSchema", resourceCulture);
            }
        }

        internal static string Tvn40RoiTemplate {
            get {
                return ResourceManager.GetString("Tvn40RoiTemplate", resourceCulture);
            }
        }

        internal static string Tvn40RoiDefaults {
            get {
                return ResourceManager.GetString("Tvn40RoiDefaults", resourceCulture);
            }
        }
    }
}
