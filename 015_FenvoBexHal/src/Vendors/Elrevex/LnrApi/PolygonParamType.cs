namespace FenvoBex.Hal.Vendors.Elrevex.LnrApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    public class MultiPolygonParamType : SaParameterType {
        
        private MultiPolygonParamTypeSvg svgField;
        
        private bool exclusiveField;
        
        public MultiPolygonParamType() {
            this.exclusiveField = false;
        }
        
        /// <remarks/>
        public MultiPolygonParamTypeSvg svg {
            get {
                return this.svgField;
            }
            set {
                this.svgField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool exclusive {
            get {
                return this.exclusiveField;
            }
            set {
                this.exclusiveField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class MultiPolygonParamTypeSvg {
        
        private SvgPolygon[] polygonField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlElement("polygon")]
        public SvgPolygon[] polygon {
            get {
                return this.polygonField;
            }
            set {
                this.polygonField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SvgPolygon {
        
        private string pointsField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlAttribute()]
        public string points {
            get {
                return this.pointsField;
            }
            set {
                this.pointsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class PolygonParamType : SaParameterType {
        
        private PolygonParamTypeSvg svgField;
        
        private bool exclusiveField;
        
        public PolygonParamType() {
            this.exclusiveField = false;
        }
        
        /// <remarks/>
        public PolygonParamTypeSvg svg {
            get {
                return this.svgField;
            }
            set {
                this.svgField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool exclusive {
            get {
                return this.exclusiveField;
            }
            set {
                this.exclusiveField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class PolygonParamTypeSvg {
        
        private SvgPolygon polygonField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public SvgPolygon polygon {
            get {
                return this.polygonField;
            }
            set {
                this.polygonField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RectangleParamType : SaParameterType {
        
        private RectangleParamTypeSvg svgField;
        
        /// <remarks/>
        public RectangleParamTypeSvg svg {
            get {
                return this.svgField;
            }
            set {
                this.svgField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RectangleParamTypeSvg {
        
        private SvgRectangle rectField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public SvgRectangle rect {
            get {
                return this.rectField;
            }
            set {
                this.rectField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SvgRectangle {
        
        private float xField;
        
        private float yField;
        
        private float widthField;
        
        private float heightField;
        
        private float rxField;
        
        private bool rxFieldSpecified;
        
        private float ryField;
        
        private bool ryFieldSpecified;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlAttribute()]
        public float x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float rx {
            get {
                return this.rxField;
            }
            set {
                this.rxField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool rxSpecified {
            get {
                return this.rxFieldSpecified;
            }
            set {
                this.rxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public float ry {
            get {
                return this.ryField;
            }
            set {
                this.ryField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool rySpecified {
            get {
                return this.ryFieldSpecified;
            }
            set {
                this.ryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class MultiLineParamType : SaParameterType {
        
        private MultiLineParamTypeSvg svgField;
        
        /// <remarks/>
        public MultiLineParamTypeSvg svg {
            get {
                return this.svgField;
            }
            set {
                this.svgField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class MultiLineParamTypeSvg {
        
        private SvgLine[] lineField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlElement("line")]
        public SvgLine[] line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class LineParamType : SaParameterType {
        
        private LineParamTypeSvg svgField;
        
        /// <remarks/>
        public LineParamTypeSvg svg {
            get {
                return this.svgField;
            }
            set {
                this.svgField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class LineParamTypeSvg {
        
        private SvgLine lineField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public SvgLine line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class PolylineParamType : SaParameterType {
        
        private PolylineParamTypeSvg svgField;
        
        /// <remarks/>
        public PolylineParamTypeSvg svg {
            get {
                return this.svgField;
            }
            set {
                this.svgField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class PolylineParamTypeSvg {
        
        private SvgPolyline polylineField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public SvgPolyline polyline {
            get {
                return this.polylineField;
            }
            set {
                this.polylineField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SvgPolyline {
        
        private string pointsField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [XmlAttribute()]
        public string points {
            get {
                return this.pointsField;
            }
            set {
                this.pointsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [XmlType(Namespace="http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class PointParamType : SaParameterType {
        
        private int xValueField;
        
        private int yValueField;
        
        /// <remarks/>
        [XmlAttribute()]
        public int xValue {
            get {
                return this.xValueField;
            }
            set {
                this.xValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        public int yValue {
            get {
                return this.yValueField;
            }
            set {
                this.yValueField = value;
            }
        }
    }
}
