/*
 * Shows a device's incoming bandwidth and opened stream count in a window that polls through an
 * event. On Load it asks for one refresh at once and starts a 2000 ms timer that repeats the
 * request. Each request raises NetworkBandwidthStatusRefresh, and the subscriber pushes results
 * back through NetworkStatisticRefreshNewData, which formats them into the value labels.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Device network statistics window. A timer raises NetworkBandwidthStatusRefresh; the driver
    /// answers it by reading the device and calling NetworkStatisticRefreshNewData.
    /// </summary>
    public partial class HikvisionDeviceNetworkStatistic : Form
    {
        /// <summary>
        /// Raised on each refresh tick.
        /// </summary>
        public delegate void TimeTickerHandler();

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so subscribers are invoked there and can
        /// update the labels directly.
        /// </summary>
        public event TimeTickerHandler NetworkBandwidthStatusRefresh;

        private readonly Device _device;

        /// <summary>
        /// _device is stored before LocalizeControls because the window caption uses its Title, so
        /// a null device throws there.
        /// </summary>
        public HikvisionDeviceNetworkStatistic(Device device)
        {
            _device = device;
            InitializeComponent();
            LocalizeControls();
        }

        private void LocalizeControls()
        {
            Text = string.Format("{0} - {1}", CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticsTitle), _device.Title);
            groupBoxIncoming.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticIncomingBw);
            labelRxIpc.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticRxIpc);
            labelBandwidthAvailable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticBandwithAvailable);
            groupBoxOutgoing.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticOutgoingBw);
            labelOpenedVideoStreams.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticOpenedVideoStreams);
            toolTip.SetToolTip(labelOpenedVideoStreamsValue, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkStatisticOpenedVideoStreamsTooltip));
        }

        /// <summary>
        /// Shows the bandwidth (Kbps) of the IP camera input and the number of opened video streams.
        /// </summary>
        public void NetworkStatisticRefreshNewData(NET_DVR_BANDWIDTH_STATUS bandwidthStatus, int clientConnections)
        {
            // For example, used 1200 and total 4096 display as "1200 / 4096 Kbps".
            labelRxIpcValue.Text = string.Format("{0} / {1} Kbps", bandwidthStatus.UsedBandwidth, bandwidthStatus.TotalBandwidth);
            labelBandwidthAvailableValue.Text = string.Format("{0} Kbps", bandwidthStatus.RemainBandwidth);
            labelOpenedVideoStreamsValue.Text = clientConnections.ToString();
        }

        private void HikvisionDeviceNetworkStatistic_Load(object sender, EventArgs e)
        {
            // Refreshing before starting the timer fills the labels at once instead of leaving "-"
            // for the first two seconds.
            RefreshStatistics();
            timerRefresh.Start();
        }

        private void HikvisionDeviceNetworkStatistic_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerRefresh.Stop();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            RefreshStatistics();
        }

        private void RefreshStatistics()
        {
            // With no subscriber the request does nothing and the labels keep their last text.
            if (NetworkBandwidthStatusRefresh != null)
                NetworkBandwidthStatusRefresh();
        }
    }
}
