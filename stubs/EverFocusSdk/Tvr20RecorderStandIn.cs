// Stand-in of an EverFocus TVR20 recorder (4 cameras, 4 alarm inputs): the XML pages Tvr20Http GETs (DvrInfo,
// System, Network, Camera, Alarm, Event, ScheduleExp, Holidays, Motion, Disk), a POSTed page replaces the stored one
// and is answered <ack><result>0</result></ack> (success on this recorder), the clock (cur_time) reads the time of
// the request; its information page (Info.xml) answers its model and serial number and the LAN IP address and DVR
// name of its stored Network page; /Live.cgi registers streams
// (cmd=register_stream answers the new stream id) and starts/stops cameras on them (cmd=stream_ctrl). PushNotification
// connects to the driver's notification port and sends one notification message.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Text;
using System.Xml;

namespace EverFocusSdk
{
    public class Tvr20RecorderStandIn : EverFocusWebServer
    {
        public const int Cameras = 4;
        private const int NotificationLength = 68;
        private int _nextStreamId = 1;
        public string Model = "TVR20";
        public string SerialNumber = "TVR20-0001";

        /// <summary>
        /// Camera mask sent on each registered stream (0 until started, again 0 when stopped).
        /// </summary>
        public Dictionary<string, int> Streams = new Dictionary<string, int>();

        public Tvr20RecorderStandIn(int port)
            : base(port)
        {
            StringBuilder cameras = new StringBuilder(), motion = new StringBuilder(), alarms = new StringBuilder();
            string grid = string.Join(":", new string[16].Select(_ => "0x00000000"));
            for (int i = 1; i <= Cameras; i++)
            {
                cameras.AppendFormat("<CH{0:00}><TITLE>CAM{0}</TITLE><REC_MODE>1</REC_MODE><COVERT>0</COVERT><RES>0</RES><QLT>2</QLT>"
                    + "<FPS>15</FPS><ALARM_FPS>30</ALARM_FPS><EVENT_FPS>30</EVENT_FPS><AUDIO>0</AUDIO><PTZ_ID>{0}</PTZ_ID>"
                    + "<PTZ_PROTOCOL>0</PTZ_PROTOCOL><DUAL_STREAM>0</DUAL_STREAM><BRIGHTNESS>128</BRIGHTNESS>"
                    + "<CONTRAST>128</CONTRAST><SHARPNESS>128</SHARPNESS></CH{0:00}>", i);
                motion.AppendFormat("<CH{0:00}><TRIGGER>0</TRIGGER><SENSITIVITY>4</SENSITIVITY><TARET_SIZE>10</TARET_SIZE><GRID>{1}</GRID></CH{0:00}>", i, grid);
                alarms.AppendFormat("<ALARM{0:00}><MODE>0</MODE><TIMEOUT>10</TIMEOUT></ALARM{0:00}>", i);
            }

            Pages["DvrInfo.xml"] = "<DVR_Info><product>4</product><cur_time>0</cur_time><ch_num>" + Cameras
                + "</ch_num><audio_num>1</audio_num><ALARM_OUT>1</ALARM_OUT></DVR_Info>";
            Pages["System.xml"] = "<SYSTEM><DATETIME_SETTING><cur_time>0</cur_time><DATEFORMAT>0</DATEFORMAT><TIMEFORMAT>0</TIMEFORMAT>"
                + "<TIMEZONE>0</TIMEZONE><NTPENABLE>0</NTPENABLE><SYNCINTERVAL>1</SYNCINTERVAL><NTPSERVER>127.0.0.1</NTPSERVER></DATETIME_SETTING>"
                + "<DLS_SETTING><ENABLEDAYLIGHT>0</ENABLEDAYLIGHT><STARTMONTH>3</STARTMONTH><STARTPOSITION>2</STARTPOSITION><STARTWEEKDAY>0</STARTWEEKDAY>"
                + "<STARTTIMEFROM>0200</STARTTIMEFROM><ENDMONTH>11</ENDMONTH><ENDPOSITION>1</ENDPOSITION><ENDWEEKDAY>0</ENDWEEKDAY><ENDTIMEFROM>0200</ENDTIMEFROM></DLS_SETTING>"
                + "<IO_SETTING><RS232><PTZ_PTL>0</PTZ_PTL><BAUDRATE>0</BAUDRATE><DATABIT>0</DATABIT><STOPBIT>0</STOPBIT><PARITY>0</PARITY><FLOWCTRL>0</FLOWCTRL></RS232>"
                + "<BUS1><TYPE>0</TYPE><PTZ_PTL>0</PTZ_PTL><PTZID>1</PTZID><BAUDRATE>0</BAUDRATE></BUS1></IO_SETTING>"
                + "<MISC_SETTING><LANGUAGE>0</LANGUAGE><FPANEL_LIGHT>true</FPANEL_LIGHT><FPANEL_TONE>true</FPANEL_TONE></MISC_SETTING>"
                + "<DISK_SETTING><AUTO_ERASE_ENABLE>0</AUTO_ERASE_ENABLE><AUTO_ERASE_DUR>30</AUTO_ERASE_DUR><OVERWRITE>1</OVERWRITE></DISK_SETTING></SYSTEM>";
            Pages["Network.xml"] = "<NETWORK_SETTING><LAN><IPTYPE>0</IPTYPE><IP>127.0.0.1</IP><MASK>255.0.0.0</MASK><GATEWAY>127.0.0.1</GATEWAY>"
                + "<DNS1>127.0.0.1</DNS1><DNS2>127.0.0.1</DNS2><HTTPPORT>80</HTTPPORT><CTRLPORT>2000</CTRLPORT><BANDWIDTH>0</BANDWIDTH></LAN>"
                + "<EMAIL_SETTING><SERVER>127.0.0.1</SERVER><SENDER>tvr20@example.com</SENDER><RECEIVER1>desk@example.com</RECEIVER1><PORT>25</PORT></EMAIL_SETTING>"
                + "<DDNS_SETTING><SERVICE>0</SERVICE><DVRNAME>tvr20</DVRNAME><HOSTNAME>127.0.0.1</HOSTNAME><USERNAME>tvr20</USERNAME><PASSWORD>tvr20</PASSWORD></DDNS_SETTING>"
                + "<ALARMSERVER_SETTING><SERVER1>127.0.0.1</SERVER1><PROTOCOL>0</PROTOCOL><PORT>5000</PORT></ALARMSERVER_SETTING>"
                + "<NOTIFY><ALARM_EMAIL>0</ALARM_EMAIL><ALARM_REMOTE>1</ALARM_REMOTE><MOTION_EMAIL>0</MOTION_EMAIL><MOTION_REMOTE>1</MOTION_REMOTE>"
                + "<VLOSS_EMAIL>0</VLOSS_EMAIL><VLOSS_REMOTE>1</VLOSS_REMOTE></NOTIFY></NETWORK_SETTING>";
            Pages["Camera.xml"] = "<CAMERA_SETTING>" + cameras + "</CAMERA_SETTING>";
            Pages["Alarm.xml"] = "<ALARM_SETTING>" + alarms + "</ALARM_SETTING>";
            Pages["Event.xml"] = "<EVENT_SETTING>" + string.Concat(new[] { "NET_LOSS", "HD_FAIL", "TEMPERATURE", "FAN_FAIL", "POWER_UP", "USER_LOCK", "RECORD_FAIL" }.Select(e =>
                "<" + e + "><BUZZER>1</BUZZER><EMAIL>0</EMAIL><REMOTE>1</REMOTE><ALARM_OUT1>0</ALARM_OUT1><ALARM_OUT2>0</ALARM_OUT2><ALARM_OUT3>0</ALARM_OUT3><ALARM_OUT4>0</ALARM_OUT4></" + e + ">"))
                + "</EVENT_SETTING>";
            Pages["ScheduleExp.xml"] = "<SCHEDULE_EXP></SCHEDULE_EXP>";
            Pages["Holidays.xml"] = "<HOLIDAY_SETTING></HOLIDAY_SETTING>";
            Pages["Motion.xml"] = "<MOTION_SETTING>" + motion + "</MOTION_SETTING>";
            Pages["Disk.xml"] = "<Disk_Info></Disk_Info>";
        }

        protected override string PostReply
        {
            get { return "<ack><result>0</result></ack>"; }
        }

        protected override string Command(string page, Dictionary<string, string> query)
        {
            if (page.Equals("Info.xml", StringComparison.OrdinalIgnoreCase))
            {
                XmlDocument network = new XmlDocument();
                network.LoadXml(Pages["Network.xml"]);
                return "<Info><System><Model>" + Model + "</Model><SN>" + SerialNumber + "</SN></System><Network><DVR_Name>"
                    + network.SelectSingleNode("/NETWORK_SETTING/DDNS_SETTING/DVRNAME")?.InnerXml + "</DVR_Name><IP>"
                    + network.SelectSingleNode("/NETWORK_SETTING/LAN/IP")?.InnerXml + "</IP></Network></Info>";
            }
            if (!page.Equals("Live.cgi", StringComparison.OrdinalIgnoreCase))
                return null;

            string cmd;
            query.TryGetValue("cmd", out cmd);
            if (cmd == "register_stream")
            {
                string id = (_nextStreamId++).ToString();
                Streams[id] = 0;
                return "<ack><result>" + id + "</result></ack>";
            }
            if (cmd == "stream_ctrl")
            {
                string id, camera, action;
                query.TryGetValue("stream_id", out id);
                query.TryGetValue("camera", out camera);
                query.TryGetValue("action", out action);
                if (id == null || !Streams.ContainsKey(id))
                    return "<ack><result>-1</result></ack>";
                // Starting only stores the parsed camera value as the stream's mask and stopping
                // sets it back to 0; no video goes out on the stream, whereas a real recorder
                // streams the cameras it was told to start.
                Streams[id] = action == "start" ? int.Parse(camera) : 0;
                return "<ack><result>0</result></ack>";
            }
            return "<ack><result>-1</result></ack>";
        }

        /// <summary>
        /// One notification message: code at bytes 4-7, channel at 8-11, time (year since 2000, month,
        /// day, hour, minute, second) at 62-67.
        /// </summary>
        public void PushNotification(int notificationPort, int code, int channel, DateTime time)
        {
            byte[] message = new byte[NotificationLength];
            message[7] = (byte)code;
            message[11] = (byte)channel;
            message[62] = (byte)(time.Year - 2000);
            message[63] = (byte)time.Month;
            message[64] = (byte)time.Day;
            message[65] = (byte)time.Hour;
            message[66] = (byte)time.Minute;
            message[67] = (byte)time.Second;
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, notificationPort);
                client.GetStream().Write(message, 0, message.Length);
            }
        }
    }
}
