// Stand-in of an EverFocus MV3000-family recorder's web pages (MV3004): dvr_dev_info.cgi, DvrTime.xml and the
// configuration pages the Mv3Plus drivers GET (cameras, general, recorder info, events, data management, disk,
// G-sensor, audio, alarm inputs and outputs, display, accelerometer, system alarms, system, network, wireless, date
// and time); a POSTed page replaces the stored one and is answered <ack><result>1</result></ack> (success on these
// recorders). The clock pages answer the recorder's clock (a posted cur_time sets it), Disk.xml the period of the
// recordings SdkShell.dll holds.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EverFocusSdk
{
    public class Mv3PlusRecorderStandIn : EverFocusWebServer
    {
        [DllImport("SdkShell.dll")] private static extern int StandInRecordedPeriod(out uint start, out uint end);

        public Mv3PlusRecorderStandIn(int port)
            : base(port)
        {
            Pages["dvr_dev_info.cgi"] = "<dev_info><model_name>MV3004</model_name><service_port>80</service_port><ipaddr>127.0.0.1</ipaddr>"
                + "<channel_count>4</channel_count><mac_addr>00:00:00:00:00:01</mac_addr><serial_num>SN0001</serial_num>"
                + "<fw_version>V1.0.0</fw_version><cur_time>0</cur_time><timezone>0</timezone><time_dls>0</time_dls>"
                + "<hdd_size_1>500.00GB</hdd_size_1><hdd_count>1</hdd_count><vehicle_id>BUS-1</vehicle_id><tv_system>0</tv_system></dev_info>";
            Pages["DvrTime.xml"] = "<DVR_time><cur_time>0</cur_time></DVR_time>";
            Pages["Date_time.xml"] = "<DATE_TIME><TIME><cur_time>0</cur_time><TIMEZONE>720</TIMEZONE></TIME>"
                + "<DLS_SETTING><ENABLED>0</ENABLED></DLS_SETTING></DATE_TIME>";
            Pages["Alarm_Event_info.xml"] = "<ALARM_SETTING>" + Repeat(15, "<EVENT_NUM{0:00}><ALARM_ID><ENABLE>{1}</ENABLE><NAME>{2}</NAME></ALARM_ID>"
                + "<ALARM_TRIGGER /><ALARM_ACT /></EVENT_NUM{0:00}>", i => i == 1 ? "129" : "0", i => i == 1 ? "Door" : "Event" + i) + "</ALARM_SETTING>";
            Pages["General.xml"] = "<GENERAL_SETTING><PWR_DELAY_ON>0</PWR_DELAY_ON><PWR_DELAY_OFF>0</PWR_DELAY_OFF><LANGUAGE>0</LANGUAGE><VIDEO_SRC>0</VIDEO_SRC>"
                + "<DVRID>SN0001</DVRID><DVR_MODEL>MV3004</DVR_MODEL><VEHICLE>BUS-1</VEHICLE><ASSIGN>DEPOT</ASSIGN><BUZZER>0</BUZZER></GENERAL_SETTING>";
            Pages["Camera_info.xml"] = CameraPage();
            Pages["DvrInfo.xml"] = "<DVR_Info><cur_time>0</cur_time><fps_max>120</fps_max><ch_num>4</ch_num><audio_num>2</audio_num>"
                + "<wireless_dev>0</wireless_dev><vehicle_st>BUS-1</vehicle_st></DVR_Info>";
            Pages["Data_manage.xml"] = "<DATA_MANAGE_SETTING><REC_DAY>30</REC_DAY><PROTECT_DAY>7</PROTECT_DAY><OVERWRITE>1</OVERWRITE><PT_OW_LED>0</PT_OW_LED><BANDWIDTH>0</BANDWIDTH></DATA_MANAGE_SETTING>";
            // The disk status, temperature, total size and used size are fixed here, whereas a
            // real recorder reports those of its disk; only the recording period that Answer adds
            // follows SdkShell.dll.
            Pages["Disk.xml"] = "<Disk_Info><Disk01><Status>1</Status>"
                + "<Temperature>40°C/104°F</Temperature><Total_Size>500</Total_Size><Usage_Size>120</Usage_Size><Internal>1</Internal></Disk01></Disk_Info>";
            Pages["G_sensor_info.xml"] = "<G_SENSOR_SETTING><GS_ENABLE>0</GS_ENABLE></G_SENSOR_SETTING>";
            Pages["System_audio_info.xml"] = "<IO_AUDIO_SETTING>" + Repeat(2, "<INPUT{0:00}><INPUT_NAME>AUDIO{0}</INPUT_NAME><AUDIO_LEVEL>5</AUDIO_LEVEL><RECORD_CHANNEL>0</RECORD_CHANNEL></INPUT{0:00}>")
                + Repeat(10, "<CAMINPUT{0:00}><INPUT_NAME>CAMAUDIO{0}</INPUT_NAME><AUDIO_LEVEL>5</AUDIO_LEVEL><RECORD_CHANNEL>0</RECORD_CHANNEL></CAMINPUT{0:00}>")
                + "<AUDIO_INPUT_ENABLE>0</AUDIO_INPUT_ENABLE><LOCAL_OUT_ENABLE>1</LOCAL_OUT_ENABLE><LOCAL_OUT_CHANNEL>10</LOCAL_OUT_CHANNEL></IO_AUDIO_SETTING>";
            Pages["Alarms_input_info.xml"] = "<ALARMS_INPUT_SETTING>" + Repeat(12, "<INPUT{0:00}><INPUT_NAME>INPUT{0}</INPUT_NAME><DEFAULT_STATE>0</DEFAULT_STATE></INPUT{0:00}>") + "</ALARMS_INPUT_SETTING>";
            Pages["System_mux_info.xml"] = "<IO_MUX_SETTING><DISPLAY_MODE>0</DISPLAY_MODE><DWELL_TIME>5</DWELL_TIME></IO_MUX_SETTING>";
            Pages["Alarms_output_info.xml"] = "<ALARMS_OUTPUT_SETTING>" + Repeat(2, "<OUTPUT{0:00}><OUTPUT_NAME>RELAY{0}</OUTPUT_NAME><DEFAULT_STATE>0</DEFAULT_STATE></OUTPUT{0:00}>") + "</ALARMS_OUTPUT_SETTING>";
            Pages["Accel_info.xml"] = "<ACCEL_INFO>" + Repeat(3, "<EVENT{0:00}><ENABLE>0</ENABLE><SYSLED>0</SYSLED></EVENT{0:00}>") + "</ACCEL_INFO>";
            Pages["System_alarm_info.xml"] = "<SYSTEM_ALARM_SETTING>" + Repeat(11, "<SYS_EVENT_{0:00}><MODE>0</MODE><TIMEOUT>0</TIMEOUT></SYS_EVENT_{0:00}>") + "</SYSTEM_ALARM_SETTING>";
            Pages["System.xml"] = "<SYSTEM><IO><RS232 /><RS485 /><GPS /></IO><MISC><FW_VER>V1.0.0</FW_VER></MISC><SERVICE /></SYSTEM>";
            Pages["Network.xml"] = "<NETWORK_SETTING><LAN><IPTYPE>0</IPTYPE><STATIC_IP>127.0.0.1</STATIC_IP><STATIC_MASK>255.0.0.0</STATIC_MASK>"
                + "<STATIC_GATEWAY>127.0.0.1</STATIC_GATEWAY><STATIC_DNS1>127.0.0.1</STATIC_DNS1><STATIC_DNS2>127.0.0.1</STATIC_DNS2><HTTPPORT>80</HTTPPORT></LAN>"
                + "<SERVICE_PORT><IPTYPE>0</IPTYPE><STATIC_IP>127.0.0.2</STATIC_IP><STATIC_MASK>255.0.0.0</STATIC_MASK>"
                + "<STATIC_GATEWAY>127.0.0.1</STATIC_GATEWAY><STATIC_DNS1>127.0.0.1</STATIC_DNS1><STATIC_DNS2>127.0.0.1</STATIC_DNS2><HTTPPORT>80</HTTPPORT></SERVICE_PORT>"
                + "<ALARMSERVER><SERVER>127.0.0.1</SERVER><STRING>0</STRING><PORT>5000</PORT><PRIORITY>2</PRIORITY></ALARMSERVER></NETWORK_SETTING>";
            Pages["Wireless.xml"] = "<WIRELESS_SETTING><BASIC><MODE>0</MODE><NET_MODE>0</NET_MODE><SSID>BUS</SSID></BASIC><SECURITY><MODE>0</MODE></SECURITY><NETWORK><ENABLE>0</ENABLE></NETWORK></WIRELESS_SETTING>";
        }

        /// <summary>Items 1..count of a page, each from a format with {0} the item number and {1}, {2} further values.</summary>
        private static string Repeat(int count, string format, Func<int, string> first = null, Func<int, string> second = null)
        {
            StringBuilder items = new StringBuilder();
            for (int i = 1; i <= count; i++)
                items.AppendFormat(format, i, first == null ? null : first(i), second == null ? null : second(i));
            return items.ToString();
        }

        /// <summary>
        /// Disk.xml holds the period of the recordings held (none while there are none).
        /// </summary>
        protected override string Answer(string page, string content)
        {
            uint start, end;
            if (page.Equals("Disk.xml", StringComparison.OrdinalIgnoreCase) && StandInRecordedPeriod(out start, out end) > 0)
                content = content.Replace("<Disk_Info>", "<Disk_Info><Total_Rec_Start>" + start + "</Total_Rec_Start><Total_Rec_End>" + end + "</Total_Rec_End>");
            return base.Answer(page, content);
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
                alternate.AppendFormat("<{0}><RES>2</RES><FPS>6</FPS><EVENT_FPS>6</EVENT_FPS><ENABLE>1</ENABLE></{0}>", ch);
                video.AppendFormat("<{0}><BRIGHTNESS>50</BRIGHTNESS><CONTRAST>50</CONTRAST><COLOR>50</COLOR></{0}>", ch);
            }
            return "<CAMERA_SETTING><CAMERA_INFO>" + info + "</CAMERA_INFO><RECORDING_SETTING><PRIMARY>" + primary
                + "</PRIMARY><ALTERNATE>" + alternate + "</ALTERNATE></RECORDING_SETTING><VIDEO_ADJUST>" + video
                + "</VIDEO_ADJUST></CAMERA_SETTING>";
        }
    }
}
