namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    partial class Mv3PlusDeviceConfigurationCameraUi
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBoxCopyto = new System.Windows.Forms.GroupBox();
            checkBoxCopyToCamera12 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera11 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera10 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera9 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera7 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera8 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera2 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera3 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera6 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera5 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera4 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToCamera1 = new System.Windows.Forms.CheckBox();
            checkBoxCopyToSelectAll = new System.Windows.Forms.CheckBox();
            buttonCopy = new System.Windows.Forms.Button();
            comboBoxCamera = new System.Windows.Forms.ComboBox();
            groupBoxCameraSettings = new System.Windows.Forms.GroupBox();
            textBoxCameraTitle = new System.Windows.Forms.TextBox();
            labelTitle = new System.Windows.Forms.Label();
            checkBoxRecordAudio = new System.Windows.Forms.CheckBox();
            labelCamera = new System.Windows.Forms.Label();
            checkBoxCameraEnabled = new System.Windows.Forms.CheckBox();
            groupBoxVideoSettings = new System.Windows.Forms.GroupBox();
            numericUpDownColor = new System.Windows.Forms.NumericUpDown();
            numericUpDownContrast = new System.Windows.Forms.NumericUpDown();
            numericUpDownBrightness = new System.Windows.Forms.NumericUpDown();
            labelColor = new System.Windows.Forms.Label();
            labelContrast = new System.Windows.Forms.Label();
            labelBrightness = new System.Windows.Forms.Label();
            errorProvider = new System.Windows.Forms.ErrorProvider(components);
            groupBoxRecordingSettings = new System.Windows.Forms.GroupBox();
            checkBoxAlternateEnabled = new System.Windows.Forms.CheckBox();
            checkBoxPrimaryEnabled = new System.Windows.Forms.CheckBox();
            comboBoxFramerateForEventAlternate = new System.Windows.Forms.ComboBox();
            comboBoxFramerateAlternate = new System.Windows.Forms.ComboBox();
            comboBoxResolutionAlternate = new System.Windows.Forms.ComboBox();
            labelStreamAlternate = new System.Windows.Forms.Label();
            comboBoxFramerateForEventPrimay = new System.Windows.Forms.ComboBox();
            comboBoxFrameratePrimay = new System.Windows.Forms.ComboBox();
            comboBoxResolutionPrimay = new System.Windows.Forms.ComboBox();
            labelFramerateForEvent = new System.Windows.Forms.Label();
            labelFramerate = new System.Windows.Forms.Label();
            labelResolution = new System.Windows.Forms.Label();
            labelStreamPrimary = new System.Windows.Forms.Label();
            buttonReload = new System.Windows.Forms.Button();
            groupBoxCameraAudio = new System.Windows.Forms.GroupBox();
            numericUpDownAudioLevel = new System.Windows.Forms.NumericUpDown();
            checkBoxAudioInputRecord = new System.Windows.Forms.CheckBox();
            textBoxAudioInput = new System.Windows.Forms.TextBox();
            labelAudioLevel = new System.Windows.Forms.Label();
            labelRecord = new System.Windows.Forms.Label();
            labelAudioInputName = new System.Windows.Forms.Label();
            labelIPSValue = new System.Windows.Forms.Label();
            labelTotalIPS = new System.Windows.Forms.Label();
            labelMaxlimit = new System.Windows.Forms.Label();
            labelTotalImagePerSec = new System.Windows.Forms.Label();
            groupBoxCopyto.SuspendLayout();
            groupBoxCameraSettings.SuspendLayout();
            groupBoxVideoSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            groupBoxRecordingSettings.SuspendLayout();
            groupBoxCameraAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownAudioLevel)).BeginInit();
            SuspendLayout();
            // 
            // groupBoxCopyto
            // 
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera12);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera11);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera10);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera9);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera7);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera8);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera2);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera3);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera6);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera5);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera4);
            groupBoxCopyto.Controls.Add(checkBoxCopyToCamera1);
            groupBoxCopyto.Controls.Add(checkBoxCopyToSelectAll);
            groupBoxCopyto.Controls.Add(buttonCopy);
            groupBoxCopyto.Location = new System.Drawing.Point(13, 369);
            groupBoxCopyto.Name = "groupBoxCopyto";
            groupBoxCopyto.Size = new System.Drawing.Size(565, 97);
            groupBoxCopyto.TabIndex = 7;
            groupBoxCopyto.TabStop = false;
            groupBoxCopyto.Text = "Copy to";
            // 
            // checkBoxCopyToCamera12
            // 
            checkBoxCopyToCamera12.AutoSize = true;
            checkBoxCopyToCamera12.Location = new System.Drawing.Point(420, 33);
            checkBoxCopyToCamera12.Name = "checkBoxCopyToCamera12";
            checkBoxCopyToCamera12.Size = new System.Drawing.Size(38, 17);
            checkBoxCopyToCamera12.TabIndex = 20;
            checkBoxCopyToCamera12.Text = "12";
            checkBoxCopyToCamera12.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera11
            // 
            checkBoxCopyToCamera11.AutoSize = true;
            checkBoxCopyToCamera11.Location = new System.Drawing.Point(385, 33);
            checkBoxCopyToCamera11.Name = "checkBoxCopyToCamera11";
            checkBoxCopyToCamera11.Size = new System.Drawing.Size(38, 17);
            checkBoxCopyToCamera11.TabIndex = 19;
            checkBoxCopyToCamera11.Text = "11";
            checkBoxCopyToCamera11.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera10
            // 
            checkBoxCopyToCamera10.AutoSize = true;
            checkBoxCopyToCamera10.Location = new System.Drawing.Point(347, 33);
            checkBoxCopyToCamera10.Name = "checkBoxCopyToCamera10";
            checkBoxCopyToCamera10.Size = new System.Drawing.Size(38, 17);
            checkBoxCopyToCamera10.TabIndex = 18;
            checkBoxCopyToCamera10.Text = "10";
            checkBoxCopyToCamera10.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera9
            // 
            checkBoxCopyToCamera9.AutoSize = true;
            checkBoxCopyToCamera9.Location = new System.Drawing.Point(310, 33);
            checkBoxCopyToCamera9.Name = "checkBoxCopyToCamera9";
            checkBoxCopyToCamera9.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera9.TabIndex = 17;
            checkBoxCopyToCamera9.Text = "9";
            checkBoxCopyToCamera9.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera7
            // 
            checkBoxCopyToCamera7.AutoSize = true;
            checkBoxCopyToCamera7.Location = new System.Drawing.Point(234, 33);
            checkBoxCopyToCamera7.Name = "checkBoxCopyToCamera7";
            checkBoxCopyToCamera7.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera7.TabIndex = 13;
            checkBoxCopyToCamera7.Text = "7";
            checkBoxCopyToCamera7.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera8
            // 
            checkBoxCopyToCamera8.AutoSize = true;
            checkBoxCopyToCamera8.Location = new System.Drawing.Point(272, 33);
            checkBoxCopyToCamera8.Name = "checkBoxCopyToCamera8";
            checkBoxCopyToCamera8.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera8.TabIndex = 14;
            checkBoxCopyToCamera8.Text = "8";
            checkBoxCopyToCamera8.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera2
            // 
            checkBoxCopyToCamera2.AutoSize = true;
            checkBoxCopyToCamera2.Location = new System.Drawing.Point(44, 33);
            checkBoxCopyToCamera2.Name = "checkBoxCopyToCamera2";
            checkBoxCopyToCamera2.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera2.TabIndex = 8;
            checkBoxCopyToCamera2.Text = "2";
            checkBoxCopyToCamera2.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera3
            // 
            checkBoxCopyToCamera3.AutoSize = true;
            checkBoxCopyToCamera3.Location = new System.Drawing.Point(82, 33);
            checkBoxCopyToCamera3.Name = "checkBoxCopyToCamera3";
            checkBoxCopyToCamera3.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera3.TabIndex = 9;
            checkBoxCopyToCamera3.Text = "3";
            checkBoxCopyToCamera3.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera6
            // 
            checkBoxCopyToCamera6.AutoSize = true;
            checkBoxCopyToCamera6.Location = new System.Drawing.Point(196, 33);
            checkBoxCopyToCamera6.Name = "checkBoxCopyToCamera6";
            checkBoxCopyToCamera6.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera6.TabIndex = 12;
            checkBoxCopyToCamera6.Text = "6";
            checkBoxCopyToCamera6.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera5
            // 
            checkBoxCopyToCamera5.AutoSize = true;
            checkBoxCopyToCamera5.Location = new System.Drawing.Point(158, 33);
            checkBoxCopyToCamera5.Name = "checkBoxCopyToCamera5";
            checkBoxCopyToCamera5.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera5.TabIndex = 11;
            checkBoxCopyToCamera5.Text = "5";
            checkBoxCopyToCamera5.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera4
            // 
            checkBoxCopyToCamera4.AutoSize = true;
            checkBoxCopyToCamera4.Location = new System.Drawing.Point(120, 33);
            checkBoxCopyToCamera4.Name = "checkBoxCopyToCamera4";
            checkBoxCopyToCamera4.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera4.TabIndex = 10;
            checkBoxCopyToCamera4.Text = "4";
            checkBoxCopyToCamera4.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToCamera1
            // 
            checkBoxCopyToCamera1.AutoSize = true;
            checkBoxCopyToCamera1.Location = new System.Drawing.Point(6, 33);
            checkBoxCopyToCamera1.Name = "checkBoxCopyToCamera1";
            checkBoxCopyToCamera1.Size = new System.Drawing.Size(32, 17);
            checkBoxCopyToCamera1.TabIndex = 7;
            checkBoxCopyToCamera1.Text = "1";
            checkBoxCopyToCamera1.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyToSelectAll
            // 
            checkBoxCopyToSelectAll.AutoSize = true;
            checkBoxCopyToSelectAll.Location = new System.Drawing.Point(489, 33);
            checkBoxCopyToSelectAll.Name = "checkBoxCopyToSelectAll";
            checkBoxCopyToSelectAll.Size = new System.Drawing.Size(70, 17);
            checkBoxCopyToSelectAll.TabIndex = 15;
            checkBoxCopyToSelectAll.Text = "Select All";
            checkBoxCopyToSelectAll.UseVisualStyleBackColor = true;
            checkBoxCopyToSelectAll.CheckedChanged += checkBoxCopyToSelectAll_CheckedChanged;
            // 
            // buttonCopy
            // 
            buttonCopy.AutoEllipsis = true;
            buttonCopy.Location = new System.Drawing.Point(467, 66);
            buttonCopy.Name = "buttonCopy";
            buttonCopy.Size = new System.Drawing.Size(68, 23);
            buttonCopy.TabIndex = 16;
            buttonCopy.Text = "Copy";
            buttonCopy.UseVisualStyleBackColor = true;
            buttonCopy.Click += buttonCopy_Click;
            // 
            // comboBoxCamera
            // 
            comboBoxCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxCamera.FormattingEnabled = true;
            comboBoxCamera.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            comboBoxCamera.Location = new System.Drawing.Point(101, 25);
            comboBoxCamera.Name = "comboBoxCamera";
            comboBoxCamera.Size = new System.Drawing.Size(50, 21);
            comboBoxCamera.TabIndex = 0;
            comboBoxCamera.SelectionChangeCommitted += comboBoxCamera_SelectionChangeCommitted;
            comboBoxCamera.Click += comboBoxCamera_Click;
            // 
            // groupBoxCameraSettings
            // 
            groupBoxCameraSettings.AutoSize = true;
            groupBoxCameraSettings.Controls.Add(textBoxCameraTitle);
            groupBoxCameraSettings.Controls.Add(labelTitle);
            groupBoxCameraSettings.Controls.Add(checkBoxRecordAudio);
            groupBoxCameraSettings.Controls.Add(labelCamera);
            groupBoxCameraSettings.Controls.Add(comboBoxCamera);
            groupBoxCameraSettings.Controls.Add(checkBoxCameraEnabled);
            groupBoxCameraSettings.Location = new System.Drawing.Point(13, 17);
            groupBoxCameraSettings.Name = "groupBoxCameraSettings";
            groupBoxCameraSettings.Size = new System.Drawing.Size(227, 195);
            groupBoxCameraSettings.TabIndex = 0;
            groupBoxCameraSettings.TabStop = false;
            groupBoxCameraSettings.Text = "Camera Settings";
            // 
            // textBoxCameraTitle
            // 
            textBoxCameraTitle.Location = new System.Drawing.Point(101, 66);
            textBoxCameraTitle.MaxLength = 16;
            textBoxCameraTitle.Name = "textBoxCameraTitle";
            textBoxCameraTitle.Size = new System.Drawing.Size(104, 20);
            textBoxCameraTitle.TabIndex = 1;
            // 
            // labelTitle
            // 
            labelTitle.AutoEllipsis = true;
            labelTitle.AutoSize = true;
            labelTitle.Location = new System.Drawing.Point(13, 73);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(30, 13);
            labelTitle.TabIndex = 38;
            labelTitle.Text = "Title:";
            // 
            // checkBoxRecordAudio
            // 
            checkBoxRecordAudio.AutoSize = true;
            checkBoxRecordAudio.Enabled = false;
            checkBoxRecordAudio.Location = new System.Drawing.Point(104, 117);
            checkBoxRecordAudio.Name = "checkBoxRecordAudio";
            checkBoxRecordAudio.Size = new System.Drawing.Size(91, 17);
            checkBoxRecordAudio.TabIndex = 3;
            checkBoxRecordAudio.Text = "Record Audio";
            checkBoxRecordAudio.UseVisualStyleBackColor = true;
            // 
            // labelCamera
            // 
            labelCamera.AutoEllipsis = true;
            labelCamera.AutoSize = true;
            labelCamera.Location = new System.Drawing.Point(13, 31);
            labelCamera.Name = "labelCamera";
            labelCamera.Size = new System.Drawing.Size(46, 13);
            labelCamera.TabIndex = 1;
            labelCamera.Text = "Camera:";
            // 
            // checkBoxCameraEnabled
            // 
            checkBoxCameraEnabled.AutoSize = true;
            checkBoxCameraEnabled.Location = new System.Drawing.Point(16, 117);
            checkBoxCameraEnabled.Name = "checkBoxCameraEnabled";
            checkBoxCameraEnabled.Size = new System.Drawing.Size(65, 17);
            checkBoxCameraEnabled.TabIndex = 2;
            checkBoxCameraEnabled.Text = "Enabled";
            checkBoxCameraEnabled.UseVisualStyleBackColor = true;
            checkBoxCameraEnabled.CheckStateChanged += checkBoxCameraEnabled_CheckStateChanged;
            // 
            // groupBoxVideoSettings
            // 
            groupBoxVideoSettings.Controls.Add(numericUpDownColor);
            groupBoxVideoSettings.Controls.Add(numericUpDownContrast);
            groupBoxVideoSettings.Controls.Add(numericUpDownBrightness);
            groupBoxVideoSettings.Controls.Add(labelColor);
            groupBoxVideoSettings.Controls.Add(labelContrast);
            groupBoxVideoSettings.Controls.Add(labelBrightness);
            groupBoxVideoSettings.Location = new System.Drawing.Point(13, 222);
            groupBoxVideoSettings.Name = "groupBoxVideoSettings";
            groupBoxVideoSettings.Size = new System.Drawing.Size(227, 139);
            groupBoxVideoSettings.TabIndex = 4;
            groupBoxVideoSettings.TabStop = false;
            groupBoxVideoSettings.Text = "Video Settings";
            // 
            // numericUpDownColor
            // 
            numericUpDownColor.Location = new System.Drawing.Point(112, 104);
            numericUpDownColor.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDownColor.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            numericUpDownColor.Name = "numericUpDownColor";
            numericUpDownColor.Size = new System.Drawing.Size(71, 20);
            numericUpDownColor.TabIndex = 6;
            // 
            // numericUpDownContrast
            // 
            numericUpDownContrast.Location = new System.Drawing.Point(112, 70);
            numericUpDownContrast.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDownContrast.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            numericUpDownContrast.Name = "numericUpDownContrast";
            numericUpDownContrast.Size = new System.Drawing.Size(71, 20);
            numericUpDownContrast.TabIndex = 5;
            // 
            // numericUpDownBrightness
            // 
            numericUpDownBrightness.Location = new System.Drawing.Point(112, 38);
            numericUpDownBrightness.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDownBrightness.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            numericUpDownBrightness.Name = "numericUpDownBrightness";
            numericUpDownBrightness.Size = new System.Drawing.Size(71, 20);
            numericUpDownBrightness.TabIndex = 4;
            // 
            // labelColor
            // 
            labelColor.AutoEllipsis = true;
            labelColor.Location = new System.Drawing.Point(17, 106);
            labelColor.Name = "labelColor";
            labelColor.Size = new System.Drawing.Size(80, 13);
            labelColor.TabIndex = 2;
            labelColor.Text = "Color:";
            // 
            // labelContrast
            // 
            labelContrast.AutoEllipsis = true;
            labelContrast.Location = new System.Drawing.Point(17, 72);
            labelContrast.Name = "labelContrast";
            labelContrast.Size = new System.Drawing.Size(80, 13);
            labelContrast.TabIndex = 1;
            labelContrast.Text = "Contrast:";
            // 
            // labelBrightness
            // 
            labelBrightness.AutoEllipsis = true;
            labelBrightness.Location = new System.Drawing.Point(17, 40);
            labelBrightness.Name = "labelBrightness";
            labelBrightness.Size = new System.Drawing.Size(80, 13);
            labelBrightness.TabIndex = 0;
            labelBrightness.Text = "Brightness:";
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // groupBoxRecordingSettings
            // 
            groupBoxRecordingSettings.AutoSize = true;
            groupBoxRecordingSettings.Controls.Add(checkBoxAlternateEnabled);
            groupBoxRecordingSettings.Controls.Add(checkBoxPrimaryEnabled);
            groupBoxRecordingSettings.Controls.Add(comboBoxFramerateForEventAlternate);
            groupBoxRecordingSettings.Controls.Add(comboBoxFramerateAlternate);
            groupBoxRecordingSettings.Controls.Add(comboBoxResolutionAlternate);
            groupBoxRecordingSettings.Controls.Add(labelStreamAlternate);
            groupBoxRecordingSettings.Controls.Add(comboBoxFramerateForEventPrimay);
            groupBoxRecordingSettings.Controls.Add(comboBoxFrameratePrimay);
            groupBoxRecordingSettings.Controls.Add(comboBoxResolutionPrimay);
            groupBoxRecordingSettings.Controls.Add(labelFramerateForEvent);
            groupBoxRecordingSettings.Controls.Add(labelFramerate);
            groupBoxRecordingSettings.Controls.Add(labelResolution);
            groupBoxRecordingSettings.Controls.Add(labelStreamPrimary);
            groupBoxRecordingSettings.Location = new System.Drawing.Point(256, 17);
            groupBoxRecordingSettings.Name = "groupBoxRecordingSettings";
            groupBoxRecordingSettings.Size = new System.Drawing.Size(312, 195);
            groupBoxRecordingSettings.TabIndex = 8;
            groupBoxRecordingSettings.TabStop = false;
            groupBoxRecordingSettings.Text = "Recording Settings";
            // 
            // checkBoxAlternateEnabled
            // 
            checkBoxAlternateEnabled.AutoSize = true;
            checkBoxAlternateEnabled.Enabled = false;
            checkBoxAlternateEnabled.Location = new System.Drawing.Point(215, 53);
            checkBoxAlternateEnabled.Name = "checkBoxAlternateEnabled";
            checkBoxAlternateEnabled.Size = new System.Drawing.Size(59, 17);
            checkBoxAlternateEnabled.TabIndex = 6;
            checkBoxAlternateEnabled.Text = "Enable";
            checkBoxAlternateEnabled.UseVisualStyleBackColor = true;
            checkBoxAlternateEnabled.CheckedChanged += checkBoxAlternateEnabled_CheckedChanged;
            // 
            // checkBoxPrimaryEnabled
            // 
            checkBoxPrimaryEnabled.AutoSize = true;
            checkBoxPrimaryEnabled.Location = new System.Drawing.Point(110, 53);
            checkBoxPrimaryEnabled.Name = "checkBoxPrimaryEnabled";
            checkBoxPrimaryEnabled.Size = new System.Drawing.Size(59, 17);
            checkBoxPrimaryEnabled.TabIndex = 2;
            checkBoxPrimaryEnabled.Text = "Enable";
            checkBoxPrimaryEnabled.UseVisualStyleBackColor = true;
            // 
            // comboBoxFramerateForEventAlternate
            // 
            comboBoxFramerateForEventAlternate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFramerateForEventAlternate.FormattingEnabled = true;
            comboBoxFramerateForEventAlternate.Location = new System.Drawing.Point(215, 155);
            comboBoxFramerateForEventAlternate.Name = "comboBoxFramerateForEventAlternate";
            comboBoxFramerateForEventAlternate.Size = new System.Drawing.Size(74, 21);
            comboBoxFramerateForEventAlternate.TabIndex = 9;
            // 
            // comboBoxFramerateAlternate
            // 
            comboBoxFramerateAlternate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFramerateAlternate.FormattingEnabled = true;
            comboBoxFramerateAlternate.Location = new System.Drawing.Point(215, 119);
            comboBoxFramerateAlternate.Name = "comboBoxFramerateAlternate";
            comboBoxFramerateAlternate.Size = new System.Drawing.Size(74, 21);
            comboBoxFramerateAlternate.TabIndex = 8;
            // 
            // comboBoxResolutionAlternate
            // 
            comboBoxResolutionAlternate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxResolutionAlternate.FormattingEnabled = true;
            comboBoxResolutionAlternate.Location = new System.Drawing.Point(215, 83);
            comboBoxResolutionAlternate.Name = "comboBoxResolutionAlternate";
            comboBoxResolutionAlternate.Size = new System.Drawing.Size(74, 21);
            comboBoxResolutionAlternate.TabIndex = 7;
            // 
            // labelStreamAlternate
            // 
            labelStreamAlternate.AutoEllipsis = true;
            labelStreamAlternate.AutoSize = true;
            labelStreamAlternate.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            labelStreamAlternate.Location = new System.Drawing.Point(212, 26);
            labelStreamAlternate.Name = "labelStreamAlternate";
            labelStreamAlternate.Size = new System.Drawing.Size(49, 13);
            labelStreamAlternate.TabIndex = 48;
            labelStreamAlternate.Text = "Alternate";
            // 
            // comboBoxFramerateForEventPrimay
            // 
            comboBoxFramerateForEventPrimay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFramerateForEventPrimay.FormattingEnabled = true;
            comboBoxFramerateForEventPrimay.Location = new System.Drawing.Point(110, 155);
            comboBoxFramerateForEventPrimay.Name = "comboBoxFramerateForEventPrimay";
            comboBoxFramerateForEventPrimay.Size = new System.Drawing.Size(74, 21);
            comboBoxFramerateForEventPrimay.TabIndex = 5;
            comboBoxFramerateForEventPrimay.SelectionChangeCommitted += comboBoxFramerateForEventPrimay_SelectionChangeCommitted;
            // 
            // comboBoxFrameratePrimay
            // 
            comboBoxFrameratePrimay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFrameratePrimay.FormattingEnabled = true;
            comboBoxFrameratePrimay.Location = new System.Drawing.Point(110, 119);
            comboBoxFrameratePrimay.Name = "comboBoxFrameratePrimay";
            comboBoxFrameratePrimay.Size = new System.Drawing.Size(74, 21);
            comboBoxFrameratePrimay.TabIndex = 4;
            comboBoxFrameratePrimay.SelectionChangeCommitted += comboBoxFrameratePrimay_SelectionChangeCommitted;
            // 
            // comboBoxResolutionPrimay
            // 
            comboBoxResolutionPrimay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxResolutionPrimay.FormattingEnabled = true;
            comboBoxResolutionPrimay.Location = new System.Drawing.Point(110, 83);
            comboBoxResolutionPrimay.Name = "comboBoxResolutionPrimay";
            comboBoxResolutionPrimay.Size = new System.Drawing.Size(74, 21);
            comboBoxResolutionPrimay.TabIndex = 3;
            comboBoxResolutionPrimay.SelectionChangeCommitted += comboBoxResolutionPrimay_SelectionChangeCommitted;
            // 
            // labelFramerateForEvent
            // 
            labelFramerateForEvent.AutoEllipsis = true;
            labelFramerateForEvent.AutoSize = true;
            labelFramerateForEvent.Location = new System.Drawing.Point(9, 159);
            labelFramerateForEvent.Name = "labelFramerateForEvent";
            labelFramerateForEvent.Size = new System.Drawing.Size(88, 13);
            labelFramerateForEvent.TabIndex = 44;
            labelFramerateForEvent.Text = "Event Framerate:";
            // 
            // labelFramerate
            // 
            labelFramerate.AutoEllipsis = true;
            labelFramerate.AutoSize = true;
            labelFramerate.Location = new System.Drawing.Point(9, 123);
            labelFramerate.Name = "labelFramerate";
            labelFramerate.Size = new System.Drawing.Size(57, 13);
            labelFramerate.TabIndex = 43;
            labelFramerate.Text = "Framerate:";
            // 
            // labelResolution
            // 
            labelResolution.AutoEllipsis = true;
            labelResolution.AutoSize = true;
            labelResolution.Location = new System.Drawing.Point(9, 87);
            labelResolution.Name = "labelResolution";
            labelResolution.Size = new System.Drawing.Size(60, 13);
            labelResolution.TabIndex = 42;
            labelResolution.Text = "Resolution:";
            // 
            // labelStreamPrimary
            // 
            labelStreamPrimary.AutoEllipsis = true;
            labelStreamPrimary.AutoSize = true;
            labelStreamPrimary.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            labelStreamPrimary.Location = new System.Drawing.Point(107, 26);
            labelStreamPrimary.Name = "labelStreamPrimary";
            labelStreamPrimary.Size = new System.Drawing.Size(41, 13);
            labelStreamPrimary.TabIndex = 41;
            labelStreamPrimary.Text = "Primary";
            // 
            // buttonReload
            // 
            buttonReload.Location = new System.Drawing.Point(480, 556);
            buttonReload.Name = "buttonReload";
            buttonReload.Size = new System.Drawing.Size(75, 23);
            buttonReload.TabIndex = 9;
            buttonReload.Text = "Reload";
            buttonReload.UseVisualStyleBackColor = true;
            buttonReload.Click += buttonReload_Click;
            // 
            // groupBoxCameraAudio
            // 
            groupBoxCameraAudio.Controls.Add(numericUpDownAudioLevel);
            groupBoxCameraAudio.Controls.Add(checkBoxAudioInputRecord);
            groupBoxCameraAudio.Controls.Add(textBoxAudioInput);
            groupBoxCameraAudio.Controls.Add(labelAudioLevel);
            groupBoxCameraAudio.Controls.Add(labelRecord);
            groupBoxCameraAudio.Controls.Add(labelAudioInputName);
            groupBoxCameraAudio.Location = new System.Drawing.Point(256, 222);
            groupBoxCameraAudio.Name = "groupBoxCameraAudio";
            groupBoxCameraAudio.Size = new System.Drawing.Size(312, 139);
            groupBoxCameraAudio.TabIndex = 10;
            groupBoxCameraAudio.TabStop = false;
            groupBoxCameraAudio.Text = "Camera Audio";
            // 
            // numericUpDownAudioLevel
            // 
            numericUpDownAudioLevel.Location = new System.Drawing.Point(238, 44);
            numericUpDownAudioLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            numericUpDownAudioLevel.Minimum = new decimal(new int[] { 7, 0, 0, -2147483648 });
            numericUpDownAudioLevel.Name = "numericUpDownAudioLevel";
            numericUpDownAudioLevel.Size = new System.Drawing.Size(36, 20);
            numericUpDownAudioLevel.TabIndex = 68;
            // 
            // checkBoxAudioInputRecord
            // 
            checkBoxAudioInputRecord.AutoSize = true;
            checkBoxAudioInputRecord.Location = new System.Drawing.Point(169, 50);
            checkBoxAudioInputRecord.Name = "checkBoxAudioInputRecord";
            checkBoxAudioInputRecord.Size = new System.Drawing.Size(15, 14);
            checkBoxAudioInputRecord.TabIndex = 67;
            checkBoxAudioInputRecord.UseVisualStyleBackColor = true;
            // 
            // textBoxAudioInput
            // 
            textBoxAudioInput.Location = new System.Drawing.Point(29, 46);
            textBoxAudioInput.MaxLength = 20;
            textBoxAudioInput.Name = "textBoxAudioInput";
            textBoxAudioInput.Size = new System.Drawing.Size(119, 20);
            textBoxAudioInput.TabIndex = 66;
            textBoxAudioInput.Leave += textBoxAudioInput_Leave;
            // 
            // labelAudioLevel
            // 
            labelAudioLevel.AutoEllipsis = true;
            labelAudioLevel.Location = new System.Drawing.Point(235, 24);
            labelAudioLevel.Name = "labelAudioLevel";
            labelAudioLevel.Size = new System.Drawing.Size(44, 15);
            labelAudioLevel.TabIndex = 65;
            labelAudioLevel.Text = "Level";
            // 
            // labelRecord
            // 
            labelRecord.AutoEllipsis = true;
            labelRecord.Location = new System.Drawing.Point(162, 24);
            labelRecord.Name = "labelRecord";
            labelRecord.Size = new System.Drawing.Size(44, 15);
            labelRecord.TabIndex = 61;
            labelRecord.Text = "Record";
            // 
            // labelAudioInputName
            // 
            labelAudioInputName.AutoEllipsis = true;
            labelAudioInputName.Location = new System.Drawing.Point(26, 24);
            labelAudioInputName.Name = "labelAudioInputName";
            labelAudioInputName.Size = new System.Drawing.Size(76, 15);
            labelAudioInputName.TabIndex = 60;
            labelAudioInputName.Text = "Input Name";
            // 
            // labelIPSValue
            // 
            labelIPSValue.AutoSize = true;
            labelIPSValue.Location = new System.Drawing.Point(395, 513);
            labelIPSValue.Name = "labelIPSValue";
            labelIPSValue.Size = new System.Drawing.Size(68, 13);
            labelIPSValue.TabIndex = 11;
            labelIPSValue.Text = "Max IPS      :";
            // 
            // labelTotalIPS
            // 
            labelTotalIPS.AutoSize = true;
            labelTotalIPS.Location = new System.Drawing.Point(395, 490);
            labelTotalIPS.Name = "labelTotalIPS";
            labelTotalIPS.Size = new System.Drawing.Size(69, 13);
            labelTotalIPS.TabIndex = 12;
            labelTotalIPS.Text = "Total IPS     :";
            // 
            // labelMaxlimit
            // 
            labelMaxlimit.AutoSize = true;
            labelMaxlimit.Location = new System.Drawing.Point(467, 513);
            labelMaxlimit.Name = "labelMaxlimit";
            labelMaxlimit.Size = new System.Drawing.Size(25, 13);
            labelMaxlimit.TabIndex = 13;
            labelMaxlimit.Text = "960";
            // 
            // labelTotalImagePerSec
            // 
            labelTotalImagePerSec.AutoSize = true;
            labelTotalImagePerSec.Location = new System.Drawing.Point(466, 490);
            labelTotalImagePerSec.Name = "labelTotalImagePerSec";
            labelTotalImagePerSec.Size = new System.Drawing.Size(0, 13);
            labelTotalImagePerSec.TabIndex = 14;
            // 
            // Mv3PlusDeviceConfigurationCameraUi
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(labelTotalImagePerSec);
            Controls.Add(labelMaxlimit);
            Controls.Add(labelTotalIPS);
            Controls.Add(labelIPSValue);
            Controls.Add(groupBoxCameraAudio);
            Controls.Add(buttonReload);
            Controls.Add(groupBoxRecordingSettings);
            Controls.Add(groupBoxVideoSettings);
            Controls.Add(groupBoxCopyto);
            Controls.Add(groupBoxCameraSettings);
            Name = "Mv3PlusDeviceConfigurationCameraUi";
            Size = new System.Drawing.Size(586, 579);
            groupBoxCopyto.ResumeLayout(false);
            groupBoxCopyto.PerformLayout();
            groupBoxCameraSettings.ResumeLayout(false);
            groupBoxCameraSettings.PerformLayout();
            groupBoxVideoSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDownColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
            groupBoxRecordingSettings.ResumeLayout(false);
            groupBoxRecordingSettings.PerformLayout();
            groupBoxCameraAudio.ResumeLayout(false);
            groupBoxCameraAudio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownAudioLevel)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCopyto;
        private System.Windows.Forms.ComboBox comboBoxCamera;
        private System.Windows.Forms.GroupBox groupBoxCameraSettings;
        private System.Windows.Forms.Label labelCamera;
        private System.Windows.Forms.CheckBox checkBoxCameraEnabled;
        private System.Windows.Forms.CheckBox checkBoxCopyToSelectAll;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.TextBox textBoxCameraTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox groupBoxVideoSettings;
        private System.Windows.Forms.NumericUpDown numericUpDownColor;
        private System.Windows.Forms.NumericUpDown numericUpDownContrast;
        private System.Windows.Forms.NumericUpDown numericUpDownBrightness;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.Label labelContrast;
        private System.Windows.Forms.Label labelBrightness;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera7;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera8;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera2;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera3;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera6;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera5;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera4;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera1;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxRecordingSettings;
        private System.Windows.Forms.CheckBox checkBoxAlternateEnabled;
        private System.Windows.Forms.CheckBox checkBoxPrimaryEnabled;
        private System.Windows.Forms.ComboBox comboBoxFramerateForEventAlternate;
        private System.Windows.Forms.ComboBox comboBoxFramerateAlternate;
        private System.Windows.Forms.ComboBox comboBoxResolutionAlternate;
        private System.Windows.Forms.Label labelStreamAlternate;
        private System.Windows.Forms.ComboBox comboBoxFramerateForEventPrimay;
        private System.Windows.Forms.ComboBox comboBoxFrameratePrimay;
        private System.Windows.Forms.ComboBox comboBoxResolutionPrimay;
        private System.Windows.Forms.Label labelFramerateForEvent;
        private System.Windows.Forms.Label labelFramerate;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.Label labelStreamPrimary;
        private System.Windows.Forms.Button buttonReload;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera12;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera11;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera10;
        private System.Windows.Forms.CheckBox checkBoxCopyToCamera9;
        private System.Windows.Forms.GroupBox groupBoxCameraAudio;
        private System.Windows.Forms.Label labelAudioInputName;
        private System.Windows.Forms.Label labelRecord;
        private System.Windows.Forms.Label labelAudioLevel;
        private System.Windows.Forms.TextBox textBoxAudioInput;
        private System.Windows.Forms.CheckBox checkBoxAudioInputRecord;
        private System.Windows.Forms.NumericUpDown numericUpDownAudioLevel;
        private System.Windows.Forms.CheckBox checkBoxRecordAudio;
        private System.Windows.Forms.Label labelIPSValue;
        private System.Windows.Forms.Label labelTotalIPS;
        private System.Windows.Forms.Label labelMaxlimit;
        private System.Windows.Forms.Label labelTotalImagePerSec;

    }
}
