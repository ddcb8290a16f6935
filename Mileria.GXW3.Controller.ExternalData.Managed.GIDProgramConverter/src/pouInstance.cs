using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {



	[SerializableAttribute()]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class pouInstance {

	    private addDataData[] addDataField;

	    private System.Xml.XmlElement documentationField;

	    private string nameField;

	    private string typeNameField;

	    private string globalIdField;


        public void ReadContent(XmlExportManager manager, TaskData taskData)
        {
            manager.SetProgressLoggerMainType(ProjectElementType.Task);
            manager.SetProgressLoggerMainName(taskData.Name);

            this.name = taskData.Name;
            this.typeName = string.Empty;
        }

		[XmlArrayItemAttribute("data", IsNullable=false)]
		public addDataData[] addData
		{
			get
			{
				return this.addDataField;
			}
			set
			{
				this.addDataField = value;
			}
		}

		public System.Xml.XmlElement documentation
		{
			get
			{
				return this.documentationField;
			}
			set
			{
				this.documentationField = value;
			}
		}

		[XmlAttributeAttribute()]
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

		[XmlAttributeAttribute()]
		public string typeName
		{
			get
			{
				return this.typeNameField;
			}
			set
			{
				this.typeNameField = value;
			}
		}

		[XmlAttributeAttribute(DataType="ID")]
		public string globalId
		{
			get
			{
				return this.globalIdField;
			}
			set
			{
				this.globalIdField = value;
			}
		}
	}
}
#pragma warning restore 1591
