using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {


	[SerializableAttribute()]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
	[XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
	public class project {

		private static XmlSerializer dataSerializer;
		private projectFileHeader fileHeaderField;

		private projectContentHeader contentHeaderField;

		private projectTypes typesField;

		private projectInstances instancesField;

		private addDataData[] addDataField;

		private System.Xml.XmlElement documentationField;

        public void Serialize(XmlExportManager manager)
        {
            manager.SetProgressLoggerMainType(ProjectElementType.Project);

            // write start element <project>
            manager.Writer.WriteStartElement("project", "http://www.plcopen.org/xml/tc6_0201");
            manager.Writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            manager.Writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");

            // fileHeader
            this.fileHeader = new projectFileHeader();
            this.fileHeader.Serialize(manager);

            // contentHeader
            this.contentHeader = new projectContentHeader();
            this.contentHeader.Serialize(manager);

            // types
            this.types = new projectTypes();
            this.types.Serialize(manager);

            // instances
            this.instances = new projectInstances();
            this.instances.Serialize(manager);

            SerializeAddData(manager);
            SerializeDocumentation(manager);

            // write end element </project>
            manager.Writer.WriteEndElement();
        }


        private projectFolders GetFolders(XmlExportManager manager)
        {
            var projectFolder = new projectFolders();
            if (!(projectFolder.ReadContent(manager, manager.ProjectData)))
            {
                projectFolder = null;
            }
            return projectFolder;
        }


        private void SerializeAddData(XmlExportManager manager)
        {
            manager.Writer.WriteStartElement("addData");
            SerializeData<projectFolders>(GetFolders(manager), ref manager.ProjectFoldersSerializer, manager);
            manager.Writer.WriteEndElement();
        }


        private void SerializeData<T>(T addData, ref XmlSerializer serializer, XmlExportManager manager) where T : class
        {
            addDataData addDataData = XmlExportUtility.WriteGxw3AddData(addData, null, ref serializer);
            if (addDataData != null)
            {
                if (project.dataSerializer == null)
                {
                    XmlAttributeOverrides overrides = new XmlAttributeOverrides();
                    overrides.Add(typeof(addDataData), new XmlAttributes()
                                                       {
                                                           XmlRoot = new XmlRootAttribute 
                                                                     {
                                                                         ElementName = "data", 
                                                                         Namespace = "http://www.plcopen.org/xml/tc6_0201"
                                                                     }
                                                       }
                                 );
                    project.dataSerializer = new XmlSerializer(typeof(addDataData), overrides);
                }

                project.dataSerializer.Serialize(manager.Writer, addDataData);
                manager.Writer.Flush();
            }
        }


        private void SerializeDocumentation(XmlExportManager manager)
        {
            manager.SetProgressLoggerMainType(ProjectElementType.Project);

            manager.Writer.WriteStartElement("documentation");

            string baseText = string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.StrConvExportedFromProject).ToString(), Path.GetFileName(manager.ProjectData.FilePath));

            if (manager.ProjectData.Comment.Count > 0)
            {
                if (!XmlExportUtility.CheckComment(manager.ProjectData.Comment, (uint)(5120-baseText.Length-4)))
                {
                    manager.ProgressLogger.Write
                    (
                        LogType.Warning,
                        manager.ProjectData.LinePosition,
                        Singleton<StringResource>.Instance.GetString(GXW3StringID.StrConvNotificationForLongText).ToString(),
                        false
                    );
                }
                manager.ProjectData.Comment.Add(string.Empty);
            }
            manager.ProjectData.Comment.Add(baseText);
            XmlSerializer serializer = new XmlSerializer(typeof(System.Xml.XmlElement));
            serializer.Serialize(manager.Writer, XmlExportUtility.CreateFormattedTextElement(manager, manager.ProjectData.Comment));
            manager.Writer.WriteEndElement();
        }


		public projectFileHeader fileHeader
		{
			get
			{
				return this.fileHeaderField;
			}
			set
			{
				this.fileHeaderField = value;
			}
		}

		public projectContentHeader contentHeader
		{
			get
			{
				return this.contentHeaderField;
			}
			set
			{
				this.contentHeaderField = value;
			}
		}

		public projectTypes types
		{
			get
			{
				return this.typesField;
			}
			set
			{
				this.typesField = value;
			}
		}

		public projectInstances instances
		{
			get
			{
				return this.instancesField;
			}
			set
			{
				this.instancesField = value;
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
	}
}
#pragma warning restore 1591
