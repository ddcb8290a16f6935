using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    [SerializableAttribute()]
    [XmlRootAttribute("fileHeader", Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class projectFileHeader {

        private string companyNameField;

        private string companyURLField;

        private string productNameField;

        private string productVersionField;

        private string productReleaseField;

        private System.DateTime creationDateTimeField;

        private string contentDescriptionField;


        public void Serialize(XmlExportManager manager)
        {
            this.companyName = "EXAMPLE VENDOR LTD.";
            this.companyURL = "http://www.vendor.example";
            this.productName = "GX Works3";
            this.productVersion = GetVersion(manager);
            this.creationDateTime = XmlExportUtility.ConvertUtcModificationTimeToExportFormat(DateTime.UtcNow);

            var serializer = new XmlSerializer(typeof(projectFileHeader));
            serializer.Serialize(manager.Writer, this);
        }


        private string GetVersion(XmlExportManager manager)
        {
            return Versioning.GetAppVersion().ToString();
        }

		[XmlAttributeAttribute()]
		public string companyName
		{
			get
			{
				return this.companyNameField;
			}
			set
			{
				this.companyNameField = value;
			}
		}

        [XmlAttributeAttribute(DataType = "anyURI")]
		public string companyURL
		{
			get
			{
				return this.companyURLField;
			}
			set
			{
				this.companyURLField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string productName
		{
			get
			{
				return this.productNameField;
			}
			set
			{
				this.productNameField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string productVersion
		{
			get
			{
				return this.productVersionField;
			}
			set
			{
				this.productVersionField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string productRelease
		{
			get
			{
				return this.productReleaseField;
			}
			set
			{
				this.productReleaseField = value;
			}
		}

		[XmlAttributeAttribute()]
		public System.DateTime creationDateTime
		{
			get
			{
				return this.creationDateTimeField;
			}
			set
			{
				this.creationDateTimeField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string contentDescription
		{
			get
			{
				return this.contentDescriptionField;
			}
			set
			{
				this.contentDescriptionField = value;
			}
		}
	}
}
#pragma warning restore 1591
