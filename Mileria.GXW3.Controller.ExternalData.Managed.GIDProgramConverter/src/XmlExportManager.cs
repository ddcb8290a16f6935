namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using Mileria.GXW3.Controller.Project.Managed.XmlImportExport;
    using System.Xml.Serialization;

    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib;
    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
#pragma warning disable 1591 // PRQA S 1591, 0292 -- 
    /// <summary>
    /// Class for Xml Export Manager
    /// </summary>
    public class XmlExportManager
    {
        public Dictionary<string, string> DicReplacedInstruction;
        private double ProgressValue;

        private XmlSerializer _projectTypesDataTypeSerializer;
        private XmlSerializer _projectTypesPouSerializer;
        private XmlSerializer _bodySerializer;
        private XmlSerializer _projectInstancesConfigurationResourceSerializer;
        /// <summary>
        /// This is static, unlike the other cached serializers. A serializer built with attribute
        /// overrides is not cached by the framework and generates a new assembly on each
        /// construction, so one shared instance avoids repeating that per export.
        /// </summary>
        private static XmlSerializer _globalVarsSerializer;
        #region Properties
        /// <summary>
        /// Gets or sets the writer.
        /// </summary>
        /// <value>The writer.</value>
        public XmlWriter Writer { get; set; }

        /// <summary>
        /// Gets or sets project data.
        /// </summary>
        /// <value>The project data.</value>
        public Project ProjectData { get; set; }

        /// <summary>
        /// Gets or sets progress logger.
        /// </summary>
        /// <value>The progress logger.</value>
        public ProgressLogger ProgressLogger { get; set; }

        /// <summary>
        /// Gets or sets getting lib.
        /// </summary>
        /// <value>The getting lib.</value>
        public GidMLibSLib GidLibraryReader { get; set; }

        /// <summary>
        /// Gets or sets XML result.
        /// </summary>
        /// <value>The XML result.</value>
        public ResultCode XmlResult { get; set; }

        /// <summary>
        /// Gets or sets the progress dialog.
        /// </summary>
        /// <value>The progress dialog.</value>
        public ShareStandardProgressAdapter ProgressDialog { get; set; }

        /// <summary>
        /// Gets or sets the min progress value.
        /// </summary>
        /// <value>The min progress value.</value>
        public int MinProgressValue { get; set; }

        /// <summary>
        /// Gets or sets the max progress value.
        /// </summary>
        /// <value>The max progress value.</value>
        public int MaxProgressValue { get; set; }

        /// <summary>
        /// Gets or sets the element count.
        /// </summary>
        /// <value>The element count.</value>
        public int ElementCount { get; set; }
        
        /// <summary>
        /// Gets the type of the CPU.
        /// </summary>
        /// <value>The type of the CPU.</value>
        public int CpuTypeId { get; private set; }

        /// <summary>
        /// Gets the constraints.
        /// </summary>
        /// <value>The constraints.</value>
        public ProjectConstraints Constraints { get; private set; }
                
        /// <summary>
        /// Gets the checker controller.
        /// </summary>
        /// <value>The checker controller.</value>
        public ICheckerController CheckerController { get; private set; }

        /// <summary>
        /// Whether the conversion is a GID import.
        /// </summary>
        public bool IsGidImport = true;
        #endregion

        #region Serializer Properties

        /// <summary>
        /// Gets the project types data type serializer.
        /// </summary>
        /// <value>The project types data type serializer.</value>
        public XmlSerializer ProjectTypesDataTypeSerializer
        {
            // Building an XmlSerializer is costly, so each one is created on first use and reused
            // for the lifetime of this manager.
            get
            {
                if (_projectTypesDataTypeSerializer == null)
                {
                    _projectTypesDataTypeSerializer = new XmlSerializer(typeof (projectTypesDataType));
                }
                return _projectTypesDataTypeSerializer;
            }
        }

        /// <summary>
        /// Gets the project types pou serializer.
        /// </summary>
        /// <value>The project types pou serializer.</value>
        public XmlSerializer ProjectTypesPouSerializer
        {
            get
            {
                if (_projectTypesPouSerializer == null)
                {
                    _projectTypesPouSerializer = new XmlSerializer(typeof (projectTypesPou));
                }
                return _projectTypesPouSerializer;
            }
        }

        /// <summary>
        /// Gets the body serializer.
        /// </summary>
        /// <value>The body serializer.</value>
        public XmlSerializer BodySerializer
        {
            get
            {
                if (_bodySerializer == null)
                {
                    _bodySerializer = new XmlSerializer(typeof (body));
                }
                return _bodySerializer;
            }
        }

        /// <summary>
        /// Gets the project instances configuration resource serializer.
        /// </summary>
        /// <value>The project instances configuration resource serializer.</value>
        public XmlSerializer ProjectInstancesConfigurationResourceSerializer
        {
            get
            {
                if (_projectInstancesConfigurationResourceSerializer == null)
                {
                    _projectInstancesConfigurationResourceSerializer =
                        new XmlSerializer(typeof (projectInstancesConfigurationResource));
                }
                return _projectInstancesConfigurationResourceSerializer;
            }
        }

        /// <summary>
        /// Gets the globalVars serializer.
        /// </summary>
        /// <value>A serializer that can read the varList element as globalVars from a stream or file.</value>
        public XmlSerializer GlobalVarsSerializer
        {
            get
            {
                if (_globalVarsSerializer == null)
                {
                    // The override renames the varList root to globalVars in the default
                    // namespace, so the same type reads and writes global variable lists.
                    var overrides = new XmlAttributeOverrides();
                    overrides.Add(typeof(varList), new XmlAttributes()
                    {
                        XmlRoot = new XmlRootAttribute()
                        {
                            ElementName = XmlPlcOpenElements.GlobalVars,
                            Namespace = XmlExportDefines.PlcOpenDefaultNamespace
                        }
                    });
                    _globalVarsSerializer = new XmlSerializer(typeof(varList), overrides);
                }
                return _globalVarsSerializer;
            }
        }

        /// <summary>
        /// The serializer for reading/writing variable line number information.
        /// </summary>
        public XmlSerializer VariableLineNumberSerializer;
        
        /// <summary>
        /// The serializer for reading/writing variable comments information.
        /// </summary>
        public XmlSerializer VariableCommentsSerializer;
        
        /// <summary>
        /// The serializer for reading/writing variable remark information.
        /// </summary>
        public XmlSerializer VariableRemarkSerializer;

        /// <summary>
        /// The serializer for reading/writing DTV info.
        /// </summary>
        public XmlSerializer VariableDtvSerializer;

        /// <summary>
        /// The serializer for reading/writing device assignment for struct type variable.
        /// </summary>
        public XmlSerializer StructDeviceAssignmentSerializer;
        
        /// <summary>
        /// The serializer for reading/writing the folder containing the PLCOpen structure.
        /// </summary>
        public XmlSerializer ProjectFoldersSerializer;
        
        /// <summary>
        /// The serializer for reading/writing the execution type of a resource.
        /// </summary>
        public XmlSerializer ResourceExecutionTypeSerializer;
        
        /// <summary>
        /// The serializer for reading/writing information about a pou.
        /// </summary>
        public XmlSerializer PouPropertiesSerializer;
        
        /// <summary>
        /// The serializer for reading/writing the folder containing the pou.
        /// </summary>
        public XmlSerializer PouFolderSerializer;
        
        /// <summary>
        /// The serializer for reading/writing configurations for MEL-FB.
        /// </summary>
        public XmlSerializer ElemConfSerializer;
        
        /// <summary>
        /// The serializer for reading/writing configurations for connections.
        /// </summary>
        public XmlSerializer ConnectPtConfSerializer;
        
        /// <summary>
        /// The serializer for writing configurations for vendor-specific items.
        /// </summary>
        public XmlSerializer VendorElemConfSerializer;
        
        /// <summary>
        /// The serializer for reading/writing comments to connections.
        /// </summary>
        public XmlSerializer CommentInfoSerializer;

        /// <summary>
        /// The serializer for writing some unspecified information to the PLCOpen file.
        /// </summary>
        public XmlSerializer BodyDataSerializer;
        
        /// <summary>
        /// The serializer for writing the MEL-Ladder body to the PLCOpen file
        /// </summary>        
        public XmlSerializer MelsecLdBodyDataSerializer;
        
        /// <summary>
        /// The serializer for writing body properties 
        /// </summary>
        public XmlSerializer BodyPropertiesSerializer;

        /// <summary>
        /// The serializer for reading/writing connection info of ladder connections.
        /// </summary>
        public XmlSerializer ConnInfoSerializer;

        /// <summary>
        /// The serializer for reading/writing step information of SFC bodies
        /// </summary>
        public XmlSerializer StepInfoSerializer;

        /// <summary>
        /// The serializer for reading/writing transition infromation of SFC bodies
        /// </summary>
        public XmlSerializer TransitionInfoSerializer;

        /// <summary>
        /// The serializer for reading/writing Parameter Informations of Macro POU
        /// </summary>
        public XmlSerializer ParameterInformationsSerializer;

        #endregion

        /// <summary>
        /// This is used for converting variable XML comments into a formatted string, so the line breaks and 
        /// whitespace are properly saved and loaded
        /// </summary>
        private XmlDocument _formattedTextDocument;

        /// <summary>
        /// Gets the temporary variablecomment container (used for converting comments into a formatted string). 
        /// </summary>
        /// <value>Temporary variable container .</value>
        public XmlDocument FormattedTextDocument
        {
            get
            {
                if (_formattedTextDocument == null)
                {
                    // A null resolver stops the document from fetching external entities or DTDs
                    // while comment text is parsed.
                    _formattedTextDocument = new XmlDocument { XmlResolver = null };
                }
                return _formattedTextDocument;
            }
        }

        /// <summary>
        /// To write the process status
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="statusMsg">Message</param>
        /// <returns>Returns won't block or not</returns>
        public virtual  bool SetProcessStatus(LogType type, string statusMsg)
        {
            if (ProgressLogger == null)
            {
                return true;
            }

            // Set status
            return this.ProgressLogger.Write(type, 0, statusMsg, false, -1);
        }

        /// <summary>
        /// To write the process status
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="statusMsg">Message</param>
        /// <returns>Returns won't block or not</returns>
        public virtual bool SetProcessStatus(LogType type, string statusMsg, int lineNumber, int refId = -1)
        {
            if (ProgressLogger == null)
            {
                return true;
            }

            // Set status
            return this.ProgressLogger.Write(type, lineNumber, statusMsg, false, refId);
        }

        /// <summary>
        /// To write the log
        /// </summary>
        /// <param name="type">Type</param>
        /// <param name="statusMsg">Message</param>
        /// <returns>Returns won't block or not</returns>
        public virtual bool WriteLog(LogType type, string statusMsg)
        {
            if (ProgressLogger == null)
            {
                return true;
            }
            // Write log
            return this.ProgressLogger.Write(type, 0, statusMsg, true, -1);
        }

        /// <summary>
        /// Sets the main name of the messages
        /// </summary>
        /// <param name="type">Main type</param>
        public void SetProgressLoggerMainType(ProjectElementType type)
        {
            if (ProgressLogger != null)
            {
                this.ProgressLogger.SetMainType(type);
            }
        }

        /// <summary>
        /// Sets the main name of the messages
        /// </summary>
        /// <param name="name">Main name</param>
        public void SetProgressLoggerMainName(string name)
        {
            if (ProgressLogger != null)
            {
                this.ProgressLogger.SetMainName(name);
            }
        }

        /// <summary>
        /// Sets the sub name of the messages
        /// </summary>
        /// <param name="type">Sub type</param>
        public void SetProgressLoggerSubType(ProjectElementType type)
        {
            if (ProgressLogger != null)
            {
                this.ProgressLogger.SetSubType(type);
            }
        }

        /// <summary>
        /// Sets the sub name of the messages
        /// </summary>
        /// <param name="name">Sub name</param>
        public void SetProgressLoggerSubName(string name)
        {
            if (ProgressLogger != null)
            {
                this.ProgressLogger.SetSubName(name);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlExportManager"/> class.
        /// </summary>
        public XmlExportManager(bool enableCheck = true)
        {
            // The checker controller comes from the service provider at construction time. The
            // manager cannot be created without that service.
            var serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out ICheckerController checkerController);
            CheckerController = checkerController;

            // The CPU type is read from the currently open project, not from ProjectData, so it
            // reflects the project loaded in the application.
            CpuTypeId = GetCpuTypeId();
            // Constraints stays null when checking is disabled. Code using it must allow for that.
            if (enableCheck)
            {
                Constraints = new ProjectConstraints(CpuTypeId);
            }
        }

        // PRQA S 0316--
        /// <summary>
        /// Returns CPU model for import/export.
        /// </summary>
        /// <returns></returns>
        private int GetCpuTypeId()
        {
            // This takes the first Project descendant and throws if the root has none. If the
            // element is not an IProject, the cast gives null and the next line throws.
            var pro = ((IElement)new EntityProvider().FindRoot("Project")).FindDescendants(Types.Project)[0]
                as IProject;

            return pro.PCType;
        }
        // PRQA S 0316++

        /// <summary>
        /// Refreshes the progress.
        /// </summary>
        public void RefreshProgress()
        {
            // The step is (Max − Min) / ElementCount, accumulated as a double so that fractions
            // are not lost. Example: Min 5, Max 20, ElementCount 30 gives a step of 0.5; after 3
            // calls ProgressValue is 1.5 and the bar shows 6.
            ProgressValue = ProgressValue + ((this.MaxProgressValue - this.MinProgressValue) / ((double)this.ElementCount));
            // The fraction is truncated only when it is displayed. The accumulated double keeps
            // the remainder for the next call.
            ProgressDialog.Value = this.MinProgressValue + ((int)ProgressValue);
            // Pumping the message loop lets the dialog repaint during a long export on the UI
            // thread. Other queued UI events run here too, so the export can be re-entered.
            Application.DoEvents();
        }
    }
    // PRQA S 1538,1004++

    #region Maps of PlcOpen XML Elements and Attributes

    /// <summary>
    /// Maps the tc6 namespace attr elements of xml.
    /// </summary>
#pragma warning disable S2743
    sealed class XmlExportDefines
    {
        /// <summary>
        /// Plc open default namespace
        /// </summary>
        public const string PlcOpenDefaultNamespace = "http://www.plcopen.org/xml/tc6_0201";

        /// <summary>
        /// Plc open default namespace including the xmlns attribute.
        /// </summary>
        public static readonly string PlcOpenDefaultNamespaceInclXmlns = string.Format("xmlns=\"{0}\"", PlcOpenDefaultNamespace);

        /// <summary>
        /// Plc open default namespace including the xmlns attribute and following whitespace.
        /// </summary>
        public static readonly string PlcOpenDefaultNamespaceInclXmlnsWhitespace = string.Format("{0} ", PlcOpenDefaultNamespaceInclXmlns);

        /// <summary>
        /// XML namespace
        /// </summary>
        public const string XmlNamespace = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// XML instance namespace
        /// </summary>
        public const string XmlInstanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";	

        /// <summary>
        /// Melvirix namespace
        /// </summary>
        public const string MelvirixUri = "http://www.gallerex.com";

        /// <summary>
        /// Xmlns string
        /// </summary>
        public const string Xmlns = "xmlns";

        /// <summary>
        /// Xsi string
        /// </summary>
        public const string Xsi = "xsi";

        /// <summary>
        /// XSD string
        /// </summary>
        public const string Xsd = "xsd";

        /// <summary>
        /// GXW3 unique ID
        /// </summary>
        public const string Gxw3UniqueIdentifier = @"http://www.gallerex.com/xml/";
        
        /// <summary>
        /// GXW2 unique ID
        /// </summary>
        public const string Gxw2UniqueIdentifier = @"http://www.melvirix-automation.de/";

        /// <summary>
        /// HTML
        /// </summary>
        public const string Html = "html";

        /// <summary>
        /// HTML namespace
        /// </summary>
        public const string HtmlNamespace = @"http://www.w3.org/1999/xhtml";

        /// <summary>
        /// XML prefix
        /// </summary>
        public const string Xml = "xml";

        /// <summary>
        /// Space property
        /// </summary>
        public const string Space = "space";

        /// <summary>
        /// Preserve
        /// </summary>
        public const string Preserve = "preserve";

        /// <summary>
        /// Company Name
        /// </summary>
        public const string CompanyName = "MELVIRIX ELECTRIC CORPORATION";

        /// <summary>
        /// GXW3
        /// </summary>
        public const string ProductName = "GX Works3";        

        /// <summary>
        /// The DateTime format to be exported for the creationDateTime attribute of the contentHeader.
        /// </summary>
        public const string TimeFormatToBeExported = "yyyy-MM-ddTHH:mm:sszzz";

        /// <summary>
        /// The value of the interfaceType identifier that marks a PLCOpen-Pou as a FUNCTIONBLOCK(macro).
        /// This constant is taken from the gxw3 xsd.
        /// </summary>
        public const string FbFileMacro = "FBFILE_MACRO";

        /// <summary>
        /// The value of the interfaceType identifier that marks a PLCOpen-Pou as a FUNCTIONBLOCK.
        /// This constant is taken from the gxw3 xsd.
        /// </summary>
        public const string FbFileSubroutine = "FBFILE_SUB";

        /// <summary>
        /// The value of the interfaceType identifier that marks a PLCOpen-Pou as a FUNCTION.
        /// This constant is taken from the gxw3 xsd. 
        /// </summary>
        public const string FunFile = "FUNFILE";

        /// <summary>
        /// Global.
        /// </summary>
        public const string GVLName = "Global";

        /// <summary>
        /// DTV.
        /// </summary>
        public const string DTV_GVLName = "DTV";

        /// <summary>
        /// Body identifier to store an LD type Pou body.
        /// </summary>
        public const string BodyMelsecLadder2 = "bodyMLD2";

        /// <summary>
        /// Maximum pou children per folder.
        /// </summary>
        public const int MaxPouFolderElement = 64;

        /// <summary>
        /// Scaling factor to be applied to all x- & y-coordinates before exporting. This is necessary for Ladder and SFC bodies.
        /// </summary>
        public const decimal CoordinateInfoScaling = 1m;
   }
#pragma warning restore S2743
    /// <summary>
    /// Un changeable attributes name defined by PLCopen XML
    /// </summary>
#pragma warning disable S2743, 1118
    sealed class XmlPlcOpenElements
    {
        /// <summary>
        /// Project
        /// </summary>
        public const string Project = "project";
               
        /// <summary>
        /// Content header
        /// </summary>
        public const string ContentHeader = "contentHeader";

       /// <summary>
        /// File header
        /// </summary>
        public const string FileHeader = "fileHeader";

        /// <summary>
        /// Types
        /// </summary>
        public const string Types = "types";

        /// <summary>
        /// Data types
        /// </summary>
        public const string DataTypes = "dataTypes";

        /// <summary>
        /// Data type
        /// </summary>
        public const string DataType = "dataType";

        /// <summary>
        /// Pous
        /// </summary>
        public const string Pous = "pous";

        /// <summary>
        /// Pou
        /// </summary>
        public const string Pou = "pou";
        
        /// <summary>
        /// Resource
        /// </summary>
        public const string Resource = "resource";

        /// <summary>
        /// This is the root element name given to varList by GlobalVarsSerializer.
        /// </summary>
        public const string GlobalVars = "globalVars";

        /// <summary>
        /// Configurations
        /// </summary>
        public const string Configurations = "configurations";

        /// <summary>
        /// Configuration
        /// </summary>
        public const string Configuration = "configuration";

        /// <summary>
        /// Instances
        /// </summary>
        public const string Instances = "instances";

        /// <summary>
        /// Add data
        /// </summary>
        public const string AddData = "addData";

        /// <summary>
        /// Data
        /// </summary>
        public const string Data = "data";

        /// <summary>
        /// Documentation
        /// </summary>
        public const string Documentation = "documentation";
    }
    // PRQA S 1591,1401 -- 
    #region Unchangeable PlcOpen AddData XML Elements and Attributes

    /// <summary>
    /// PlcOpen AddData elements with unchangeable attribute name
    /// </summary>
    sealed class XmlAddDataElements
    {
        /// <summary>
        /// Project PLC type
        /// </summary>
        public const string ProjectPlcType = "projectPlcType";

        /// <summary>
        /// Project properties
        /// </summary>
        public const string ProjectProperties = "projectProperties";

        /// <summary>
        /// Project folders
        /// </summary>
        public const string ProjectFolders = "projectFolders";

        /// <summary>
        /// Project device comment lists.
        /// </summary>
        public const string ProjectDeviceCommentLists = "projectDeviceCommentLists";

        /// <summary>
        /// Project comment titles.
        /// </summary>
        public const string ProjectCommentTitles = "projectCommentTitles";

        /// <summary>
        /// Data type properties
        /// </summary>
        public const string DataTypeProperties = "dataTypeProperties";

        /// <summary>
        /// Variable line number
        /// </summary>
        public const string VariableLineNumber = "variableLineNumber";

        /// <summary>
        /// Variable comments
        /// </summary>
        public const string VariableComments = "variableComments";

        /// <summary>
        /// Variable remark
        /// </summary>
        public const string VariableRemark = "variableRemark";

        /// <summary>
        /// Variable SystemLabel
        /// </summary>
        public const string VariableSystemLabel = "variableSystemLabel";

        /// <summary>
        /// Variable ExternalDeviceAccess
        /// </summary>
        public const string VariableExternalDeviceAccess = "variableExternalDeviceAccess";

        /// <summary>
        /// Variable struct device assignment
        /// </summary>
        public const string VariableStructDeviceAssignment = "variableStructDeviceAssignment";

        /// <summary>
        /// FB instance initial value
        /// </summary>
        public const string VariableFbInitialValue = "variableFbInitialValue";
        
        /// <summary>
        /// Var list properties
        /// </summary>
        public const string VarListProperties = "varListProperties";

        /// <summary>
        /// Public variables
        /// </summary>
        public const string PublicVars = "publicVars";

        /// <summary>
        /// Interface variables properties
        /// </summary>
        public const string InterfaceVarsProperties = "interfaceVarsProperties";

        /// <summary>
        /// Body properties
        /// </summary>
        public const string BodyProperties = "bodyProperties";
                
        /// <summary>
        /// Body status
        /// </summary>
        public const string BodyStatus = "bodyStatus";

        /// <summary>
        /// Resource execution type
        /// </summary>
        public const string ResourceExecutionType = "resourceExecutionType";

        /// <summary>
        /// Resource folder
        /// </summary>
        public const string ResourceFolder = "resourceFolder";

        /// <summary>
        /// Resource properties
        /// </summary>
        public const string ResourceProperties = "resourceProperties";

        /// <summary>
        /// Pou properties
        /// </summary>
        public const string PouProperties = "pouProperties";

        /// <summary>
        /// Pou folder
        /// </summary>
        public const string PouFolder = "pouFolder";

        /// <summary>
        /// Pou Instance Position
        /// </summary>
        public const string PouInstancePosition = "pouInstancePosition";

        /// <summary>
        /// Pou Execute Order
        /// </summary>
        public const string PouExecuteOrder = "pouInstanceExecuteOrder";

        /// <summary>
        /// Doucument Information
        /// </summary>
        public const string DocInformation = "docInformation";

        /// <summary>
        /// Project PLC type identifier
        /// </summary>
        public const string ProjectPlcTypeIdentifier = @"http://www.gallerex.com/xml/projectPlcType";

        /// <summary>
        /// Project properties identifier
        /// </summary>
        public const string ProjectPropertiesIdentifier = @"http://www.gallerex.com/xml/projectProperties";

        /// <summary>
        /// Project folders identifier
        /// </summary>
        public const string ProjectFoldersIdentifier = @"http://www.gallerex.com/xml/projectFolders";

        /// <summary>
        /// Project device comments identifier.
        /// </summary>
        public const string ProjectDeviceCommentListsIdentifier = @"http://www.gallerex.com/xml/projectDeviceCommentLists";

        /// <summary>
        /// Project comment titles identifier.
        /// </summary>
        public const string ProjectCommentTitlesIdentifier = @"http://www.gallerex.com/xml/projectCommentTitles";

        /// <summary>
        /// Data type properties identifier
        /// </summary>
        public const string DataTypePropertiesIdentifier = @"http://www.gallerex.com/xml/dataTypeProperties";

        /// <summary>
        /// Variable line number identifier
        /// </summary>
        public const string VariableLineNumberIdentifier = @"http://www.gallerex.com/xml/variableLineNumber";

        /// <summary>
        /// Variable comments identifier
        /// </summary>
        public const string VariableCommentsIdentifier = @"http://www.gallerex.com/xml/variableComments";

        /// <summary>
        /// Variable remark identifier
        /// </summary>
        public const string VariableRemarkIdentifier = @"http://www.gallerex.com/xml/variableRemark";

        /// <summary>
        /// Variable SystemLabel.
        /// </summary>
        public const string VariableSystemLabelIdentifier = @"http://www.gallerex.com/xml/variableSystemLabel";

        /// <summary>
        /// Variable ExternalDeviceAccess.
        /// </summary>
        public const string VariableExternalDeviceAccessIdentifier = @"http://www.gallerex.com/xml/variableExternalDeviceAccess";

        /// <summary>
        /// Variable struct device assignment
        /// </summary>
        public const string VariableStructDeviceAssignmentIdentifier = @"http://www.gallerex.com/xml/variableStructDeviceAssignment";

        /// <summary>
        /// FB instance initial value
        /// </summary>
        public const string VariableFbInitialValueIdentifier = @"http://www.gallerex.com/xml/variableFbInitialValue";

        /// <summary>
        /// Public identifier
        /// </summary>
        public const string PublicVarsIdentifier = @"http://www.gallerex.com/xml/publicVars";

        /// <summary>
        /// Var list properties identifier
        /// </summary>
        public const string VarListPropertiesIdentifier = @"http://www.gallerex.com/xml/varListProperties";

        /// <summary>
        /// Interface var properties identifier
        /// </summary>
        public const string InterfaceVarsPropertiesIdentifier =
            @"http://www.gallerex.com/xml/interfaceVarsProperties";

        /// <summary>
        /// Body properties identifier
        /// </summary>
        public const string BodyPropertiesIdentifier = @"http://www.gallerex.com/xml/bodyProperties";

        /// <summary>
        /// Body status identifier
        /// </summary>
        public const string BodyStatusIdentifier = @"http://www.gallerex.com/xml/bodyStatus";

        /// <summary>
        /// Body MEL-LD identifier
        /// </summary>
        public const string BodyMelsecLdIdentifier = @"http://www.gallerex.com/xml/bodyMLD2";

        /// <summary>
        /// Resource execution type identifier
        /// </summary>
        public const string ResourceExecutionTypeIdentifier = @"http://www.gallerex.com/xml/resourceExecutionType";

        /// <summary>
        /// Resource folder identifier
        /// </summary>
        public const string ResourceFolderIdentifier = @"http://www.gallerex.com/xml/resourceFolder";

        /// <summary>
        /// Resource properties identifier
        /// </summary>
        public const string ResourcePropertiesIdentifier = @"http://www.gallerex.com/xml/resourceProperties";

        /// <summary>
        /// Pou properties identifier
        /// </summary>
        public const string PouPropertiesIdentifier = @"http://www.gallerex.com/xml/pouProperties";

        /// <summary>
        /// Pou folder identifier
        /// </summary>
        public const string PouFolderIdentifier = @"http://www.gallerex.com/xml/pouFolder";

        /// <summary>
        /// Pou Instance Position identifier
        /// </summary>
        public const string PouInstancePositionIdentifier = @"http://www.gallerex.com/xml/pouInstancePosition";

        /// <summary>
        /// Pou Execut Order identifier
        /// </summary>
        public const string PouExecuteOrderIdentifier = @"http://www.gallerex.com/xml/pouInstanceExecuteOrder";
        
        /// <summary>
        /// Device comment list.
        /// </summary>
        public const string DeviceCommentList = "deviceCommentList";

        /// <summary>
        /// Folder.
        /// </summary>
        public const string Folder = "folder";
    }

    /// <summary>
    /// Gxw2 PlcOpen AddData elements with unchangeable attribute name
    /// </summary>
    sealed class XmlGxw2AddDataElements
    {
        /// <summary>
        /// These addData element names are kept as they are so that data in the older layout is
        /// still recognised.
        /// </summary>
        public const string addLdFbdVendorElemConf = "addLdFbdVendorElemConf";
        public const string addConnectPtConf = "addConnectPtConf";
        public const string addLdFbdElemConf = "addLdFbdElemConf";
        public const string addCommentInformation = "commentInformation";
        public const string addBodyData = "addBodyData";
    }

    /// <summary>
    /// Unchangeable PlcOpen attributes definition
    /// </summary>
    sealed class XmlPlcOpenAttributes
    {
        /// <summary>
        /// name
        /// </summary>
        public const string Name = "name";

        /// <summary>
        /// handleUnknown
        /// </summary>
        public const string HandleUnknown = "handleUnknown";
    }
#pragma warning restore 1591,S2743, 1118

    /// <summary>
    /// Unchangeable PlcOpen element values definition
    /// </summary>
#pragma warning disable S2743, 1118
    sealed class XmlPlcOpenValues
    {
       /// <summary>
        /// implementation
        /// </summary>
        public const string Implementation = "implementation";
    }
#pragma warning restore 1591,S2743, 1118
    #endregion
    // PRQA S 1404 --
    #endregion
}
// PRQA S 4046++
