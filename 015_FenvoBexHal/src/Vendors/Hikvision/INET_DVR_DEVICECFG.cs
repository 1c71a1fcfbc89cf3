/*
 * Exposes read-only device identity and capacity: id, serial number, firmware and DSP versions and
 * dates, and counts of channels, alarms and drives. It also has four writable settings: record
 * recycling, storage mode and two buzzer bytes.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  using System;

  public interface INET_DVR_DEVICECFG
  {
    uint DvrId { get; }

    int ChannelCount { get; }

    string FirmwareVersion { get; }

    DateTime FirmwareDate { get; }

    string FirmwareDateYyMmDd { get; }

    string DspFirmwareVersion { get; }

    DateTime DspFirmwareDate { get; }

    string SerialNumber { get; }

    int InputAlarmCount { get; }

    int OutputAlarmCount { get; }

    int HardDriveCount { get; }
    uint RecycleRecord { get; set; }

    /// <summary>
    /// 存储模式 0-正常存储 1-按帧存储
    /// </summary>
    byte StorageMode { get; set; }

    byte SystemBuzzer { get; set; }
    byte CameraBuzzer { get; set; }

  }

}
