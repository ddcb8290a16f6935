/*
 * Rewrites the XML of a ladder-diagram body so that its device names, instruction names and jump
 * labels fit the target format. Each public entry point loads the XML and asks the hardware-info
 * service whether the product supports FXV. It then runs either the FXV or the standard device
 * pass and command-name pass, then a quote-replacement pass, and then registers jump labels as
 * local labels before saving the document back into the caller's string. The passes share a static
 * command-name table built on first construction, plus the local-device ranges and code-generator
 * adapter held by the base class. On the FXV path they also share a device list created once per
 * instance. The FXV device overrides strip leading zeros, call the base conversion, and keep the
 * original text when the base changed nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Settings;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Gxw3SystemException = Mileria.GXW3.Exception.Managed.Gxw3SystemException;
using ServiceProvider = Mileria.GXW3.ServiceBus.Managed.ServiceProvider;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// Adds XML-level passes on top of CircuitBlockConverter, and overrides several of its
    /// per-device string conversions that those passes call.
    /// </summary>
    internal class DiagramXmlConverter : CircuitBlockConverter
    {
        /// <summary>
        /// A typeName value containing any of these characters is treated as a symbolic instruction
        /// name and is rewritten through the regex symbol table in ConvertCommandSymbol.
        /// </summary>
        private readonly char[] ConvertSymbol = { 
            '$', '+', '-', '*', '/', '<', '>', '='
        };
        /// <summary>
        /// Contact and coil paths are absolute under /body/LD, while the expression and typeName
        /// paths below match nodes anywhere in the document.
        /// </summary>
        protected const string ContactLabelNameXPath = "/body/LD/contact/variable";
        protected const string CoilLabelNameXpath = "/body/LD/coil/variable";
        protected const string VariableLabelNameXpath = "//expression";
        protected const string ComandNameXpath = "//@typeName";
        /// <summary>
        /// Label and jump paths select attributes; an attribute's InnerText is its value, so the
        /// device passes rewrite these label names in place.
        /// </summary>
        protected const string JumpLabelXpath = "/body/LD/label/@label";
        protected const string JumpXpath = "/body/LD/jump/@label";
        /// <summary>
        /// Matches a T, C or ST prefix, one of S, C or N, and 1 to 7 digits, for example "TS12" or
        /// "CN1234567". Only ConvertLocalDevice uses it.
        /// </summary>
        protected const string DeviceStr = @"(T|C|ST)[SCN]\d{1,7}";
        /// <summary>
        /// AddJumpLabelToLocalLabel starts from this element and walks up to the enclosing POU to
        /// find the local label table.
        /// </summary>
        protected ulong m_elementID;
        /// <summary>コマンドの置き換えテーブル</summary>
        protected static Dictionary<string, string> m_cnvFbFunTable;
        /// <summary>
        /// Set on the first FXV run, so m_szIDevice is created only once per instance; later calls
        /// keep the same list instead of replacing it.
        /// </summary>
        private bool m_bInit;
        
        public DiagramXmlConverter(Domain.Managed.Lang.AbstractLabelDatabase ldb,
                                   CodeGeneratorAdapter.CodeGeneratorAdapter codeGeneratorAdapter,
                                   List<RangeDR> stListLocalDevRange,
                                   bool bUseLocalDev,
                                   ulong bodyElementId)
            : base(ldb, codeGeneratorAdapter, stListLocalDevRange, bUseLocalDev)

        {
            m_elementID = bodyElementId;
            // The table is static and shared by all instances, so only the first construction
            // builds it. Keys and values have '.' turned into '_', the form the names take in
            // typeName attributes. Entries whose output is OUT_SM4095 are dropped. ToDictionary
            // throws ArgumentException if two entries give the same key after the replacement, so
            // the concatenated tables must not repeat a pre-conversion name.
            if (m_cnvFbFunTable == null)
            {
                m_cnvFbFunTable = new Dictionary<string, string>();
                m_cnvFbFunTable =
                    OtherDefs.CmdCnvTable_KPAGE.
                        Concat(OtherDefs.CmdCnvTable_KPEXE).
                        Concat(OtherDefs.CmdCnvTable_KSTCT1).
                        Concat(OtherDefs.CmdCnvTable_KBUFFM).
                        Concat(OtherDefs.CmdCnvTable_KSHOW).
                        Concat(OtherDefs.CmdCnvTable_KDBUG).
                        Concat(OtherDefs.CmdCnvTable_KCHRDL).
                        Concat(OtherDefs.CmdCnvTable_KCHAN).
                        Concat(OtherDefs.CmdCnvTable_KWATCH).
                        Concat(OtherDefs.CmdCnvTable_KPROG).
                        Concat(OtherDefs.CmdCnvTable_KOTHER1).
                        Concat(OtherDefs.CmdCnvTable_KFX).
                        Concat(OtherDefs.CmdCnvTable_KQN).
                        Concat(OtherDefs.CmdCnvTable_KSTCT2).
                        Concat(OtherDefs.ExCmdCnvTable_KLS).
                        Concat(OtherDefs.ExCmdCnvTable_KLG).
                        Concat(OtherDefs.ExCmdCnvTable_KLLK).
                        Concat(OtherDefs.ExCmdCnvTable_KLLD).

                        Concat(OtherDefs.FbFunCnvTable).
                        Concat(OtherDefs.MMDFbFunCnvTable).
                        Concat(OtherDefs.MMDFbFunCnvTable_IlConvert).
                        Concat(OtherDefs.FbFunCnvTable_M2).
                        Where(c => c.szAftCnvIL != OUT_SM4095 /* Const for OCI.DLL compatibility */).
                        ToDictionary(cmd => cmd.szPreCnvIL.Replace('.', '_'), cmd => cmd.szAftCnvIL.Replace('.', '_'));
            }
        }

        /// <summary>
        /// Change device name to program numerical
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="dicReplacedInstruction"></param>
        public bool ConvertToGXW3Data(ref string xml, ref Dictionary<string, string> dicReplacedInstruction)
        {
            // get PLC type
            var serviceProvider = new ServiceProvider();
            IHWInfoProvider hwinfoProvider;
            // The hardware-info provider is fetched fresh on each call and is used only for the
            // FXV support query below.
            serviceProvider.ProvideService(out hwinfoProvider);

            // A result of exactly 1 selects the FXV passes here, and enables ConvertIDevice after
            // saving. Any other value runs the standard passes and skips ConvertIDevice.
            int bRet = hwinfoProvider.GetSupportInfo(1 /*PMINFOID_PRODUCT*/, 7600 /*GXW3H_HASU_PRODUCT_INFO_FXVERSION_SUPPORT*/);
            // store string data
            var strIlTmp = string.Copy(xml);
            try
            {
                // update string data
                var xmlDoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the
                // input refers to.
                xmlDoc.XmlResolver = null;
                // Malformed input throws XmlException here. It is caught below, which leaves xml
                // as the caller passed it.
                xmlDoc.LoadXml(strIlTmp);

                // change device name
                if (1 == bRet /*PRODUCTINFO_FXVERSION_SUPPORT*/)
                {
                    // m_szIDevice is created only on the FXV path, before ConvertDeviceFXV runs.
                    if (!m_bInit)
                    {
                        m_bInit = true;
                        m_szIDevice = new List<string>();
                    }
                    xmlDoc = ConvertDeviceFXV(xmlDoc);
                }
                else
                {
                    // The standard device pass applies local-device, SD, G10000-over and pointer
                    // conversions.
                    xmlDoc = ConvertDevice(xmlDoc);
                }

                // change command name
                if (1 == bRet /*PRODUCTINFO_FXVERSION_SUPPORT*/)
                {
                    // The FXV command pass uses its own combined table, rebuilt on every call, and
                    // does not record replacements in dicReplacedInstruction.
                    xmlDoc = ConvertCommandNameFXV(xmlDoc);
                }
                else
                {
                    // Only this path fills dicReplacedInstruction, keyed by the name before
                    // replacement.
                    xmlDoc = ConvertCommandName(xmlDoc, ref dicReplacedInstruction);
                }

                // change invariable parts
                xmlDoc = ConvertInvariableParts(xmlDoc);
                // Runs after the device passes, so each label is registered under its converted
                // name. The pass reads the document but does not change it.
                AddJumpLabelToLocalLabel(xmlDoc);

                // return changed string
                using (var sw = new StringWriter())
                {
                    // Setting this just before Save stops Save from indenting the output.
                    // Whitespace already dropped by LoadXml is not restored.
                    xmlDoc.PreserveWhitespace = true;
                    xmlDoc.Save(sw);
                    // The caller's string is replaced only here, so an XmlException from any
                    // earlier pass leaves it untouched.
                    xml = sw.ToString();
                }

                if (1 == bRet)
                {
                    // By this point xml already holds the converted text, so a false result still
                    // leaves the caller with the rewritten string.
                    if (!ConvertIDevice())
                    {
                        return false;
                    }
                }
            }
            catch (XmlException)
            {
                // Only XmlException is caught; any other exception from the passes reaches the
                // caller.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Change device name to program numerical
        /// </summary>
        /// <param name="xml"></param>
        /// <returns>True:Success, False:Failure</returns>
        public bool ConvertToGXW3DataFromGID(ref string xml)
        {
            // get PLC type
            var serviceProvider = new ServiceProvider();
            IHWInfoProvider hwinfoProvider;
            // Runs the same steps as ConvertToGXW3Data, with an extra typeName pass and no
            // ConvertIDevice step at the end.
            serviceProvider.ProvideService(out hwinfoProvider);

            int bRet = hwinfoProvider.GetSupportInfo(1 /*PMINFOID_PRODUCT*/, 7600 /*GXW3H_HASU_PRODUCT_INFO_FXVERSION_SUPPORT*/);
            // store string data
            var strIlTmp = string.Copy(xml);
            try
            {
                // update string data
                var xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // A parse failure leaves xml unchanged and returns false through the catch below.
                xmlDoc.LoadXml(strIlTmp);

                // change device name
                if (1 == bRet /*PRODUCTINFO_FXVERSION_SUPPORT*/)
                {
                    if (!m_bInit)
                    {
                        m_bInit = true;
                        m_szIDevice = new List<string>();
                    }
                    xmlDoc = ConvertDeviceFXV(xmlDoc);
                }
                else
                {
                    xmlDoc = ConvertDevice(xmlDoc);
                }

                // change command name
                if (1 == bRet /*PRODUCTINFO_FXVERSION_SUPPORT*/)
                {
                    xmlDoc = ConvertCommandNameFXV(xmlDoc);
                }
                else
                {
                    // This entry point has no parameter for the replaced names, so it records them
                    // in a local dictionary and then discards them.
                    var dicReplacedInstruction = new Dictionary<string, string>();
                    xmlDoc = ConvertCommandName(xmlDoc, ref dicReplacedInstruction);
                }
                // Runs on both paths, after the path-specific command pass, and removes one
                // leading '€' from each typeName value.
                xmlDoc = ConvertCommandNameGid(xmlDoc);

                // change invariable parts
                xmlDoc = ConvertInvariableParts(xmlDoc);
                // Label registration reads label attributes only after the device passes have
                // rewritten them.
                AddJumpLabelToLocalLabel(xmlDoc);

                // return changed string
                using (var sw = new StringWriter())
                {
                    xmlDoc.PreserveWhitespace = true;
                    xmlDoc.Save(sw);
                    xml = sw.ToString();
                }
            }
            catch (XmlException)
            {
                return false;
            }
            // On the FXV path m_szIDevice is still created here, but it is left for
            // ConvertToGXW3Data to process.
            return true;
        }

        /// <summary>
        /// Change device name
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        protected XmlDocument ConvertDevice(XmlDocument xmlDoc)
        {
            // ed is reused for every node. ChangeEDevCodeEX refills it for each name it
            // recognizes, and names it rejects are left unchanged.
            CEDevName ed = new CEDevName();

            // The union selects contact and coil variables, every expression, and label and jump
            // attributes, with each node visited once.
            foreach (XmlNode deviceNode in SelectDataFromXml(xmlDoc, ContactLabelNameXPath, CoilLabelNameXpath, VariableLabelNameXpath, JumpLabelXpath, JumpXpath))
            {
                if (m_CodeGeneratorAdapter.ChangeEDevCodeEX(deviceNode.InnerText, ed))
                {
                    if (m_bUseLocalDev)
                    {
                        // The local-device conversion runs first. The checks below still use
                        // ed.DevCode from the original name, but they convert the text that this
                        // step produced.
                        deviceNode.InnerText = ConvertLocalDevice(ed.DevCode, deviceNode.InnerText);
                    }

                    // check device change
                    if (169/*DD_SD*/ == ed.DevCode ||
                         145/*DC_SD*/ == ed.DevCode)
                    {
                        // At most one of these three conversions runs for a name, chosen by the
                        // device code.
                        deviceNode.InnerText = ConvertSMSD(ed.DevCode, deviceNode.InnerText);
                    }
                    else if (171/*DD_FXG10000OVER*/ == ed.DevCode)
                    {
                        deviceNode.InnerText = base.ConvertU3EnG10000Over(ed.DevCode, deviceNode.InnerText);
                    }
                    else if (208 /*DD_POINTER*/ == ed.DevCode)
                    {
                        deviceNode.InnerText = base.ConvertLocalPointerDevice(ed.DevCode, deviceNode.InnerText);
                    }
                }
            }
            return xmlDoc;
        }

        /// <summary>
        /// Covert local device name
        /// </summary>
        /// <param name="ucDivCode"></param>
        /// <param name="szILCode"></param>
        /// <returns></returns>
        protected override string ConvertLocalDevice(byte ucDivCode, string szILCode)
        {
            /*手続き内宣言デバイスへの変更80~99、180~199*/
            if ((144 /*DD_M*/ == ucDivCode)
             || (148 /*DD_L*/ == ucDivCode)
             || (168 /*DD_D*/ == ucDivCode)
             || (193 /*DD_ST*/ == ucDivCode)
             || (192 /*DD_T*/ == ucDivCode)
             || (194 /*DD_C*/ == ucDivCode)
             || (196 /*DD_CSE*/ == ucDivCode)
             || (195 /*DD_CC*/ == ucDivCode)
             || (197 /*DD_CN*/ == ucDivCode)
             || (199 /*DD_CTYPEE*/ == ucDivCode)
             || (198 /*DD_CSC*/ == ucDivCode)
             || (200 /*DD_CTYPEC*/ == ucDivCode))
            {
                // Only names containing a timer- or counter-style match can become local; names in
                // the listed families with no such match go to the base conversion.
                var devName = Regex.Match(szILCode, DeviceStr);
                if (!devName.Success)
                {
                    return base.ConvertLocalDevice(ucDivCode, szILCode);
                }
                var devNum = devName.Value;
                byte devCode = ucDivCode;
                // Maps a code to the family whose range entry applies. For example, code 193 (ST)
                // and code 192 (T) are both looked up under 194, and 195 and 196 are looked up
                // under 197.
                switch (devCode)
                {
                    case 192/*T*/:
                    case 193/*ST*/:
                        devCode = 194/*C*/;
                        break;
                    case 195/*CC*/:
                    case 196/*CS*/:
                        devCode = 197/*CN*/;
                        break;
                    case 198/*C_TIMER_SCAN*/:
                    case 199/*C_TIMER_ENABLE*/:
                        devCode = 200/*C_TIMER*/;
                        break;
                    default:
                        break;
                }
                // SingleOrDefault throws if the list holds more than one entry for the code. A
                // result whose ucDeviceCode is 0 is treated as having no range.
                var rangeDR = m_stListLocalDevRange.SingleOrDefault(obj => obj.ucDeviceCode == devCode);
                if (rangeDR.ucDeviceCode != 0 && CheckLocalDevice(rangeDR, devNum))
                {
                    // Every DeviceStr match in the name is replaced by "#" plus the first match.
                    // For example, "TS12" becomes "#TS12" when CheckLocalDevice accepts it.
                    return System.Text.RegularExpressions.Regex.Replace(szILCode, DeviceStr, "#" + devNum);
                }
                // A device outside the local range, or with no range entry, keeps its original
                // name.
                return szILCode;
            }
            return szILCode;
        }

        /// <summary>
        /// Rewrites each typeName value. CCOM and CCOMP become COM and COMP. Any other name found
        /// in the static table is replaced only when the hardware-info service reports the target
        /// as a built-in FBD instruction, that is, when the check does not return -1. A name that
        /// then contains a ConvertSymbol character goes through ConvertCommandSymbol. Each change
        /// is logged in dicReplacedInstruction, the first entry per key wins, and logging is
        /// skipped when the dictionary is null.
        /// </summary>
        protected System.Xml.XmlDocument ConvertCommandName(System.Xml.XmlDocument xmlDoc, ref Dictionary<string, string> dicReplacedInstruction)
        {
            XmlNodeList comNameList = SelectDataFromXml(xmlDoc, ComandNameXpath);

            // change command name
            IHWInfoProvider hwinfoProvider;
            new ServiceProvider().ProvideService(out hwinfoProvider);
            foreach (XmlNode comNode in comNameList)
            {
                // CCOM and CCOMP are handled before the table lookup and never reach the symbol
                // step.
                if ("CCOM" == comNode.Value)
                {
                    comNode.Value = "COM";
                }
                else if ("CCOMP" == comNode.Value)
                {
                    comNode.Value = "COMP";
                }
                else
                {
                    string strFnBlkTmp = "";
                    // TryGetValue sets strFnBlkTmp to null on a miss, but it is read only inside
                    // the success branch.
                    if (m_cnvFbFunTable.TryGetValue(comNode.Value, out strFnBlkTmp))
                    {
                        int check = hwinfoProvider.CheckBuildinInstructionName(
                            InstructionKind.NoType,
                            ProgramLanguageType.FBD,
                            strFnBlkTmp);
                        if (check != -1)
                        {
                            if (dicReplacedInstruction != null)
                            {
                                if (!dicReplacedInstruction.ContainsKey(comNode.Value))
                                {
                                    // The key is the name before this replacement, so a later
                                    // occurrence of the same instruction does not overwrite the
                                    // first mapping.
                                    dicReplacedInstruction.Add(comNode.Value, strFnBlkTmp);
                                }
                            }
                            comNode.Value = strFnBlkTmp;
                        }
                    }
                    // This checks the value after any table replacement, so a symbol in a replaced
                    // name is also converted and is logged under that replaced name.
                    if (comNode.Value.IndexOfAny(ConvertSymbol) != -1)
                    {
                        string ConvertOSymbol = "";
                        ConvertOSymbol = ConvertCommandSymbol(comNode.Value);
                        if (dicReplacedInstruction != null)
                        {
                            if (!dicReplacedInstruction.ContainsKey(comNode.Value))
                            {
                                dicReplacedInstruction.Add(comNode.Value, ConvertOSymbol);
                            }
                        }
                        comNode.Value = ConvertOSymbol;
                    }
                }
            }
            return xmlDoc;
        }

        /// <summary>
        /// Change variable part
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        protected System.Xml.XmlDocument ConvertInvariableParts(System.Xml.XmlDocument xmlDoc)
        {
            // Every expression element is handled, wherever it sits. For example, the text "AB"
            // wrapped in double quotes becomes 'AB' in single quotes.
            foreach (XmlNode variableNode in SelectDataFromXml(xmlDoc, VariableLabelNameXpath))
            {
                variableNode.InnerText = variableNode.InnerText.Replace("\"", "\'");
            }
            return xmlDoc;
        }

        /// <summary>
        /// Convert jump and label information to local label
        /// </summary>
        /// <param name="xmlDoc"></param>
        protected void AddJumpLabelToLocalLabel(XmlDocument xmlDoc)
        {
            // Label definitions only; jump targets are not registered here.
            XmlNodeList IdeviceNodeList = SelectDataFromXml(xmlDoc, JumpLabelXpath);

            try
            {
                // When there are no labels, the entity store is never opened.
                if (IdeviceNodeList.Count != 0)
                {
                    ILocalLabel ldb = null;
                    using (var provider = new EntityProvider())
                    {
                        // Walks up from the body's parent to the nearest IPou. If none is found,
                        // the method returns without adding labels.
                        IElement elem = provider.FindElement(m_elementID).Parent;
                        while (elem != null)
                        {
                            if (elem is IPou)
                            {
                                break;
                            }
                            elem = elem.Parent;
                        }
                        if (elem == null)
                        {
                            return;
                        }
                        // The first LocalLabel descendant of that POU receives the new rows.
                        ldb = elem.FindFirstDescendant(Types.LocalLabel) as ILocalLabel;
                    }
                    // Events are held while rows are added and are fired together afterwards.
                    ldb.EventHold();
                    var ced = new CEDevName();

                    // 手続きローカルラベルの追加
                    foreach (XmlNode IdeviceNode in IdeviceNodeList)
                    {
                        // '#' is trimmed from both ends only for the device check. Names that
                        // parse as devices are skipped, and the others are added as VAR rows of
                        // integer class under their untrimmed value.
                        if (!(m_CodeGeneratorAdapter.ChangeEDevCodeEX(IdeviceNode.Value.Trim(new [] { '#' }), ced)))
                        {
                            ldb.AddNewRow(VARTYPE_GROUP.VARTYPE_VAR
                                          , ClassTypeID.ClassType_Integer
                                          , 11
                                          , IdeviceNode.Value, "", "");
                        }
                    }
                    ldb.HoldingEventFire(true);
                    ldb.EventAutoFire();
                }
            }
            catch (Gxw3SystemException)
            {
                //手続きが見つからない場合例外が上がるがなにもせず飲み込む
            }
        }
        /// <summary>
        /// Joins the paths into one XPath union. SelectNodes returns each node once in document
        /// order, so a node matched by two paths is processed only once.
        /// </summary>
        private XmlNodeList SelectDataFromXml(XmlDocument xmlDoc, params string[] xpaths)
        {
            string xpath = string.Join("|", xpaths);
            return xmlDoc.SelectNodes(xpath);
        }

        /// <summary>
        /// Tries the symbol table in order, and the first pattern that matches wins. Every
        /// occurrence of that match's "conv" group text in the name is replaced by the entry's
        /// output. If no pattern matches, the name is returned unchanged.
        /// </summary>
        private string ConvertCommandSymbol(string comName)
        {
            foreach (OtherDefs.ConvertTable convertTable in OtherDefs.FbFunSymbolCnvTable)
            {
                // 変換テストのマッチング検索
                Match regMatch = System.Text.RegularExpressions.Regex.Match(comName, convertTable.szPreCnvIL);

                // データが見つからない場合処理をスキップ
                if (!regMatch.Success)
                {
                    continue;
                }

                comName = comName.Replace(regMatch.Groups["conv"].Value, convertTable.szAftCnvIL);
                break;
            }
            return comName;
        }

        /// <summary>
        /// Delegates to the base conversion without changing its result.
        /// </summary>
        protected override string ConvertSMSD(byte ucDivCode, string szILCode)
        {
            string iResult = base.ConvertSMSD(ucDivCode, szILCode);
            return iResult;
        }

        /// <summary>
        /// Change device name (for FXV)
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        protected XmlDocument ConvertDeviceFXV(XmlDocument xmlDoc)
        {
            var vCnvTable = OtherDefs.VCnvTable;
            // Matches V, any leading zeros and the next single digit. For example, "V03" gives
            // groups V and 3, so the lookup key is "V3"; for "V0" the zeros group is empty and the
            // key is "V0".
            var regV = @"(V)0*(\d)";
            Match regMatch;
            CEDevName ed = new CEDevName();

            // change device name
            foreach (XmlNode deviceNode in SelectDataFromXml(xmlDoc, ContactLabelNameXPath, CoilLabelNameXpath, VariableLabelNameXpath, JumpLabelXpath, JumpXpath))
            {
                bool bIsNotUntyped = false;
                // Names the adapter rejects skip both the family conversion and the V step.
                if (m_CodeGeneratorAdapter.ChangeEDevCodeEX(deviceNode.InnerText, ed))
                {
                    // not use local label
                    if (deviceNode.InnerText.ToUpper(GXW3CultureInfo.CurrentCulture) == deviceNode.InnerText)
                    {
                        if (144 /*DD_M*/ == ed.DevCode)
                        {
                            deviceNode.InnerText = ConvertM(ed.DevCode, deviceNode.InnerText);
                        }
                        else if (168 /*DD_D*/ == ed.DevCode)
                        {
                            deviceNode.InnerText = ConvertD(ed.DevCode, deviceNode.InnerText);
                        }
                        else if (
                            (197 /*DD_CN*/ == ed.DevCode) ||
                            (196 /*DD_CS*/ == ed.DevCode) ||
                            (195 /*DD_CC*/ == ed.DevCode))
                        {
                            // The typed prefix is reduced to plain C before ConvertC and added
                            // back afterwards according to the device code. For example, "CS10"
                            // with code 196 becomes "C10", goes through ConvertC, and then every
                            // "C" becomes "CS".
                            if (deviceNode.InnerText.Contains("CS") || deviceNode.InnerText.Contains("CC"))
                            {
                                deviceNode.InnerText = deviceNode.InnerText.Replace("CS", "C");
                                deviceNode.InnerText = deviceNode.InnerText.Replace("CC", "C");
                            }
                            else if (deviceNode.InnerText.Contains("CN"))
                            {
                                // The flag records that the name was written CN, so code 197 gets
                                // CN back only in that case; a plain C name stays C.
                                bIsNotUntyped = true;
                                deviceNode.InnerText = deviceNode.InnerText.Replace("CN", "C");
                            }

                            deviceNode.InnerText = ConvertC(ed.DevCode, deviceNode.InnerText);
                            if (196 /*DD_CS*/ == ed.DevCode)
                            {
                                deviceNode.InnerText = deviceNode.InnerText.Replace("C", "CS");
                            }
                            else if (195 /*DD_CC*/ == ed.DevCode)
                            {
                                deviceNode.InnerText = deviceNode.InnerText.Replace("C", "CC");
                            }
                            else if (197 /*DD_CN*/ == ed.DevCode)
                            {
                                if (bIsNotUntyped == true)
                                {
                                    deviceNode.InnerText = deviceNode.InnerText.Replace("C", "CN");
                                }
                            }
                        }
                        else if (
                            (194 /*DD_C*/ == ed.DevCode) ||
                            (193 /*DD_ST*/ == ed.DevCode) ||
                            (192 /*DD_T*/ == ed.DevCode))
                        {
                            // Same strip-and-restore scheme for timers, using TS, TC and TN around
                            // ConvertT.
                            if (deviceNode.InnerText.Contains("TS") || deviceNode.InnerText.Contains("TC"))
                            {
                                deviceNode.InnerText = deviceNode.InnerText.Replace("TS", "T");
                                deviceNode.InnerText = deviceNode.InnerText.Replace("TC", "T");
                            }
                            else if (deviceNode.InnerText.Contains("TN"))
                            {
                                bIsNotUntyped = true;
                                deviceNode.InnerText = deviceNode.InnerText.Replace("TN", "T");
                            }

                            deviceNode.InnerText = ConvertT(ed.DevCode, deviceNode.InnerText);
                            if (193 /*DD_ST*/ == ed.DevCode)
                            {
                                deviceNode.InnerText = deviceNode.InnerText.Replace("T", "TS");
                            }
                            else if (192 /*DD_T*/ == ed.DevCode)
                            {
                                deviceNode.InnerText = deviceNode.InnerText.Replace("T", "TC");
                            }
                            else if (194 /*DD_C*/ == ed.DevCode)
                            {
                                if (bIsNotUntyped == true)
                                {
                                    deviceNode.InnerText = deviceNode.InnerText.Replace("T", "TN");
                                }
                            }
                        }
                        else if (205 /*DD_V*/ == ed.DevCode)
                        {
                            deviceNode.InnerText = ConvertV(ed.DevCode, deviceNode.InnerText);
                        }
                        else if (171/*DD_FXG10000OVER*/ == ed.DevCode)
                        {
                            deviceNode.InnerText = ConvertUnGn(ed.DevCode, deviceNode.InnerText);
                        }
                        else if (153/*FD_SCDEV*/ == ed.DevCode || 220/*FD_SFCD*/ == ed.DevCode)
                        {
                            // The SFC conversion receives only the text, not the device code.
                            deviceNode.InnerText = ConvertSFCDeviceForFXV(deviceNode.InnerText);
                        }
                        else if (209/*DD_I*/ == ed.DevCode)
                        {
                            deviceNode.InnerText = ConvertI(ed.DevCode, deviceNode.InnerText);
                        }
                    }
                    //FXVデバイス変換
                    if (deviceNode.InnerText.Contains("V") && (223 /*DD_VDEV*/ != ed.DevCode))
                    {
                        // variable device(V*)
                        regMatch = System.Text.RegularExpressions.Regex.Match(deviceNode.InnerText, regV);
                        if (regMatch.Success)
                        {
                            var regTmp = regMatch.Groups[1].Value + regMatch.Groups[2].Value;
                            // The table is scanned from its last entry backwards, so if a key
                            // appears twice, the later entry wins.
                            for (int iCnt = vCnvTable.Length - 1; 0 <= iCnt; iCnt--)
                            {
                                if (string.Equals(regTmp,vCnvTable[iCnt].szPreCnvIL))
                                {
                                    // Replaces every occurrence of the matched text, leading zeros
                                    // included, with the table's output.
                                    deviceNode.InnerText = deviceNode.InnerText.Replace(regMatch.Value, vCnvTable[iCnt].szAftCnvIL);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return xmlDoc;
        }
        /// <summary>
        /// Removes exactly one leading '€' from each typeName value, for example "€ABC" becomes
        /// "ABC". Null and empty values are skipped.
        /// </summary>
        protected System.Xml.XmlDocument ConvertCommandNameGid(System.Xml.XmlDocument xmlDoc)
        {
            XmlNodeList comNameList = SelectDataFromXml(xmlDoc, ComandNameXpath);
            foreach (XmlNode commandNode in comNameList)
            {
                if (!String.IsNullOrEmpty(commandNode.Value) && commandNode.Value[0] == '€')
                {
                    commandNode.Value = commandNode.Value.Substring(1);
                }
            }
            return xmlDoc;
        }

        /// <summary>
        /// Change command name (for FXV)
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        protected XmlDocument ConvertCommandNameFXV(XmlDocument xmlDoc)
        {
            // Command conversion
            OtherDefs.ConvertTable[] CmdCnvTable = OtherDefs.CmdCnvTable_KPAGE
                                                   .Concat(OtherDefs.CmdCnvTable_KPEXE)
                                                   .Concat(OtherDefs.CmdCnvTable_KDATRN)
                                                   .Concat(OtherDefs.CmdCnvTable_KDATDL_FBD_P1)
                                                   .Concat(OtherDefs.CmdCnvTable_KSTCT1)
                                                   .Concat(OtherDefs.CmdCnvTable_KBUFFM)
                                                   .Concat(OtherDefs.CmdCnvTable_KSHOW)
                                                   .Concat(OtherDefs.CmdCnvTable_KDBUG)
                                                   .Concat(OtherDefs.CmdCnvTable_KCHRDL_P1)
                                                   .Concat(OtherDefs.CmdCnvTable_KSPFCT_P1)
                                                   .Concat(OtherDefs.CmdCnvTable_KCHAN)
                                                   .Concat(OtherDefs.CmdCnvTable_KWATCH_P1)
                                                   .Concat(OtherDefs.CmdCnvTable_KPROG)
                                                   .Concat(OtherDefs.CmdCnvTable_KOTHER1)
                                                   .Concat(OtherDefs.CmdCnvTable_KFX_P1)
                                                   .Concat(OtherDefs.CmdCnvTable_KQN)
                                                   .Concat(OtherDefs.CmdCnvTable_KSTCT2)
                                                   .Concat(OtherDefs.FbFunCnvTable_P1)
                                                   .Concat(OtherDefs.CmdCnvTable_KREFF)
                                                   .Concat(OtherDefs.CmdCnvTable_KSFC)
                                                   .Concat(OtherDefs.MMDFbFunCnvTable_P1)
                                                   .Concat(OtherDefs.CmdCnvTable_KPERIPHERALS).Concat(OtherDefs.MMDFbFunCnvTable_P1_IlConvert).ToArray();

            // change command name
            foreach (XmlNode comNode in SelectDataFromXml(xmlDoc, ComandNameXpath))
            {
                // Symbolic names skip the table lookup and go only through ConvertCommandSymbol.
                if (comNode.Value.IndexOfAny(ConvertSymbol) != -1)
                {
                    comNode.Value = ConvertCommandSymbol(comNode.Value);
                }
                else
                {
                    // Keys are compared after '.' becomes '_'. SingleOrDefault throws if two
                    // entries in the combined table give the same key.
                    var cmdCnvTable =
                        CmdCnvTable.SingleOrDefault(obj => obj.szPreCnvIL.Replace(".", "_") == comNode.Value);

                    // A null output marks a name not found in the table. That name, and any name
                    // mapped to OUT_SM4095, keeps its value.
                    if (cmdCnvTable.szAftCnvIL != null &&
                        cmdCnvTable.szAftCnvIL != OUT_SM4095
                        /* Const for OCI.DLL compatibility */)
                    {
                        // A SQRT result is written as SQRT_E before the '.' replacement.
                        if (cmdCnvTable.szAftCnvIL == "SQRT")
                            cmdCnvTable.szAftCnvIL = "SQRT_E";
                        comNode.Value = cmdCnvTable.szAftCnvIL.Replace(".", "_");
                    }
                }
            }

            return xmlDoc;
        }

        // For check text. This is not text in XML.
        // In XML :  "M0000000" and "#M0000000" and "CADDM0000000",, but not "M0" and "#M0" and "CADDM0", 
        //  so this is ignored.
        private string ConvertDevAddr(string DevName)
        {
            // Strips leading zeros after a device prefix while keeping at least one digit. For
            // example, "M0000012" becomes "M12", "M0000000" becomes "M0", and "CADDM0000000"
            // becomes "CADDM0".
            string regZero = @"([TCMDVIU][CSN]?)0+(\d+)";
            foreach (Match regMatch in System.Text.RegularExpressions.Regex.Matches(DevName, regZero))
            {
                if (regMatch.Success)
                {
                    string regTmp = regMatch.Groups[1].Value + regMatch.Groups[2].Value;
                    // Replaces every occurrence of the matched text in the name, not just the
                    // matched position.
                    DevName = DevName.Replace(regMatch.Value, regTmp);
                }
            }
            return DevName;
        }
        /// <summary>
        /// Converts a zero-stripped copy through the base. If the base changed it, the base result
        /// is returned; otherwise the original text, zeros included, is kept, so an unconverted
        /// "M0005" stays "M0005" rather than "M5".
        /// </summary>
        protected override string ConvertM(byte ucDivCode, string szILCode)
        {
            string noZeroCode = ConvertDevAddr(szILCode);
            string newCode = base.ConvertM(ucDivCode, noZeroCode);
            if (!noZeroCode.Equals(newCode)) return newCode;
            return szILCode; 
        }
        /// <summary>
        /// Same zero-stripping wrapper as ConvertM, around base.ConvertD.
        /// </summary>
        protected override string ConvertD(byte ucDivCode, string szILCode)
        {
            string noZeroCode = ConvertDevAddr(szILCode);
            string newCode = base.ConvertD(ucDivCode, noZeroCode);
            if (!noZeroCode.Equals(newCode)) return newCode;
            return szILCode;
        }
        /// <summary>
        /// Same wrapper around base.ConvertC. ConvertDeviceFXV calls it after reducing CS, CC or CN
        /// to C.
        /// </summary>
        protected override string ConvertC(byte ucDivCode, string szILCode)
        {
            string noZeroCode = ConvertDevAddr(szILCode);
            string newCode = base.ConvertC(ucDivCode, noZeroCode);
            if (!noZeroCode.Equals(newCode)) return newCode;
            return szILCode; 
        }
        /// <summary>
        /// Same wrapper around base.ConvertT. ConvertDeviceFXV calls it after reducing TS, TC or TN
        /// to T.
        /// </summary>
        protected override string ConvertT(byte ucDivCode, string szILCode)
        {
            string noZeroCode = ConvertDevAddr(szILCode);
            string newCode = base.ConvertT(ucDivCode, noZeroCode);
            if (!noZeroCode.Equals(newCode)) return newCode;
            return szILCode;
        }
        /// <summary>
        /// Same wrapper around base.ConvertV. The V table step in ConvertDeviceFXV then sees this
        /// result.
        /// </summary>
        protected override string ConvertV(byte ucDivCode, string szILCode)
        {
            string noZeroCode = ConvertDevAddr(szILCode);
            string newCode = base.ConvertV(ucDivCode, noZeroCode);
            if (!noZeroCode.Equals(newCode)) return newCode;
            return szILCode;
        }
        /// <summary>
        /// Same wrapper around base.ConvertUnGn, used for code 171 on the FXV path.
        /// </summary>
        protected override string ConvertUnGn(byte ucDivCode, string szILCode)
        {
            string noZeroCode = ConvertDevAddr(szILCode);
            string newCode = base.ConvertUnGn(ucDivCode, noZeroCode);
            if (!noZeroCode.Equals(newCode)) return newCode;
            return szILCode;
        }
        /// <summary>
        /// Same wrapper around base.ConvertI, used for code 209 on the FXV path.
        /// </summary>
        protected override string ConvertI(byte ucDivCode, string szILCode)
        {
            string noZeroCode = ConvertDevAddr(szILCode);
            string newCode = base.ConvertI(ucDivCode, noZeroCode);
            if (!noZeroCode.Equals(newCode)) return newCode;
            return szILCode;
        }
    }
}
