using System;
using System.Xml.Serialization;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = true)]
    public class docInformation
    {
        private string versionField;

        private multilineOptions multilineOptionsField;

        private bool gridActiveField;

        private bool gridActiveFieldSpecified;

        private bool showExecNumberField;

        private bool showExecNumberFieldSpecified;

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

        public multilineOptions multilineOptions
        {
            get
            {
                return this.multilineOptionsField;
            }
            set
            {
                this.multilineOptionsField = value;
            }
        }

        [XmlAttribute]
        public bool gridActive
        {
            get
            {
                return this.gridActiveField;
            }
            set
            {
                this.gridActiveField = value;
            }
        }

        [XmlIgnore]
        public bool gridActiveSpecified
        {
            get
            {
                return this.gridActiveFieldSpecified;
            }
            set
            {
                this.gridActiveFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public bool showExecNumber
        {
            get
            {
                return this.showExecNumberField;
            }
            set
            {
                this.showExecNumberField = value;
            }
        }

        [XmlIgnore]
        public bool showExecNumberSpecified
        {
            get
            {
                return this.showExecNumberFieldSpecified;
            }
            set
            {
                this.showExecNumberFieldSpecified = value;
            }
        }

        public docInformation()
        {
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class multilineOptions
    {
        private int maximumContactWidthField;

        private int minimumContactWidthField;

        private int maximumContactLinesField;

        private bool contactEllipseField;

        private int maximumInstanceNameWidthField;

        private int maximumInstanceNameLinesField;

        private bool instanceNameEllipseField;

        private int maximumVariableWidthField;

        private bool variableEllipseField;

        [XmlAttribute]
        public int maximumContactWidth
        {
            get
            {
                return this.maximumContactWidthField;
            }
            set
            {
                this.maximumContactWidthField = value;
            }
        }

        [XmlAttribute]
        public int minimumContactWidth
        {
            get
            {
                return this.minimumContactWidthField;
            }
            set
            {
                this.minimumContactWidthField = value;
            }
        }

        [XmlAttribute]
        public int maximumContactLines
        {
            get
            {
                return this.maximumContactLinesField;
            }
            set
            {
                this.maximumContactLinesField = value;
            }
        }

        [XmlAttribute]
        public bool contactEllipse
        {
            get
            {
                return this.contactEllipseField;
            }
            set
            {
                this.contactEllipseField = value;
            }
        }

        [XmlAttribute]
        public int maximumInstanceNameWidth
        {
            get
            {
                return this.maximumInstanceNameWidthField;
            }
            set
            {
                this.maximumInstanceNameWidthField = value;
            }
        }

        [XmlAttribute]
        public int maximumInstanceNameLines
        {
            get
            {
                return this.maximumInstanceNameLinesField;
            }
            set
            {
                this.maximumInstanceNameLinesField = value;
            }
        }

        [XmlAttribute]
        public bool instanceNameEllipse
        {
            get
            {
                return this.instanceNameEllipseField;
            }
            set
            {
                this.instanceNameEllipseField = value;
            }
        }

        [XmlAttribute]
        public int maximumVariableWidth
        {
            get
            {
                return this.maximumVariableWidthField;
            }
            set
            {
                this.maximumVariableWidthField = value;
            }
        }

        [XmlAttribute]
        public bool variableEllipse
        {
            get
            {
                return this.variableEllipseField;
            }
            set
            {
                this.variableEllipseField = value;
            }
        }

        public multilineOptions()
        {
        }
    }
}
