/*
 * A WinForms settings control that reuses the layout of LegacyDvmreCtDeviceSystem but hides some
 * inherited controls, such as the dwell, port-select, background-archive, sub-macro and
 * master/slave settings. Both constructors call the base constructor and then InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.XPath;

#pragma warning disable 108

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyStoreSafeDeviceSystem : LegacyDvmreCtDeviceSystem
    {
        #region Fields (1) 

        /// <summary>
        /// Designer container that nothing here assigns, so Dispose checks it for null.
        /// </summary>
        private IContainer components;

        #endregion Fields 

        #region Constructors (2) 

        public LegacyStoreSafeDeviceSystem(LegacyStateDevice deviceState)
            : base(deviceState)
        {
            // Runs after the base constructor, so the inherited controls exist before they are
            // hidden.
            InitializeComponent();
        }

        public LegacyStoreSafeDeviceSystem(LegacyStateDevice deviceState, ConfigMode configMode)
            : base(deviceState, configMode)
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (2) 

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whatever the value of disposing, so the base class also releases its resources.
            base.Dispose(disposing);
        }

        // Private Methods (1) 

        private void InitializeComponent()
        {
            ((ISupportInitialize)(numericUpDownFullScreenDwell)).BeginInit();
            ((ISupportInitialize)(numericUpDownSerialBusRs485Address)).BeginInit();
            groupBoxPtzRs485.SuspendLayout();
            groupBoxPointOfSaleRs232.SuspendLayout();
            ((ISupportInitialize)(errorProvider)).BeginInit();
            groupBoxCameraSettings.SuspendLayout();
            groupBoxFrontPanel.SuspendLayout();
            groupBoxTimeDate.SuspendLayout();
            groupBoxOnScreenDisplaySettings.SuspendLayout();
            groupBoxSerialCommunication.SuspendLayout();
            ((ISupportInitialize)(numericUpDownMultiScreenDwell)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar1)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar2)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar10)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar3)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar9)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar4)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar8)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar5)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar7)).BeginInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar6)).BeginInit();
            groupBoxSystemInformation.SuspendLayout();
            groupBoxSubMacro.SuspendLayout();
            groupBoxSubMacro2.SuspendLayout();
            groupBoxTimedMacroStart.SuspendLayout();
            groupBoxTimedMacroStart2.SuspendLayout();
            groupBoxMasterSlaveSelect.SuspendLayout();
            groupBoxArchiveSetup.SuspendLayout();
            SuspendLayout();
            // 
            // labelFrontPanelDwellMonitorA
            // 
            labelFrontPanelDwellMonitorA.Visible = false;
            // 
            // numericUpDownFullScreenDwell
            // 
            numericUpDownFullScreenDwell.Visible = false;
            // 
            // checkBoxMonBVhsEnabled
            // 
            checkBoxMonBVhsEnabled.Visible = false;
            // 
            // checkBoxDisableCamerasInVideoLossOnPowerUp
            // 
            checkBoxDisableCamerasInVideoLossOnPowerUp.Visible = false;
            // 
            // labelMultiScreenDwell
            // 
            labelMultiScreenDwell.Visible = false;
            // 
            // numericUpDownMultiScreenDwell
            // 
            numericUpDownMultiScreenDwell.Visible = false;
            // 
            // comboBoxPortSelect
            // 
            comboBoxPortSelect.Visible = false;
            // 
            // labelPortSelect
            // 
            labelPortSelect.Visible = false;
            // 
            // comboBoxBackgroundArchive
            // 
            comboBoxBackgroundArchive.Visible = false;
            // 
            // labelBackgroundArchive
            // 
            labelBackgroundArchive.Visible = false;
            // 
            // groupBoxSubMacro
            // 
            groupBoxSubMacro.Visible = false;
            // 
            // groupBoxMasterSlaveSelect
            // 
            groupBoxMasterSlaveSelect.Visible = false;
            // 
            // LegacyStoreSafeDeviceSystem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Name = "LegacyStoreSafeDeviceSystem";
            ((ISupportInitialize)(numericUpDownFullScreenDwell)).EndInit();
            ((ISupportInitialize)(numericUpDownSerialBusRs485Address)).EndInit();
            groupBoxPtzRs485.ResumeLayout(false);
            groupBoxPointOfSaleRs232.ResumeLayout(false);
            ((ISupportInitialize)(errorProvider)).EndInit();
            groupBoxCameraSettings.ResumeLayout(false);
            groupBoxFrontPanel.ResumeLayout(false);
            groupBoxTimeDate.ResumeLayout(false);
            groupBoxOnScreenDisplaySettings.ResumeLayout(false);
            groupBoxSerialCommunication.ResumeLayout(false);
            ((ISupportInitialize)(numericUpDownMultiScreenDwell)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar1)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar2)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar10)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar3)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar9)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar4)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar8)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar5)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar7)).EndInit();
            ((ISupportInitialize)(numericUpDownSubMacroChar6)).EndInit();
            groupBoxSystemInformation.ResumeLayout(false);
            groupBoxSubMacro.ResumeLayout(false);
            groupBoxSubMacro2.ResumeLayout(false);
            groupBoxTimedMacroStart.ResumeLayout(false);
            groupBoxTimedMacroStart2.ResumeLayout(false);
            groupBoxMasterSlaveSelect.ResumeLayout(false);
            groupBoxArchiveSetup.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion Methods 
    }
}
