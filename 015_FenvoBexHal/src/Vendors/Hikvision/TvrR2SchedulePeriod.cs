namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// One period row of the goVision 2 recording schedule; base of the goVision row.
    /// </summary>
    public class TvrR2SchedulePeriod : SchedulePeriod
    {
        public TvrR2SchedulePeriod()
        {
        }

        public TvrR2SchedulePeriod(string title)
            : base(title)
        {
        }
    }
}
