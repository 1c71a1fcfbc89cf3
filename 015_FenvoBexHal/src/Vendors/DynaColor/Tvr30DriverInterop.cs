/*
 * Lets managed code call the native Client.dll through platform-invoke declarations for login,
 * live view, playback, recording, alarms, configuration and firmware upgrade, plus named integer
 * codes for checking their results. Most calls take a connectionIndex, while several configuration
 * and upgrade calls take user name, password, address and port as strings. Two helpers convert a
 * DaylightSavingTimeInfo to and from one 32-bit integer, assigning bit positions field by field in
 * a fixed order. Both helpers must therefore keep the same widths and order.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    internal static class Tvr30DriverInterop
    {
        /// <summary>
        /// Several of these codes share a number: FirmwareUpgradeStatusError, VideoExportError and
        /// InvalidHandle are all -1, while VideoExportCompleted and StatusSuccess are both 0. A
        /// returned value only has meaning together with the call that produced it.
        /// </summary>
        public const int FirmwareUpgradeStatusSuccess = 257;
        public const int FirmwareUpgradeStatusInProgress = 9;
        public const int FirmwareUpgradeStatusLevel1InProgress = 33;
        public const int FirmwareUpgradeStatusLevel2InProgress = 65;
        public const int FirmwareUpgradeStatusError = -1;
        public const int VideoExportError = -1;
        public const int VideoExportCompleted = 0;
        public const int VideoExportInProgress = 1;
        public const int InvalidData = -4;
        public const int StatusSuccess = 0;
        public const int InvalidHandle = -1;
        public const string DynacolorFirmwareExtension = ".tar";

        /// <summary>
        /// No CharSet or EntryPoint is given, so each declaration looks up an export by the
        /// method's own name and marshals strings as ANSI. The library is loaded on the first call,
        /// so a missing library or export shows up then as DllNotFoundException or
        /// EntryPointNotFoundException, not at startup.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern int Archive(int connectionIndex, string channel, string startTime, string endTime, string fileName);
        [DllImport("Client.dll")]
        public static extern int ClearAlertInfo(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int FinalRelease();
        [DllImport("Client.dll")]
        public static extern int GetAlarmCh(int count);
        [DllImport("Client.dll")]
        public static extern String GetAlarmEventResult(int connectionIndex, int type);
        [DllImport("Client.dll")]
        public static extern int GetAlarmIndex(int count);
        [DllImport("Client.dll")]
        public static extern String GetAlarmState(int count);
        [DllImport("Client.dll")]
        public static extern int GetAlarmTime(int count);
        [DllImport("Client.dll")]
        public static extern int GetAlertInformation(int connectionIndex, int count, [In, Out] sbyte[] buf);
        [DllImport("Client.dll")]
        public static extern int GetAlertInformationCount(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int GetConfiguration(int connectionIndex, string userName, string password, string ipAddress, string port, [In, Out] sbyte[] buf, bool returnOriginalData);
        /// <summary>
        /// Unlike the connection-based calls, this one reaches the device by credentials, IP and
        /// port, with the port given as a string.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern int GetCurrentClientConnections(string userName, string password, string ip, string port);
        [DllImport("Client.dll")]
        public static extern int GetDomeID(int connectionIndex, int selIdx);
        [DllImport("Client.dll")]
        public static extern String GetDomeInformation(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int GetDomeProtocol(int connectionIndex, int selIdx);
        [DllImport("Client.dll")]
        public static extern int GetDVRTime(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern String GetEventData(int connectionIndex, int type);
        [DllImport("Client.dll")]
        public static extern int GetHealthState(int connectionIndex, [In, Out] sbyte[] buf, int size);
        /// <summary>
        /// byte is blittable, so this array is pinned for the call and the native side's writes are
        /// visible in imageBuf afterwards, even without [In, Out]; FPBGetImage works the same way.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern void GetImage(int connectionIndex, int ch, byte[] imageBuf);
        [DllImport("Client.dll")]
        public static extern int GetIsAlarm(int connectionIndex, int ch);
        [DllImport("Client.dll")]
        public static extern int GetIsLoss(int connectionIndex, int ch);
        [DllImport("Client.dll")]
        public static extern int GetIsMotion(int connectionIndex, int ch);
        [DllImport("Client.dll")]
        public static extern int GetDVRRec(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int GetLiveState(int index);
        [DllImport("Client.dll")]
        public static extern int GetLogFile(int connectionIndex, string un, string pw, string ip, string port, string authCmd, [In, Out] sbyte[] buf, int size);
        [DllImport("Client.dll")]
        public static extern int GetMaxChannel(int connectionIndex);
        /// <summary>
        /// The string is passed by reference, so the native side can hand back a different string
        /// in it.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern int GetChannelState(int connectionIndex, int channle, ref string state);
        [DllImport("Client.dll")]
        public static extern int GetMotionBar(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern String GetMotionDetectData(int connectionIndex, int ch, [In, Out] sbyte[] buff);
        [DllImport("Client.dll")]
        public static extern int GetPBEndTime(int index);
        [DllImport("Client.dll")]
        public static extern int GetPBEndTimeFormat(int index, [In, Out] sbyte[] buf, int size);
        [DllImport("Client.dll")]
        public static extern int GetPBStartTime(int index);
        [DllImport("Client.dll")]
        public static extern int GetPBStartTimeFormat(int index, [In, Out] sbyte[] buf, int size);
        [DllImport("Client.dll")]
        public static extern int GetScanLineX(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int GetScanLineY(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int GetSessionID(int connectionIndex, [In, Out] sbyte[] buf, int size);
        [DllImport("Client.dll")]
        public static extern int GetVideoTime(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern String GetVideoType();
        /// <summary>
        /// The port is an int here but a string in GetConfiguration, GetLogFile and the config and
        /// firmware calls, so callers must pass it differently depending on the call.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern int HttpLogin(string ipName, int port, string username, string password);
        [DllImport("Client.dll")]
        public static extern void InitClientData();
        [DllImport("Client.dll")]
        public static extern int LiveConnect(int index, string ch);
        [DllImport("Client.dll")]
        public static extern int LocalPlayBackState(int connectionIndex, int state);
        [DllImport("Client.dll")]
        public static extern int LogOut(int index);
        [DllImport("Client.dll")]
        public static extern void PlayEventVideo(int connectionIndex, int index);
        [DllImport("Client.dll")]
        public static extern void RemoteAlarmStop(int connectionIndex);
        /// <summary>
        /// Time, speed and channel are passed as strings, not numbers, so the caller formats them.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern int SendPlayBack(int index, int PBstate, string time, string speed, string channel, bool isStep);
        [DllImport("Client.dll")]
        public static extern int SetBandWidth(int connectionIndex, int bandwidthType);
        [DllImport("Client.dll")]
        public static extern int SetChannel(int connectionIndex, string ch);
        [DllImport("Client.dll")]
        public static extern int SetConfigData(int connectionIndex, string stringCommand);
        [DllImport("Client.dll")]
        public static extern void SetDetectionMode(int connectionIndex, int mode, int ch);
        [DllImport("Client.dll")]
        public static extern int SetDomeControl(int connectionIndex, int type, int ch, int percentage, int preVal);
        [DllImport("Client.dll")]
        public static extern int SetLocalFileName(string fileStr);
        [DllImport("Client.dll")]
        public static extern int SetMotionValue(int connectionIndex, int ch, string val);
        [DllImport("Client.dll")]
        public static extern int SetMotionDetectMode(int connectionIndex, int mode, int channel);
        [DllImport("Client.dll")]
        public static extern int SnapShot(int connectionIndex, int ch, string name);
        [DllImport("Client.dll")]
        public static extern int Sound(int connectionIndex, int ch, int onoff);
        [DllImport("Client.dll")]
        public static extern int StartAlertConnect(int connectionIndex, int ch, int onOff);
        [DllImport("Client.dll")]
        public static extern int StartEvent(int connectionIndex, int index);
        [DllImport("Client.dll")]
        public static extern int StartRecord(int connectionIndex, string fileName, string channel);
        [DllImport("Client.dll")]
        public static extern int StopEvent(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int StopRecord(int connectionIndex);
        /// <summary>
        /// The device context goes through as a raw handle together with the target rectangle and
        /// channel; FPBDrawImage takes the same arguments.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern void DrawImage(int connectionIndex, IntPtr deviceContext, int posX, int posY, int width, int height, int channel);
        [DllImport("Client.dll")]
        public static extern int GetPBTimeFormat(int connectionIndex, int index, [In, Out] sbyte[] buf, int size);
        [DllImport("Client.dll")]
        public static extern void FPBGetImage(int connectionIndex, int channel, byte[] imageBuffer);
        [DllImport("Client.dll")]
        public static extern void FPBDrawImage(int connectionIndex, IntPtr deviceContext, int posX, int posY, int width, int height, int channel);
        [DllImport("Client.dll")]
        public static extern int StopArchive(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int ArchiveState(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int LocalFileGoFrame(int connectionIndex, int frameNumber);
        [DllImport("Client.dll")]
        public static extern int LocalFileInfo(int connectionIndex, int caseIndex);
        [DllImport("Client.dll")]
        public static extern int GetFilePlayBackSpeed(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int LocalFileGoTime(int connectionIndex, int time);
        [DllImport("Client.dll")]
        public static extern int FPBSound(int connectionIndex, int channel, int onOff);
        [DllImport("Client.dll")]
        public static extern int RebootDevice(int connectionIndex);

        #region New Functions
        /// <summary>
        /// These download, upload and upgrade calls find the device by credentials, address and
        /// port instead of a connectionIndex, whereas UpgradeFWStatus and UpgradeFileStatus take a
        /// connectionIndex.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern int DownloadConfigFile(string userName, string password, string ipAddress, string port, string fileName);
        [DllImport("Client.dll")]
        public static extern int UploadConfigFile(string userName, string password, string ipAddress, string port, string fileName);
        [DllImport("Client.dll")]
        public static extern int ConfirmUploadConfig(string userName, string password, string ipAddress, string port);
        [DllImport("Client.dll")]
        public static extern int UpgradeFW(string userName, string password, string ipAddress, string port, string fileName);
        [DllImport("Client.dll")]
        public static extern int UpgradeFWStatus(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int SetVStream(int connectionIndex, int onoff, int level);
        [DllImport("Client.dll")]
        public static extern int GetLiveVStreamInfo(int connectionIndex, int caseIndex, [In, Out] sbyte[] buf, int size);
        [DllImport("Client.dll")]
        public static extern int GetFBIsLoss(int connectionIndex, int channel);
        [DllImport("Client.dll")]
        public static extern int GetFBIsAlarm(int connectionIndex, int channel);
        [DllImport("Client.dll")]
        public static extern int UpgradeFile(int connectionIndex, string userName, string password, string ipAddress, string port, string fileName);
        [DllImport("Client.dll")]
        public static extern int UpgradeFileStatus(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern String GetFPBTimeFormat(int connectionIndex, int index);
        [DllImport("Client.dll")]
        public static extern int GetFPBVideoTime(int connectionIndex);
        [DllImport("Client.dll")]
        public static extern int CheckConnectionActive(int connectionIndex);
        /// <summary>
        /// The underscore is part of the export name that is looked up; renaming the method breaks
        /// the binding because no EntryPoint is set.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern int Set_DecodedVideoType(int connectionIndex, int type);
        [DllImport("Client.dll")]
        public static extern int Set_DecodedVideoTypeByChannel(int connectionIndex, int ch, int type);
        [DllImport("Client.dll")]
        public static extern int GetPosString(int connectionIndex, int ch, [In, Out] sbyte[] buff, int size);
        [DllImport("Client.dll")]
        public static extern int GetInstantRecMaxPPS(int connectionIndex, int resolution, int format, [In, Out] sbyte[] buff, int size);
        [DllImport("Client.dll")]
        public static extern int SetRecMode(int connectionIndex, string param);
        /// <summary>
        /// A C# long is 64 bits, so color is marshaled as a 64-bit value.
        /// </summary>
        [DllImport("Client.dll")]
        public static extern void SetFontStyle(int connectionIndex, int size, int style, long color);
        [DllImport("Client.dll")]
        public static extern void ShowTimeString(int connectionIndex, int x, int y, bool draw);
        [DllImport("Client.dll")]
        public static extern int SetTalk(int connectionIndex, int enabled, int caseIndex);
        [DllImport("Client.dll")]
        public static extern int GetFPBIsMotion(int connectionIndex, int channel);
        [DllImport("Client.dll")]
        public static extern int GetFPBIsLoss(int connectionIndex, int channel);
        [DllImport("Client.dll")]
        public static extern int GetFPBIsAlarm(int connectionIndex, int channel);
        [DllImport("Client.dll")]
        public static extern int GetFPBCameraTitle(int connectionIndex, int channel, [In, Out] sbyte[] buff, int size);
        [DllImport("Client.dll")]
        public static extern int GetFPBPosString(int connectionIndex, int channel, [In, Out] sbyte[] buff, int size);
        [DllImport("Client.dll")]
        public static extern void ShowFPBPOSString(int connectionIndex, int x, int y, int lines);
        #endregion

        /// <summary>
        /// Packs the seven fields into one int, starting at BitArray position 0. Month takes
        /// positions 0–3, Week 4–6, WeekDay 7–9, Hour 10–14, Minute 15–20, BiasMin 21–28 and Pad
        /// 29–31, which fills all 32 positions exactly. Only positions 0 up to width minus one of
        /// each field's converted array are copied, so any set position at or beyond that width is
        /// dropped.
        /// </summary>
        public static int GetValueFromDaylightSavingTimeInfo(DaylightSavingTimeInfo dst)
        {
            // shift is the write position shared by all seven loops; each loop advances it by its
            // field width, so the order of the loops defines the layout.
            int shift = 0;
            // 32 positions, one int's worth, matching the widths 4+3+3+5+6+8+3.
            BitArray data = new BitArray(32);
            // Each converted array must have at least as many positions as its loop reads, or the
            // BitArray indexer throws ArgumentOutOfRangeException.
            BitArray dataMonth = Converters.IntToBitArray(dst.Month);
            BitArray dataWeek = Converters.IntToBitArray(dst.Week);
            BitArray dataWeekDay = Converters.IntToBitArray(dst.WeekDay);
            BitArray dataHour = Converters.IntToBitArray(dst.Hour);
            BitArray dataMinute = Converters.IntToBitArray(dst.Minute);
            BitArray dataBias = Converters.IntToBitArray(dst.BiasMin);
            BitArray dataPad = Converters.IntToBitArray(dst.Pad);

            for (int i = 0; i < 4; i++)
            {
                data[shift] = dataMonth[i];
                shift++;
            }

            for (int i = 0; i < 3; i++)
            {
                data[shift] = dataWeek[i];
                shift++;
            }

            for (int i = 0; i < 3; i++)
            {
                data[shift] = dataWeekDay[i];
                shift++;
            }

            // After this loop shift is 15 (4 + 3 + 3 + 5).
            for (int i = 0; i < 5; i++)
            {
                data[shift] = dataHour[i];
                shift++;
            }

            for (int i = 0; i < 6; i++)
            {
                data[shift] = dataMinute[i];
                shift++;
            }

            // Eight positions for BiasMin; shift goes from 21 to 29 here.
            for (int i = 0; i < 8; i++)
            {
                data[shift] = dataBias[i];
                shift++;
            }

            // Pad ends at position 31, leaving shift at 32, the length of data.
            for (int i = 0; i < 3; i++)
            {
                data[shift] = dataPad[i];
                shift++;
            }

            // Uses the converter pair in reverse, so the layout holds only while IntToBitArray and
            // BitArrayToInt use matching position order.
            return Converters.BitArrayToInt(data);
        }

        /// <summary>
        /// Reverses GetValueFromDaylightSavingTimeInfo by reading the same positions in the same
        /// order, so a packed value decodes to fields cut to their widths. For example, positions
        /// 10–14 of dstTime become Hour and positions 21–28 become BiasMin.
        /// </summary>
        public static DaylightSavingTimeInfo GetDaylightSavingTmeInfoFromValue(int dstTime)
        {
            DaylightSavingTimeInfo temp = new DaylightSavingTimeInfo();
            BitArray data = Converters.IntToBitArray(dstTime);
            // Each target array is exactly its field's width, so every field converts from its own
            // bits alone.
            BitArray dataMonth = new BitArray(4);
            BitArray dataWeek = new BitArray(3);
            BitArray dataWeekDay = new BitArray(3);
            BitArray dataHour = new BitArray(5);
            BitArray dataMinute = new BitArray(6);
            BitArray dataBias = new BitArray(8);
            BitArray dataPad = new BitArray(3);

            // This is the same walk as in the packer and ends with shift at 32, so data must have
            // all 32 positions or the indexer throws.
            int shift = 0;
            for (int i = 0; i < 4; i++)
            {
                dataMonth[i] = data[shift];
                shift++;
            }

            for (int i = 0; i < 3; i++)
            {
                dataWeek[i] = data[shift];
                shift++;
            }

            for (int i = 0; i < 3; i++)
            {
                dataWeekDay[i] = data[shift];
                shift++;
            }

            for (int i = 0; i < 5; i++)
            {
                dataHour[i] = data[shift];
                shift++;
            }

            for (int i = 0; i < 6; i++)
            {
                dataMinute[i] = data[shift];
                shift++;
            }

            for (int i = 0; i < 8; i++)
            {
                dataBias[i] = data[shift];
                shift++;
            }

            for (int i = 0; i < 3; i++)
            {
                dataPad[i] = data[shift];
                shift++;
            }

            // Only these seven members are set from the bit groups; anything else on the new
            // DaylightSavingTimeInfo keeps the value its constructor gives it.
            temp.Month = Converters.BitArrayToInt(dataMonth);
            temp.Week = Converters.BitArrayToInt(dataWeek);
            temp.WeekDay = Converters.BitArrayToInt(dataWeekDay);
            temp.Hour = Converters.BitArrayToInt(dataHour);
            temp.Minute = Converters.BitArrayToInt(dataMinute);
            temp.BiasMin = Converters.BitArrayToInt(dataBias);
            temp.Pad = Converters.BitArrayToInt(dataPad);

            return temp;
        }
    }
}
