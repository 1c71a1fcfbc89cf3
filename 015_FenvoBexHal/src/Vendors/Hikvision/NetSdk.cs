/*
 * Declares managed mirrors of native structures and codes for a recorder and camera library:
 * structs for alarm results, storage and health status, analytic rule regions, Wi-Fi, audio and
 * playback, plus integer enums for modes and commands. The types hold no logic. Their
 * StructLayout, MarshalAs and SizeConst attributes only matter when the interop marshaller copies
 * them to or from native memory. That makes field order, field widths and every SizeConst part of
 * the binary layout. Nested types build on each other: points form lines and polygons for the rule
 * regions, disk states fill the storage config, and pointer fields in the alarm results lead to
 * separate image buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    #region 结构体定义
    /// <summary>
    /// Pack = 1 removes all alignment padding, so each field starts right after the one before it.
    /// The three byRes1 bytes after bySearchloc are therefore explicit filler, not inserted
    /// padding, and they are what place dwVer at its offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NET_MV_METADATA_COND
    {
        /// <summary>
        /// Per its comment this holds the structure length;
        /// Marshal.SizeOf(typeof(NET_MV_METADATA_COND)) returns the marshaled size for this packed
        /// layout.
        /// </summary>
        public uint dwSize;                                     //结构长度        
        public DvrTime StartTime;                           //录像检索开始时间
        public DvrTime EndTime;                             //录像检索结束时间
        /// <summary>
        /// Only 0 (local), 1 (front) and 2 (rear) are listed. The field is a plain byte, so nothing
        /// here rejects other values.
        /// </summary>
        public byte bySearchloc;                                //检索位置 0-本地  1-front 2-rear    
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] byRes1;                                   //保留      
        public uint dwVer;                                      //版本
        /// <summary>
        /// The marshaller copies this 256-byte tail inline, so assign a new byte[256] rather than a
        /// shorter array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] byRes;                                    //保留          
    }

    /// <summary>
    /// With default packing this marshals to 48 bytes. The 4-byte Size, eleven one-byte settings
    /// and 30 reserved bytes come to 45, and the int field's 4-byte alignment rounds the total up
    /// to 48.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_IPC_SPECIAL_FUNC_CFG
    {
        public int Size;
        public byte IrMode;
        public byte AutoDefog;
        public byte AutoDayNight;
        public byte MirrorMode;                         // IPC 镜像模式  0-关闭 1-水平翻转 2-垂直翻转 3-水平+垂直
        public byte RotateMode;
        public byte AnalogCamName;                          // IPC OSD 通道名位置  0-关闭  1-左上 2-右上 3-左下 4-右下
        public byte AnalogTimeFormat;                       //IPC OSD 时间格式  0-yyyy-mm-dd hh:mm:ss  1-yyyy/mm/dd hh:mm:ss  2-yyyymmdd hh:mm:ss  3-mm:dd:yyyy hh:mm:ss
        public byte AnalogDateFormat;                       //IPC OSD 日期格式
        public byte AnalogWeek;                                 //IPC OSD 星期 0-禁用 1-星期一~星期天  2-一~日
        public byte EnableCamera;                           //IPC 视频输出开关  0-关闭  1-开启
        public byte IpcMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        private byte[] byRes;
    }

    /// <summary>
    /// 加速度配置
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_ACCELERATION_CFG
    {
        public uint dwSize;                                 //结构大小
        /// <summary>
        /// Per its comment there is one entry per G-sensor axis, four in all. The four entries are
        /// copied inline, so the managed array must be created with length 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public NET_MV_ACC_EVENT[] AccEventTrigger;  //G-sensor四个轴是否使能加速度触发
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] byRes;                              //保留
    }

    /// <summary>
    /// NVR磁盘状态
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_DISK_STATE
    {
        /// <summary>
        /// Three ints, three status bytes and 29 reserved bytes give 44 bytes with no padding.
        /// NET_MV_STORE_MEDIA_CFG embeds 49 of these back to back, so any change here moves every
        /// field after them.
        /// </summary>
        public int Capacity;
        public int FreeSpace;
        public int Temperature;
        public byte Status;
        public byte Type;
        public byte Property;//属性 0-只读 1-读写 2-冗余
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 29)]
        public byte[] Reserved;
    }

    /// <summary>
    /// 云台位置信息
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_PTZ_INFO
    {
        /// <summary>
        /// Pan, Tilt and Zoom are floats within the ranges their comments give, and Focus is
        /// reserved. With the four trailing bytes the struct is 20 bytes.
        /// </summary>
        public float Pan;           // 云台Pan坐标0.000～360.000
        public float Tilt;          // 云台Tilt坐标-90.000~90.000
        public float Zoom;          // 变倍参数1.0~255.0
        public Int32 Focus;     // 聚焦参数：目前保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private byte[] byRes;
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_DEV_INFO
    {
        public NET_DVR_IPADDR DevIP;       // IP地址
        /// <summary>
        /// Port is a signed 16-bit field, so a port above 32767 reads back negative: port 40000
        /// arrives as -25536, and casting to ushort returns 40000.
        /// </summary>
        public Int16 Port;              //端口
        public byte Channel;            //模拟通道号
        /// <summary>
        /// IvmsChannel counts from 1. Channel's base is not stated, so do not treat the two numbers
        /// as interchangeable.
        /// </summary>
        public byte IvmsChannel;        //ivms通道号，从1 开始
    }

    /// <summary>
    /// 规则配置信息
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_RULECFG
    {
        public int Size;                                                        //结构体的长度
        /// <summary>
        /// Valid picture quality codes are 0 through 3. The field is an unchecked byte.
        /// </summary>
        public byte PicProType;                                 //规则图片质量（分辨率）：0－3
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] byRes;                               //保留
        public NET_DVR_JPEGPARA PictureParam;           //图片信息
        /// <summary>
        /// Eight rule slots are always copied inline. The managed array needs exactly 8 elements,
        /// and unused slots are marshaled along with used ones.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public NET_VCA_ONE_RULE[] VcaOneRule;           //规则，目前支持8条规则
    }

    /// <summary>
    /// 人脸抓拍结果
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_FACESNAP_RESULT
    {
        public int Size;                                                        //结构体的长度
        /// <summary>
        /// Results that share a RelativeTime were captured at the same moment. This is how a face
        /// snap can be matched with other events from that frame.
        /// </summary>
        public int RelativeTime;                        //相对时标，同一相对时标表示同一时间抓拍到的画面
        public int AbsoluteTime;                        //绝对时标，表示抓拍到的时间
        public int FacePicID;                               //人脸图片ID，与NET_DVR_FACE_RECOGNITION_RESULT的nFacePicID对应
        public int FaceScore;                               //人脸评分
        public NET_VCA_TARGET_INFO VcaTargetInfo;       //人脸目标信息
        public NET_VCA_RECT VcaRect;                 //人脸坐标，返回成功识别人脸的坐标
        public NET_VCA_DEV_INFO DevInfo;                    //前端设备信息
        /// <summary>
        /// FacePicLen is the number of bytes to read from pBuffer1 and BackgroundPicLen the number
        /// for pBuffer2. Copy them into managed arrays with Marshal.Copy(pBuffer1, bytes, 0,
        /// FacePicLen) and the same call for the scene buffer. Per the pointer comments, these
        /// buffers are not passed when images go to cloud storage.
        /// </summary>
        public int FacePicLen;                              //人脸抓拍图片大小
        public int BackgroundPicLen;                    //场景图片大小
        public byte SmartEnable;                                //高级应用规则配置
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] byRes;                               //保留       
        public NET_VCA_HUMAN_FEATURE VcaHumanFeature;   //人体特征信息
        public float StayDuration;                          // 停留时间时间，单位时间：秒。精确到小数点后3位; 为0xffffffff - 无效
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
        private byte[] byRes1;                              //保留    
        /// <summary>
        /// IntPtr is 4 bytes in a 32-bit process and 8 in a 64-bit one. The size of this struct and
        /// the offsets of both pointers therefore follow process bitness, which must match the
        /// native library's build.
        /// </summary>
        public IntPtr pBuffer1;                          //人脸图片BUFFER,大小为FacePicLen。（使用云存储图片的话，这里不传图片BUFFER）
        public IntPtr pBuffer2;                          //场景图片BUFFER。（使用云存储图片的话，这里不传图片BUFFER）
    }
    /// <summary>
    /// 扩展规则检测结果信息
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_RULE_ALARM
    {
        public int Size;                                //结构体的长度
        /// <summary>
        /// The 0xffffffff marker, stored in this signed int, reads back as -1. Test RelativeTime ==
        /// -1 to detect a delayed event; per its comment, AbsTime == 0 marks the same case.
        /// </summary>
        public int RelativeTime;                        //相对时标，同一相对时标表示同一时间抓拍到的画面，当该值为0xffffffff时，表示该事件为延迟事件
        public int AbsTime;                             //绝对时标，表示抓拍到的时间，time_t类型，精确到秒，为0时表示延迟事件
        public NET_VCA_RULE_INFO RuleInfo;              //规则信息
        public NET_VCA_TARGET_INFO TargetInfo; //目标信息
        public NET_VCA_DEV_INFO DevInfo;//前端设备信息
        /// <summary>
        /// PicDataLen gives the image length in bytes and PicType its format. Per its comment
        /// pImage is not used, so it carries no image data here.
        /// </summary>
        public int PicDataLen;//图像帧长度
        public byte PicType;                                //图像类型，0-BMP  1 - JPG
        public byte RelAlarmPicNum;                 //关联图像数量
        public byte Smart;                          //是否支持IPC高级应用，0-不支持，1-支持
        /// <summary>
        /// This single reserved byte completes the four bytes begun by PicType, RelAlarmPicNum and
        /// Smart. Because PicDataLen just before them is an int, this keeps AlarmID on a 4-byte
        /// boundary with no hidden padding.
        /// </summary>
        private byte byRes;                      //保留
        public int AlarmID;             //报警图片ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] byRes1;                  //保留
        public IntPtr pImage;                   //图像缓冲区指针(暂不使用)

    }
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_REACTION_MODE
    {
        /// <summary>
        /// One int, one type byte and three reserved bytes make 8 bytes. DurationSec is in seconds.
        /// </summary>
        public int DurationSec; // 持续时间 秒
        public byte ReactionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] byRes;
    };

    /// <summary>
    /// 人体特征
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_HUMAN_FEATURE
    {
        /// <summary>
        /// Three one-byte codes and 13 reserved bytes form a fixed 16-byte block inside
        /// NET_VCA_FACESNAP_RESULT.
        /// </summary>
        public byte AgeGroup; //年龄段
        public byte Sex;              //性别
        public byte EyeGlass;           //是否戴眼镜
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        private byte[] byRes;
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_POINT
    {
        /// <summary>
        /// Two floats, 8 bytes. NET_VCA_POLYGON stores ten of these inline and NET_VCA_LINE two.
        /// </summary>
        public float X;
        public float Y;
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_EventGeoParameters
    {
        // 地理参数信息
        // radiusOpt的取值
        // 0-绝对，按radius的值设置
        // 1-1%，按radius*1% 的值设置
        // 2-10%，按radius*10% 的值设置
        // 3-50%，按radius*50% 的值设置
        public byte RadiusOpt;
        /// <summary>
        /// The three reserved bytes after RadiusOpt put Latitude on a 4-byte boundary, for 16 bytes
        /// in total. The effective radius follows RadiusOpt: with Radius 500, option 0 gives 500 m
        /// and option 2 gives 500 × 10% = 50 m.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] byRes;
        /// <summary>
        /// Signs carry the hemisphere. Latitude 31.5 with Longitude -122.25 means 31.5° north and
        /// 122.25° west.
        /// </summary>
        public float Latitude;               // 以度为单位, 正：北纬，负：南纬
        public float Longitude;              // 以度为单位，正：东经，负：西经
        public int Radius;                   // 以米为单位
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_RECT
    {
        /// <summary>
        /// Four floats, 16 bytes. NET_VCA_SIZE_FILTER documents its rectangles as 0–1 ratio values
        /// rather than pixels.
        /// </summary>
        public float X;
        public float Y;
        public float Width;
        public float Height;
    }

    #region 区域/线段相关算法参数
    /// <summary>
    /// 起床检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_GET_UP
    {
        /// <summary>
        /// A polygon (84 bytes), a 2-byte duration and 6 reserved bytes make 92 bytes. Every
        /// polygon-based struct in this group comes to 92 bytes in the same way.
        /// </summary>
        public NET_VCA_POLYGON Region;           //起床检测区域，最多四个顶点
        public short Duration;              //确认起床时间，精确到1秒
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Reserved;             //保留
    }

    /// <summary>
    /// 周界入侵检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_INTRUSION
    {
        public NET_VCA_POLYGON Region;      //周界检测区域，最多四个顶点
        /// <summary>
        /// Duration must lie in [1, 10] seconds. Rate is the overlap percentage, so 50 requires
        /// half of the target to overlap the region.
        /// </summary>
        public short Duration;              //触发报警的时间阈值，单位秒，取值[1,10]
        public byte Sensitivity;            //检测灵敏度（用于评估人形与车的运动速度），取值[0, 10]
        public byte Rate;                   //判断目标与检测区域交叠的比例，取值[0, 100]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved;             //保留
    }

    /// <summary>
    /// 多边形区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_POLYGON
    {
        /// <summary>
        /// PointNumber says how many leading entries of Vertices are in use, from 3 to 10. All ten
        /// points are still marshaled: a triangle sets PointNumber 3 and fills Vertices[0] to
        /// Vertices[2], and the array still needs 10 elements. Size: 4 + 10 × 8 = 84 bytes.
        /// </summary>
        public Int32 PointNumber;       //区域顶点个数，取值范围[3, 10]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public NET_VCA_POINT[] Vertices;    //区域顶点坐标，其中x和y的顶点坐标范围是[0, 1]
    }

    /// <summary>
    /// 尺寸过滤规则
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_SIZE_FILTER
    {
        /// <summary>
        /// Mode 0 filters by pixels and 1 by ratio of the image's short side. The two reserved
        /// bytes keep the rectangles 4-byte aligned, giving 2 + 2 + 16 + 16 = 36 bytes.
        /// </summary>
        public byte Active; //是否启用尺寸过滤，0-不启动 1-启动
        public byte Mode;       //过滤模式，0-按像素 1-按比例（以图像短边为基准）
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] byRes;       //保留，置为0
        public NET_VCA_RECT VcaMiniRect;    //最小目标框，0-1之间的浮点数，代表比例值
        public NET_VCA_RECT VcaMaxRect;     //最大目标框，0-1之间的浮点数，代表比例值
    }
    /// <summary>
    /// 线段
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_LINE
    {
        /// <summary>
        /// Two points, 16 bytes. NET_VCA_REACH_HIGH and NET_VCA_TRAVERSE_PLANE use it as their
        /// detection line.
        /// </summary>
        public NET_VCA_POINT StartPoint;    //线段起点坐标
        public NET_VCA_POINT EndPoint;       //线段终点坐标
    }

    /// <summary>
    /// 攀高检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_REACH_HIGH
    {
        /// <summary>
        /// The line (16 bytes), the 2-byte duration and 6 reserved bytes make 24 bytes, smaller
        /// than the polygon-based regions.
        /// </summary>
        public NET_VCA_LINE Line;           //攀高警戒线
        public short Duration;              //触发报警的时间阈值，单位秒
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Reserved;             //保留
    }

    /// <summary>
    /// 徘徊检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_LOITER
    {
        public NET_VCA_POLYGON Region;      //检测区域的多边形顶点坐标
        public short Duration;              //停留时间阈值，精确到1秒
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Reserved;             //保留
    }

    /// <summary>
    /// 停车检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_PARKING
    {
        public NET_VCA_POLYGON Region;      //检测区域的多边形顶点坐标
        public short Duration;              //停留时间阈值，精确到1秒
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Reserved;             //保留
    }

    /// <summary>
    /// 奔跑检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_RUN
    {
        public NET_VCA_POLYGON Region;      //检测区域多边形顶点坐标，最大四个
        /// <summary>
        /// A 4-byte float distance takes the place of the usual duration-and-sensitivity fields, so
        /// only 4 reserved bytes follow and the struct still totals 92 bytes.
        /// </summary>
        public float Distance;              //距离阈值
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved;             //保留
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_SCANNER
    {
        /// <summary>
        /// Polygon, duration, a one-byte sensitivity and 5 reserved bytes: 84 + 2 + 1 + 5 = 92
        /// bytes.
        /// </summary>
        public NET_VCA_POLYGON Region;      //检测区域多边形顶点坐标
        public short Duration;              //停留时间阈值，精确到1秒
        public byte Sensitivity;            //检测灵敏度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Reserved;             //保留
    }

    /// <summary>
    /// 进入/离开区域/禁止进入/离开区域/人员聚集/非法停车
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_TARRY
    {
        /// <summary>
        /// One layout serves all the behaviours named in the summary. Nothing in the struct records
        /// which one it configures.
        /// </summary>
        public NET_VCA_POLYGON Region;      //检测区域多边形顶点坐标，最大四个
        public short Duration;              //停留时间阈值，精确到1秒
        /// <summary>
        /// Sensitivity is limited to 0–10 here, unlike the 0–100 scale of NET_VCA_TRAVERSE_PLANE.
        /// </summary>
        public byte Sensitivity;            //检测灵敏度，与检测区域边长取值有关，取值范围[0, 10]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Reserved;             //保留
    }

    /// <summary>
    /// 剧烈运动检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_VIOLENT_MOTION
    {
        public NET_VCA_POLYGON Region;      //检测区域多边形顶点坐标，最大四个
        public short Duration;              //停留时间阈值，精确到1秒
        public byte Sensitivity;            //检测灵敏度，与检测区域边长取值有关，取值范围[0, 10]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Reserved;             //保留，置为0
    }

    /// <summary>
    /// 高密度人群检测参数
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_HIGH_DENSITY
    {
        public NET_VCA_POLYGON Region;      //密度检测区域多边形顶点坐标，最大四个
        //目标个数 /检测区域总像素面积（归一化后的值）
        public float Density;               //密度值的范围 0 ~ 0.2 之间保存两位小数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved;             //保留，置为0
    }

    /// <summary>
    /// 人员起立检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_STICK_UP
    {
        public NET_VCA_POLYGON Region;      //检测区域多边形顶点坐标
        public short Duration;              //停留时间阈值，精确到1秒
        public byte Sensitivity;            //检测灵敏度，取值范围[0, 10]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Reserved;             //保留，置为0
    }

    /// <summary>
    /// 提物检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_TAKE_LEFT
    {
        public NET_VCA_POLYGON Region;      //检测区域多边形顶点坐标，最大四个
        public short Duration;              //停留时间阈值，精确到1秒
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Reserved;             //保留
    }

    /// <summary>
    /// 跨平面检测区域
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_TRAVERSE_PLANE
    {
        /// <summary>
        /// Line, crossing direction, sensitivity (0–100), plane height and 38 reserved bytes. Its
        /// total size follows the width of VCA_CROSS_DIRECTION.
        /// </summary>
        public NET_VCA_LINE PlaneBottom;                //检测线
        public VCA_CROSS_DIRECTION CrossDirection;
        public byte Sensitivity;                                //检测灵敏度，取值0-100
        public byte PlaneHeight;                                //检测平面的高度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 38)]
        public byte[] Reserved2;            //保留
    }

    /// <summary>
    /// 图像叠加（OSD）开关参数
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_OVERLAY_STATUS
    {
        /// <summary>
        /// Three one-byte switches follow Size, and 13 reserved bytes bring the struct to 20 bytes.
        /// </summary>
        public int Size;
        public byte CameraName; //通道名称
        public byte VideoStatus;//视频状态
        public byte Geolocation;//地理位置使能
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        private byte[] Reserved; //预留
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_WIFISIGNAL
    {
        /// <summary>
        /// ByValTStr embeds a fixed 32-character buffer inline rather than a pointer. No CharSet is
        /// given, so C#'s default Ansi applies: 32 bytes here, 36 in total with the status and
        /// reserved bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        private string byEssid;                           //设备连接的 WiFi
        public byte byWifiConnectStatus;
        public byte bySignalStrength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] res;
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_WIFI_SERVER_EXTRA_CFG
    {
        public uint dwSize;                                 //结构长度
        /// <summary>
        /// Valid IPLeaseTime values run from 60 to 604800, and MaxClients from 1 up to the
        /// adapter's hotspot limit. Nothing here checks either. With the 400-byte MAC filter and
        /// 127 reserved bytes the struct is 540 bytes.
        /// </summary>
        public int IPLeaseTime;                         //IP租期，有效值：60～604800
        public int MaxClients;                          //最大连接数，有效值：1-Wi-Fi网卡支持的最大热点连接数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 400)]
        private byte[] MacFilter;                           //MAC地址过滤
        public byte EnableFilter;                           //启用MAC地址过滤
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
        private byte[] byRes;                               //保留
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_J1939_UPDATE_MODE
    {
        /// <summary>
        /// Size, one mode byte and 11 reserved bytes make 16 bytes.
        /// </summary>
        public int Size;
        public byte UpdateMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        private byte[] Reserved;
    }

    /// <summary>
    /// 全局OSD显示类型
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_GLOBAL_OSDTYPE
    {
        public int dwSize;                                  // 结构体大小
        public byte OsdDateType;                                //OSD 日期显示类型
        /// <summary>
        /// 0 selects 24-hour time and 1 selects 12-hour time. With Size and 10 reserved bytes the
        /// struct is 16 bytes.
        /// </summary>
        public byte TimeFomat;                              //时间显示方式，0：24小时制 1：12小时制
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private byte[] byRes;                                   //保留
    }
    /// <summary>
    /// GENSOR触发G值参数
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_GSENSOR_THRESHOLD
    {
        /// <summary>
        /// Three signed 16-bit thresholds, one per axis, plus 2 reserved bytes: 8 bytes.
        /// </summary>
        public Int16 Coord_X;
        public Int16 Coord_Y;
        public Int16 Coord_Z;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] byRes;                           //保留
    }

    /// <summary>
    /// 录像数据管理配置
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_RECDATA_MANAGE_CFG
    {
        public int Size;
        /// <summary>
        /// Both protection durations are bytes, so the largest value that fits is 255: hours for
        /// emergency files, days for important files.
        /// </summary>
        public byte ProtectDuration;    //紧急文件保护时长，以小时为单位 [0-2^8]
        public byte SurveillanceDuration; //重要文件保护时长，以天为单位[0-2^8]
        //（天数计算方法按配置时本机设备所在时区的自然天数计算）
        public byte EnableOverwriteFault;//故障录像是否强制覆盖，0-不覆盖，1-覆盖[0x0, 0x1]
        /// <summary>
        /// 0 is treated as invalid, so usable values are 1 to 255 days. For BandWidth, 0 turns
        /// pre-recording off and 2048 allows up to 2048 kbps. The struct is 4 + 4 + 4 + 8 = 20
        /// bytes.
        /// </summary>
        public byte RecorderDuration;//录像文件保存天数。要求大于0小于等于255的值（0被认为配置无效）[0~255天]
        public int BandWidth; //预录最大带宽，0表示不预录（kbps）
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] byRes2;
    }

    /// <summary>
    /// 日志下载条件
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct NET_MV_LOG_DOWNLOAD_COND
    {
        /// <summary>
        /// Like NET_MV_METADATA_COND, this struct uses Pack = 1, so the two one-byte fields and the
        /// 30 reserved bytes follow EndTime with no padding.
        /// </summary>
        public UInt32 Size;                                    //结构长度      
        public DvrTime StartTime;                           //下载起始时间
        public DvrTime EndTime;                         //下载结束时间
        public byte LogFormat;                  //日志格式
        /// <summary>
        /// The value is a bit set, and 0xFF requests logs from all sources.
        /// </summary>
        public byte SourceType;                 //日志来源，位表示，0-本地日志，1-前端 0xFF全部   
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] Reserved;                 //预留
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_VIDEOMODE
    {
        /// <summary>
        /// Size, one mode byte and 11 reserved bytes make 16 bytes.
        /// </summary>
        public int Size;
        public byte VideoMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        private byte[] Reserved;                //保留
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_EXCEPTTION_COND
    {
        /// <summary>
        /// Size, the Index byte and 7 reserved bytes make 12 bytes.
        /// </summary>
        public uint dwSize;
        public byte Index;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        private byte[] byRes;//保留  
    }

    /// <summary>
    /// 阈值范围
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_THRESHOLD_SCOPE
    {
        /// <summary>
        /// A pair of bounds, 8 bytes. Nothing here enforces TopVal ≥ BottomVal.
        /// </summary>
        public int TopVal;
        public int BottomVal;
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_ANALOG_INPUT_CFG
    {
        public int Size; //结构大小
        /// <summary>
        /// Exactly two input entries are copied inline, followed by 72 reserved bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public NET_MV_ANALOG_INPUT[] AnalogInputList;//报警输入参数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        private byte[] res;//保留
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_ALARM_INPUT_STATUS_INFO
    {
        /// <summary>
        /// CurrentLevel, Status and one reserved byte make 4 bytes. NET_MV_ALARM_STATUS_INFO embeds
        /// four of these.
        /// </summary>
        public Int16 CurrentLevel;
        public byte Status;
        private byte res;
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_ALARM_STATE
    {
        public int Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] AlarmStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] Reserved;
    }

    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_ALARM_STATUS_INFO
    {
        /// <summary>
        /// 4 + 24 + 16 + 4 × 4 + 4 + 32 = 96 bytes. Each array must be allocated at its SizeConst
        /// length before marshaling out.
        /// </summary>
        public int Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] Notifications;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] DigitalInputs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public NET_MV_ALARM_INPUT_STATUS_INFO[] AnalogInputStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] AlarmOuputStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] res;
    }

    /// <summary>
    /// 音频配置
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_AUDIO_SETUP_CFG
    {
        public uint dwSize;                                 //结构大小
        public byte EnableAudioInput;                       //音频输入使能
        public byte EnableAudioOutput;                      //音频输出使能
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] byRes1;                              //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public NET_MV_AUDIO_INPUT_CFG[] AudioInputCfg;      //音频输入参数
        public int AudioOutputChan;                         //音频输出通道
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] byRes2;                              //保留
    }

    /// <summary>
    /// 读写盒事件检索参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_Caddy_SEARCH_EVENT_PARAM
    {
        /// <summary>
        /// This struct has no size field. The fixed arrays of 132, 300, 64 and 236 bytes are each
        /// copied inline and must be allocated at those lengths.
        /// </summary>
        public ushort MajorType;                    //主类型
        public ushort MinorType;                    //次类型
        public DvrTime StartTime;                   //开始时间
        public DvrTime EndTime;                     //结束时间
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 132)]
        public byte[] Reserved1;                    //保留
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
        public byte[] AlarmInNo;                    //报警输入号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] ChannelNumber;                //通道号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 236)]
        public byte[] Reserved2;                    //保留
    }

    /// <summary>
    /// 存储介质配置
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_STORE_MEDIA_CFG
    {
        /// <summary>
        /// With 44-byte disk states this marshals to 4 + 33 × 44 + 16 × 44 + 3 + 13 = 2176 bytes.
        /// </summary>
        public Int32 Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public NET_MV_DISK_STATE[] DiskState;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public NET_MV_DISK_STATE[] SDState;// SD卡状态	
        public byte UseMirrorMode;// 硬盘镜像 0-禁用，1-镜像
        public byte SetCaddyToSSDMode; // 读写盒固态硬盘模式
        public byte SetStoreErr;//NVR主机和SSD硬盘之间连接状态[0x00, 0x01] 0 - 未连接，1 - 已连接
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] Reserved;							 //预留
    }

    /// <summary>
    /// 多通道下载偏移量
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_DOWNLOAD_MULTI_OFFSET
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public NET_MV_SINGLE_CHAN_OFFSET[] SingleChanOffset;            //单个视频通道的录像偏移量
        public byte PercentCompleted;                                   //下载完成退出时传1，否则不用填
        public byte LastSendChan;                                       //最后发给前端下载的视频通道号 [0x0-0xff]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        private byte[] byRes;
    }

    /// <summary>
    /// ivms NET_VCA_DRAW_MODE
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_DRAW_MODE
    {
        /// <summary>
        /// Each of the four flags uses 1 to show and 0 to hide. With Size and 4 reserved bytes the
        /// struct is 12 bytes.
        /// </summary>
        public int Size;    // 结构大小
        public byte DspAddTarget;//主码流显示目标信息开关 1：显示，0：不显示
        public byte DspAddRule;//主码流显示规则信息开关 1：显示，0：不显示
        public byte DspPicAddTarget;    //抓拍图显示目标信息开关 1：显示，0：不显示	
        public byte DspPicAddRule;       //抓拍图显示规则信息开关		 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private byte[] byRes;  // 保留
    }

    /// <summary>
    /// 健康状况数据
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_HEALTH_STATUS
    {
        public uint dwSize;                             //结构大小
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byFrontIP;                            //前接端IP地址，字符串形式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byFrontMask;                          //前接端网络掩码，字符串形式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byRearIP;                             //后接端IP地址，字符串形式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byRearMask;                           //后接端网络掩码，字符串形式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byGateway;                            //网关，字符串形式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] byFrontMACAddr;                   //前接端MAC地址
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] byRearMACAddr;            //后接端MAC地址
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] sSerialNumber;                        //设备序列号，字符串形式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] byFirmwareVersion;                    //设备固件版本，字符串形式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] sModelName;                       //设备型号，字符串形式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] byTime;                           //设备当前时间，字符串形式

        /// <summary>
        /// Capacity is in megabytes, so 1048576 means 1024 × 1024 MB, or 1 TiB.
        /// </summary>
        public int dwHdCapacity;                        //本地硬盘容量，单位M
        public int dwHdCount;                                   //硬盘数目
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] byHdStatus;                           //硬盘状态
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byCameraEnable;                           //通道开关状态
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byCameraHasAudio;                 //通道是否支持音频
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ushort[] wCameraAlarmFps;            //报警时帧率，单位fps
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ushort[] wCameraNormalFps;               //正常录像时帧率，单位fps
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ushort[] wCameraAlternateFps;                //预录录像时帧率，单位fps
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byCameraQuality;                      //报警录像质量0-最好，1-较好，2-一般
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byCameraRecordStatus;             //摄像头录像状态
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byDigitalInputStatus;             //数字输入口状态，按位表示，低位在前
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] wAnalogInputStatus;                 //模拟输入口状态
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byClientIP;                           //正在连接此设备客户端IP地址

        public Int32 dwRecordTimeLeft;                      //可录像时长，单位：秒
        public Int32 dwRecordStored;                                    //存储的录像时长，包括报警录像和普通录像
        public Int32 dwPowerDuration;                   //蓄电池供电时长 单位：秒
        public Int32 dwPowerOnDelay;                   //设备上电延时 单位：秒
        public Int32 dwPowerOffDelay;                   //设备掉电延时 单位：秒
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] wVoltage;						// [0]蓄电池电压 单位：0.1V [1]电流 单位：毫安
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] byWifiInfo;                       //wifi连接状态
        //	信息检测状态
        public byte bySdStatus;                             //读卡器在位状态 [0x00, 0x01] 0-不在位，1-在位
        public byte byGpsStatus;                        //GPS工作状态 [0x00, 0x01] 0-正常，1-异常
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byDirection;                      //用于显示当前设备方向 byDirectio[0]='N' or 'S';byDirectio[1]='E' or 'W'
        public Int32 dwLongitude;
        public Int32 dwLatitude;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byDiskTemperature;                //磁盘1、2温度，单位℃
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byRes1;                               //保留
        public DvrTime struRecStartTime;            //历史录像起始时间
        public DvrTime struRecEndTime;              //历史录像结束时间
        /// <summary>
        /// This value is in minutes, while dwRecordTimeLeft above is in seconds. Convert before
        /// comparing: 90 minutes equals 5400 seconds.
        /// </summary>
        public Int32 dwRecLeftTime;                     //单通道录像剩余时间 单位：分钟
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        public byte[] Reserved1;                    //保留
    }
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_AREA
    {
        /// <summary>
        /// A polygon plus 8 reserved bytes: 92 bytes, like the other polygon-based regions.
        /// </summary>
        public NET_VCA_POLYGON Region;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Reserved;
    }

    /// <summary>
    /// NET_VCA_TARGET_INFO(报警信息的目标信息)
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_VCA_TARGET_INFO         //目标信息
    {
        /// <summary>
        /// ID, a 16-byte rectangle and 4 reserved bytes make 24 bytes. NET_VCA_FACESNAP_RESULT and
        /// NET_VCA_RULE_ALARM embed it.
        /// </summary>
        public int ID;                          //目标ID
        public NET_VCA_RECT struRect;       //坐标位置
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private Byte[] byRes;                     //保留
    }

    #endregion
    #endregion

    #region 枚举定义
    /// <summary>
    /// 定时录像/定时抓图
    /// </summary>
    public enum ParameterTypeEnum
    {
        /// <summary>
        /// Implicit values: TimeLapse is 0 and Schedule is 1.
        /// </summary>
        TimeLapse,
        Schedule
    }
    public enum NetWorkingMode
    {
        /// <summary>
        /// Implicit values 0, 1 and 2 in declaration order.
        /// </summary>
        NetFaultTolerance,
        LoadBalance,
        MultiAddress,
    }
    public enum NetworkNICTypesEnum
    {
        /// <summary>
        /// Values start at 1, so default(NetworkNICTypesEnum), which is 0, is not a named member.
        /// </summary>
        HalfDup_10M = 0x1,
        FullDup_10M = 0x2,
        HalfDup_100M = 0x3,
        FullDup_100M = 0x4,
        Adaptive_10_100M = 0x5,
        FullDup_1000M = 0x6,
    }
    public enum NetworkDdnsTypeEnum
    {
        Ipserver,
        Dyndns,
        Peanuthull
    }
    public enum NetworkDialModeEnum
    {
        /// <summary>
        /// Auto is 0 and the manual modes use 2, 3 and 4 in generation order, not declaration
        /// order. The value 1 has no name.
        /// </summary>
        Auto,
        ManualDial3G = 3,
        ManualDial4G = 4,
        ManualDial2G = 2,
    }
    public enum NetworkDialProtocolEnum
    {
        /// <summary>
        /// Implicit values: Auto is 0, Chap is 1 and Pap is 2.
        /// </summary>
        Auto,
        Chap,
        Pap
    }
    /// <summary>
    /// 进出口统计类型
    /// </summary>
    public enum ObjectCountingType
    {
        /// <summary>
        /// Implicit values 0 through 3, from daily to yearly.
        /// </summary>
        Daily,
        Weekly,
        Monthly,
        Yearly
    }
    /// <summary>
    /// PTZ巡航指令
    /// </summary>
    public enum PTZCruiseCodeEnum
    {
        /// <summary>
        /// For the start and stop codes, the x, y and z values are ignored and fixed at 255. Only
        /// RUN_CRUISE uses them.
        /// </summary>
        STA_MEM_CRUISE = 0x000022,                 //开始记录巡航路径指令点（x、y、z值无效，固定为255）
        STO_MEM_CRUISE = 0x000023,                 //结束记录巡航路径指令点（x、y、z值无效，固定为255）
        RUN_CRUISE = 0x000024,                     //运行巡航路径指令点
    };

    public enum PlaybackCommand
    {
        /// <summary>
        /// Values are explicit and not contiguous: 18–23, 28, 31–32, 34–39 and 41–152 have no name.
        /// PlayStartWithTime is 0x28 = 40 and PlayStartEx is 153. Casting to int yields these exact
        /// numbers, so members can be reordered but not renumbered.
        /// </summary>
        None = 0,
        Play = 1,
        Stop = 2,
        Pause = 3,
        Restart = 4,
        PlayFast = 5,
        PlaySlow = 6,
        PlayNormal = 7,
        PlayFrame = 8,
        AudioStart = 9,
        AudioStop = 10,
        AudioVolume = 11,
        PositionSet = 12,
        PositionGet = 13,
        GetTime = 14,
        GetFrame = 15,
        GetTotalFrames = 16,
        GetTotalTime = 17,
        SetSpeed = 24,
        KeepAlive = 25,
        SetTime = 26,
        GetTotalLen = 27,
        PlayForward = 29,
        PlayReverse = 30,
        PlayConvert = 33,
        PlayStartWithTime = 0x28,
        PlayStartEx = 153
    }
    [Flags]
    public enum PLAYM4_PRIDATA_RENDER
    {
        /// <summary>
        /// Each member is a distinct bit, so combinations are made with |. For example
        /// ANA_INTEL_DATA | MD gives 0x03.
        /// </summary>
        PLAYM4_RENDER_ANA_INTEL_DATA = 0x01,    //渲染智能帧数据
        PLAYM4_RENDER_MD = 0x02,                //渲染运动侦测信息
        PLAYM4_RENDER_ADD_POS = 0x04,
        PLAYM4_RENDER_ADD_PIC = 0x08,
        PLAYM4_RENDER_FIRE_DETCET = 0x10,
        PLAYM4_RENDER_TEM = 0x20,
    }
    public enum PLAYM4_PRIDATA_RENDER_SUB
    {
        PLAYM4_RENDER_TEM_OVERLAY_REGION_BOX = 0x01,
        PLAYM4_RENDER_TEM_OVERLAY_REGION_LINE = 0x02,
        PLAYM4_RENDER_TEM_OVERLAY_REGION_POINT = 0x04,
        /// <summary>
        /// ALL_REGION is the three region bits combined: 0x01 | 0x02 | 0x04 = 0x07.
        /// </summary>
        PLAYM4_RENDER_TEM_OVERLAY_ALL_REGION = (PLAYM4_RENDER_TEM_OVERLAY_REGION_BOX) | (PLAYM4_RENDER_TEM_OVERLAY_REGION_LINE) | (PLAYM4_RENDER_TEM_OVERLAY_REGION_POINT),
    }

    /// <summary>
    /// 图像遮盖（隐私遮挡）
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct PictureConfigShelter
    {
        /// <summary>
        /// Top-left corner plus width and height as four Int16 values, 8 bytes per masked area.
        /// </summary>
        public Int16 PictureHideTopLeftX;
        public Int16 PictureHideTopLeftY;
        public Int16 PictureHideWidth;
        public Int16 PictureHideHeight;
    }

    public struct NET_MV_VEH_META_INFO_V20
    {
        /// <summary>
        /// This struct has no StructLayout attribute, and C# structs default to sequential layout.
        /// The two ByValTStr fields are fixed 8- and 20-character inline buffers rather than
        /// pointers.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string sStartCode;                     //帧头标识
        public uint dwContainerVersion;              //版本号，值如0x 00010001(主版本1、子版本1)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string szDevSerialNo;                  //设备序列号
        public uint dwVideoTimestamp;                //视频源时间戳
        public uint dwRecordingStatus;               //目前录像状态 0，关闭，1打开
        public uint dwIrMode;
        private NET_MV_WIFISIGNAL struWifiSignal;//WIFI状态
        private NET_MV_VIDEO_STATUS struVideoStatus;//视频状态结构体
        private VEH_GSENSOR_STATUS struG_SensorValues;//G-sensor加速度
        private NET_DVR_GPS_INFO struGpsData;//GPS坐标信息
        private VEH_J1939_STATUS stru1939Messages;//J1939信号采集到的数据。
        public uint uCheckSum;                       //校验和
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_VIDEO_STATUS
    {
        /// <summary>
        /// Bit n stands for channel n + 1. dwPresent 0x0005 with dwEnable 0x0001 means channels 1
        /// and 3 exist and only channel 1 is enabled.
        /// </summary>
        public uint dwPresent;                       //BIT0: channel1 ---- BIT15: channel16 [0-不存在,1-存在]
        public uint dwEnable;                        //BIT0: channel1 ---- BIT15: channel16 [0-禁用, 1-启用]
    }

    /// <summary>
    /// 私有数据信息
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct PRIVATE_DATA_INFO
    {
        /// <summary>
        /// dwDataType says which struct pData points to and dwDataLen gives its byte length; read
        /// it with Marshal.PtrToStructure for the matching type. Because of the pointer, the struct
        /// is 12 bytes in a 32-bit process and 24 bytes in a 64-bit one, after alignment padding.
        /// </summary>
        public uint dwDataType;                     //结构体类型
        public IntPtr pData;                   //数据信息结构体指针
        public uint dwDataLen;                     //数据信息结构体长度
    }

    /// <summary>
    /// 播放库系统时间
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    internal struct PLAYM4_SYSTEM_TIME
    {
        /// <summary>
        /// Seven ints, 28 bytes. Being internal, it is only usable inside this assembly.
        /// </summary>
        public int dwYear;      //年
        public int dwMon;       //月
        public int dwDay;       //日
        public int dwHour;      //时
        public int dwMin;       //分
        public int dwSec;       //秒
        public int dwMs;        //毫秒
    }

    /// <summary>
    /// 云台位置参数
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct PTZPARAM
    {
        /// <summary>
        /// Two float coordinates, 8 bytes.
        /// </summary>
        public float fPTZPositionX;
        public float fPTZPositionY;
    }

    /// <summary>
    /// Pack = 1 leaves no padding, so the stream-type byte and the 47 reserved bytes follow
    /// struStopTime directly.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct PLAYBACK_COND
    {
        public uint dwChanMask;                         //需要下载的通道掩码
        public DvrTime struStartTime;               //开始时间
        public DvrTime struStopTime;                //结束时间
        /// <summary>
        /// 0 selects the main stream and 1 the sub stream.
        /// </summary>
        public byte byStreamType;                   //码流类型0 主码流，1 子码流
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 47)]
        private byte[] res;             //保留
    }
    #endregion

}//namespace
