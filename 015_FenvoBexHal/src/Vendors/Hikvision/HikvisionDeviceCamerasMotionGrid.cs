/*
 * Shows a modal dialog for editing a camera's motion detection grid, sensitivity and target size
 * over a still frame from the camera. The constructor binds the sensitivity list and keeps the
 * driver, the camera and the device's motion byte array. On Load, LoadData copies that array into
 * the grid control, and GetSnapshot starts a live stream into the grid's window, captures one
 * picture to a temporary file and shows it as the grid background. Pressing OK runs SaveData,
 * which writes the grid back into the same array the caller passed. The caller then reads
 * MotionScope, MotionSensitivity and MotionTargetSize. VideoFormat and the Support flags must be
 * set before the form loads, because Load reads them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceCamerasMotionGrid : Form
    {
        /// <summary>
        /// Device-side motion mask, laid out ColumnsPerRow bytes per row. Only the first _col bytes
        /// of the first _row rows are shown and edited; the remaining bytes keep their values.
        /// </summary>
        protected byte[] _motionScope;
        /// <summary>
        /// Sensitivity in device values: 0 to 5 for levels 1 to 6, or 255 for off, matching the
        /// keys bound in PopulateDstDropDowns.
        /// </summary>
        protected int _motionSensitivity = 1;
        protected int _motionTargetSize;
        protected bool _supportSensitivity = true;
        protected bool _supportTargetSize;
        /// <summary>
        /// Snapshot target file. It is deleted before each capture and again when the form closes.
        /// </summary>
        protected string _tempFileName = Path.GetTempPath() + "test.bmp";

        protected HikvisionDriver _hikvisionDriver;
        protected int _camera;

        /// <summary>
        /// Visible grid size. _row becomes 15 or 18 through VideoFormat.
        /// </summary>
        protected int _col = 22;
        protected int _row = 15;
        /// <summary>
        /// Row stride of the device array. Cell (row 2, column 5) is grid index 2*22+5 = 49 but
        /// device index 2*96+5 = 197.
        /// </summary>
        private const int ColumnsPerRow = 96;
        private readonly IContainer components = null;
        
        protected VideoStandard _videoformat;

        public HikvisionDeviceCamerasMotionGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PopulateDstDropDowns is virtual and runs before the driver and camera fields are set, so
        /// an override must not rely on them.
        /// </summary>
        public HikvisionDeviceCamerasMotionGrid(HikvisionDriver driver, int camera)
        {
            InitializeComponent();
            LocalizeControls();
            PopulateDstDropDowns();

            _hikvisionDriver = driver;
            _camera = camera;
        }

        /// <summary>
        /// The array is kept by reference, so SaveData changes the caller's array in place.
        /// </summary>
        public HikvisionDeviceCamerasMotionGrid(HikvisionDriver driver, int camera, byte[] motionScope)
            : this(driver, camera)
        {
            _motionScope = motionScope;
        }

        public HikvisionDeviceCamerasMotionGrid(HikvisionDriver driver, int camera, byte[] motionScope, int motionSensitivity)
            : this(driver, camera)
        {
            _motionScope = motionScope;
            _motionSensitivity = motionSensitivity;
        }

        public bool SupportSensitivity
        {
            get { return _supportSensitivity; }
            set { _supportSensitivity = value; }
        }

        public bool SupportTargetSize
        {
            get { return _supportTargetSize; }
            set { _supportTargetSize = value; }
        }

        public int MotionTargetSize
        {
            get { return _motionTargetSize; }
            set { _motionTargetSize = value; }
        }

        /// <summary>
        /// Write-only. It sets the lower bound of the target size input directly.
        /// </summary>
        public int MotionTargetMinValue
        {
            set { numericUpDown_TargetSize.Minimum = value; }
        }

        private void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.CommonFormNameGridSetup);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            labelMessage.Text = CoordinatorText.GetText(TextId.CommonLabelMotionGridDeselect);
            labelSensitivity.Text = CoordinatorText.GetText(TextId.CommonLabelSensitivity);
        }

        public byte[] MotionScope
        {
            get { return _motionScope; }
        }

        public int MotionSensitivity
        {
            get { return _motionSensitivity; }
            set { _motionSensitivity = value; }
        }

        /// <summary>
        /// Format value 0 shows 15 grid rows and any other value shows 18. Set it before the form
        /// loads, because LoadData reads _row.
        /// </summary>
        public VideoStandard VideoFormat
        {
            get { return _videoformat; }
            set
            {
                _videoformat = value;
                if (_videoformat == 0)
                {
                    _row = 15;
                }
                else
                {
                    _row = 18;
                }
            }
        }

        /// <summary>
        /// In the designer there is no driver, so loading data and taking the snapshot are skipped.
        /// </summary>
        private void MotionAreaSetup_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            LoadData();
            GetSnapshot();

            label_TargetSize.Enabled = _supportTargetSize;
            numericUpDown_TargetSize.Enabled = _supportTargetSize;
            // Set up the Grid to be centered horizontally.
            int x = (Width - _motionGrid.Width) / 2;
            // Example: a 351 pixel wide form and the 330 pixel grid give x = (351 - 330) / 2 = 10
            // with integer division. Y stays as laid out.
            var origin = new Point(x, _motionGrid.Location.Y);
            _motionGrid.Location = origin;
        }

        /// <summary>
        /// The bitmap from Image.FromFile keeps the temporary file open, so it is disposed and
        /// cleared before the file is deleted.
        /// </summary>
        private void MotionArea_FormClosed(object sender, EventArgs e)
        {
            if (_motionGrid.BackgroundImage != null)
            {
                _motionGrid.BackgroundImage.Dispose();
                _motionGrid.BackgroundImage = null;
            }
            if (File.Exists(_tempFileName))
            {
                File.Delete(_tempFileName);
            }
        }

        /// <summary>
        /// _motionScope must hold at least (_row - 1) * 96 + _col bytes: 1366 for 15 rows and 1654
        /// for 18.
        /// </summary>
        protected virtual void LoadData()
        {
            _motionGrid.Row = _row;
            _motionGrid.Col = _col;
            var motionscope = new byte[_col*_row];
            for (int i = 0; i < _row; i++)
            {
                for (int j = 0; j < _col; j++)
                {
                    motionscope[i*_col + j] = _motionScope[i*ColumnsPerRow + j];
                }
            }
            _motionGrid.SetMotionScope(motionscope);
            // Selects the list entry whose key equals the stored value, so 1 shows level "2" and
            // 255 shows "Off".
            comboBoxMotionSensitivity.SelectedValue = _motionSensitivity;
            // NumericUpDown throws if the value lies outside its Minimum and Maximum, which is 255
            // here.
            numericUpDown_TargetSize.Value = _motionTargetSize;
        }

        /// <summary>
        /// The finally block always assigns imageToLoad, which starts as the failure image and is
        /// replaced only once a captured file is found.
        /// </summary>
        protected virtual void GetSnapshot()
        {
            var unmanagedData = IntPtr.Zero;
            Image imageToLoad = Resources.MotionGrid_SnapshotFailed;
            int realPlayHandle = -1;

            try
            {
                // Removing any old file lets WaitForFile tell a new capture apart from a leftover.
                if (File.Exists(_tempFileName))
                    File.Delete(_tempFileName);

                Application.UseWaitCursor = true;

                // Device channels count from 1, so camera 0 is channel 1. The grid's own window
                // handle is passed as the display target.
                var clientInfo = new ClientInfo
                                     {
                                         Channel = (_camera + 1),
                                         LinkMode = 0,
                                         WindowHandle = _motionGrid.Handle,
                                         MulticastIpAddress = ""
                                     };

                // The structure is copied to unmanaged memory for the native call, and the finally
                // block frees it.
                unmanagedData = Marshal.AllocHGlobal(Marshal.SizeOf(clientInfo));
                Marshal.StructureToPtr(clientInfo, unmanagedData, false);

                realPlayHandle = HikvisionInterop.NET_DVR_RealPlay_V30(_hikvisionDriver.UserId,
                                                                       unmanagedData,
                                                                       null,
                                                                       (IntPtr) 0,
                                                                       true);

                // A negative handle means the stream did not start. Returning still runs the
                // finally block, which shows the failure image.
                if (realPlayHandle < 0)
                {
                    _hikvisionDriver.FireLogWarning("Snapshot failed for grid. Connection limit reached on device");
                    return;
                }

                // Up to 10 capture attempts 500 ms apart, so about five seconds at most.
                int count = 0;
                while (count++ < 10)
                {
                    bool success = HikvisionInterop.NET_DVR_CapturePicture(realPlayHandle, _tempFileName);
                    if (success)
                        break;
                    Thread.Sleep(500);
                }

                // A successful capture call is not enough: the file must also exist with nonzero
                // length before it is loaded.
                if (WaitForFile(_tempFileName))
                    imageToLoad = Image.FromFile(_tempFileName);

                HikvisionInterop.NET_DVR_StopRealPlay(realPlayHandle);
            }
            catch (Exception ex)
            {
                _hikvisionDriver.FireLogWarning("Snapshot failed for grid. " + ex.Message);
            }
            finally
            {
                if (realPlayHandle >= 0)
                    HikvisionInterop.NET_DVR_StopRealPlay(realPlayHandle);

                _motionGrid.BackgroundImage = imageToLoad;

                Marshal.FreeHGlobal(unmanagedData);
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Polls up to 5 times at 500 ms intervals. A new FileInfo on each pass reads the current
        /// size, and File.Exists is checked first, so Length is never read for a missing file.
        /// </summary>
        protected bool WaitForFile(string filePath)
        {
            int count = 0;
            while (count++ < 5)
            {
                var fi = new FileInfo(filePath);
                if (File.Exists(filePath) && fi.Length > 0)
                    return true;
                Thread.Sleep(500);
            }
            return false;
        }

        /// <summary>
        /// Reverses LoadData's copy. Device bytes outside the visible rows and columns keep their
        /// previous values.
        /// </summary>
        protected virtual void SaveData()
        {
            byte[] changedMotionScope = _motionGrid.GetMotionScope();
            for (int i = 0; i < _row; i++)
            {
                for (int j = 0; j < _col; j++)
                {
                    _motionScope[i*ColumnsPerRow + j] = changedMotionScope[i*_col + j];
                }
            }
            // The casts need a selected item. The int key is stored unchanged, so "Off" stores
            // 255.
            _motionSensitivity = (int) comboBoxMotionSensitivity.SelectedValue;
            _motionTargetSize = (int) numericUpDown_TargetSize.Value;
        }

        /// <summary>
        /// Runs before the dialog closes, because buttonOk's DialogResult ends the modal loop after
        /// the click. Cancel skips saving, so MotionScope still holds the loaded bytes.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Keys are device values and texts are the displayed levels. Subclasses override this to
        /// bind their own list.
        /// </summary>
        protected virtual void PopulateDstDropDowns()
        {
            var d = new Dictionary<int, string>
                    {
                        {255, "Off"},
                        {0, "1"},
                        {1, "2"},
                        {2, "3"},
                        {3, "4"},
                        {4, "5"},
                        {5, "6"},
                    };
            ConfigUtilities.BindComboBoxWithValues(comboBoxMotionSensitivity, d);
        }

        /// <summary>
        /// Also releases the snapshot image. The null check covers the case where FormClosed has
        /// already disposed and cleared it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            buttonOk = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            labelMessage = new System.Windows.Forms.Label();
            labelSensitivity = new System.Windows.Forms.Label();
            comboBoxMotionSensitivity = new System.Windows.Forms.ComboBox();
            label_TargetSize = new System.Windows.Forms.Label();
            numericUpDown_TargetSize = new System.Windows.Forms.NumericUpDown();
            _motionGrid = new FenvoBex.Hal.MotionGridControl();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_TargetSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_motionGrid)).BeginInit();
            SuspendLayout();
            // 
            // buttonOk
            // 
            buttonOk.AutoEllipsis = true;
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            buttonOk.Location = new System.Drawing.Point(93, 320);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(75, 23);
            buttonOk.TabIndex = 2;
            buttonOk.Text = "OK";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new System.EventHandler(button_OK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.AutoEllipsis = true;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            buttonCancel.Location = new System.Drawing.Point(174, 320);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelMessage
            // 
            labelMessage.AutoEllipsis = true;
            labelMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            labelMessage.Location = new System.Drawing.Point(14, 9);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new System.Drawing.Size(317, 13);
            labelMessage.TabIndex = 2;
            labelMessage.Text = "Hold down the Ctrl key to deselect.";
            // 
            // labelSensitivity
            // 
            labelSensitivity.AutoEllipsis = true;
            labelSensitivity.Location = new System.Drawing.Point(11, 269);
            labelSensitivity.Name = "labelMotionSensitivity";
            labelSensitivity.Size = new System.Drawing.Size(108, 13);
            labelSensitivity.TabIndex = 4;
            labelSensitivity.Text = "Sensitivity:";
            // 
            // comboBoxMotionSensitivity
            // 
            comboBoxMotionSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxMotionSensitivity.FormattingEnabled = true;
            comboBoxMotionSensitivity.Location = new System.Drawing.Point(125, 265);
            comboBoxMotionSensitivity.Name = "comboBoxMotionSensitivity";
            comboBoxMotionSensitivity.Size = new System.Drawing.Size(67, 21);
            comboBoxMotionSensitivity.TabIndex = 0;
            // 
            // label_TargetSize
            // 
            label_TargetSize.AutoEllipsis = true;
            label_TargetSize.Location = new System.Drawing.Point(11, 294);
            label_TargetSize.Name = "label_TargetSize";
            label_TargetSize.Size = new System.Drawing.Size(108, 13);
            label_TargetSize.TabIndex = 6;
            label_TargetSize.Text = "Target Size:";
            // 
            // numericUpDown_TargetSize
            // 
            numericUpDown_TargetSize.Location = new System.Drawing.Point(125, 294);
            numericUpDown_TargetSize.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            numericUpDown_TargetSize.Name = "numericUpDown_TargetSize";
            numericUpDown_TargetSize.Size = new System.Drawing.Size(67, 20);
            numericUpDown_TargetSize.TabIndex = 1;
            // 
            // _motionGrid
            // 
            _motionGrid.BackColor = System.Drawing.Color.Black;
            _motionGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            _motionGrid.Col = 22;
            _motionGrid.Location = new System.Drawing.Point(5, 34);
            _motionGrid.MultiSelect = true;
            _motionGrid.Name = "_motionGrid";
            _motionGrid.Row = 15;
            _motionGrid.ShowGrid = true;
            _motionGrid.Size = new System.Drawing.Size(330, 225);
            _motionGrid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            _motionGrid.TabIndex = 0;
            _motionGrid.TabStop = false;
            _motionGrid.UseZoneRects = false;
            // 
            // HikvisionDeviceCamerasMotionGrid
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(343, 351);
            Controls.Add(numericUpDown_TargetSize);
            Controls.Add(label_TargetSize);
            Controls.Add(comboBoxMotionSensitivity);
            Controls.Add(labelSensitivity);
            Controls.Add(labelMessage);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(_motionGrid);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HikvisionDeviceCamerasMotionGrid";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Grid Setup";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(MotionArea_FormClosed);
            Load += new System.EventHandler(MotionAreaSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_TargetSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_motionGrid)).EndInit();
            ResumeLayout(false);

        }
        private Button buttonOk;
        private Button buttonCancel;
        /// <summary>
        /// Protected so subclasses can change its selection mode, size and contents.
        /// </summary>
        protected MotionGridControl _motionGrid;
        private Label labelMessage;
        protected Label labelSensitivity;
        protected ComboBox comboBoxMotionSensitivity;
        protected Label label_TargetSize;
        protected NumericUpDown numericUpDown_TargetSize;
        #endregion
    }
}
