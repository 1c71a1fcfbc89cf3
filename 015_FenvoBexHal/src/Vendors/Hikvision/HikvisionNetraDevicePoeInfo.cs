/*
 * A modal dialog that reads the PoE power values of every port from the device through
 * NET_DVR_GetDVRConfig and shows one PoEPowerPort control per port. It draws consumption,
 * remaining budget and unallocated budget as nested split containers. On load, InitControls
 * fetches the values and builds the port list, then LoadState uses those values to fill the labels
 * and size the bar, so the two calls must run in that order. Each power-mode change re-checks the
 * worst-case budget and enables or disables OK. OK copies the chosen modes and the auto-adjust
 * flag back into the shared device state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision {
    public class HikvisionNetraDevicePoeInfo : Form {
        #region PoE Private Members

        /// <summary>
        /// Shared device state: it is read when the dialog loads and written by SaveState when OK
        /// is pressed.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        /// <summary>
        /// Snapshot read once per load. A dwSize of 0 means the SDK read did not succeed and
        /// nothing else was filled.
        /// </summary>
        protected NET_DVR_PORTPOWERVALUE _portPowerValue;

        /// <summary>
        /// Entry i is port i. SaveState relies on this order matching PowerPortList.
        /// </summary>
        protected List<PoEPowerPort> PoeInfoList = new List<PoEPowerPort>();
        /// <summary>
        /// Integer pixels per watt for the power bar, for example 628 px / 60 W = 10. It stays 1 if
        /// the read fails.
        /// </summary>
        protected int _splitRatio = 1;
        /// <summary>
        /// Sum of each port's fPortMaxPower, totalled by PopulatePoeInfoList.
        /// </summary>
        protected float _allocatedpower;

        #endregion

        #region Control Methods

        public HikvisionNetraDevicePoeInfo(HikvisionStateDevice deviceState) {
            InitializeComponent();
            LocalizeControls();
            _deviceState = deviceState;

            // Only the checkbox is hidden. SaveState still writes its unchanged checked value
            // back.
            if (_deviceState.DeviceDriver.Device.Type == DeviceType.Tvn10) {
                checkBoxAutoPoEAdjustment.Visible = false;
            }
        }

        /// <summary>
        /// Replaces the designer texts. LoadState later overwrites the power and first notice
        /// labels again, this time with values appended.
        /// </summary>
        private void LocalizeControls() {
            Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeFormName);
            groupBoxPoEInfo.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeGroupBoxPoeInformation);
            linkLabelHelp.Text = CoordinatorText.GetText(TextId.CommonButtonHelp);
            groupBoxPower.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeGroupBoxPoePower);
            labelConsumedPower.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeConsumedPower);
            labelRemainedPower.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeRemainingPower);
            labelNoUsedPower.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeUnusedPower);
            labelNotice.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNote);
            labelNotice1.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNotice1);
            labelNotice2.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNotice2);
            labelNotice3.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNotice3);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            checkBoxAutoPoEAdjustment.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeCheckBoxAutoPoeAdjustment);
        }

        private void HikvisionNetraDeviceInternalPSE_Load(object sender, EventArgs e) {
            // Skips the device call when the form is hosted in the Visual Studio designer.
            if (DesignMode) {
                return;
            }
            Cursor = Cursors.WaitCursor;
            InitControls();
            LoadState();
            Cursor = Cursors.Default;
        }

        protected void InitControls() {
            _portPowerValue = GetPortPowerValue();
            if (_portPowerValue.dwSize == 0) {
                return;
            }

            // Both operands are truncated to int. A maximum below 1 W makes the divisor 0, and the
            // division throws DivideByZeroException.
            _splitRatio = splitContainerMain.Width / (int) _portPowerValue.MaxPortPowerVal;

            PopulatePoeInfoList();
        }

        /// <summary>
        /// Builds one control per port counted by the state, pairing device index i with state
        /// entry i. Each control's PowerModeChanged is wired to the budget check.
        /// </summary>
        private void PopulatePoeInfoList() {
            HikvisionStateNetraPoEPowerSwitch netraPoEPowerSwitch = _deviceState.StateNetraPoePower;
            _allocatedpower = 0f;

            for (int i = 0; i < netraPoEPowerSwitch.TotalPowerPorts; i++) {
                var poePowerPort = new PoEPowerPort(netraPoEPowerSwitch.TotalPowerPorts);
                var netraPortPower = _portPowerValue.PortPowerVal(i);
                var statePowerPort = netraPoEPowerSwitch.PowerPortList[i];

                poePowerPort.PowerMode = (PoEPowerPort.PoePowerMode) statePowerPort.PowerMode;
                // Any nonzero status counts as powered.
                poePowerPort.PowerStatus = Convert.ToBoolean(netraPortPower.dwPortStatus);
                // Rounded to one decimal in the current culture, for example 7.46 becomes "7.5 W".
                poePowerPort.CurrentPower = string.Format("{0} W", netraPortPower.fPortCurPower.ToString("0.0"));
                poePowerPort.PortId = i;
                poePowerPort.PowerModeChanged += PoePort_PowerModeChanged;

                _allocatedpower += netraPortPower.fPortMaxPower;

                PoeInfoList.Add(poePowerPort);
                flowLayoutPanel1.Controls.Add(poePowerPort);
            }
        }

        protected void LoadState() {
            // Example: max 60, allocated 45 and consumed 20 give 25 W remaining and 15 W
            // unallocated.
            float remainedpowerd = _allocatedpower - _portPowerValue.TotalPortPowerVal;
            float unusedpower = _portPowerValue.MaxPortPowerVal - _allocatedpower;

            labelConsumedPower.Text = string.Format("{0} {1} W",
                CoordinatorText.GetText(TextId.HikvisionDevicePoeConsumedPower),
                _portPowerValue.TotalPortPowerVal.ToString("0.0"));
            labelRemainedPower.Text = string.Format("{0} {1} W",
                CoordinatorText.GetText(TextId.HikvisionDevicePoeRemainingPower),
                remainedpowerd.ToString("0.0"));
            labelNoUsedPower.Text = string.Format("{0} {1} W",
                CoordinatorText.GetText(TextId.HikvisionDevicePoeUnusedPower),
                unusedpower.ToString("0.0"));
            labelNotice1.Text = string.Format("{0} {1} W",
                CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelNotice1),
                (int) _portPowerValue.MaxPortPowerVal);
            // The blue Panel1 width represents consumption, for example 20 W × 10 = 200 px. Panel2
            // holds the sub container.
            splitContainerMain.SplitterDistance = (int) (_portPowerValue.TotalPortPowerVal*_splitRatio);

            // This is an exact float comparison. At zero, the splitter moves to full width so the
            // turquoise panel, with Panel2MinSize 0, collapses. Otherwise the green width is
            // remaining × ratio, for example 25 × 10 = 250 px.
            if (unusedpower == 0) {
                splitContainerSub.SplitterDistance = splitContainerSub.Width;
            } else {
                splitContainerSub.SplitterDistance = (int) (remainedpowerd*_splitRatio);
            }

            checkBoxAutoPoEAdjustment.Checked = _deviceState.StateNetraPoePower.AutoPoeModeEnable;
        }

        /// <summary>
        /// Only the state object changes; nothing is sent to the device here.
        /// </summary>
        protected void SaveState() {
            HikvisionStateNetraPoEPowerSwitch netraPoEPowerSwitch = _deviceState.StateNetraPoePower;
            for (int i = 0; i < PoeInfoList.Count; i++) {
                StateNetraPoEPowerPort statePowerPort = netraPoEPowerSwitch.PowerPortList[i];
                PoEPowerPort poePowerPort = PoeInfoList[i];

                statePowerPort.PowerMode = (int) poePowerPort.PowerMode;
            }

            _deviceState.StateNetraPoePower.AutoPoeModeEnable = checkBoxAutoPoEAdjustment.Checked;
        }

        /// <summary>
        /// buttonOk has DialogResult OK, so the form closes after this save.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e) {
            SaveState();
        }

        /// <summary>
        /// Totals a fixed per-mode allowance for every port: 30 W for 802.3at, 0 for mode 0, 15.4 W
        /// for 802.3af, and otherwise 12.5 W with 4 or 16 ports or 15 W with any other count.
        /// Example: four ports, max 60, two at and one af give 75.4 &gt; 60, so the error shows and
        /// OK is disabled.
        /// </summary>
        private void PoePort_PowerModeChanged() {
            float totalPower = _portPowerValue.MaxPortPowerVal;
            float allocatedPower = 0f;
            const float powerLimit_3_BT = 30f;
            const float powerLimit_3_AT = 15.4f;
            float powerLimit_3_AF = PoeInfoList.Count == 4 || PoeInfoList.Count == 16 ? 12.5f : 15.0f;

            for (int i = 0; i < PoeInfoList.Count; i++) {
                _portPowerValue.PortPowerVal(i);
                PoEPowerPort poePowerPort = PoeInfoList[i];

                if (poePowerPort.PowerMode == PoEPowerPort.PoePowerMode.IEEE_802_3_at) {
                    allocatedPower += powerLimit_3_BT;
                } else if (poePowerPort.PowerMode == 0) {
                    allocatedPower += 0;
                } else if (poePowerPort.PowerMode == PoEPowerPort.PoePowerMode.IEEE_802_3_af) {
                    allocatedPower += powerLimit_3_AT;
                } else {
                    allocatedPower += powerLimit_3_AF;
                }
            }

            // A strict comparison, so a total exactly equal to the maximum is still accepted.
            if (allocatedPower > totalPower) {
                labelError.Text = CoordinatorText.GetText(TextId.HikvisionDevicePoeLabellNotEnoughPower);
                labelError.Visible = true;
                buttonOk.Enabled = false;
            } else {
                labelError.Visible = false;
                buttonOk.Enabled = true;
            }
        }

        private void linkLabelHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Opened modally, so this dialog waits until help closes.
            HikvisionNetraDevicePoeInfoHelp view = new HikvisionNetraDevicePoeInfoHelp();
            view.ShowDialog();
        }

        /// <summary>
        /// Marshals the port power struct through an unmanaged buffer sized to the struct, querying
        /// channel 0. If the call fails, the returned struct is all default values, which
        /// InitControls detects through dwSize.
        /// </summary>
        protected NET_DVR_PORTPOWERVALUE GetPortPowerValue() {
            NET_DVR_PORTPOWERVALUE portPowerValue = new NET_DVR_PORTPOWERVALUE();

            int iLen = Marshal.SizeOf(typeof (NET_DVR_PORTPOWERVALUE));
            var lpOutBuffer = IntPtr.Zero;

            try {
                lpOutBuffer = Marshal.AllocHGlobal(iLen);

                uint dwReturn;
                bool result = HikvisionInterop.NET_DVR_GetDVRConfig(_deviceState.DeviceDriver.UserId,
                    (uint)DeviceConfigCommand.NET_DVR_GET_PORTPOWERVALUE, 0, lpOutBuffer,
                    (uint) iLen, out dwReturn);
                if (result) {
                    portPowerValue =
                        (NET_DVR_PORTPOWERVALUE) Marshal.PtrToStructure(lpOutBuffer, typeof (NET_DVR_PORTPOWERVALUE));
                }
            } finally {
                // The finally block releases the buffer whether or not the SDK call or the copy
                // throws.
                Marshal.FreeHGlobal(lpOutBuffer);
            }

            return portPowerValue;
        }

        private void checkBoxAutoPoEAdjustment_CheckedChanged(object sender, EventArgs e) {
            // While auto adjustment is on, the per-port mode controls cannot be edited.
            groupBoxPoEInfo.Enabled = !checkBoxAutoPoEAdjustment.Checked;
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        protected GroupBox groupBoxPoEInfo;
        protected GroupBox groupBoxPower;
        private Label label2;
        private Label label1;
        private Label labelNoUsedPower;
        private Label labelConsumedPower;
        protected Label labelNotice1;
        protected Label labelNotice;
        protected Label labelNotice3;
        protected Label labelNotice2;
        private Button buttonCancel;
        private Button buttonOk;
        private FlowLayoutPanel flowLayoutPanel1;
        protected Label labelError;
        private LinkLabel linkLabelHelp;
        private Label label3;
        private Label labelRemainedPower;
        /// <summary>
        /// Nested inside splitContainerMain.Panel2; it splits the rest of the bar into remaining
        /// and unallocated budget.
        /// </summary>
        protected SplitContainer splitContainerSub;
        protected SplitContainer splitContainerMain;
        private CheckBox checkBoxAutoPoEAdjustment;

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The placeholder texts set here are replaced at runtime, and this method
        /// wires the Load, Click, CheckedChanged and LinkClicked handlers.
        /// </summary>
        private void InitializeComponent() {
            groupBoxPoEInfo = new GroupBox();
            linkLabelHelp = new LinkLabel();
            labelError = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            groupBoxPower = new GroupBox();
            label3 = new Label();
            labelRemainedPower = new Label();
            labelNotice3 = new Label();
            labelNotice2 = new Label();
            labelNotice1 = new Label();
            labelNotice = new Label();
            label2 = new Label();
            label1 = new Label();
            labelNoUsedPower = new Label();
            labelConsumedPower = new Label();
            splitContainerMain = new SplitContainer();
            splitContainerSub = new SplitContainer();
            buttonCancel = new Button();
            buttonOk = new Button();
            checkBoxAutoPoEAdjustment = new CheckBox();
            groupBoxPoEInfo.SuspendLayout();
            groupBoxPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (splitContainerMain)).BeginInit();
            splitContainerMain.Panel2.SuspendLayout();
            splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (splitContainerSub)).BeginInit();
            splitContainerSub.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxPoEInfo
            // 
            groupBoxPoEInfo.Controls.Add(linkLabelHelp);
            groupBoxPoEInfo.Controls.Add(labelError);
            groupBoxPoEInfo.Controls.Add(flowLayoutPanel1);
            groupBoxPoEInfo.Location = new System.Drawing.Point(23, 33);
            groupBoxPoEInfo.Name = "groupBoxPoEInfo";
            groupBoxPoEInfo.Size = new System.Drawing.Size(676, 250);
            groupBoxPoEInfo.TabIndex = 1;
            groupBoxPoEInfo.TabStop = false;
            groupBoxPoEInfo.Text = "PoE Information";
            // 
            // linkLabelHelp
            // 
            linkLabelHelp.Location = new System.Drawing.Point(557, 219);
            linkLabelHelp.Name = "linkLabelHelp";
            linkLabelHelp.Size = new System.Drawing.Size(100, 23);
            linkLabelHelp.TabIndex = 7;
            linkLabelHelp.TabStop = true;
            linkLabelHelp.Text = "Help";
            linkLabelHelp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            linkLabelHelp.LinkClicked += linkLabelHelp_LinkClicked;
            // 
            // labelError
            // 
            labelError.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (0)))),
                ((int) (((byte) (0)))));
            labelError.Location = new System.Drawing.Point(20, 219);
            labelError.Name = "labelError";
            labelError.Size = new System.Drawing.Size(542, 20);
            labelError.TabIndex = 6;
            labelError.Text = "<error messages>";
            labelError.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Location = new System.Drawing.Point(17, 20);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(640, 186);
            flowLayoutPanel1.TabIndex = 5;
            // 
            // groupBoxPower
            // 
            groupBoxPower.Controls.Add(label3);
            groupBoxPower.Controls.Add(labelRemainedPower);
            groupBoxPower.Controls.Add(labelNotice3);
            groupBoxPower.Controls.Add(labelNotice2);
            groupBoxPower.Controls.Add(labelNotice1);
            groupBoxPower.Controls.Add(labelNotice);
            groupBoxPower.Controls.Add(label2);
            groupBoxPower.Controls.Add(label1);
            groupBoxPower.Controls.Add(labelNoUsedPower);
            groupBoxPower.Controls.Add(labelConsumedPower);
            groupBoxPower.Controls.Add(splitContainerMain);
            groupBoxPower.Location = new System.Drawing.Point(23, 293);
            groupBoxPower.Name = "groupBoxPower";
            groupBoxPower.Size = new System.Drawing.Size(676, 239);
            groupBoxPower.TabIndex = 2;
            groupBoxPower.TabStop = false;
            groupBoxPower.Text = "PoE Power";
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.LawnGreen;
            label3.Enabled = false;
            label3.Location = new System.Drawing.Point(334, 89);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(10, 10);
            label3.TabIndex = 20;
            // 
            // labelRemainedPower
            // 
            labelRemainedPower.AutoEllipsis = true;
            labelRemainedPower.Location = new System.Drawing.Point(350, 88);
            labelRemainedPower.Name = "labelRemainedPower";
            labelRemainedPower.Size = new System.Drawing.Size(295, 20);
            labelRemainedPower.TabIndex = 19;
            labelRemainedPower.Text = "Remaining Allocated PoE budget:";
            // 
            // labelNotice3
            // 
            labelNotice3.ForeColor = System.Drawing.Color.Teal;
            labelNotice3.Location = new System.Drawing.Point(20, 191);
            labelNotice3.Name = "labelNotice3";
            labelNotice3.Size = new System.Drawing.Size(637, 38);
            labelNotice3.TabIndex = 18;
            labelNotice3.Text =
                "3. When the power consumption exceeds the maximum power rating, PoE jacks will be powered off, starting with the camera using the most power, until the consumption is within the allowed range.\r\n";
            // 
            // labelNotice2
            // 
            labelNotice2.ForeColor = System.Drawing.Color.Teal;
            labelNotice2.Location = new System.Drawing.Point(20, 171);
            labelNotice2.Name = "labelNotice2";
            labelNotice2.Size = new System.Drawing.Size(556, 20);
            labelNotice2.TabIndex = 17;
            labelNotice2.Text = "2. The max power for each PoE port is 30 W";
            // 
            // labelNotice1
            // 
            labelNotice1.ForeColor = System.Drawing.Color.Teal;
            labelNotice1.Location = new System.Drawing.Point(20, 151);
            labelNotice1.Name = "labelNotice1";
            labelNotice1.Size = new System.Drawing.Size(400, 20);
            labelNotice1.TabIndex = 16;
            labelNotice1.Text = "1. The total power for all PoE ports is 30 W";
            // 
            // labelNotice
            // 
            labelNotice.ForeColor = System.Drawing.Color.Teal;
            labelNotice.Location = new System.Drawing.Point(20, 131);
            labelNotice.Name = "labelNotice";
            labelNotice.Size = new System.Drawing.Size(261, 20);
            labelNotice.TabIndex = 15;
            labelNotice.Text = "Note:";
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.PaleTurquoise;
            label2.Enabled = false;
            label2.Location = new System.Drawing.Point(334, 117);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(10, 10);
            label2.TabIndex = 14;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.RoyalBlue;
            label1.Enabled = false;
            label1.Location = new System.Drawing.Point(20, 89);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(10, 10);
            label1.TabIndex = 13;
            // 
            // labelNoUsedPower
            // 
            labelNoUsedPower.AutoEllipsis = true;
            labelNoUsedPower.Location = new System.Drawing.Point(350, 115);
            labelNoUsedPower.Name = "labelNoUsedPower";
            labelNoUsedPower.Size = new System.Drawing.Size(295, 20);
            labelNoUsedPower.TabIndex = 12;
            labelNoUsedPower.Text = "Unallocated PoE budget";
            // 
            // labelConsumedPower
            // 
            labelConsumedPower.AutoEllipsis = true;
            labelConsumedPower.Location = new System.Drawing.Point(36, 88);
            labelConsumedPower.Name = "labelConsumedPower";
            labelConsumedPower.Size = new System.Drawing.Size(269, 20);
            labelConsumedPower.TabIndex = 11;
            labelConsumedPower.Text = "Current PoE Consumption";
            // 
            // splitContainerMain
            // 
            splitContainerMain.Enabled = false;
            splitContainerMain.Location = new System.Drawing.Point(17, 28);
            splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            splitContainerMain.Panel1.BackColor = System.Drawing.Color.RoyalBlue;
            // 
            // splitContainerMain.Panel2
            // 
            splitContainerMain.Panel2.BackColor = System.Drawing.Color.PowderBlue;
            splitContainerMain.Panel2.Controls.Add(splitContainerSub);
            splitContainerMain.Size = new System.Drawing.Size(628, 32);
            splitContainerMain.SplitterDistance = 52;
            splitContainerMain.TabIndex = 0;
            // 
            // splitContainerSub
            // 
            splitContainerSub.Dock = DockStyle.Fill;
            splitContainerSub.Enabled = false;
            splitContainerSub.Location = new System.Drawing.Point(0, 0);
            splitContainerSub.Name = "splitContainerSub";
            // 
            // splitContainerSub.Panel1
            // 
            splitContainerSub.Panel1.BackColor = System.Drawing.Color.LawnGreen;
            // 
            // splitContainerSub.Panel2
            // 
            splitContainerSub.Panel2.BackColor = System.Drawing.Color.PaleTurquoise;
            splitContainerSub.Panel2MinSize = 0;
            splitContainerSub.Size = new System.Drawing.Size(572, 32);
            splitContainerSub.SplitterDistance = 477;
            splitContainerSub.TabIndex = 0;
            // 
            // buttonCancel
            // 
            buttonCancel.AutoEllipsis = true;
            buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ForeColor = System.Drawing.Color.Black;
            buttonCancel.Location = new System.Drawing.Point(624, 538);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 23;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            buttonOk.AutoEllipsis = true;
            buttonOk.BackColor = System.Drawing.SystemColors.Control;
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.ForeColor = System.Drawing.Color.Black;
            buttonOk.Location = new System.Drawing.Point(527, 538);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(75, 23);
            buttonOk.TabIndex = 22;
            buttonOk.Text = "OK";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // checkBoxAutoPoEAdjustment
            // 
            checkBoxAutoPoEAdjustment.AutoSize = true;
            checkBoxAutoPoEAdjustment.Location = new System.Drawing.Point(40, 6);
            checkBoxAutoPoEAdjustment.Name = "checkBoxAutoPoEAdjustment";
            checkBoxAutoPoEAdjustment.Size = new System.Drawing.Size(126, 17);
            checkBoxAutoPoEAdjustment.TabIndex = 24;
            checkBoxAutoPoEAdjustment.Text = "Auto PoE Adjustment";
            checkBoxAutoPoEAdjustment.UseVisualStyleBackColor = true;
            checkBoxAutoPoEAdjustment.CheckedChanged += checkBoxAutoPoEAdjustment_CheckedChanged;
            // 
            // HikvisionNetraDevicePoeInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(719, 569);
            Controls.Add(checkBoxAutoPoEAdjustment);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(groupBoxPower);
            Controls.Add(groupBoxPoEInfo);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HikvisionNetraDevicePoeInfo";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Power-Over-Ethernet Info";
            Load += HikvisionNetraDeviceInternalPSE_Load;
            groupBoxPoEInfo.ResumeLayout(false);
            groupBoxPower.ResumeLayout(false);
            splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (splitContainerMain)).EndInit();
            splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (splitContainerSub)).EndInit();
            splitContainerSub.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
