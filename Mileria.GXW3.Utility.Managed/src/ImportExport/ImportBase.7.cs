namespace Mileria.GXW3.Utility.Managed.ImportExport {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    using Mileria.GXW3.Domain.Managed;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Mil;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.Controller.Project.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;
    using Mileria.GXW3.Utility.Managed.Translator.Mil;
    using Mileria.GXW3.Utility.Managed.Translator.Parser;
    using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    /// <summary>
    /// Class used for import 
    /// </summary>
    public partial class ImportBase : IDisposable {
        /// <summary>
        /// Culture name
        /// </summary>
        private string m_szCultureName = string.Empty;

        /// <summary>
        /// Target CPU type
        /// </summary>
        private string m_szCPUType = string.Empty;

        /// <summary>
        /// Translated code list status
        /// </summary>
        private bool m_bGXW3CodeList = true;

        /// <summary>
        /// Variable cache
        /// </summary>
        private Dictionary<string, Variable> m_variableCache = new Dictionary<string, Variable>();
        /// <summary>
        /// Caches the back-end string produced by GetConstDeviceString per input text. Only
        /// non-empty results are stored, so unresolved strings are translated again on every call.
        /// </summary>
        private Dictionary<string, string> m_ConstDeviceStringCache = new Dictionary<string, string>();

        /// <summary>
        /// Created with the instance; nothing shown here hands it to the translators.
        /// </summary>
        private ServiceBus.Managed.ServiceProvider m_serviceProvider = new ServiceBus.Managed.ServiceProvider();

        /// <summary>
        /// Convert filter code and return import error code
        /// </summary>
        /// <param name="szListCode">List code of instrcution</param>
        /// <param name="iIndex">Index of instruction</param>
        /// <param name="CoilList">List of coil</param>
        /// <returns>Error code</returns>
        protected ImportErrorCode GetCoilMilOperatorForLdTrue(List<string> szListCode, int iIndex, List<string> CoilList) {
            // An index at or past the end of the list yields Success, so callers may probe one
            // step beyond the last instruction without a range check.
            if (iIndex < szListCode.Count) {
                string strInstruction = szListCode.ElementAt(iIndex);
                // Reaching the FB or FUN block end marker means no more output coils follow, so
                // the scan for this block stops with Success.
                if (strInstruction.Equals(ConstString.StatementFBBlockEnd, StringComparison.OrdinalIgnoreCase)
                    || strInstruction.Equals(ConstString.StatementFUNBlockEnd, StringComparison.OrdinalIgnoreCase)) {
                    return ImportErrorCode.Success;
                }

                // Text after the first semicolon is a note, so only the part before it is split
                // into mnemonic and operands. For example "MOV K1 'a;note" gives ["MOV", "K1",
                // "'a"].
                List<string> InstructionInfo = SplitWith(strInstruction, ConstChar.Semicolon);
                InstructionInfo = SplitWith(InstructionInfo.First(), ConstChar.WhiteSpaceHalf);

                // StartsWith rather than Equals, so any mnemonic that begins with STB is rejected
                // along with MC and MCR.
                if (InstructionInfo.First().StartsWith(ConstString.InstructionStb, StringComparison.OrdinalIgnoreCase)
                    || InstructionInfo.First().Equals("MC", StringComparison.OrdinalIgnoreCase)
                    || InstructionInfo.First().Equals("MCR", StringComparison.OrdinalIgnoreCase)) {
                    /*Put LDG,LDR or LDTRUE before STB is not allowed.*/
                    return ImportErrorCode.Error_FbFun_Invalid_Instruction_Stb_Mc_Mcr;
                }

                // The operand count passed to the translator is the token count minus the
                // mnemonic. Only instructions that translate to a coil operator are checked; any
                // other instruction returns Success unchanged.
                if (us2mo.Translate(InstructionInfo.First().ToUpper(GXW3CultureInfo.CurrentCulture), InstructionInfo.Count - 1) is MilCoilOperatorArg) {
                    // OUT is excluded on purpose even when it appears in FbFunInstruction, so an
                    // OUT coil always falls through to the LD error below.
                    if (FbFunInstruction.Any(e => { return e.Key.Equals(InstructionInfo.First(), StringComparison.OrdinalIgnoreCase); }) && !InstructionInfo.First().Equals("OUT", StringComparison.OrdinalIgnoreCase)) {
                        // InstructionInfo[1] assumes at least one operand after the mnemonic; a
                        // coil instruction with no operand throws ArgumentOutOfRangeException
                        // here.
                        if (InstructionInfo[1].StartsWith(ConstString.LabelPrefix)) {
                            // The mnemonic and all operands are appended as separate items, not as
                            // one entry per instruction.
                            CoilList.AddRange(InstructionInfo);
                        } else {
                            /*No Label definition With MOV.*/
                            return ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Move;
                        }
                    } else {
                        /*No Label definition With LD.*/
                        return ImportErrorCode.Error_FbFun_OutputParam_Undefined_Label_Ld;
                    }
                }
            }

            return ImportErrorCode.Success;
        }

        /// <summary>
        /// Convert name of variable
        /// </summary>
        /// <param name="szDataType">Type of variable</param>
        /// <returns>Converted name</returns>
        private string ConvertDataType(string szDataType) {
            // LabelBit and LabelSerial are renamed to LabelB and LabelW, ignoring case. Any other
            // name comes back unchanged, in its original case.
            if (szDataType.Equals(VariableType.LabelBit.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                return VariableType.LabelB.ToString();
            }

            if (szDataType.Equals(VariableType.LabelSerial.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                return VariableType.LabelW.ToString();
            }

            return szDataType;
        }

        /// <summary>
        /// Get variable by following text
        /// </summary>
        /// <param name="szText">Device Name</param>
        /// <returns>The Variable</returns>
        protected Variable GetVariable(string szText) {
            // Resolve by cache if any
            if (m_variableCache.ContainsKey(szText)) {
                // A null result from the translator is cached as well, so a text that failed once
                // keeps returning null without another translation.
                return m_variableCache[szText];
            }

            // User string translating
            Variable variable = us2v.Translate(szText);

            // Save to dictionary
            m_variableCache[szText] = variable;
            return variable;
        }

        /// <summary>
        /// Get variable by following text
        /// </summary>
        /// <param name="szText">Device Name</param>
        /// <returns>The Variable</returns>
        protected Variable GetConstDoubleVariable(string szText) {

            // Resolve by cache if any
            if (m_variableCache.ContainsKey(szText) && m_variableCache[szText] is Const<double>) {
                // A cached entry is reused only when it is already Const<double>. Otherwise the
                // text is translated again as ConstDouble and the shared cache entry is
                // overwritten, so later GetVariable calls on the same text get the double form.
                return m_variableCache[szText];
            }

            // User string translating
            Variable variable = us2v.Translate(szText, VariableType.ConstDouble);

            // Save to dictionary
            m_variableCache[szText] = variable;
            return variable;
        }

        /// <summary>
        /// Is out/reset coomand
        /// </summary>
        /// <param name="s">Command text</param>
        /// <returns>true or false</returns>
        public bool IsOutOrResetCommand(string s) {
            // The comparison uses the current culture's upper-casing, not the invariant culture,
            // so culture-specific case rules affect the match.
            if (s.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("OUT") ||
                s.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("OUTH") ||
                s.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("OUTHS") ||
                s.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("RST")) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Whether FUN instruction is generic
        /// </summary>
        /// <param name="s">Instruction</param>
        /// <returns>true if generic</returns>
        public bool IsGenericFun(string s) {
            if (GenericFunInfo.ContainsKey(s)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get device string as escape constant
        /// </summary>
        /// <param name="szDevice">Device string</param>
        /// <returns>Converted device string</returns>
        public string GetConstDeviceString( string szDevice ) {
            // TryGetValue sets result to null on a miss, so this initial value never survives into
            // the code below.
            string result = string.Empty;

            if (m_ConstDeviceStringCache.TryGetValue(szDevice, out result)) {
                return result;
            }

            Variable var = GetVariable(szDevice);
            if (var != null) {
                // Only non-Device AbstractDevice values, such as constants, are sent through the
                // back-end translator. The Boolean words are handled by the branches that follow.
                if( var is AbstractDevice && !(var is Device) ){
                    if (var is Const<float>) {
                        // Float constants are re-read as double before translating, so the
                        // back-end string comes from the double form of the same text.
                        var = GetConstDoubleVariable(szDevice);
                    }
                    DeviceToBackEndInputStringTranslatorOption option = new DeviceToBackEndInputStringTranslatorOption();
                    option.IgnoreBooleanString = true;
                    result = v2BEs.Translate(var, option);
                } else if(string.Compare(szDevice, "TRUE", true, GXW3CultureInfo.CurrentCulture) == 0) {
                    result = DeviceTRUE;
                } else if (string.Compare(szDevice, "FALSE", true, GXW3CultureInfo.CurrentCulture) == 0) {
                    result = DeviceFALSE;
                }
            }

            if (!string.IsNullOrEmpty(result)) {
                // Add is safe from duplicate keys only because the TryGetValue check above ran
                // first. Keep that check ahead of this line.
                m_ConstDeviceStringCache.Add(szDevice, result);
                return result;
            }

            // When nothing resolves, the input text is returned as it is.
            return szDevice;
        }

        /// <summary>
        /// Device strings used for TRUE and FALSE
        /// </summary>
        protected string DeviceTRUE = "SM400";
        /// <summary>
        /// These are instance fields, not constants, so derived importers can replace them, for
        /// example with the safety forms in ConstString.
        /// </summary>
        protected string DeviceFALSE = "SM401";

        /// <summary>
        /// StbNo List
        /// </summary>
        List<long> m_StbNoList = new List<long>();

        /// <summary>
        /// UsedFbFunInstructionId List
        /// </summary>
        List<int> m_usedGenericFbFunInstructionIds = new List<int>();

        /// <summary>
        /// StbNo used in the converted List
        /// </summary>
        List<ulong> m_OldIstBlockIds = new List<ulong>();

        /// <summary>
        /// Check whether the type name is an FB of the MC parts library
        /// </summary>
        /// <param name="typeName">Type name</param>
        /// <returns>true Valid</returns>
        protected bool IsValidMCFBTypeName( string typeName ) {
            bool result = false;
            // The cast assumes FindRoot always returns a root. A null root throws here, while a
            // missing MC parts folder just yields false.
            IElement root = (IElement)entityProvider.FindRoot("Project");
            IElement mcParts = root.FindFirstDescendant(ProjectInfo.Project.Types.MCPartsLibFolder);
            if (mcParts != null) {
                // The match is on name only, ignoring case under the current culture; the first
                // matching FB POU anywhere below the folder is enough.
                result = mcParts.FindDescendants(ProjectInfo.Project.Types.FbPou).Any(data => typeName.Equals(data.Name, GXW3StringComparison.CurrentCultureIgnoreCase));
            }
            return result;
        }
        /// <summary>
        /// Check whether the type name is a FUN of the MC parts library
        /// </summary>
        /// <param name="typeName">Type name</param>
        /// <returns>true Valid</returns>
        protected bool IsValidMCFUNTypeName( string typeName ) {
            bool result = false;
            IElement root = (IElement)entityProvider.FindRoot("Project");
            IElement mcParts = root.FindFirstDescendant(ProjectInfo.Project.Types.MCPartsLibFolder);
            if (mcParts != null) {
                // The same lookup as for FBs, but limited to FUN POUs.
                result = mcParts.FindDescendants(ProjectInfo.Project.Types.FunPou).Any(data => typeName.Equals(data.Name, GXW3StringComparison.CurrentCultureIgnoreCase));
            }
            return result;
        }

        /// <summary>
        /// Uses its own EntityProvider, disposed on leaving the using block, rather than the
        /// entityProvider field.
        /// </summary>
        private bool IsM2GProject() {
            bool result = false;
            using (EntityProvider provider = new EntityProvider()) {
                IRoot root = provider.FindRoot("Project");
                if (root != null) {
                    // A non-null array is assumed to hold at least one element. Only the first
                    // Project element decides the result; an empty array would throw.
                    IElement[] projects = root.FindDescendants(Project.Types.Project);
                    if (projects != null) {
                        Project.IProject project = (Project.IProject)projects[0];
                        if (Project.PcSeries.M2GSeries == project.PCSeries) {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
    }
}
