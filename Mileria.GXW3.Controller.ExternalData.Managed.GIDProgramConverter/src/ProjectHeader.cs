using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
	[SerializableAttribute()]
	[XmlRootAttribute("contentHeader", Namespace="http://www.plcopen.org/xml/tc6_0201")]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class projectContentHeader {

		private string commentField;

		private projectContentHeaderCoordinateInfo coordinateInfoField;

		private addDataInfoInfo[] addDataInfoField;

		private addDataData[] addDataField;

		private string nameField;

		private string versionField;

		private System.DateTime modificationDateTimeField;

        private bool modificationDateTimeFieldSpecified;

		private string organizationField;

		private string authorField;

		private string languageField;

        public void Serialize(XmlExportManager manager)
        {
            this.name = GetProjectName(manager);
            
            this.coordinateInfo = new projectContentHeaderCoordinateInfo();
            this.coordinateInfo.ReadContent();

            var serializer = new XmlSerializer(typeof(projectContentHeader));
            serializer.Serialize(manager.Writer, this);
        }


        private string GetProjectName(XmlExportManager manager)
        {
            return Path.GetFileNameWithoutExtension(manager.ProjectData.FilePath);
        }


		public string Comment
		{
			get
			{
				return this.commentField;
			}
			set
			{
				this.commentField = value;
			}
		}

		public projectContentHeaderCoordinateInfo coordinateInfo
		{
			get
			{
				return this.coordinateInfoField;
			}
			set
			{
				this.coordinateInfoField = value;
			}
		}

		[XmlArrayItemAttribute("info", IsNullable=false)]
		public addDataInfoInfo[] addDataInfo
		{
			get
			{
				return this.addDataInfoField;
			}
			set
			{
				this.addDataInfoField = value;
			}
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

		[XmlAttributeAttribute()]
		public System.DateTime modificationDateTime
		{
			get
			{
				return this.modificationDateTimeField;
			}
			set
			{
				this.modificationDateTimeField = value;
			}
		}

        [XmlIgnoreAttribute()]
        public bool modificationDateTimeSpecified
        {
            get
            {
                return this.modificationDateTimeFieldSpecified;
            }
            set
            {
                this.modificationDateTimeFieldSpecified = value;
            }
        }

		[XmlAttributeAttribute()]
		public string organization
		{
			get
			{
				return this.organizationField;
			}
			set
			{
				this.organizationField = value;
			}
		}

		[XmlAttributeAttribute()]
		public string author
		{
			get
			{
				return this.authorField;
			}
			set
			{
				this.authorField = value;
			}
		}

		[XmlAttributeAttribute(DataType = "language")]
		public string language
		{
			get
			{
				return this.languageField;
			}
			set
			{
				this.languageField = value;
			}
		}
	}

	[SerializableAttribute()]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class projectContentHeaderCoordinateInfo {

		private projectContentHeaderCoordinateInfoPageSize pageSizeField;

		private projectContentHeaderCoordinateInfoFbd fbdField;

		private projectContentHeaderCoordinateInfoLD ldField;

		private projectContentHeaderCoordinateInfoSfc sfcField;

        public void ReadContent()
        {
            this.fbd = new projectContentHeaderCoordinateInfoFbd();
            this.fbd.ReadContent();

            this.ld = new projectContentHeaderCoordinateInfoLD();
            this.ld.ReadContent();

            this.sfc = new projectContentHeaderCoordinateInfoSfc();
            this.sfc.ReadContent();
        }


		public projectContentHeaderCoordinateInfoPageSize pageSize
		{
			get
			{
				return this.pageSizeField;
			}
			set
			{
				this.pageSizeField = value;
			}
		}

		public projectContentHeaderCoordinateInfoFbd fbd
		{
			get
			{
				return this.fbdField;
			}
			set
			{
				this.fbdField = value;
			}
		}

		public projectContentHeaderCoordinateInfoLD ld
		{
			get
			{
				return this.ldField;
			}
			set
			{
				this.ldField = value;
			}
		}

		public projectContentHeaderCoordinateInfoSfc sfc
		{
			get
			{
				return this.sfcField;
			}
			set
			{
				this.sfcField = value;
			}
		}
	}

	[SerializableAttribute()]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class projectContentHeaderCoordinateInfoFbd {

		private projectContentHeaderCoordinateInfoFbdScaling scalingField;

        public void ReadContent()
        {
            this.scaling = new projectContentHeaderCoordinateInfoFbdScaling() {x = 1, y = 1};
        }


		public projectContentHeaderCoordinateInfoFbdScaling scaling
		{
			get
			{
				return this.scalingField;
			}
			set
			{
				this.scalingField = value;
			}
		}
	}

	[SerializableAttribute()]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class projectContentHeaderCoordinateInfoLD {

		private projectContentHeaderCoordinateInfoLDScaling scalingField;

        public void ReadContent()
        {
            this.scaling = new projectContentHeaderCoordinateInfoLDScaling() {x = 1, y = 1};
        }


		public projectContentHeaderCoordinateInfoLDScaling scaling
		{
			get
			{
				return this.scalingField;
			}
			set
			{
				this.scalingField = value;
			}
		}
	}

	[SerializableAttribute()]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class projectContentHeaderCoordinateInfoSfc {

        private projectContentHeaderCoordinateInfoSfcScaling scalingField;

        public void ReadContent()
        {
            this.scaling = new projectContentHeaderCoordinateInfoSfcScaling() {x = 1, y = 1};
        }


		public projectContentHeaderCoordinateInfoSfcScaling scaling
		{
			get
			{
				return this.scalingField;
			}
			set
			{
				this.scalingField = value;
			}
		}
	}
}
#pragma warning restore 1591
