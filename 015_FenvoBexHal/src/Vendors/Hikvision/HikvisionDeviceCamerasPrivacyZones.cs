using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// Summary description for HikvisionDeviceCamerasPrivacyZones.
	/// </summary>
    public class HikvisionDeviceCamerasPrivacyZones : HikvisionDeviceCamerasMotionGrid
    {
        /// <summary>
        /// Holds the caller's array itself, so SaveData writes the edited zones straight back into
        /// it.
        /// </summary>
        protected PictureConfigShelter[] _privacyZones;
        /// <summary>
        /// Also bounds the zone loops, so the privacy zone array must have at least this many
        /// entries.
        /// </summary>
        protected int MaxZones = 4;
        /// <summary>
        /// Grid cell size in picture coordinates; a 64-unit-wide zone covers 2 cells.
        /// </summary>
        protected int _cellWidth = 32;
        protected int _cellHeight = 32;		
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="HikvisionDeviceCamerasPrivacyZones"/> class.
        /// </summary>
        /// <param name="driver">The driver.</param>
        /// <param name="camera">The camera.</param>
        /// <param name="priZones">The pri zones.</param>
        public HikvisionDeviceCamerasPrivacyZones(HikvisionDriver driver, int camera, PictureConfigShelter[] priZones)
			: base(driver, camera)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            _privacyZones = priZones;

            // Tells the grid how many rectangles the user may draw, so it stays in step with the
            // loop limit used on load and save.
            _motionGrid.MaxZones = MaxZones;

            label_TargetSize.Visible = false;
            numericUpDown_TargetSize.Visible = false;

            labelSensitivity.Visible = false;
            comboBoxMotionSensitivity.Visible = false;

            this.Text = CoordinatorText.GetText(TextId.CommonFormNameGridSetup);
		}


        /// <summary>
        /// Initializes a new instance of the <see cref="HikvisionDeviceCamerasPrivacyZones"/> class.
        /// </summary>
        /// <param name="driver">The driver.</param>
        /// <param name="camera">The camera.</param>
        /// <param name="priZones">The privacy zones.</param>
        /// <param name="motionSensitivity">The motion sensitivity.</param>
        public HikvisionDeviceCamerasPrivacyZones(HikvisionDriver driver, int camera, PictureConfigShelter[] priZones, int motionSensitivity)
            : base(driver, camera)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _privacyZones = priZones;

            _motionGrid.MaxZones = MaxZones;
            _motionSensitivity = motionSensitivity;

            label_TargetSize.Visible = false;
            numericUpDown_TargetSize.Visible = false;
        }

        /// <summary>
        /// Returns the same array that was passed in, now holding any zones saved by SaveData.
        /// </summary>
        public PictureConfigShelter[] PrivacyZones
		{
			get { return _privacyZones; }
		}


        /// <summary>
        /// Keeps the grid limit and the local loop bound equal; setting it above the length of the
        /// zone array makes loading and saving index past its end.
        /// </summary>
        public int MaxMDRects
        {
            set 
            {
                _motionGrid.MaxZones = value;
                MaxZones = value;
            }
        }



        /// <summary>
        /// Loads the data.
        /// </summary>
        protected override void LoadData()
        {
            //we need to depend only on user settings
            LoadDataUseZones();
        }

        /// <summary>
        /// Loads the data use grids.
        /// </summary>
        protected void LoadDataUseGrids()
        {
            byte[] mdData = new byte[_row * _col];

            int x, y, h, w;
            int numZones = 0;

            for (int i = 0; i < MaxZones; i++)
            {
                PictureConfigShelter shelterArea = this._privacyZones[i];

                // Integer division drops partial cells: X 40 with 32-wide cells gives column 1,
                // and width 50 gives 1 cell.
                x = shelterArea.PictureHideTopLeftX / _cellWidth;
                y = shelterArea.PictureHideTopLeftY / _cellHeight;
                h = shelterArea.PictureHideHeight / _cellHeight;
                w = shelterArea.PictureHideWidth / _cellWidth;

                for (int j = 0; j < h; j++)
                {
                    for (int k = 0; k < w; k++)
                    {
                        // No bounds check: a zone reaching past the last column wraps into the
                        // next row, and past the last row it throws IndexOutOfRangeException.
                        mdData[(y + j) * _col + (x + k)] = 1;
                    }
                }

                // A zone counts when either size spans at least one cell, even when the other
                // spans none and no cell gets marked.
                if (h > 0 || w > 0)
                {
                    numZones++;
                }

            }

            _motionGrid.Row = _row;
            _motionGrid.SetMotionScope(mdData);

            _motionGrid.CurrentZonesCount = numZones;
            _motionGrid.ShowGrid = true;

            if (comboBoxMotionSensitivity.Visible)
            {
                comboBoxMotionSensitivity.SelectedValue = _motionSensitivity;
            }
        }


        /// <summary>
        /// Loads the data use zones.
        /// </summary>
        protected void LoadDataUseZones()
        {
            int numZones = 0;
            Rectangle[] screenZones = new Rectangle[MaxZones];
            // Zones stay in picture coordinates here, and the grid gets the cell size to map them;
            // a rectangle counts as empty only when all four values are zero.
            for (int i = 0; i < MaxZones; i++)
            {
                screenZones[i].X = this._privacyZones[i].PictureHideTopLeftX;
                screenZones[i].Y = this._privacyZones[i].PictureHideTopLeftY;
                screenZones[i].Height = this._privacyZones[i].PictureHideHeight;
                screenZones[i].Width = this._privacyZones[i].PictureHideWidth;

                if (!screenZones[i].IsEmpty)
                {
                    numZones++;
                }
            }

            _motionGrid.Row = _row;
            _motionGrid.CurrentZonesCount = numZones;
            _motionGrid.SetRegions(screenZones, _cellWidth, _cellHeight);
            _motionGrid.UseZoneRects = true;

            if (comboBoxMotionSensitivity.Visible)
            {
                comboBoxMotionSensitivity.SelectedValue = _motionSensitivity;
            }
        }


        /// <summary>
        /// Saves the data.
        /// </summary>
        protected override void SaveData()
        {
            Rectangle[] zoneRects = _motionGrid.GetZones(_cellWidth, _cellHeight);
            for (int i = 0; i < MaxZones; i++)
            {
                // Convert.ToInt16 throws OverflowException for coordinates beyond the Int16 range.
                _privacyZones[i].PictureHideTopLeftX = Convert.ToInt16(zoneRects[i].X);
                _privacyZones[i].PictureHideTopLeftY = Convert.ToInt16(zoneRects[i].Y);
                _privacyZones[i].PictureHideHeight = Convert.ToInt16(zoneRects[i].Height);
                _privacyZones[i].PictureHideWidth = Convert.ToInt16(zoneRects[i].Width);
            }

            if (comboBoxMotionSensitivity.Visible)
            {
                _motionSensitivity = (int)comboBoxMotionSensitivity.SelectedValue;
            }
        }


        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }

            // The background image is freed even when only unmanaged resources are being released,
            // and the reference is cleared so the base dispose cannot reach a disposed image.
            if (_motionGrid.BackgroundImage != null)
            {
                _motionGrid.BackgroundImage.Dispose();
                _motionGrid.BackgroundImage = null;
            }

            base.Dispose(disposing);
        }


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TargetSize)).BeginInit();
            this.SuspendLayout();
            // 
            // HikvisionDeviceCamerasPrivacyZones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 351);
            this.Name = "HikvisionDeviceCamerasPrivacyZones";
            this.Text = "Grid Setup";
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TargetSize)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
