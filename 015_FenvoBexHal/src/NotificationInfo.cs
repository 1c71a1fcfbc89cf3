/*
 * Holds a fixed pair of enter and leave counts. Both are set once in the constructor and can only
 * be read afterwards.
 */
namespace FenvoBex.Hal
{
    public class NotificationInfo
    {
        private int _enterCount;
        private int _leaveCount;

        public NotificationInfo(int enterCount, int leaveCount)
        {
            _enterCount = enterCount;
            _leaveCount = leaveCount;
        }

        public int EnterCount
        {
            get { return _enterCount; }
        }

        public int LeaveCount
        {
            get { return _leaveCount; }
        }
    }
}
