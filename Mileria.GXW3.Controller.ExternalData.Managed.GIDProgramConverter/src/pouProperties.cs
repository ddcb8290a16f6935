namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class pouProperties {
        
        private string titleField;

        private string versionField;

        private string helpFilePathField;

        private bool isEnEnoField;

        private bool isEnEnoFieldSpecified;

        private bool isMcMcrField;

        private bool isMcMcrFieldSpecified;

        private System.DateTime modificationDateTimeField;

        private bool modificationDateTimeFieldSpecified;

        private safetyType safetyField;

        private bool safetyFieldSpecified;

        private ushort sfcBlockNoField;

        private bool sfcBlockNoFieldSpecified;

        private string sfcBlockStartEndBitField;

        private string sfcStepTransitionBitField;

        private string sfcBlockPauseRestartBitField;

        private string sfcBlockStopModeBitField;

        private string sfcContinuousTransitionBitField;

        private string sfcNoOfActiveStepsRegisterField;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string helpFilePath {
            get {
                return this.helpFilePathField;
            }
            set {
                this.helpFilePathField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool isEnEno {
            get {
                return this.isEnEnoField;
            }
            set {
                this.isEnEnoField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool isEnEnoSpecified {
            get {
                return this.isEnEnoFieldSpecified;
            }
            set {
                this.isEnEnoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool isMcMcr {
            get {
                return this.isMcMcrField;
            }
            set {
                this.isMcMcrField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool isMcMcrSpecified {
            get {
                return this.isMcMcrFieldSpecified;
            }
            set {
                this.isMcMcrFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public System.DateTime modificationDateTime {
            get {
                return this.modificationDateTimeField;
            }
            set {
                this.modificationDateTimeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool modificationDateTimeSpecified {
            get {
                return this.modificationDateTimeFieldSpecified;
            }
            set {
                this.modificationDateTimeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public safetyType safety {
            get {
                return this.safetyField;
            }
            set {
                this.safetyField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool safetySpecified {
            get {
                return this.safetyFieldSpecified;
            }
            set {
                this.safetyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ushort sfcBlockNo {
            get {
                return this.sfcBlockNoField;
            }
            set {
                this.sfcBlockNoField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool sfcBlockNoSpecified {
            get {
                return this.sfcBlockNoFieldSpecified;
            }
            set {
                this.sfcBlockNoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string sfcBlockStartEndBit {
            get {
                return this.sfcBlockStartEndBitField;
            }
            set {
                this.sfcBlockStartEndBitField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string sfcStepTransitionBit {
            get {
                return this.sfcStepTransitionBitField;
            }
            set {
                this.sfcStepTransitionBitField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string sfcBlockPauseRestartBit {
            get {
                return this.sfcBlockPauseRestartBitField;
            }
            set {
                this.sfcBlockPauseRestartBitField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string sfcBlockStopModeBit {
            get {
                return this.sfcBlockStopModeBitField;
            }
            set {
                this.sfcBlockStopModeBitField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string sfcContinuousTransitionBit {
            get {
                return this.sfcContinuousTransitionBitField;
            }
            set {
                this.sfcContinuousTransitionBitField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string sfcNoOfActiveStepsRegister {
            get {
                return this.sfcNoOfActiveStepsRegisterField;
            }
            set {
                this.sfcNoOfActiveStepsRegisterField = value;
            }
        }

        /// <summary>
        /// POUプロパティを出力する
        /// </summary>
        /// <param name="manager"></param>
        /// <returns>出力したか否か(常に true を返す)</returns>
        public bool ReadContent(XmlExportManager manager, Pou pou)
        {
            bool isSetValue = true;

            //FB,Fun
            this.ReadFbFunProperties(manager, pou);
            //SFC,プログラム
            this.ReadSfcPouProperties(manager, pou);
            return isSetValue;
        }

        /// <summary>
        /// POUのプロパティ(FB,Fun用)出力する
        /// </summary>
        /// <param name="manager"></param>
        /// <returns>出力したか否か</returns>
        private bool ReadFbFunProperties(XmlExportManager manager, Pou pou)
        {
            bool isSetValue = false;
            if (pou.PouType == PouType.FB)
            {
                isSetValue = true;
                this.isEnEno = pou.IsEnEno;
                this.isEnEnoFieldSpecified = true;
                this.isMcMcr = pou.IsMcMcr;
                this.isMcMcrSpecified = true;
            }
            else if (pou.PouType == PouType.FUN)
            {
                isSetValue = true;
                this.isEnEno = pou.IsEnEno;
                this.isEnEnoFieldSpecified = true;
            }
            return isSetValue;
        }

        /// <summary>
        /// POUのプロパティ(SFCプログラム用)出力する
        /// </summary>
        /// <param name="manager"></param>
        /// <returns>出力したか否か</returns>
        private bool ReadSfcPouProperties(XmlExportManager manager, Pou pou)
        {
            bool isSetValue = false;
            if (pou.PouType == PouType.PRG && pou.PouLanguage == PouLanguage.SFC)
            {
                isSetValue = true;
                this.sfcBlockNo = pou.sfcBlockNo;
                this.sfcBlockNoSpecified = true;
            }
            return isSetValue;
        }
    }
}
