/*
 * Shows a help window with three localized notes. All texts are set on Load from CoordinatorText,
 * and the window holds no state and takes no input.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Help window of the PoE information dialog: the notes on PoE power budgets.
    /// </summary>
    public partial class HikvisionNetraDevicePoeInfoHelp : Form
    {
        public HikvisionNetraDevicePoeInfoHelp()
        {
            InitializeComponent();
        }

        private void HikvisionNetraDevicePoeInfoHelp_Load(object sender, EventArgs e)
        {
            Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeHelp);
            groupBoxNotes.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNote);
            labelNotice1Value.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNotice1);
            labelNotice2Value.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNotice2);
            labelNotice3Value.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNotice3);
            // The single button is the form's CancelButton, so clicking it or pressing Escape
            // closes the window; it is labeled with the common OK text.
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonTextOk);
        }
    }
}
