/*
 * Holds the string constants for the keywords and markers of a text program format. The constants
 * cover section start and end words (CONFIGURATION, VAR_GLOBAL, PROGRAM, BODY, NET_WORK and their
 * END_ forms), language tags in quoted and bare forms, short codes for ladder elements and their
 * modifiers, SFC step, transition and action markers, and declaration words such as ARRAY, OF and
 * STRING. Variable.SetType compares the first word of a declaration to Array and the word after
 * ']' to Of using ordinal ==, so a lower-case "array" is not treated as an array.
 * Variable.ConvertStringType and Variable.CheckStringType use StringType as a prefix.
 */
using System;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    /// <summary>
    /// Holds only const members, so each value is compiled into every place that uses it. Several
    /// values are prefixes of others: "VAR" of "VAR_INPUT", "B" of "B_F", "B_F" of "B_FB", and
    /// "FUNCTION" of "FUNCTION_BLOCK". Any prefix match must therefore test the longer keyword
    /// first. StructEnd is the only END_ keyword that includes a trailing ';'.
    /// </summary>
    internal sealed class GIDASCIIKeywords {
        // true
        public const string True = "TRUE";
        // false
        public const string False = "FALSE";
        // (*SOFTCONTROL:
        public const string Softcontrol = "(*SOFTCONTROL:";
        // VERSION
        public const string Version = "VERSION";
        // PARAMETER_SECTION
        public const string ParameterSection = "PARAMETER_SECTION";
        // END_PARAMETER_SECTION
        public const string ParameterSectionEnd = "END_PARAMETER_SECTION";
        // CPU_TYPE
        public const string CpuType = "CPU_TYPE";
        // CONFIGURATION
        public const string Configuration = "CONFIGURATION";
        // END_CONFIGURATION
        public const string ConfigurationEnd = "END_CONFIGURATION";
        // RESOURCE
        public const string Resource = "RESOURCE";
        // END_RESOURCE
        public const string ResourceEnd = "END_RESOURCE";
        // TYPE
        public const string Type = "TYPE";
        // END_TYPE
        public const string TypeEnd = "END_TYPE";
        // STRUCT
        public const string Struct = "STRUCT";
        // END_STRUCT;
        public const string StructEnd = "END_STRUCT;";
        // VAR_GLOBAL
        public const string VarGlobal = "VAR_GLOBAL";
        // VAR_GLOBAL CONSTANT
        public const string VarGlobalConstant = "VAR_GLOBAL CONSTANT";
        // VAR
        public const string Var = "VAR";
        // VAR CONSTANT
        public const string VarConstant = "VAR CONSTANT";
        // END_VAR
        public const string VarEnd = "END_VAR";
        // VAR_INPUT
        public const string VarInput = "VAR_INPUT";
        // VAR_OUTPUT
        public const string VarOutput = "VAR_OUTPUT";
        // VAR_IN_OUT
        public const string VarInOut = "VAR_IN_OUT";
        // VAR_EXTERNAL
        public const string VarExternal = "VAR_EXTERNAL";
        // VAR_EXTERNAL CONSTANT
        public const string VarExternalConstant = "VAR_EXTERNAL CONSTANT";
        // AT
        public const string At = "AT";
        // TASK
        public const string Task = "TASK";
        // SINGLE
        public const string Single = "SINGLE";
        // INTERVAL
        public const string Interval = "INTERVAL";
        // PRIORITY
        public const string Priority = "PRIORITY";
        // MELSEC_FIRST
        public const string MelsecFirst = "MELSEC_FIRST";
        // PROGRAM
        public const string Program = "PROGRAM";
        // END_PROGRAM
        public const string ProgramEnd = "END_PROGRAM";
        // FUNCTION
        public const string Function = "FUNCTION";
        // END_FUNCTION
        public const string FunctionEnd = "END_FUNCTION";
        // FUNCTION_BLOCK
        public const string FunctionBlock = "FUNCTION_BLOCK";
        // END_FUNCTION_BLOCK
        public const string FunctionBlockEnd = "END_FUNCTION_BLOCK";
        // BODY
        public const string Body = "BODY";
        // END_BODY
        public const string BodyEnd = "END_BODY";
        // WORKSPACE
        public const string Workspace = "WORKSPACE";
        // END_WORKSPACE
        public const string WorkspaceEnd = "END_WORKSPACE";
        // NET_WORK
        public const string Network = "NET_WORK";
        // NETWORK_TYPE
        public const string NetworkType = "NETWORK_TYPE";
        // NETWORK_LIST_TYPE
        public const string NetworkListType = "NETWORK_LIST_TYPE";
        // ACTIVE_NETWORK
        public const string NetworkActive = "ACTIVE_NETWORK";
        // NETWORK_LABEL
        public const string NetworkLabel = "NETWORK_LABEL";
        // NETWORK_TITLE
        public const string NetworkTitle = "NETWORK_TITLE";
        // NETWORK_HEIGHT
        public const string NetworkHeight = "NETWORK_HEIGHT";
        // NETWORK_BODY
        public const string NetworkBody = "NETWORK_BODY";
        // END_NETWORK_BODY
        public const string NetworkBodyEnd = "END_NETWORK_BODY";
        // END_NET_WORK
        public const string NetworkEnd = "END_NET_WORK";
        // 'LD'
        public const string TypeLDString = "'LD'";
        // 'FBD'
        public const string TypeFBDString = "'FBD'";
        // 'ST'
        public const string TypeSTString = "'ST'";
        // 'SFC'
        public const string TypeSFCString = "'SFC'";
        // 'IL'
        public const string TypeILString = "'IL'";
        // 'MELSEC_IL'
        public const string TypeMILString = "'MELSEC_IL'";
        // LD
        public const string TypeLD = "LD";
        // FBD
        public const string TypeFBD = "FBD";
        // SFC
        public const string TypeSFC = "SFC";
        // ST
        public const string TypeST = "ST";
        // IL
        public const string TypeIL = "IL";
        // MELSEC_IL
        public const string TypeMelsecIL = "MELSEC_IL";
        // USR1
        public const string TypeUSR1 = "USR1";
        // B
        public const string Box = "B";
        // L
        public const string Line = "L";
        // P
        public const string FixPoint = "P";
        // B_F
        public const string BoxFunction = "B_F";
        // B_FB
        public const string BoxFunctionBlock = "B_FB";
        // B_CONTACT
        public const string BoxContact = "B_CONTACT";
        // B_COIL
        public const string BoxCoil = "B_COIL";
        // B_VARIN
        public const string BoxVarin = "B_VARIN";
        // B_VAROUT
        public const string BoxVarout = "B_VAROUT";
        // B_JUMP
        public const string BoxJump = "B_JUMP";
        // B_RETURN
        public const string BoxReturn = "B_RETURN";
        // B_COMMENT
        public const string BoxComment = "B_COMMENT";
        // N
        public const string BoxNegated = "N";
        // S
        public const string BoxSet = "S";
        // R
        public const string BoxContactReset = "R";
        // E
        public const string BoxCoilReset = "E";
        // EN
        public const string En = "EN";
        // ENO
        public const string Eno = "ENO";
        // WITH
        public const string With = "WITH";
        // INITIAL_STEP
        public const string StepInitial = "INITIAL_STEP";
        // FINAL_STEP
        public const string StepFinal = "FINAL_STEP";
        // STEP
        public const string Step = "STEP";
        // SUPER_STEP
        public const string StepSuper = "SUPER_STEP";
        // ENTRY_STEP
        public const string StepEntry = "ENTRY_STEP";
        // EXIT_STEP
        public const string StepExit = "EXIT_STEP";
        // END_STEP
        public const string StepEnd = "END_STEP";
        // TRANSITION
        public const string Transition = "TRANSITION";
        // END_TRANSITION
        public const string TransitionEnd = "END_TRANSITION";
        // FROM
        public const string From = "FROM";
        // TO
        public const string To = "TO";
        // ACTION
        public const string Action = "ACTION";
        // END_ACTION
        public const string ActionEnd = "END_ACTION";
        // %%BODY
        public const string TranActBody = "%%BODY";
        // CONNECT
        public const string Connect = "CONNECT";
        // END_CONNECT
        public const string ConnectEnd = "END_CONNECT";
        // *000
        public const string ConnectUnsupport = "*000";
        // END_SFC
        public const string SFCEnd = "END_SFC";
        // (* COMMENT
        public const string SFCComment = "(* COMMENT";
        // (*$FLAG12*)
        public const string Flag12 = "(*$FLAG12*)";
        // (*$FLAG13*)
        public const string Flag13 = "(*$FLAG13*)";
        // (*$FLAG14*)
        public const string Flag14 = "(*$FLAG14*)";
        // CJ\x08\x08
        public const string TimerCounterControl = "CJ\u0008\u0008";
        // ARRAY
        public const string Array = "ARRAY";
        // OF
        public const string Of = "OF";
        // USER_LIBRARIES
        public const string UserLibs = "USER_LIBRARIES";
        // LIBRARY
        public const string UserLibrary = "LIBRARY";
        // END_USER_LIBRARIES
        public const string UserLibsEnd = "END_USER_LIBRARIES";
        // STRING
        public const string StringType = "STRING";
        // TABINFO
        public const string TabInfo = "TABINFO";
        // ALLOW_READ_ACCESS
        public const string AllowReadAccess = "ALLOW_READ_ACCESS";
    }
}
