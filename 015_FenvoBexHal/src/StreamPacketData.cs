using System;

namespace FenvoBex.Hal
{
    /// <summary>
    /// ストリームパケットのデータを表します。
    /// </summary>
    public class StreamPacketData
    {
        /// <summary>
        /// データのバッファを取得します。
        /// </summary>
        public IntPtr Buffer;

        /// <summary>
        /// データのサイズを取得します。
        /// </summary>
        public uint BufferLength;

        /// <summary>
        /// パケットデータのフォーマットを取得します。
        /// </summary>
        public VideoCodec FormatType;

        /// <summary>
        /// 送信先のIPアドレスを取得します。
        /// </summary>
        public String IpAddress;

        /// <summary>
        /// 送信先で指定されたポートを取得します。
        /// </summary>
        public uint Port;

        /// <summary>
        /// カメラ番号を取得します。
        /// </summary>
        public uint CameraNumber;

        /// <summary>
        /// タグを取得します。
        /// </summary>
        public Object Tag;
    }
}
