/*
 * Shows one PoE port as a small control with a port label, a current-power label, a port image,
 * and a power-mode drop-down. The drop-down's selected index doubles as the PoePowerMode value, so
 * item order must match the enum. PowerModeChanged is raised only when the user commits a
 * selection. The mode and label values are pushed in through the PowerMode, CurrentPower,
 * PowerStatus and PortId setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class PoEPowerPort : UserControl
    {
        /// <summary>
        /// Each value equals a drop-down index: NoPower is 0, the two IEEE modes are 1 and 2, and
        /// ConstPower is 3.
        /// </summary>
        public enum PoePowerMode

        {
            NoPower = 0,
            IEEE_802_3_af = 1,
            IEEE_802_3_at = 2,
            ConstPower = 3

        }

        public delegate void PowerModeChangeHandler();
        protected int _portid;
        private IContainer components;
        protected Label labelCurrentPower;
        private ComboBox comboBoxPoEMode;
        private PictureBox pictureBox1;
        private Label labelPortId;

        public PoEPowerPort(int totalports)
        {
            InitializeComponent();
            PopulatePoEMode(totalports);
        }

        public PoePowerMode PowerMode
        {
            // When nothing is selected, SelectedIndex is -1, and it casts to a value outside the
            // named members.
            get { return (PoePowerMode)comboBoxPoEMode.SelectedIndex; }
            set { comboBoxPoEMode.SelectedIndex = (int)value; }
        }

        public string CurrentPower
        {
            set { labelCurrentPower.Text = value; }
        }

        public bool PowerStatus
        {
            
            set { pictureBox1.Image = value ? Properties.Resources.ethernet_port_active : Properties.Resources.ethernet_port; }
        }

        public int PortId
        {
            set { _portid = value;
                  // Displays the port 1-based, so PortId 0 shows the label text followed by 1.
                  labelPortId.Text = String.Format("{0} {1}", CoordinatorText.GetText(TextId.HikvisionDevicePoeLabelPoEPortId), _portid+1);
            }
        }

        /// <summary>
        /// Clears the designer's items and adds four in enum order. The ConstPower label is "12.5W"
        /// for 4 or 16 total ports and "15W" for any other count.
        /// </summary>
        protected void PopulatePoEMode(int totalports)
        {
            comboBoxPoEMode.Items.Clear();
            comboBoxPoEMode.Items.Add("No PoE");
            comboBoxPoEMode.Items.Add("PoE-af");
            comboBoxPoEMode.Items.Add("PoE-at");
            if (totalports == 4 || totalports == 16)
            {
                comboBoxPoEMode.Items.Add("12.5W");
            }
            else
            {
                comboBoxPoEMode.Items.Add("15W");
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires on user choices but not when the PowerMode setter changes
        /// the index, so setting the mode from code raises no event.
        /// </summary>
        private void comboBoxPoEMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            FirePowerModeChanged();
        }

        public event PowerModeChangeHandler PowerModeChanged;

        private void FirePowerModeChanged()
        {
            // With no subscribers the event is skipped.
            if (PowerModeChanged == null)
            {
                return;
            }
            PowerModeChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelCurrentPower = new System.Windows.Forms.Label();
            this.comboBoxPoEMode = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelPortId = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCurrentPower
            // 
            this.labelCurrentPower.AutoEllipsis = true;
            this.labelCurrentPower.Location = new System.Drawing.Point(81, 1);
            this.labelCurrentPower.Name = "labelCurrentPower";
            this.labelCurrentPower.Size = new System.Drawing.Size(55, 23);
            this.labelCurrentPower.TabIndex = 0;
            this.labelCurrentPower.Text = "2.3 W";
            this.labelCurrentPower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxPoEMode
            // 
            this.comboBoxPoEMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPoEMode.FormattingEnabled = true;
            this.comboBoxPoEMode.Items.AddRange(new object[] {
            "no PoE",
            "PoE-af",
            "PoE-at"});
            this.comboBoxPoEMode.Location = new System.Drawing.Point(3, 30);
            this.comboBoxPoEMode.Name = "comboBoxPoEMode";
            this.comboBoxPoEMode.Size = new System.Drawing.Size(69, 21);
            this.comboBoxPoEMode.TabIndex = 3;
            this.comboBoxPoEMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPoEMode_SelectionChangeCommitted);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.ethernet_port_active;
            this.pictureBox1.Location = new System.Drawing.Point(78, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 50);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // labelPortId
            // 
            this.labelPortId.AutoEllipsis = true;
            this.labelPortId.Location = new System.Drawing.Point(3, 6);
            this.labelPortId.Name = "labelPortId";
            this.labelPortId.Size = new System.Drawing.Size(60, 20);
            this.labelPortId.TabIndex = 5;
            this.labelPortId.Text = "PoE Port1";
            // 
            // PoEPowerPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPortId);
            this.Controls.Add(this.comboBoxPoEMode);
            this.Controls.Add(this.labelCurrentPower);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PoEPowerPort";
            this.Size = new System.Drawing.Size(145, 80);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
