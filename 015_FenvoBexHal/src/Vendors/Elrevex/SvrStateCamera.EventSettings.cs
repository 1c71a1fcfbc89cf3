using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        private void ParseEventSettings()
        {
            // If we are missing the event condition, then we can't continue.
            // From here on out, we will know we have an event
            // definition because the CameraEvent object was populated.
            if (JsonCameraConfig.Event.Conditions.Condition == null)
            {
                return;
            }

            // Created only after a condition is known to exist, so a null CameraEvent means the
            // camera defines no event conditions.
            CameraEvent = new SvrStateCameraEvent();

            // If more than one condition, we are dealing with an array.
            if (JsonCameraConfig.Event.Conditions.Condition.GetType().Name != "JArray")
            {
                // A single condition arrives as one object rather than a one-element array, so it
                // is parsed directly.
                ParseRoiSettings(JsonCameraConfig.Event.Conditions.Condition);
                return;
            }

            var items = JsonCameraConfig.Event.Conditions.Condition;
            foreach (var item in items)
            {
                ParseRoiSettings(item);
            }
        }
    }
}
