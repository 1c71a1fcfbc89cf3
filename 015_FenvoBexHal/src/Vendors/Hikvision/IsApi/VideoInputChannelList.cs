using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VideoInputChannelList
    {

        private VideoInputChannelListVideoInputChannel[] videoInputChannelField;

        private string versionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VideoInputChannel")]
        public VideoInputChannelListVideoInputChannel[] VideoInputChannel
        {
            get
            {
                return this.videoInputChannelField;
            }
            set
            {
                this.videoInputChannelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VideoInputChannelListVideoInputChannel
    {
        #region Private Members
        private string idField;

        private string inputPortField;

        private string brightnessLevelField;

        private string contrastLevelField;

        private string sharpnessLevelField;

        private string saturationLevelField;

        private string hueLevelField;

        private string viModeField;

        private string saveParamField;

        private string nameField;

        private string videoFormatField;

        private string deNoiseLevelField;

        private string enableWD1Field;

        private string resDescField;

        private VideoInputChannelListVideoInputChannelVideoInputEnabled[] videoInputEnabledField;

        private string versionField;
        #endregion
        /// <remarks/>
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        public string inputPort
        {
            get
            {
                return this.inputPortField;
            }
            set
            {
                this.inputPortField = value;
            }
        }

        /// <remarks/>
        public string brightnessLevel
        {
            get
            {
                return this.brightnessLevelField;
            }
            set
            {
                this.brightnessLevelField = value;
            }
        }

        /// <remarks/>
        public string contrastLevel
        {
            get
            {
                return this.contrastLevelField;
            }
            set
            {
                this.contrastLevelField = value;
            }
        }

        /// <remarks/>
        public string sharpnessLevel
        {
            get
            {
                return this.sharpnessLevelField;
            }
            set
            {
                this.sharpnessLevelField = value;
            }
        }

        /// <remarks/>
        public string saturationLevel
        {
            get
            {
                return this.saturationLevelField;
            }
            set
            {
                this.saturationLevelField = value;
            }
        }

        /// <remarks/>
        public string hueLevel
        {
            get
            {
                return this.hueLevelField;
            }
            set
            {
                this.hueLevelField = value;
            }
        }

        /// <remarks/>
        public string viMode
        {
            get
            {
                return this.viModeField;
            }
            set
            {
                this.viModeField = value;
            }
        }

        /// <remarks/>
        public string saveParam
        {
            get
            {
                return this.saveParamField;
            }
            set
            {
                this.saveParamField = value;
            }
        }

        /// <remarks/>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string videoFormat
        {
            get
            {
                return this.videoFormatField;
            }
            set
            {
                this.videoFormatField = value;
            }
        }

        /// <remarks/>
        public string deNoiseLevel
        {
            get
            {
                return this.deNoiseLevelField;
            }
            set
            {
                this.deNoiseLevelField = value;
            }
        }

        /// <remarks/>
        public string enableWD1
        {
            get
            {
                return this.enableWD1Field;
            }
            set
            {
                this.enableWD1Field = value;
            }
        }

        /// <remarks/>
        public string resDesc
        {
            get
            {
                return this.resDescField;
            }
            set
            {
                this.resDescField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("videoInputEnabled", IsNullable = true)]
        public VideoInputChannelListVideoInputChannelVideoInputEnabled[] videoInputEnabled
        {
            get
            {
                return this.videoInputEnabledField;
            }
            set
            {
                this.videoInputEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VideoInputChannelListVideoInputChannelVideoInputEnabled
    {

        private string optField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string opt
        {
            get
            {
                return this.optField;
            }
            set
            {
                this.optField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
