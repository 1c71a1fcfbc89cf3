/*
 * Shows a camera's capability flags as a grouped Yes/No list. Assigning the Camera property clears
 * the list and, for a non-null camera, fills three groups of rows from camera.Capabilities.
 * Captions come from CoordinatorText, except fixed format names such as MPEG4, H264, NTSC, PAL and
 * PTZ.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal
{
	public partial class CameraIpCapabilitiesUi : UserControl
	{
		public CameraIpCapabilitiesUi()
		{
			InitializeComponent();

			// The Yes/No answers are looked up once here and reused by AddProperty for every row.
			Yes = CoordinatorText.GetText(TextId.CommonResponseYes);
			No = CoordinatorText.GetText(TextId.CommonResponseNo);
		}

		/// <summary>
		/// Write-only: each assignment rebuilds the list from scratch.
		/// </summary>
		public Camera Camera { set { Populate(value); } }

		private void Populate(Camera camera)
		{
			// Items are cleared before the null check, so assigning null leaves an empty list.
			listView.Items.Clear();
			if (camera == null)
			{
				return;
			}

			// Batching the additions avoids a repaint for each row added.
			listView.BeginUpdate();
			DoPopulate(camera);
			listView.EndUpdate();
		}

		private void DoPopulate(Camera camera)
		{
			var group = AddGroup(CoordinatorText.GetText(TextId.CameraCapabilities_ListViewGroupVideoStream));

			AddProperty(group, "MPEG4", camera.Capabilities.VideoFormatMpeg4Part2);
			AddProperty(group, "H264", camera.Capabilities.VideoFormatH264);
			AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemMegapixel), camera.Capabilities.VideoResolutionMegaPixel);
			AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemJpeg), camera.Capabilities.VideoFormatMotionJpeg);
			// Yes when either direction offers more than one stream; for example, LiveStreams 1
			// and PlaybackStreams 2 gives Yes.
			AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemDualStream), camera.Capabilities.LiveStreams > 1 || camera.Capabilities.PlaybackStreams > 1);
            // Yes when either bandwidth list holds more than one rate; for example, live [512] and
            // playback [256, 1024] gives Yes, while a single rate in each gives No.
            AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemLowBandwidth), camera.Capabilities.LiveBandwidthsKbps.Length > 1 || camera.Capabilities.PlaybackBandwidthsKbps.Length > 1);

			group = AddGroup(CoordinatorText.GetText(TextId.CameraCapabilities_ListViewGroupCompositeVideo));

			AddProperty(group, "NTSC", camera.Capabilities.VideoResolutionNtsc);
			AddProperty(group, "PAL", camera.Capabilities.VideoResolutionPal);

			group = AddGroup(CoordinatorText.GetText(TextId.CameraCapabilities_ListViewGroupMiscellaneous));

			AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemQuality), camera.Capabilities.SupportsQuality);
			AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemAnonymousAccess), (camera.Capabilities.MaxPasswordLength > 0));
			AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemMotionDetection), camera.Capabilities.SupportsMotionDetectionEvent);
			AddProperty(group, "PTZ", camera.Capabilities.SupportsPtz);
			AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemImageRotation), camera.Capabilities.SupportsRotation);
			AddProperty(group, CoordinatorText.GetText(TextId.CameraCapabilities_ListViewItemUserConfig), camera.Capabilities.SupportsConfiguration);
		}

		private ListViewGroup AddGroup(string name)
		{
			ListViewGroup newGroup = new ListViewGroup(name);
			listView.Groups.Add(newGroup);

			return newGroup;
		}

		private void AddProperty(ListViewGroup group, string name, bool value)
		{
			// The caption fills the first column, and the subitem added below fills the Supported
			// column.
			ListViewItem group1 = new ListViewItem(name, group);
			string response = value ? Yes : No;
			group1.SubItems.Add(response);
			listView.Items.Add(group1);
		}

		private readonly string Yes;
		private readonly string No;
	}
}
