/*
 * Displays a camera's enter and exit counts on a chart, and lets the user choose the report
 * period, the date, the chart style and a CSV export. The form never fetches data itself. Changing
 * a report-type radio button or the date raises ObjectCountingDataRetrieve, and the Export button
 * raises ObjectCountingDataExport. Both events pass the camera, ReportType and SelectedDate. The
 * subscriber then hands the counts back through ShowData or ExportDataToCsv. ReportType and
 * SelectedDate are read live from the controls each time, so they always reflect the current UI
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Object Counting Statistics
    /// </summary>
    public class HikVisionNetraObjectCountingStatistics : Form
    {
        #region Delegates

        /// <summary>
        /// Signature shared by the retrieve and export events, so one subscriber method shape
        /// serves both.
        /// </summary>
        public delegate void ObjectCountingDataHandler(Camera camera, ObjectCountingType type, DateTime selectedDate);

        #endregion

        /// <summary>
        /// Camera Object.
        /// </summary>
        private readonly Camera _camera;

        private IContainer components;

        /// <summary>
        /// Holds exactly two series named "Enter" and "Exit"; ShowData and SetChartType look them
        /// up by these names, so renaming them in InitializeComponent breaks both methods.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartCountingStatistics;

        private Panel panelStatisticsParameters;

        private DateTimePicker dateTimePickerSelectedDate;

        private RadioButton radioButtonLineChart;

        private RadioButton radioButtonBarChart;

        private Label labelTime;

        private RadioButton radioButtonYearly;

        private RadioButton radioButtonMonthly;

        private RadioButton radioButtonWeekly;

        private RadioButton radioButtonDaily;

        private Panel panelChartTypes;

        private Button buttonExport;

        private Button buttonClose;

        private GroupBox groupBoxGraphType;

        private GroupBox groupBoxReportType;

        #region Constructors

        /// <summary>
        /// Retrieval Statistics Information
        /// </summary>
        public HikVisionNetraObjectCountingStatistics(Camera camera)
        {
            // Must run first: every control field is null until the designer code creates it, and
            // LocalizeControls writes to them.
            InitializeComponent();

            // Assigned before LocalizeControls because the window title is formatted with
            // _camera.Device.Address.
            _camera = camera;

            // Set Text
            LocalizeControls();
        }

        #endregion

        #region Support Functions
        /// <summary>
        /// Set the Text Value of Forms and Controls
        /// </summary>
        private void LocalizeControls()
        {
            // Set Title
            Text = string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsTitle), _camera.Device.Address);

            // Set the Report Type
            groupBoxReportType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsLabelReportType);
            radioButtonDaily.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsRadiobuttonDailyReport);
            radioButtonWeekly.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsRadiobuttonWeeklyReport);
            radioButtonMonthly.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsRadiobuttonMonthlyReport);
            radioButtonYearly.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsRadiobuttonYearlyReport);

            // Set the Chart Report
            groupBoxGraphType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsLabelGraphType);
            radioButtonBarChart.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsRadiobuttonBarChart);
            radioButtonLineChart.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsRadiobuttonLineChart);
            labelTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsLabelTime);

            // Button - Export to CSV
            buttonExport.Text = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsButtonExportToCsv);
            buttonClose.Text = CoordinatorText.GetText(TextId.CommonButtonClose);
        }        
        #endregion

        #region Display Statistics Data on Chart

        /// <summary>
        /// Clears both series, then adds one Enter point and one Exit point per element at the same
        /// x label, so columns pair up. An empty array leaves the chart blank. The label style
        /// depends on ReportType at the moment of the call. For example, three daily elements
        /// produce labels "1", "2" and "3", while weekly elements are labelled by day name, such as
        /// "Monday".
        /// </summary>
        public void ShowData(CountingStatisticsElement[] results)
        {
            // Clear the Series Point
            chartCountingStatistics.Series["Enter"].Points.Clear();
            chartCountingStatistics.Series["Exit"].Points.Clear();
           
            // Show Chart Point
            for (int index = 0; index < results.Length; index++)
            {
                // The default label is 1-based, so the first element is shown as "1" rather than
                // "0".
                var pointValueString = (index + 1).ToString();

                // Weekly Report
                if (ReportType == ObjectCountingType.Weekly)
                    pointValueString = results[index].ElementTimeStart.DayOfWeek.ToString();

                // X values are strings, so the axis is categorical; AxisX.Interval = 1 in the
                // designer makes every label visible.
                chartCountingStatistics.Series["Enter"].Points.AddXY(pointValueString, results[index].EnterCount);
                chartCountingStatistics.Series["Exit"].Points.AddXY(pointValueString, results[index].ExitCount);
            }
        }

        /// <summary>
        /// Decides only from radioButtonBarChart.Checked: Column when it is checked, Line in every
        /// other case.
        /// </summary>
        private void SetChartType()
        {
            // BarChart
            if (radioButtonBarChart.Checked)
            {
                chartCountingStatistics.Series["Enter"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                chartCountingStatistics.Series["Exit"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                return;
            }

            // LineChart
            chartCountingStatistics.Series["Enter"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            chartCountingStatistics.Series["Exit"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
        }        
        #endregion

        #region Object Counting Statistics Data Retrieve

        public event ObjectCountingDataHandler ObjectCountingDataRetrieve;

        /// <summary>
        /// Does nothing when no handler is attached, so the form can be used without a data source.
        /// </summary>
        private void FireObjectCountingDataRetrieve()
        {
            if (ObjectCountingDataRetrieve == null)
                return;

            ObjectCountingDataRetrieve(_camera, ReportType, SelectedDate);
        }
        #endregion

        #region Object Counting Statistics Data Export

        public event ObjectCountingDataHandler ObjectCountingDataExport;

        private void FireObjectCountingDataExport()
        {
            if (ObjectCountingDataExport == null)
                return;

            ObjectCountingDataExport(_camera, ReportType, SelectedDate);
        }        
        #endregion

        #region Control Events

        private void radioButtonLineChart_CheckedChanged(object sender, EventArgs e)
        {
            SetChartType();
        }

        /// <summary>
        /// A toggle raises CheckedChanged on both chart buttons; because SetChartType reads only
        /// the current state, both calls apply the same type.
        /// </summary>
        private void radioButtonBarChart_CheckedChanged(object sender, EventArgs e)
        {
            SetChartType();
        }

        /// <summary>
        /// Weekly Report
        /// </summary>
        private void radioButtonWeekly_CheckedChanged(object sender, EventArgs e)
        {
            // Each report-type handler only requests data; the chart changes once the subscriber
            // calls ShowData.
            FireObjectCountingDataRetrieve();
        }

        /// <summary>
        /// Monthly Report
        /// </summary>
        private void radioButtonMonthly_CheckedChanged(object sender, EventArgs e)
        {
            FireObjectCountingDataRetrieve();
        }

        /// <summary>
        /// Annually Report
        /// </summary>
        private void radioButtonAnnually_CheckedChanged(object sender, EventArgs e)
        {
            FireObjectCountingDataRetrieve();
        }

        /// <summary>
        /// Daily Report
        /// </summary>
        private void radioButtonDaily_CheckedChanged(object sender, EventArgs e)
        {
            FireObjectCountingDataRetrieve();
        }

        /// <summary>
        /// A new date also triggers a fresh request for the current report type.
        /// </summary>
        private void dateTimePickerSelectedDate_ValueChanged(object sender, EventArgs e)
        {
            FireObjectCountingDataRetrieve();
        }
        
        /// <summary>
        /// Only raises the event; the subscriber must supply the results by calling
        /// ExportDataToCsv.
        /// </summary>
        private void buttonExportToCsv_Click(object sender, EventArgs e)
        {
            FireObjectCountingDataExport();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Checked in priority order Yearly, Monthly, Weekly, with Daily as the fallback. For
        /// example, if only radioButtonMonthly is checked, the result is Monthly.
        /// </summary>
        public ObjectCountingType ReportType
        {
            get
            {
                if (radioButtonYearly.Checked)
                    return ObjectCountingType.Yearly;

                if (radioButtonMonthly.Checked)
                    return ObjectCountingType.Monthly;

                return radioButtonWeekly.Checked ? ObjectCountingType.Weekly : ObjectCountingType.Daily;
            }
        }

        public DateTime SelectedDate
        {
            // DateTimePicker.Value can carry a time of day; the Short format only hides it, so
            // handlers receive the full DateTime.
            get { return dateTimePickerSelectedDate.Value; }
        }
        #endregion

        #region 저장 Routine

        /// <summary>
        /// Get Export Header by Language
        /// </summary>
        private List<string> GetExportHeader()
        {
            // The column order here must match the four fields written per row in ExportDataToCsv.
            return new List<string>
                {
                    CoordinatorText.GetText(TextId.CommonTextStartTime),
                    CoordinatorText.GetText(TextId.CommonTextEndTime),
                    CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsExportColEnterCount),
                    CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsExportColExitCount),
                };
        }        

        /// <summary>
        /// 통계 데이터를 CSV로 저장
        /// </summary>
        public void ExportDataToCsv(CountingStatisticsElement[] results)
        {
            // Opening Save File Dialog
            var sfd = new SaveFileDialog
            {
                Title = CoordinatorText.GetText(TextId.HikvisionDeviceObjectCountingStatisticsExportHeader),
                Filter = "| *.csv",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                RestoreDirectory = true
            };
            // If the user cancels, the method returns without writing anything.
            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            // Header Information
            var csvExportData = string.Empty;

            // Insert Column
            var csvColTitleList = GetExportHeader();

            // Every title, including the last, is followed by a comma, so the header line ends
            // with a trailing comma.
            for (var index = 0; index < csvColTitleList.Count; index++)
                csvExportData += csvColTitleList[index] + ",";

            csvExportData += "\r\n";

            // Insert Row
            foreach (var e in results)
            {
                // Rows take times from ElementTimeSpan.StartTime and EndTime and format them with
                // the current culture; values are not quoted.
                csvExportData += string.Format("{0},{1},{2},{3}", e.ElementTimeSpan.StartTime.ToString(), e.ElementTimeSpan.EndTime.ToString(), e.EnterCount, e.ExitCount);
                csvExportData += "\r\n";
            }

            // Writes the whole string in one call and replaces any existing file at that path.
            File.WriteAllText(sfd.FileName, csvExportData);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposing resources that are being used.
        /// </summary>
        /// <param name="disposing">true if it is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it exists; base.Dispose then disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartCountingStatistics = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panelStatisticsParameters = new System.Windows.Forms.Panel();
            this.groupBoxGraphType = new System.Windows.Forms.GroupBox();
            this.radioButtonBarChart = new System.Windows.Forms.RadioButton();
            this.radioButtonLineChart = new System.Windows.Forms.RadioButton();
            this.groupBoxReportType = new System.Windows.Forms.GroupBox();
            this.radioButtonDaily = new System.Windows.Forms.RadioButton();
            this.radioButtonWeekly = new System.Windows.Forms.RadioButton();
            this.radioButtonMonthly = new System.Windows.Forms.RadioButton();
            this.radioButtonYearly = new System.Windows.Forms.RadioButton();
            this.dateTimePickerSelectedDate = new System.Windows.Forms.DateTimePicker();
            this.labelTime = new System.Windows.Forms.Label();
            this.panelChartTypes = new System.Windows.Forms.Panel();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.chartCountingStatistics)).BeginInit();
            this.panelStatisticsParameters.SuspendLayout();
            this.groupBoxGraphType.SuspendLayout();
            this.groupBoxReportType.SuspendLayout();
            this.panelChartTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartCountingStatistics
            // 
            this.chartCountingStatistics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.chartCountingStatistics.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.chartCountingStatistics.BackSecondaryColor = System.Drawing.Color.White;
            this.chartCountingStatistics.BorderlineColor = System.Drawing.Color.Silver;
            this.chartCountingStatistics.BorderSkin.BorderColor = System.Drawing.Color.Silver;
            this.chartCountingStatistics.BorderSkin.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.Interval = 1D;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.Name = "ChartArea1";
            this.chartCountingStatistics.ChartAreas.Add(chartArea1);
            this.chartCountingStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chartCountingStatistics.Legends.Add(legend1);
            this.chartCountingStatistics.Location = new System.Drawing.Point(0, 0);
            this.chartCountingStatistics.Margin = new System.Windows.Forms.Padding(4);
            this.chartCountingStatistics.Name = "chartCountingStatistics";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Enter";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Exit";
            this.chartCountingStatistics.Series.Add(series1);
            this.chartCountingStatistics.Series.Add(series2);
            this.chartCountingStatistics.Size = new System.Drawing.Size(1172, 472);
            this.chartCountingStatistics.TabIndex = 0;
            this.chartCountingStatistics.Text = "chart1";
            // 
            // panelStatisticsParameters
            // 
            this.panelStatisticsParameters.BackColor = System.Drawing.SystemColors.Control;
            this.panelStatisticsParameters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelStatisticsParameters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStatisticsParameters.Controls.Add(this.groupBoxGraphType);
            this.panelStatisticsParameters.Controls.Add(this.groupBoxReportType);
            this.panelStatisticsParameters.Controls.Add(this.dateTimePickerSelectedDate);
            this.panelStatisticsParameters.Controls.Add(this.labelTime);
            this.panelStatisticsParameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatisticsParameters.Location = new System.Drawing.Point(0, 472);
            this.panelStatisticsParameters.Margin = new System.Windows.Forms.Padding(4);
            this.panelStatisticsParameters.Name = "panelStatisticsParameters";
            this.panelStatisticsParameters.Size = new System.Drawing.Size(1172, 143);
            this.panelStatisticsParameters.TabIndex = 1;
            // 
            // groupBoxGraphType
            // 
            this.groupBoxGraphType.Controls.Add(this.radioButtonBarChart);
            this.groupBoxGraphType.Controls.Add(this.radioButtonLineChart);
            this.groupBoxGraphType.Location = new System.Drawing.Point(327, 18);
            this.groupBoxGraphType.Name = "groupBoxGraphType";
            this.groupBoxGraphType.Size = new System.Drawing.Size(200, 100);
            this.groupBoxGraphType.TabIndex = 24;
            this.groupBoxGraphType.TabStop = false;
            this.groupBoxGraphType.Text = "Graph Type";
            // 
            // radioButtonBarChart
            // 
            this.radioButtonBarChart.AutoSize = true;
            this.radioButtonBarChart.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonBarChart.Checked = true;
            this.radioButtonBarChart.ForeColor = System.Drawing.Color.Black;
            this.radioButtonBarChart.Location = new System.Drawing.Point(20, 27);
            this.radioButtonBarChart.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonBarChart.Name = "radioButtonBarChart";
            this.radioButtonBarChart.Size = new System.Drawing.Size(89, 21);
            this.radioButtonBarChart.TabIndex = 6;
            this.radioButtonBarChart.TabStop = true;
            this.radioButtonBarChart.Text = "Bar Chart";
            this.radioButtonBarChart.UseVisualStyleBackColor = false;
            this.radioButtonBarChart.CheckedChanged += new System.EventHandler(this.radioButtonBarChart_CheckedChanged);
            // 
            // radioButtonLineChart
            // 
            this.radioButtonLineChart.AutoSize = true;
            this.radioButtonLineChart.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineChart.ForeColor = System.Drawing.Color.Black;
            this.radioButtonLineChart.Location = new System.Drawing.Point(20, 60);
            this.radioButtonLineChart.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonLineChart.Name = "radioButtonLineChart";
            this.radioButtonLineChart.Size = new System.Drawing.Size(94, 21);
            this.radioButtonLineChart.TabIndex = 7;
            this.radioButtonLineChart.Text = "Line Chart";
            this.radioButtonLineChart.UseVisualStyleBackColor = false;
            this.radioButtonLineChart.CheckedChanged += new System.EventHandler(this.radioButtonLineChart_CheckedChanged);
            // 
            // groupBoxReportType
            // 
            this.groupBoxReportType.Controls.Add(this.radioButtonDaily);
            this.groupBoxReportType.Controls.Add(this.radioButtonWeekly);
            this.groupBoxReportType.Controls.Add(this.radioButtonMonthly);
            this.groupBoxReportType.Controls.Add(this.radioButtonYearly);
            this.groupBoxReportType.Location = new System.Drawing.Point(20, 18);
            this.groupBoxReportType.Name = "groupBoxReportType";
            this.groupBoxReportType.Size = new System.Drawing.Size(273, 100);
            this.groupBoxReportType.TabIndex = 23;
            this.groupBoxReportType.TabStop = false;
            this.groupBoxReportType.Text = "Report Type";
            // 
            // radioButtonDaily
            // 
            this.radioButtonDaily.AutoSize = true;
            this.radioButtonDaily.Checked = true;
            this.radioButtonDaily.ForeColor = System.Drawing.Color.Black;
            this.radioButtonDaily.Location = new System.Drawing.Point(22, 27);
            this.radioButtonDaily.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonDaily.Name = "radioButtonDaily";
            this.radioButtonDaily.Size = new System.Drawing.Size(60, 21);
            this.radioButtonDaily.TabIndex = 1;
            this.radioButtonDaily.TabStop = true;
            this.radioButtonDaily.Text = "Daily";
            this.radioButtonDaily.UseVisualStyleBackColor = true;
            this.radioButtonDaily.CheckedChanged += new System.EventHandler(this.radioButtonDaily_CheckedChanged);
            // 
            // radioButtonWeekly
            // 
            this.radioButtonWeekly.AutoSize = true;
            this.radioButtonWeekly.ForeColor = System.Drawing.Color.Black;
            this.radioButtonWeekly.Location = new System.Drawing.Point(132, 27);
            this.radioButtonWeekly.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonWeekly.Name = "radioButtonWeekly";
            this.radioButtonWeekly.Size = new System.Drawing.Size(75, 21);
            this.radioButtonWeekly.TabIndex = 2;
            this.radioButtonWeekly.Text = "Weekly";
            this.radioButtonWeekly.UseVisualStyleBackColor = true;
            this.radioButtonWeekly.CheckedChanged += new System.EventHandler(this.radioButtonWeekly_CheckedChanged);
            // 
            // radioButtonMonthly
            // 
            this.radioButtonMonthly.AutoSize = true;
            this.radioButtonMonthly.ForeColor = System.Drawing.Color.Black;
            this.radioButtonMonthly.Location = new System.Drawing.Point(22, 60);
            this.radioButtonMonthly.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonMonthly.Name = "radioButtonMonthly";
            this.radioButtonMonthly.Size = new System.Drawing.Size(78, 21);
            this.radioButtonMonthly.TabIndex = 3;
            this.radioButtonMonthly.Text = "Monthly";
            this.radioButtonMonthly.UseVisualStyleBackColor = true;
            this.radioButtonMonthly.CheckedChanged += new System.EventHandler(this.radioButtonMonthly_CheckedChanged);
            // 
            // radioButtonYearly
            // 
            this.radioButtonYearly.AutoSize = true;
            this.radioButtonYearly.ForeColor = System.Drawing.Color.Black;
            this.radioButtonYearly.Location = new System.Drawing.Point(132, 60);
            this.radioButtonYearly.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonYearly.Name = "radioButtonYearly";
            this.radioButtonYearly.Size = new System.Drawing.Size(83, 21);
            this.radioButtonYearly.TabIndex = 4;
            this.radioButtonYearly.Text = "Annually";
            this.radioButtonYearly.UseVisualStyleBackColor = true;
            this.radioButtonYearly.CheckedChanged += new System.EventHandler(this.radioButtonAnnually_CheckedChanged);
            // 
            // dateTimePickerSelectedDate
            // 
            this.dateTimePickerSelectedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerSelectedDate.Location = new System.Drawing.Point(786, 51);
            this.dateTimePickerSelectedDate.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerSelectedDate.Name = "dateTimePickerSelectedDate";
            this.dateTimePickerSelectedDate.Size = new System.Drawing.Size(127, 22);
            this.dateTimePickerSelectedDate.TabIndex = 8;
            this.dateTimePickerSelectedDate.ValueChanged += new System.EventHandler(this.dateTimePickerSelectedDate_ValueChanged);
            // 
            // labelTime
            // 
            this.labelTime.AutoEllipsis = true;
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.ForeColor = System.Drawing.Color.Black;
            this.labelTime.Location = new System.Drawing.Point(562, 52);
            this.labelTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(216, 16);
            this.labelTime.TabIndex = 22;
            this.labelTime.Text = "Statistics Time";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelChartTypes
            // 
            this.panelChartTypes.BackColor = System.Drawing.Color.White;
            this.panelChartTypes.Controls.Add(this.buttonExport);
            this.panelChartTypes.Controls.Add(this.buttonClose);
            this.panelChartTypes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelChartTypes.Location = new System.Drawing.Point(0, 615);
            this.panelChartTypes.Margin = new System.Windows.Forms.Padding(4);
            this.panelChartTypes.Name = "panelChartTypes";
            this.panelChartTypes.Size = new System.Drawing.Size(1172, 56);
            this.panelChartTypes.TabIndex = 2;
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Location = new System.Drawing.Point(880, 14);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(125, 30);
            this.buttonExport.TabIndex = 0;
            this.buttonExport.Text = "Export to CSV";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExportToCsv_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.AutoEllipsis = true;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(1024, 14);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(125, 27);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // HikVisionNetraObjectCountingStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1172, 671);
            this.Controls.Add(this.chartCountingStatistics);
            this.Controls.Add(this.panelStatisticsParameters);
            this.Controls.Add(this.panelChartTypes);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "HikVisionNetraObjectCountingStatistics";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Object Counting Statistics";
            ((System.ComponentModel.ISupportInitialize)(this.chartCountingStatistics)).EndInit();
            this.panelStatisticsParameters.ResumeLayout(false);
            this.groupBoxGraphType.ResumeLayout(false);
            this.groupBoxGraphType.PerformLayout();
            this.groupBoxReportType.ResumeLayout(false);
            this.groupBoxReportType.PerformLayout();
            this.panelChartTypes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
