using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDeviceSystemLog : Form
    {
        List<HikvisionDriverSystemLogEntry> logEntries;

        public List<HikvisionDriverSystemLogEntry> LogEntries
        {
            get { return logEntries; }
            set
            {  // Asssign new itemsource to the asynchronously loaded data gridview, and let the UI automatically bind the columns.
                logEntries = value;
                dataGridViewLog.DataSource = logEntries;
            }
        }

        HikvisionStateDevice _deviceState;
        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        // Dialog displays systemLog of the selected device
        public HikvisionDeviceSystemLog()
        {
            InitializeComponent();
            LocalizeControls();
            LoadState();
        }

        private void LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.HikVisionDeviceSystemLog);
            this.labelLogType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogType);
            this.labelStartTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogStartTime);
            this.labelEndtime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogEndTime);
            this.checkBoxTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogSpecifyDate);
            this.labelMaxSearchMessage.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogMessage);
            this.buttonExport.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogExport);
            this.buttonSearch.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogSearch);
            this.buttonClose.Text = CoordinatorText.GetText(TextId.CommonButtonClose);
        }

        private void LoadState()
        {
            this.logEntries = new List<HikvisionDriverSystemLogEntry>();
            //populate log type enum dropdown
            ConfigUtilities.PopulateComboBoxWithEnum(this.comboBoxLogType, typeof(LogFileMajorType));

            // Both defaults span the whole current day, 00:00:00 to 23:59:59. Only their time part
            // is read later; the date comes from monthCalendar.
            this.dateTimePickerStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, DateTimeKind.Local);
            this.dateTimePickerEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, DateTimeKind.Local);
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            //The function uses the selected search time and log type, as well as the configured device\s to interogate to extract relevant log entries.

            if (this._deviceState == null) return;

            DateTime startDate, endDate;

            startDate = monthCalendar.SelectionRange.Start;
            // With the time box unchecked, the range runs from midnight of the calendar's selected
            // start day up to now. The calendar is disabled then, so it keeps its last selection.
            endDate = DateTime.Now;

            //get the start of the selected day
            if (checkBoxTime.Checked)
            {
                // Day from the calendar, time from the picker. With days 3 to 5 selected, start
                // 08:30:00 and end 17:00:00, the range is day 3 08:30:00 to day 5 17:00:00. The
                // designer caps the selection at 31 days.
                startDate = new DateTime(
                    monthCalendar.SelectionRange.Start.Year,
                    monthCalendar.SelectionRange.Start.Month,
                    monthCalendar.SelectionRange.Start.Day,
                    dateTimePickerStartTime.Value.Hour,
                    dateTimePickerStartTime.Value.Minute,
                    dateTimePickerStartTime.Value.Second,
                    dateTimePickerStartTime.Value.Millisecond, monthCalendar.SelectionRange.Start.Kind);

                endDate = new DateTime(
                    monthCalendar.SelectionRange.End.Year,
                    monthCalendar.SelectionRange.End.Month,
                    monthCalendar.SelectionRange.End.Day,
                    dateTimePickerEndTime.Value.Hour,
                    dateTimePickerEndTime.Value.Minute,
                    dateTimePickerEndTime.Value.Second,
                    dateTimePickerEndTime.Value.Millisecond, monthCalendar.SelectionRange.End.Kind);
            }

            DvrTime start = new DvrTime();
            start.Set(startDate);

            DvrTime end = new DvrTime();
            end.Set(endDate);

            int? logType = ConfigUtilities.GetValue(comboBoxLogType);

            // The checkbox wins: any time range gives mode 3 whatever the log type. Only without a
            // range does log type 0 pick mode 0, and any other type picks mode 1.
            int logSearchMode = 0;
            if (checkBoxTime.Checked)
            {
                logSearchMode = 3; // sort by time
            }
            else
            {
                //Specify Types Log Query (LogFindByType) on pg 81 in ISAPI 
                if (logType == 0)
                {
                    logSearchMode = 0; // sort by major type
                }
                else
                {
                    logSearchMode = 1; // sort by specific type
                }
            }

            // The query is opened here on the UI thread. Only fetching its entries runs in the
            // background.
            int logHandle = _deviceState.DeviceDriver.StartQueryLog(logSearchMode, logType.Value, 0, start, end, false);

            // Use a background worker to run the log query operation.
            // This ensures the UI remains responsive, as the log query may take several seconds.
            buttonSearch.Enabled = false;
            // UseWaitCursor applies to every form in the application. worker_RunWorkerCompleted
            // resets it together with the search button, which stays disabled so searches cannot
            // overlap.
            Application.UseWaitCursor = true;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.RunWorkerAsync(logHandle);

        }

        /// <summary>
        /// Runs on the UI thread. If worker_DoWork failed, e.Result holds its exception, the grid
        /// is cleared and the error is shown.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.buttonSearch.Enabled = true;
                Application.UseWaitCursor = false;

                List<HikvisionDriverSystemLogEntry> logEntries = e.Result as List<HikvisionDriverSystemLogEntry>;

                // Binds the grid directly rather than through LogEntries. worker_DoWork has
                // already stored the same list in the field, or an empty one if it failed.
                this.dataGridViewLog.DataSource = logEntries;

                Exception error = e.Result as Exception;
                if (error != null)
                {
                    MessageBox.Show(error.Message, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
                }
            }
            catch (Exception)
            {
                //expected exception if form is closed before log is finished loading
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int logHandle = (int)e.Argument;
                // Runs on a worker thread and touches no controls. An exception is handed to
                // worker_RunWorkerCompleted in e.Result.
                List<HikvisionDriverSystemLogEntry> logEntries = _deviceState.DeviceDriver.GetLogEntries(logHandle);
                e.Result = logEntries;

                // Export and double-click read this field, so they use the list from the last
                // completed search.
                this.logEntries = logEntries;
            }
            catch (Exception ex)
            {
                // The grid is cleared, so export and double-click get no entries either.
                this.logEntries = new List<HikvisionDriverSystemLogEntry>();
                e.Result = ex;
            }
        }

        private void checkBoxTime_CheckStateChanged(object sender, EventArgs e)
        {
            //for start and end time
            bool enabled = checkBoxTime.Checked;
            monthCalendar.Enabled = enabled;
            labelStartTime.Enabled = enabled;
            labelEndtime.Enabled = enabled;
            dateTimePickerStartTime.Enabled = enabled;
            dateTimePickerEndTime.Enabled = enabled;
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();

                SaveFileDialog1.Filter = "Log|*.csv";
                SaveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                SaveFileDialog1.RestoreDirectory = true;

                if (SaveFileDialog1.ShowDialog() != DialogResult.OK) return;

                // Writes the field list, not what the grid shows. Any failure, including having no
                // device, is shown in a message box.
                _deviceState.DeviceDriver.SaveLogFile(SaveFileDialog1.FileName, this.logEntries);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dataGridViewLog_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives row index -1. A row index maps straight to a list index because
            // the grid is bound to this list.
            if (logEntries.Count == 0 || e.RowIndex < 0 || e.RowIndex >= logEntries.Count) return;

            HikvisionDriverSystemLogEntry logEntry = logEntries[e.RowIndex];

            HikvisionDeviceSystemLogDetails logDetails = new HikvisionDeviceSystemLogDetails();

            logDetails.SetLogDetials(logEntry);

            logDetails.ShowDialog();
        }

        #region Debug-Only Features

        /// <summary>
        /// DEV-TOOL: This will parse the messy file HikvisionLogMinorTypes.h and translate it into the required C# class HikvisionLogMinorTypes 
        /// Use this to easily make changes to the HikvisionLogMinorTypes.h, just run it to convert. 
        /// Copy and paste it into the HikvisionLogMinorTypes class. 
        /// </summary>
        class MinorLogEnumParser
        {
            public string ParseFile(string filePath)
            {
                string text = File.ReadAllText(filePath);

                // Splitting on "\n" alone keeps the trailing '\r' on CRLF files. ParseComment and
                // ParseEnum look for that '\r' to find the line end. Blank lines are dropped.
                string[] lines = text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

                StringBuilder sb = new StringBuilder();
                sb.Append("public enum MinorType " + "\r\n" + "{" + "\r\n");

                foreach (string line in lines)
                {
                    // Case-sensitive, and the line must start in column 0. Indented defines are
                    // skipped.
                    if (line.StartsWith("#define MINOR_"))
                    {
                        string comment = ParseComment(line);

                        string enumName;
                        string enumValue;
                        ParseEnum(line, out enumName, out enumValue);

                        // With no comment in the header, the enum name is reused as the XML name.
                        if (string.IsNullOrEmpty(comment))
                        {
                            comment = ToCamelCase(enumName, false);
                        }

                        sb.Append(GenerateEnumItem(enumName, enumValue, comment));
                    }

                }
                sb.Append("}" + "\r\n");

                return sb.ToString();
            }

            private string ParseComment(string line)
            {
                string newLine = line;

                //can be formatted like this: /* IP camera disconnected */
                string comment = string.Empty;
                int start = newLine.IndexOf("/*", 0);
                if (start > 0)
                {
                    int stop = newLine.IndexOf("*/", 0);
                    comment = newLine.Substring(start + 2, stop - start - 2).TrimEnd('\r').Trim();
                }

                //can be formatted like this: //linux system performance is low
                else if (line.Contains("//"))
                {
                    start = newLine.IndexOf("//");
                    int stop = newLine.LastIndexOf('\r');
                    comment = newLine.Substring(start + 2, stop - start - 2).TrimEnd('\r').Trim();
                }

                return ToCamelCase(comment, false);
            }

            //MINOR_WINDOW_PROBLEM        = 0xa19,        /* UI window is for some reason overridden */
            private void ParseEnum(string line, out string enumName, out string enumValue)
            {
                line = line.ToLower();
                string comments;
                enumName = string.Empty;
                enumValue = string.Empty;


                string defineStartString = "#define minor_";
                string valueStartString = "0x";
                string commentStartString = "/*";

                int defineStart = line.IndexOf(defineStartString);
                int valueStart = line.IndexOf(valueStartString);
                int commentStart = line.IndexOf(valueStartString);
                int lineEnd = line.IndexOf('\r');

                if (line.Contains("/*") && line.Contains("/*"))//make new lines for /* comments 
                {
                    lineEnd = line.IndexOf(commentStartString);
                }
                else if (line.Contains("//"))//keep comments on the same line of enum
                {
                    lineEnd = line.IndexOf("//");
                }

                // Starting at the prefix length assumes the define sits at index 0, which the
                // StartsWith check in ParseFile guarantees.
                enumName = line.Substring(defineStartString.Length, valueStart - defineStart - defineStartString.Length)
                    .Replace("\t", string.Empty);
                enumName = enumName.Replace(" ", string.Empty);

                enumName = ToCamelCase(enumName, true);
                enumValue = line.Substring(commentStart, (lineEnd - commentStart))
                    .Replace("\t", string.Empty)
                    .Trim();
            }

            /// <summary>
            /// "WINDOW_PROBLEM" becomes "window problem", then "Window Problem", then
            /// "WindowProblem" when removeSpace is set. ToTitleCase uses the current thread
            /// culture, so output can differ between cultures.
            /// </summary>
            private string ToCamelCase(string input, bool removeSpace)
            {
                input = input.ToLower();
                input = input.Replace("_", " ").Trim();
                input = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input);

                if (removeSpace)
                {
                    input = input.Replace(" ", "");
                }

                return input;
            }

            /// <summary>
            /// Attribute and item share one line, e.g. "\t[XmlEnumAttribute("Ip Camera
            /// Disconnected")]WindowProblem = 0xa19,\r\n".
            /// </summary>
            private string GenerateEnumItem(string enumName, string value, string comments)
            {
                //RemoteRemoteMgrClose = 0x04,
                StringBuilder sb = new StringBuilder();
                sb.Append(string.Format("\t[XmlEnumAttribute(\"{0}\")]", comments));
                sb.Append(string.Format("{0} = {1},", enumName, value));
                sb.Append("\r\n");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Reachable only when groupBoxDebugTimeFeatures is shown; the designer sets it invisible.
        /// Cancelling either dialog writes nothing.
        /// </summary>
        private void buttonTranslateLogMinorTypes_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            if (openFile.ShowDialog() != DialogResult.OK) return;

            MinorLogEnumParser parser = new MinorLogEnumParser();
            string outputText = parser.ParseFile(openFile.FileName);

            SaveFileDialog saveFile = new SaveFileDialog();
            if (saveFile.ShowDialog() != DialogResult.OK) return;

            File.WriteAllText(saveFile.FileName, outputText);
        }

        #endregion
    }
}
