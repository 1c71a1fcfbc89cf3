namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Alarm input entry of the alarm pages' lists: the input's index in the alarm state and the
    /// name shown (the digital input's alarm type, e.g. "A&lt;-1").
    /// </summary>
    public class AlarmInputName
    {
        public int Index;
        public string Name;

        public AlarmInputName(int index, string name)
        {
            Index = index;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
