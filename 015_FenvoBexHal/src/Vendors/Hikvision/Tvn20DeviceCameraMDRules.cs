using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Event rules of one camera of a TVN 20 recorder: the TVR 60 rules, as the other TVN 20
    /// pages are the TVR 60 pages.
    /// </summary>
    public class Tvn20DeviceCameraMDRules : Tvr60DeviceCameraMDRules
    {
        public Tvn20DeviceCameraMDRules(int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, bool updateControls)
            : base(curChannel, cameras, AlmInput, updateControls)
        {
        }

        public Tvn20DeviceCameraMDRules(int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, ConfigMode mode)
            : base(curChannel, cameras, AlmInput, mode)
        {
        }
    }
}
