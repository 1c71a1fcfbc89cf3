using System;
using System.Text;
namespace FenvoBex.Hal
{
    /// <summary>
    /// K-NET 지원 비디오장비 타입을 구분할 수 있는 enum 구조체입니다.
    /// </summary>
    /// <remarks>
    /// DvmreCsCd,DvmreEzt,Dsr 3개는 SetupDevice 테이블에 일반레코더로 구분하여 해당 테이블로 구분합니다.
    /// TvPanoramicCamera,TvCamera,TvRecorder,TvIsApi는 알파 제품이지만 RND 장비군으로 구분합니다.
    /// </remarks>
    public enum DeviceType
    {
        #region Define Device Constant // 장비 연결 정수

        /// <summary>
        /// Device Type Not Specified
        /// </summary>
        UnKnown,

        /// <summary>
        /// DVMRE CS_CD 08-04-260
        /// </summary>
        DvmreCsCd,

        /// <summary>
        /// DVMRE CT 
        /// </summary>
        DvmreCt,

        /// <summary>
        /// DVMRE EZT
        /// </summary>
        DvmreEzt,

        /// <summary>
        /// Digital Video Storage Expansion
        /// </summary>
        Dvse,

        /// <summary>
        /// DSR
        /// </summary>
        Dsr,

        /// <summary>
        /// StoreSafe(MS3)
        /// </summary>
        StoreSafe,

        /// <summary>
        /// SymSafe Decompressor 1Ch
        /// </summary>
        SymDec1,

        /// <summary>
        /// SymSafe Decompressor 4Ch
        /// </summary>
        SymDec4,

        /// <summary>
        /// SymSafe Decompressor 16Ch
        /// </summary>
        SymDec16,

        /// <summary>
        /// SymSafe
        /// </summary>
        SymSafe,

        /// <summary>
        /// TVR 1.0
        /// </summary>
        Tvr10,

        /// <summary>
        /// TVR 1.1
        /// </summary>
        Tvr11,

        /// <summary>
        /// TVR 1.2
        /// </summary>
        Tvr12,

        /// <summary>
        /// TVR 1.2 HD
        /// </summary>
        Tvr12HD,

        /// <summary>
        /// TVR 1.5 HD
        /// </summary>
        Tvr15HD,

        /// <summary>
        /// TVR 2.0
        /// </summary>
        Tvr20,

        /// <summary>
        /// TVR 3.0
        /// </summary>
        Tvr30,

        /// <summary>
        /// TVR 3.1
        /// </summary>
        Tvr31,

        /// <summary>
        /// DVSRXU
        /// </summary>
        Dvsrxu,

        /// <summary>
        /// TVR 4.0
        /// </summary>
        Tvr40,

        /// <summary>
        /// TVR 4.1
        /// </summary>
        Tvr41,

        /// <summary>
        /// TVR 4.2
        /// </summary>
        Tvr42,

        /// <summary>
        /// TVR 4.4HD
        /// </summary>
        Tvr44HD,

        /// <summary>
        /// TVR 4.5HD
        /// </summary>
        Tvr45HD,

        /// <summary>
        /// TVR 6.0
        /// </summary>
        Tvr60,

        /// <summary>
        /// goVision
        /// </summary>
        goVision,

        /// <summary>
        /// goVision2
        /// </summary>
        goVision2,

        /// <summary>
        /// Event MPEG-4 Server(ADM-EZ200T)
        /// </summary>
        VeDvr,

        /// <summary>
        /// TVN 1.0
        /// </summary>
        Tvn10,

        /// <summary>
        /// TVN 1.1
        /// </summary>
        Tvn11,

        /// <summary>
        /// TVN 2.0
        /// </summary>
        Tvn20,

        /// <summary>
        /// TVN 2.1
        /// </summary>
        Tvn21,

        /// <summary>
        /// TVN 2.2
        /// </summary>
        Tvn22,

        /// <summary>
        /// TVN 4.0
        /// </summary>
        Tvn40,

        /// <summary>
        /// TVN 5.0
        /// </summary>
        Tvn50,

        /// <summary>
        /// TVN 7.0
        /// </summary>
        Tvn70,

        /// <summary>
        /// TVN 7.1
        /// </summary>
        Tvn71,

        /// <summary>
        /// MV3
        /// </summary>
        Mv3,

        /// <summary>
        /// MV3 Caddy
        /// </summary>
        Mv3Caddy,

        /// <summary>
        /// MV3004
        /// </summary>
        MV3004,

        /// <summary>
        /// MV3008
        /// </summary>
        MV3008,

        /// <summary>
        /// MV3012
        /// </summary>
        MV3012,

        /// <summary>
        /// MV3004 Caddy
        /// </summary>
        MV3004Caddy,

        /// <summary>
        /// MV3008 Caddy
        /// </summary>
        MV3008Caddy,

        /// <summary>
        /// MV3012 Caddy
        /// </summary>
        MV3012Caddy,

        /// <summary>
        /// Multi Server D3 7000
        /// </summary>
        MV7000,

        /// <summary>
        /// Multi Server D3 7001
        /// </summary>
        MV7001,

        /// <summary>
        /// Multi Server D3 7000 Caddy
        /// </summary>
        MV7000Caddy,

        /// <summary>
        /// Multi Server D3 7001 Caddy
        /// </summary>
        MV7001Caddy,

        /// <summary>
        /// Hikvision IP Encoder
        /// </summary>
        EncoderHikvision,

        /// <summary>
        /// AXIS IP Encoder
        /// </summary>
        EncoderAxis,

        /// <summary>
        /// SONY IP Encoder
        /// </summary>
        EncoderSony,

        /// <summary>
        /// ArecontVision IP Encoder
        /// </summary>
        EncoderArecontVision,

        /// <summary>
        /// 파노라믹 카메라
        /// </summary>
        /// <remarks>
        /// 알파 제품이지만 RND 장비군으로 구분합니다.
        /// </remarks>
        TvPanoramicCamera,

        /// <summary>
        /// 비디오 카메라
        /// </summary>
        /// <remarks>
        /// 알파 제품이지만 RND 장비군으로 구분합니다.
        /// </remarks>
        TvCamera,

        /// <summary>
        /// 비디오 레코더
        /// </summary>
        /// <remarks>
        /// 알파 제품이지만 RND 장비군으로 구분합니다.
        /// </remarks>
        TvRecorder,

        /// <summary>
        /// 오픈 API Driver
        /// </summary>
        TvIsApi,

        Svr,

        MV4190,

        MV4191,

        ACSD4,

        NetworkDvr,

        NetworkNvr,

        /// <summary>
        /// TVR Generic
        /// </summary>
        TvrGeneric,

        /// <summary>
        /// TVN Generic
        /// </summary>
        TvnGeneric
        #endregion
    }
}
