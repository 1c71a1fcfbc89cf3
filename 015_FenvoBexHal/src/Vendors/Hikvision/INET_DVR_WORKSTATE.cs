/*
 * Exposes a read-only snapshot of device state: disk and channel states, alarm input and output
 * arrays, audio input status, device status and local display.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_WORKSTATE
  {

    DiagnosticsDiskState[] WorkDiskStates { get; }

    DiagnosticsChannelState_V30[] WorkChannelStates { get; }

    int[] AlarmInStatic { get; }

    int[] AlarmOutStatic { get; }

    byte[] AudioInChannelStatus { get; }

    int DeviceStatus { get; }

    int LocalDisPlay { get; }

  }
}
