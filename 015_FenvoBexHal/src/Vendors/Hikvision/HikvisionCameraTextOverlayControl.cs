/*
 * Shows a camera's text overlays in a grid for editing and builds new overlay objects from the
 * grid on request. Setting TextOverlayList refills the rows from the list. GetTextOverlayList
 * reads the rows back without changing that list, so callers must use its result to get the edits.
 * X and Y are integer columns, and the DataError handler keeps a bad entry in edit instead of
 * letting it through.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Table of a camera's text overlay strings: one row per string with its name, whether it is
    /// shown, its text and its top-left position. TextOverlayList fills the table;
    /// GetTextOverlayList returns the edited strings.
    /// </summary>
    public class HikvisionCameraTextOverlayControl : UserControl
    {
        /// <summary>
        /// Size of the text field of an overlay string in the SDK.
        /// </summary>
        private const int MaxTextLength = 44;

        /// <summary>
        /// The list last assigned, kept as given; edits in the grid never reach it.
        /// </summary>
        private List<CameraTextOverlay> _textOverlayList;

        public HikvisionCameraTextOverlayControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The strings shown in the table. Null leaves the table empty.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<CameraTextOverlay> TextOverlayList
        {
            get { return _textOverlayList; }
            set
            {
                _textOverlayList = value;
                // Rows are cleared before the null check, so assigning null empties the grid.
                dataGridViewTextOverlay.Rows.Clear();
                if (value == null)
                    return;

                foreach (CameraTextOverlay overlay in value)
                {
                    // Cells are added in the column order Name, Show, Text, X, Y; a null Show
                    // becomes unchecked, a null text empty and a missing position 0.
                    dataGridViewTextOverlay.Rows.Add(overlay.Name, overlay.Show == true, overlay.Text ?? string.Empty, overlay.X ?? 0, overlay.Y ?? 0);
                }
            }
        }

        /// <summary>
        /// The strings as edited in the table, in row order.
        /// </summary>
        public List<CameraTextOverlay> GetTextOverlayList()
        {
            var overlays = new List<CameraTextOverlay>();
            foreach (DataGridViewRow row in dataGridViewTextOverlay.Rows)
            {
                // The constructor takes X and Y before Text, unlike the grid order. A Show cell
                // that is not a bool counts as false, and an X or Y that is not an int counts as
                // 0.
                overlays.Add(new CameraTextOverlay(
                    (string)row.Cells[ColumnName.Index].Value,
                    row.Cells[ColumnShow.Index].Value is bool && (bool)row.Cells[ColumnShow.Index].Value,
                    row.Cells[ColumnX.Index].Value is int ? (int)row.Cells[ColumnX.Index].Value : 0,
                    row.Cells[ColumnY.Index].Value is int ? (int)row.Cells[ColumnY.Index].Value : 0,
                    (string)row.Cells[ColumnText.Index].Value ?? string.Empty));
            }
            return overlays;
        }

        /// <summary>
        /// A position that is not a number stays in edit until it is corrected.
        /// </summary>
        private void dataGridViewTextOverlay_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        #region Component Designer generated code

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Users can neither add nor delete rows, so the grid always holds one row per overlay in
        /// the assigned list; Text input stops at MaxTextLength characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewTextOverlay = new System.Windows.Forms.DataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnShow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTextOverlay)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewTextOverlay
            // 
            this.dataGridViewTextOverlay.AllowUserToAddRows = false;
            this.dataGridViewTextOverlay.AllowUserToDeleteRows = false;
            this.dataGridViewTextOverlay.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewTextOverlay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTextOverlay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnShow,
            this.ColumnText,
            this.ColumnX,
            this.ColumnY});
            this.dataGridViewTextOverlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTextOverlay.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewTextOverlay.Name = "dataGridViewTextOverlay";
            this.dataGridViewTextOverlay.RowHeadersVisible = false;
            this.dataGridViewTextOverlay.Size = new System.Drawing.Size(405, 113);
            this.dataGridViewTextOverlay.TabIndex = 0;
            this.dataGridViewTextOverlay.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewTextOverlay_DataError);
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Width = 80;
            // 
            // ColumnShow
            // 
            this.ColumnShow.HeaderText = "Show";
            this.ColumnShow.Name = "ColumnShow";
            this.ColumnShow.Width = 45;
            // 
            // ColumnText
            // 
            this.ColumnText.HeaderText = "Text";
            this.ColumnText.MaxInputLength = MaxTextLength;
            this.ColumnText.Name = "ColumnText";
            this.ColumnText.Width = 160;
            // 
            // ColumnX
            // 
            this.ColumnX.HeaderText = "X";
            this.ColumnX.Name = "ColumnX";
            this.ColumnX.ValueType = typeof(int);
            this.ColumnX.Width = 55;
            // 
            // ColumnY
            // 
            this.ColumnY.HeaderText = "Y";
            this.ColumnY.Name = "ColumnY";
            this.ColumnY.ValueType = typeof(int);
            this.ColumnY.Width = 55;
            // 
            // HikvisionCameraTextOverlayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewTextOverlay);
            this.Name = "HikvisionCameraTextOverlayControl";
            this.Size = new System.Drawing.Size(405, 113);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTextOverlay)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewTextOverlay;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnText;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnX;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnY;
    }
}
