/*
 * Holds the waveform editor's shared colors, result codes, limits and data structs, plus static
 * helpers. A small separate class recursively turns off compatible text rendering on common
 * controls. File writing is bracketed by ChangeBackupFileStatus: one call renames the old file to
 * a free backup name, and a later call either deletes that backup or, through
 * CloseAndRestoreBackup, puts it back. CSV channel settings and data are meant to pass
 * CheckReadDataForCSV before MakeWFPtDataForCSV turns each channel into a WaveInfEx, because the
 * builder indexes the data without bounds checks. CnvWfPtNoStrToValueData parses pattern-number
 * text such as "1,4,7" or "3-5". WF_PTSIZE_MAX and WF_STARTADDR_MAX are process-wide mutable
 * limits that ChangeWfPtSizeMaxValue may widen, so that call has to come before any range check
 * that should see the wider limits.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.Standard;
using Mileria.GXW3.Exception;
using Mileria.GXW3.Entity;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Controller.Checker;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitTool;

using System.IO.Ports;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// 共通
    /// </summary>
 

    public class IntelliTextRenderCtrl
    {
        /// <summary>
        /// 表示するコントロールのUseCompatibleTextRenderingを適切に変更する。
        /// </summary>
        /// <param name="ctrls"></param>
        public static void ChgTextRender(Control.ControlCollection ctrls)
        {
            // A null collection ends the recursion quietly. Otherwise every child is visited in
            // collection order, and the recursion below reaches controls nested at any depth
            // inside panels, group boxes or other containers.
            if (null == ctrls) return;
            foreach (Control childCtrl in ctrls)
            {
                // The six tests are independent ifs, one per control type. Only these types have
                // the property switched off; any other control keeps its own setting, but its
                // children are still visited by the recursive call at the end of the loop body.
                if (childCtrl is Label)
                {
                    (childCtrl as Label).UseCompatibleTextRendering = false;//16:9対応 フォント表示不具合対\20181229
                }

                if (childCtrl is Button)
                {
                    (childCtrl as Button).UseCompatibleTextRendering = false;//16:9対応 フォント表示不具合対\20181229
                }

                if (childCtrl is CheckBox)
                {
                    (childCtrl as CheckBox).UseCompatibleTextRendering = false;//16:9対応 フォント表示不具合対\20181229
                }

                if (childCtrl is RadioButton)
                {
                    (childCtrl as RadioButton).UseCompatibleTextRendering = false;//16:9対応 フォント表示不具合対\20181229
                }

                if (childCtrl is GroupBox)
                {
                    (childCtrl as GroupBox).UseCompatibleTextRendering = false;//16:9対応 フォント表示不具合対\20181229
                }

                if (childCtrl is C1FlexGrid)
                {
                    (childCtrl as C1FlexGrid).UseCompatibleTextRendering = false;//16:9対応 フォント表示不具合対\20181229
                }

                // The recursion runs for every child, not only for the matched types, so a Label
                // inside a plain Panel or a TabPage is still reached.
                ChgTextRender(childCtrl.Controls);
            }
        }
    }
    /// <summary>
    /// Shared limits, error codes and data shapes for the waveform editor, plus static helpers that
    /// check CSV channel settings, build per-pattern graph and stroke data, and parse
    /// pattern-number text.
    /// </summary>
    public partial class MakeWaveformCommon
    {
        #region "共通情報(Const値)"
        //--------------------
        // 色全般
        //--------------------
        public static readonly Color CELL_NORMAL_FORECOLOR = Color.Black;
        /// <summary>
        /// The grid and graph colors are read-only statics shared by every dialog that reads them,
        /// so a change here affects all of them at once.
        /// </summary>
        public static readonly Color CELL_NORMAL_BACKCOLOR = Color.FromArgb(227, 234, 255);
        public static readonly Color CELL_ALTERNATE_FORECOLOR = Color.Black;
        public static readonly Color CELL_ALTERNATE_BACKCOLOR = Color.White;
        public static readonly Color CELL_MASK_FORECOLOR = Color.Black;
        public static readonly Color CELL_MASK_BACKCOLOR = Color.FromArgb(192, 192, 192);
        public static readonly Color CELL_ERROR_FORECOLOR = Color.White;
        public static readonly Color CELL_ERROR_BACKCOLOR = Color.Red;
        /// <summary>
        /// GRAPH_MASK_BRUSH in the other half of this partial class is built from this color, so
        /// changing it also changes the brush that masks the graph area.
        /// </summary>
        public static readonly Color NO_HIGHLIGHT_COLOR = Color.FromArgb(200, 200, 200);
        public static readonly Color LINE_SCALE_COLOR = Color.FromArgb(204, 204, 204);
        public static readonly Color LINE_GRAPH_COLOR = Color.Blue;
        #endregion

        #region "共通情報(Const値)"
        /// <summary>
        /// エラー値
        /// </summary>
 
        // 正常終了
        public static readonly uint SUCCESS = 0x00;
        // 異常終了
        public const uint WF_DATA_ERROR_NONUNIT = 0xFFFF01;
        //指定したパス・ファイルが存在しない
        public const uint WF_DATA_ERROR_NOSTR = 0xFFFF02;

        //不正数値入力
        public const uint WF_DATA_ERROR_INACCURATEDATA = 0xFFFF03;

        // 機能設定で指定された機能動作が選択されていない場合
        public const uint WF_DATA_ERROR_NON_SELECTMODE = 0xFFFF04;

        // ファイルが開けない場合
        public const uint WF_DATA_ERROR_FILE_OPEN = 0xFFFF05;

        // ファイルデータが存在しない場合
        public const uint WF_DATA_ERROR_NODATA = 0xFFFF06;

        // 読み取り専用データの場合
        public const uint WF_DATA_ERROR_READONLY_DATA = 0xFFFF07;

        // CSVファイルが読み込めない場合
        public const uint WF_DATA_ERROR_FILE_OPEN_CSV = 0xFFFF08;

        // CSVファイルが不正な場合
        public const uint WF_DATA_ERROR_DATA_CSV = 0xFFFF09;
        //
        // WDAファイルのデータフォーマットが不正な場合
        //
        public const uint WF_DATA_ERROR_DATA_WDA = 0xFFFF10;
        // Windowデータアクセス状態確認スレッドにて互換性を欠いたデータの存在確認｜+Ver36
        public const uint WF_DATA_ERROR_DATA_COMPARIBILITY = 0xFFFF11;
        // Windowデータアクセス状態確認スレッドにてリークメモリデータの存在確認｜+Ver36
        public const uint WF_DATA_ERROR_MEMORY_LEAK = 0xFFFF12;
        // ファイルのverイチのヘッダ情報がない場合
        public const uint WF_DATA_ERROR_FILE_VER = 0xFFFF13;
        //波形ポイントファイル入力パターン数オーバーエラー
        public const uint WF_DATA_ERROR_WF_PT_COUNT_OVER = 0xFFFF14;
        //波形ポイントファイルデータなし
        public const uint WF_DATA_ERROR_WF_PT_NO_DATA = 0xFFFF15;
        //波形ポイント番号文字列不正
        public const uint WF_DATA_ERROR_WF_PT_STR_FAILD = 0xFFFF16;
        //FILE-REG範囲外エラー
        public const uint WF_DATA_ERROR_FILE_REG_AREA_OVER = 0xFFFF17;
        //FILE-REGアクセスエラー
        public const uint WF_DATA_ERROR_FILE_REG_ACCESS_FAILD = 0xFFFF18;
        //FILE-REGアクセスデバイスメモリ指定エラー
        public const uint WF_DATA_ERROR_FILE_REG_DEV_MEM_MAKE_DATA_SIZE_OVER = 0xFFFF19;

        //読み込みデバイスメモリの場所の指定エラー
        public const uint WF_DATA_ERROR_FILE_REG_ERROR_DEV_MEM_READ = 0xFFFF20;

        //FILE-REG読み込み時のメモリオーバーエラー
        public const uint WF_DATA_ERROR_FILE_REG_ACCESS_FAILD_FOR_READ = 0xFFFF21;

        // 処理中止警告
        public const uint WF_DATA_WARNING_PUSH_CANCEL_BUTTON = 0xFFFF22;

        // データ入力エラー
        public const uint WF_DATA_ERROE_INPUT_STR_FAILD = 0xFFFF23;
        // ユニットタイプ不一致エラー
        public const uint WF_DATA_ERROE_UNIT_TYPE_NO_MATCH = 0xFFFF24;

        //
        // WDAファイルが開けない場合
        //
        public const uint WF_DATA_ERROR_FILE_OPEN_WDA = 0xFFFF25;

        //
        // WDNファイルのデータフォーマットが不正な場合
        //
        public const uint WF_DATA_ERROR_DATA_WDN = 0xFFFF26;

        //
        // WDNファイルが開けない場合
        //
        public const uint WF_DATA_ERROR_FILE_OPEN_WDN = 0xFFFF27;

        //
        // ロスタイム測定キャンセル
        //
        public const uint WF_DATA_ERROR_CANCEL = 0xFFFF99;

        #endregion


        // コードページ
        private const int CodePage_JP = 932;
        private const int CodePage_EN = 1252;
        private const int CodePage_CN = 936;
        private const int CodePage_TW = 950;
        private const int CodePage_KO = 949;
        private const int CodePage_DE = 20106;
        private const int CodePage_IT = 131252;


        /// <summary>
        /// Each value selects one field of WfChSetting. GetChData and GetCheckMinMaxData both
        /// switch on these values; CONTENTS_CH_WFPTNO names the string field, which GetChData does
        /// not return.
        /// </summary>
        public enum ENUM_WF_CHSETTING_CONTENTS : int
        {
            /// <summary>
            /// -1 matches no case in either switch. GetChData then returns WF_DATA_ERROR_NONUNIT,
            /// and GetCheckMinMaxData returns false, which CheckSettingData reports as an error for
            /// any value.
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

        #region "項目挿入・削除"
        //=============================================================================
        //	波形情報ファイル変更ステータス変更
        //=============================================================================
        public static uint ChangeBackupFileStatus(string filePath, ref string bkFilePath, bool backupFlag, string bkFileFormat, bool err = false)
        {
            // The method works in two modes. With backupFlag set, the file is renamed to the first
            // free backup name, which is passed back through bkFilePath. Without it, err chooses
            // between restoring that backup over the file (after a failed write) and deleting it
            // (after a good write). The second call must receive the bkFilePath that the first
            // call returned.
            uint KGY_RTN = MakeWaveformCommon.SUCCESS;

            // ファイル名初期化
            string aa;
            // The backup name is the full path, extension included, with the formatted suffix
            // appended, so the backup stays in the same folder as the file.
            string bakName = filePath;

            string f_ext;
            // ファイルバージョン
            ushort cnt_ver = 0;


            // Exceptions from the attribute read, rename, delete or string.Format inside this
            // block all end in the catch below. They become one return code, with no detail about
            // which step failed.
            try
            {
                // A null path is not caught by this comparison. File.Exists then returns false, so
                // a null path returns SUCCESS.
                if (string.Empty == filePath)
                {
                    return MakeWaveformCommon.WF_DATA_ERROR_FILE_OPEN;
                }

                // ファイルが無ければ処理不要
                if (false == File.Exists(filePath) && (true == backupFlag || false == err || false == File.Exists(bkFilePath)))
                {
                    // With the file missing, only one case goes on: restore mode (backupFlag
                    // false, err true) with an existing backup. Then File.Delete of the absent
                    // file does nothing and the backup is moved into place. In every other case
                    // nothing is touched and bkFilePath keeps its old value, so after a good write
                    // with the main file missing, the backup is left in place.
                    return MakeWaveformCommon.SUCCESS;
                }

                // バックアップ
                if (true == backupFlag)
                {
                    // A read-only file cannot be renamed to a backup, so this returns early
                    // without touching it.
                    if ((File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // A read-only file is reported as WF_DATA_ERROR_NODATA, and bkFilePath
                        // keeps whatever the caller passed in.
                        return WF_DATA_ERROR_NODATA;
                    }

                    // bkFileFormat must contain a {0} slot. The loop tries version 0, 1, 2, … and
                    // takes the first name that does not exist, so it never overwrites an older
                    // backup. For example, with the format ".bak{0}", "a.wda" becomes
                    // "a.wda.bak0", and "a.wda.bak1" if that already exists.
                    while (true)
                    {
                        // 拡張子初期化
                        f_ext = "";
                        // ファイル名初期化
                        aa = "";
                        // cnt_ver is passed as the only format argument. A format with a
                        // placeholder index above 0 makes string.Format throw, which the catch
                        // turns into WF_DATA_ERROR_FILE_OPEN.
                        f_ext = string.Format(bkFileFormat, cnt_ver);

                        aa = bakName + f_ext;

                        // ファイルが無ければwhileを抜ける
                        if (false == File.Exists(aa))
                        {
                            break;
                        }

                        cnt_ver++;
                    }

                    // バックアップ作成（名前を変えてるだけ）
                    File.Move(filePath, aa);

                    // Only this line changes bkFilePath. The caller must keep the value for the
                    // later delete or restore call, because that call does not search for the
                    // backup name again.
                    bkFilePath = aa;
                }
                else
                {
                    // エラー
                    if (true == err)
                    {
                        // データ書き込み中にエラーが発生した場合にはバックアップを復元する
                        File.Delete(filePath);
                        // バックアップファイルを復元
                        File.Move(bkFilePath, filePath);
                    }
                    else
                    {
                        // 正常終了した場合はバックアップ削除
                        File.Delete(bkFilePath);
                    }
                }

            }
            catch
            {
                // Every exception type maps to this single code. Steps that already ran before the
                // failure, such as a delete in restore mode, are not rolled back.
                KGY_RTN = WF_DATA_ERROR_FILE_OPEN;
            }

            return KGY_RTN;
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
            // The try covers only the close. A Close that throws is swallowed, and the restore
            // below still runs.
            try
            {
                if (writer != null)
                {
                    // The caller's reference is set to null before Close runs. The caller
                    // therefore sees null even if Close throws, and a repeated call skips the
                    // close step.
                    BinaryWriter openWriter = writer;
                    writer = null;
                    openWriter.Close();
                }
            }
            catch
            {
            }
            // err is true, so this deletes the partly written file at filePath and moves the
            // backup back to that name. bkFileFormat is passed on but is only read in backup mode,
            // and the result code of the restore is discarded.
            ChangeBackupFileStatus(filePath, ref bkFilePath, false, bkFileFormat, true);
        }

        //=============================================================================
        // CSVデータから波形ポイント情報を作成する
        //=============================================================================
        public static uint MakeWFPtDataForCSV(ref List<WfChSetting> wfCSVChSettingAry, ref List<short> wfCSVData, ref List<WaveInfEx> wfCSVPtInfEX)
        {
            // The result is always SUCCESS. A range that runs past the data throws from the list
            // indexer instead of returning a code, so the inputs should pass CheckReadDataForCSV
            // first.
            uint KGY_RTN = MakeWaveformCommon.SUCCESS;

            int endaddr = 0;

            WaveInfEx wfPtEx;
            wfPtEx = new WaveInfEx();
            WfChSetting chSet;
            WavePoint wavePnt;
            wavePnt = new WavePoint();

            int renban = 0;
            // One WaveInfEx is appended per channel setting, in channel order, so pattern numbers
            // run 1, 2, 3 and so on. The output list is not cleared, so any entries it already
            // holds stay in front of the new ones.
            for (int i = 0; i < wfCSVChSettingAry.Count; i++)
            {
                // A fresh WaveInfEx and fresh lists on each pass keep channels apart. WaveInfEx is
                // a struct, but its lists are references, and reusing them would make every
                // pattern share one point list.
                wfPtEx = new WaveInfEx();
                wfPtEx.graphPoint.wavePointAry = new List<WavePoint>();
                wfPtEx.strokePositionAry = new List<WaveStroke>();

                // This is always true inside the loop, so the else branch below never runs.
                if (i < wfCSVChSettingAry.Count)
                {
                    // renban is the x position of the next graph point and restarts at 0 for each
                    // channel.
                    renban = 0;
                    chSet = wfCSVChSettingAry[i];
                    wfPtEx.wavePtnInfo.wfPtNo = (ushort)(i + 1);
                    // The value range is fixed at -32000..32000 here, the same bounds
                    // CheckReadDataForCSV enforces on each data value.
                    wfPtEx.wavePtnInfo.digitalValueRangeNo = 2;
                    // wfDataSize is the channel's point count. The graph list built below holds
                    // one more entry than this, because of the leading origin point.
                    wfPtEx.wavePtnInfo.wfDataSize = chSet.wFPtSize;
                    wfPtEx.wavePtnInfo.wfGraphPointRange.ptOrigin.xPos = 0;
                    // The graph range spans x from 0 to the channel size and y from -32000 to
                    // 32000, the same bounds as WF_DIGITAL_MIN and WF_DIGITAL_MAX.
                    wfPtEx.wavePtnInfo.wfGraphPointRange.ptOrigin.yPos = WF_DIGITAL_MIN;
                    wfPtEx.wavePtnInfo.wfGraphPointRange.ptOrigin.pointType = 0;
                    wfPtEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.xPos = chSet.wFPtSize;
                    wfPtEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.yPos = WF_DIGITAL_MAX;
                    wfPtEx.wavePtnInfo.wfGraphPointRange.ptMaxXY.pointType = 0;

                    // Start addresses are absolute, counting from WF_STARTADDR_MIN, while
                    // wfCSVData is indexed from 0. With start address 10100 and size 50, elements
                    // 100 to 149 are read. If the range runs past the end of wfCSVData, the
                    // indexer throws.
                    int start = chSet.wfPtStartAddress - MakeWaveformCommon.WF_STARTADDR_MIN;
                    // endaddr is exclusive. A channel size of 0 adds no data points, so that
                    // pattern holds only the origin point.
                    endaddr = start + chSet.wFPtSize;



                    //Graph
                    if (0 == renban)
                    {
                        // wavePnt is a struct and is reused, so each Add stores a copy. Its
                        // pointType stays 0 from the constructor.
                        wavePnt.xPos = 0;
                        wavePnt.yPos = 0;
                        // renban was just reset, so every channel starts with the origin point (0,
                        // 0). Data value k of the channel is then plotted at x = k + 1. For a size
                        // of 3 with values d0, d1, d2, the points are (0,0), (1,d0), (2,d1),
                        // (3,d2).
                        wfPtEx.graphPoint.wavePointAry.Add(wavePnt);

                        renban++;
                    }


                    for (int j = start; j < endaddr; j++)
                    {
                        wavePnt.xPos = renban;
                        // yPos takes the raw short value. CheckReadDataForCSV keeps it within
                        // -32000 to 32000, the y range set in wfGraphPointRange above.
                        wavePnt.yPos = wfCSVData[j];

                        wfPtEx.graphPoint.wavePointAry.Add(wavePnt);

                        renban++;
                    }


                    //StrokePosition
                    WaveStroke stroke;
                    // Every pattern gets strokes at x 0 and x 1, plus a third at x equal to the
                    // size when the size is not 1. A size of 50 gives x values 0, 1 and 50, and a
                    // size of 0 puts the third back at x 0. All y values, pattern ids and reserved
                    // fields are 0.
                    stroke.xPos = 0;
                    stroke.yPos = 0;
                    stroke.wavePtnId = 0;
                    stroke.reservedData1 = 0;
                    stroke.reservedData2 = 0;
                    stroke.reservedData3 = 0;
                    wfPtEx.strokePositionAry.Add(stroke);

                    stroke.xPos = 1;
                    stroke.yPos = 0;
                    stroke.wavePtnId = 0;
                    stroke.reservedData1 = 0;
                    stroke.reservedData2 = 0;
                    stroke.reservedData3 = 0;
                    wfPtEx.strokePositionAry.Add(stroke);

                    // With a size of 1 the third stroke would land on x 1 again, so this check
                    // leaves it out and the pattern has two strokes.
                    if (1 != wfPtEx.wavePtnInfo.wfDataSize)
                    {
                        stroke.xPos = chSet.wFPtSize;
                        stroke.yPos = 0;
                        stroke.wavePtnId = 0;
                        stroke.reservedData1 = 0;
                        stroke.reservedData2 = 0;
                        stroke.reservedData3 = 0;
                        wfPtEx.strokePositionAry.Add(stroke);
                    }
                    //END
                    wfCSVPtInfEX.Add(wfPtEx);



                }
                else
                {
                    wfPtEx.wavePtnInfo.wfPtNo = (ushort)(i + 1);
                    wfCSVPtInfEX.Add(wfPtEx);
                }
            }



            return KGY_RTN;
        }


        //=============================================================================
        // 指定チャンネルの波形ポイントデータ文字列取得
        //=============================================================================
        public static uint GetChWfNoData(List<MakeWaveformCommon.WfChSetting> wfChData, uint chNo, ref string ptData)
        {
            // chNo is 1-based. A chNo of 0 wraps the uint to its maximum, the int cast turns that
            // into -1, and the list indexer throws, as it does for any chNo past the end of the
            // list. The return value is always SUCCESS otherwise.
            uint KGY_RTN = MakeWaveformCommon.SUCCESS;


            // 指定されたチャンネルの
            uint chData = 0;

            // 指定チャンネルデータ書込
            chData = chNo - 1;

            // 指定された該当チャンネルの設定情報を取得
            MakeWaveformCommon.WfChSetting _chSettingData = wfChData[(int)chData];

            // ptData receives the channel's wfPtNo text unchanged, with no parsing or validation.
            ptData = _chSettingData.wfPtNo;

            return KGY_RTN;
        }

        //=============================================================================
        // 指定チャンネルでの指定したデータの取得
        //=============================================================================
        public static uint GetChData(List<MakeWaveformCommon.WfChSetting> wfChData, uint chNo, uint getDataType, ref int data)
        {
            // This starts as an error, so an unrecognized data type returns WF_DATA_ERROR_NONUNIT
            // with data set to 0. CONTENTS_CH_WFPTNO is a string, so it is read through
            // GetChWfNoData instead.
            uint KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_NONUNIT;


            // 指定されたチャンネルの
            uint chData = 0;

            // 指定チャンネルデータ書込
            chData = chNo - 1;

            // 指定された該当チャンネルの設定情報を取得
            MakeWaveformCommon.WfChSetting _chSettingData = wfChData[(int)chData];

            // getDataType is a uint compared with the enum values cast to uint, so callers pass
            // (uint)ENUM_WF_CHSETTING_CONTENTS values. The same 1-based chNo indexing as
            // GetChWfNoData applies above, so an out-of-range channel throws before the switch.
            switch (getDataType)
            {
                // チャンネルデータ書込
                case (uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGMODE:
                    data = _chSettingData.outputWfStDataSettingMode;
                    KGY_RTN = MakeWaveformCommon.SUCCESS;
                    break;

                // チャンネルデータ書込
                case (uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGDATASETTING:
                    data = _chSettingData.outputWfStDataSetting;
                    KGY_RTN = MakeWaveformCommon.SUCCESS;
                    break;

        
                // チャンネルデータ書込
                case (uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSTARTADDRESS:

                    data = _chSettingData.wfPtStartAddress;

                    KGY_RTN = MakeWaveformCommon.SUCCESS;
                    break;

                // チャンネルデータ書込
                case (uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSIZE:
                    data = _chSettingData.wFPtSize;
                    KGY_RTN = MakeWaveformCommon.SUCCESS;
                    break;

                // チャンネルデータ書込
                case (uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOUNT:
                    data = _chSettingData.outputWFCount;
                    KGY_RTN = MakeWaveformCommon.SUCCESS;
                    break;

                // チャンネルデータ書込
                case (uint)MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOVCYCLECONSTANT:
                    data = _chSettingData.outputWFCovCycleConstant;
                    KGY_RTN = MakeWaveformCommon.SUCCESS;
                    break;



                // 上記以外
                default:
                    // 0初期化
                    data = 0;
                    break;
            }

            return KGY_RTN;

        }

        //=============================================================================
        // 与えられた文字列から数値列へ変換する
        //=============================================================================
        public static uint CnvWfPtNoStrToValueData(string inputStr,ref List<ushort> dataAry)
        {
            // Accepts a comma list such as "1,4,7" or one range such as "3-5", and appends the
            // numbers to dataAry without clearing it first. Range expansion only happens when the
            // text holds exactly one '-'. Text with two, such as "1-2-3", comes back as the plain
            // list 1, 2, 3 with SUCCESS.
            uint KGY_RTN = SUCCESS;

            // 入力一文字
            string wkChar;

            // 文字列エレメント用
            string wkCnvData = "";

            // 一時格納バッファ使用初期化(入力ONE文字)
            string kGY_Wk_Buffer;

            // カウンター(-)
            uint kGY_Wk_Buffer_Kara = 0;

            // カウンター
            uint kGY_Wk_Buffer_Counter = 0;

            // 入力バッファ作成
            ushort[] kGY_WF_Buffer = new ushort[10];

            // カウンター
            uint kGY_WF_Buffer_Counter = 0;
            uint kGY_WF_Buffer_CounterGet = 0;

            // A null inputStr throws when the loop reads its Length, because nothing checks for
            // null first.
            kGY_Wk_Buffer = inputStr;

            // Each '-' or ',' closes the number collected so far and stores it in the next of ten
            // buffer slots. A leading '-' stores nothing but still advances the slot. Any other
            // character is appended to the pending text, so text that is not a number throws from
            // ushort.Parse, and an eleventh number overruns the buffer and throws.
            for (int i = 0; i < kGY_Wk_Buffer.Length; i++)
            {
                // 入力一文字取得
                wkChar = kGY_Wk_Buffer.Substring(i, 1);

                // 取得データがハイフンの場合
                if (WF_NON_DATA_STR == wkChar)
                {
                    // 先頭にハイフンがある場合
                    if (0 == i)
                    {
                        // A leading '-' leaves slot 0 at 0 and puts the next number in slot 1. For
                        // "-5" the range test below sees 0 to 5: 5 − 0 = 5 is above 2 and 5 lies
                        // within 1..10, so the result is WF_DATA_ERROR_WF_PT_COUNT_OVER, and
                        // dataAry still gets 0 and 5.
                        wkCnvData = "";

                        kGY_WF_Buffer_Counter += 1;
                        kGY_Wk_Buffer_Kara += 1;
                    }
                    else
                    {
                        // 波形ポイントファイル番号格納(from〜to)
                        kGY_WF_Buffer[kGY_WF_Buffer_Counter] = ushort.Parse(wkCnvData);

                        // バッファクリア(wkString)
                        wkCnvData = "";

                        kGY_WF_Buffer_Counter += 1;
                        kGY_Wk_Buffer_Kara += 1;
                    }
                }
                else if (SEPARATOR == wkChar)
                {
                    // 波形ポイントファイル番号格納(from〜to)
                    kGY_WF_Buffer[kGY_WF_Buffer_Counter] = ushort.Parse(wkCnvData);

                    // バッファクリア(wkString)
                    wkCnvData = "";

                    kGY_WF_Buffer_Counter += 1;
                    kGY_Wk_Buffer_Counter += 1;
                }
                else
                {
                    // 文字を連結
                    wkCnvData = wkCnvData + wkChar;
                }
            }

            // 最後の1パターンの時は以下の条件を通らない・・・
            if (0 < wkCnvData.Length)
            {
                // Without a trailing separator the last number is still pending here. A trailing
                // comma, as in "1,4,", leaves the pending text empty, so nothing more is stored.
                kGY_WF_Buffer[kGY_WF_Buffer_Counter] = ushort.Parse(wkCnvData);
                kGY_WF_Buffer_Counter += 1;
            }

            //"-"があった時の為、開始から終了のリストを作る
            if (1 == kGY_Wk_Buffer_Kara)
            {
                // パターン数超過でエラー
                if (2 < kGY_WF_Buffer[1] - kGY_WF_Buffer[0])
                {
                    // At most three numbers are allowed in a range, so "3-5" passes and "3-6"
                    // gives 6 − 3 = 3 and fails. When the end number lies outside 1..10, as in
                    // "3-12", the code reports a bad string instead of too many patterns.
                    if(WF_PTNO_MIN > kGY_WF_Buffer[1] || WF_PTNO_MAX < kGY_WF_Buffer[1])
                    {
                        KGY_RTN = WF_DATA_ERROR_WF_PT_STR_FAILD;
                    }
                    else
                    {
                        KGY_RTN = WF_DATA_ERROR_WF_PT_COUNT_OVER;
                    }
                }
                // 開始がNoが後の時はエラー
                if (kGY_WF_Buffer[0] > kGY_WF_Buffer[1])
                {
                    // The subtraction above is done in int, because ushort operands are promoted.
                    // A reversed range such as "5-3" gives −2, passes the span test, and is caught
                    // here as a bad string.
                    KGY_RTN = WF_DATA_ERROR_WF_PT_STR_FAILD;
                }

                if (SUCCESS == KGY_RTN)
                {
                    ushort wkPTNo1 = kGY_WF_Buffer[0];
                    // Together with the next line this gives end − start + 1, the number of values
                    // to emit. For "4-6" that is 6 − 4 + 1 = 3, which produces 4, 5 and 6.
                    ushort wkPTNo2 = (ushort)(kGY_WF_Buffer[1] - kGY_WF_Buffer[0]);
                    wkPTNo2 = (ushort)(wkPTNo2 + 1);

                    // The buffer holds ten entries, and the range check above keeps the span at no
                    // more than three numbers, so this loop stays inside it. For "3-5" the result
                    // is 3, 4, 5.
                    kGY_WF_Buffer= new ushort[10];
                    //配列再定義
                    kGY_WF_Buffer_CounterGet = 0;
                    for (uint i = 0; i < wkPTNo2; i++)
                    {
                        kGY_WF_Buffer[i] = wkPTNo1;
                        kGY_WF_Buffer_CounterGet += 1;
                        wkPTNo1 += 1;
                    }

                    // The counter now holds the expanded count instead of the two parsed ends, so
                    // the copy loop below emits the whole range.
                    kGY_WF_Buffer_Counter = kGY_WF_Buffer_CounterGet;
                }
            }

            // On an error code the buffered numbers are still appended, so callers must check the
            // return value before using dataAry.
            for (uint i = 0; i < kGY_WF_Buffer_Counter; i++)
            {
                dataAry.Add(kGY_WF_Buffer[i]);
            }
            return KGY_RTN;
        }
        //=============================================================================
        // データ整数性チェック(プロジェクト作成機能用)
        // CSVファイル読み込みデータの値の適正をチェックする
        //=============================================================================
        public static uint CheckReadDataForCSV(ref List<WfChSetting> wfCSVChSettingAry, ref List<short> wfCSVData, ref uint wfCSVDataSize, int chCount)
        {
            // The default limits are the eight-channel maximum and the four-channel threshold.
            // chCount only changes the result when it equals CHANNEL_4CH.
            return CheckReadDataForCSV(ref wfCSVChSettingAry, ref wfCSVData, ref wfCSVDataSize, chCount, CHANNEL_MAX, CHANNEL_4CH);
        }

        /// <summary>The same check with the tool's channel counts passed in (the FXV tool's unit sets its own).</summary>
        public static uint CheckReadDataForCSV(ref List<WfChSetting> wfCSVChSettingAry, ref List<short> wfCSVData, ref uint wfCSVDataSize, int chCount, int channelMax, int channel4ch)
        {

            // The checks run in three stages, each only if the one before passed: the row count
            // (exactly channelMax rows) with the ranges of each channel, then the total data size,
            // then every data value. The first failure stops the check, and every failure reports
            // WF_DATA_ERROR_DATA_CSV. wfCSVDataSize is only read, never written.
            uint KGY_RTN = MakeWaveformCommon.SUCCESS;

            // チェック対象値
            int aa = 0;

            // CSV項目数チェック
            if (channelMax != (long)wfCSVChSettingAry.Count)
            {
                // CSVエラー
                KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
            }
            // CSVデータ正常
            if (MakeWaveformCommon.SUCCESS == KGY_RTN)
            {

                // 1ch〜8ch
                for (int i = 0; i < wfCSVChSettingAry.Count; i++)
                {
                    // The all-zero skip applies only when chCount equals channel4ch. A unit with
                    // any other channel count has every row range-checked, so all channelMax rows
                    // need valid settings.
                    WfChSetting _chSettingData = wfCSVChSettingAry[i];

                    // On a four-channel unit, channels 5 to 8 must be all zero. Any nonzero field
                    // rejects the CSV. All-zero rows skip the range checks, which would otherwise
                    // fail them, because 0 is below the minimum cycle constant and start address.
                    if ((chCount <= i) && (channel4ch == chCount))
                    {
                        if ((0 == _chSettingData.outputWFCount)
                          && (0 == _chSettingData.outputWfStDataSetting)
                          && (0 == _chSettingData.outputWFCovCycleConstant)
                          && (0 == _chSettingData.outputWfStDataSettingMode)
                          && (0 == _chSettingData.wFPtSize)
                          && (0 == _chSettingData.wfPtStartAddress)
                          )
                        {
                            continue;
                        }

                        // CSVエラー
                        KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                        break;
                    }
                    // 出力波形反復回数
                    aa = _chSettingData.outputWFCount;
                    // The order of the field checks only decides which field stops the loop. The
                    // returned code is the same whichever field fails.
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData(MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOUNT, (int)aa, (ushort)i))
                    {
                        // CSVエラー
                        KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                        break;
                    }

                    // 最終データ設定値
                    aa = _chSettingData.outputWfStDataSetting;
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData(MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGDATASETTING, (int)aa, (ushort)i))
                    {
                        // CSVエラー
                        KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                        break;
                    }

                    // 出力波形反復時間係数
                    aa = _chSettingData.outputWFCovCycleConstant;
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData(MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOVCYCLECONSTANT, (int)aa, (ushort)i))
                    {
                        // CSVエラー
                        KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                        break;
                    }


                    // 波形変更設定モード
                    aa = _chSettingData.outputWfStDataSettingMode;
                    // The mode must be 0, 1 or 2.
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData(MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGMODE, (int)aa, (ushort)i))
                    {
                        // CSVエラー
                        KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                        break;
                    }

                    // 波形ポイントデータ総数
                    aa = _chSettingData.wFPtSize;
                    // A size of 0 passes, because WF_PTSIZE_MIN is 0. The upper bound is
                    // WF_PTSIZE_MAX as it stands at the time of the call.
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData(MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSIZE, (int)aa, (ushort)i))
                    {
                        // CSVエラー
                        KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                        break;
                    }

                    // 波形ポイント格納開始アドレス
                    aa = _chSettingData.wfPtStartAddress;
                    // aa keeps the start address for the next test, which requires the channel's
                    // points to fit in the data list. A start of 10100 with a size of 50 needs at
                    // least 150 values, because 10100 − 10000 + 50 = 150.
                    if (MakeWaveformCommon.SUCCESS != CheckSettingData(MakeWaveformCommon.ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSTARTADDRESS, (int)aa, (ushort)i))
                    {
                        // CSVエラー
                        KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                        break;
                    }

                    // 波形ポイント範囲がデータ数内か
                    if (wfCSVData.Count < (aa - MakeWaveformCommon.WF_STARTADDR_MIN) + _chSettingData.wFPtSize)
                    {
                        // CSVエラー
                        KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                        break;
                    }
                }
            }

            // データ総数にエラーが無ければ
            if (MakeWaveformCommon.SUCCESS == KGY_RTN)
            {
                // WF_PTSIZE_MAX can be raised by ChangeWfPtSizeMaxValue, so call that first for
                // extension cards.
                if (MakeWaveformCommon.WF_PTSIZE_MAX < wfCSVDataSize)
                {
                    // CSVエラー
                    KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;
                }
            }

            // Values are tested against ±32000, not the full short range of ±32768. A value of
            // -32500 is rejected even though it fits the list's element type.
            if (MakeWaveformCommon.SUCCESS == KGY_RTN)
            {
                // 波形データ毎の確認
                try
                {
                    // The check covers every value in wfCSVData, not just the ranges that the
                    // channels reference.
                    for (int i = 0; i < wfCSVData.Count; i++)
                    {
                        // 波形データ
                        aa = wfCSVData[i];
                        if (MakeWaveformCommon.WF_DIGITAL_MIN > aa || MakeWaveformCommon.WF_DIGITAL_MAX < aa)
                        {
                            // CSVエラー
                            KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                            break;
                        }
                    }
                }
                catch
                {
                    // CSVエラー
                    KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV;

                }

            }

            return KGY_RTN;
        }

        #endregion
        #region "システムウィンドウ情報取得"
        //=============================================================================
        //	◆◆◆◆　システムWindow情報取得　（開始）	◆◆◆◆
        //=============================================================================
        //------------------------------
        // デバイスメモリ
        //------------------------------
        /// <remarks>
        /// 取得内容	： デバイスメモリのエレメントを取得する。
        /// </remarks>
        public static IElement[] GetDevMemElement()
        {
            // A new EntityProvider is created on every call, and the root is looked up by the name
            // "Project". The cast to IElement throws if the root found is not an IElement. Every
            // descendant of the device-memory type is returned.
            EntityProvider _entityProvider = new EntityProvider();
            Mileria.GXW3.Entity.Managed.Framework.IElement[] _devMemElements
                = ((Mileria.GXW3.Entity.Managed.Framework.IElement)_entityProvider.FindRoot("Project")).
                FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceMemory);

            return _devMemElements;
        }

        //=============================================================================
        //	◆◆◆◆　システムWindow情報取得　（終了）	◆◆◆◆
        //=============================================================================
        #endregion

        #region "名前の妥当チェック"
        //=============================================================================
        // 予約デバイス名かどうかを判定する
        //
        // CON、PRN、AUX、NUL、COM1、…COM9、LPT1、…LPT9、CLOCK$は受け付けない
        //=============================================================================
        public static bool IsReserveDeviceName(string checkStr)
        {
            // The match is on the whole name, so "CON.txt", "COM10" or "LPT" return false. Only
            // the exact names in the header comment return true.
            bool result = false;
            // The name is uppercased with the invariant culture so the checks match any letter
            // case. A null input throws here.
            checkStr = checkStr.ToUpper(System.Globalization.CultureInfo.InvariantCulture);

            // The length decides which group is tested: three characters for AUX, CON, PRN and
            // NUL, four for COM or LPT followed by one digit, and otherwise only CLOCK$.
            if (3 == checkStr.Length)
            {
                if ("AUX" == checkStr)
                {
                    result = true;
                }
                else if ("CON" == checkStr)
                {
                    result = true;
                }
                else if ("PRN" == checkStr)
                {
                    result = true;
                }
                else if ("NUL" == checkStr)
                {
                    result = true;
                }
            }
            else if (4 == checkStr.Length)
            {
                // The name has exactly four characters here, so the first three are the prefix and
                // the fourth is the single digit that is checked.
                string strCOM = checkStr.Substring(0, 3);
                if ("COM" == strCOM)
                {
                    string strCount = checkStr.Substring(3, 1);
                    int num = 0;
                    // For "COM3" the digit 3 passes the 1..9 test. "COM0" and "COMX" return false.
                    if (int.TryParse(strCount, out num) && (1 <= num && 9 >= num))
                    {
                        result = true;
                    }
                }
                else if ("LPT" == strCOM)
                {
                    string strCount = checkStr.Substring(3, 1);
                    int num = 0;
                    if (int.TryParse(strCount, out num) && (1 <= num && 9 >= num))
                    {
                        result = true;
                    }
                }
            }
            else if ("CLOCK$" == checkStr)
            {
                result = true;
            }

            return result;
        }
        #endregion

        #region "データの値を比較"
        /// <summary>
        /// パターンデータ文字列比較
        /// </summary>
        public static bool CompPtData(List<ushort> wkList1, List<ushort> wkList2)
        {
            // The result is true when the lists differ, not when they match. A different count or
            // any unequal element gives true, and equal lists, including two empty ones, give
            // false. A null list throws on the Count read.
            bool KGY_RTN = false;

            // データ数が違う
            if (wkList1.Count != wkList2.Count)
            {
                return true;
            }

            for (int i = 0; i < wkList1.Count; i++)
            {
                // データが違う
                if (wkList1[i] != wkList2[i])
                {
                    KGY_RTN = true;
                    break;
                }
            }

            return KGY_RTN;
        }

        #endregion

        #region "データの値を比較(CSVファイルの読み込みと今のデータのの比較)"
        //=============================================================================
        // 指定した設定種別の設定値をチェックする
        //=============================================================================
        private static uint CheckSettingData(
        ENUM_WF_CHSETTING_CONTENTS setDataType, int data, ushort ch)
        {
            // This returns an error unless the type has known limits and the value lies within
            // them, inclusive.
            uint KGY_RTN = MakeWaveformCommon.WF_DATA_ERROR_NONUNIT;

            int minValue = 0;        // 最小値
            int maxValue = 0;        // 最大値

            // A type with no known limits fails whatever the value. For a known type both ends are
            // inclusive, so a cycle constant of 5000 passes and 0 fails, because its range is
            // 1..5000.
            if (true == GetCheckMinMaxData(setDataType, ref minValue, ref maxValue))
            {
                if (minValue <= data && maxValue >= data)
                {
                    KGY_RTN = MakeWaveformCommon.SUCCESS;
                }
            }
            return KGY_RTN;
        }

        //=============================================================================
        // 指定された設定種別から最大値と最小値を取得する
        //=============================================================================
        private static bool GetCheckMinMaxData
            (ENUM_WF_CHSETTING_CONTENTS setDataType, ref int min, ref int max)
        {
            // Each known field returns true with its bounds. CONTENTS_CH_UNNOWN and any other
            // value get 0..0 and false.
            bool KGY_RTN = false;
            switch (setDataType)
            {
                // dig波形更新ポイント番号
                case ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTNO:
                    // The pattern-number range is 0..10, where 0 is WF_PTNO_NON, meaning no
                    // pattern is set.
                    min = (int)(MakeWaveformCommon.WF_PTNO_NON);
                    max = (int)(MakeWaveformCommon.WF_PTNO_MAX);
                    KGY_RTN = true;
                    break;

                // dig波形更新設定モード
                case ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGMODE:
                    min = (int)(MakeWaveformCommon.WF_OUTPUTWFSETTINGMODE_MIN);
                    max = (int)(MakeWaveformCommon.WF_OUTPUTWFSETTINGMODE_MAX);
                    KGY_RTN = true;
                    break;

                // 波形生成最終データ設定値
                case ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFSETTINGDATASETTING:
                    min = (int)(MakeWaveformCommon.WF_STDATASETTING_MIN);
                    max = (int)(MakeWaveformCommon.WF_STDATASETTING_MAX);
                    KGY_RTN = true;
                    break;

                // 波形ﾎﾟｲﾝﾄ格納ﾊﾟﾀｰﾝ開始ｱﾄﾞﾚｽ
                case ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSTARTADDRESS:
                    min = (int)(MakeWaveformCommon.WF_STARTADDR_MIN);
                    // WF_STARTADDR_MAX is read at each call, so a limit raised by
                    // ChangeWfPtSizeMaxValue applies from then on.
                    max = (int)(MakeWaveformCommon.WF_STARTADDR_MAX);
                    KGY_RTN = true;
                    break;

                // 波形ﾎﾟｲﾝﾄデータ総数
                case ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_WFPTSIZE:
                    min = (int)(MakeWaveformCommon.WF_PTSIZE_MIN);
                    // WF_PTSIZE_MAX is read at each call, the same way as the start-address limit
                    // above.
                    max = (int)(MakeWaveformCommon.WF_PTSIZE_MAX);
                    KGY_RTN = true;
                    break;

                // 出力波形反復回数
                case ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOUNT:
                    min = (int)(MakeWaveformCommon.WF_OUTPUTCOUNT_UNLIMIT);
                    max = (int)(MakeWaveformCommon.WF_OUTPUTCOUNT_MAX);
                    KGY_RTN = true;
                    break;

                // 出力波形反復時間係数
                case ENUM_WF_CHSETTING_CONTENTS.CONTENTS_CH_OUTPUTWFCOVCYCLECONSTANT:
                    min = (int)(MakeWaveformCommon.WF_OUTPUTCOVCYCLECONSTANT_MIN);
                    max = (int)(MakeWaveformCommon.WF_OUTPUTCOVCYCLECONSTANT_MAX);
                    KGY_RTN = true;
                    break;



                // 上記以外
                default:
                    min = 0;
                    max = 0;
                    KGY_RTN = false;
                    break;
            }

            return KGY_RTN;

        }

        #endregion




        #region "項目のデータチェック"
        /// <summary>
        /// The method always returns SUCCESS. Its only effect is the possible widening of the two
        /// static limits, which every later check in the process then uses.
        /// </summary>
        public static uint ChangeWfPtSizeMaxValue()
        {
            uint KGY_RTN = SUCCESS;
            IndividualSetting _individualSetting;

            _individualSetting = IndividualSettingAccessor.GetInstance().GetIndividualSetting(GUNIDConstant.GUNID_DA_INTERNAL_LRAM);

            // When the first setting word matches the extension card code, the point-size and
            // start-address limits are widened for the whole process. Nothing here ever resets
            // them.
            if ((_individualSetting.Setting != null) && (_individualSetting.Setting[0] == GlobalFunction.CARD_CODE_WF_EXTENSION))
            {
                // The point-size limit rises from 80000 to 90000 and the start-address limit from
                // 89999 to 99999. The widened values then apply to CheckSettingData and to the
                // total-size check in CheckReadDataForCSV.
                WF_PTSIZE_MAX = WF_EXTENSION_PTSIZE_MAX;
                WF_STARTADDR_MAX = WF_EXTENSION_STARTADDR_MAX;
            }
            return KGY_RTN;
        }
        #endregion



        #region "設定データ"

        //--------------------------------------------
        // Toolでの測定エリア
        //--------------------------------------------
        public static readonly int CHANNEL_MAX = 8;             // 最大ﾁｬﾝﾈﾙ数

        /// <summary>
        /// A unit with this channel count must leave the upper channels empty in the CSV.
        /// </summary>
        public static readonly int CHANNEL_4CH = 4;             // 4ﾁｬﾝﾈﾙ
                                                                // ﾊﾟﾀｰﾝﾃﾞｰﾀ単体の最大値・最小値設定（数値設定時に使用する）
        public static readonly int WF_DIGITAL_MIN = -32000;     // ﾚﾝｼﾞ小数位置(最小)
        /// <summary>
        /// These bounds are shared by the CSV value check and the graph y range that
        /// MakeWFPtDataForCSV sets for each pattern.
        /// </summary>
        public static readonly int WF_DIGITAL_MAX = 32000;      // ﾚﾝｼﾞ小数位置(最大)

        // 各設定種別の数値範囲設定（数値設定時に使用する）
        public static readonly int WF_PTNO_NON = 0;      // ﾊﾟﾀｰﾝNo(指定しない)
        /// <summary>
        /// WF_PTNO_MIN and WF_PTNO_MAX bound the end number of a range in CnvWfPtNoStrToValueData.
        /// GetCheckMinMaxData also allows WF_PTNO_NON as the lower bound.
        /// </summary>
        public static readonly int WF_PTNO_MIN = 1;      // ﾊﾟﾀｰﾝNo(最小)
        public static readonly int WF_PTNO_MAX = 10;     // ﾊﾟﾀｰﾝNo(最大)

        public static readonly int WF_OUTPUTWFSETTINGMODE_MIN = 0;      // 波形変更設定モード最小
        public static readonly int WF_OUTPUTWFSETTINGMODE_MAX = 2;      // 波形変更設定モード最大

        // 波形ポイント情報の最大最小値
        public static readonly int WF_NORMAL_PTSIZE_MAX = 80000;    // ﾊﾟﾀｰﾝﾃﾞｰﾀ総数(最大)
        public static readonly int WF_EXTENSION_PTSIZE_MAX = 90000;    // ﾊﾟﾀｰﾝﾃﾞｰﾀ総数(最大)
        /// <summary>
        /// A minimum of 0 lets an empty channel pass the size check.
        /// </summary>
        public static readonly int WF_PTSIZE_MIN = 0;                               // ﾊﾟﾀｰﾝﾃﾞｰﾀ総数(最小)
        /// <summary>
        /// This is mutable, not readonly, so ChangeWfPtSizeMaxValue can switch it to the extension
        /// limit.
        /// </summary>
        public static int WF_PTSIZE_MAX = WF_NORMAL_PTSIZE_MAX;                     //ﾊﾟﾀｰﾝﾃﾞｰﾀ総数(最大)

        /// <summary>
        /// The final data setting spans the full short range, which is wider than the ±32000
        /// allowed for waveform point values.
        /// </summary>
        public static readonly int WF_STDATASETTING_MIN = -32768;   // 指定値(最小)
        public static readonly int WF_STDATASETTING_MAX = 32767;   // 指定値(最大)
        public static readonly int WF_STDATASETTING_ZERO = 0;   // 指定値(初期化)

        public static readonly int WF_NORMAL_STARTADDR_MAX = 89999;    // ﾊﾟﾀｰﾝ格納開始ｱﾄﾞﾚｽ(最大)
        public static readonly int WF_EXTENSION_STARTADDR_MAX = 99999;    // ﾊﾟﾀｰﾝ格納開始ｱﾄﾞﾚｽ(最大)
        /// <summary>
        /// This value is also the base subtracted from a start address to get an index into the CSV
        /// data list, so address 10000 is element 0 and 10100 is element 100.
        /// </summary>
        public static readonly int WF_STARTADDR_MIN = 10000;         // ﾊﾟﾀｰﾝ格納開始ｱﾄﾞﾚｽ(最小)
        /// <summary>
        /// This is mutable for the same reason as WF_PTSIZE_MAX.
        /// </summary>
        public static int WF_STARTADDR_MAX = WF_NORMAL_STARTADDR_MAX;                     //ﾊﾟﾀｰﾝ格納開始ｱﾄﾞﾚｽ(最大)

        /// <summary>
        /// A count of -1 means unlimited. CheckSettingData therefore uses -1..32767 as the valid
        /// range, so 0 also passes.
        /// </summary>
        public static readonly int WF_OUTPUTCOUNT_UNLIMIT = -1;   // 反復回数(制限なし)
        public static readonly int WF_OUTPUTCOUNT_MIN = 1;   // 反復回数(最小値)
        public static readonly int WF_OUTPUTCOUNT_MAX = 32767;   // 反復回数(最大値)

        /// <summary>
        /// The cycle constant has no unlimited value, so 0 fails the check. This is why all-zero
        /// upper rows on a four-channel unit must skip the range checks.
        /// </summary>
        public static readonly int WF_OUTPUTCOVCYCLECONSTANT_MIN = 1;   // 出力波形反復時間係数(最小)
        public static readonly int WF_OUTPUTCOVCYCLECONSTANT_MAX = 5000;   // 出力波形反復時間係数(最大)

        // 構造体の大きさの
        public static readonly int CH_DATA_LENGTH = 100;            // CH1部データ長(ﾊﾞｲﾄ数)


        // エラーチェック用の設定数値(String)
        public static readonly string WF_NON_DATA_STR = "-";
        // 区切り文字
        public static readonly string SEPARATOR = ",";
        #endregion


        #region "項目番号の生列挙ではなくした"
        /// <summary>
        /// The values name item positions 0 to 7, with -1 for an unknown item.
        /// </summary>
        public enum ENUM_WF_ITEM_NUM : int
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
        #endregion




        /// <summary>
        /// Toolファイルで使用する構造体
        /// 
        /// WFCodeがAccessorから取得できなくなり、カードタイプを考慮した要のため追加
        /// A2Uを参考にした
        /// </summary>
        public struct ProfileUnitInfo
        {
            /// <summary>
            /// Profile取り込んでいるため、この形になっている。
            /// </summary>
            public ST_PROFILE_UNIT_INFO unitInfo;
            /// <summary>
            /// 取得チャンネル数
            /// </summary>
            public int chNum;
        }




     
   


        /// <summary>
        /// 波形ポイントファイルのヘッダ情報定義(MTTY)
        /// </summary>
        public struct WfFileHeader
        {
            public ushort fileVersion;                  // ｳｪｲﾌﾞﾎﾟｲﾝﾄﾌｧｲﾙﾊﾞｰｼﾞｮﾝ
            public ushort unitCode;                     // ｳｪｲﾌﾞﾎﾟｲﾝﾄﾌｧｲﾙ使用ｱﾀﾞﾌﾟﾀｺｰﾄﾞ
            public ushort unitCoreCode;                 // ｳｪｲﾌﾞﾎﾟｲﾝﾄﾌｧｲﾙ使用ITｺｰﾄﾞ
            public ushort dataPt;                       // ｳｪｲﾌﾞﾎﾟｲﾝﾄﾌｧｲﾙﾃﾞｰﾀﾎﾟｲﾝﾄ数
            public ushort dataChCount;                  // ﾃﾞｰﾀを格納しているﾁｬﾝﾈﾙ数(1～8)
            public uint dataPtCount;                    // ﾃﾞｰﾀを格納しているﾊﾟﾀｰﾝ数(1～10)
            /// <summary>
            /// dummy is an array reference, so it is null in a default header until it is assigned.
            /// </summary>
            public ushort[] dummy ;
        }


        /// <summary>
        /// Informasionを格納するための構造体
        /// </summary>
        public struct WavePtnInf
        {
            /// <summary>
            /// MakeWFPtDataForCSV numbers CSV patterns from 1 in channel order.
            /// </summary>
            public int wfPtNo;                              // ﾊﾟﾀﾝ番号
            public string wfPtName;                         // ﾊﾟﾀ名
            public int digitalValueRangeNo;                 // ﾚﾝｼﾞﾃﾞｰﾀ切替え番号
            public int dititalValueRangeSize;               // ﾚﾝｼﾞ切り替えに使われるデータのデータサイズ
            /// <summary>
            /// For CSV patterns this equals the channel size, one less than the number of graph
            /// points because of the leading origin point.
            /// </summary>
            public int wfDataSize;                          // 波形ﾎﾟｲﾝﾄデータ総数
            public string wfPtComment;                      // コメント
            public WaveGraphPointRange wfGraphPointRange;   // ｸﾞﾗﾌ表示位置
        };
        /// <summary>
        /// Pointを格納するための構造体
        /// </summary>
        public struct WaveGraphPoint
        {
            /// <summary>
            /// The list is a reference inside a struct, so copies of a WaveGraphPoint share one
            /// list. Adding through a copy also changes what the original sees.
            /// </summary>
            public List<WavePoint> wavePointAry;    // グラフの表示位置
        }
        /// <summary>
        /// 表示上の原点と最大値を格納する構造体
        /// </summary>
        public struct WaveGraphPointRange
        {
            /// <summary>
            /// MakeWFPtDataForCSV sets the origin to (0, -32000) and the maximum to (size, 32000).
            /// </summary>
            public WavePoint ptOrigin;              // グラフの原点位置
            public WavePoint ptMaxXY;				// グラフのXY最大位置
        } 

        /// <summary>
        /// 波形の各ポイントを表す構造体
        /// </summary>
        public struct WavePoint
        {
            public int xPos;        // X座標
            public int yPos;        // Y座標
            public uint pointType;   // ﾎﾟｲﾝﾄ変更属性(0：変更ﾎﾟｲﾝﾄ, 1：非変更ﾎﾟｲﾝﾄ)
        }

    /// <summary>
    /// strokePositionを格納するための構造体
    /// </summary>
    public struct WaveStroke
        {
            public int xPos;                            // 描画位置X座標(MTQE, MTTYのみ使用)
            public int yPos;                            // 描画位置Y座標(MTQE, MTTYのみ使用)
            public int wavePtnId;                       // 波形ﾊﾟﾀｰﾝ 1～10(MTQE, MTTYのみ使用)
            public int reservedData1;                   // 予約
            public int reservedData2;                   // 予約
            public int reservedData3;                   // 予約
        }


    /// <summary>
    /// 波形ポイント情報格納項目
    /// </summary>
    public struct WaveInfEx
        {
            /// <summary>
            /// WaveInfEx copies by value, but its point and stroke lists are shared between the
            /// copies. A separate pattern therefore needs new lists, as MakeWFPtDataForCSV creates
            /// for each channel.
            /// </summary>
            public WavePtnInf wavePtnInfo;                              // 波形ポイント情報
            public WaveGraphPoint graphPoint;                           // グラフ表示ポイント情報
            public List<WaveStroke> strokePositionAry;                  // ストロークポジション情報
        }

    /// <summary>
    /// 設定項目データ一時格納領域
    /// </summary>
    public struct WfChSetting
        {
            // 最終更新ポイント番号
            public string wfPtNo;
            // 波形変更設定モード
            public int outputWfStDataSettingMode;
            // 最終データ設定値（単一波形出力データエリアデータ値）
            public int outputWfStDataSetting;
            // 波形ポイント格納開始アドレス
            public int wfPtStartAddress;
            // 波形ポイントデータ総数
            public int wFPtSize;
            // 出力波形反復回数
            public int outputWFCount;
            // 出力波形反復時間係数
            public int outputWFCovCycleConstant;
        }


    }
}
