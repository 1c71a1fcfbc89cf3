/*
 * Maps a 1-based DVR input channel number to a Camera on a FenvoBex.Hal Device. InitCameraConnect
 * stores the device and channel and must run first, because every other method reads them. Each
 * public lookup then resets the per-source number lists and refills them from the device's analog,
 * IP, encoder and panoramic cameras. isInvalidDVRInput compares the channel with their total. The
 * two Connect methods take the entry at the channel's position in their sorted union as a target
 * number and search plain cameras, then encoder cameras, then panoramic sub-camera slots for it,
 * falling back to the camera at that position in device.Cameras.
 */
using System.Collections.Generic;
using System.Linq;
using FenvoBex.Hal;

namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    public class CameraConnect
    {
        /// <summary>
        /// Per-source number lists that the private Get methods append to, stay null until
        /// InitializeAnalogorIPLists runs, and are set back to null by disposeCameraObjects.
        /// </summary>
        System.Collections.Generic.List<int> _lstIPCameranos;
        System.Collections.Generic.List<int> _lstAnalogCameranos;
        System.Collections.Generic.List<int> _lstIPorAnalogCameranos;
        System.Collections.Generic.List<int> _lstCameranos;
        System.Collections.Generic.List<int> _lstEncoderCameranos;
        System.Collections.Generic.List<int> _lstPanaromicCameranos;


        Device device;
        /// <summary>
        /// Holds the result of each search step so the next step can test it; step one always
        /// overwrites it, so a camera from an earlier call is never returned.
        /// </summary>
        Camera _mappedCamera;
        /// <summary>
        /// 1-based input number; lookups index lists with ChannelNumber - 1.
        /// </summary>
        int ChannelNumber;

        public void InitCameraConnect(Device _device, int DVRInput)
        {
            device = _device;
            ChannelNumber = DVRInput;

        }
        /// <summary>
        /// Adds the Number of every camera under every encoder, with no visibility check. It
        /// appends to the field list, so InitializeAnalogorIPLists must clear it first or numbers
        /// pile up across calls. It returns a copy, so callers can AddRange it without aliasing the
        /// field.
        /// </summary>
        private System.Collections.Generic.List<int> GetChannelnosfrmEncoderCamera()
        {
            device.Encoders.ForEach(_encFor =>
            {
                _encFor.Cameras.ForEach(_encCam =>
                {
                    _lstEncoderCameranos.Add(_encCam.Number);
                });

            });
            return _lstEncoderCameranos.ToList();
        }

        private System.Collections.Generic.List<int> GetChannelnosfrmIPCamera()
        {
            // Keeps visible cameras flagged as IP or encoder cameras.
            System.Func<Camera, bool> cameranos = (camnos) => ((camnos.IsIpCamera || camnos.IsEncoderCamera) && camnos.IsVisible);
            var mappingIpCameras = device.Cameras.Where(cameranos).ToList();

            mappingIpCameras.ForEach(_ipCamFor =>
            {
                _lstIPCameranos.Add(_ipCamFor.Number);
            });

            return _lstIPCameranos.ToList();
        }
        private System.Collections.Generic.List<int> GetchannelnosfrmAnalogCamera()
        {
            // Keeps visible cameras that are neither IP nor encoder and whose Title does not
            // contain "V-Stream".
            System.Func<Camera, bool> analogCamera = (_analog) => !_analog.IsIpCamera && !_analog.IsEncoderCamera && _analog.IsVisible && _analog.Title.IndexOf("V-Stream") < 0;
            var _mappingAnalogCameras = device.Cameras.Where(analogCamera).ToList();

            _mappingAnalogCameras.ForEach(_analogCamFor =>
            {
                _lstAnalogCameranos.Add(_analogCamFor.Number);
            });

            return _lstAnalogCameranos.ToList();

        }

        private System.Collections.Generic.List<int> GetChannelsnosfrmAnalogorIPCameras()
        {
            // Keeps every camera whose Title lacks "V-Stream", whatever its type or visibility.
            System.Func<Camera, bool> _AnalogorIPCam = _AnalogorIP => _AnalogorIP.Title.IndexOf("V-Stream") < 0;
            var _mappingAnalogorIPCameras = device.Cameras.Where(_AnalogorIPCam).ToList();

            _mappingAnalogorIPCameras.ForEach(_iPorAnalogFor =>
            {
                _lstIPorAnalogCameranos.Add(_iPorAnalogFor.Number);
            });

            return _lstIPorAnalogCameranos.ToList();
        }

        private System.Collections.Generic.List<int> GetChannelnosfromPanaromicIPCameras()
        {
            // Only panoramic cameras with at least one sub-camera and no "V-Stream" in the Title
            // count. Their sub-cameras contribute Slot, not Number, so slots share one number
            // space with camera numbers in the union.
            System.Func<CameraPanoramic, bool> fPanaromicIPcarema = (_PanaromicCams) => (_PanaromicCams.Cameras.Count > 0 && _PanaromicCams.Title.IndexOf("V-Stream") < 0);
            var _mapPanaromicIPCameras = device.PanoramicCameras.Where(fPanaromicIPcarema).ToList();
            _mapPanaromicIPCameras.ForEach(_PanaromicCamerasFor =>
            {

                _PanaromicCamerasFor.Cameras.ForEach(_PanaromicCameraForEach =>
                {
                    _lstPanaromicCameranos.Add(_PanaromicCameraForEach.Slot);
                });
            });

            return _lstPanaromicCameranos.ToList();

        }

        /// <summary>
        /// Checks only the upper bound: a channel of 0 or below returns false. For example, an
        /// ACSD4 with 2 analog, 3 IP, 1 encoder and no panoramic cameras totals 6, so channel 7 is
        /// invalid and 6 is valid. The ACSD4 sum matches the list ConnectIPorEncoderDevicesforHD
        /// builds, and the other sum matches ConnectIPorEncoderDevices.
        /// </summary>
        public bool isInvalidDVRInput()
        {
            InitializeAnalogorIPLists();
            var totalcameracouunt = device.Type == FenvoBex.Hal.DeviceType.ACSD4 ? (GetchannelnosfrmAnalogCamera().Count() + GetChannelnosfrmIPCamera().Count() + GetChannelnosfrmEncoderCamera().Count() + GetChannelnosfromPanaromicIPCameras().Count()) : (GetChannelsnosfrmAnalogorIPCameras().Count() + GetChannelnosfrmEncoderCamera().Count() + GetChannelnosfromPanaromicIPCameras().Count());
            if (ChannelNumber > totalcameracouunt)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The next call to InitializeAnalogorIPLists sees null lists and creates fresh ones.
        /// </summary>
        public void disposeCameraObjects()
        {
            _lstEncoderCameranos = null;
            _lstCameranos = null;
            _lstIPCameranos = null;
            _lstAnalogCameranos = null;
            _lstIPorAnalogCameranos = null;
            _lstPanaromicCameranos = null;
        }
        /// <summary>
        /// Uses the same four sources as the ACSD4 count. Example: analog [3,1], IP [7], no
        /// encoder, panoramic slots [2] sort to [1,2,3,7]; channel 4 targets number 7. The lambdas
        /// index the list lazily, so a channel beyond its length throws ArgumentOutOfRangeException
        /// once a lambda runs.
        /// </summary>
        public Camera ConnectIPorEncoderDevicesforHD()
        {

            {
                InitializeAnalogorIPLists();
                _lstCameranos.AddRange(GetchannelnosfrmAnalogCamera());
                _lstCameranos.AddRange(GetChannelnosfrmIPCamera());
                _lstCameranos.AddRange(GetChannelnosfrmEncoderCamera());
                _lstCameranos.AddRange(GetChannelnosfromPanaromicIPCameras());
                _lstCameranos.Sort();

                // Step one matches the target against every camera Number, so a panoramic slot
                // equal to some camera's Number resolves to that camera here.
                System.Func<Camera, bool> mappingAnalog = (analogCam) => _lstCameranos[ChannelNumber - 1] == analogCam.Number;
                _mappedCamera = device.Cameras.Where(mappingAnalog).FirstOrDefault();
                if (_mappedCamera != null)
                {
                    return _mappedCamera;
                }

                System.Func<Encoder, bool> encoderCamera = (_encoders) => _encoders.Cameras.Count > 0;
                var encoderCameramapping = device.Encoders.Where(encoderCamera).ToList();
                System.Func<Camera, bool> whereFindEncCameras = (_encCameras) => (_encCameras.IsEncoderCamera && _encCameras.IsVisible && _lstCameranos[ChannelNumber - 1] == _encCameras.Number);
                // Every encoder is visited without stopping, so when several hold a visible match,
                // the last encoder's camera is kept.
                encoderCameramapping.ForEach(_forEncCam =>
                {
                    if (_forEncCam.Cameras.Count > 0 && _forEncCam.Cameras.Where(whereFindEncCameras).ToList().Count > 0)
                    {
                        _mappedCamera = _forEncCam.Cameras.Where(whereFindEncCameras).FirstOrDefault();
                    }
                });
                if (_mappedCamera != null)
                {
                    return _mappedCamera;
                }
                System.Func<CameraPanoramic, bool> fPanaromicIPcaremra = (_PanaromicCams) => (_PanaromicCams.Cameras.Count > 0 && _PanaromicCams.Title.IndexOf("V-Stream") < 0);
                var _mapPanaromicIPCameras = device.PanoramicCameras.Where(fPanaromicIPcaremra).ToList();
                System.Func<Camera, bool> wherePanaromCam = (_PanaromCams) => (_PanaromCams.IsVisible && _PanaromCams.Slot == _lstCameranos[ChannelNumber - 1]);
                // Matches sub-cameras by Slot; as above, the last matching panoramic camera wins.
                _mapPanaromicIPCameras.ForEach(_PanaromicCamerasFor =>
                {
                    if (_PanaromicCamerasFor.Cameras.Where(wherePanaromCam).ToList().Count > 0)
                    {
                        _mappedCamera = _PanaromicCamerasFor.Cameras.Where(wherePanaromCam).FirstOrDefault();

                    }
                });
                if (_mappedCamera != null)
                {
                    return _mappedCamera;
                }

            }

            // Fallback ignores the sorted list and takes the camera at that position in
            // device.Cameras.
            return device.Cameras[ChannelNumber - 1];
        }

        /// <summary>
        /// Same three-step search as the HD variant, but the first source is every non-"V-Stream"
        /// camera instead of separate analog and IP sets, matching the non-ACSD4 count in
        /// isInvalidDVRInput.
        /// </summary>
        public Camera ConnectIPorEncoderDevices()
        {


            {
                InitializeAnalogorIPLists();
                _lstCameranos.AddRange(GetChannelsnosfrmAnalogorIPCameras());
                _lstCameranos.AddRange(GetChannelnosfrmEncoderCamera());
                _lstCameranos.AddRange(GetChannelnosfromPanaromicIPCameras());
                _lstCameranos.Sort();

                System.Func<Camera, bool> mappingAnalog = (analogCam) => _lstCameranos[ChannelNumber - 1] == analogCam.Number;
                _mappedCamera = device.Cameras.Where(mappingAnalog).FirstOrDefault();
                if (_mappedCamera != null)
                {
                    return _mappedCamera;
                }

                System.Func<Encoder, bool> encoderCamera = (_encoders) => _encoders.Cameras.Count > 0;
                var encoderCameramapping = device.Encoders.Where(encoderCamera).ToList();
                System.Func<Camera, bool> whereFindEncCameras = (_encCameras) => (_encCameras.IsEncoderCamera && _encCameras.IsVisible && _lstCameranos[ChannelNumber - 1] == _encCameras.Number);
                encoderCameramapping.ForEach(_forEncCam =>
                {
                    if (_forEncCam.Cameras.Count > 0 && _forEncCam.Cameras.Where(whereFindEncCameras).ToList().Count > 0)
                    {
                        _mappedCamera = _forEncCam.Cameras.Where(whereFindEncCameras).FirstOrDefault();
                    }
                });
                if (_mappedCamera != null)
                {
                    return _mappedCamera;
                }
                System.Func<CameraPanoramic, bool> fPanaromicIPcaremra = (_PanaromicCams) => (_PanaromicCams.Cameras.Count > 0 && _PanaromicCams.Title.IndexOf("V-Stream") < 0);
                var _mapPanaromicIPCameras = device.PanoramicCameras.Where(fPanaromicIPcaremra).ToList();
                System.Func<Camera, bool> wherePanaromCam = (_PanaromCams) => (_PanaromCams.IsVisible && _PanaromCams.Slot == _lstCameranos[ChannelNumber - 1]);
                _mapPanaromicIPCameras.ForEach(_PanaromicCamerasFor =>
                {
                    if (_PanaromicCamerasFor.Cameras.Where(wherePanaromCam).ToList().Count > 0)
                    {
                        _mappedCamera = _PanaromicCamerasFor.Cameras.Where(wherePanaromCam).FirstOrDefault();

                    }
                });
                if (_mappedCamera != null)
                {
                    return _mappedCamera;
                }

            }

            // Positional fallback, as in the HD variant.
            return device.Cameras[ChannelNumber - 1];
        }

        private void InitializeAnalogorIPLists()
        {
            // _lstIPorAnalogCameranos is not tested here, but both branches reset it along with
            // the others. Any null list causes all six to be recreated; otherwise all are cleared
            // in place.
            if (_lstCameranos == null || _lstEncoderCameranos == null || _lstAnalogCameranos == null || _lstIPCameranos == null || _lstPanaromicCameranos == null)
            {
                _lstEncoderCameranos = new List<int>();
                _lstCameranos = new List<int>();
                _lstIPCameranos = new List<int>();
                _lstAnalogCameranos = new List<int>();
                _lstIPorAnalogCameranos = new List<int>();
                _lstPanaromicCameranos = new List<int>();
            }
            else
            {
                _lstCameranos.Clear();
                _lstEncoderCameranos.Clear();
                _lstIPCameranos.Clear();
                _lstAnalogCameranos.Clear();
                _lstIPorAnalogCameranos.Clear();
                _lstPanaromicCameranos.Clear();
            }
        }
    }
}
