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
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class projectInstances {

		private projectInstancesConfiguration[] configurationsField;

        public void Serialize(XmlExportManager manager)
        {
            manager.Writer.WriteStartElement("instances");
            manager.Writer.WriteStartElement("configurations");

            var projectInstancesConfiguration = new projectInstancesConfiguration();
            projectInstancesConfiguration.Serialize(manager);

            manager.Writer.WriteEndElement();
            manager.Writer.WriteEndElement();
        }


		[XmlArrayItemAttribute("configuration", IsNullable=false)]
		public projectInstancesConfiguration[] configurations
		{
			get
			{
				return this.configurationsField;
			}
			set
			{
				this.configurationsField = value;
			}
		}
	}
}
#pragma warning restore 1591
