// Stand-in of an EverFocus MV3000-family recorder's web pages (MV3004): dvr_dev_info.cgi, Date_time.xml,
// Alarm_Event_info.xml, Camera_info.xml, General.xml and DvrTime.xml, which the Mv3Plus drivers GET; a POSTed
// page replaces the stored one and is answered <ack><result>1</result></ack> (success on these recorders).
using System;
using System.Text;

namespace EverFocusSdk
{
    public class Mv3PlusRecorderStandIn : EverFocusWebServer
    {
        public Mv3PlusRecorderStandIn(int port)
            : base(port)
        {
            long now = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;

            Pages["dvr_dev_info.cgi"] = "<dev_info><model_name>MV3004</model_name><service_port>80</service_port><ipaddr>127.0.0.1</ipaddr>"
                + "<channel_count>4</channel_count><mac_addr>00:00:00:00:00:01</mac_addr><serial_num>SN0001</serial_num>"
                + "<fw_version>V1.0.0</fw_version><cur_time>" + now + "</cur_time><timezone>0</timezone><time_dls>0</time_dls>"
                + "<hdd_size_1>500.00GB</hdd_size_1><hdd_count>1</hdd_count><vehicle_id>BUS-1</vehicle_id><tv_system>0</tv_system></dev_info>";
            Pages["DvrTime.xml"] = "<DVR_time><cur_time>" + now + "</cur_time></DVR_time>";
            Pages["Date_time.xml"] = "<DATE_TIME><TIME><cur_time>" + now + "</cur_time><TIMEZONE>720</TIMEZONE></TIME>"
                + "<DLS_SETTING><ENABLED>0</ENABLED></DLS_SETTING></DATE_TIME>";
            Pages["Alarm_Event_info.xml"] = "<ALARM_SETTING><EVENT_NUM01><ALARM_ID><ENABLE>129</ENABLE><NAME>Door</NAME></ALARM_ID></EVENT_NUM01></ALARM_SETTING>";
            Pages["General.xml"] = "<GENERAL_SETTING></GENERAL_SETTING>";
            Pages["Camera_info.xml"] = CameraPage();
        }

        protected override string PostReply
        {
            get { return "<ack><result>1</result></ack>"; }
        }

        private static string CameraPage()
        {
            StringBuilder info = new StringBuilder(), primary = new StringBuilder(), alternate = new StringBuilder(), video = new StringBuilder();
            for (int i = 1; i <= 12; i++)
            {
                string ch = string.Format("CH{0:00}", i);
                info.AppendFormat("<{0}><TITLE>CAM{1}</TITLE><ENABLE>1</ENABLE><AUDIO>0</AUDIO></{0}>", ch, i);
                primary.AppendFormat("<{0}><RES>0</RES><FPS>8</FPS><EVENT_FPS>8</EVENT_FPS><ENABLE>1</ENABLE></{0}>", ch);
                alternate.AppendFormat("<{0}><RES>0</RES><FPS>4</FPS><EVENT_FPS>4</EVENT_FPS><ENABLE>0</ENABLE></{0}>", ch);
                video.AppendFormat("<{0}><BRIGHTNESS>8</BRIGHTNESS><CONTRAST>8</CONTRAST><COLOR>8</COLOR></{0}>", ch);
            }
            return "<CAMERA_SETTING><CAMERA_INFO>" + info + "</CAMERA_INFO><RECORDING_SETTING><PRIMARY>" + primary
                + "</PRIMARY><ALTERNATE>" + alternate + "</ALTERNATE></RECORDING_SETTING><VIDEO_ADJUST>" + video
                + "</VIDEO_ADJUST></CAMERA_SETTING>";
        }
    }
}
