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
    [XmlRootAttribute("folder", Namespace="http://www.plcopen.org/xml/tc6_0201")]
    public class projectFoldersFolder {
		private bool typeFieldSpecified;

        private string nameField;

        private folderType typeField;

        private functionBlockType functionBlockTypeField;

        private bool functionBlockTypeFieldSpecified;

        private System.DateTime modificationDateTimeField;

        private bool modificationDateTimeFieldSpecified;

        private safetyType safetyField;

        private bool safetyFieldSpecified;

		/// <remarks/>
        [XmlIgnoreAttribute()]
		public bool typeSpecified {
			get {
				return this.typeFieldSpecified;
			}
			set {
				this.typeFieldSpecified = value;
			}
		}

		/// <remarks/>
        [XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public folderType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public functionBlockType functionBlockType {
            get {
                return this.functionBlockTypeField;
            }
            set {
                this.functionBlockTypeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool functionBlockTypeSpecified {
            get {
                return this.functionBlockTypeFieldSpecified;
            }
            set {
                this.functionBlockTypeFieldSpecified = value;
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
    }
}
