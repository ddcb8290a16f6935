namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    using System;
    using System.Windows;
    using Mileria.GXW3.Domain.Managed;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Mil;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Mileria.GXW3.Utility.Managed.Translator.Parser;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
    using Mileria.GXW3.Controller.Project.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.HardwareInfo.Managed;

    /// <summary>
    /// Markers and mnemonics shared by the importers. Several mnemonics end in a space so that a
    /// prefix match cannot hit a longer mnemonic, for example "MOV " does not match "MOVE".
    /// </summary>
    public class ConstString
    {
        /// <summary>
        /// Line feed char
        /// </summary>
        public const string LineFeed = "\r\n";
        /// <summary>
        /// Line feed string in line
        /// </summary>
        public const string LineFeedString = @"\r\n";
        /// <summary>
        /// Indicates FB instruction block start
        /// </summary>
        public const string StatementFBBlockStart = ";*;FB BLK START";
        /// <summary>
        /// Indicates FB instruction block end
        /// </summary>
        public const string StatementFBBlockEnd = ";*;FB BLK END";
        /// <summary>
        /// Indicates FUN instruction block start
        /// </summary>
        public const string StatementFUNBlockStart = ";*;FUN BLK START";
        /// <summary>
        /// Indicates FUN instruction block end
        /// </summary>
        public const string StatementFUNBlockEnd = ";*;FUN BLK END";
        /// <summary>
        /// Indicates FB instruction block Call
        /// </summary>
        public const string InstructionFbCall = "FBCALL ";
        /// <summary>
        /// Indicates FUN instruction block Call
        /// </summary>
        public const string InstructionFunCall = "FUNCALL ";
        /// <summary>
        /// Indicates STB instruction
        /// </summary>
        public const string InstructionStb = "STB";
        /// <summary>
        /// Indicates END instruction
        /// </summary>
        public const string InstructionEnd = "END";
        /// <summary>
        /// Indicates OUTH instruction
        /// </summary>
        public const string InstructionOUTH = "OUTH";
        /// <summary>
        /// Indicates OUTHS instruction
        /// </summary>
        public const string InstructionOUTHS = "OUTHS";
        /// <summary>
        /// Indicates TRAN instruction
        /// </summary>
        public const string InstructionTRAN = "TRAN";

        /// <summary>
        /// Indicates MOVE instruction
        /// </summary>
        public const string InstructionMOV = "MOV ";
        /// <summary>
        /// Indicates Double MOVE instruction
        /// </summary>
        public const string InstructionMOVE = "MOVE ";
        /// <summary>
        /// Indicates Double MOV instruction
        /// </summary>
        public const string InstructionDMOV = "DMOV ";
        /// <summary>
        /// Indicates Float MOV instruction
        /// </summary>
        public const string InstructionEMOV = "EMOV ";
        /// <summary>
        /// Indicates Double Float Move instruction
        /// </summary>
        public const string InstructionEDMOV = "EDMOV ";
        /// <summary>
        /// Indicates Static MOV instruction
        /// </summary>
        public const string InstructionSMOV = "$MOV ";
        /// <summary>
        /// Indicates Static WS MOV instruction
        /// </summary>
        public const string InstructionSMOV_WS = "$MOV_WS ";
        /// <summary>
        /// Indicates PHASERST instruction
        /// </summary>
        public const string InstructionPHASERST = "PHASERST";

        /// <summary>
        /// Indicates type of the input parameter
        /// </summary>
        public const string TypeInputParameter = "IN:";
        /// <summary>
        /// Indicates type of the output parameter
        /// </summary>
        public const string TypeOutputParameter = "OUT:";

        /// <summary>
        /// Indicates the code is part of PLC 
        /// </summary>
        public const string TypeInPlc = ";";
        /// <summary>
        /// Indicates the code is part of Peripheral
        /// </summary>
        public const string TypeInPeripheral = ";*";
        /// <summary>
        /// Indicates the start line of STB info tag
        /// </summary>
        public const string StbInfoStartTag = "<STB";
        /// <summary>
        /// Indicates the end line of STB info tag
        /// </summary>
        public const string StbInfoEndTag = "</STB";
        /// <summary>
        /// Indicates the close of STB info tag
        /// </summary>
        public const string StbInfoTagClose = ">";
        /// <summary>
        /// Key for identifying statement note
        /// </summary>
        public const string KeyStatementNote = ";";
        /// <summary>
        /// Key for identifying section [Title]
        /// </summary>
        public const string KeySectionStatement = "[Title]";

        /// <summary>
        /// Device TRUE
        /// </summary>
        public const string DeviceTrue = "TRUE";
        /// <summary>
        /// Device FALSE
        /// </summary>
        public const string DeviceFalse = "FALSE";
        /// <summary>
        /// Device SM400
        /// </summary>
        public const string DeviceSM400 = "SM400";
        /// <summary>
        /// Device SM401
        /// </summary>
        public const string DeviceSM401 = "SM401";
        /// <summary>
        /// Device SM400 Safety
        /// </summary>
        public const string DeviceSM400Safety = "SA\\SM400";
        /// <summary>
        /// Device SM401 Safety
        /// </summary>
        public const string DeviceSM401Safety = "SA\\SM401";

        /// <summary>
        /// Folder of convert data
        /// </summary>
        public const string ConvertDataFolder = @"ConvertData\";

        /// <summary>
        /// Lable prefix
        /// </summary>
        public const string LabelPrefix = "'";

        /// <summary>
        /// fb type unit 
        /// </summary>
        public const string UnitFBMaker = "M+";
        /// <summary>
        /// Paired with UnitFBMaker. Both are two-character prefixes ending in '+'.
        /// </summary>
        public const string UnitFBPartner = "P+";
    } // end of class ConstString

    /// <summary>
    /// WhiteSpaceFull is the ideographic space U+3000, kept apart from the ASCII space because
    /// splitting on WhiteSpaceHalf alone does not break on it.
    /// </summary>
    public class ConstChar
    {
        /// <summary>
        /// Define 1 single byte whitespace character
        /// </summary>
        public const char WhiteSpaceHalf = ' ';

        /// <summary>
        /// Define 1 double byte whitespace character
        /// </summary>
        public const char WhiteSpaceFull = '\u3000';

        /// <summary>
        /// Define double quotation character
        /// </summary>
        public const char QuotationDouble = '"';

        /// <summary>
        /// Define single quotation character
        /// </summary>
        public const char QuotationSingle = '\'';

        /// <summary>
        /// Define semicolon character
        /// </summary>
        public const char Semicolon = ';';

        /// <summary>
        /// Define dollar character
        /// </summary>
        public const char Dollar = '$';

        /// <summary>
        /// Define left parenthesis character
        /// </summary>
        public const char LeftParenthesis = '(';

        /// <summary>
        /// Define right parenthesis character
        /// </summary>
        public const char RightParenthesis = ')';
    } // end of class ConstChar

    /// <summary>
    /// Define generic specidic class
    /// </summary>
    class GenericClass
    {
        /// <summary>
        /// Define instruction id of VAR
        /// </summary>
        public const int VarId = 4;

        /// <summary>
        /// Define instruction id of VAR INPUT
        /// </summary>
        public const int Var_InputId = 7;

        /// <summary>
        /// Define instruction id of VAR OUTPUT
        /// </summary>
        public const int Var_OutputId = 9;

        /// <summary>
        /// Define instruction string of VAR
        /// </summary>
        public const string VarString = "VAR";

        /// <summary>
        /// Define instruction string of VAR INPUT
        /// </summary>
        public const string Var_InputString = "VAR_INPUT";

        /// <summary>
        /// Define instruction string of VAR OUTPUT
        /// </summary>
        public const string Var_OutputString = "VAR_OUTPUT";
    }
}
