/*
 * Builds the pin lists for built-in instructions from hardware-information data, and holds static
 * name tables used when converting instruction-list programs. GetGxw3FunctionPinList resolves a
 * function name to an instruction ID and asks GetGxw3InstructionPinList for the argument pins. It
 * then prepends a hidden return pin and EN/ENO pins, depending on the instruction information.
 * GetGxw3InstructionPinList turns each argument record into a Pin through GetPinTypeFromClassId,
 * dropping arguments whose class ID maps to no direction. All three methods share one lazily
 * obtained IHWInfoProvider held in a static field, while ILConverterData carries only static sets,
 * dictionaries and lists keyed by instruction name.
 */
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Utility.Managed.GIDProgramConverter
{
    /// <summary>
    /// PinList class.
    /// </summary>
    public class PinList
    {
        /// <summary>
        /// Cached provider shared by every static method in PinList; stays null until the property
        /// below is first read.
        /// </summary>
        private static IHWInfoProvider _hwInfoProvider;
        /// <summary>
        /// Lazily acquires the provider on first read. If the service lookup leaves the field null,
        /// later reads call ProvideService again instead of remembering the failure.
        /// </summary>
        private static IHWInfoProvider hwInfoProvider
        {
            get
            {
                if (_hwInfoProvider == null)
                {
                    // A new ServiceProvider is created only for this lookup; the result lands
                    // directly in the static field through the out argument.
                    new ServiceProvider().ProvideService<IHWInfoProvider>(out _hwInfoProvider);
                }
                return _hwInfoProvider;
            }
        }
        /// <summary>
        /// get hardware information to get instruction list
        /// </summary>
        /// <param name="functionTypeName"></param>
        /// <returns></returns>
        public static List<Pin> GetGxw3FunctionPinList(string functionTypeName)
        {
            List<Pin> pinList = null;

            // The name is looked up as an FBD instruction of kind NoType; -1 means it is not a
            // built-in, and the method then skips every other query and returns null.
            int instructionID = hwInfoProvider.CheckBuildinInstructionName(InstructionKind.NoType, ProgramLanguageType.FBD, functionTypeName);
            if (instructionID != -1)
            {
                // Only the first CPU entry reported by the provider is used; its iID selects whose
                // instruction data is read. GetGxw3InstructionPinList repeats the same lookup on
                // its own.
                List<DbIdTable> cpuiDList = new List<DbIdTable>();
                hwInfoProvider.GetCpuID(out cpuiDList);
                long cpuID = cpuiDList[0].iID;
                stInstructionInfo instructionInformation;
                // The instruction information supplies the return type ID and the EN/ENO flag
                // tested below.
                hwInfoProvider.GetInstructionInformation(cpuID, instructionID, out instructionInformation);
                // The argument records come back through the out parameter but are not used here;
                // only the pins built from them are kept.
                List<DbInstructionArgList> dbInstructionArgList = null;
                pinList = GetGxw3InstructionPinList(out dbInstructionArgList, instructionID);

                // When the return type ID differs from 290, a hidden Output pin named after the
                // function is placed first to stand for the return value.
                if (290 != instructionInformation.iReturnValueTypeId)
                {
                    pinList.Insert(0, new Pin { Name = functionTypeName, PinType = PinType.Output, Hidden = true });
                }
                // EN and ENO are inserted after the return pin so they end up ahead of it.
                // Example: arguments IN1 (Input) and OUT (Output), with both conditions true, give
                // EN, ENO, function-name pin (hidden Output), IN1, OUT; with lIsENENO 0 the list
                // starts at the hidden pin.
                if (1 == instructionInformation.lIsENENO)
                {
                    pinList.Insert(0, new Pin { Name = "EN", PinType = PinType.Input });
                    // Index 1 puts ENO directly after EN and before any return pin.
                    pinList.Insert(1, new Pin { Name = "ENO", PinType = PinType.Output });
                }
            }
            // Null when the name is not a built-in instruction.
            return pinList;
        }
        /// <summary>
        /// get instruction information by id.
        /// </summary>
        /// <param name="dBInstructionArgList"></param>
        /// <param name="instructionId"></param>
        /// <returns>list</returns>
        public static List<Pin> GetGxw3InstructionPinList(out List<DbInstructionArgList> dBInstructionArgList, int instructionId)
        {
            // Stays null, and is returned as null, when the provider yields no argument list.
            List<Pin> pinList = null;
            List<DbIdTable> cpuiDList = new List<DbIdTable>();
            // Same first-entry CPU lookup as in GetGxw3FunctionPinList, so this method also works
            // when called directly with only an instruction ID.
            hwInfoProvider.GetCpuID(out cpuiDList);
            long cpuID = cpuiDList[0].iID;
            // This empty list only satisfies definite assignment; the provider call replaces it
            // through its own out parameter, and the caller receives whatever the provider
            // produced, null included.
            dBInstructionArgList = new List<DbInstructionArgList>();
            // Arguments arrive in the provider's order, and the Where/Select chain below keeps
            // that order in the resulting pin list.
            hwInfoProvider.GetInstructionArgList(cpuID, instructionId, true, out dBInstructionArgList);

            if (dBInstructionArgList != null)
            {
                // Filters before mapping, so arguments with an unrecognised class ID never become
                // pins; the class ID is classified twice for each kept argument. Example: class
                // IDs 7, 8, 9 give two pins, Input then Output, and the 8 is dropped.
                pinList = dBInstructionArgList.Where(delegate (DbInstructionArgList arg) {
                    return PinType.Unknown != GetPinTypeFromClassId(arg.iClassID);
                }).Select(delegate (DbInstructionArgList arg) {
                    // The pin name comes from szDataKind; every other Pin property keeps its
                    // default, so RefLocalId is -1 from the Pin constructor and Hidden is false.
                    Pin pin = new Pin { Name = arg.szDataKind, PinType = GetPinTypeFromClassId(arg.iClassID) };
                    return pin;
                }).ToList();
            }
            return pinList;
        }
        /// <summary>
        /// class id converting to pin type.
        /// </summary>
        /// <param name="classId"></param>
        /// <returns>PinType</returns>
        public static PinType GetPinTypeFromClassId(int classId)
        {
            PinType pinType = PinType.Unknown;
            // Only 7, 9 and 11 map to a direction; any other value, including 0 and negatives,
            // yields Unknown, which GetGxw3InstructionPinList uses to exclude the argument.
            switch (classId)
            {
                case 7:
                    pinType = PinType.Input;
                    break;
                case 9:
                    pinType = PinType.Output;
                    break;
                case 11:
                    pinType = PinType.InputOutput;
                    break;
            }
            return pinType;
        }
    }
    /// <summary>
    /// Static conversion tables looked up by instruction name. Every table is a public static
    /// mutable collection, so a change made at run time is seen by all callers. A repeated key in a
    /// dictionary initializer throws when the class is first used, so new entries need unique keys;
    /// values may repeat, as SWRITE_M and SWRITE_UP_M both map to GP_SWRITE. Some values in
    /// dictAddedFixedSecondParamFunctions include single quotes as part of the text, such as 'U0',
    /// while others do not.
    /// </summary>
    public class ILConverterData
    {
        /// <summary>
        /// load functions
        /// Program convert original code.
        /// </summary>
        public static HashSet<string> loadFunctions = new HashSet<string>() { "LDP", "LDPI", "LDF", "LDFI", "LDD=", "LDD>=", "LDD>", "LDD<=", "LDD<", "LDD<>", "LD=", "LD>=", "LD>", "LD<=", "LD<", "LD<>", "LD$=", "LD$>=", "LD$>", "LD$<=", "LD$<", "LD$<>", "LDE=", "LDE>=", "LDE>", "LDE<=", "LDE<", "LDE<>", "LDED=", "LDED>=", "LDED>", "LDED<=", "LDED<", "LDED<>", "LDDT<>", "LDDT=", "LDDT>=", "LDDT>", "LDDT<=", "LDDT<", "LDTM<>", "LDTM=", "LDTM>=", "LDTM>", "LDTM<=", "LDTM<" };
        /// <summary>
        /// always true functions.
        /// </summary>
        public static HashSet<string> alwaysTrueFunctions = new HashSet<string>() { "COM", "DI", "EI", "FEND", "FOR", "IRET", "JMP", "MCR", "MRD", "MPP", "NEXT", "RET", "SRET", "STL" };
        /// <summary>
        /// dictChangedParamFunctions for fxd.
        /// </summary>
        public static Dictionary<string,string> dictChangedParamFunctions =new Dictionary<string, string>() { { "ROR_M", "ROR_E" }, { "ROL_M", "ROL_E" }, { "DROR_M", "ROR_E" }, { "DROL_M", "ROL_E" }, { "TO_M", "TO" }, { "DTO_M", "DTO" }, { "TOP_M", "TOP" }, { "DTOP_M", "DTOP" }, { "BKRST_M", "BKRST" }, { "BKRSTP_M", "BKRSTP" }, { "SWAP_MD", "SWAP" }, { "SWAP_P_MD", "SWAPP" }, { "GETE_M", "G_GETE" }, { "GETEP_M", "GP_GETE" }, { "SWRITE_M", "GP_SWRITE" }, { "SREAD_JP_M", "JP_SREAD" }, { "WRITE_JP_M", "JP_WRITE" }, { "SREAD_UP_M", "GP_SREAD" }, { "WRITE_UP_M", "GP_WRITE" }, { "SWRITE_JP_M", "JP_SWRITE" }, { "SWRITE_UP_M", "GP_SWRITE" }, { "REMTO_MD", "ZP_REMTO" }, { "REMTO_P_MD", "ZP_REMTO" }, { "ZNWR_J_M", "J_ZNWR" }, { "ZNWR_JP_M", "JP_ZNWR" }, { "CLOSE_M", "ZP_CLOSE" }, { "BUFRCV_M", "ZP_BUFRCV" }, { "BUFSND_M", "ZP_BUFSND" }, { "LRDP_MD", "J_ZNRD" }, { "LRDP_P_MD", "JP_ZNRD" }, { "LWTP_MD", "J_ZNWR" }, { "LWTP_P_MD", "JP_ZNWR" }, { "FWRITE_M", "SP_FWRITE" }, { "FREAD_M", "SP_FREAD" }, { "SOCOPEN_M", "SP_SOCOPEN" }, { "SOCCLOSE_M", "SP_SOCCLOSE" }, { "SOCRCV_M", "SP_SOCRCV" }, { "SOCRCVS_M", "S_SOCRCVS" }, { "SOCSND_M", "SP_SOCSND" }, { "SOCCINF_M", "SP_SOCCINF" }, { "SOCCSET_M", "SP_SOCCSET" }, { "SOCRMODE_M", "SP_SOCRMODE" }, { "SOCRDATA_M", "S_SOCRDATA" }, { "SOCRDATA_P_M", "SP_SOCRDATA" }, { "CHGT_D_M", "D_CHGT" }, { "CHGT_DP_M", "DP_CHGT" }, { "DDWR_D_M", "D_DDWR" }, { "DDWR_DP_M", "DP_DDWR" }, { "DDRD_D_M", "D_DDRD" }, { "DDRD_DP_M", "DP_DDRD" }, { "IDWD1_M", "GP_IDWD1" }, { "IDWD1P_M", "GP_IDWD1" }, { "IDWD2_M", "GP_IDWD2" }, { "IDWD2P_M", "GP_IDWD2" }, { "IDAWD1_M", "GP_IDAWD1" }, { "IDAWD1P_M", "GP_IDAWD1" }, { "IDAWD2_M", "GP_IDAWD2" }, { "IDAWD2P_M", "GP_IDAWD2" }, { "IDCMP1_M", "GP_IDCM1" }, { "IDCMP1P_M", "GP_IDCM1" }, { "IDCMP2_M", "GP_IDCM2" }, { "IDCMP2P_M", "GP_IDCM2" }, { "DHSCR_M", "DHSCR" }, { "PLSY_M", "PLSY" }, { "DPLSY_M", "DPLSY" }, { "PWM_M", "PWM" }, { "DABS_M", "DABS" }, { "PLSV_M", "PLSV" }, { "DPLSV_M", "DPLSV" }, { "DRVI_M", "DRVI" }, { "DDRVI_M", "DDRVI" }, { "DRVA_M", "DRVA" }, { "DDRVA_M", "DDRVA" }, { "SWAP_M", "SWAP" }, { "SWAPP_M", "SWAPP" }, { "DSWAP_M", "DSWAP" }, { "DSWAPP_M", "DSWAPP" }, { "DSZR_M", "DSZR" }, { "DVIT_M", "DVIT" }, { "DDVIT_M", "DDVIT" }, { "IVCK_M", "IVCK" }, { "IVDR_M", "IVDR" }, { "IVRD_M", "IVRD" }, { "IVWR_M", "IVWR" }, { "IVBWR_M", "IVBWR" }, { "ADPRW_M", "ADPRW" }, { "ROR_2_M", "ROR_E" }, { "ROL_2_M", "ROL_E" }, { "DROR_2_M", "ROR_E" }, { "DROL_2_M", "ROL_E" }, {"DTBL_M","TBL"}, {"MEP_M","MEP"},{"OUTH","OUTH"},{"OUTHS","OUTHS"}, { "ROR", "ROR_E" }, { "ROL", "ROL_E" }, { "DROR", "ROR_E" }, { "DROL", "ROL_E" } };
        /// <summary>
        /// dictChangedParamFunctionsGxw2 dict for fxd2.
        /// </summary>
        public static Dictionary<string, string> dictChangedParamFunctionsGxw2 = new Dictionary<string, string>() { { "IVCK", "IVCK" }, { "IVDR", "IVDR" }, { "IVRD", "IVRD" }, { "IVWR", "IVWR" }, { "IVBWR", "IVBWR" }, { "IVMC", "IVMC" }, { "ADPRW", "ADPRW" }, { "LOADR", "ERREAD" }, { "LOADRP", "ERREAD" }, { "RWER", "ERWRITE" }, { "RWERP", "ERWRITE" }, { "INITER", "ERINIT" }, { "INITERP", "ERINIT" }, { "LOADR_M", "ERREAD" }, {"LOADRP_M","ERREAD"},{ "RWER_M", "ERWRITE" }, { "RWERP_M", "ERWRITE" }, { "INITER_M", "ERINIT" }, { "INITERP_M", "ERINIT" }, { "SREAD_JP_S_M", "JP_SREAD" }, {"SREAD_J_S_M","JP_SREAD"}, { "SREAD_J_M", "JP_SREAD" }, { "SREAD_UP_S_M", "GP_SREAD" }, {"SREAD_U_M","GP_SREAD"}, { "SREAD_U_S_M", "GP_SREAD" }, { "SWRITE_JP_S_M", "JP_SWRITE" }, { "SWRITE_J_M", "JP_SWRITE" }, {"SWRITE_J_S_M","JP_SWRITE"},{ "SWRITE_UP_S_M", "GP_SWRITE" }, { "SWRITE_U_M", "GP_SWRITE" }, { "SWRITE_U_S_M", "GP_SWRITE" }, { "WRITE_J_M", "JP_WRITE" }, { "WRITE_J_S_M", "JP_WRITE" }, { "WRITE_U_M", "GP_WRITE" }, { "WRITE_U_S_M", "GP_WRITE" } };
        /// <summary>
        /// swap function format struct.
        /// </summary>
        public struct structSwapParamFunctions
        {
            /// <summary>
            /// Instruction name the entry applies to, spelled as its list expects: most lists use
            /// underscores, but listSwapParamFunctionsGxw2Common uses dotted names such as
            /// JP.SREAD. One name can own several entries, like TO_M with (0,1) and (1,2) or
            /// SREAD_JP_M with (3,4) and (3,5), so a search that stops at the first match sees only
            /// one pair.
            /// </summary>
            public string name;
            /// <summary>
            /// First parameter position of the pair to exchange.
            /// </summary>
            public int swapFrom;
            /// <summary>
            /// Second parameter position; in every entry listed here it is larger than swapFrom.
            /// </summary>
            public int swapTo;
            /// <summary>
            /// Assigns all three fields, as a C# struct constructor requires; no range check is
            /// made, so any position is stored exactly as given.
            /// </summary>
            public structSwapParamFunctions(string name, int swapFrom, int swapTo)
            {
                this.name = name;
                this.swapFrom = swapFrom;
                this.swapTo = swapTo;
            }
        }
        /// <summary>
        /// a list of swap function name and swapping parameter numbers.
        /// </summary>
        public static IList<structSwapParamFunctions> listSwapParamFunctions = new List<structSwapParamFunctions>(){
                new structSwapParamFunctions("TO_M", 0,1),
                new structSwapParamFunctions("TO_M",1,2),
                new structSwapParamFunctions("TOP_M",0,1),
                new structSwapParamFunctions("TOP_M",1,2),
                new structSwapParamFunctions("DTO_M",0,1),
                new structSwapParamFunctions("DTO_M",1,2),
                new structSwapParamFunctions("DTOP_M",0,1),
                new structSwapParamFunctions("DTOP_M",1,2),
                new structSwapParamFunctions("BKRST_M",0,1),
                new structSwapParamFunctions("BKRSTP_M",0,1),

                new structSwapParamFunctions("SWRITE_M",4,5),
                new structSwapParamFunctions("SREAD_JP_M",3,4),
                new structSwapParamFunctions("SREAD_JP_M",3,5),
                new structSwapParamFunctions("SREAD_UP_M",3,4),
                new structSwapParamFunctions("SREAD_UP_M",3,5),
                new structSwapParamFunctions("SWRITE_JP_M",4,5),
                new structSwapParamFunctions("SWRITE_UP_M",4,5),

                new structSwapParamFunctions("ZNWR_J_M",1,2),
                new structSwapParamFunctions("ZNWR_JP_M",1,2),
                new structSwapParamFunctions("BUFSND_M",2,3),

                new structSwapParamFunctions("ROR_M",0,1),
                new structSwapParamFunctions("ROL_M",0,1),
                new structSwapParamFunctions("DROR_M",0,1),
                new structSwapParamFunctions("DROL_M",0,1),

                new structSwapParamFunctions("DDWR_D_M",1,2),
                new structSwapParamFunctions("DDWR_DP_M",1,2),
                new structSwapParamFunctions("DDRD_D_M",1,2),
                new structSwapParamFunctions("DDRD_DP_M",1,2),

                new structSwapParamFunctions("IDWD1_M",2,3),
                new structSwapParamFunctions("IDWD1P_M",2,3),
                new structSwapParamFunctions("IDWD2_M",2,3),
                new structSwapParamFunctions("IDWD2P_M",2,3),
                new structSwapParamFunctions("IDAWD1_M",2,3),
                new structSwapParamFunctions("IDAWD1P_M",2,3),
                new structSwapParamFunctions("IDAWD2_M",2,3),
                new structSwapParamFunctions("IDAWD2P_M",2,3),
                new structSwapParamFunctions("DABS_M",1,2),

                new structSwapParamFunctions("ROR_2_M",0,1),
                new structSwapParamFunctions("ROL_2_M",0,1),
                new structSwapParamFunctions("DROR_2_M",0,1),
                new structSwapParamFunctions("DROL_2_M",0,1),
        };
        /// <summary>
        /// listSwapParamFunctionsGxw2IL for fxd2 IL
        /// </summary>
        public static IList<structSwapParamFunctions> listSwapParamFunctionsGxw2IL = new List<structSwapParamFunctions>(){
                new structSwapParamFunctions("TO", 0,1),
                new structSwapParamFunctions("TO",1,2),
                new structSwapParamFunctions("TOP",0,1),
                new structSwapParamFunctions("TOP",1,2),
                new structSwapParamFunctions("DTO",0,1),
                new structSwapParamFunctions("DTO",1,2),
                new structSwapParamFunctions("DTOP",0,1),
                new structSwapParamFunctions("DTOP",1,2),

                new structSwapParamFunctions("JP_SREAD",3,4),
                new structSwapParamFunctions("JP_SREAD",3,5),
                new structSwapParamFunctions("GP_SREAD",3,4),
                new structSwapParamFunctions("GP_SREAD",3,5),
                new structSwapParamFunctions("JP_SWRITE",4,5),
                new structSwapParamFunctions("GP_SWRITE",4,5),

                new structSwapParamFunctions("ROR",0,1),
                new structSwapParamFunctions("ROL",0,1),
                new structSwapParamFunctions("DROR",0,1),
                new structSwapParamFunctions("DROL",0,1),
                new structSwapParamFunctions("ROR_2",0,1),
                new structSwapParamFunctions("ROL_2",0,1),
                new structSwapParamFunctions("DROR_2",0,1),
                new structSwapParamFunctions("DROL_2",0,1),

                new structSwapParamFunctions("SREAD_JP_S_M",3,4),
                new structSwapParamFunctions("SREAD_JP_S_M",3,5),
                new structSwapParamFunctions("SREAD_J_S_M",3,4),
                new structSwapParamFunctions("SREAD_J_S_M",3,5),
                new structSwapParamFunctions("SREAD_J_M",3,4),
                new structSwapParamFunctions("SREAD_J_M",3,5),
                new structSwapParamFunctions("SREAD_UP_S_M",3,4),
                new structSwapParamFunctions("SREAD_UP_S_M",3,5),
                new structSwapParamFunctions("SREAD_U_M",3,4),
                new structSwapParamFunctions("SREAD_U_M",3,5),
                new structSwapParamFunctions("SREAD_U_S_M",3,4),
                new structSwapParamFunctions("SREAD_U_S_M",3,5),

                new structSwapParamFunctions("SWRITE_JP_S_M",4,5),
                new structSwapParamFunctions("SWRITE_J_M",4,5),
                new structSwapParamFunctions("SWRITE_J_S_M",4,5),
                new structSwapParamFunctions("SWRITE_UP_S_M",4,5),
                new structSwapParamFunctions("SWRITE_U_M",4,5),
                new structSwapParamFunctions("SWRITE_U_S_M",4,5)
        };
        //for fxd
        /// <summary>
        /// swap function format list.
        /// </summary>
        public static IList<structSwapParamFunctions> listSwapParamFunctionsGxw2Common = new List<structSwapParamFunctions>(){
                new structSwapParamFunctions("BKRST",0,1),
                new structSwapParamFunctions("BKRSTP",0,1),
                new structSwapParamFunctions("DABS",1,2),
                //Intelligent Function Module Instructions - GXW2 FOR USE IN RLLGM (SWAPS BYTE ORDER)
                new structSwapParamFunctions("JP.SREAD",3,4),
                new structSwapParamFunctions("JP.SREAD",3,5),
                new structSwapParamFunctions("GP.SREAD",3,4),
                new structSwapParamFunctions("GP.SREAD",3,5),
                new structSwapParamFunctions("JP.SWRITE",4,5),
                new structSwapParamFunctions("GP.SWRITE",4,5)
        };
        /// <summary>
        /// dict list : add fixed second param to original function for fxd2. 
        /// </summary>
        public static Dictionary<string, string> dictAddedFixedSecondParamFunctions = new Dictionary<string, string>() { { "LRDP_MD", "J1" }, { "LRDP_P_MD", "J1" }, { "LWTP_MD", "J1" }, { "LWTP_P_MD", "J1" }, { "FWRITE_M", "U0" }, { "FREAD_M", "U0" }, { "SOCOPEN_M", "'U0'" }, { "SOCCLOSE_M", "'U0'" }, { "SOCRCV_M", "'U0'" }, { "SOCRCVS_M", "'U0'" }, { "SOCSND_M", "'U0'" }, { "SOCCINF_M", "'U0'" }, { "SOCCSET_M", "'U0'" }, { "SOCRMODE_M", "'U0'" }, { "SOCRDATA_M", "'U0'" }, { "SOCRDATA_P_M", "'U0'" }, { "CHGT_D_M", "U0" }, { "CHGT_DP_M", "U0" } };
    }
}
