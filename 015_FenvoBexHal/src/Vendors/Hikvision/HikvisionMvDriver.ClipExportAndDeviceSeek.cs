/*
 * Cuts a requested time range out of one or more recorded program-stream files into a new export
 * file. It also reopens device playback at a chosen time for one or several videos, and steps
 * playback forward one frame. ExportClip feeds the source bytes to the HIKANA stream parser and
 * keeps the packets that fall inside the range. It records an index entry for each kept I-frame
 * and writes the header, the metadata block, the packets and the index lists in that order. It
 * reports progress only through cameraData.VideoExportPercentage; the timer handler polls that
 * value to complete or fail the export, and the abort method stops it through _abortExport.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Timers;

using FenvoBex.Hal;
using Microsoft.Win32;
using System.IO;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    internal partial class HikvisionMvDriver : HikvisionNetraTvnDriver
    {
        /// <summary>
        /// Output layout: the source's 40-byte file header copied verbatim, one
        /// EXTRA_METADATA_PACKET, the kept packets, then one index list per channel. The metadata
        /// block is written first as a placeholder and rewritten at offset 40 once times and index
        /// offsets are known. The run ends with VideoExportPercentage at 100 on normal exit or
        /// abort, and at 500 on any exception.
        /// </summary>
        private void ExportClip()
        {
            const int MaxPacketBufferSizeMetaData = 40;
            const int MaxPacketBufferSizeVideoData = 320 * 1024; // A stream packet's is always less than 320K
            // One buffer serves the 40-byte header, the metadata block and every 320K read chunk,
            // so it is sized for the largest of them.
            byte[] packetBufferMetaData = new byte[MaxPacketBufferSizeVideoData];
            IntPtr packetBufferMetaDataHandle = Marshal.AllocHGlobal(packetBufferMetaData.Length);
            CUT_INFO CutInfo = new CUT_INFO();
            IntPtr hCutInfo = Marshal.AllocHGlobal(Marshal.SizeOf(CutInfo));
            EXTRA_METADATA_PACKET ExtPack = new EXTRA_METADATA_PACKET();
            IntPtr hExtPack = Marshal.AllocHGlobal(Marshal.SizeOf(ExtPack));
            PACKET_INFO_EX PackInfoEx = new PACKET_INFO_EX();
            IntPtr hPackInfoEx = Marshal.AllocHGlobal(Marshal.SizeOf(PackInfoEx));
            // -1 means no parser stream exists yet, so the finally block skips releasing it.
            int stmHandle = -1;
            FileStream inputStream = null;
            HikvisionDriver.CameraData cameraData = GetCameraData(_videoExportData.Videos[0]);

            try
            {
                // Tracks the current output file position, because index entries and index-list
                // offsets are recorded as positions in the output.
                uint lastOffsetWritten = 0;
                inputStream = File.OpenRead(_videoExportData.SourceVideoFile.Filepath);
                using (FileStream outputStream = File.OpenWrite(_videoExportData.VideoFile.Filepath))
                {
                    inputStream.Read(packetBufferMetaData, 0, MaxPacketBufferSizeMetaData);
                    if (0x02 != packetBufferMetaData[8])
                    {
                        throw new Exception("Input File Isn't PS Packet");
                    }

                    Marshal.Copy(packetBufferMetaData, 0, packetBufferMetaDataHandle, MaxPacketBufferSizeMetaData);
                    // The parser is created from the source header bytes, so the header must be
                    // copied to unmanaged memory before this call.
                    stmHandle = HikvisionInterop.HIKANA_CreateStreamEx(2 * 1024 * 1024, packetBufferMetaDataHandle);

                    CutInfo.NeedAudio = 1; // cut with audio
                    CutInfo.CutChannel = new byte[16];
                    CutInfo.ChannelCount = (uint)_videoExportData.Videos.Count;
                    // Each camera Number becomes one byte of CutChannel; a number above 255 makes
                    // Convert.ToByte throw, which ends the export with 500.
                    for (int i = 0; i < _videoExportData.Videos.Count; i++)
                    {
                        CutInfo.CutChannel[i] = Convert.ToByte(_videoExportData.Videos[i].Camera.Number);
                    }

                    //Set to Exporting
                    FireExportVideoFileStarted(_videoExportData.Videos[0], Path.GetFileName(_videoExportData.VideoFile.Filepath));

                    // The parser reads the unmanaged copy, so the struct must be marshalled before
                    // SetCutParam.
                    Marshal.StructureToPtr(CutInfo, hCutInfo, true);
                    if (0 != HikvisionInterop.HIKANA_SetCutParam(stmHandle, hCutInfo))
                    {
                        throw new Exception("Set Cut Parameter failed");
                    }

                    outputStream.Write(packetBufferMetaData, 0, MaxPacketBufferSizeMetaData);
                    lastOffsetWritten = MaxPacketBufferSizeMetaData;


                    //Try read a meta data packet header from the SDvrrec file. 
                    //If couldnt, use a default one. 
                    if (!this.ReadMetaDataHeader(inputStream, ref ExtPack))
                    {
                        // A failed read has already moved the stream past the header, so it seeks
                        // back to offset 40 where packet data then starts. The default block
                        // carries the start and end marker strings that ReadMetaDataHeader checks,
                        // plus 16 empty index slots for WriteIndexList to fill.
                        inputStream.Seek(MaxPacketBufferSizeMetaData, SeekOrigin.Begin);
                        ExtPack = new EXTRA_METADATA_PACKET();
                        ExtPack.dwExtraPacketLen = (uint)Marshal.SizeOf(ExtPack);
                        ExtPack.StartFlagText = "$#VEH-B";
                        ExtPack.EndFlagText = "$#VEH-E";
                        ExtPack.byVersion = 0x01;
                        ExtPack.struPlayerIdxList = new AN_PLAYER_INDEX_INFO[16];
                    }

                    // One bit per exported channel: channels 1 and 3 give 2 + 8 = 10.
                    ExtPack.struMetaDataExtra.dwVideoMap = 0;
                    for (int i = 0; i < CutInfo.ChannelCount; i++)
                    {
                        ExtPack.struMetaDataExtra.dwVideoMap += (uint)(1 << CutInfo.CutChannel[i]);
                    }

                    if (1 == CutInfo.NeedAudio)
                    {
                        ExtPack.struMetaDataExtra.dwAudioMap = ExtPack.struMetaDataExtra.dwVideoMap;
                    }

                    ExtPack.struMetaDataExtra.ChannelCount = (byte)CutInfo.ChannelCount;
                    Marshal.StructureToPtr(ExtPack, hExtPack, false);

                    // Writing the block now reserves its bytes so packet data starts after it; its
                    // content is overwritten at the end.
                    Marshal.Copy(hExtPack, packetBufferMetaData, 0, Marshal.SizeOf(ExtPack));
                    outputStream.Write(packetBufferMetaData, 0, Marshal.SizeOf(ExtPack));
                    lastOffsetWritten += (uint)Marshal.SizeOf(ExtPack);


                    // 2 is the lowest value progress ever takes, matching the lower clamp in
                    // CalculatePercentComplete.
                    cameraData.VideoExportPercentage = 2;
                    FireExportProgress(_videoExportData.Videos[0], 2);

                    // Cleared here so an abort flag left from an earlier export does not stop this
                    // one.
                    _abortExport = false;
                    while (true)
                    {
                        if (_abortExport)
                        {
                            break;
                        }
                            
                        // Chunks need not align with packets: the parser buffers input and
                        // GetOnePacketEx returns whole packets.
                        int nSize = inputStream.Read(packetBufferMetaData, 0, MaxPacketBufferSizeVideoData);
                        // Each queued file also starts with a header, which is skipped. Its
                        // metadata block, if valid, is read and discarded, so the output keeps the
                        // first file's metadata.
                        if (nSize == 0 && _videoExportData.NextSourceFilepaths.Count > 0)
                        {
                            // The range goes on in the next file: its packets follow its own header and metadata block.
                            inputStream.Dispose();
                            inputStream = File.OpenRead(_videoExportData.NextSourceFilepaths.Dequeue());
                            inputStream.Seek(MaxPacketBufferSizeMetaData, SeekOrigin.Begin);
                            EXTRA_METADATA_PACKET nextMetaData = new EXTRA_METADATA_PACKET();
                            if (!this.ReadMetaDataHeader(inputStream, ref nextMetaData))
                            {
                                inputStream.Seek(MaxPacketBufferSizeMetaData, SeekOrigin.Begin);
                            }
                            continue;
                        }
                        // The last source file is exhausted.
                        if (nSize == 0)
                        {
                            break;
                        }

                        // Only nSize bytes are copied, so a short final chunk does not pass stale
                        // bytes to the parser.
                        Marshal.Copy(packetBufferMetaData, 0, packetBufferMetaDataHandle, nSize);

                        HikvisionInterop.HIKANA_InputData(stmHandle, packetBufferMetaDataHandle, (uint)nSize);

                        // The packet info struct is zeroed and marshalled before draining the
                        // parser's output for this chunk.
                        PackInfoEx = new PACKET_INFO_EX();
                        Marshal.StructureToPtr(PackInfoEx, hPackInfoEx, true);
                        // Return value 0 means a packet was produced; the loop drains every packet
                        // the data fed so far allows.
                        while (0 == HikvisionInterop.HIKANA_GetOnePacketEx(stmHandle, hPackInfoEx))
                        {
                            // This only leaves the inner loop; the outer loop checks the flag
                            // again and stops reading.
                            if (_abortExport)
                            {
                                break;
                            }
                                
                            PackInfoEx = (PACKET_INFO_EX)Marshal.PtrToStructure(hPackInfoEx, typeof(PACKET_INFO_EX));
                            // Packets are kept only when bit 2 of Reserved[5] is set and their
                            // time lies in the requested range; all others are dropped.
                            if ((PackInfoEx.Reserved[5] & 2u) != 0
                                && CompareTimeRange(PackInfoEx, _videoExportData.VideoFile.StartTime, _videoExportData.VideoFile.EndTime))
                            {
                                // The index entry must get the offset where this packet is about
                                // to be written, so it comes before the write and before
                                // lastOffsetWritten advances.
                                UpdateIndexList(stmHandle, PackInfoEx, lastOffsetWritten);
                                UpdateFileTime(PackInfoEx, ref ExtPack);

                                cameraData.VideoExportPercentage = CalculatePercentComplete(ExtPack, _videoExportData.VideoFile.StartTime, _videoExportData.VideoFile.EndTime);
                                // Resetting here makes the timer's 120-tick limit count only ticks
                                // in which no packet was written.
                                cameraData.VideoExportRetryCount = 0;

                                // The packet bytes live in parser-owned unmanaged memory and are
                                // copied out before the next GetOnePacketEx call.
                                byte[] tmpPacketBuffer = new byte[PackInfoEx.PacketBufferSize];
                                Marshal.Copy(PackInfoEx.PacketBuffer, tmpPacketBuffer, 0, (int)PackInfoEx.PacketBufferSize);
                                outputStream.Write(tmpPacketBuffer, 0, (int)PackInfoEx.PacketBufferSize);
                                lastOffsetWritten += PackInfoEx.PacketBufferSize;
                            }
                        }
                    }


                    // Index lists go after the packet data; the returned offset is the end of the
                    // file so far.
                    lastOffsetWritten = this.WriteIndexList(stmHandle, lastOffsetWritten, outputStream, ref ExtPack);

                    // The metadata is rewritten in place at offset 40, now holding the real start
                    // and end times and the index-list slots.
                    outputStream.Seek(MaxPacketBufferSizeMetaData, SeekOrigin.Begin);
                    Marshal.StructureToPtr(ExtPack, hExtPack, false);
                    Marshal.Copy(hExtPack, packetBufferMetaData, 0, Marshal.SizeOf(ExtPack));
                    outputStream.Write(packetBufferMetaData, 0, Marshal.SizeOf(ExtPack));

                }


                // Also reached after an abort, because abort only breaks the loops and the index
                // and metadata are still written.
                cameraData.VideoExportPercentage = 100;
            }
            catch (Exception e)
            {
                // Any value above 100 makes the timer handler treat the export as failed.
                cameraData.VideoExportPercentage = 500;
                FireLogWarning(e.ToString());
            }
            finally
            {
                if (inputStream != null)
                {
                    inputStream.Dispose();
                }
                Marshal.FreeHGlobal(packetBufferMetaDataHandle);
                Marshal.FreeHGlobal(hCutInfo);
                Marshal.FreeHGlobal(hExtPack);
                Marshal.FreeHGlobal(hPackInfoEx);
                // The index list and parser stream are released only when the parser was created.
                if (stmHandle >= 0)
                {
                    HikvisionInterop.HIKANA_ReleaseIndexList(stmHandle);
                    HikvisionInterop.HIKANA_Destroy(stmHandle);
                }
            }
        }

        /// <summary>
        /// Reads one struct-sized block from the current position. It returns false on a short read
        /// or when the start or end markers do not match. The stream is left advanced in both
        /// cases, so callers seek back. On a marker mismatch the ref argument has already been
        /// overwritten with the bytes read.
        /// </summary>
        private bool ReadMetaDataHeader(FileStream inputStream, ref EXTRA_METADATA_PACKET metaDataPacket)
        {
            byte[] bManagedBuffer = new byte[Marshal.SizeOf(metaDataPacket)];
            IntPtr hUnmanagedBuffer = Marshal.AllocHGlobal(bManagedBuffer.Length);

            try
            {
                if (inputStream.Read(bManagedBuffer, 0, bManagedBuffer.Length) != bManagedBuffer.Length)
                {
                    return false;
                }

                Marshal.Copy(bManagedBuffer, 0, hUnmanagedBuffer, bManagedBuffer.Length);
                metaDataPacket = (EXTRA_METADATA_PACKET)Marshal.PtrToStructure(hUnmanagedBuffer, typeof(EXTRA_METADATA_PACKET));

                if (metaDataPacket.StartFlagText != "$#VEH-B" || metaDataPacket.EndFlagText != "$#VEH-E")
                {
                    return false;
                }

                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(hUnmanagedBuffer);
            }
        }

        /// <summary>
        /// Only frames of type 1 get index entries. The parser's index list is created lazily on
        /// the first such frame, guarded by the shared _isListInitialized flag. The entry copies
        /// the packet's date, time, frame number and timestamp, plus the output offset the packet
        /// will occupy.
        /// </summary>
        private void UpdateIndexList(int streamHandle, PACKET_INFO_EX packetInfo, UInt32 fileOffset)
        {

            if (1 != packetInfo.FrameType)
            {
                return;
            }

            if (!_isListInitialized)
            {
                HikvisionInterop.HIKANA_CreateIndexList(streamHandle);
                _isListInitialized = true;
            }

            CUT_INFO_CALLBACK cutInfoCallback = new CUT_INFO_CALLBACK();
            IntPtr pManaged = Marshal.AllocHGlobal(Marshal.SizeOf(cutInfoCallback));
            
            try
            {
                cutInfoCallback.nChannelNo = (int) packetInfo.dwFilePos;
                cutInfoCallback.nYear = (uint)packetInfo.Year;
                cutInfoCallback.nMonth = (uint)packetInfo.Month;
                cutInfoCallback.nDay = (uint)packetInfo.Day;
                cutInfoCallback.nHour = (uint)packetInfo.Hour;
                cutInfoCallback.nMinute = (uint)packetInfo.Minute;
                cutInfoCallback.nSecond = (uint)packetInfo.Second;
                cutInfoCallback.nFrameNum = packetInfo.FrameNumber;
                cutInfoCallback.nTimeStamp = packetInfo.TimeStamp;
                cutInfoCallback.nIFramePos = fileOffset;
                Marshal.StructureToPtr(cutInfoCallback, pManaged, true);

                // The parser reads the unmanaged copy; the local buffer is freed right after.
                HikvisionInterop.HIKANA_AddDataToList(streamHandle, pManaged);
            }
            finally
            {
                Marshal.FreeHGlobal(pManaged);
            }
        }

        /// <summary>
        /// The first kept packet sets the start time once, guarded by _isStartPacket. Every kept
        /// packet overwrites the end time, so after the loop the block spans from the first to the
        /// last kept packet.
        /// </summary>
        private void UpdateFileTime(PACKET_INFO_EX packetInfo, ref EXTRA_METADATA_PACKET metaDataPacket)
        {
            if (_isStartPacket)
            {
                metaDataPacket.struMetaDataExtra.struStartTime.dwYear = (uint)packetInfo.Year;
                metaDataPacket.struMetaDataExtra.struStartTime.dwMonth = (uint)packetInfo.Month;
                metaDataPacket.struMetaDataExtra.struStartTime.dwDay = (uint)packetInfo.Day;
                metaDataPacket.struMetaDataExtra.struStartTime.dwHour = (uint)packetInfo.Hour;
                metaDataPacket.struMetaDataExtra.struStartTime.dwMinute = (uint)packetInfo.Minute;
                metaDataPacket.struMetaDataExtra.struStartTime.dwSecond = (uint)packetInfo.Second;
                _isStartPacket = false;
            }
            metaDataPacket.struMetaDataExtra.struEndTime.dwYear = (uint)packetInfo.Year;
            metaDataPacket.struMetaDataExtra.struEndTime.dwMonth = (uint)packetInfo.Month;
            metaDataPacket.struMetaDataExtra.struEndTime.dwDay = (uint)packetInfo.Day;
            metaDataPacket.struMetaDataExtra.struEndTime.dwHour = (uint)packetInfo.Hour;
            metaDataPacket.struMetaDataExtra.struEndTime.dwMinute = (uint)packetInfo.Minute;
            metaDataPacket.struMetaDataExtra.struEndTime.dwSecond = (uint)packetInfo.Second;
        }


        /// <summary>
        /// Compares the span already exported with the requested span. For example, a request from
        /// 10:00:00 to 10:10:00 (600 s) with packets kept from 10:00:00 to 10:03:00 gives 180 * 100
        /// / 600 = 30. The result is clamped to 2..99, so only ExportClip's normal exit can set
        /// 100. Invalid stored date fields make the DateTime constructor throw, which ExportClip
        /// turns into 500.
        /// </summary>
        private int CalculatePercentComplete(EXTRA_METADATA_PACKET metaDataPacket, DateTime startTime, DateTime endTime)
        {
            DateTime videoStartTime = new DateTime((int)metaDataPacket.struMetaDataExtra.struStartTime.dwYear,
                (int)metaDataPacket.struMetaDataExtra.struStartTime.dwMonth,
                (int)metaDataPacket.struMetaDataExtra.struStartTime.dwDay,
                (int)metaDataPacket.struMetaDataExtra.struStartTime.dwHour,
                (int)metaDataPacket.struMetaDataExtra.struStartTime.dwMinute,
                (int)metaDataPacket.struMetaDataExtra.struStartTime.dwSecond);

            DateTime videoEndTime = new DateTime((int)metaDataPacket.struMetaDataExtra.struEndTime.dwYear,
                (int)metaDataPacket.struMetaDataExtra.struEndTime.dwMonth,
                (int)metaDataPacket.struMetaDataExtra.struEndTime.dwDay,
                (int)metaDataPacket.struMetaDataExtra.struEndTime.dwHour,
                (int)metaDataPacket.struMetaDataExtra.struEndTime.dwMinute,
                (int)metaDataPacket.struMetaDataExtra.struEndTime.dwSecond);

            TimeSpan exportedClipLength = videoEndTime - videoStartTime;
            TimeSpan totalClipLength = endTime - startTime;

            int percentComplete = (int)(exportedClipLength.TotalMilliseconds * 100 / totalClipLength.TotalMilliseconds);
            if (percentComplete <= 0)
            {
                return 2;
            }
            else if (percentComplete >= 100)
            {
                return 99;
            }
            else
            {
                return percentComplete;
            }
        }

        /// <summary>
        /// A zero timestamp rejects the packet outright. Both ends of the range are inclusive, and
        /// times compare to whole seconds. Date fields that form no valid DateTime throw inside the
        /// try and also reject the packet.
        /// </summary>
        private bool CompareTimeRange(PACKET_INFO_EX packetInfo, DateTime startTime, DateTime endTime)
        {
            if (packetInfo.TimeStamp == 0)
            {
                return false;
            }

            try
            {
                DateTime packetTime = new DateTime(packetInfo.Year, packetInfo.Month, packetInfo.Day, packetInfo.Hour, packetInfo.Minute, packetInfo.Second);
                if (startTime <= packetTime && packetTime <= endTime)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// For each of 16 channels, the slot is cleared first so channels with no entries stay
        /// marked invalid. A non-empty list is then appended and its slot records offset, size and
        /// channel. For example, at offset 5000 with list 0 of 240 bytes and list 3 of 120 bytes,
        /// slot 0 starts at 5000, slot 3 at 5240, and 5360 is returned.
        /// </summary>
        private uint WriteIndexList(int streamHandle, uint fileOffset, FileStream outputStream, ref EXTRA_METADATA_PACKET metaDataPacket)
        {
            int listSize = 0;
            int bufferSize = 1024 * 1024;
            IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
           
            try
            {
                for (UInt32 index = 0; index < 16; index++)
                {
                    HikvisionInterop.HIKANA_GetTotalNodeSize(streamHandle, index, ref listSize);
                    
                    metaDataPacket.struPlayerIdxList[index].dwStarOffset = 0;
                    metaDataPacket.struPlayerIdxList[index].byIsValid = 0;
                    metaDataPacket.struPlayerIdxList[index].dwSize = 0;
                    metaDataPacket.struPlayerIdxList[index].byChanNo = 0;

                    if (listSize > 0)
                    {
                        // The 1 MB transfer buffer is replaced by a larger one when a list exceeds
                        // it. The variable is reassigned, so the finally block frees whichever
                        // buffer is current.
                        if (bufferSize < listSize)
                        {
                            Marshal.FreeHGlobal(buffer);
                            buffer = Marshal.AllocHGlobal(listSize);
                            bufferSize = listSize;
                        }

                        HikvisionInterop.HIKANA_CopyFileIndexToBuffer(streamHandle, buffer, (uint)listSize, index);

                        byte[] indexListBuffer = new byte[listSize];
                        Marshal.Copy(buffer, indexListBuffer, 0, listSize);
                        outputStream.Write(indexListBuffer, 0, listSize);

                        metaDataPacket.struPlayerIdxList[index].dwStarOffset = fileOffset;
                        metaDataPacket.struPlayerIdxList[index].byIsValid = 1;
                        metaDataPacket.struPlayerIdxList[index].dwSize = (uint)listSize;
                        metaDataPacket.struPlayerIdxList[index].byChanNo = (byte)index;

                        fileOffset += (uint)listSize;
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }

            return fileOffset;
        }

        /// <summary>
        /// The timer is stopped while a tick is handled and restarted only when the export is still
        /// running, so ticks never overlap. Each tick adds one retry; ExportClip resets the count
        /// when it writes a packet. More than 120 ticks without progress, or a percentage outside
        /// 0..100 such as 500, throws into the failure path. At exactly 100 the footer is written
        /// and completion is reported.
        /// </summary>
        private void ExportProgressCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _exportProgressCheckTimer.Stop();

            try
            {
                Video video = _videoExportData.Videos[0];
                HikvisionDriver.CameraData cameraData = GetCameraData(video);

                cameraData.VideoExportRetryCount++;
                int exportProgress = cameraData.VideoExportPercentage;

                if (exportProgress < 0 || exportProgress > 100 || cameraData.VideoExportRetryCount > 120)
                {
                    throw new Exception(string.Format("Video Export failed. PercentComplete = {0}, retry count {1}", exportProgress, cameraData.VideoExportRetryCount));
                }

                cameraData.ExportFileProgressActual = exportProgress;

                if (cameraData.ExportFileProgressActual == 100)
                {
                    this.PrepareAndWriteVideoFileFooter(_videoExportFilePath);
                    // Export data is cleared before the events fire.
                    _videoExportData = null;
                    FireExportProgress(video, cameraData.ExportFileProgressActual);
                    FireCommandVideoCompleted(video, Command.ExportVideo);
                }
                else
                {
                    FireExportProgress(video, cameraData.ExportFileProgressActual);
                    _exportProgressCheckTimer.Start();
                }
            }
            catch (Exception ex)
            {
                _exportProgressCheckTimer.Stop();
                // The export thread is stopped and joined before the partial output is deleted, so
                // nothing is still writing to it.
                _abortExport = true;
                if (_videoExportThread != null)
                {
                    _videoExportThread.Join();
                }

                if (File.Exists(_videoExportData.VideoFile.Filepath))
                {
                    File.Delete(_videoExportData.VideoFile.Filepath);
                }

                FireCommandVideoFailed(_videoExportData.Videos[0], Command.ExportStart,
                    string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime), _videoExportData.VideoFile.StartTime, _videoExportData.VideoFile.EndTime));

                FireException(new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionDriverErrorMessageNoVideoAtRequestedTime),
                    _videoExportData.VideoFile.StartTime, _videoExportData.VideoFile.EndTime) + ex.Message));

                // Cleared last because the failure messages above read its file path and times.
                _videoExportData = null;
            }
        }
        
        /// <summary>
        /// Returns early when no export or no export thread exists. The timer is stopped so polling
        /// cannot complete or fail the export meanwhile. The join waits for ExportClip to finish
        /// writing index lists and metadata before the footer is added. The finally block clears
        /// the export state whether or not the abort succeeded.
        /// </summary>
        public void ExportVideoFileClipAbort(Video[] videos)
        {
            try
            {
                if (_videoExportData == null)
                {
                    return;
                }
                
                if (_videoExportThread == null)
                {
                    return;
                }
                
                Video video = videos[0];
                HikvisionDriver.CameraData cameraData = GetCameraData(video);

                _exportProgressCheckTimer.Stop();

                _abortExport = true;
                _videoExportThread.Join();

                this.PrepareAndWriteVideoFileFooter(_videoExportFilePath);
            }
            catch (Exception ex)
            {
                string message = string.Format("Video abort failed. {0}", ex.Message);
                FireLogWarning(message);
            }
            finally
            {
                _videoExportData = null;
                _abortExport = false;
            }
        }

        /// <summary>
        /// Every video is stopped before any is reopened, and all are reopened before any is told
        /// to play. A time equal to 1970-01-01 00:00:00 is replaced by the device's recording start
        /// when the health status is valid. Videos whose seek fails are closed; the play loop acts
        /// only on videos whose PlaybackHandle is not -1. A connection-limit HalException from a
        /// seek leaves this method.
        /// </summary>
        private void PlaybackSeekDevice(List<Video> videoList, DateTime time)
        {
            foreach (Video video in videoList)
            {
                LiveVideoStopSilent(video);
                PlaybackStopSilent(video);
            }
            
            if (time.CompareTo(new DateTime(1970, 1, 1, 0, 0, 0)) == 0)
            {
                NET_MV_HEALTH_STATUS MvHealth = GetDeviceRecordingTime();
                if (MvHealth.dwSize > 0 && IsValidDateTime(MvHealth.struRecStartTime))
                {
                    time = MvHealth.struRecStartTime.AsDateTime;
                }
            }

            foreach (Video video in videoList)
            {
                if (!this.PlaybackSeekDoDevice(video, time))
                {
                    String message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                    FireCommandVideoFailed(video, Command.PlaybackSeek, message);

                    SetVideoState(video, VideoState.Closed);
                }
            }

            foreach (Video video in videoList)
            {
                HikvisionDriver.CameraData cameraData = GetCameraData(video);
                if (cameraData.PlaybackHandle != -1)
                {
                    if (!HikvisionInterop.NET_DVR_PlayBackControl(cameraData.PlaybackHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
                    {
                        this.HandleError();
                    }
                    cameraData.IsReversePlay = false;
                    SetVideoState(video, VideoState.PlaybackPlaying);

                    if (video.IsAudioInputEnabled)
                    {
                        AudioStart(video);
                    }

                    FireCommandVideoCompleted(video, Command.PlaybackSeek);
                }
            }
        }
        
        /// <summary>
        /// Single-video form without the 1970 substitution. The state is set to playing before the
        /// Play command, and a Play failure returns without the opened and completed events.
        /// </summary>
        private void PlaybackSeekDevice(Video video, DateTime time)
        {
            LiveVideoStopSilent(video);
            PlaybackStopSilent(video);

            if (!PlaybackSeekDoDevice(video, time))
            {
                String message = string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time);
                FireCommandVideoFailed(video, Command.PlaybackSeek, message);
                
                SetVideoState(video, VideoState.Closed);
            }

            HikvisionDriver.CameraData cameraData = GetCameraData(video);
            if (cameraData.PlaybackHandle != -1)
            {
                SetVideoState(video, VideoState.PlaybackPlaying);
                if (!HikvisionInterop.NET_DVR_PlayBackControl(cameraData.PlaybackHandle, (int)PlaybackCommand.Play, 0, IntPtr.Zero))
                {
                    this.HandleError();
                    return;
                }
                cameraData.IsReversePlay = false;
                FireVideoOpened(video, ConnectionType.Playback);
                FireCommandVideoCompleted(video, Command.PlaybackSeek);
            }
        }

        /// <summary>
        /// Playback is requested from the seek time to one year later. StreamType is 0 for the main
        /// stream and 1 for the alternate one. The reset event is reset before playback starts. A
        /// negative handle with the connection-limit error throws; any other failure returns false.
        /// On success the data callback is registered and the speed multiplier returns to 1.
        /// Freeing IntPtr.Zero in finally is a no-op when allocation was not reached.
        /// </summary>
        protected bool PlaybackSeekDoDevice(Video video, DateTime seekStartTime)
        {
            IntPtr hPlayBackPara = IntPtr.Zero;

            try
            {
                DvrTime hBeginTime = new DvrTime();
                hBeginTime.Set(seekStartTime);

                DateTime seekEndTime = seekStartTime.AddYears(1);
                DvrTime hEndTime = new DvrTime();
                hEndTime.Set(seekEndTime);
                
                NET_DVR_VOD_PARA NetDvrVodPara = new NET_DVR_VOD_PARA(); 
                // The device numbers its IP channels from 1, as its search and export do: camera 32
                // (IP cameras from channel 33) is channel 1.
                NetDvrVodPara.IDInfo.Channel = Convert.ToUInt32(video.Camera.Number + 2 - video.Camera.Device.Capabilities.IpCamerasStartingIndex);
                NetDvrVodPara.StreamType = Convert.ToByte(video.IsAlternateStream);
                NetDvrVodPara.BeginTime = hBeginTime;
                NetDvrVodPara.EndTime = hEndTime;
                NetDvrVodPara.SingleChanDecodeMode = 0;
                NetDvrVodPara.hWnd = video.DisplayHandle;

                hPlayBackPara = Marshal.AllocHGlobal(Marshal.SizeOf(NetDvrVodPara));
                Marshal.StructureToPtr(NetDvrVodPara, hPlayBackPara, true);
                
                                                                   
                HikvisionDriver.CameraData cameraData = GetCameraData(video);
                cameraData.PlayBackResetEvent.Reset();

                cameraData.PlaybackHandle = HikvisionInterop.NET_DVR_PlayBackByTime_V40(_userId, hPlayBackPara);
                if (cameraData.PlaybackHandle < 0)
                {
                    if (HikvisionDriver.GetErrorCode() == ErrorCodeHikSdk.VideoConnectionsMaxedOut)
                    {
                        throw new HalException(CoordinatorText.GetText(TextId.CommonErrorMessageDeviceConnectionLimitReached), ErrorCode.ConnectionsMaxedOut);
                    }
                    return false;
                }

                HikvisionInterop.NET_DVR_SetPlayDataCallBack(cameraData.PlaybackHandle, _playStreamCallBack, 0);
                cameraData.ForwardMultiplier = 1;
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(hPlayBackPara);
            }
        }
        
        private void PlaybackFastForwardDevice(List<Video> videos, float speed, int numOfIFrameToSkip)
        {
            // The time is read once, so every video restarts from the same point.
            DateTime seekTime = VideoGetTime(videos);

            foreach (Video video in videos)
            {
                this.PlaybackFastForwardDevice(video, speed, numOfIFrameToSkip, seekTime);
            }
        }
        
        /// <summary>
        /// When paused or stepping after fast-forward or reverse play, the decoder is switched to
        /// I-frames only and its buffers are flushed. Playback is then reopened at the current
        /// time, which resets the multiplier and direction. A failed PlayFrame command is only
        /// logged; the state and completed event still follow.
        /// </summary>
        protected void PlaybackFrameNextDevice(Video video)
        {
            HikvisionDriver.CameraData cameraData = GetCameraData(video);
            int decodePort = cameraData.StreamPlayPort;

            VideoState videoState = video.State;
            if (videoState == VideoState.PlaybackPaused || videoState == VideoState.PlaybackFrameNext)
            {
                if (cameraData.ForwardMultiplier > 1 || cameraData.IsReversePlay)
                {
                    if (!HikvisionInterop.PlayM4_SetDecodeFrameType(decodePort, 0 /* Decode only IFRAME */))
                    {
                        this.HandleErrorPlayM4(decodePort, "Cannot PlaybackFrameNextDevice, PlayM4_SetDecodeFrameType failed");
                    }
                    if (!HikvisionInterop.PlayM4_ResetSourceBuffer(decodePort))
                    {
                        this.HandleErrorPlayM4(decodePort, "Cannot PlaybackFrameNextDevice, PlayM4_ResetSourceBuffer failed");
                    }
                    if (!HikvisionInterop.PlayM4_ResetBuffer(decodePort, 1 /* BUF_VIDEO_SRC */))
                    {
                        this.HandleErrorPlayM4(decodePort, "Cannot PlaybackFrameNextDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");
                    }
                    if (!HikvisionInterop.PlayM4_ResetBuffer(decodePort, 3 /* BUF_VIDEO_RENDER */))
                    {
                        this.HandleErrorPlayM4(decodePort, "Cannot PlaybackFrameNextDevice, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");
                    }
                    DateTime seekTime = VideoGetTime(video);
                    PlaybackSeekDevice(video, seekTime);
                }
            }

            var hikvisionConstants = PlaybackCommand.PlayFrame;
            if (!HikvisionInterop.NET_DVR_PlayBackControl(cameraData.PlaybackHandle, (int)hikvisionConstants, 0, IntPtr.Zero))
            {
                FireLogWarning(string.Format("SDK call failed, NET_DVR_PlayBackControl - PlayFrame. SDK Error message: {0}", HikvisionDriver.GetErrorMessage()));
            }

            SetVideoState(video, VideoState.PlaybackFrameNext);

            FireCommandVideoCompleted(video, Command.PlaybackFrameNext);
        }    
    }
}
