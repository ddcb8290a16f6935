/*
 * Holds the fixed data for condition-device testing: device-symbol groups, numeric limits, error
 * codes, record and grid indexes, and dialog layout values. DeviceSymbolList groups DeviceSymbol
 * values into sets such as timer/counter, bit, word, double-word, bit-digit and indirect sets.
 * Several groups come in a general form plus Un, U3En and Jn variants, and those variants repeat
 * the same members across groups. The remaining classes hold only int, byte, string, Size or Point
 * constants. Several of these numberings overlap in value, or index the same fields in a different
 * order, so a value from one class cannot stand in for another.
 */
using System;
using System.Drawing;

using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    public class DeviceSymbolList
    {
        #region  ̫̳ի
        /// <summary>
        /// TS, TC and TN, in that order. WordDevice_TC_Indirect holds the same three symbols in the
        /// same order.
        /// </summary>
        public static readonly DeviceSymbol[] TCDevice ={ DeviceSymbol.TS, 
                                                          DeviceSymbol.TC,
                                                          DeviceSymbol.TN};
        #endregion
        #region  ̫̳ի
        /// <summary>
        /// The LTS, LTC and LTN counterparts of TCDevice, in the same order.
        /// </summary>
        public static readonly DeviceSymbol[] LTCDevice ={ DeviceSymbol.LTS, 
                                                           DeviceSymbol.LTC,
                                                           DeviceSymbol.LTN};
        #endregion
        #region ֣λ裺Х
        /// <summary>
        /// DeviceSymbol.None is a member here, third after X and Y, so a search of this array finds
        /// a match for None as well as for real symbols.
        /// </summary>
        public static readonly DeviceSymbol[] BitDevice ={ DeviceSymbol.X, 
                                                           DeviceSymbol.Y,
                                                           DeviceSymbol.None,
                                                           DeviceSymbol.M, 
                                                           DeviceSymbol.SM,  
                                                           DeviceSymbol.L,  
                                                           DeviceSymbol.SB, 
                                                           DeviceSymbol.F,  
                                                           DeviceSymbol.SA,  

                                                           DeviceSymbol.Q, 
                                                           DeviceSymbol.SQ,  
                                                           DeviceSymbol.P,
                                                           DeviceSymbol.SP,
                                                           DeviceSymbol.BA,
                                                           DeviceSymbol.SPB,
                                                           DeviceSymbol.V,  
                                                           DeviceSymbol.B,
                                                           DeviceSymbol.FX,
                                                           DeviceSymbol.J };
        #endregion
        #region РJ/nУIнⲿλ裩
        /// <summary>
        /// A four-member subset of BitDevice: X, Y, SM and SB. WordDevice_Bit_Jn_Digit and
        /// DWordDevice_Bit_Jn_Digit hold the same members in the same order.
        /// </summary>
        public static readonly DeviceSymbol[] BitDevice_Jn ={ DeviceSymbol.X,
                                                              DeviceSymbol.Y,
                                                              DeviceSymbol.SM,
                                                              DeviceSymbol.SB
                                         };
        #endregion
        #region λе֣ʹãбֵͬ
        /// <summary>
        /// Has the same eight members as WordDevice_Indirect, in a different order. Code that
        /// depends on position must not swap one array for the other.
        /// </summary>
        public static readonly DeviceSymbol[] BitDevice_Word_BitSpecific ={ DeviceSymbol.T,
                                                                            DeviceSymbol.C,
                                                                            DeviceSymbol.Z,
                                                                            DeviceSymbol.SZ,
                                                                            DeviceSymbol.ZZ,
                                                                            DeviceSymbol.D,
                                                                            DeviceSymbol.SD,
                                                                            DeviceSymbol.W,
                                        };
        #endregion
        #region λе֣ʹãбֲͬ
        // UnĬϸʹãXA~XF
        public static readonly DeviceSymbol[] BitDevice_Word_Un_BitSpecific ={ DeviceSymbol.XA,
                                        };
        // U3EnĬϸʹãXA~XF, XG~XP
        public static readonly DeviceSymbol[] BitDevice_Word_U3En_BitSpecific ={ DeviceSymbol.XA,
                                                                                 DeviceSymbol.XG,
                                        };
        // JnĬϸʹ
        public static readonly DeviceSymbol[] BitDevice_Word_Jn_BitSpecific ={ DeviceSymbol.Z,
                                                                               DeviceSymbol.SZ
                                        };
        #endregion
        #region ֣ԪΪλǰ׺ʹãα־λ껬

        /// <summary>
        /// A superset of BitDevice_Word_BitSpecific. It adds U, DX, DY and SfcS to the T, C, Z, SZ,
        /// D, SD, ZZ and W entries.
        /// </summary>
        public static readonly DeviceSymbol[] WordDevice ={ DeviceSymbol.U,
                                                            DeviceSymbol.DX,
                                                            DeviceSymbol.DY,
                                                            DeviceSymbol.T,
                                                            DeviceSymbol.C,
                                                            DeviceSymbol.Z,
                                                            DeviceSymbol.SZ,
                                                            DeviceSymbol.D,
                                                            DeviceSymbol.SD,
                                                            DeviceSymbol.SfcS,
                                                            DeviceSymbol.ZZ,
                                                            DeviceSymbol.W };
        // Unʹ
        public static readonly DeviceSymbol[] WordDevice_Un = { DeviceSymbol.XA };
        // U3Enʹ
        public static readonly DeviceSymbol[] WordDevice_U3En ={ DeviceSymbol.XA,
                                                                 DeviceSymbol.XG
                                        };
        // Jnʹ
        public static readonly DeviceSymbol[] WordDevice_Jn ={ DeviceSymbol.Z,
                                                               DeviceSymbol.SZ
                                        };
        #endregion
        #region ֣Ԫλʾҫʱʹ
        /// <summary>
        /// Matches DWordDevice_Bit_Digit member for member. It differs from the start of BitDevice
        /// in having no F and no SB before SA, and it places SA before SM.
        /// </summary>
        public static readonly DeviceSymbol[] WordDevice_Bit_Digit ={ DeviceSymbol.X, 
                                                           DeviceSymbol.Y,
                                                           DeviceSymbol.None,
                                                           DeviceSymbol.M,   
                                                           DeviceSymbol.L,   
                                                           DeviceSymbol.SA,   
                                                           DeviceSymbol.SM,  
                                                           DeviceSymbol.SB };
        #endregion
        #region JnֵλTC9800Aиɾŵˣʼixʼtҫʱʹ
        public static readonly DeviceSymbol[] WordDevice_Bit_Jn_Digit ={ DeviceSymbol.X,
                                                                         DeviceSymbol.Y,
                                                                         DeviceSymbol.SM,
                                                                         DeviceSymbol.SB
                                        };
        #endregion
        #region ԪʽּӶ
        /// <summary>
        /// The indirect set for ordinary word devices. The Un, U3En, Jn and TC arrays below are
        /// separate sets, not merged into this one.
        /// </summary>
        public static readonly DeviceSymbol[] WordDevice_Indirect ={ DeviceSymbol.T,
                                                                     DeviceSymbol.C,
                                                                     DeviceSymbol.Z,
                                                                     DeviceSymbol.SZ,
                                                                     DeviceSymbol.W,
                                                                     DeviceSymbol.ZZ,
                                                                     DeviceSymbol.D,
                                                                     DeviceSymbol.SD
        };
        // UnԪ
        public static readonly DeviceSymbol[] WordDevice_Un_Indirect ={ DeviceSymbol.XA
        };
        // U3EnԪ
        public static readonly DeviceSymbol[] WordDevice_U3En_Indirect ={ DeviceSymbol.XA,
                                                                          DeviceSymbol.XG
        };
        // JnԪ
        public static readonly DeviceSymbol[] WordDevice_Jn_Indirect ={ DeviceSymbol.Z,
                                                                        DeviceSymbol.SZ
        };
        // TCԪ
        public static readonly DeviceSymbol[] WordDevice_TC_Indirect ={ DeviceSymbol.TS,
                                                                        DeviceSymbol.TC,
                                                                        DeviceSymbol.TN
        };
        #endregion

        #region ˫֣ԪΪλǰ׺ʹá
        /// <summary>
        /// R, ZR and RD. LZ is kept in its own array, DWordDevice_LZ, and is not part of this set.
        /// </summary>
        public static readonly DeviceSymbol[] DWordDevice ={ DeviceSymbol.R,
                                                             DeviceSymbol.ZR,
                                                             DeviceSymbol.RD,
        };
        // LZʹˣ32λ
        public static readonly DeviceSymbol[] DWordDevice_LZ ={ DeviceSymbol.LZ
        };
        // ˫֣Ԫλʾҫʱʹ
        public static readonly DeviceSymbol[] DWordDevice_Bit_Digit ={ DeviceSymbol.X, 
                                                           DeviceSymbol.Y,
                                                           DeviceSymbol.None,
                                                           DeviceSymbol.M,   
                                                           DeviceSymbol.L,   
                                                           DeviceSymbol.SA,   
                                                           DeviceSymbol.SM,  
                                                           DeviceSymbol.SB };
        // JnֵλTC9800Aиɾŵˣʼixʼtҫʱʹ
        public static readonly DeviceSymbol[] DWordDevice_Bit_Jn_Digit ={ DeviceSymbol.X,
                                                                          DeviceSymbol.Y,
                                                                          DeviceSymbol.SM,
                                                                          DeviceSymbol.SB
                                        };
        #endregion
    }

    /// <summary>
    /// Shared limits, text tokens and index values used across the condition-device-test code.
    /// </summary>
    public class CommonDefine
    {
        /// <summary>
        /// 32767 is Int16.MaxValue.
        /// </summary>
        public const int MaxLength_DeviceLabel = 32767;
        public const int MaxLength_StepNo = 7;
        public const int MaxLength_SettingValue = 255;
        public const int MaxDropDownItems_DeviceLabel = 10;

        // ʾ
        public const int Confirm_Display_RowCount = 32;

        public const string String_0 = "0";
        /// <summary>
        /// WriteTab and ReadTab are the same tab character, once as a string and once as a char.
        /// </summary>
        public const string WriteTab = "\t";
        public const string HexStartString = "H";
        public const char ReadTab = '\t';
        public const string Dot = ".";

        // CSV ļзַ
        public const byte endLine = (byte)'|';


        /// <summary>
        /// Six equals the number of field indexes in ConfirmFileDataIndex, which run from 0 to 5.
        /// </summary>
        public const int SaveDataLength = 6;

        // POUβEnd 2
        public const int EndStepCount = 2;

        /// <summary>
        /// -1 lies outside the range of any array or list index, so no valid position can be
        /// mistaken for it.
        /// </summary>
        public const int EmptyIndex = -1;

        // LabelвĿ
        public const int MaxHistoryListLength = 10;

        // ţ
        public const int HexWordDigitCount = 4;
        public const int HexDoubleDigitCount = 8;

        /// <summary>
        /// The Un bounds, 0 to 255, and the U3En bounds, 992 to 995, do not overlap.
        /// </summary>
        public const int UnMin = 0;
        public const int UnMax = 255;
        public const int U3EnMin = 992;
        public const int U3EnMax = 995;

        /// <summary>
        /// The word range 1–4 and the double-word range 5–8 meet without a gap. Any digit count
        /// from 1 to 8 falls in exactly one of them; for example, 6 falls in the double-word range.
        /// </summary>
        public const int WordDigitMin = 1;
        public const int WordDigitMax = 4;

        public const int DWordDigitMin = 5;
        public const int DWordDigitMax = 8;

        /// <summary>
        /// Declared as UInt32, unlike the int error codes elsewhere in this file.
        /// </summary>
        public const UInt32 CONDDEVICETEST_DEVICE_NOT_REGISTER_YET = 0x010A4169;

        /// <summary>
        /// Named counts from 0 to 3. The zero case carries its own note.
        /// </summary>
        public const int ArrayIndexCountZero = 0;   // ArrayIndex ΪʱIndex
        public const int ArrayIndexCountOne = 1;
        public const int ArrayIndexCountTwo = 2;
        public const int ArrayIndexCountThree = 3;

    }

    /// <summary>
    /// Result codes for the offline checks. 0 means success and 1 to 31 each name a different
    /// failure, with no gaps or repeats.
    /// </summary>
    public class OFFLineErrCode
    {
        public const int ERRCODE_SUCCESS = 0;
        public const int ERRCODE_LABEL_DEVICE_ERROR = 1;
        public const int ERRCODE_DATATYPE_ERROR = 2;
        public const int ERRCODE_LABEL_DEVICE_EMPTY = 3;
        public const int ERRCODE_POU_ERROR = 4;
        public const int ERRCODE_POU_NOT_COMPILED = 5;
        public const int ERRCODE_STEPNO_EMPTY_END = 6;
        public const int ERRCODE_STEPNO_NOT_NUM = 7;
        public const int ERRCODE_STEPNO_NOTE_STATEMENT = 8;
        public const int ERRCODE_STEPNO_NOT_COMMAND_FIRST = 9;
        public const int ERRCODE_STEPNO_MACRO = 10;
        public const int ERRCODE_STEPNO_BLOCK = 11;
        public const int ERRCODE_STEPNO_END_OPERTION_TIMING = 12;
        public const int ERRCODE_NEXT_DEVICE_RANGE_32BIT = 13;
        public const int ERRCODE_NEXT_DEVICE_RANGE_64BIT = 14;
        public const int ERRCODE_CONST_LABEL = 15;
        public const int ERRCODE_GLOBAL_LABEL_NOT_COMPLIED = 16;
        public const int ERRCODE_STEPNO_IST_CELL = 17;
        public const int ERRCODE_SYSTEM_ERR = 18;
        public const int ERRCODE_OPEN_FILE_FAILED = 19;
        public const int ERRCODE_SETTING_VALUE_ERROR = 20;
        public const int ERRCODE_ONLINE_ERROR = 21;
        public const int ERRCODE_FILE_POU_STEP_CHANGE_FAILED = 22;
        public const int ERRCODE_REGISTER_ALL_EMPTY = 23;
        public const int ERRCODE_RELEASE_SELECTED_EMTPY = 24;
        public const int ERRCODE_LOAD_REGISTER_SAME_LABEL = 25;
        public const int ERRCODE_SAVE_FILE_FAILED = 26;
        public const int ERRCODE_COMPLETE_READ_FILE_FAILED = 27;
        public const int ERRCODE_RESTORE_FAILED = 28;
        public const int ERRCODE_ROOT_UNCOMPILED = 29;
        public const int ERRCODE_POU_ERROR_SAFETY_CPU = 30;
        public const int ERRCODE_CONST_LABEL_SAFETY_CPU = 31;

    }

    /// <summary>
    /// Numbers S, C and N as 1, 2 and 3, the same order as TS, TC and TN in TCDevice.
    /// SystemStructMember below lists the same letters as strings in N, S, C order, so neither
    /// declaration order can be used to index the other.
    /// </summary>
    public class SystemStructMemberByte
    {
        public const byte S = 1;                // S
        public const byte C = 2;                // C
        public const byte N = 3;                // N
    }

    public class SystemStructMember
    {
        public const string N = "N";                // N
        public const string S = "S";                // S
        public const string C = "C";                // C
    }

    /// <summary>
    /// Both prefixes are three characters long, a letter pair followed by a colon.
    /// </summary>
    public class AutoDeviceAssign
    {
        public const string Global = "GV:";
        public const string Local = "LV:";
    }

    /// <summary>
    /// Field positions inside one saved record; six fields, matching SaveDataLength. These
    /// positions differ from the grid columns in ConfirmDataColumn. For example, the data type is
    /// field 3 here but column 7 in the grid.
    /// </summary>
    public class ConfirmFileDataIndex
    {
        public const int IndexPouName = 0;
        public const int IndexStepNo = 1;
        public const int IndexLabelDevice = 2;
        public const int IndexDataType = 3;
        public const int IndexSettingValue = 4;
        public const int IndexOperationTiming = 5;
    }

    /// <summary>
    /// Grid column indexes 0 to 10. They include columns that are not in the saved record, such as
    /// No, Selected, PrgFile, AssignedDevice and Comment.
    /// </summary>
    public class ConfirmDataColumn
    {
        public const int No = 0;
        public const int Selected = 1;
        public const int PrgFile = 2;
        public const int PrgPou = 3;
        public const int StepNo = 4;
        public const int DeviceLabel = 5;
        public const int AssignedDevice = 6;
        public const int DataType = 7;
        public const int SettingValue = 8;
        public const int OperationTiming = 9;
        public const int Comment = 10;
    }

    /// <summary>
    /// CDE_FUNCTION_TYPE_NORMAL_MONITOR and FUNCTION_TYPE_REGISTER both equal 0. A comparison of
    /// the int value cannot tell them apart, and both cannot appear as case labels of one switch.
    /// </summary>
    public class CondDeviceFunctionType
    {
        public const int FUNCTION_TYPE_REGISTER = 0;
        public const int FUNCTION_TYPE_REGISTER_ALL = 1;
        public const int FUNCTION_TYPE_RELEASE_ALL = 2;
        /// <summary>GetMessage asked by the register dialog (the monitor of one step).</summary>
        public const int CDE_FUNCTION_TYPE_NORMAL_MONITOR = 0;
    }

    /// <summary>
    /// Kind codes run from 1 to 12, and 0 is not assigned to any kind. WordDevice_Indirect_Ext is
    /// declared last but takes the next free value, 12.
    /// </summary>
    public class CondDeviceKind
    {
        public const int TCDevice = 1;
        public const int LTCDevice = 2;
        public const int BitDevice = 3;
        public const int BitDevice_BitSpecific = 4;
        public const int WordDevice = 5;
        public const int WordDevice_BitDigit = 6;
        public const int WordDevice_Indirect = 7;
        public const int WordDevice_Indirect_TC = 8;
        public const int DWordDevice = 9;
        public const int DWordDevice_LZ = 10;
        public const int DWordDevice_BitDigit = 11;

        // Ԫֱ·Χ
        public const int WordDevice_Indirect_Ext = 12;

    }

    /// <summary>
    /// Values 1 to 3, with 0 unused. The DefualtLocalLabelDB name is used exactly as declared.
    /// </summary>
    public class LabelDBType
    {
        public const int GlobalLabelDB = 1;
        public const int LocalLabelDB = 2;
        public const int DefualtLocalLabelDB = 3;
    }
    #region -------------ƶîȡ------------------

    /// <summary>
    /// Values are not in declaration order. ERRCODE_TYPE1_POU_TYPE_SAFETY is 12 but sits among the
    /// TYPE1 codes, and ERRCODE_TYPE_OTHER_SCANTIME is 11. Together the codes cover 0 to 12, each
    /// value once.
    /// </summary>
    public class ScanTimeErrCode
    {
        public const int ERRCODE_SUCCESS = 0;
        public const int ERRCODE_TYPE1_POU_SIZE_ZERO = 1;
        public const int ERRCODE_TYPE1_STEPNO_EMPTY = 2;
        public const int ERRCODE_TYPE1_STEPNO_OVER_END = 3;
        public const int ERRCODE_TYPE1_EXECUTE_MODIFY_STEPNO = 4;
        public const int ERRCODE_TYPE1_STARTSTEP_OVER_ENDSTEP = 5;
        public const int ERRCODE_TYPE1_POU_TYPE_SAFETY = 12;        // ȫ˲֧
        public const int ERRCODE_TYPE2_STEPDEVICE_EMPTY = 6;
        public const int ERRCODE_TYPE2_BLSTEP_OR_ZOOM_EMPTY = 7;
        public const int ERRCODE_TYPE_RUNWRITE_INPLACE = 8;
        public const int ERRCODE_TYPE_FUNCTION_UNSUPPORT = 9;
        public const int ERRCODE_TYPE_FILE_NOT_EXIST = 10;

        //ĬϰȨ
        public const int ERRCODE_TYPE_OTHER_SCANTIME = 11;
    }
    #endregion

    /// <summary>
    /// ڿʼݶԨ״̬ʼͽܬĽ״̬ʾʾλõ趨Ľ
    /// </summary>
    public class ScanTimeDialogViewDefine
    {
        /// <summary>
        /// ͵гߴ細(Ԫؿ)
        /// </summary>
        public static readonly Size GroupMeasurementRangeSizeType2 = new Size(307, 105); // 糡Ϣߴ細
        /// <summary>
        /// Results group origin for the type-2 layout, at x 14 and y 122.
        /// </summary>
        public static readonly Point GroupResultsPointType2 = new Point(14, 122);       // ͵ڴ

        /// <summary>
        /// ͵гߴ細
        /// </summary>
        public static readonly Size ScanTimeDialogSizeType2 = new Size(422, 274);  // ֶԻ ߴ
        /// <summary>
        /// The three buttons share x 337 and stack downward at y 19, 56 and 95, all inside the
        /// 422-pixel-wide type-2 dialog.
        /// </summary>
        public static readonly Point ButtonStartPointType2 = new Point(337, 19);   // ʼť λ
        public static readonly Point ButtonStopPointType2 = new Point(337, 56);    // ֹͣť λ
        public static readonly Point ButtonClosePointType2 = new Point(337, 95);   // رհťλ
    }
}
