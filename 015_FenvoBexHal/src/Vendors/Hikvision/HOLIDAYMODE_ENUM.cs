namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Values are fixed by the device protocol; do not renumber.
    /// </summary>
    public enum HOLIDAYMODE_ENUM
    {
        MODEA_BYMONTH = 0,                    //prefer to holiday date
        MODEB_BYWEEK = 1,                       //prefer to holiday week day
        MODEC_BYDATE = 2,
    }
}
