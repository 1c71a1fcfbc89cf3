/*
 * A modal dialog that shows a camera snapshot under a cell grid the user can mark. The constructor
 * loads the snapshot and any earlier mask, Clear empties the grid, and the caller reads
 * RegionOfInterest after the dialog closes. OK and Cancel only set DialogResult, so the mask is
 * read straight from the grid, not saved on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Lets the user mark the search region of a camera on a snapshot, as cells of a motion grid of
    /// 22 columns by 18 rows (16x16-pixel cells), the grid the Hikvision smart search reads.
    /// The region goes in and comes out in MotionGridControl's mask form (one byte per cell,
    /// 1 = selected); a search passes it on as SearchRequest.RegionOfInterest.
    /// </summary>
    public class FormRegionOfInterest : Form
    {
        private Label labelMessage;
        private MotionGridControl motionGrid;
        private Panel panelBottom;
        private Button buttonClear;
        private Button buttonOk;
        private Button buttonCancel;

        public FormRegionOfInterest(Camera camera, Bitmap snapshot, byte[] regionOfInterest)
        {
            InitializeComponent();

            this.Text = CoordinatorText.GetText(TextId.FormRegionOfInterest_Title);
            // The camera title is appended only when a camera is given.
            if (camera != null)
                this.Text += String.Format(" - {0}", camera.Title);
            labelMessage.Text = CoordinatorText.GetText(TextId.FormRegionOfInterest_labelMessage);
            buttonClear.Text = CoordinatorText.GetText(TextId.CommonLabelMotionGridDeselect);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);

            motionGrid.Image = snapshot;
            // A null mask skips SetMotionScope and leaves the grid in its starting state.
            if (regionOfInterest != null)
                motionGrid.SetMotionScope(regionOfInterest);
        }

        /// <summary>
        /// The marked region, one byte per grid cell.
        /// </summary>
        public byte[] RegionOfInterest
        {
            // The grid is read on every get, so edits show even after Cancel.
            get { return motionGrid.GetMotionScope(); }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            motionGrid.Clear();
        }

        /// <summary>
        /// The grid is 22 × 16 = 352 pixels wide and 18 × 16 = 288 high, so each cell covers 16
        /// pixels. StretchImage scales the snapshot to fill that area.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new Label();
            this.motionGrid = new MotionGridControl();
            this.panelBottom = new Panel();
            this.buttonClear = new Button();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = DockStyle.Top;
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(366, 30);
            // 
            // motionGrid
            // 
            this.motionGrid.Location = new Point(7, 54);
            this.motionGrid.Size = new Size(352, 288);
            this.motionGrid.Col = 22;
            this.motionGrid.Row = 18;
            this.motionGrid.Name = "motionGrid";
            this.motionGrid.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClear);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Size = new Size(366, 38);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new Point(12, 8);
            this.buttonClear.Size = new Size(100, 23);
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(198, 8);
            this.buttonOk.Size = new Size(75, 23);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(279, 8);
            this.buttonCancel.Size = new Size(75, 23);
            // 
            // FormRegionOfInterest
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(366, 404);
            this.Controls.Add(this.motionGrid);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormRegionOfInterest";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
