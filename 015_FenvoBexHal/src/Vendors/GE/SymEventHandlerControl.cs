/*
 * Receives custom window messages for one Video and turns each into a call on SymDriver,
 * marshalling the unmanaged pointers carried in WParam and LParam into managed data. The driver
 * and video are fixed at construction and passed along with every call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.GE
{
    public class SymEventHandlerControl : UserControl
    {
        SymDriver _symDriver;
        Video _video;
        private System.ComponentModel.IContainer components;

        public SymEventHandlerControl(SymDriver symDriver, Video video)
        {
            InitializeComponent();

            _symDriver = symDriver;
            _video = video;
        }

        /// <summary>
        /// Runs on the thread that owns the control's handle, and each handled message id
        /// interprets WParam and LParam in its own way.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case 1034:
                    // LParam carries the indicator value itself rather than a pointer. This case
                    // returns, so base.WndProc is not called for it.
                    _symDriver.UpdateVideoIndicator(_video, (VideoIndicator)(int)m.LParam);
                    return;

                case 1044:
                    // LParam points to a null-terminated ANSI string, which is read into a new
                    // managed string.
                    _symDriver.UpdatePosTextChanged(_video, Marshal.PtrToStringAnsi(m.LParam));
                    break;

                case 1054:
                    // WParam points to an unmanaged SymStreamVideoData that is marshalled into a
                    // managed struct. Its fields are then moved one by one into a StreamVideoData,
                    // with the codec and picture type cast to the driver's enums.
                    Sym.SymStreamVideoData symStreamVideo = (Sym.SymStreamVideoData)(Marshal.PtrToStructure((m.WParam), typeof(Sym.SymStreamVideoData)));

                    StreamVideoData streamVideo = new StreamVideoData();
                    streamVideo.Buffer = symStreamVideo.Buffer;
                    streamVideo.BufferLength = symStreamVideo.BufferLength;
                    streamVideo.TimeStamp = symStreamVideo.TimeStamp;
                    streamVideo.TimeZoneOffset = symStreamVideo.TimeZoneOffset;
                    streamVideo.ColorSpace = (VideoColorSpace)symStreamVideo.CodecType;
                    streamVideo.FrameType = (VideoFrame)symStreamVideo.PictureType;
                    streamVideo.Width = symStreamVideo.Width;
                    streamVideo.Height = symStreamVideo.Height;
                    streamVideo.Fps = symStreamVideo.Fps;
                    streamVideo.EventFlags = symStreamVideo.EventFlags;
                    streamVideo.IpAddress = new String(symStreamVideo.IpAddress);
                    streamVideo.CameraNumber = symStreamVideo.CameraNumber;
                    // Tag comes from the video, not from the message.
                    streamVideo.Tag = _video.Tag;

                    _symDriver.StreamVideoUpdate(_video, streamVideo);
                    break;

                case 1064:
                    StreamAudioData streamAudio = new StreamAudioData();
                    streamAudio.Buffer = m.WParam;
                    // WParam is the audio buffer pointer and LParam is its length. Casting an
                    // IntPtr to int throws OverflowException in a 64-bit process if the value is
                    // outside the int range.
                    streamAudio.BufferLength = (uint)((int)(m.LParam));
                    // The message carries no time, so the time of receipt is used, in milliseconds
                    // since 1970-01-01 UTC.
                    streamAudio.TimeStamp = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds);
                    // The format is always set to G711 mu-law because the message does not carry
                    // one.
                    streamAudio.FormatType = AudioCodec.G711_Mu_Law;
                
                    _symDriver.StreamAudioUpdate(_video, streamAudio);
                    break;

                case 1074:
                    StreamMetadata streamMetadata = new StreamMetadata();
                    streamMetadata.Buffer = m.WParam;
                    streamMetadata.BufferLength = (uint)((int)(m.LParam));
                    streamMetadata.TimeStamp = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds);
                    // Metadata arriving through this message is always tagged as POS text.
                    streamMetadata.Type = StreamMetadataType.PosText;
                    
                    _symDriver.StreamMetaDataUpdate(_video, streamMetadata);
                    break;

                case 1084:
                    _symDriver.PlaybackStreamPause(_video);
                    break;

                case 1094:
                    _symDriver.PlaybackStreamResume(_video);
                    break;
            }
            // Reached by every case except 1034, so default handling also runs for the messages
            // handled above.
            base.WndProc(ref m);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // <summary> 
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
