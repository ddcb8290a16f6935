namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Serialization;
    using Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter;
    using Mileria.GXW3.Controller.Project.Managed.XmlImportExport;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
    using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib;
    using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser;
    using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects;

    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute(Namespace = "http://www.plcopen.org/xml/tc6_0201", IsNullable = false)]
    public class body
    {
        /// <summary>
        /// PLCopen default namespace.
        /// </summary>
        private const string PlcOpenDefaultNamespace = "http://www.plcopen.org/xml/tc6_0201";

        /// <summary>
        /// Explicit String with XmlnsAttribute used by Converter for determining pure GIDMlLibSLib Ladders to be converted.
        /// </summary>
        private static readonly string PlcOpenDefaultNamespaceInclXmlns = string.Format("xmlns=\"{0}\"", PlcOpenDefaultNamespace);

        /// <summary>
        /// Available Instructions for Import of Transition from External file(s).
        /// </summary>
        public static readonly IList<string> TranAvailInst = new ReadOnlyCollection<string>(new List<string>()
        {
            "^(LD|AND|OR)(F|P)[I]?(_M)$",
            "^(ME)(F|P)(_M)$",
            "^(LD|AND|OR)(_|_E|_STRING_|D_)(EQ|GE|GT|LE|LT|NE)(_M)$",
            "^(@)(AND|OR)(_E)?-\\d+$",
            "^INV_M$",
            "^TRAN$"
        });

        /// <summary>
        /// Flag for IL Translation where RST/SET/OUT converted to TRAN
        /// </summary>
        [XmlIgnore]
        public bool IsTransition;

        private object itemField;

        private ItemChoiceType itemElementNameField;

        private addDataData[] addDataField;

        private System.Xml.XmlElement documentationField;

        private string worksheetNameField;

        private string globalIdField;

        /// <summary>
        /// Package of Reading Ladder
        /// </summary>
        /// <param name="manager">XmlExportManager instance.</param>
        /// <param name="body">Class that contains the body of the XML.</param>
        /// <param name="pou">The Pou to be exported.</param>
        public void ReadContent(XmlExportManager manager, Body body, Pou pou)
        {
            if (body is IlMilBody)
            {
                List<LdFbdNetwork> ldFbdNetworkList;
                this.ReadIlContent(manager, body, pou, out ldFbdNetworkList);
                this.CreateXmlFromIlConversion(manager, ldFbdNetworkList);
            }
            else if (body is StBody)
            {
                this.Item = XmlExportUtility.CreateFormattedTextElement(manager, (body as StBody).Content);
                this.ItemElementName = ItemChoiceType.ST;
            }
            else if (body is LdFbdBody)
            {
                this.ConvertOutToTran((body as LdFbdBody).NetworkList, false);
                this.CheckInstructionsOfTransition(manager, (body as LdFbdBody).NetworkList);

                StringWriter sw = new StringWriter();
                XmlWriterSettings settings = new XmlWriterSettings() { Indent = true, Encoding = new UTF8Encoding(false), NamespaceHandling = NamespaceHandling.OmitDuplicates };
                XmlWriter xWriter = XmlWriter.Create(sw, settings);
                xWriter.WriteStartDocument();

                projectTypesPou gxw2Pou = null;
                this.SerializeForGxw2Gxw3Conversion(manager, pou, body, xWriter, out gxw2Pou);

                xWriter.WriteEndDocument();
                xWriter.Flush();
                xWriter.Close();

                string source = sw.ToString();

                // Convert using Gxw2LdFbdPouBodyConverter
                if (new Gxw2LdFbdPouBodyConverter() { ProgressLogger = manager.ProgressLogger, CommonString = new CommonString(), IsGidImport = true }.ConvertPouBody(ref source, (int)((body as LdFbdBody).nextId)))
                {
                    this.Item = this.GetGraphicBody<bodyLD>(manager, source);
                }

                this.ItemElementName = ItemChoiceType.LD;
                this.WorksheetName = "WorkSheet";
            }
            else if (body is SfcBody)
            {
                bodySFC bodySfc = new bodySFC();
                bodySfc.ReadContent(manager, body as SfcBody);
                this.Item = bodySfc;
                this.ItemElementName = ItemChoiceType.SFC;
            }
            else if (body is MelsecLdBody)
            {
                this.ReadContent(manager, body as MelsecLdBody);
                this.addData = new List<addDataData>() 
                {
                    XmlExportUtility.WriteAddData<bodyProperties>((body as MelsecLdBody).BodyProperties, null, "http://www.vendor.example/xml/bodyProperties", ref manager.BodyPropertiesSerializer),
                    XmlExportUtility.WriteAddData<bodyMLD2>((body as MelsecLdBody).AddData, null, "http://www.vendor.example/xml/bodyMLD2", ref manager.MelsecLdBodyDataSerializer)
                }.ToArray();
                this.WorksheetName = "WorkSheet";
            }
        }

        /// <summary>
        /// Package of Reading IL
        /// </summary>
        /// <param name="manager">XmlExportManager instance.</param>
        /// <param name="body">Class that contains the body of the XML.</param>
        /// <param name="pou">The Pou to be exported.</param>
        /// <param name="networkList">Output network list.</param>
        public void ReadIlContent(XmlExportManager manager, Body body, Pou pou, out List<LdFbdNetwork> networkList)
        {
            networkList = new List<LdFbdNetwork>();

            if (manager.ProgressLogger != null)
            {
                // Conversion of IL to FBD should only happen when ProgressLogger is not null, since it'll be used for logging errors.
                TextReader tr = null;

                if (manager.GidLibraryReader == null)
                {
                    manager.GidLibraryReader = new GidMLibSLib(true);
                    string cpuType = string.IsNullOrEmpty(manager.ProjectData.Param.CpuType) ? "Q06H" : manager.ProjectData.Param.CpuType; // set default cpuType
                    manager.GidLibraryReader.ImportLibs(cpuType);
                }

                IlMilParserBase ilParser = IlMilParserBase.CreateParser(IlMilParserBase.ParserType.IL, null);
                IlMilParserBase milParser = IlMilParserBase.CreateParser(IlMilParserBase.ParserType.MIL, manager.GidLibraryReader);

                IlMilParserBase parser = null;
                ILBodyConverter ilBodyConverter = new ILBodyConverter(manager, pou, null);

                int networkIndex = 0;
                foreach (IlMilNetwork entry in (body as IlMilBody).networkList)
                {
                    networkIndex++;
                    if (entry.NetType == NetworkType.FBD)
                    {
                        manager.SetProcessStatus(LogType.Warning, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.StrId_1000346), networkIndex, pou.Name), entry.LinePosition, -1);
                        continue;
                    }

                    LdFbdNetwork ldfbdNetwork = new LdFbdNetwork()
                    {
                        NetType = NetworkType.FBD,
                        Title = entry.Title,
                        Label = entry.Label,
                        LinePosition = (int)(entry.LinePosition - 1)
                    };

                    networkList.Add(ldfbdNetwork);

                    if (string.IsNullOrWhiteSpace(entry.NetworkBody))
                    {
                        // Add NilInstruction as an empty network (instead of crashing the parser)
                        ilBodyConverter.ConvertIlToFbdNetwork(new FbdObject(BaseObject.ObjType.NilInstruction, 0), ref networkList);
                        continue;
                    }

                    using (tr = new StringReader(entry.NetworkBody))
                    {
                        if (NetworkType.IL == entry.NetType)
                        {
                            parser = ilParser;
                        }
                        else if (NetworkType.MIL == entry.NetType)
                        {
                            parser = milParser;
                        }

                        if (null != parser)
                        {
                            parser.Parse(tr);

                            if (IlMilParserBase.ParserResult.ParserResultType.Ok == parser.Result.ResultType && null != parser.Root)
                            {
                                ilBodyConverter.ConvertIlToFbdNetwork(parser.Root, ref networkList);
                            }
                            else
                            {
                                ilBodyConverter.CreateErrorIndicationNetwork(entry.NetworkBody, ref networkList);
                                this.SetParserErrorStatus(manager, parser, networkIndex, entry.LinePosition, ilBodyConverter.localId - 1);
                            }
                        }

                        parser = null;
                    }
                }

                this.ConvertOutToTran(networkList, true);
                this.CheckInstructionsOfTransition(manager, networkList);
            }
        }

        /// <summary>
        /// Set process status based on the parser results.
        /// </summary>
        /// <param name="manager">Contains information about the current project.</param>
        /// <param name="parser">Parser whiches result is being checked.</param>
        /// <param name="networkNumber">Network number where the parser error occured.</param>
        /// <param name="linePosition">Position where the parser error occured.</param>
        /// <param name="refId">Id where the parser error occured.</param>
        private void SetParserErrorStatus(XmlExportManager manager, IlMilParserBase parser, int networkNumber, int linePosition, int refId)
        {
            string status = string.Empty;
            switch (parser.Result.ResultType)
            {
                case IlMilParserBase.ParserResult.ParserResultType.UnhandledParserException:
                    status = Singleton<StringResource>.Instance.GetString(GXW3StringID.StrId_1000338);
                    break;

                case IlMilParserBase.ParserResult.ParserResultType.UnhandledBuilderException:
                    status = Singleton<StringResource>.Instance.GetString(GXW3StringID.StrId_1000339);
                    break;

                case IlMilParserBase.ParserResult.ParserResultType.ParserFailure:
                    status = Singleton<StringResource>.Instance.GetString(GXW3StringID.StrId_1000340);
                    break;

                case IlMilParserBase.ParserResult.ParserResultType.BuilderFailure:
                    status = Singleton<StringResource>.Instance.GetString(GXW3StringID.StrId_1000341);
                    break;
            }

            manager.SetProcessStatus(LogType.Warning, string.Format(status, networkNumber, parser.Result.Line, parser.Result.Column), linePosition, refId);
        }

        /// <summary>
        /// process converter
        /// </summary>
        /// <param name="manager">Pou's XmlExportManager instance</param>
        /// <param name="networkList">Network list from converter.</param>
        /// <returns>Converted XML.</returns>
        public string CreateXmlFromIlConversion(XmlExportManager manager, List<LdFbdNetwork> networkList)
        {
            using (StringWriter serialize = new StringWriter())
            {
                XmlWriterSettings settings = new XmlWriterSettings() { Indent = true, Encoding = new UTF8Encoding(false), NamespaceHandling = NamespaceHandling.OmitDuplicates };
                XmlWriter xWriter = XmlWriter.Create(serialize, settings);
                xWriter.WriteStartDocument();
                body gxw2Body = new body();
                gxw2Body.ReadContent(manager, networkList);
                manager.BodySerializer.Serialize(xWriter, gxw2Body);
                xWriter.WriteEndDocument();
                xWriter.Flush();
                xWriter.Close();

                string source = serialize.ToString();
                this.Item = this.GetGraphicBody<bodyLD>(manager, source, false);
                this.ItemElementName = ItemChoiceType.LD;
                this.WorksheetName = "WorkSheet";

                int index = source.IndexOf(PlcOpenDefaultNamespaceInclXmlns, StringComparison.Ordinal);
                if (index != -1)
                {
                    source = source.Remove(index, PlcOpenDefaultNamespaceInclXmlns.Length);
                }

                return source;
            }
        }

        /// <summary>
        /// Package of Converting OUT to TRAN (Memory Print Transition)
        /// </summary>
        /// <param name="networkList">Network list after converted.</param>
        /// <param name="calledFromIl">If called from IL or LD</param>
        private void ConvertOutToTran(IList<LdFbdNetwork> networkList, bool calledFromIl)
        {
            if (this.IsTransition && networkList != null && networkList.Count > 0)
            {
                // Find the element output to transform to TRAN
                LdFbdBox lastFunctionOut = networkList.Last().NetworkBody.OfType<LdFbdBox>().LastOrDefault(b => { return ((b.Type == BoxType.Coil) || ((b.Type == BoxType.VarOut))); });
                if (lastFunctionOut != null)
                {
                    // Rename Coil to Function TRAN()
                    lastFunctionOut.Type = BoxType.F;

                    lastFunctionOut.Top -= (calledFromIl) ? 4 : 1;
                    lastFunctionOut.Bottom = lastFunctionOut.Top + 8;

                    lastFunctionOut.Name = string.Empty;
                    lastFunctionOut.FunctionType = "TRAN";
                    lastFunctionOut.Right = lastFunctionOut.Left + 13;

                    Pin s = new Pin()
                    {
                        Name = "s",
                        PinType = PinType.Input,
                        RefLocalId = lastFunctionOut.RefLocalId,
                        SignalConf = lastFunctionOut.SignalConf,
                        Hidden = false,
                        FormalParameter = lastFunctionOut.FormalParameter
                    };

                    lastFunctionOut.RefLocalId = -1;
                    lastFunctionOut.SignalConf = BoxSignalConf.Normal;
                    lastFunctionOut.Pins.Add(s);
                }
            }
        }

        /// <summary>
        /// Checks function instructions of a network to determine which standard instructions are allowed for transition.
        /// Display Error in Process Dialog for not allowed instructions.
        /// </summary>
        /// <param name="manager">Xml Export Manager object.</param>
        /// <param name="ldFbdNetworkList">A list containing the converted Networks.</param>
        private void CheckInstructionsOfTransition(XmlExportManager manager, IList<LdFbdNetwork> ldFbdNetworkList)
        {
            if (this.IsTransition && ldFbdNetworkList.Count == 1)
            {
                List<LdFbdBox> functionList = ldFbdNetworkList.First().NetworkBody.OfType<LdFbdBox>().Where(box => box.Type == BoxType.F).ToList();

                foreach (LdFbdBox func in functionList.ToList())
                {
                    bool isAllowedFunction = false;
                    foreach (string pattern in TranAvailInst.ToList())
                    {
                        if (Regex.Match(func.FunctionType.ToUpperInvariant(), pattern).Success)
                        {
                            isAllowedFunction = true;
                            break;
                        }
                    }

                    if (!isAllowedFunction)
                    {
                        manager.SetProcessStatus(LogType.Error, string.Format(Singleton<StringResource>.Instance.GetString(GXW3StringID.StrId_1000232), func.FunctionType), func.LinePosition, func.LocalId);
                    }
                }
            }
        }

        /// <summary>
        /// Package of Reading Ladder FBD
        /// </summary>
        /// <param name="manager">XmlExportManager instance.</param>
        /// <param name="network">LdFbdNetwork of the POU.</param>
        /// <param name="startId">Beginning id reference for the converter.</param>
        /// <returns>The largest id value for the network.</returns>
        public ulong ReadContent(XmlExportManager manager, LdFbdNetwork network, ulong startId)
        {
            this.Item = this.ReadLdFbdNetwork(manager, network, ref startId);
            this.ItemElementName = ItemChoiceType.LD;
            if (!string.IsNullOrEmpty(network.Title))
            {
                this.WorksheetName = network.Title;
            }

            // add network specific details
            bodyData ldFbdBodyData = new bodyData()
            {
                height = network.Height,
                heightSpecified = true,
                label = network.Label
            };

            this.addData = new List<addDataData>() { XmlExportUtility.WriteGxw2AddData<bodyData>(ldFbdBodyData, null, "addBodyData", ref manager.BodyDataSerializer) }.ToArray();

            return startId;
        }

        /// <summary>
        /// Package of Reading Ladder
        /// </summary>
        /// <param name="manager">XmlExportManager instance.</param>
        /// <param name="networkList">List of Networks consisting the LD/FBD Bodies.</param>
        public void ReadContent(XmlExportManager manager, IList<LdFbdNetwork> networkList)
        {
            this.Item = this.ReadLdFbdNetworkList(manager, networkList);
            this.ItemElementName = ItemChoiceType.LD;
        }

        /// <summary>
        /// Package of MELSEC LD Reading MELSEC Add Data
        /// </summary>
        /// <param name="manager">XmlExportManager instance.</param>
        /// <param name="body">MelsecLdBody instance.</param>
        public void ReadContent(XmlExportManager manager, MelsecLdBody body)
        {
            this.Item = this.ReadMelsecLdNetworkList(manager, body.NetworkList);
            this.ItemElementName = ItemChoiceType.LD;

            // Since we're already done using the ladderblocks and networklist, might as well release the memory for better performance.
            body.LadderBlocks = null;
            body.NetworkList = null;
        }

        /// <summary>
        /// Internal method to parse the <see cref="LdFbdNetwork"/> object into the LD Xml format.
        /// </summary>
        /// <param name="manager">Xml Export Manager object.</param>
        /// <param name="network">LdFbdNetwork object to parse.</param>
        /// <param name="startId">Starting id.</param>
        /// <returns>Body Ld object.</returns>
        private bodyLD ReadLdFbdNetwork(XmlExportManager manager, LdFbdNetwork network, ref ulong startId)
        {
            bodyLD bodyLd = new bodyLD();

            bodyLd.Id = startId;
            bodyLd.ReadContent(manager, network);
            startId = bodyLd.Id;

            return bodyLd;
        }

        /// <summary>
        /// Convert LdFbdNetwork Into PLCOpen XML format.
        /// </summary>
        /// <param name="manager">Xml Export Manager Object.</param>
        /// <param name="networkList">Network list to convert.</param>
        /// <returns>Returns converted ladder.</returns>
        private bodyLD ReadLdFbdNetworkList(XmlExportManager manager, IList<LdFbdNetwork> networkList)
        {
            bodyLD bodyLd = new bodyLD();
            bodyLd.ReadContent(manager, networkList);
            return bodyLd;
        }

        /// <summary>
        /// Convert MELSEC LdFbdNetwork
        /// </summary>
        /// <param name="manager">Xml Export Manager Object.</param>
        /// <param name="networkList">Network List</param>
        /// <returns>Converted bodyLD</returns>
        private bodyLD ReadMelsecLdNetworkList(XmlExportManager manager, IList<LdFbdNetwork> networkList)
        {
            bodyLD bodyLd = new bodyLD() { ImportBlockAddData = true };
            bodyLd.ReadContent(manager, networkList);
            return bodyLd;
        }

        /// <summary>
        /// This method Serializes the class body for gxw2Gxw3 Conversion.
        /// </summary>
        /// <param name="manager">XmlExportManager instance.</param>
        /// <param name="pou">The Pou to be exported.</param>
        /// <param name="body">Class that contains the body of the XML.</param>
        /// <param name="xmlWriter">The xmlWriter used for the serialization.</param>
        /// <param name="gxw2Pou">The projectTypesPou class of gxw2 project.</param>
        /// <returns>returns true if successfully converted.</returns>
        private bool SerializeForGxw2Gxw3Conversion(XmlExportManager manager, Pou pou, Body body, XmlWriter xmlWriter, out projectTypesPou gxw2Pou)
        {
            bool isSuccess = true;

            gxw2Pou = new projectTypesPou();

            gxw2Pou.name = pou.Name;
            gxw2Pou.ReadPouType(manager, pou);

            // read body
            List<body> bodyList = new List<body>();

            LdFbdBody ldFbdBody = body as LdFbdBody;
            if (ldFbdBody != null)
            {
                foreach (LdFbdNetwork network in ldFbdBody.NetworkList)
                {
                    body gxw2Body = new body();
                    ldFbdBody.nextId = gxw2Body.ReadContent(manager, network, ldFbdBody.nextId);
                    bodyList.Add(gxw2Body);
                }

                gxw2Pou.body = bodyList.ToArray();
            }

            manager.ProjectTypesPouSerializer.Serialize(xmlWriter, gxw2Pou);
            xmlWriter.Flush();

            return isSuccess;
        }

        private T GetGraphicBody<T>(XmlExportManager manager, string source, bool addNameSpace = true) where T : class, new()
        {
            T graphicBody;

            if (!string.IsNullOrEmpty(source))
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(addNameSpace ? source.Insert(source.IndexOf(typeof(body).Name, StringComparison.Ordinal) + typeof(body).Name.Length + 1, XmlExportDefines.PlcOpenDefaultNamespaceInclXmlnsWhitespace) : source)))
                {
                    graphicBody = ((body)manager.BodySerializer.Deserialize(reader)).Item as T;
                }
            }
            else
            {
                graphicBody = new T();
            }

            return graphicBody;
        }
        
        [XmlElement("FBD", typeof(bodyFBD))]
        [XmlElement("IL", typeof(System.Xml.XmlElement))]
        [XmlElement("LD", typeof(bodyLD))]
        [XmlElement("SFC", typeof(bodySFC))]
        [XmlElement("ST", typeof(System.Xml.XmlElement))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }

            set
            {
                this.itemField = value;
            }
        }

        [XmlIgnore()]
        public ItemChoiceType ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }

            set
            {
                this.itemElementNameField = value;
            }
        }

        [XmlArrayItem("data", IsNullable = false)]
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

        [XmlAttribute()]
        public string WorksheetName
        {
            get
            {
                return this.worksheetNameField;
            }

            set
            {
                this.worksheetNameField = value;
            }
        }

        [XmlAttribute(DataType = "ID")]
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
