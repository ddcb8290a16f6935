namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
    using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser;
    using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects;
    using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Controller.Project.Managed.XmlImportExport;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using AppEnv = Mileria.GXW3.AppEnvironment.Managed;

    /// <summary>
    /// The GIDProgramConverter controller.
    /// </summary>
    public class GIDProgramConverter : IGIDProgramConverter, IService, AppEnv.IVersionable
    {
        /// <summary>
        /// Interface of Service version number.
        /// </summary>
        protected AppEnv.Version _instVersion = new AppEnv.Version(1, 0, 100, 0);

        /// <summary>
        /// Interface of application minimum version number.
        /// </summary>
        protected AppEnv.Version _minAppVersion = new AppEnv.Version(-1, -1, -1, -1);

        /// <summary>
        /// Interface of application maximum version number.
        /// </summary>
        protected AppEnv.Version _maxAppVersion = new AppEnv.Version(-1, -1, -1, -1);

        /// <summary>
        /// FX5U
        /// </summary>
        private const string CPU_TYPE_FX5U = "FX5U";

        /// <summary>
        /// R120
        /// </summary>
        private const string CPU_TYPE_R120 = "R120";

        /// <summary>
        /// FX
        /// </summary>
        private const string CPU_TYPE_FX_PREFIX = "FX";

        /// <summary>
        /// Version
        /// </summary>
        public AppEnv.Version InstanceVersion
        {
            get
            {
                return this._instVersion;
            }
        }

        /// <summary>
        /// Minimum application version
        /// </summary>
        public AppEnv.Version MinAppVersion
        {
            get { return this._minAppVersion; }
        }

        /// <summary>
        /// Maximum application version
        /// </summary>
        public AppEnv.Version MaxAppVersion
        {
            get { return this._maxAppVersion; }
        }

        /// <summary>
        /// Decoding the specified source file and get the CPU type.
        /// </summary>
        /// <param name="asciiFilePath">The GID ascii file path before convert.</param>
        /// <param name="cpuType">The CPU type.</param>
        /// <param name="userSelected">False:Library,Project Ini file  True:Choose in dialog</param>
        /// <returns>True: Success, False: Failure</returns>
        public bool GetGIDASCIIProjectCpuType(string asciiFilePath, out string cpuType, out bool userSelected)
        {
            userSelected = false;
            // STEP 1: Get CPU type from header information
            ProjectImport projectIO = new ProjectImport(null);
            bool ret = projectIO.GetCpuType(asciiFilePath, out cpuType, out userSelected);
            if (!ret)
            {
                // STEP 2: Show an error message if the CPU type could not be read
                string errorMsg = StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_SHOW_LIB_LOG_TITLE);
                string tittleName = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(errorMsg, tittleName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // GetCpuType can succeed and still leave an empty CPU type; that case returns
                // false without showing a message box.
                if (string.Empty == cpuType)
                {
                    return false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Decoding the library.
        /// </summary>
        /// <param name="unpackedFilePath">Unpacked file path.</param>
        /// <param name="outputFilePath">Export the path of the decrypted file.</param>
        /// <param name="tempFolder">Temporary folder.</param>
        /// <param name="skipBody">Skip body decryption flag.(This value is returned from the decryption process)</param>
        /// <returns>True: Decrypted success, False: Decrypted failure</returns>
        public bool DecodingLibrary(string unpackedFilePath, out string outputFilePath, string tempFolder, out bool skipBody)
        {
            skipBody = false;

            // Decoding
            DES des = new DES();
            if (!des.Unpack(unpackedFilePath, out outputFilePath, tempFolder, out skipBody))
            {
                string errorMsg = StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_SHOW_LIB_LOG_TITLE);
                string tittleName = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(errorMsg, tittleName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// CreateIlMilNetworkList
        /// </summary>
        /// <param name="Xml">IL body xml</param>
        /// <param name="ilNetworkList">The Ilnetwork list</param>
        /// <returns>True:Success, False:Failed</returns>
        private bool CreateIlMilNetworkList(string Xml, out List<IlMilNetwork> ilNetworkList)
        {
            // The list is created before parsing, so callers get an empty list, not null, even
            // when parsing fails.
            ilNetworkList = new List<IlMilNetwork>();

            Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.Gxw2IlBodyParser parser = new Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.Gxw2IlBodyParser();
            bool ret = false;
            using (StringReader reader = new StringReader(Xml))
            {
                ret = parser.Parse(reader);
                if (ret)
                {
                    int parseLine = 0;
                    int parsePosition = 0;
                    int networkStart = 0;
                    NetworkType newworkType = NetworkType.IL;
                    string label = string.Empty;

                    // The loop runs one step past the last body object (i == m) so the text after
                    // the final LABEL/SUBROUTINE/SUBEND marker still becomes a network; in that
                    // extra step networkEnd is the end of the Xml string.
                    for (int i = 0, m = parser.BodyObjects.Count; i <= m; i++)
                    {
                        Gxw2IlBodyObject bodyObj = null;
                        int networkEnd;

                        if (i < m)
                        {
                            // The network bodies are separated at the position of the character of LABEL or SUBROUTINE, SUBEND.
                            bodyObj = parser.BodyObjects[i];

                            // Walks forward line by line to the start of the marker's line;
                            // parseLine and parsePosition carry over between markers, so body
                            // objects must come in ascending line order. If a "\n" is missing,
                            // IndexOf returns -1 and parsePosition falls back to 0.
                            for (; parseLine < bodyObj.Line; parseLine++)
                            {
                                parsePosition = Xml.IndexOf("\n", parsePosition) + 1;
                            }

                            // Example: a marker on the line starting at offset 40 with Column 3
                            // gives networkEnd 43, so the network that precedes it covers offsets
                            // networkStart through 42.
                            networkEnd = parsePosition + bodyObj.Column;
                        }
                        else
                        {
                            networkEnd = Xml.Length;
                        }

                        // Extract the body string.
                        if (networkEnd != 0)
                        {
                            IlMilNetwork ilNetwork = new IlMilNetwork();
                            ilNetwork.NetType = newworkType;
                            ilNetwork.Label = label;
                            // Set the starting line position to calculate the address of each object.
                            ilNetwork.LinePosition = parseLine - 1;
                            ilNetwork.NetworkBody = Xml.Substring(networkStart, networkEnd - networkStart);
                            ilNetworkList.Add(ilNetwork);
                        }

                        if (i < m)
                        {
                            // The next network starts right after the marker text; the network
                            // type and label set below apply to the network that follows, not to
                            // the one just added.
                            networkStart = networkEnd + bodyObj.Length;
                            if (bodyObj.Type == Gxw2IlBodyObject.ObjectType.Label)
                            {
                                // Store the label of following network
                                label = Xml.Substring(networkEnd, bodyObj.Length);
                                // Skip the line feed code.
                                networkStart++;
                            }
                            else
                            {
                                // After SUBROUTINE the following networks are IL_SUBROUTINE; after
                                // any other non-label marker they are MIL until the next such
                                // marker.
                                newworkType = bodyObj.Type == Gxw2IlBodyObject.ObjectType.SUBROUTINE ? NetworkType.IL_SUBROUTINE : NetworkType.MIL;
                                label = string.Empty;
                            }
                        }
                    }
                }
            }

            return ret;
        }


        /// <summary>
        ///  Convert Il to FBD
        /// </summary>
        /// <param name="localLabel">Local label information</param>
        /// <param name="gxw2CpuName">The GXW2 CPU name</param>
        /// <param name="Xml">The IL body xml</param>
        /// <param name="dicReplacedInstruction">The replaced instruction dictionary</param>
        /// <returns>True:Success, False:Failed</returns>
        public bool ConvertIlToFbdLd(AbstractLabelDatabase localLabel, string gxw2CpuName, ref string Xml, ref Dictionary<string, string> dicReplacedInstruction)
        {
            // Separate the network body.
            List<IlMilNetwork> ilMilNetworkList;
            if (!this.CreateIlMilNetworkList(Xml, out ilMilNetworkList))
            {
                return false;
            }

            {
                XmlExportManager xmlExportManager = new XmlExportManager(true);
                xmlExportManager.IsGidImport = false;
                xmlExportManager.DicReplacedInstruction = dicReplacedInstruction;
                List<LdFbdNetwork> fbdNetworkList = new List<LdFbdNetwork>();

                TextReader reader = null;

                // Load Operand library.
                xmlExportManager.GidLibraryReader = new GidMLibSLib(false);
                // The libraries are loaded by the GXW2 CPU name before the parsers are built,
                // because the MIL parser is given this reader while the IL parser gets none.
                xmlExportManager.GidLibraryReader.ImportLibs(gxw2CpuName);

                // Create a parser.
                IlMilParserBase ilParser = IlMilParserBase.CreateParser(IlMilParserBase.ParserType.IL, (GidMLibSLib)null);
                IlMilParserBase milParser = IlMilParserBase.CreateParser(IlMilParserBase.ParserType.MIL, xmlExportManager.GidLibraryReader);
                IlMilParserBase parser;

                // IL -> FBD
                ILBodyConverter converter = new ILBodyConverter(xmlExportManager, null, localLabel);

                int networkNo = 0;
                IlMilBodyImport ilMilBodyImport = new IlMilBodyImport();

                // Check CPU Type 
                if (gxw2CpuName.Trim().StartsWith(CPU_TYPE_FX_PREFIX))
                {
                    ImportCommon.CpuType = CpuType.FX5U;
                }
                else
                {
                    ImportCommon.CpuType = CpuType.R120;
                }

                foreach (IlMilNetwork ilMilNetwork in ilMilNetworkList)
                {
                    networkNo++;
                    LdFbdNetwork ladderNetwork = new LdFbdNetwork();
                    ladderNetwork.NetType = NetworkType.FBD;
                    ladderNetwork.Label = ilMilNetwork.Label;
                    // The network is added before its body is checked, so every IL network keeps
                    // its own slot and number even when its body is empty or fails to parse.
                    fbdNetworkList.Add(ladderNetwork);

                    if (string.IsNullOrWhiteSpace(ilMilNetwork.NetworkBody))
                    {
                        // If the IL body is empty
                        converter.ConvertIlToFbdNetwork(new FbdObject(BaseObject.ObjType.EMPTY_OBJ, 0), ref fbdNetworkList);
                        continue;
                    }

                    // Replace the address of IEC member instruction.
                    ilMilBodyImport.ConvertIECAddressesToMELSEC(ref ilMilNetwork.NetworkBody);

                    using (reader = new StringReader(ilMilNetwork.NetworkBody))
                    {
                        parser = NetworkType.IL == ilMilNetwork.NetType ? ilParser : milParser;
                        parser.Parse(reader);

                        // A parse failure does not stop the conversion; the raw body is shown as
                        // an error network and the method still returns true.
                        if (IlMilParserBase.ParserResult.ParserResultType.Ok != parser.Result.ResultType || null == parser.Root)
                        {
                            // Display the error body in the fbd/ld network if the parse is failure
                            converter.CreateErrorIndicationNetwork(ilMilNetwork.NetworkBody, ref fbdNetworkList);
                            continue;
                        }

                        converter.ConvertIlToFbdNetwork(parser.Root, ref fbdNetworkList);
                    }

                }

                // Create the body xml form the converted fbd list
                body ilBody = new body();
                // Xml is replaced only after every network has been converted; if the split fails,
                // the method returns false and leaves Xml unchanged.
                Xml = ilBody.CreateXmlFromIlConversion(xmlExportManager, fbdNetworkList);
            }

            return true;
        }

        /// <summary>
        /// Convert GID ascii project file to GXW2 project xml file.
        /// </summary>
        /// <param name="asciiFilePath">The GID ascii file path before convert.</param>
        /// <param name="outputXml">The GXW2 project xml file path after convert.</param>
        /// <param name="isLibrary">The project is library or not.</param>
        /// <param name="skipBody">Skipped the body information</param>
        /// <returns>True: Success, False: Failed</returns>
        public bool ConvertProgram(
            string asciiFilePath,
            string outputXml,
            bool isLibrary,
            bool skipBody)
        {
            bool isSucceeded = true;

            // Create and initialize all dialogs needed by this function.
            ShareStandardProgressAdapter progressDialog = InitializeProgressAdapter();

            // Create file writer.
            ProgressLogger logger = new ProgressLogger(asciiFilePath);

            // Cancel only sets a flag and changes the process name; the running steps check
            // CancelButtonPressed themselves, so the work stops only where they look at it.
            progressDialog.DialogResultEvent += delegate(object sender, DialogResultEventArgs e)
            {
                if (DialogResult.Cancel == e.DialogResult)
                {
                    progressDialog.ProcessName = StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_CANCELING_PROCESS);
                    progressDialog.CancelButtonPressed = true;
                }
            };

            logger.InitializeOutputWindow();
            logger.Write(string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_START_TIME), System.DateTime.Now.ToString("G")), false);

            try
            {
                // Import project from GID ascii.
                ProjectImport importGidAscii = new ProjectImport(logger);
                Project project = new Project();

                // The folder always ends with a backslash because the importer takes it as a
                // directory prefix.
                string folder = Path.GetDirectoryName(outputXml) + @"\";

                isSucceeded = importGidAscii.Import(
                    asciiFilePath,
                    project,
                    folder,
                    isLibrary,
                    skipBody);

                // Check and update the duplicated elements(STRUCTURE/TYPE/UNION) in the project.
                importGidAscii.CheckDuplicatedElements(project);

                if (isSucceeded)
                {
                    // Export the XML file.
                    ProjectExport projectExport = new ProjectExport();
                    isSucceeded = projectExport.Export(project, outputXml, progressDialog);

                    // Import the XML file.
                    if (isSucceeded && !progressDialog.CancelButtonPressed)
                    {
                        isSucceeded = this.ImportXml(outputXml, logger, progressDialog);
                        progressDialog.Value = 100;
                    }
                }

                // check the canceled and display logs.
                if (progressDialog.CancelButtonPressed)
                {
                    logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_CANCELED), false);
                    logger.SetMainType(ProjectElementType.Project);
                    logger.Write(LogType.Warning, 0, StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_CANCELED), false);
                }

                logger.UpdateOutputWindow();
            }
            catch (System.OutOfMemoryException)
            {
                logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_OUTOFMEMORY), false);
                logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_CONVERSION_INTERRUPTION) + @" Out of memory", true);
                isSucceeded = false;
            }
            catch (System.InvalidOperationException e) when (e.InnerException is System.OutOfMemoryException)
            {
                // The exception originated in an out of memory exception; any other one is
                // reported as unexpected below.
                logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_OUTOFMEMORY), false);
                logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_CONVERSION_INTERRUPTION) + @" Out of memory", true);
                isSucceeded = false;
            }
            catch (System.Exception e)
            {
                logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_UNEXPECTED), false);
                logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_CONVERSION_INTERRUPTION) + @" " + e.Message, true);
                isSucceeded = false;
            }
            finally
            {
                // Need to close file writer in order to rename (error or cancel) to normal file.
                logger.Close();
                CloseProgressAdapter(progressDialog);
            }

            return isSucceeded;
        }

        /// <summary>
        /// Convert melsec ladder body to xml
        /// </summary>
        /// <param name="bodyId">Body id</param>
        /// <param name="ldb">Label database</param>
        /// <param name="blocks">Ladder blocks</param>
        /// <param name="bNormalizedXml">True - normalized, False - normal</param>
        /// <param name="option">Body import option.</param>
        /// <param name="rowsizeDb">Row sizing database</param>
        /// <param name="outputXml">Output body xml</param>
        /// <returns>True - success, False - failure</returns>
        public bool ConvertMelsecLdProgram(ulong bodyId, AbstractLabelDatabase ldb, IEnumerable<LadderBlockGrid> blocks, bool bNormalizedXml, uint option, Dictionary<Id, int> rowsizeDb, out string outputXml)
        {
            bool success = true;
            outputXml = string.Empty;

            // Create and initialize all dialogs needed by this function.
            ShareStandardProgressAdapter progressDialog = InitializeProgressAdapter(true);

            try
            {
                // Create file writer.
                ProgressLogger logger = new ProgressLogger(string.Empty);

                // Melsec ladder body import
                MelsecLdBodyImport bodyImporter;
                if (bNormalizedXml)
                {
                    // Normalized body
                    bodyImporter = new MelsecLdBodyImportNormalized(bodyId, ldb, logger, option);
                }
                else
                {
                    // Non-normalized body
                    bodyImporter = new MelsecLdBodyImport(bodyId, ldb, logger, option);
                }

                MelsecLdBody ldBody = new MelsecLdBody(bodyId, blocks);

                success = bodyImporter.Import(ldBody);

                // Export from GXW3 data structure to XML.
                if (success)
                {
                    BodyExport bodyExporter = new BodyExport();
                    success = bodyExporter.Export(ldBody, out outputXml, progressDialog);
                }

                // Update row sizes
                if (success)
                {
                    // Row sizes are updated only after a successful export, so rowsizeDb is left
                    // as it was when any earlier step fails.
                    success = bodyImporter.UpdateRowSize(rowsizeDb);
                }
            }
            catch (System.OutOfMemoryException)
            {
                success = false;
            }
            catch (System.Exception)
            {
                // Any other exception, one wrapped in an InvalidOperationException too, fails the
                // export the same way.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Create and initialize the progress dialog adapter.
        /// </summary>
        /// <param name="hide">Hide dialog. True:hide dialog, false:show dialog.</param>
        /// <returns>ShareProgressAdapter type instance.</returns>
        private ShareStandardProgressAdapter InitializeProgressAdapter(bool hide = false)
        {
            // Create and initialize the ShareProgressAdapter instance.
            ShareStandardProgressAdapter shareProgressAdapter = new ShareStandardProgressAdapter((Form)null);
            shareProgressAdapter.Minimum = 0;
            shareProgressAdapter.Maximum = 100;
            shareProgressAdapter.Value = 0;
            shareProgressAdapter.Title = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            shareProgressAdapter.ProcessName = StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_NOW_LOADING);

            ShareStandardProgressAdapter ret = shareProgressAdapter;
            if (!hide)
            {
                // The dialog is shown only when it is not hidden, but the later settings are still
                // applied to a hidden adapter.
                ret.Show(false);
            }

            ret.Enable = true;
            ret.CancelButtonVisible = true;
            ret.SystemMenuVisible = false;
            return ret;
        }

        /// <summary>
        /// Close progress dialog
        /// </summary>
        /// <param name="progressDialog">The target dialog</param>
        private void CloseProgressAdapter(ShareStandardProgressAdapter progressDialog)
        {
            progressDialog.Enable = false;
            progressDialog.Close();
            progressDialog = null;
        }

        /// <summary>
        /// Import an exported xml file.
        /// </summary>
        /// <param name="xmlFilePath">The file path to be imported.</param>
        /// <param name="logger">The file writer of the import/export log. (TaskResultWriter)</param>
        /// <param name="progressDialog">The progress dialog adapter for displaying project conversion progress and canceling.</param>
        /// <returns>Result.
        /// True: Success.
        /// False: Failure.</returns>
        private bool ImportXml(string xmlFilePath, ProgressLogger logger, ShareStandardProgressAdapter progressDialog)
        {
            bool result = true;

            logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_PARSER_LOG), true);

            // Write the xml log.
            logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_PARSER_XML), false);

            IXmlImportExport xmlImportController;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IXmlImportExport>(out xmlImportController);

            // Import as an external file.
            xmlImportController.SetProgressDialog(progressDialog);
            XmlImportErrors xmlLog = default(XmlImportErrors);
            ResultCode ret = xmlImportController.Import(
                xmlFilePath,
                XmlImportFlags.XIE_IF_REPLACE_MELSEC_XML_CONVERTER_IMPORT,
                XmlImportModes.XIE_IM_PROJECTEXPLORER,
                ref xmlLog,
                false);
            // The progress dialog is detached after the import so the shared import service does
            // not keep a reference to it.
            xmlImportController.SetProgressDialog((ShareStandardProgressAdapter)null);

            //// MELSEC_XML_CONVERTER_RETURNED
            if ((xmlLog & XmlImportErrors.XIE_ERR_MELSEC_XML_CONVERTER_RETURNED) != 0)
            {
                logger.Write(LogType.Warning, 0, StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_PARSER_ERROR1), false);
            }

            // A result other than success after a user cancel is not written as an error.
            if (!progressDialog.CancelButtonPressed && ret != ResultCode.eSUCCESS)
            {
                logger.Write(LogType.Error, 0, StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_PARSER_ERROR2) + ret.ToString(), true);
                logger.Write(LogType.Error, 0, StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_PARSER_ERROR3) + xmlLog.ToString("G"), true);

                // Write the process interrupt log for the project.
                logger.SetMainType(ProjectElementType.Project);
                logger.Write(LogType.Error, 0, StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_PARSER_INTERRUPT), false);
                result = false;
            }

            logger.Write(StringResource.Instance.GetString(GXW3StringID.IDS_EXT_CONVERTER_PARSER_LOG_END), true);

            return result;
        }
    }
}
