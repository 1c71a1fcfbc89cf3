/*
 * Lets the user edit a device's V-stream encoding settings: an enable flag, a frame-rate code and
 * a maximum-bitrate code. The state constructor builds the controls and applies localized texts.
 * It then keeps the shared HikvisionStateDevice and loads its VstreamState values into the
 * controls. The OK button writes them back into that same object, while Cancel leaves it
 * untouched. GetZeroChannelCompressAbility separately queries the device through the Hikvision SDK
 * using the driver's UserId.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceRecordingVStream : Form
    {
        #region Member variables
        /// <summary>
        /// Shared with the caller: SaveState changes its VstreamState in place, and DeviceState
        /// returns this same instance.
        /// </summary>
        protected HikvisionStateDevice _deviceState = null;
        protected ConfigMode _mode;

        private IContainer components = null;
        private GroupBox   groupBoxVstreamCfg;
        private CheckBox   chkEnableVstream;
        private Button     buttonCancel;
        private Button     buttonOk;
        private ComboBox   cbFrameRate;
        private Label      labelFrameRate;
        private ComboBox   cbBitRate;
        private Label      labelMaxBitrate;
        #endregion Member variables

        #region Constructors - Destructor
        /// <summary>
        /// Builds only the controls without loading any state; LoadState and SaveState need
        /// _deviceState, which stays null here.
        /// </summary>
        public HikvisionDeviceRecordingVStream()
        {
            InitializeComponent();
        }

        public HikvisionDeviceRecordingVStream(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            InitializeComponent();
            LocalizeControls();
            _deviceState = deviceState;
            _mode        = mode;
            // Runs last because it reads _deviceState, including its first camera, to build the
            // frame-rate list.
            LoadState();
        }

        private void LocalizeControls()
        {
            buttonCancel.Text                   = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonOk.Text                       = CoordinatorText.GetText(TextId.CommonButtonOk); 
            groupBoxVstreamCfg.Text             = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingVstreamGroupCfg);
            chkEnableVstream.Text               = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingVstreamEnableChkbox);
            labelMaxBitrate.Text                = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingVstreamLabelBitrate);
            labelFrameRate.Text                 = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingVstreamLabelFramerate); 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Constructors - Destructor

        #region Properties
        public HikvisionStateDevice DeviceState
        {
            get
            {
                return _deviceState;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Keys are the stored frame-rate codes and values are the shown labels, so a VFrameRate of
        /// 14 displays as 15fps. Code 0 is shown as 25fps when the first camera's VideoFormat is
        /// PAL and as 30fps otherwise, so Cameras needs at least one entry.
        /// </summary>
        protected virtual void InitializeFrameRateDictionary()
        {
            
            string vstreamFps = _deviceState.Cameras[0].VideoFormat == (int)VideoStandard.Pal ? "25fps" : "30fps";

            Dictionary<int,string> frameRateDictionary = new Dictionary<int,string>()
            {
             {0, vstreamFps}, // vstreamFPS
             {16,"22fps"},
             {13,"20fps"},
             {15,"18fps"},
             {12,"16fps"},
             {14,"15fps"},
             {11,"12fps"},
             {10,"10fps"},
             {9,"8fps"},
             {8,"6fps"},
             {7,"4fps"},
             {6,"2fps"},
             {5,"1fps"},
             {4,"1/2fps"},
             {3,"1/4fps"},
             {2,"1/8fps"},
             {1,"1/16fps"}
            };

            ConfigUtilities.BindComboBoxWithValues(cbFrameRate, frameRateDictionary);
        }
        /// <summary>
        /// Maps bitrate codes 2 to 23 to their labels, so a VMaxBitrate of 19 shows as 1024Kbps;
        /// codes 0 and 1 have no entry.
        /// </summary>
        protected virtual void InitializeBitrateDictionary()
        {
            Dictionary<int, string> bitrateDictionary = new Dictionary<int,string>()
            {
             {2,"32Kbps"},
             {3,"48Kbps"},
             {4,"64Kbps"},
             {5,"80Kbps"},
             {6,"96Kbps"},
             {7,"128Kbps"},
             {8,"160Kbps"},
             {9,"192Kbps"},
             {10,"224Kbps"},
             {11,"256Kbps"},
             {12,"320Kbps"},
             {13,"384Kbps"},
             {14,"448Kbps"},
             {15,"512Kbps"},
             {16,"640Kbps"},
             {17,"768Kbps"},
             {18,"896Kbps"},
             {19,"1024Kbps"},
             {20,"1280Kbps"},
             {21,"1536Kbps"},
             {22,"1792Kbps"},
             {23,"2048Kbps"}
            };

            ConfigUtilities.BindComboBoxWithValues(cbBitRate, bitrateDictionary);
        }
        /// <summary>
        /// Binds both code lists before applying the stored codes, so the combo boxes already hold
        /// their items when the current values are set.
        /// </summary>
        protected virtual void LoadState()
        {
            InitializeFrameRateDictionary();
            InitializeBitrateDictionary();
            ConfigUtilities.SetValue(chkEnableVstream, _deviceState.VstreamState.IsEnableVstream);
            ConfigUtilities.SetValue(cbFrameRate, _deviceState.VstreamState.VFrameRate);
            ConfigUtilities.SetValue(cbBitRate, _deviceState.VstreamState.VMaxBitrate);
        }
        /// <summary>
        /// Copies the three control values back into the shared VstreamState; only the OK click
        /// calls it.
        /// </summary>
        protected virtual void SaveState()
        {
            _deviceState.VstreamState.IsEnableVstream = ConfigUtilities.GetValue(chkEnableVstream);
            _deviceState.VstreamState.VFrameRate      = ConfigUtilities.GetValue(cbFrameRate);
            _deviceState.VstreamState.VMaxBitrate     = ConfigUtilities.GetValue(cbBitRate);
        }
        #endregion Methods

        #region Events
        /// <summary>
        /// Because buttonOk has DialogResult.OK, the form closes after this handler, so the
        /// settings are saved before ShowDialog returns OK.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            SaveState();
        }
        #endregion Events

        /// <summary>
        /// Asks the device for its zero-channel compression abilities. Channel 0 is written into
        /// unmanaged memory as the one-Int32 input block, and a buffer the size of
        /// NET_DVR_COMPRESSIONCFG_ABILITY receives the reply. On failure the SDK's last error code
        /// is looked up as an ErrorCodeHikSdk name; on success the buffer is copied into a managed
        /// structure.
        /// </summary>
        protected void GetZeroChannelCompressAbility()
        {
            int resultBufferLength = Marshal.SizeOf(typeof(NET_DVR_COMPRESSIONCFG_ABILITY));
            int dwChannel = 0;
            // Starts as IntPtr.Zero so the finally block can free it even if its allocation never
            // ran; freeing IntPtr.Zero does nothing.
            IntPtr ptrResult = IntPtr.Zero;

            int dwChannelLength = Marshal.SizeOf(typeof(Int32));
            IntPtr ptrDwChannel = Marshal.AllocHGlobal(dwChannelLength);

            Marshal.StructureToPtr(dwChannel, ptrDwChannel, true);

            try
            {
                ptrResult = Marshal.AllocHGlobal(resultBufferLength);

                if (false == HikvisionInterop.NET_DVR_GetDeviceAbility(
                    _deviceState.DeviceDriver.UserId,
                    (int)CapabilityCommand.ZEROCHAN_COMPRESSION_ABILITY,
                    ptrDwChannel,
                    dwChannelLength,
                    ptrResult,
                    resultBufferLength)
                )
                {
                    uint errorCode = HikvisionInterop.NET_DVR_GetLastError();
                    string message = Enum.GetName(typeof(ErrorCodeHikSdk), (int)errorCode);

                    return;
                }

                NET_DVR_COMPRESSIONCFG_ABILITY result = (NET_DVR_COMPRESSIONCFG_ABILITY)Marshal.PtrToStructure(
                    ptrResult, typeof(NET_DVR_COMPRESSIONCFG_ABILITY));
                return;
            }
            finally
            {
                // Both unmanaged blocks are freed on every path through the try, including the
                // early return after a failed call.
                Marshal.FreeHGlobal(ptrResult);
                Marshal.FreeHGlobal(ptrDwChannel);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The texts set here are replaced by LocalizeControls when the state constructor runs;
        /// AcceptButton and CancelButton tie Enter to OK, which saves, and Escape to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxVstreamCfg = new GroupBox();
            this.cbFrameRate        = new ComboBox();
            this.labelFrameRate     = new Label();
            this.cbBitRate          = new ComboBox();
            this.labelMaxBitrate    = new Label();
            this.chkEnableVstream   = new CheckBox();
            this.buttonCancel       = new Button();
            this.buttonOk           = new Button();
            this.groupBoxVstreamCfg.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxVstreamCfg
            // 
            this.groupBoxVstreamCfg.Controls.Add(this.cbFrameRate);
            this.groupBoxVstreamCfg.Controls.Add(this.labelFrameRate);
            this.groupBoxVstreamCfg.Controls.Add(this.cbBitRate);
            this.groupBoxVstreamCfg.Controls.Add(this.labelMaxBitrate);
            this.groupBoxVstreamCfg.Controls.Add(this.chkEnableVstream);
            this.groupBoxVstreamCfg.Location = new Point(15, 20);
            this.groupBoxVstreamCfg.Name = "groupBoxVstreamCfg";
            this.groupBoxVstreamCfg.Size = new Size(326, 152);
            this.groupBoxVstreamCfg.TabIndex = 0;
            this.groupBoxVstreamCfg.TabStop = false;
            this.groupBoxVstreamCfg.Text = "Configuration";
            // 
            // cbFrameRate
            // 
            this.cbFrameRate.FormattingEnabled = true;
            this.cbFrameRate.Location = new Point(160, 107);
            this.cbFrameRate.Name = "cbFrameRate";
            this.cbFrameRate.Size = new Size(130, 21);
            this.cbFrameRate.TabIndex = 22;
            // 
            // labelFrameRate
            // 
            this.labelFrameRate.AutoEllipsis = true;
            this.labelFrameRate.Location = new Point(24, 110);
            this.labelFrameRate.Name = "labelFrameRate";
            this.labelFrameRate.Size = new Size(130, 13);
            this.labelFrameRate.TabIndex = 21;
            this.labelFrameRate.Text = "Frame Rate:";
            // 
            // cbBitRate
            // 
            this.cbBitRate.FormattingEnabled = true;
            this.cbBitRate.Location = new Point(160, 69);
            this.cbBitRate.Name = "cbBitRate";
            this.cbBitRate.Size = new Size(130, 21);
            this.cbBitRate.TabIndex = 20;
            // 
            // labelMaxBitrate
            // 
            this.labelMaxBitrate.AutoEllipsis = true;
            this.labelMaxBitrate.Location = new Point(24, 72);
            this.labelMaxBitrate.Name = "labelMaxBitrate";
            this.labelMaxBitrate.Size = new Size(130, 13);
            this.labelMaxBitrate.TabIndex = 19;
            this.labelMaxBitrate.Text = "Max Bit Rate:";
            // 
            // chkEnableVstream
            // 
            this.chkEnableVstream.AutoSize = true;
            this.chkEnableVstream.Location = new Point(27, 35);
            this.chkEnableVstream.Name = "chkEnableVstream";
            this.chkEnableVstream.Size = new Size(105, 17);
            this.chkEnableVstream.TabIndex = 0;
            this.chkEnableVstream.Text = "Enable V-Stream";
            this.chkEnableVstream.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = SystemColors.Control;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ForeColor = Color.Black;
            this.buttonCancel.Location = new Point(193, 191);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.BackColor = SystemColors.Control;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.ForeColor = Color.Black;
            this.buttonOk.Location = new Point(73, 191);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // HikvisionDeviceRecordingVStream
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(358, 225);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxVstreamCfg);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionDeviceRecordingVStream";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "V-stream Encoding";
            this.groupBoxVstreamCfg.ResumeLayout(false);
            this.groupBoxVstreamCfg.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code
    }
}
