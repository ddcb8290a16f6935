/*
 * Static helpers for the waveform-pattern tool. They back up a file before a write, then either
 * delete the backup or restore it. They validate channel settings and samples read from CSV, then
 * turn the validated data into per-channel pattern records with graph points and strokes. Other
 * helpers parse pattern-number text such as "1-3" and test names against reserved device names.
 * Range limits are chosen per unit code. The CSV path runs CheckReadDataForCSV before
 * MakeWFPtDataForCSV. The backup path calls ChangeBackupFileStatus with backupFlag true and later
 * with false. The only shared state is the static fields, and the WF_STDATASETTING_* limits among
 * them can be changed at run time.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Mileria.GXW3.Controller.Checker.Managed;
using System.Drawing;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeL
{
    /// <summary>
    /// 波形パターン作成の共通ロジッククラスです
    /// </summary>
    public class MakeWaveformCommon
    {

        #region Fields

        //*******************************************
        // Enum
        //*******************************************
        //*******************************************
        // 定数
        //*******************************************

        //***********************************
        // エラー関連
        //***********************************


        public static readonly uint SUCCESS = 0x0000;
        /// <summary>
        /// Error codes share a 0xFFFF prefix, and SUCCESS is 0. The suffixes are hex literals, so
        /// the value after 0xFFFF09 is 0xFFFF10; compare codes only for equality. SUCCESS is static
        /// readonly, not const, so it cannot serve as a case label or as a default parameter value.
        /// </summary>
        public const uint WF_DATA_ERROR_NONUNIT = 0xFFFF01;
        public const uint WF_DATA_ERROR_NOSTR = 0xFFFF02;
        public const uint WF_DATA_ERROR_INACCURATEDATA = 0xFFFF03;
        public const uint WF_DATA_ERROR_NON_SELECTMODE = 0xFFFF04;
        public const uint WF_DATA_ERROR_FILE_OPEN = 0xFFFF05;
        public const uint WF_DATA_ERROR_NODATA = 0xFFFF06;
        public const uint WF_DATA_ERROR_READONLY_DATA = 0xFFFF07;
        public const uint WF_DATA_ERROR_FILE_OPEN_CSV = 0xFFFF08;
        public const uint WF_DATA_ERROR_DATA_CSV = 0xFFFF09;
        public const uint WF_DATA_ERROR_DATA_WDA = 0xFFFF10;
        public const uint WF_DATA_ERROR_DATA_COMPARIBILITY = 0xFFFF11;
        public const uint WF_DATA_ERROR_MEMORY_LEAK = 0xFFFF12;
        public const uint WF_DATA_ERROR_FILE_VER = 0xFFFF13;
        public const uint WF_DATA_ERROR_WF_PT_COUNT_OVER = 0xFFFF14;
        public const uint WF_DATA_ERROR_WF_PT_NO_DATA = 0xFFFF15;
        public const uint WF_DATA_ERROR_WF_PT_STR_FAILD = 0xFFFF16;
        public const uint WF_DATA_ERROR_FILE_REG_AREA_OVER = 0xFFFF17;
        public const uint WF_DATA_ERROR_FILE_REG_ACCESS_FAILD = 0xFFFF18;
        public const uint WF_DATA_ERROR_FILE_REG_DEV_MEM_MAKE_DATA_SIZE_OVER = 0xFFFF19;
        public const uint WF_DATA_ERROR_FILE_REG_ERROR_DEV_MEM_READ = 0xFFFF20;
        public const uint WF_DATA_ERROR_FILE_REG_ACCESS_FAILD_FOR_READ = 0xFFFF21;
        public const uint WF_DATA_WARNING_PUSH_CANCEL_BUTTON = 0xFFFF22;
        public const uint WF_DATA_ERROE_INPUT_STR_FAILD = 0xFFFF23;
        public const uint WF_DATA_ERROE_UNIT_TYPE_NO_MATCH = 0xFFFF24;
        public const uint WF_DATA_ERROR_FILE_OPEN_WDA = 0xFFFF25;
        public const uint WF_DATA_ERROR_DATA_WDN = 0xFFFF26;
        public const uint WF_DATA_ERROR_FILE_OPEN_WDN = 0xFFFF27;
        public const uint WF_DATA_ERROR_CANCEL = 0xFFFF99;



        //***********************************
        // 通信に使用する
        //***********************************

        #region IOConst.h

        private const int CodePage_JP = 932; // Japanese  Shift-JIS
        private const int CodePage_EN = 1252; // English
        private const int CodePage_CN = 936; // China  GB2312
        private const int CodePage_TW = 950; // Taiwan   Big5
        private const int CodePage_KO = 949; // Korean   UHC
        private const int CodePage_DE = 20106;   // German
        private const int CodePage_IT = 131252;   // Italian

        /// <summary>
        /// These unit codes select the limits in GetDigtalRangeValue, GetCheckMinMaxData and
        /// CheckSettingData, and the file format in GetFileFormatType. A code not listed in a
        /// method falls to that method's general branch.
        /// </summary>
        public const int WF_UNITCODE_L60DA4 = 0x8141;
        public const int WF_UNITCODE_L60AD2DA2 = 0x8441;
        public const int WF_UNITCODE_L60DAIL8 = 0x8143;
        public const int WF_UNITCODE_L60DAVL8 = 0x8142;
        public const int WF_UNITCODE_Q64DAH = 0x8146;
		public const int MT2_STROKE_GRID_ROW_NUM_DATA_SIZE = 362;
		public const int MT2_WAVE_NONESET_EX = -20001;
        #endregion
        //***********************************
        // 内部で使用する 
        //***********************************
        //FILE_FORMAT_TYPE
        public const int FILE_FORMAT_TYPE_GXW3 = 0;
        /// <summary>
        /// GetFileFormatType returns one of these two values.
        /// </summary>
        public const int FILE_FORMAT_TYPE_GXW2 = 1;

        #region Ch波形デジタル値レンジ

        /// <summary>
        /// These are const so that GetDigtalRangeValue can use them as case labels.
        /// MakeWFPtDataForCSV stores the literal 2 for the full range.
        /// </summary>
        public const int DIGITAL_RANGE_TYPE_HALF = 1;
        public const int DIGITAL_RANGE_TYPE_FULL = 2;

        //L60DA4ハーフレンジモード
        public static readonly int WF_DIGITAL_HALF_MIN_L60DA4 = 0;
        /// <summary>
        /// GetDigtalRangeValue also falls back to the L60DA4 pairs for any unit code it does not
        /// match, including Q64DAH.
        /// </summary>
        public static readonly int WF_DIGITAL_HALF_MAX_L60DA4 = 20000;
        //L60DA4フルレンジモード
        public static readonly int WF_DIGITAL_FULL_MIN_L60DA4 = -20000;
        public static readonly int WF_DIGITAL_FULL_MAX_L60DA4 = 20000;
        
        //L60DAVL8ハーフレンジモード
        public static readonly int WF_DIGITAL_HALF_MIN_L60DAVL8 = 0;
        /// <summary>
        /// GetDigtalRangeValue also reads the L60DAVL8 pairs for L60DAIL8.
        /// </summary>
        public static readonly int WF_DIGITAL_HALF_MAX_L60DAVL8 = 8000;
        //L60DAVL8フルレンジモード
        public static readonly int WF_DIGITAL_FULL_MIN_L60DAVL8 = -16000;
        public static readonly int WF_DIGITAL_FULL_MAX_L60DAVL8 = 16000;

        //L60DAIL8ハーフレンジモード
        public static readonly int WF_DIGITAL_HALF_MIN_L60DAIL8 = 0;
        public static readonly int WF_DIGITAL_HALF_MAX_L60DAIL8 = 8000;
        //L60DAIL8フルレンジモード
        public static readonly int WF_DIGITAL_FULL_MIN_L60DAIL8 = -16000;
        public static readonly int WF_DIGITAL_FULL_MAX_L60DAIL8 = 16000;


        //L60AD2DA2ハーフレンジモード
        public static readonly int WF_DIGITAL_HALF_MIN_L60AD2DA2 = 0x0000;
        /// <summary>
        /// L60AD2DA2 has the widest half range of the units, 0 to 12000. Its full range is -16000
        /// to 16000, the same as the 8-channel units.
        /// </summary>
        public static readonly int WF_DIGITAL_HALF_MAX_L60AD2DA2 = 12000;
        //L60AD2DA2フルレンジモード
        public static readonly int WF_DIGITAL_FULL_MIN_L60AD2DA2 = -16000;
        public static readonly int WF_DIGITAL_FULL_MAX_L60AD2DA2 = 16000;

        /// <summary>
        /// Pattern numbers run from 1 to 10, and 0 means no pattern. WF_PTNO_MAX also sizes the
        /// parse buffer in CnvWfPtNoStrToValueData.
        /// </summary>
        public static readonly int WF_PTNO_NON = 0;
        public static readonly int WF_PTNO_MIN = 1;
        public static readonly int WF_PTNO_MAX = 10;

        /// <summary>
        /// The output mode is valid from 0 to 2 inclusive.
        /// </summary>
        public static readonly int WF_OUTPUTWFSETTINGMODE_MIN = 0;
        public static readonly int WF_OUTPUTWFSETTINGMODE_MAX = 2;

        /// <summary>
        /// Besides bounding a channel's pattern size, WF_PTSIZE_MAX caps the declared CSV data size
        /// in CheckReadDataForCSV.
        /// </summary>
        public static readonly int WF_PTSIZE_MAX = 50000;
        public static readonly int WF_PTSIZE_MIN = 0;

        /// <summary>
        /// These limits are not readonly, so any code can change them at run time.
        /// GetCheckMinMaxData reads whatever values they hold at the moment of the check.
        /// </summary>
        public static int WF_STDATASETTING_MIN = -20480;
        public static int WF_STDATASETTING_MAX = 20479;

        /// <summary>
        /// These narrower limits apply to L60AD2DA2, L60DAIL8 and L60DAVL8, as chosen in
        /// GetCheckMinMaxData.
        /// </summary>
        public static int WF_STDATASETTING_L60AD2DA2_MIN = -16384;
        public static int WF_STDATASETTING_L60AD2DA2_MAX = 16383;
        public static readonly int WF_STDATASETTING_ZERO = 0;

        /// <summary>
        /// MakeWFPtDataForCSV subtracts WF_STARTADDR_MIN to index the sample list. For example,
        /// start address 5100 reads from index 100.
        /// </summary>
        public static readonly int WF_STARTADDR_MAX = 54999;
        public static readonly int WF_STARTADDR_MIN = 5000;

        /// <summary>
        /// -1 stands for unlimited output. CheckSettingData refuses 0 even though it lies inside
        /// this range, except on L60AD2DA2 channels 1 and 2.
        /// </summary>
        public static readonly int WF_OUTPUTCOUNT_UNLIMIT = -1;
        public static readonly int WF_OUTPUTCOUNT_MIN = 1;
        public static readonly int WF_OUTPUTCOUNT_MAX = 32767;

        /// <summary>
        /// L60AD2DA2 channels 1 and 2 also accept 0 here, below the minimum, through the
        /// unit-specific rule in CheckSettingData.
        /// </summary>
        public static readonly int WF_OUTPUTCOVCYCLECONSTANT_MIN = 1;
        public static readonly int WF_OUTPUTCOVCYCLECONSTANT_MAX = 5000;

        #endregion

        #region セルサイズ定義

        /// <summary>
        /// Grid rows alternate between the light blue and the white background.
        /// </summary>
        public static readonly System.Drawing.Color CELL_NORMAL_FORECOLOR = Color.Black;
        public static readonly System.Drawing.Color CELL_NORMAL_BACKCOLOR = Color.FromArgb(227, 234, 255);//行背景色1行目
        public static readonly System.Drawing.Color CELL_ALTERNATE_FORECOLOR = Color.Black;
        public static readonly System.Drawing.Color CELL_ALTERNATE_BACKCOLOR = Color.White; //行背景色2行目

        /// <summary>
        /// Grey background for masked cells.
        /// </summary>
        public static readonly System.Drawing.Color CELL_MASK_FORECOLOR = Color.Black;
        public static readonly System.Drawing.Color CELL_MASK_BACKCOLOR = Color.FromArgb(192, 192, 192);

        /// <summary>
        /// White text on red marks a cell in error.
        /// </summary>
        public static readonly System.Drawing.Color CELL_ERROR_FORECOLOR = Color.White;
        public static readonly System.Drawing.Color CELL_ERROR_BACKCOLOR = Color.Red;

        public static readonly int CH_DATA_LENGTH = 100;

        #endregion

        /// <summary>
        /// Colours for the graph lines, the scale lines and cells without highlight.
        /// </summary>
        public static readonly System.Drawing.Color NO_HIGHLIGHT_COLOR = Color.FromArgb(200, 200, 200);
        public static readonly System.Drawing.Color LINE_SCALE_COLOR = Color.FromArgb(204, 204, 204);
        public static readonly System.Drawing.Color LINE_GRAPH_COLOR = Color.Blue;

        public static readonly int CHANNEL_MAX = 8;
        public static readonly int CHANNEL_4CH = 4;

        /// <summary>
        /// CnvWfPtNoStrToValueData compares these with one character of input at a time, so each
        /// must stay exactly one character long.
        /// </summary>
        public static readonly string WF_NON_DATA_STR = "-";
        public static readonly string SEPARATOR = ",";

        //波形パターン設定リスト項目の列位置
        public enum ENUM_WF_CHSETTING_CONTENTS
        {
            /// <summary>
            /// The numeric values double as the getDataType of GetChData and the setDataType of
            /// CheckSettingData and GetCheckMinMaxData. Renumbering a member changes which field
            /// those methods read or check.
            /// </summary>
            CONTENTS_CH_UNNOWN = -1,
            CONTENTS_CH_WFPTNO = 0,
            CONTENTS_CH_OUTPUTWFSETTINGMODE = 1,
            CONTENTS_CH_OUTPUTWFSETTINGDATASETTING = 2,
            CONTENTS_CH_WFPTSTARTADDRESS = 3,
            CONTENTS_CH_WFPTSIZE = 4,
            CONTENTS_CH_OUTPUTWFCOUNT = 5,
            CONTENTS_CH_OUTPUTWFCOVCYCLECONSTANT = 6,
        }

        public enum ENUM_WF_ITEM_NUM
        {
            ITEM_NUM_UNNOWN = -1,
            ITEM_NUM_0 = 0,
            ITEM_NUM_1 = 1,
            ITEM_NUM_2 = 2,
            ITEM_NUM_3 = 3,
            ITEM_NUM_4 = 4,
            ITEM_NUM_5 = 5,
            ITEM_NUM_6 = 6,
            ITEM_NUM_7 = 7,
        }

        //波形パターン設定入力パラメータ
        public struct WfChSetting
        {
            /// <summary>
            /// The pattern number is kept as text, unlike the other fields. It is read back through
            /// GetChWfNoData, not GetChData, and CheckReadDataForCSV does not range-check it.
            /// </summary>
            public string wfPtNo;
            public int outputWfStDataSettingMode;
            public int outputWfStDataSetting;
            public int wfPtStartAddress;
            public int wFPtSize;
            public int outputWFCount;
            public int outputWFCovCycleConstant;
        }

        //ヘッダ
        public struct WfFileHeader
        {
            public ushort fileVersion;
            public ushort unitCode;
            public ushort unitCoreCode;
            public ushort dataPt;
            public ushort dataChCount;
            public uint dataPtCount;
            /// <summary>
            /// This array is a reference. A default-constructed header leaves it null until it is
            /// assigned.
            /// </summary>
            public ushort[] dummy;
        }

        //WaveData構造体

        public struct WaveStroke
        {
            /// <summary>
            /// MakeWFPtDataForCSV sets the pattern id and the reserved fields to 0 on every stroke
            /// it builds.
            /// </summary>
            public int xPos;
            public int yPos;
            public int wavePtnId;
            public int reservedData1;
            public int reservedData2;
            public int reservedData3;
        }

        public struct WavePoint
        {
            /// <summary>
            /// MakeWFPtDataForCSV never sets pointType on graph points, so it stays at its default
            /// of 0.
            /// </summary>
            public int xPos;
            public int yPos;
            public uint pointType;
        }

        public struct WaveGraphPoint
        {
            /// <summary>
            /// The list is a reference inside a struct, so copies of WaveGraphPoint, or of a
            /// WaveInfEx that holds one, share the same list.
            /// </summary>
            public List<WavePoint> wavePointAry;
        }


        public struct WaveGraphPointRange
        {
            /// <summary>
            /// ptOrigin is the lower-left corner of the graph and ptMaxXY the upper-right.
            /// MakeWFPtDataForCSV sets them to (0, yMin) and (pattern size, yMax).
            /// </summary>
            public WavePoint ptOrigin;
            public WavePoint ptMaxXY;
        }


        public struct WaveInfEx
        {
            /// <summary>
            /// This bundles the pattern settings, the plotted points and the stroke positions for
            /// one pattern. Its two lists are shared by every copy of the struct.
            /// </summary>
            public WavePtnInf wavePtnInfo;
            public WaveGraphPoint graphPoint;
            public List<WaveStroke> strokePositionAry;
        }

        public struct WavePtnInf
        {
            /// <summary>
            /// MakeWFPtDataForCSV fills only wfPtNo, digitalValueRangeNo, wfDataSize and the graph
            /// range. The name, the comment and dititalValueRangeSize stay null or 0.
            /// </summary>
            public int wfPtNo;
            public string wfPtName;
            public int digitalValueRangeNo;
            public int dititalValueRangeSize;
            public int wfDataSize;
            public string wfPtComment;
            public WaveGraphPointRange wfGraphPointRange;
        }


        //ユニット情報
        public struct ProfileUnitInfo
        {
            /// <summary>
            /// This pairs the unit's profile record with its channel count.
            /// </summary>
            public Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO unitInfo;
            public int chNum;
        }

        #endregion

        #region Methods

        //*******************************************
        // public メソッド                            *
        //*******************************************
        /// <summary>
        ///  ファイルの状態を変更します。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bkFilePath"></param>
        /// <param name="backupFlag"></param>
        /// <param name="bkFileFormat"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public static uint ChangeBackupFileStatus(string filePath, ref string bkFilePath, bool backupFlag, string bkFileFormat, bool err = false)
        {
            // With backupFlag true, the method renames the file to a free backup name and returns
            // that name in bkFilePath. With backupFlag false, it either deletes the backup (err
            // false) or puts the backup back in place of the file (err true). A write is meant to
            // be wrapped by one call of each kind with the same bkFilePath. Example with format
            // ".bak{0}": "a.wdn" is moved to "a.wdn.bak0", or to "a.wdn.bak1" if that name is
            // taken.
            uint ret = MakeWaveformCommon.SUCCESS;
            string newFilePath;
            string prevFilePath = filePath;
            string adNum;
            ushort number = 0;

            try
            {
                // Only the empty string is rejected here. A null path goes on to File.Exists,
                // which returns false for null.
                if (string.Empty == filePath)
                {
                    return MakeWaveformCommon.WF_DATA_ERROR_FILE_OPEN;
                }

                // A missing file needs no backup, so this counts as success. In that case
                // bkFilePath is left unchanged. A restore still runs when the backup exists.
                if (System.IO.File.Exists(filePath) == false && (true == backupFlag || false == err || System.IO.File.Exists(bkFilePath) == false))
                {
                    return MakeWaveformCommon.SUCCESS;
                }

                if (true == backupFlag)
                {
                    //　読み取り専用チェック
                    if (System.IO.FileAttributes.ReadOnly == (System.IO.File.GetAttributes(filePath) & System.IO.FileAttributes.ReadOnly))
                    {
                        // A read-only file is reported with this code, and it is neither renamed
                        // nor backed up.
                        return MakeWaveformCommon.WF_DATA_ERROR_NODATA;
                    }

                    // bkFileFormat must place the number in the name (for example "{0}").
                    // Otherwise every try yields the same name and the loop never ends while that
                    // file exists. number is a ushort, so past 65535 it wraps to 0.
                    while (true)
                    {
                        adNum = "";
                        newFilePath = "";

                        //退避ファイル名を作成       
                        adNum = string.Format(bkFileFormat, number);
                        // The formatted number is appended to the whole original path, extension
                        // included.
                        newFilePath = prevFilePath + adNum;

                        if (System.IO.File.Exists(newFilePath) == false)
                        {
                            break;
                        }

                        number++;
                    }

                    // If the move throws, the catch returns WF_DATA_ERROR_FILE_OPEN and bkFilePath
                    // keeps its old value.
                    System.IO.File.Move(filePath, newFilePath);

                    // The caller must keep this name and pass it back in the later call with
                    // backupFlag false.
                    bkFilePath = newFilePath;
                }
                else
                {
                    //エラーがあれば
                    if (err == true)
                    {
                        // The delete comes first because File.Move throws when the target already
                        // exists. The half-written file is discarded before the backup takes back
                        // the original name.
                        System.IO.File.Delete(filePath);
                        System.IO.File.Move(bkFilePath, filePath);
                    }
                    else
                    {
                        // The write succeeded, so the backup is no longer needed and is removed.
                        System.IO.File.Delete(bkFilePath);
                    }
                }

            }
            catch
            {
                // Every exception, including a FormatException from a bad bkFileFormat, is
                // reported as WF_DATA_ERROR_FILE_OPEN.
                ret = MakeWaveformCommon.WF_DATA_ERROR_FILE_OPEN;
            }

            return ret;

        }

        /// <summary>
        /// 書き込み中の例外ならファイルを閉じてバックアップファイルを元に戻します。
        /// </summary>
        /// <param name="writer">開いている書き込みストリーム。閉じたあと null になります</param>
        /// <param name="filePath"></param>
        /// <param name="bkFilePath"></param>
        /// <param name="bkFileFormat"></param>
        public static void CloseAndRestoreBackup(ref BinaryWriter writer, string filePath, ref string bkFilePath, string bkFileFormat)
        {
            try
            {
                if (writer != null)
                {
                    // The caller's reference is cleared before Close, so it is null even when
                    // Close throws. Exceptions from Close are ignored, so the restore below still
                    // runs.
                    BinaryWriter openWriter = writer;
                    writer = null;
                    openWriter.Close();
                }
            }
            catch
            {
            }
            // This restores the backup with err set to true. Its return code is discarded, so the
            // caller cannot learn whether the restore worked.
            ChangeBackupFileStatus(filePath, ref bkFilePath, false, bkFileFormat, true);
        }

        ////////////////////
        // CSV
        public static uint MakeWFPtDataForCSV(ref List<WfChSetting> wfCSVChSettingAry, ref List<short> wfCSVData, ref List<WaveInfEx> wfCSVPtInfEX, int unitCode)
        {
            // This builds one WaveInfEx per channel setting and appends it to wfCSVPtInfEX. The y
            // range is the unit's full digital range. The points are the origin followed by one
            // point per sample, and the strokes mark x = 0, x = 1 and x = size. Example: start
            // 5100, size 3 gives the points (0,0), (1,d[100]), (2,d[101]), (3,d[102]) and strokes
            // at x 0, 1 and 3. unitCode only picks the y range.
            uint ret = MakeWaveformCommon.SUCCESS;

            int wfChDataNumberFrom = 0;
            int wfChDataNumberTo = 0;

            WaveInfEx waveInfEx;

            WfChSetting wfChSetting;

            // Reused for every point; WavePoint is a struct, so Add stores a copy each time.
            WavePoint wavePoint = new WavePoint();

            // wPtNo is the x coordinate of the next point, counted per channel.
            int wPtNo = 0;

            // Each entry of wfCSVChSettingAry makes one pattern, numbered from 1 in list order.
            for (int i = 0; i < wfCSVChSettingAry.Count; i++)
            {
                // New lists are created for each channel, so the channels do not share point or
                // stroke lists.
                waveInfEx = new WaveInfEx();
                waveInfEx.graphPoint.wavePointAry = new List<WavePoint>();
                waveInfEx.strokePositionAry = new List<WaveStroke>();

                // Always true inside this loop, so every channel takes this branch.
                if (i < wfCSVChSettingAry.Count)
                {
                    // The reset makes x restart at 0 for each channel, and it is why the origin
                    // point below is added every time.
                    wPtNo = 0;

                    wfChSetting = wfCSVChSettingAry[i];

                    //WaveInf情報
                    waveInfEx.wavePtnInfo.wfPtNo = i + 1;//波形パターンNo
                    // The value 2 is DIGITAL_RANGE_TYPE_FULL; the graph's Y range below also comes
                    // from the full range, so the two stay in step.
                    waveInfEx.wavePtnInfo.digitalValueRangeNo = 2;//デジタルレンジNo = フルレンジ
                    // The pattern size sets both the number of samples read and the right edge of
                    // the graph.
                    waveInfEx.wavePtnInfo.wfDataSize = wfChSetting.wFPtSize;

                    //グラフ座標
                    int yMin = 0;
                    int yMax = 0;

                    //Yの最大・最小値を求める
                    GetDigtalRangeValue(unitCode, MakeWaveformCommon.DIGITAL_RANGE_TYPE_FULL, ref yMin, ref yMax);

                    //グラフレンジ
                    waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos = 0;
                    waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos = yMin;
                    waveInfEx.wavePtnInfo.wfGraphPointRange.ptOrigin.pointType = 0;
                    // The graph spans x from 0 to the pattern size, which matches the last point's
                    // x.
                    waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos = wfChSetting.wFPtSize;
                    waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos = yMax;
                    waveInfEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType = 0;


                    //読込みデータのCH分時間データ配列の開始番号・終了番号
                    //開始番号＝波形パターン開始アドレス－開始アドレス最小値
                    wfChDataNumberFrom = wfChSetting.wfPtStartAddress - WF_STARTADDR_MIN;
                    //終了番号＝開始番号＋時間単位（波形パターン設定）
                    wfChDataNumberTo = wfChDataNumberFrom + wfChSetting.wFPtSize;

                    //先頭の原点を追加
                    if (wPtNo == 0)
                    {
                        // Every channel's point list begins with (0, 0) before its samples, so a
                        // list holds size + 1 points.
                        wavePoint.xPos = 0;
                        wavePoint.yPos = 0;
                        waveInfEx.graphPoint.wavePointAry.Add(wavePoint);
                        wPtNo++;
                    }

                    // Nothing here checks that wfCSVData holds the end index; CheckReadDataForCSV
                    // must have passed first, or a short data list throws
                    // ArgumentOutOfRangeException.
                    for (int j = wfChDataNumberFrom; j < wfChDataNumberTo; j++)
                    {
                        // Sample k of the channel is plotted at x = k + 1, because x = 0 is taken
                        // by the origin.
                        wavePoint.xPos = wPtNo;
                        wavePoint.yPos = wfCSVData[j];
                        waveInfEx.graphPoint.wavePointAry.Add(wavePoint);
                        wPtNo++;
                    }

                    //グラフストロークの座標
                    //開始・終了
                    MakeWaveformCommon.WaveStroke wavStroke;

                    // The first two strokes are fixed at x 0 and x 1 for every pattern.
                    wavStroke.xPos = 0;
                    wavStroke.yPos = 0;
                    wavStroke.wavePtnId = 0;
                    wavStroke.reservedData1 = 0;
                    wavStroke.reservedData2 = 0;
                    wavStroke.reservedData3 = 0;
                    waveInfEx.strokePositionAry.Add(wavStroke);

                    wavStroke.xPos = 1;
                    wavStroke.yPos = 0;
                    wavStroke.wavePtnId = 0;
                    wavStroke.reservedData1 = 0;
                    wavStroke.reservedData2 = 0;
                    wavStroke.reservedData3 = 0;
                    waveInfEx.strokePositionAry.Add(wavStroke);

                    // For size 1 the end stroke would repeat x 1, so it is skipped. For size 0 a
                    // third stroke at x 0 is still added.
                    if (1 != waveInfEx.wavePtnInfo.wfDataSize)
                    {
                        wavStroke.xPos = wfChSetting.wFPtSize;
                        wavStroke.yPos = 0;
                        wavStroke.wavePtnId = 0;
                        wavStroke.reservedData1 = 0;
                        wavStroke.reservedData2 = 0;
                        wavStroke.reservedData3 = 0;
                        waveInfEx.strokePositionAry.Add(wavStroke);
                    }
                    // Results are appended, so entries from an earlier call stay in the list
                    // unless the caller clears it.
                    wfCSVPtInfEX.Add(waveInfEx);
                }
                else
                {
                    waveInfEx.wavePtnInfo.wfPtNo = i + 1;//波形パターンNo
                    wfCSVPtInfEX.Add(waveInfEx);
                }

            }

            // The return value is always SUCCESS. Failures, such as a short sample list, surface
            // as exceptions.
            return ret;
        }

        //システム情報初期表示用
        public static uint GetChWfNoData(List<MakeWaveformCommon.WfChSetting> wfChData, uint chNo, ref string ptData)
        {
            uint ret = MakeWaveformCommon.SUCCESS;
            uint n = 0;

            // chNo is 1-based. chNo 0 wraps as a uint to a huge index, and the cast to int gives
            // -1, which throws.
            n = chNo - 1;
            MakeWaveformCommon.WfChSetting getChData = wfChData[(int)n];
            // A chNo larger than the list count also throws. The return value is always SUCCESS.
            ptData = getChData.wfPtNo;

            return ret;
        }

       public static uint GetChData(List<MakeWaveformCommon.WfChSetting> wfChData, uint chNo, uint getDataType, ref int data)
        {
            uint ret = MakeWaveformCommon.WF_DATA_ERROR_NONUNIT;
            MakeWaveformCommon.WfChSetting getChData;
            uint n = 0;

            // The same 1-based rule as GetChWfNoData applies: chNo 0 or a chNo past the end
            // throws.
            n = chNo - 1;
            getChData = wfChData[(int)n];

            // getDataType follows the column numbers of ENUM_WF_CHSETTING_CONTENTS (1 = mode ... 6
            // = cycle constant). Column 0, the pattern number, is a string and is read through
            // GetChWfNoData. Any other value sets data to 0 and returns WF_DATA_ERROR_NONUNIT.
            switch (getDataType)
            {
                case 1:
                    data = getChData.outputWfStDataSettingMode;
                    ret = MakeWaveformCommon.SUCCESS;
                    break;
                case 2:
                    data = getChData.outputWfStDataSetting;
                    ret = MakeWaveformCommon.SUCCESS;
                    break;
                case 3:
                    data = getChData.wfPtStartAddress;
                    ret = MakeWaveformCommon.SUCCESS;
                    break;
                case 4:
                    data = getChData.wFPtSize;
                    ret = MakeWaveformCommon.SUCCESS;
                    break;
                case 5:
                    data = getChData.outputWFCount;
                    ret = MakeWaveformCommon.SUCCESS;
                    break;
                case 6:
                    data = getChData.outputWFCovCycleConstant;
                    ret = MakeWaveformCommon.SUCCESS;
                    break;
                default:
                    data = 0;
                    break;
            }

            return ret;
        }


        /// <summary>
        /// 波形パターンNo取得文字列を値に変換します
        /// </summary>
        /// <param name="inputStr">取得文字列(例)1-3</param>
        /// <param name="dataAry">取得値</param>
        /// <returns></returns>
        public static uint CnvWfPtNoStrToValueData(string inputStr, ref List<ushort> dataAry)
        {
            // This reads the text one character at a time. Digits gather in rval, and "-" or ","
            // stores the gathered number. A single dash then turns the two stored numbers into a
            // range of at most three values. Example: "1-3" appends 1, 2 and 3. "1-5" returns
            // WF_DATA_ERROR_WF_PT_COUNT_OVER. An empty input appends nothing and returns SUCCESS.
            uint ret = MakeWaveformCommon.SUCCESS;
            string rval = "";
            string str = "";

            string tmpStr;
            uint separatorCount = 0;

            // numAry is the next free slot and, at the end, the number of values to append.
            uint numAry = 0;

            // Room for at most WF_PTNO_MAX (10) entries. An input with more than 10 parts runs
            // past the end and throws IndexOutOfRangeException.
            ushort[] ptNoTmpAry = new ushort[WF_PTNO_MAX];

            for (int i = 0; i < WF_PTNO_MAX; i++)
            {
                ptNoTmpAry[i] = 0;
            }

            // aryCount counts dashes, not numbers.
            uint aryCount = 0;

            tmpStr = inputStr;

            int strLength = tmpStr.Length;

            for (int i = 0; i < strLength; i++)
            {
                str = tmpStr.Substring(i, 1);


                if (MakeWaveformCommon.WF_NON_DATA_STR == str)
                {
                    // A leading dash stores nothing, so slot 0 keeps its initial 0 and that 0
                    // becomes the start of the range.
                    if (i == 0)// -1 / 各CH　波形パターンNo * /
                    {
                        rval = "";
                        numAry++;
                        aryCount++;


                    }
                    else //1- / 各CH　波形パターンNo * /
                    {
                        // ushort.Parse throws on an empty or non-numeric piece (for example
                        // "1,,2"), and nothing here catches it. Callers must handle
                        // FormatException and OverflowException.
                        ptNoTmpAry[numAry] = ushort.Parse(rval);

                        rval = "";
                        numAry++;
                        aryCount++;
                    }
                }
                else if (MakeWaveformCommon.SEPARATOR == str)// 1-2 * /
                {

                    // A separator does not add to aryCount, so lists such as "1,3" are copied as
                    // they stand and are never checked against the range rules.
                    ptNoTmpAry[numAry] = ushort.Parse(rval);

                    rval = "";
                    numAry++;
                    separatorCount++;
                }
                else
                {
                    // Any other character, such as a space or a letter, is gathered too.
                    // ushort.Parse then throws on it.
                    rval = rval + str;
                }
            }
            // The number after the last dash or comma is stored here. A trailing dash, as in "1-",
            // leaves slot 1 at 0.
            if (string.Empty != rval)
            {
                ptNoTmpAry[numAry] = ushort.Parse(rval);
                numAry++;
            }

            // aryCount counts dashes. Exactly one dash means a range "a-b", which is expanded into
            // every number from a to b. A leading dash also counts, so "-3" is read as the range 0
            // to 3.
            if (1 == aryCount)// / パターンNoが数も有る場合 - / 
            {
                //3を超えた場合
                if (2 < (ptNoTmpAry[1] - ptNoTmpAry[0]))//3-12
                {
                    // Reached when the upper number exceeds the lower by more than 2, that is,
                    // when the range would cover more than three patterns. Only the upper number
                    // is tested against 1 to 10. Example: "1-12" gives STR_FAILD and "1-5" gives
                    // COUNT_OVER.
                    if (MakeWaveformCommon.WF_PTNO_MIN > ptNoTmpAry[1] || MakeWaveformCommon.WF_PTNO_MAX < ptNoTmpAry[1])
                    {
                        ret = MakeWaveformCommon.WF_DATA_ERROR_WF_PT_STR_FAILD;
                    }
                    else
                    {
                        ret = MakeWaveformCommon.WF_DATA_ERROR_WF_PT_COUNT_OVER;
                    }

                }
                else if (ptNoTmpAry[0] > ptNoTmpAry[1])
                {
                    // The ushort values are promoted to int, so a reversed pair gives a negative
                    // difference and arrives here. Example: "5-2" gives 2 - 5 = -3, and also "1-"
                    // gives 0 - 1.
                    ret = MakeWaveformCommon.WF_DATA_ERROR_WF_PT_STR_FAILD;
                }

                // The expansion runs only on success. On an error the stored numbers are appended
                // as they stand, so "1-" still appends 1.
                if (MakeWaveformCommon.SUCCESS == ret)
                {

                    ushort minWFPtNo = ptNoTmpAry[0];
                    // Count of numbers in the range, made by round-tripping through a string.
                    // Example: "2-4" gives 2, then 3 after the increment, and fills 2, 3, 4.
                    ushort maxWFPtNo = ushort.Parse((ptNoTmpAry[1] - ptNoTmpAry[0]).ToString());
                    maxWFPtNo++;

                    // The buffer is rebuilt from slots 0 and 1 only, so any number after the
                    // second is dropped. For example, "1-2,5" yields 1 and 2.
                    ptNoTmpAry = new ushort[WF_PTNO_MAX];

                    aryCount = 0;

                    // The span check above limits this loop to at most three values.
                    for (uint i = 0; i < maxWFPtNo; i++)
                    {
                        ptNoTmpAry[i] = minWFPtNo;
                        aryCount++;
                        minWFPtNo++;
                    }

                    // From here numAry counts the expanded values, not the parsed ones.
                    numAry = aryCount;
                }


            }

            // Results are appended, so dataAry must be cleared by the caller if it should hold
            // only this input. On an error code, the parsed numbers are still appended.
            for (uint i = 0; i < numAry; i++)
            {
                // Only slots below numAry are copied, in order. Duplicates are kept.
                dataAry.Add(ptNoTmpAry[i]);
            }



            // Parse errors are not turned into codes; they leave as exceptions.
            return ret;

        }



      public static uint CheckReadDataForCSV(ref List<WfChSetting> wfCSVChSettingAry, ref List<short> wfCSVData, ref uint wfCSVDataSize, int chCount, int unitCode)
        {
            // Returns SUCCESS or WF_DATA_ERROR_DATA_CSV. The checks run in this order: channel
            // count, each channel's fields, declared data size, then every sample. None of the ref
            // arguments is changed.
            uint ret = MakeWaveformCommon.SUCCESS;
            int getData = 0;

            // The CSV must carry exactly one settings row per channel of the module.
            if (chCount != wfCSVChSettingAry.Count)
            {
                ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
            }

            // CHチェック
            if (MakeWaveformCommon.SUCCESS == ret)
            {
                MakeWaveformCommon.WfChSetting tmpChData;
                // Checks stop at the first failing field of the first failing channel, and report
                // only WF_DATA_ERROR_DATA_CSV, not which field failed.
                for (int i = 0; i < wfCSVChSettingAry.Count; i++)
                {

                    // The fields are checked in the order count, data setting, cycle constant,
                    // mode, size, start address. The pattern-number text is not checked.
                    tmpChData = wfCSVChSettingAry[i];

                    getData = tmpChData.outputWFCount;
                    // The loop index is passed as a 0-based channel number. This matters for the
                    // L60AD2DA2 rules in CheckSettingData.
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData((uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOUNT, getData, (ushort)i, unitCode))
                    {
                        ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                        break;
                    }

                    getData = tmpChData.outputWfStDataSetting;
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData((uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGDATASETTING, getData, (ushort)i, unitCode))
                    {
                        ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                        break;
                    }

                    getData = tmpChData.outputWFCovCycleConstant;
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData((uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOVCYCLECONSTANT, getData, (ushort)i, unitCode))
                    {
                        ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                        break;
                    }

                    getData = tmpChData.outputWfStDataSettingMode;
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData((uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGMODE, getData, (ushort)i, unitCode))
                    {
                        ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                        break;
                    }

                    getData = tmpChData.wFPtSize;
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData((uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSIZE, getData, (ushort)i, unitCode))
                    {
                        ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                        break;
                    }

                    getData = tmpChData.wfPtStartAddress;
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData((uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSTARTADDRESS, getData, (ushort)i, unitCode))
                    {
                        ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                        break;
                    }
                }
            }

            // The data-size check uses the caller's wfCSVDataSize, not wfCSVData.Count. Both must
            // agree for the sample loop below to cover what was declared.
            if ((MakeWaveformCommon.SUCCESS == ret) && (MakeWaveformCommon.WF_PTSIZE_MAX < wfCSVDataSize))
            {
                ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
            }

            // データチェック
            if (MakeWaveformCommon.SUCCESS == ret)
            {
                try
                {
                    for (int i = 0; i < wfCSVData.Count; i++)
                    {
                        // The limits do not change between samples, but they are fetched again for
                        // each one.
                        getData = wfCSVData[i];

                        int yMin = 0;
                        int yMax = 0;

                        //Yの最大・最小値を求める
                        GetDigtalRangeValue(unitCode, MakeWaveformCommon.DIGITAL_RANGE_TYPE_FULL, ref yMin, ref yMax);

                        // Every sample must lie within the unit's full digital range. Example for
                        // L60DA4: -20000..20000 inclusive.
                        if ((yMin > getData) || (yMax < getData))
                        {
                            ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                            break;
                        }
                    }
                }
                catch
                {
                    ret = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                }
            }


            return ret;
        }

        #endregion

        #region Mehods / Local

        //*******************************************
        // プライベート メソッド                       *
        //****************************#***************
        //デバイスファイルから共有フォルダを取得
        public static Mileria.GXW3.Entity.Managed.Framework.IElement[] GetDevMemElement()
        {

            // Finds the project root, then returns every DeviceMemory element found beneath it.
            EntityProvider provider = new EntityProvider();

            object pIRoot = provider.FindRoot("Project");

            // The cast throws if the root is not an IElement. If FindRoot returns null, the call
            // on it throws NullReferenceException.
            return ((Mileria.GXW3.Entity.Managed.Framework.IElement)(pIRoot)).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceMemory);
        }

        //予約デバイス
        public static bool IsReserveDeviceName(string checkStr)
        {
            // Returns true when the name equals a Windows reserved device name, ignoring case. A
            // name with an extension, such as "CON.txt", has a different length and is not
            // matched. A null argument throws.
            bool rval = false;

            //大文字・小文字区別しない
            checkStr = checkStr.ToUpper(System.Globalization.CultureInfo.InvariantCulture);

            // The exact length chooses which set of names to compare with, so "CONX" is not
            // matched.
            if (3 == checkStr.Length)
            {
                if (("AUX" == checkStr) || ("CON" == checkStr) || ("PRN" == checkStr) || ("NUL" == checkStr))
                {
                    rval = true;
                }
            }
            else if (4 == checkStr.Length)
            {
                // Four-character names are matched by a COM or LPT prefix plus a digit.
                string checkStrHead;
                checkStrHead = checkStr.Substring(0, 3);
                if (("COM" == checkStrHead) || ("LPT" == checkStrHead))
                {
                    string checkStrFoot;
                    checkStrFoot = checkStr.Substring(3, 1);
                    int num = 0;

                    // Only 1 to 9 count, so "COM0" and "LPT0" are not reserved here.
                    if (int.TryParse(checkStrFoot, out num) && (1 <= num && 9 >= num))
                    {
                        rval = true;
                    }
                }
            }
            else if ("CLOCK$" == checkStr)
            {
                // "CLOCK$" is the only six-character name that is checked.
                rval = true;
            }

            return rval;
        }

        /// <summary>
        /// 比較を行います
        /// </summary>
        /// <param name="wkList1"></param>
        /// <param name="wkList2"></param>
        /// <returns></returns>
        public static bool CompPtData(List<ushort> wkList1, List<ushort> wkList2)
        {
            // Returns true when the lists differ, not when they are equal. The comparison depends
            // on order, so {1,2} and {2,1} differ. A null list throws.
            bool ret = false;

            // Lists of different length differ without any element being compared.
            if (wkList1.Count != wkList2.Count)
            {
                return true;
            }

            // The loop stops at the first mismatch.
            for (int i = 0; i < wkList1.Count; i++)
            {
                if (wkList1[i] != wkList2[i])
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }


        /// <summary>
        /// Returns SUCCESS when the value is in range, otherwise WF_DATA_ERROR_NONUNIT.
        /// Unit-specific rules may then overrule the range result.
        /// </summary>
        private static uint CheckSettingData(uint setDataType, int data, ushort ch, int unitCode)
        {
            // The result starts as the error code, so an unknown setDataType, for which
            // GetCheckMinMaxData returns false, is rejected.
            uint ret = MakeWaveformCommon.WF_DATA_ERROR_NONUNIT;

            int max = 0;
            int min = 0;

            // ch is 0-based, so 0 and 1 below are the unit's first two channels.
            if (GetCheckMinMaxData(setDataType, ref min, ref max, unitCode))
            {
                //通常のレンジチェック
                if ((max >= data)
                    && (min <= data))
                {
                    ret = MakeWaveformCommon.SUCCESS;
                }

                //L60AD2DA2固有
                switch (setDataType)
                {
                    case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSTARTADDRESS:
                    case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOVCYCLECONSTANT:
                        // For L60AD2DA2, channels 1 and 2 accept 0 even below the normal minimum.
                        // Example: start address 0 passes on channel index 0 and fails on index 2.
                        if ((MakeWaveformCommon.WF_UNITCODE_L60AD2DA2 == unitCode) && (0 == data) && ((0 == ch || 1 == ch)))
                        {
                            ret = MakeWaveformCommon.SUCCESS;
                        }

                        break;
                    // Output count allows -1 (unlimited) through 32767, but 0 is refused. The
                    // exception is L60AD2DA2, where only channels 3 and 4 refuse 0; channels 1 and
                    // 2 accept it.
                    case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOUNT:
                        if ((MakeWaveformCommon.WF_UNITCODE_L60AD2DA2 == unitCode))
                        {
                            // Indexes 2 and 3 are the third and fourth channels.
                            if (0 == data && ((2 == ch || 3 == ch)))
                            {
                                ret = MakeWaveformCommon.WF_DATA_ERROR_NONUNIT;
                            }
                        }
                        else
                        {
                            if (0 == data)
                            {
                                ret = MakeWaveformCommon.WF_DATA_ERROR_NONUNIT;
                            }
                        }
                        break;
                    default:
                        break;
                }

            }

            return ret;
        }

        public static bool GetCheckMinMaxData(uint setDataType, ref int min, ref int max, int unitCode)
        {

            // Returns false, with min and max set to 0, for any type not listed. Every listed type
            // gives inclusive bounds.
            bool rval = false;

            switch (setDataType)
            {
                // The pattern-number minimum is WF_PTNO_NON (0), not WF_PTNO_MIN, so 0 passes as
                // "no pattern".
                case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTNO:
                    min = WF_PTNO_NON;
                    max = WF_PTNO_MAX;
                    rval = true;
                    break;

                case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGMODE:
                    min = WF_OUTPUTWFSETTINGMODE_MIN;
                    max = WF_OUTPUTWFSETTINGMODE_MAX;
                    rval = true;
                    break;


                // L60AD2DA2, L60DAIL8 and L60DAVL8 use the narrower -16384..16383 limits. Other
                // units use -20480..20479.
                case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGDATASETTING:
                    // The values are read from the mutable static limits at the moment of the
                    // call.
                    min = WF_STDATASETTING_MIN;
                    max = WF_STDATASETTING_MAX;

                    // All other unit codes, including unknown ones, keep the wider limits.
                    if (MakeWaveformCommon.WF_UNITCODE_L60AD2DA2 == unitCode
                        || MakeWaveformCommon.WF_UNITCODE_L60DAIL8 == unitCode
                        || MakeWaveformCommon.WF_UNITCODE_L60DAVL8 == unitCode)
                    {
                        min = WF_STDATASETTING_L60AD2DA2_MIN;
                        max = WF_STDATASETTING_L60AD2DA2_MAX;
                    }


                    rval = true;


                    break;

                case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSTARTADDRESS:
                    min = WF_STARTADDR_MIN;
                    max = WF_STARTADDR_MAX;
                    rval = true;
                    break;

                case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSIZE:
                    min = WF_PTSIZE_MIN;
                    max = WF_PTSIZE_MAX;
                    rval = true;
                    break;

                case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOUNT:
                    // The bounds allow -1 and 0. CheckSettingData refuses 0 on its own afterwards.
                    min = WF_OUTPUTCOUNT_UNLIMIT;
                    max = WF_OUTPUTCOUNT_MAX;
                    rval = true;
                    break;

                case (uint)ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOVCYCLECONSTANT:
                    min = WF_OUTPUTCOVCYCLECONSTANT_MIN;
                    max = WF_OUTPUTCOVCYCLECONSTANT_MAX;
                    rval = true;
                    break;

                default:
                    // CheckSettingData treats this false result as a failed check.
                    min = 0;
                    max = 0;
                    rval = false;
                    break;
            }

            return rval;

        }

        /// <summary>
        /// Y軸表示するグラフレンジを返します
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="digitalValueRangeNo"></param>
        /// <param name="yMin"></param>
        /// <param name="yMax"></param>
        public static void GetDigtalRangeValue(int unitCode, int digitalValueRangeNo, ref int yMin, ref int yMax)
        {

            // Both outputs are reset first, so an unknown range number returns 0 and 0.
            yMin = 0;
            yMax = 0;

            switch (digitalValueRangeNo)
            {

                case DIGITAL_RANGE_TYPE_HALF:
                    //ハーフ値最大値・最小値取得

                    if (MakeWaveformCommon.WF_UNITCODE_L60AD2DA2 == unitCode)
                    {
                        // Example: L60AD2DA2 in the half range gives 0 to 12000.
                        yMin = WF_DIGITAL_HALF_MIN_L60AD2DA2;
                        yMax = WF_DIGITAL_HALF_MAX_L60AD2DA2;
                    }
                    else if (MakeWaveformCommon.WF_UNITCODE_L60DAIL8 == unitCode)
                    {
                        yMin = WF_DIGITAL_HALF_MIN_L60DAVL8;
                        yMax = WF_DIGITAL_HALF_MAX_L60DAVL8;
                    }
                    else if (MakeWaveformCommon.WF_UNITCODE_L60DAVL8 == unitCode)
                    {
                        yMin = WF_DIGITAL_HALF_MIN_L60DAVL8;
                        yMax = WF_DIGITAL_HALF_MAX_L60DAVL8;
                    }
                    else
                    {
                        // Any unit code not matched above, including Q64DAH and unknown codes,
                        // gets the L60DA4 half range of 0 to 20000.
                        yMin = WF_DIGITAL_HALF_MIN_L60DA4;
                        yMax = WF_DIGITAL_HALF_MAX_L60DA4;
                    }

                    break;
                case DIGITAL_RANGE_TYPE_FULL:
                    //フル最大値・最小値取得

                    if (MakeWaveformCommon.WF_UNITCODE_L60AD2DA2 == unitCode)
                    {
                        yMin = WF_DIGITAL_FULL_MIN_L60AD2DA2;
                        yMax = WF_DIGITAL_FULL_MAX_L60AD2DA2;
                    }
                    else if (MakeWaveformCommon.WF_UNITCODE_L60DAIL8 == unitCode)
                    {
                        // The DAIL8 branch reads the DAVL8 constants; both pairs hold the same
                        // values (-16000 to 16000).
                        yMin = WF_DIGITAL_FULL_MIN_L60DAVL8;
                        yMax = WF_DIGITAL_FULL_MAX_L60DAVL8;
                    }
                    else if (MakeWaveformCommon.WF_UNITCODE_L60DAVL8 == unitCode)
                    {
                        yMin = WF_DIGITAL_FULL_MIN_L60DAVL8;
                        yMax = WF_DIGITAL_FULL_MAX_L60DAVL8;
                    }
                    else
                    {
                        // Unmatched unit codes get the L60DA4 full range of -20000 to 20000.
                        yMin = WF_DIGITAL_FULL_MIN_L60DA4;
                        yMax = WF_DIGITAL_FULL_MAX_L60DA4;
                    }

                    break;
                // An unknown range number leaves yMin and yMax at 0, so a graph or check built on
                // it sees a zero-height range.
                default:
                    break;
            }

        }

        /// <summary>
        /// ファイル形式（GXW2・GXW3）を判定します
        /// </summary>
        /// <param name="unitCode"></param>
        /// <returns></returns>
        public static int GetFileFormatType(int unitCode)
        {
            // GXW3 is the result for every unit code except the five listed below.
            int fileFormat = MakeWaveformCommon.FILE_FORMAT_TYPE_GXW3;

            //GXW2ファイル形式
            if ((WF_UNITCODE_L60DA4 == unitCode) || (WF_UNITCODE_L60AD2DA2 == unitCode) || (WF_UNITCODE_L60DAIL8 == unitCode) || (WF_UNITCODE_Q64DAH == unitCode) || (WF_UNITCODE_L60DAVL8 == unitCode))
            {
                // These five codes, Q64DAH among them, use the GXW2 format.
                fileFormat = MakeWaveformCommon.FILE_FORMAT_TYPE_GXW2;
            }


            return fileFormat;
        }

        #endregion

    }
}
