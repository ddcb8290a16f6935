namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Task of a resource inside a configuration of the project instances.
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectInstancesConfigurationResourceTask
    {
        private pouInstance[] pouInstanceField;

        private addDataData[] addDataField;

        private XmlElement documentationField;

        private string nameField;

        private string singleField;

        private string intervalField;

        private string priorityField;

        private string globalIdField;

        /// <remarks/>
        [XmlElement("pouInstance")]
        public pouInstance[] pouInstance
        {
            get { return this.pouInstanceField; }
            set { this.pouInstanceField = value; }
        }

        /// <remarks/>
        [XmlArrayItem("data", IsNullable = false)]
        public addDataData[] addData
        {
            get { return this.addDataField; }
            set { this.addDataField = value; }
        }

        /// <remarks/>
        public XmlElement documentation
        {
            get { return this.documentationField; }
            set { this.documentationField = value; }
        }

        /// <remarks/>
        [XmlAttribute]
        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <remarks/>
        [XmlAttribute]
        public string single
        {
            get { return this.singleField; }
            set { this.singleField = value; }
        }

        /// <remarks/>
        [XmlAttribute]
        public string interval
        {
            get { return this.intervalField; }
            set { this.intervalField = value; }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string priority
        {
            get { return this.priorityField; }
            set { this.priorityField = value; }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "ID")]
        public string globalId
        {
            get { return this.globalIdField; }
            set { this.globalIdField = value; }
        }
    }
}
