/*
 * Shows device log entries, handed over by the caller before the form is shown, in a read-only
 * grid. On load it localizes the title and two column headers, then adds one row per entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Shows the device log entries the system page read from the device.
    /// </summary>
    public partial class HikvisionNetraDeviceSystemLog : Form
    {
        public HikvisionNetraDeviceSystemLog()
        {
            InitializeComponent();
        }

        public HikvisionStateDevice DeviceState { get; set; }

        public List<HikvisionDriverSystemLogEntry> LogEntries { get; set; }

        private void HikvisionNetraDeviceSystemLog_Load(object sender, EventArgs e)
        {
            Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogMessage);
            columnMajorType.HeaderText = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogMajorType);
            columnMinorType.HeaderText = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLogMinorType);

            // Clearing first drops rows from an earlier load. A null LogEntries leaves the grid
            // empty.
            dataGridViewLog.Rows.Clear();
            if (LogEntries == null)
                return;

            foreach (HikvisionDriverSystemLogEntry entry in LogEntries)
            {
                // Values must follow the grid's column order, Date through Information.
                dataGridViewLog.Rows.Add(entry.Date, entry.MajorType, entry.MinorType, entry.CameraNumber, entry.RemoteUser, entry.RemoteHost, entry.Info);
            }
        }
    }
}
