/*
 * Holds one row of a serial communication setting grid as an array of column strings, with one
 * error flag per column and one communication target object. InitializeItem fills the strings from
 * an ST_PARAMETER_ITEM, and ConvertToParameter turns them back into one. SetValueString,
 * SetCommTarget and RestoreDefaultValue_Range rebuild dependent columns through DataItemComplement
 * and return before/after EdittingData lists for undo. RestoreEditValue and RestoreEditCommTarget
 * write values straight back. The connect pattern column decides which target column is active.
 * CheckEmptyData must run before the other Check methods, because they return true while IsSetting
 * is false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    ///-----------------------------------------------------------------------
    /// <summary>
    ///     簡易ＣＰＵ交信機能設定：設定データの情報を管理するクラス。</summary>
    ///-----------------------------------------------------------------------
    partial class DataItemInfo : DataItemAttribute
    {
        /// <summary>
        /// 表示している値（編集過程を表すため文字列型）
        /// </summary>
        private string[] m_szEditValue;
        /// <summary>
        /// 入力エラー値チェック結果
        /// </summary>
        private bool[] m_bItemError;
        /// <summary>
        /// 交信先設定内容 
        /// </summary>
        private CommTargetSetting m_commTarget;

        /// <summary>
        /// イニシャライザ。
        /// </summary>
        public DataItemInfo()
        {
            // A new row starts unmodified; only edits and restores set this flag again, and
            // ClearFlg resets it.
            this.Modified = false;

            // AssignMethod is passed to every DataItemComplement built in this class, and
            // IsReadOnlyCol compares it with ASSIGN_VALUE_O and ASSIGN_VALUE_C to lock the point
            // and last-number columns.
            this.AssignMethod = METHOD_CONSECUTIVE;

            // The array is sized COLMAX and indexed by the iPOS_ column constants; all reads and
            // writes in this class go through those indexes.
            m_szEditValue = new string[COLMAX];
            for (int col = 0; col < COLMAX; ++col)
            {
                // Every column starts as an empty string, not null, so later calls such as
                // m_szEditValue[iCol].Equals and the IsNullOrWhiteSpace checks never meet a null
                // entry.
                m_szEditValue[col] = string.Empty;
            }

            // エラー判定
            m_bItemError = new bool[COLMAX];
            // The flag array must exist before this call; SetError with the default column -1 sets
            // all COLMAX flags to false.
            this.SetError(false);

            // Stays false until CheckEmptyData finds a fully entered row; the point, range,
            // interval and comment checks skip the row while it is false.
            this.IsSetting = false;

            // An empty target to start with; InitializeItem fills it in place, while edits and
            // restores usually replace it with another object.
            m_commTarget = new CommTargetSetting();
        }

        #region プロパティ
        /// -------------------------------------------------------------------
        /// <summary>
        ///     変更フラグプロパティ。</summary>
        /// -------------------------------------------------------------------
        public bool Modified { get; set; }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     先頭からのデータインデックスプロパティ。</summary>
        /// -------------------------------------------------------------------
        public int DispRow { get; set; }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     配列のインデックスプロパティ。</summary>
        /// -------------------------------------------------------------------
        public UInt32 DataIndex { get; set; }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     交信先設定内容プロパティ。</summary>
        /// -------------------------------------------------------------------
        public CommTargetSetting GetCommTarget { get { return m_commTarget; } }
        #endregion

        #region アクセサ
        /// -------------------------------------------------------------------
        /// <summary>
        ///     割り当て種別アクセサ。</summary>
        /// -------------------------------------------------------------------
        public UInt16 AssignMethod { get; set; }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     データに何か設定されているか示す値アクセサ。</summary>
        /// -------------------------------------------------------------------
        public bool IsSetting { get; set; }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ビット系デバイスが指定されているかを示す値プロパティ。</summary>
        /// -------------------------------------------------------------------
        public bool HasBitDeviceSet
        {
            // Passes the seven bit columns, from the point column through the destination last
            // number, to IsDeviceSet; CheckEmptyData and the bit point and range checks use the
            // result to skip rows without a bit transfer.
            get
            {
                return DataItemComplement.IsDeviceSet(m_szEditValue[iPOS_BIT_INTERVALPOINT],
                                                        m_szEditValue[iPOS_BIT_SRC_DEV_CODE],
                                                        m_szEditValue[iPOS_BIT_SRC_DEV_HEAD_NO],
                                                        m_szEditValue[iPOS_BIT_SRC_DEV_LAST_NO],
                                                        m_szEditValue[iPOS_BIT_DST_DEV_CODE],
                                                        m_szEditValue[iPOS_BIT_DST_DEV_HEAD_NO],
                                                        m_szEditValue[iPOS_BIT_DST_DEV_LAST_NO]);
            }
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ワード系デバイスが指定されているかを示す値プロパティ。</summary>
        /// -------------------------------------------------------------------
        public bool HasWordDeviceSet
        {
            // Same test as HasBitDeviceSet over the seven word columns, used to decide whether the
            // word transfer must be complete and checked.
            get
            {
                return DataItemComplement.IsDeviceSet(m_szEditValue[iPOS_WORD_INTERVALPOINT],
                                                        m_szEditValue[iPOS_WORD_SRC_DEV_CODE],
                                                        m_szEditValue[iPOS_WORD_SRC_DEV_HEAD_NO],
                                                        m_szEditValue[iPOS_WORD_SRC_DEV_LAST_NO],
                                                        m_szEditValue[iPOS_WORD_DST_DEV_CODE],
                                                        m_szEditValue[iPOS_WORD_DST_DEV_HEAD_NO],
                                                        m_szEditValue[iPOS_WORD_DST_DEV_LAST_NO]);
            }
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     「読み出し」パターンが設定されているか示す。</summary>
        /// <returns>true:読み出しパターンが設定されている。
        ///          false:読み出しパターンが設定されていない。</returns>
        /// -------------------------------------------------------------------
        public bool IsReadPattern()
        {
            // Tests the text currently in the pattern column. Read and write are tested separately
            // everywhere, so a blank pattern makes both this and IsWritePattern false.
            return IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]);
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     「書き込み」パターンが設定されているか示す。</summary>
        /// <returns>true:書き込みパターンが設定されている。
        ///          false:書き込みパターンが設定されていない。</returns>
        /// -------------------------------------------------------------------
        public bool IsWritePattern()
        {
            // Write counterpart of IsReadPattern(); a row with an empty pattern is neither read
            // nor write.
            return IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]);
        }
        #endregion

        #region データの読み書き
        /// -------------------------------------------------------------------
        /// <summary>
        ///     データを初期化する処理。</summary>
        /// <param name="parameter">パラメータ情報。</param>
        /// <param name="settingNo">設定番号。</param>
        /// <returns>true:初期化処理成功。
        ///          false:初期化処理失敗。</returns>
        /// -------------------------------------------------------------------
        public bool InitializeItem(ST_PARAMETER_ITEM parameter, UInt32 settingNo)
        {
            // The setting number is written before the empty test, so an empty parameter row still
            // shows its number while every other column keeps the empty text from the constructor.
            m_szEditValue[iPOS_SETTING_NO] = settingNo.ToString();

            // An empty parameter leaves the row without a pattern; the rest of the method is
            // skipped and true is returned.
            if (parameter.IsEmpty)
            {
                return true;
            }

            // The pattern text is stored first because every later branch asks IsReadPattern or
            // IsWritePattern about this column.
            m_szEditValue[iPOS_CONNECT_PATTERN] = GetCommPatternString(parameter.ConnectPattern);

            m_szEditValue[iPOS_COMM_SETTING_TYPE] = GetCommSettingTypeString(parameter.CommTiming);
            // With cyclic timing the interval column stays blank; IsReadOnlyCol also locks that
            // column whenever the timing type is cyclic.
            if (parameter.CommTiming == SETTING_CYCLIC_EXECUTE)
            {
                m_szEditValue[iPOS_COMM_SETTING_VALUE] = string.Empty;
            }
            else
            {
                // The text is stored before the range check, so an out-of-range interval leaves
                // that text in the row when ArgumentOutOfRangeException is thrown, and the
                // remaining columns stay unfilled.
                m_szEditValue[iPOS_COMM_SETTING_VALUE] = parameter.CommInterval.ToString();
                if (!MinMaxValue.CommSettingValue.Valid(parameter.CommInterval))
                {
                    throw new ArgumentOutOfRangeException();
                }
            }

            DataItemComplement dataItem;

            // For a read pattern the target comes from SrcCommTarget and shows in the setting
            // target column, while the unit kind column gets resource text MSGID_33021. A write
            // pattern does the reverse with DstCommTarget. With neither, both columns and
            // m_commTarget stay untouched.
            if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                m_commTarget.Initialize(
                                        parameter.SrcCommTarget.ChannelNo,
                                        parameter.SrcCommTarget.AreaCode,
                                        parameter.SrcCommTarget.UnitKind,
                                        parameter.SrcCommTarget.Option1,
                                        parameter.SrcCommTarget.Option2);
                m_szEditValue[iPOS_SETTING_TARGET] = m_commTarget.GetDisplayString(WndInfo);
                string noTarget = StringRes.GetString(GXW3StringID.MSGID_33021);
                m_szEditValue[iPOS_TARGET_UNITKIND] = noTarget;
            }
            else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                string noTarget = StringRes.GetString(GXW3StringID.MSGID_33021);
                m_szEditValue[iPOS_SETTING_TARGET] = noTarget;
                m_commTarget.Initialize(parameter.DstCommTarget.ChannelNo,
                                        parameter.DstCommTarget.AreaCode,
                                        parameter.DstCommTarget.UnitKind,
                                        parameter.DstCommTarget.Option1,
                                        parameter.DstCommTarget.Option2);
                m_szEditValue[iPOS_TARGET_UNITKIND] = m_commTarget.GetDisplayString(WndInfo);
            }
            // The PLC number is converted to its display text whatever the pattern is.
            m_szEditValue[iPOS_PLC_NO] = GetPLCNoString(parameter.PlcNo);

            // Bit columns are filled only when both the source and the destination bit device are
            // non-empty; if either is empty, all bit columns stay blank and HasBitDeviceSet sees
            // an unset transfer.
            if (!parameter.TransDevice.SrcBitDevice.IsEmpty && !parameter.TransDevice.DstBitDevice.IsEmpty)
            {
                // The second argument true formats the size as a bit point count; the word block
                // below passes false for the same conversion.
                m_szEditValue[iPOS_BIT_INTERVALPOINT] = GetTransferPointString(parameter.TransDevice.BitDeviceSize, true);
                // Empty lists are the fallback, so the code lookups below search an empty list
                // when the pattern is neither or no CommTarget entry matches the unit kind.
                List<ST_WNDINFO_DEVINFO> srcDevice = new List<ST_WNDINFO_DEVINFO>();
                List<ST_WNDINFO_DEVINFO> dstDevice = new List<ST_WNDINFO_DEVINFO>();
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    // The unit kind is parsed back from the display text written at the read
                    // branch above. The first CommTarget entry with that kind supplies the source
                    // bit devices, and the host list supplies the destination.
                    UInt32 targetUnitKind = GetTargetUnitKindValue(m_szEditValue[iPOS_SETTING_TARGET]);
                    foreach (ST_WNDINFO_COMM_TARGET item in WndInfo.CommTarget)
                    {
                        if (targetUnitKind == item.TargetUnitKind)
                        {
                            srcDevice = item.TransBitDevice;
                            break;
                        }
                    }
                    dstDevice = WndInfo.HostTransBitDevice;
                }
                else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    // For a write pattern the sides swap: the host bit list is the source, and the
                    // target entry found through the unit kind column gives the destination list.
                    srcDevice = WndInfo.HostTransBitDevice;
                    UInt32 targetUnitKind = GetTargetUnitKindValue(m_szEditValue[iPOS_TARGET_UNITKIND]);
                    foreach (ST_WNDINFO_COMM_TARGET item in WndInfo.CommTarget)
                    {
                        if (targetUnitKind == item.TargetUnitKind)
                        {
                            dstDevice = item.TransBitDevice;
                            break;
                        }
                    }
                }

                // The raw device code is turned into its display code using the device list of
                // that side, and the head number is then formatted for that code. The same local
                // variable holds the source code first and the destination code next.
                string destCode = GetDevCodeString(parameter.TransDevice.SrcBitDevice.DeviceCode, srcDevice);
                m_szEditValue[iPOS_BIT_SRC_DEV_CODE] = destCode;
                m_szEditValue[iPOS_BIT_SRC_DEV_HEAD_NO] = ConvertToDeviceAddress(destCode,
                                                                                parameter.TransDevice.SrcBitDevice.DeviceNo,
                                                                                srcDevice);
                destCode = GetDevCodeString(parameter.TransDevice.DstBitDevice.DeviceCode, dstDevice);
                m_szEditValue[iPOS_BIT_DST_DEV_CODE] = destCode;
                m_szEditValue[iPOS_BIT_DST_DEV_HEAD_NO] = ConvertToDeviceAddress(destCode,
                                                                                parameter.TransDevice.DstBitDevice.DeviceNo,
                                                                                dstDevice);
            }

            // Word counterpart of the bit block above: it is filled only when both word devices
            // are non-empty, and it uses the TransWordDevice and HostTransWordDevice lists.
            if (!parameter.TransDevice.SrcWordDevice.IsEmpty && !parameter.TransDevice.DstWordDevice.IsEmpty)
            {
                // false selects word formatting of the point count.
                m_szEditValue[iPOS_WORD_INTERVALPOINT] = GetTransferPointString(parameter.TransDevice.WordDeviceSize, false);
                List<ST_WNDINFO_DEVINFO> srcDevice = new List<ST_WNDINFO_DEVINFO>();
                List<ST_WNDINFO_DEVINFO> dstDevice = new List<ST_WNDINFO_DEVINFO>();
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    UInt32 targetUnitKind = GetTargetUnitKindValue(m_szEditValue[iPOS_SETTING_TARGET]);
                    foreach (ST_WNDINFO_COMM_TARGET item in WndInfo.CommTarget)
                    {
                        if (targetUnitKind == item.TargetUnitKind)
                        {
                            srcDevice = item.TransWordDevice;
                            break;
                        }
                    }
                    dstDevice = WndInfo.HostTransWordDevice;
                }
                else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    srcDevice = WndInfo.HostTransWordDevice;
                    UInt32 targetUnitKind = GetTargetUnitKindValue(m_szEditValue[iPOS_TARGET_UNITKIND]);
                    foreach (ST_WNDINFO_COMM_TARGET item in WndInfo.CommTarget)
                    {
                        if (targetUnitKind == item.TargetUnitKind)
                        {
                            dstDevice = item.TransWordDevice;
                            break;
                        }
                    }
                }

                string destCode = GetDevCodeString(parameter.TransDevice.SrcWordDevice.DeviceCode, srcDevice);
                m_szEditValue[iPOS_WORD_SRC_DEV_CODE] = destCode;
                m_szEditValue[iPOS_WORD_SRC_DEV_HEAD_NO] = ConvertToDeviceAddress(destCode,
                                                                                parameter.TransDevice.SrcWordDevice.DeviceNo,
                                                                                srcDevice);
                destCode = GetDevCodeString(parameter.TransDevice.DstWordDevice.DeviceCode, dstDevice);
                m_szEditValue[iPOS_WORD_DST_DEV_CODE] = destCode;
                m_szEditValue[iPOS_WORD_DST_DEV_HEAD_NO] = ConvertToDeviceAddress(destCode,
                                                                                parameter.TransDevice.DstWordDevice.DeviceNo,
                                                                                dstDevice);
            }

            // The timeout follows the same order as the interval: the text is stored, and then an
            // out-of-range value throws.
            m_szEditValue[iPOS_COMM_TIMEOUTTIME] = parameter.CommTimeOutTime.ToString();
            if (!MinMaxValue.CommTimeOutTime.Valid(parameter.CommTimeOutTime))
            {
                throw new ArgumentOutOfRangeException();
            }
            // Retry count: the text is stored first, and then the value is checked against
            // MinMaxValue.CommRetryCount.
            m_szEditValue[iPOS_COMM_RETRYCOUNT] = parameter.CommRetryCount.ToString();
            if (!MinMaxValue.CommRetryCount.Valid(parameter.CommRetryCount))
            {
                throw new ArgumentOutOfRangeException();
            }
            // The error listen time is blank for cyclic timing, like the interval, and is
            // range-checked only otherwise.
            if (parameter.CommTiming == SETTING_CYCLIC_EXECUTE)
            {
                m_szEditValue[iPOS_ERROR_LISTENTIME] = string.Empty;
            }
            else
            {
                m_szEditValue[iPOS_ERROR_LISTENTIME] = parameter.ErrorListenTime.ToString();
                if (!MinMaxValue.ErrorListenTime.Valid(parameter.ErrorListenTime))
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
            // The comment bytes are decoded as UTF-16 and trailing NULs are trimmed, undoing the
            // 64-byte zero padding made by ConvertToParameter. For example, "AB" stored as 41 00
            // 42 00 followed by 60 zero bytes decodes to "AB" plus 30 NULs, and then to "AB".
            m_szEditValue[iPOS_COMMENT] = System.Text.Encoding.Unicode.GetString(parameter.Comment).TrimEnd('\0');

            // The last-number columns have no field in the parameter. They are derived by giving
            // the helper the point column with update true and reading back the computed source
            // and destination last numbers.
            dataItem = new DataItemComplement(this, this.AssignMethod, m_szEditValue);
            dataItem.SetData(m_szEditValue[iPOS_BIT_INTERVALPOINT], iPOS_BIT_INTERVALPOINT, true);
            m_szEditValue[iPOS_BIT_SRC_DEV_LAST_NO] = dataItem.GetCompliteString(iPOS_BIT_SRC_DEV_LAST_NO);
            m_szEditValue[iPOS_BIT_DST_DEV_LAST_NO] = dataItem.GetCompliteString(iPOS_BIT_DST_DEV_LAST_NO);
            // Same derivation for the word last numbers, with the same helper and the word point
            // column.
            dataItem.SetData(m_szEditValue[iPOS_WORD_INTERVALPOINT], iPOS_WORD_INTERVALPOINT, true);
            m_szEditValue[iPOS_WORD_SRC_DEV_LAST_NO] = dataItem.GetCompliteString(iPOS_WORD_SRC_DEV_LAST_NO);
            m_szEditValue[iPOS_WORD_DST_DEV_LAST_NO] = dataItem.GetCompliteString(iPOS_WORD_DST_DEV_LAST_NO);

            // Every path that gets here returns true; out-of-range values leave by exception, not
            // by a false result.
            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     編集値を取得する処理。</summary>
        /// <param name="iCol">取得列。</param>
        /// <returns>編集値。</returns>
        /// -------------------------------------------------------------------
        public string GetValueString(int iCol)
        {
            // Returns the raw column text; a column outside 0..COLMAX-1 throws
            // IndexOutOfRangeException.
            return m_szEditValue[iCol];
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     入力ボックスの型を取得する処理。</summary>
        /// <param name="iCol">取得列。</param>
        /// <returns>入力ボックスの型。</returns>
        /// -------------------------------------------------------------------
        public UInt16 GetRadix(int iCol)
        {
            // The whole row is passed, not one cell, so the radix of a number column can depend on
            // other columns such as the chosen device code.
            return GetDeviceRadix(m_szEditValue, iCol);
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     編集値を設定する処理。</summary>
        /// <param name="szString">設定値。</param>
        /// <param name="iCol">設定列。</param>
        /// <returns>連動して修正されたデータのリスト。</returns>
        /// -------------------------------------------------------------------
        public List<EdittingData> SetValueString(string szString, int iCol)
        {
            // Stays empty when the value is rejected or unchanged; callers treat an empty list as
            // no edit.
            List<EdittingData> editDataList = new List<EdittingData>();

            // A snapshot of every column is taken before any change, so CreateUndoList can compare
            // all of them, including columns the helper changes as a side effect.
            string[] szOldEditValue = new string[COLMAX];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            // Combo columns accept only text that exactly matches one of their items; other
            // columns always pass. A rejected value changes nothing and leaves Modified as it was.
            if (!this.IsExistComboSelection(iCol, szString))
            {
                return editDataList;
            }

            // Writing the same text again is a no-op: no helper run, no Modified flag and no undo
            // entries.
            if (szString != m_szEditValue[iCol])
            {
                m_szEditValue[iCol] = szString;

                this.Modified = true;

                // A copy of the target is taken before any change, so the undo entry keeps the old
                // channel, area and unit values even if m_commTarget is cleared or replaced below.
                CommTargetSetting oldTarget = new CommTargetSetting();
                oldTarget.Initialize(m_commTarget);

                // Aタイプかどうかの判定
                DataItemComplement dataItem = new DataItemComplement(this, this.AssignMethod, m_szEditValue);
                // The helper is built over the current row with the new value already stored, and
                // update true lets it recompute the dependent columns.
                dataItem.SetData(szString, iCol, true);

                // A pattern change swaps in a cleared copy instead of calling Clear on the current
                // object, so an earlier undo entry that still holds the previous object keeps its
                // values.
                if (iPOS_CONNECT_PATTERN == iCol)
                {
                    // パターン種別が変更された場合は交信先設定を初期化
                    CommTargetSetting clearedTarget = new CommTargetSetting();
                    clearedTarget.Initialize(m_commTarget);
                    clearedTarget.Clear();
                    m_commTarget = clearedTarget;
                }

                // Every column from the pattern to the comment is copied back from the helper, so
                // columns that depend on the edit are refreshed in one pass; columns outside this
                // range are not touched.
                for (int iLoop = iPOS_CONNECT_PATTERN; iLoop <= iPOS_COMMENT; ++iLoop)
                {
                    m_szEditValue[iLoop] = dataItem.GetCompliteString(iLoop);
                }

                // Adds one entry for each column whose text differs from the snapshot; the target
                // columns record the old and new target objects.
                CreateUndoList(oldTarget, szOldEditValue, editDataList);
            }

            return editDataList;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     交信先設定内容を設定する処理。</summary>
        /// <param name="tempTarget">項番の交信先設定内容。</param>
        /// <returns>連動して修正されたデータのリスト。</returns>
        /// -------------------------------------------------------------------
        public List<EdittingData> SetCommTarget(CommTargetSetting tempTarget)
        {
            // Stays empty when the new target equals the current one or the row has no read or
            // write pattern.
            List<EdittingData> editDataList = new List<EdittingData>();

            string[] szOldEditValue = new string[COLMAX];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            // Keeps the current object without copying it; this is enough because m_commTarget is
            // replaced below, not changed in place, so the old object keeps its values for undo.
            CommTargetSetting oldTarget = m_commTarget;
            // Equal targets end here with an empty list and no Modified flag.
            if (!tempTarget.Equals(m_commTarget))
            {
                int col = -1;
                // The target is shown in the setting target column for a read pattern and in the
                // unit kind column for a write pattern. Any other pattern leaves col at -1, and
                // nothing is stored.
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    col = iPOS_SETTING_TARGET;
                }
                else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    col = iPOS_TARGET_UNITKIND;
                }

                if (-1 != col)
                {
                    // The display text goes in the active column before the helper runs, so the
                    // helper sees the new target text.
                    m_szEditValue[col] = tempTarget.GetDisplayString(WndInfo);
                    m_commTarget = tempTarget;

                    this.Modified = true;

                    // update is false when only the channel, area or options changed but the unit
                    // kind stayed the same; SetData receives true only when the unit kind differs.
                    bool update = true;
                    if (oldTarget.UnitKind == tempTarget.UnitKind)
                    {
                        update = false;
                    }

                    DataItemComplement dataItem = new DataItemComplement(this, this.AssignMethod, m_szEditValue);
                    dataItem.SetData(m_szEditValue[col], col, update);

                    // As in SetValueString, all columns from the pattern to the comment are
                    // refreshed from the helper before the undo list is built.
                    for (int iLoop = iPOS_CONNECT_PATTERN; iLoop <= iPOS_COMMENT; ++iLoop)
                    {
                        m_szEditValue[iLoop] = dataItem.GetCompliteString(iLoop);
                    }
                    CreateUndoList(oldTarget, szOldEditValue, editDataList);
                }
            }

            return editDataList;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     レンジ指定修正前データで戻す処理。</summary>
        /// <param name="iBeginCol">修正開始位置。</param>
        /// <param name="iLastCol">修正終了位置。</param>
        /// <returns>連動して修正されたデータのリスト。</returns>
        /// -------------------------------------------------------------------
        public List<EdittingData> RestoreDefaultValue_Range(int iBeginCol, int iLastCol)
        {
            // Each column in the range that is editable and not already at its default is reset,
            // and the undo list covers every column that ends up different.
            List<EdittingData> editDataList = new List<EdittingData>();

            // The target is replaced by a copy before the defaults clear it, so an earlier undo
            // entry that holds the current object keeps its values.
            CommTargetSetting oldTarget = m_commTarget;
            m_commTarget = new CommTargetSetting();
            m_commTarget.Initialize(oldTarget);

            // The snapshot is taken after the target copy and before any reset, so the undo
            // entries compare against the row as it was.
            string[] szOldEditValue = new string[COLMAX];
            m_szEditValue.CopyTo(szOldEditValue, 0);

            // Aタイプかどうかの判定
            DataItemComplement dataItem = new DataItemComplement(this, this.AssignMethod, m_szEditValue);
            // The range is inclusive. If iBeginCol is greater than iLastCol, no column is reset,
            // but the refresh and the undo comparison below still run.
            for (int iLoop = iBeginCol; iLoop <= iLastCol; ++iLoop)
            {
                // 元に戻す所が入力可かつデフォルト値ではないか判断し戻す。
                if (!IsReadOnlyCol(iLoop) && !IsDefaultValue(iLoop))
                {
                    this.Modified = true;
                    this.RestoreDefaultValue(iLoop);

                    // One helper is built before the loop and gets each reset value in column
                    // order, starting from iBeginCol.
                    dataItem.SetData(m_szEditValue[iLoop], iLoop, true);
                }
            }
            // After the resets, every column from the pattern to the comment is read back from the
            // helper, including columns outside the requested range.
            for (int iLoop = iPOS_CONNECT_PATTERN; iLoop <= iPOS_COMMENT; ++iLoop)
            {
                m_szEditValue[iLoop] = dataItem.GetCompliteString(iLoop);
            }

            // oldTarget is the object that was in m_commTarget before it was replaced;
            // RestoreDefaultValue clears only the new copy, so the undo entry can still restore
            // the old target.
            CreateUndoList(oldTarget, szOldEditValue, editDataList);

            return editDataList;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     編集値を設定する処理。</summary>
        /// <remarks>
        ///     無効な値でも値を設定し、表示している値を再現する。
        /// </remarks>
        /// <param name="szString">設定値。</param>
        /// <param name="iCol">設定列。</param>
        /// <returns>なし。</returns>
        /// -------------------------------------------------------------------
        public void RestoreEditValue(string szString, int iCol)
        {
            // The text is stored with no validation, no helper run and no undo list, so the row
            // shows exactly what was saved, even a value that is invalid now.
            m_szEditValue[iCol] = szString;
            this.Modified = true;

            // A pattern change rebuilds both target columns from the current m_commTarget, which
            // is not cleared here, unlike SetValueString. A pattern that is neither read nor write
            // blanks both columns.
            if (iPOS_CONNECT_PATTERN == iCol)
            {
                if (IsReadPattern(szString))
                {
                    m_szEditValue[iPOS_SETTING_TARGET] = m_commTarget.GetDisplayString(WndInfo);
                    string noTarget = StringRes.GetString(GXW3StringID.MSGID_33021);
                    m_szEditValue[iPOS_TARGET_UNITKIND] = noTarget;
                }
                else if (IsWritePattern(szString))
                {
                    string noTarget = StringRes.GetString(GXW3StringID.MSGID_33021);
                    m_szEditValue[iPOS_SETTING_TARGET] = noTarget;
                    m_szEditValue[iPOS_TARGET_UNITKIND] = m_commTarget.GetDisplayString(WndInfo);
                }
                else
                {
                    m_szEditValue[iPOS_SETTING_TARGET] = string.Empty;
                    m_szEditValue[iPOS_TARGET_UNITKIND] = string.Empty;
                }
            }
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     交信先設定内容を設定する処理。</summary>
        /// <remarks>
        ///     無効な値でも値を設定し、表示している値を再現する。
        /// </remarks>
        /// <param name="wChannelNo">ＣＨ設定。</param>
        /// <param name="wAreaCode">エリアコード。</param>
        /// <param name="wUnitKind">接続機器種別。</param>
        /// <param name="wOption1">オプション１。</param>
        /// <param name="wOption2">オプション２。</param>
        /// <returns>なし。</returns>
        /// -------------------------------------------------------------------
        public void RestoreEditCommTarget(UInt32 wChannelNo, UInt32 wAreaCode, UInt32 wUnitKind, UInt32 wOption1, UInt32 wOption2)
        {
            // A new object is built instead of changing m_commTarget in place, so undo entries
            // that still hold the current object keep their values.
            CommTargetSetting tempTarget = new CommTargetSetting();
            tempTarget.Initialize(wChannelNo, wAreaCode, wUnitKind, wOption1, wOption2);

            m_commTarget = tempTarget;

            this.Modified = true;

            // Only the column that matches the current pattern is refreshed. With neither pattern,
            // the target is still replaced and Modified set, but no column text changes.
            int iCol = -1;
            if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                iCol = iPOS_SETTING_TARGET;
            }
            else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                iCol = iPOS_TARGET_UNITKIND;
            }

            if (-1 != iCol)
            {
                m_szEditValue[iCol] = tempTarget.GetDisplayString(WndInfo);
            }
        }
        #endregion

        #region デフォルト設定
        /// -------------------------------------------------------------------
        /// <summary>
        ///     デフォルト値で編集値を初期化する処理。</summary>
        /// <param name="iCol">リストでの表示列番号。</param>
        /// <returns>なし</returns>
        /// -------------------------------------------------------------------
        private void RestoreDefaultValue(int iCol)
        {
            // Called only from RestoreDefaultValue_Range. Most column defaults depend on the
            // pattern: with a read or write pattern a column gets its default text or first combo
            // item, and without one it becomes empty.
            switch (iCol)
            {
                // Clearing the pattern also clears the target in place; in
                // RestoreDefaultValue_Range that object is already the fresh copy, not the one
                // held by undo.
                case iPOS_CONNECT_PATTERN:
                    m_szEditValue[iCol] = string.Empty;
                    m_commTarget.Clear();
                    break;

                case iPOS_COMM_SETTING_TYPE:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                        IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        // The default timing type is the first entry of CommSettingCombo;
                        // IsDefaultValue compares this column with GetCommSettingTypeString(1)
                        // instead.
                        m_szEditValue[iCol] = WndInfo.CommSettingCombo[0].ItemName;
                    }
                    else
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }
                    break;

                case iPOS_COMM_SETTING_VALUE:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                        IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        m_szEditValue[iCol] = DEFAULT_COMM_SETTING_VALUE.ToString();
                    }
                    else
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }
                    break;

                // In a read row the setting target gets resource text MSGID_33020 and the target
                // is cleared. In a write row this column is left alone, because it holds the other
                // direction's text. With no pattern it is emptied and the target cleared.
                case iPOS_SETTING_TARGET:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        m_szEditValue[iCol] = StringRes.GetString(GXW3StringID.MSGID_33020);
                        m_commTarget.Clear();
                    }
                    else if (!IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        m_szEditValue[iCol] = string.Empty;
                        m_commTarget.Clear();
                    }
                    break;

                // Mirror of the setting target case: a write row gets MSGID_33020 and a cleared
                // target, a read row is left alone, and a row with no pattern is emptied.
                case iPOS_TARGET_UNITKIND:
                    if (!IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                        {
                            m_szEditValue[iCol] = StringRes.GetString(GXW3StringID.MSGID_33020);
                            m_commTarget.Clear();
                        }
                        else
                        {
                            m_szEditValue[iCol] = string.Empty;
                            m_commTarget.Clear();
                        }
                    }
                    break;

                case iPOS_PLC_NO:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                        IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        // The PLC number default is the first PLCNoCombo item; IsDefaultValue
                        // compares with that same item.
                        m_szEditValue[iCol] = WndInfo.PLCNoCombo[0].ItemName;
                    }
                    else
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }
                    break;

                case iPOS_COMM_TIMEOUTTIME:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                        IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        m_szEditValue[iCol] = DEFAULT_COMMTIMEOUTTIME.ToString();
                    }
                    else
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }
                    break;

                case iPOS_COMM_RETRYCOUNT:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                        IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        m_szEditValue[iCol] = DEFAULT_COMM_RETRYCOUNT.ToString();
                    }
                    else
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }
                    break;

                case iPOS_ERROR_LISTENTIME:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                        IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        m_szEditValue[iCol] = DEFAULT_ERROR_LISTENTIME.ToString();
                    }
                    else
                    {
                        m_szEditValue[iCol] = string.Empty;
                    }
                    break;

                // The device and comment columns are simply emptied. The last-number columns are
                // then rebuilt by the helper in RestoreDefaultValue_Range.
                case iPOS_BIT_INTERVALPOINT:
                case iPOS_BIT_SRC_DEV_CODE:
                case iPOS_BIT_SRC_DEV_HEAD_NO:
                case iPOS_BIT_SRC_DEV_LAST_NO:
                case iPOS_BIT_DST_DEV_CODE:
                case iPOS_BIT_DST_DEV_HEAD_NO:
                case iPOS_BIT_DST_DEV_LAST_NO:
                case iPOS_WORD_INTERVALPOINT:
                case iPOS_WORD_SRC_DEV_CODE:
                case iPOS_WORD_SRC_DEV_HEAD_NO:
                case iPOS_WORD_SRC_DEV_LAST_NO:
                case iPOS_WORD_DST_DEV_CODE:
                case iPOS_WORD_DST_DEV_HEAD_NO:
                case iPOS_WORD_DST_DEV_LAST_NO:
                case iPOS_COMMENT:
                    m_szEditValue[iCol] = string.Empty;
                    break;

                // Columns with no case, such as the setting number, keep their text.
                default:
                    break;
            }
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     デフォルト値が設定されているか判断する処理。</summary>
        /// <param name="iCol">行インデックス。</param>
        /// <returns>true:デフォルト値が設定されている。
        ///          false:デフォルト値が設定されていない。</returns>
        /// -------------------------------------------------------------------
        public bool IsDefaultValue(int iCol = -1)
        {
            // 列指定なしの場合はパターンの有無のみ判定する。
            if (-1 == iCol)
            {
                // With no column given, the row counts as default only when its pattern column is
                // blank or whitespace.
                if (!string.IsNullOrWhiteSpace(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    return false;
                }

                return true;
            }

            // 入力対象外の列
            if (5 == iCol ||
                12 == iCol ||
                20 == iCol)
            {
                // These three column numbers are compared as literals and always report default,
                // so RestoreDefaultValue_Range never resets them.
                return true;
            }

            if (iPOS_COMM_SETTING_TYPE == iCol)
            {
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    // With a pattern set, the default timing text is the string for timing type 1;
                    // without a pattern, only blank text counts as default.
                    return m_szEditValue[iCol].Equals(GetCommSettingTypeString(1));
                }
                else
                {
                    return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
                }
            }
            if (iPOS_COMM_SETTING_VALUE == iCol)
            {
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    // The default interval is DEFAULT_COMM_SETTING_VALUE in decimal text, so an
                    // equal number written with a leading zero does not count as default.
                    return m_szEditValue[iCol].Equals(DEFAULT_COMM_SETTING_VALUE.ToString());
                }
                else
                {
                    return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
                }
            }
            if (iPOS_SETTING_TARGET == iCol)
            {
                // The setting target counts as default when there is no pattern, when the pattern
                // is not read, or when its text parses to unit kind 0. For example, in a write row
                // this column is always default.
                return string.IsNullOrWhiteSpace(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                    !IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                    0 == GetTargetUnitKindValue(m_szEditValue[iPOS_SETTING_TARGET]);
            }
            if (iPOS_TARGET_UNITKIND == iCol)
            {
                // Mirror for the unit kind column: it is default unless the row is a write row
                // whose text parses to a non-zero unit kind.
                return string.IsNullOrWhiteSpace(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                    !IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]) ||
                    0 == GetTargetUnitKindValue(m_szEditValue[iPOS_TARGET_UNITKIND]);
            }
            if (iPOS_PLC_NO == iCol)
            {
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    return m_szEditValue[iCol].Equals(WndInfo.PLCNoCombo[0].ItemName);
                }
                else
                {
                    return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
                }
            }
            if (iPOS_COMM_TIMEOUTTIME == iCol)
            {
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    // Timeout, retry and listen time compare with the decimal text of their
                    // DEFAULT_ constants when a pattern is set, and with blank text otherwise.
                    return m_szEditValue[iCol].Equals(DEFAULT_COMMTIMEOUTTIME.ToString());
                }
                else
                {
                    return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
                }
            }
            if (iPOS_COMM_RETRYCOUNT == iCol)
            {
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    return m_szEditValue[iCol].Equals(DEFAULT_COMM_RETRYCOUNT.ToString());
                }
                else
                {
                    return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
                }
            }
            if (iPOS_ERROR_LISTENTIME == iCol)
            {
                if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                {
                    return m_szEditValue[iCol].Equals(DEFAULT_ERROR_LISTENTIME.ToString());
                }
                else
                {
                    return string.IsNullOrWhiteSpace(m_szEditValue[iCol]);
                }
            }
            // Every other column, such as the devices, point counts and comment, is default only
            // when blank or whitespace.
            if (!string.IsNullOrWhiteSpace(m_szEditValue[iCol]))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region 入力値チェック
        /// -------------------------------------------------------------------
        /// <summary>
        ///     対象のセル値が有効値か判定をする処理。</summary>
        /// <param name="szString">設定値。</param>
        /// <param name="iCol">列番号。</param>
        /// <param name="bMessage">true:エラーが発生時にメッセージボックスを表示する。
        ///          　　　　　　false:エラーが発生してもメッセージボックスは表示しない。</param>
        /// <param name="szReviceString">(out)エラーが発生時の代替文字列</param>
        /// <returns>入力エラーコード。</returns>
        /// -------------------------------------------------------------------
        public InputErrorCode TryParse(string szString, int iCol, bool bMessage, ref string szReviceString)
        {
            // The input type of the column chooses one of four checks: device numbers with radix
            // and helper validation, plain decimal ranges, free completion text, or combo
            // membership.
            InputErrorCode ret = InputErrorCode.NoError;

            UInt16 inputType = GetInputType(iCol);
            if (INPUT_TYPE_NUMBER == inputType)
            {
                // Blank numeric input is accepted as NoError, and szReviceString is left
                // unchanged.
                if (string.IsNullOrWhiteSpace(szString))
                {
                    return ret;
                }

                bool bParseCheck = false;
                UInt32 dwValue = 0;

                // The radix comes from the row. For example, "17" is 17 in decimal, 15 in octal
                // and 23 in hex. Octal input such as "18" makes Convert throw, which the catch
                // turns into a failed parse.
                if (DEV_RADIX_DECIMAL == GetDeviceRadix(m_szEditValue, iCol))
                {
                    bParseCheck = UInt32.TryParse(szString, out dwValue);
                }
                else if (DEV_RADIX_OCTAL == GetDeviceRadix(m_szEditValue, iCol))
                {
                    try
                    {
                        dwValue = Convert.ToUInt32(szString, 8);
                        bParseCheck = true;
                    }
                    catch
                    {
                        bParseCheck = false;
                    }
                }
                else
                {
                    // Hex parsing uses NumberStyles.HexNumber, so no "0x" prefix is accepted; "1F"
                    // gives 31.
                    bParseCheck = UInt32.TryParse(szString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out dwValue);
                }
                if (!bParseCheck)
                {
                    ret = InputErrorCode.RangeOverVal;
                }
                else if (UInt32.MaxValue == dwValue)
                {
                    ret = InputErrorCode.RangeOverVal;
                }

                if (InputErrorCode.NoError == ret)
                {
                    DataItemComplement dataItem = new DataItemComplement(this, this.AssignMethod, m_szEditValue);

                    string strStartDevType = string.Empty;
                    string strEndDevType = string.Empty;

                    // The helper checks the value against the rest of the row and fills the start
                    // and end device type strings used in the messages below.
                    ret = dataItem.CheckValidity(szString, iCol, ref strStartDevType, ref strEndDevType);
                    if (InputErrorCode.NoError != ret)
                    {
                        // With bMessage false, any helper error is returned as it is, with no
                        // dialog and no revised string.
                        if (bMessage)
                        {
                            // A start/end error shows a dialog but stays an error for the caller.
                            if (InputErrorCode.WrongStartEnd == ret)
                            {
                                string title = StringRes.GetString(GXW3StringID.MSGID_10000);
                                string message = StringRes.GetString(GXW3StringID.MSGID_20005);
                                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // For the unit errors the end device text from the helper is parsed
                            // with the same radix rules; if it is not valid, RangeOverVal is
                            // returned at once with no dialog.
                            if (InputErrorCode.WrongUnit == ret || InputErrorCode.CalcWrongUnitDevPoint == ret)
                            {
                                if (DEV_RADIX_DECIMAL == GetDeviceRadix(m_szEditValue, iCol))
                                {
                                    bParseCheck = UInt32.TryParse(strEndDevType, out dwValue);
                                }
                                else if (DEV_RADIX_OCTAL == GetDeviceRadix(m_szEditValue, iCol))
                                {
                                    try
                                    {
                                        dwValue = Convert.ToUInt32(strEndDevType, 8);
                                        bParseCheck = true;
                                    }
                                    catch
                                    {
                                        bParseCheck = false;
                                    }
                                }
                                else
                                {
                                    bParseCheck = UInt32.TryParse(strEndDevType, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.CurrentCulture, out dwValue);
                                }
                                if (!bParseCheck)
                                {
                                    ret = InputErrorCode.RangeOverVal;
                                    return ret;
                                }
                                else if (UInt32.MaxValue == dwValue)
                                {
                                    ret = InputErrorCode.RangeOverVal;
                                    return ret;
                                }

                                string title = string.Empty;
                                string message = string.Empty;
                                // Both unit error codes show the same message MSGID_20012 with the
                                // start and end device text.
                                if (InputErrorCode.WrongUnit == ret)
                                {
                                    title = StringRes.GetString(GXW3StringID.MSGID_10000);
                                    message = string.Format(StringRes.GetString(GXW3StringID.MSGID_20012), strStartDevType, strEndDevType);
                                }
                                else if (InputErrorCode.CalcWrongUnitDevPoint == ret)
                                {
                                    title = StringRes.GetString(GXW3StringID.MSGID_10000);
                                    message = string.Format(StringRes.GetString(GXW3StringID.MSGID_20012), strStartDevType, strEndDevType);
                                }

                                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                // The error is turned into success with the upper-cased end device
                                // text as the revised value, so the caller stores the helper's
                                // correction instead of the typed text.
                                szReviceString = strEndDevType.ToUpper(GXW3CultureInfo.CurrentCulture);
                                ret = InputErrorCode.NoError;
                            }
                        }
                    }
                    else
                    {
                        // An accepted device number is upper-cased, so hex "1f" becomes "1F".
                        szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
                    }
                }
            }
            else if (INPUT_TYPE_CHOOSE == inputType)
            {
                #region 任意値入力チェック
                // Free numeric columns such as the interval, timeout, retry count and listen time
                // take only decimal text; a blank value is accepted unchanged.
                if (string.IsNullOrWhiteSpace(szString))
                {
                    return ret;
                }

                Boolean bParseCheck = false;
                UInt32 dwValue = 0;

                bParseCheck = UInt32.TryParse(szString, out dwValue);
                if (!bParseCheck)
                {
                    ret = InputErrorCode.RangeOverVal;
                }
                else if (UInt32.MaxValue == dwValue)
                {
                    ret = InputErrorCode.RangeOverVal;
                }
                else
                {
                    // Columns that CheckInputValueRange does not list always pass this step.
                    if (!this.CheckInputValueRange(iCol, dwValue))
                    {
                        ret = InputErrorCode.RangeOverVal;
                    }
                    else
                    {
                        szReviceString = szString.ToUpper(GXW3CultureInfo.CurrentCulture);
                        if (string.IsNullOrWhiteSpace(szString))
                        {
                            szReviceString = string.Empty;
                        }
                    }
                }
                #endregion
            }
            else if (INPUT_TYPE_LIST_COMPLEMENT == inputType)
            {
                // 補完入力であり制限はかけないのでチェック除外。
                szReviceString = szString;
            }
            else
            {
                // Every other column must match a combo item exactly. Columns that are not combo
                // columns pass, because IsExistComboSelection returns true for them.
                if (!this.IsExistComboSelection(iCol, szString))
                {
                    ret = InputErrorCode.RangeOverVal;
                }
                else
                {
                    szReviceString = szString;
                    if (string.IsNullOrWhiteSpace(szString))
                    {
                        szReviceString = string.Empty;
                    }
                }
            }

            return ret;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     交信先設定値が適正な値か判断する処理。</summary>
        /// <param name="dwChannelNo">ＣＨ設定。</param>
        /// <param name="dwAreaCode">エリアコード入力値。</param>
        /// <param name="dwUnitKind">接続機器種別入力値。</param>
        /// <param name="dwOption1">オプション１入力値。</param>
        /// <param name="dwOption2">オプション２入力値。</param>
        /// <returns>true:適正な値。
        ///          false:非適正な値。</returns>
        /// -------------------------------------------------------------------
        public bool CheckSettingValueCommTarget(UInt32 dwChannelNo, UInt32 dwAreaCode, UInt32 dwUnitKind, UInt32 dwOption1, UInt32 dwOption2)
        {
            // チャンネル存否確認
            if (CH1 != dwChannelNo && CH2 != dwChannelNo && CH_NONE != dwChannelNo)
            {
                return false;
            }

            // エリアコードの範囲確認
            ValueRange<UInt32> areaCodeRange;
            // The allowed area code range depends on whether the unit kind is a Modbus kind.
            if (TargetUnitKind.IsModbus(dwUnitKind))
            {
                areaCodeRange = MinMaxValue.AreaCodeForModbus;
            }
            else
            {
                areaCodeRange = MinMaxValue.AreaCodeForSolnodexAnS;
            }

            if (!areaCodeRange.Valid(dwAreaCode))
            {
                return false;
            }

            // 接続器機種別
            if (0 == dwUnitKind)
            {
                // ここでは接続機器種別が0の場合は、オプション１、オプション２も0とする。
                if (dwOption1 != 0 || dwOption2 != 0)
                {
                    return false;
                }
            }
            else
            {
                if (!MinMaxValue.Option1.Valid(dwOption1))
                {
                    return false;
                }

                if (!MinMaxValue.Option2.Valid(dwOption2))
                {
                    return false;
                }
            }

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     設定値が適正値か確認する処理。</summary>
        /// <param name="iCol">検査場所。</param>
        /// <param name="dwValue">値。</param>
        /// <returns>true:適正値。
        ///          false:非適正値。</returns>
        /// -------------------------------------------------------------------
        private Boolean CheckInputValueRange(int iCol, UInt32 dwValue)
        {
            // Only the four timing columns have ranges here; any other column returns true.
            switch (iCol)
            {
                case iPOS_COMM_SETTING_VALUE:
                    if (!MinMaxValue.CommSettingValue.Valid(dwValue))
                    {
                        return false;
                    }

                    break;

                case iPOS_COMM_TIMEOUTTIME:
                    if (!MinMaxValue.CommTimeOutTime.Valid(dwValue))
                    {
                        return false;
                    }

                    break;

                case iPOS_COMM_RETRYCOUNT:
                    if (!MinMaxValue.CommRetryCount.Valid(dwValue))
                    {
                        return false;
                    }
                    break;

                case iPOS_ERROR_LISTENTIME:
                    if (!MinMaxValue.ErrorListenTime.Valid(dwValue))
                    {
                        return false;
                    }

                    break;
            }

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     編集値を取得する処理。</summary>
        /// <param name="iCol">應答対象カラム</param>
        /// <returns>編集文字列。</returns>
        /// -------------------------------------------------------------------
        public string GetClipString(int iCol)
        {
            // Returns the same raw text as GetValueString; the target columns hold display text,
            // and GetCommTargetString gives the target's copy string.
            return m_szEditValue[iCol];
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     編集値を取得する処理。</summary>
        /// <returns>交信先設定文字列。</returns>
        /// -------------------------------------------------------------------
        public string GetCommTargetString()
        {
            // The copy form of the whole target comes from CommTargetSetting, independent of the
            // display text in the grid.
            return m_commTarget.GetCopyString();
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     編集値を取得する処理。</summary>
        /// <param name="iCol">應答対象カラム</param>
        /// <returns>入力不可。</returns>
        /// -------------------------------------------------------------------
        public bool IsReadOnlyCol(int iCol)
        {
            // The result depends on the pattern, the timing type, the target unit kind and
            // AssignMethod, so callers must ask again after any of them changes.
            bool ret = false;

            switch (iCol)
            {
                // The setting number can never be edited, and the pattern column can always be
                // edited.
                case iPOS_SETTING_NO:
                    ret = true;
                    break;

                case iPOS_CONNECT_PATTERN:
                    ret = false;
                    break;

                case iPOS_COMM_SETTING_TYPE:
                case iPOS_COMMENT:
                    // The timing type and the comment can be edited only in a read or write row.
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                case iPOS_COMM_SETTING_VALUE:
                case iPOS_ERROR_LISTENTIME:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        // Interval and listen time are locked for cyclic timing; for other timing
                        // types the method returns false directly.
                        if (SETTING_CYCLIC_EXECUTE == GetCommSettingTypeValue(m_szEditValue[iPOS_COMM_SETTING_TYPE]))
                        {
                            ret = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                case iPOS_COMM_TIMEOUTTIME:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                case iPOS_COMM_RETRYCOUNT:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                // The setting target can be edited only in a read row and the unit kind column
                // only in a write row, matching where SetCommTarget shows the target.
                case iPOS_SETTING_TARGET:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = false;
                    }
                    else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                case iPOS_TARGET_UNITKIND:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = true;
                    }
                    else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                case iPOS_PLC_NO:
                    // The PLC number is locked by default. It becomes editable only when the
                    // target has a non-zero unit kind and the first CommTarget entry with that
                    // kind has MaskPLCNo false; if no entry matches, it stays locked.
                    ret = true;
                    if (0 != m_commTarget.UnitKind)
                    {
                        foreach (ST_WNDINFO_COMM_TARGET item in WndInfo.CommTarget)
                        {
                            if (item.TargetUnitKind == m_commTarget.UnitKind)
                            {
                                if (item.MaskPLCNo)
                                {
                                    break;
                                }

                                ret = false;
                                break;
                            }
                        }
                    }
                    break;

                case iPOS_BIT_SRC_DEV_CODE:
                case iPOS_WORD_SRC_DEV_CODE:
                    // The source device code needs a chosen target in a read row, where the source
                    // is the target, but is always editable in a write row, where the source is
                    // the host side.
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) && (m_commTarget.UnitKind != 0))
                    {
                        ret = false;
                    }
                    else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                case iPOS_BIT_DST_DEV_CODE:
                case iPOS_WORD_DST_DEV_CODE:
                    // Mirror of the source rule: the destination code is always editable in a read
                    // row and needs a non-zero unit kind in a write row.
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        ret = false;
                    }
                    else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]) && 0 != m_commTarget.UnitKind)
                    {
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                case iPOS_BIT_INTERVALPOINT:
                case iPOS_WORD_INTERVALPOINT:
                    if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]) || IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
                    {
                        // Point counts can be edited in a read or write row unless AssignMethod is
                        // ASSIGN_VALUE_O.
                        if (ASSIGN_VALUE_O == this.AssignMethod)
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                    break;

                case iPOS_BIT_SRC_DEV_HEAD_NO:
                    // A head number is locked while its device code column is still at its
                    // default, that is, blank.
                    if (IsDefaultValue(iPOS_BIT_SRC_DEV_CODE))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                    break;

                case iPOS_BIT_DST_DEV_HEAD_NO:
                    if (IsDefaultValue(iPOS_BIT_DST_DEV_CODE))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                    break;

                case iPOS_WORD_SRC_DEV_HEAD_NO:
                    if (IsDefaultValue(iPOS_WORD_SRC_DEV_CODE))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                    break;

                case iPOS_WORD_DST_DEV_HEAD_NO:
                    if (IsDefaultValue(iPOS_WORD_DST_DEV_CODE))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                    break;

                case iPOS_BIT_SRC_DEV_LAST_NO:
                    // A source last number is locked when its code is blank or AssignMethod is
                    // ASSIGN_VALUE_C; otherwise it can be entered by hand.
                    if (IsDefaultValue(iPOS_BIT_SRC_DEV_CODE) || ASSIGN_VALUE_C == AssignMethod)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                    break;

                case iPOS_WORD_SRC_DEV_LAST_NO:
                    if (IsDefaultValue(iPOS_WORD_SRC_DEV_CODE) || ASSIGN_VALUE_C == AssignMethod)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                    break;

                case iPOS_BIT_DST_DEV_LAST_NO:
                case iPOS_WORD_DST_DEV_LAST_NO:
                    // Destination last numbers are always locked; they come only from the helper's
                    // recomputation.
                    ret = true;
                    break;

                default:
                    // Columns not listed, including any unknown index, are read-only.
                    ret = true;
                    break;
            }

            return ret;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     開くボタン押下時のデータを返す処理。</summary>
        /// <param name="iCol">対象セルの列番号。</param>
        /// <returns>開くボタンに対応するコンボ内文字列。</returns>
        /// -------------------------------------------------------------------
        public string GetComboSelection(int iCol)
        {
            string ret = string.Empty;

            // Only the seven combo columns return an item list; every other column gets an empty
            // string.
            switch (iCol)
            {
                case iPOS_CONNECT_PATTERN:
                case iPOS_COMM_SETTING_TYPE:
                case iPOS_PLC_NO:
                case iPOS_BIT_SRC_DEV_CODE:
                case iPOS_BIT_DST_DEV_CODE:
                case iPOS_WORD_SRC_DEV_CODE:
                case iPOS_WORD_DST_DEV_CODE:
                    // The row-based overload builds the list, so the items offered can depend on
                    // other columns such as the pattern and target.
                    ret = GetComboSelection(m_szEditValue, iCol);
                    break;

                default:
                    break;
            }

            return ret;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     変更フラグ、エラーフラグをリセットする処理。</summary>
        /// -------------------------------------------------------------------
        public void ClearFlg()
        {
            this.Modified = false;
            // Both the modified flag and every error flag are cleared; the cell values are kept.
            SetError(false);
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     入力抜けがないか確認する処理。</summary>
        /// <param name="checkResult">エラー結果データ。</param>
        /// <returns>true:正常終了。
        ///          false:入力抜けあり。</returns>
        /// -------------------------------------------------------------------
        public bool CheckEmptyData(out ST_CHECKRESULT checkResult)
        {
            // エラー列取得用。
            int iErrorCol = iPOS_SETTING_NO;
            // A new ST_CHECKRESULT is returned unchanged on every success path.
            checkResult = new ST_CHECKRESULT();

            // データの設定されている状態をクリア
            this.IsSetting = false;

            // 属している設定情報から設定状態を作る
            DataItemComplement dataItem = new DataItemComplement(this, this.AssignMethod, m_szEditValue);
            // A row with nothing set passes, and IsSetting stays false, so the later checks skip
            // it.
            if (dataItem.NoneSetting)
            {
                return true;
            }
            else if (!dataItem.ExsistSetting)
            {
                bool bBit = false;
                bool bWord = false;
                for (int iCol = iPOS_CONNECT_PATTERN; iCol <= iPOS_COMMENT; ++iCol)
                {
                    // Both target columns are checked; the first one whose text parses to unit
                    // kind 0 becomes the error column.
                    if (iPOS_SETTING_TARGET == iCol ||
                                iPOS_TARGET_UNITKIND == iCol)
                    {
                        // ターゲットではない場合は、0になる。
                        if (0 != GetTargetUnitKindValue(m_szEditValue[iCol]))
                        {
                            continue;
                        }
                        else
                        {
                            iErrorCol = iCol;
                            break;
                        }
                    }
                    else if (iPOS_BIT_INTERVALPOINT == iCol)
                    {
                        // When a bit transfer is set, the first editable blank column from the
                        // point to the destination head number is reported.
                        bBit = HasBitDeviceSet;
                        if (bBit)
                        {
                            // ビット系デバイス
                            bool bBitEmpty = false;
                            for (int iTemp = iPOS_BIT_INTERVALPOINT; iTemp <= iPOS_BIT_DST_DEV_HEAD_NO; iTemp++)
                            {
                                if (!this.IsReadOnlyCol(iTemp) &&
                                        string.IsNullOrWhiteSpace(m_szEditValue[iTemp]))
                                {
                                    iErrorCol = iTemp;
                                    bBitEmpty = true;
                                    break;
                                }
                            }
                            if (bBitEmpty)
                            {
                                break;
                            }
                        }
                        // The loop index jumps to the last bit column, so the ++ step moves past
                        // the whole bit block.
                        iCol = iPOS_BIT_DST_DEV_LAST_NO;
                    }
                    else if (iPOS_WORD_INTERVALPOINT == iCol)
                    {
                        bWord = HasWordDeviceSet;
                        // If neither a bit nor a word transfer is set, the error points at the bit
                        // source code column.
                        if (!bBit && !bWord)
                        {
                            iErrorCol = iPOS_BIT_SRC_DEV_CODE;
                            break;
                        }
                        else
                        {
                            if (bWord)
                            {
                                bool bWordEmpty = false;
                                for (int iTemp = iPOS_WORD_INTERVALPOINT; iTemp <= iPOS_WORD_DST_DEV_HEAD_NO; iTemp++)
                                {
                                    if (!this.IsReadOnlyCol(iTemp) &&
                                            string.IsNullOrWhiteSpace(m_szEditValue[iTemp]))
                                    {
                                        iErrorCol = iTemp;
                                        bWordEmpty = true;
                                        break;
                                    }
                                }
                                if (bWordEmpty)
                                {
                                    break;
                                }
                            }
                        }
                        // Skips the rest of the word block, as for the bit block.
                        iCol = iPOS_WORD_DST_DEV_LAST_NO;
                    }
                    else if (iPOS_COMMENT != iCol &&
                                !this.IsReadOnlyCol(iCol) &&
                                string.IsNullOrEmpty(m_szEditValue[iCol]))
                    {
                        iErrorCol = iCol;
                        break;
                    }
                }

                // The error is built from the row's DataIndex and the chosen column, and false is
                // returned even if no column was picked.
                checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.EmptyItem, this.DataIndex, iErrorCol);
                return false;
            }

            // Only a fully entered row reaches this point and is marked as set for the later
            // checks.
            this.IsSetting = true;

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ポイント設定可能な値か確認を行う処理。</summary>
        /// <param name="checkResult">エラー結果。</param>
        /// <returns>true:正常値。
        ///          false:不正値。</returns>
        /// -------------------------------------------------------------------
        public bool CheckBitDevicePoint(out ST_CHECKRESULT checkResult)
        {
            checkResult = new ST_CHECKRESULT();

            // Rows that are not set or have no bit transfer pass; CheckEmptyData must have run
            // first to set IsSetting.
            if (!this.IsSetting)
            {
                return true;
            }

            if (!this.HasBitDeviceSet)
            {
                return true;
            }

            // The bit point text is turned back into a count and checked against
            // MinMaxValue.DevicePoint. A failure points at the source head number and shows the
            // min and max formatted as bit points.
            UInt32 point = this.GetTransferPointValue(m_szEditValue[iPOS_BIT_INTERVALPOINT], true);
            if (!MinMaxValue.DevicePoint.Valid(point))
            {
                checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.BitDevicePoint, this.DataIndex, iPOS_BIT_SRC_DEV_HEAD_NO,
                                                GetTransferPointString(MinMaxValue.DevicePoint.Min, true),
                                                GetTransferPointString(MinMaxValue.DevicePoint.Max, true));
                return false;
            }

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ビット系デバイス設定時、転送元転送先デバイスの範囲が適正値であるか
        ///     判定を行う処理。</summary>
        /// <param name="source">転送方向。</param>
        /// <param name="checkResult">エラー結果。</param>
        /// <returns>true:正常値。
        ///          false:不正値有り。</returns>
        /// -------------------------------------------------------------------
        public bool CheckBitDeviceTransNo(bool source, out ST_CHECKRESULT checkResult)
        {
            checkResult = new ST_CHECKRESULT();
            if (!this.IsSetting)
            {
                return true;
            }

            if (!this.HasBitDeviceSet)
            {
                return true;
            }

            // 属している設定情報から設定状態を作る
            ST_WNDINFO_DEVINFO devInfo = this.GetBitDeviceInfo(source);
            string srcNo = string.Empty;
            string dstNo = string.Empty;
            if (source)
            {
                srcNo = m_szEditValue[iPOS_BIT_SRC_DEV_HEAD_NO];
                dstNo = m_szEditValue[iPOS_BIT_SRC_DEV_LAST_NO];
            }
            else
            {
                srcNo = m_szEditValue[iPOS_BIT_DST_DEV_HEAD_NO];
                dstNo = m_szEditValue[iPOS_BIT_DST_DEV_LAST_NO];
            }

            UInt32 srcValue = this.GetDeviceAddressValue(srcNo, devInfo);
            UInt32 dstValue = this.GetDeviceAddressValue(dstNo, devInfo);
            // Both the head and the last number must lie in the device range. The bounds in the
            // message use the device radix, so 8191 shows as "1fff" for radix 16. Convert.ToString
            // accepts only radix 2, 8, 10 or 16.
            if (!devInfo.DeviceRange.Valid(srcValue) || !devInfo.DeviceRange.Valid(dstValue))
            {
                checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.BitDeviceRangeOut, this.DataIndex, source ? iPOS_BIT_SRC_DEV_HEAD_NO : iPOS_BIT_DST_DEV_HEAD_NO,
                                                Convert.ToString((long)devInfo.DeviceRange.Min, devInfo.Radix),
                                                Convert.ToString((long)devInfo.DeviceRange.Max, devInfo.Radix));
                return false;
            }

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ポイント設定可能な値か確認を行う処理。</summary>
        /// <param name="checkResult">エラー結果。</param>
        /// <returns>true:正常値。
        ///          false:不正値。</returns>
        /// -------------------------------------------------------------------
        public bool CheckWordDevicePoint(out ST_CHECKRESULT checkResult)
        {
            checkResult = new ST_CHECKRESULT();

            if (!this.IsSetting)
            {
                return true;
            }

            if (!this.HasWordDeviceSet)
            {
                return true;
            }

            // Word counterpart of CheckBitDevicePoint, reporting at the word source head number
            // with word formatting.
            UInt32 point = this.GetTransferPointValue(m_szEditValue[iPOS_WORD_INTERVALPOINT], false);
            if (!MinMaxValue.DevicePoint.Valid(point))
            {
                checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.WordDevicePoint, this.DataIndex, iPOS_WORD_SRC_DEV_HEAD_NO,
                                                GetTransferPointString(MinMaxValue.DevicePoint.Min, false),
                                                GetTransferPointString(MinMaxValue.DevicePoint.Max, false));
                return false;
            }

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ワード系デバイス設定時、転送元転送先デバイスの範囲が適正値であるか
        ///     判定を行う処理。</summary>
        /// <param name="source">転送方向。</param>
        /// <param name="checkResult">エラー結果。</param>
        /// <returns>true:正常値。
        ///          false:不正値有り。</returns>
        /// -------------------------------------------------------------------
        public bool CheckWordDeviceTransNo(bool source, out ST_CHECKRESULT checkResult)
        {
            checkResult = new ST_CHECKRESULT();
            if (!this.IsSetting)
            {
                return true;
            }

            if (!this.HasWordDeviceSet)
            {
                return true;
            }

            // 属している設定情報から設定状態を作る
            ST_WNDINFO_DEVINFO devInfo = this.GetWordDeviceInfo(source);

            string srcNo = string.Empty;
            string dstNo = string.Empty;
            if (source)
            {
                srcNo = m_szEditValue[iPOS_WORD_SRC_DEV_HEAD_NO];
                dstNo = m_szEditValue[iPOS_WORD_SRC_DEV_LAST_NO];
            }
            else
            {
                srcNo = m_szEditValue[iPOS_WORD_DST_DEV_HEAD_NO];
                dstNo = m_szEditValue[iPOS_WORD_DST_DEV_LAST_NO];
            }

            UInt32 srcValue = this.GetDeviceAddressValue(srcNo, devInfo);
            UInt32 dstValue = this.GetDeviceAddressValue(dstNo, devInfo);
            if (!devInfo.DeviceRange.Valid(srcValue) || !devInfo.DeviceRange.Valid(dstValue))
            {
                checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.WordDeviceRangeOut, this.DataIndex, source ? iPOS_WORD_SRC_DEV_HEAD_NO : iPOS_WORD_DST_DEV_HEAD_NO,
                                                Convert.ToString((long)devInfo.DeviceRange.Min, devInfo.Radix),
                                                Convert.ToString((long)devInfo.DeviceRange.Max, devInfo.Radix));
                return false;
            }

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     通信周期と通信監視時間の関連チェックを行う処理。</summary>
        /// <param name="checkResult">エラー結果。</param>
        /// <returns>true:正常値。
        ///          false:不正値有り。</returns>
        /// -------------------------------------------------------------------
        public bool CheckCommSettingValue(out ST_CHECKRESULT checkResult)
        {
            checkResult = new ST_CHECKRESULT();
            if (!this.IsSetting)
            {
                return true;
            }

            // Both values are read as decimal, and the interval may not exceed the timeout: an
            // interval of 500 with a timeout of 300 fails, while equal values pass.
            UInt32 SettingValue = ConvertToDecimal(m_szEditValue[iPOS_COMM_SETTING_VALUE], DEV_RADIX_DECIMAL);
            UInt32 dwTimeOutTime = ConvertToDecimal(m_szEditValue[iPOS_COMM_TIMEOUTTIME], DEV_RADIX_DECIMAL);
            if (SettingValue > dwTimeOutTime)
            {
                checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.IntervalCorrelationTimeout, this.DataIndex, iPOS_COMM_SETTING_VALUE);
                return false;
            }

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     コメントが最大値を超えているか判定を行う処理。</summary>
        /// <param name="checkResult">エラー結果。</param>
        /// <returns>true:正常値。
        ///          false:不正値有り。</returns>
        /// -------------------------------------------------------------------
        public bool CheckComment(out ST_CHECKRESULT checkResult)
        {
            checkResult = new ST_CHECKRESULT();
            if (!this.IsSetting)
            {
                return true;
            }

            string szComment = m_szEditValue[iPOS_COMMENT];
            // The length is counted in UTF-16 code units and compared with CommentMaxLen; the
            // error points at the comment column.
            if (szComment.Length > CommentMaxLen)
            {
                checkResult = ErrorMessageHelper.MakeUIError(InputErrorCode.TextLengthOver, this.DataIndex, iPOS_COMMENT);
                return false;
            }

            return true;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     エラー状態を判定する処理。</summary>
        /// <param name="iCol">判定する列。-1なら行全て。</param>
        /// <returns>判定結果。</returns>
        /// -------------------------------------------------------------------
        public bool IsError(int iCol = -1)
        {
            if (-1 == iCol)
            {
                // With -1, the row is in error if any column flag is set.
                for (int iTemp = 0; iTemp < COLMAX; ++iTemp)
                {
                    if (m_bItemError[iTemp] == true)
                    {
                        return true;
                    }
                }

                return false;
            }
            else
            {
                return m_bItemError[iCol];
            }
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     エラー状態を設定する処理。</summary>
        /// <param name="value">設定状態。</param>
        /// <param name="iCol">設定する列。-1なら行全て。</param>
        /// <returns>なし。</returns>
        /// -------------------------------------------------------------------
        public void SetError(bool value, int iCol = -1)
        {
            if (-1 == iCol)
            {
                // -1 sets or clears the flags of every column at once; otherwise only one flag
                // changes.
                for (int iLoop = 0; iLoop < COLMAX; ++iLoop)
                {
                    m_bItemError[iLoop] = value;
                }
            }
            else
            {
                m_bItemError[iCol] = value;
            }
        }
        #endregion

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ST_PARAMETER_ITEMの形で比較を可能にする処理。</summary>
        /// <returns>ST_PARAMETER_ITEM。</returns>
        /// -------------------------------------------------------------------
        public ST_PARAMETER_ITEM ConvertToParameter()
        {
            ST_PARAMETER_ITEM ret = new ST_PARAMETER_ITEM();

            // DataIndex is zero-based and SettingNo one-based, so index 0 becomes setting 1.
            ret.SettingNo = (UInt16)(this.DataIndex + 1);
            ret.ConnectPattern = (UInt16)GetCommPatternValue(m_szEditValue[iPOS_CONNECT_PATTERN]);

            ret.CommTiming = (UInt16)GetCommSettingTypeValue(m_szEditValue[iPOS_COMM_SETTING_TYPE]);

            ret.CommInterval = (UInt16)ConvertToDecimal(m_szEditValue[iPOS_COMM_SETTING_VALUE], DEV_RADIX_DECIMAL);

            // One target struct built from m_commTarget goes on the active side, and the other
            // side gets ST_COMM_TARGET(false). With neither pattern, both sides keep their
            // defaults from the new ST_PARAMETER_ITEM.
            ST_COMM_TARGET commTarget = new ST_COMM_TARGET(true, m_commTarget.ChannelNo);
            commTarget.AreaCode = (UInt16)m_commTarget.AreaCode;
            commTarget.UnitKind = (Byte)m_commTarget.UnitKind;
            commTarget.Option1 = (UInt16)m_commTarget.Option1;
            commTarget.Option2 = (UInt16)m_commTarget.Option2;
            if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                ret.SrcCommTarget = new ST_COMM_TARGET(false);
                ret.DstCommTarget = commTarget;
            }
            else if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                ret.SrcCommTarget = commTarget;
                ret.DstCommTarget = new ST_COMM_TARGET(false);
            }

            ret.PlcNo = (UInt16)GetPLCNoValue(m_szEditValue[iPOS_PLC_NO]);

            ST_TRANS_DEVICE transDevice = new ST_TRANS_DEVICE();

            // Point texts are converted back to counts with the same bit and word flags used when
            // they were formatted.
            transDevice.BitDeviceSize = (UInt16)GetTransferPointValue(m_szEditValue[iPOS_BIT_INTERVALPOINT], true);
            transDevice.WordDeviceSize = (UInt16)GetTransferPointValue(m_szEditValue[iPOS_WORD_INTERVALPOINT], false);

            // Each device is rebuilt from its head and last number, using the device info found
            // through that side's code column and the pattern-selected device list.
            ST_WNDINFO_DEVINFO devInfo = GetBitDeviceInfo(true);
            DeviceSetting temp = CreateDeviceSetting(m_szEditValue[iPOS_BIT_SRC_DEV_HEAD_NO],
                                                        m_szEditValue[iPOS_BIT_SRC_DEV_LAST_NO],
                                                        devInfo);
            transDevice.SrcBitDevice = new ST_DEVICE_CODE(temp);

            devInfo = GetBitDeviceInfo(false);
            temp = CreateDeviceSetting(m_szEditValue[iPOS_BIT_DST_DEV_HEAD_NO],
                                                        m_szEditValue[iPOS_BIT_DST_DEV_LAST_NO],
                                                        devInfo);
            transDevice.DstBitDevice = new ST_DEVICE_CODE(temp);

            devInfo = GetWordDeviceInfo(true);
            temp = CreateDeviceSetting(m_szEditValue[iPOS_WORD_SRC_DEV_HEAD_NO],
                                                        m_szEditValue[iPOS_WORD_SRC_DEV_LAST_NO],
                                                        devInfo);
            transDevice.SrcWordDevice = new ST_DEVICE_CODE(temp);

            devInfo = GetWordDeviceInfo(false);
            temp = CreateDeviceSetting(m_szEditValue[iPOS_WORD_DST_DEV_HEAD_NO],
                                                        m_szEditValue[iPOS_WORD_DST_DEV_LAST_NO],
                                                        devInfo);
            transDevice.DstWordDevice = new ST_DEVICE_CODE(temp);
            ret.TransDevice = transDevice;

            ret.CommTimeOutTime = (UInt16)ConvertToDecimal(m_szEditValue[iPOS_COMM_TIMEOUTTIME], DEV_RADIX_DECIMAL);
            ret.CommRetryCount = (UInt16)ConvertToDecimal(m_szEditValue[iPOS_COMM_RETRYCOUNT], DEV_RADIX_DECIMAL);
            ret.ErrorListenTime = (UInt16)ConvertToDecimal(m_szEditValue[iPOS_ERROR_LISTENTIME], DEV_RADIX_DECIMAL);
            // The comment is encoded as UTF-16 and resized to 64 bytes, so up to 32 code units are
            // kept and shorter text is zero-padded. InitializeItem trims the padding again, and
            // CommentSize is always 64.
            ret.Comment = System.Text.Encoding.Unicode.GetBytes(m_szEditValue[iPOS_COMMENT]);
            Array.Resize(ref ret.Comment, 64);
            ret.CommentSize = (UInt16)ret.Comment.Length;

            return ret;
        }

        #region 局所関数
        /// -------------------------------------------------------------------
        /// <summary>
        ///     対象デバイスの設定を取得する処理。</summary>
        /// <param name="soruceDevice">転送方向。</param>
        /// <param name="bitDevice">ビット系デバイスか。</param>
        /// <returns>デバイス設定。</returns>
        /// -------------------------------------------------------------------
        public DeviceSetting GetDeviceSetting(bool soruceDevice, bool bitDevice)
        {
            // Public access to the same conversion ConvertToParameter uses, chosen by direction
            // and by bit or word.
            if (soruceDevice)
            {
                if (bitDevice)
                {
                    ST_WNDINFO_DEVINFO tempDevInfo = this.GetBitDeviceInfo(soruceDevice);
                    return CreateDeviceSetting(m_szEditValue[iPOS_BIT_SRC_DEV_HEAD_NO],
                                                    m_szEditValue[iPOS_BIT_SRC_DEV_LAST_NO],
                                                    tempDevInfo);
                }
                else
                {
                    ST_WNDINFO_DEVINFO tempDevInfo = this.GetWordDeviceInfo(soruceDevice);
                    return CreateDeviceSetting(m_szEditValue[iPOS_WORD_SRC_DEV_HEAD_NO],
                                                    m_szEditValue[iPOS_WORD_SRC_DEV_LAST_NO],
                                                    tempDevInfo);
                }
            }
            else 
            {
                if (bitDevice)
                {
                    ST_WNDINFO_DEVINFO tempDevInfo = this.GetBitDeviceInfo(soruceDevice);
                    return CreateDeviceSetting(m_szEditValue[iPOS_BIT_DST_DEV_HEAD_NO],
                                                    m_szEditValue[iPOS_BIT_DST_DEV_LAST_NO],
                                                    tempDevInfo);
                }
                else
                {
                    ST_WNDINFO_DEVINFO tempDevInfo = this.GetWordDeviceInfo(soruceDevice);
                    return CreateDeviceSetting(m_szEditValue[iPOS_WORD_DST_DEV_HEAD_NO],
                                                    m_szEditValue[iPOS_WORD_DST_DEV_LAST_NO],
                                                    tempDevInfo);
                }
            }
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     デバイス設定内容を作成する処理。</summary>
        /// <param name="szTopNo">先頭デバイス番号。</param>
        /// <param name="szLastNo">最終デバイス番号。</param>
        /// <param name="devInfo">デバイス情報。</param>
        /// <returns>デバイス設定内容。</returns>
        /// -------------------------------------------------------------------
        private DeviceSetting CreateDeviceSetting(string szTopNo, string szLastNo, ST_WNDINFO_DEVINFO devInfo)
        {
            // Both numbers are converted with the same device info, so the head and last numbers
            // share one code and radix.
            return new DeviceSetting(devInfo.DeviceCode,
                                        GetDeviceAddressValue(szTopNo, devInfo),
                                        GetDeviceAddressValue(szLastNo, devInfo));
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     引数に当てはまる文字列が中に存在するか確認する処理。</summary>
        /// <param name="iCol">設定列。</param>
        /// <param name="szCheckString">設定文字列。</param>
        /// <returns>true:設定文字列は存在する。
        ///          false:設定文字列は存在しない。</returns>
        /// -------------------------------------------------------------------
        private bool IsExistComboSelection(int iCol, string szCheckString)
        {
            string selection = string.Empty;
            switch (iCol)
            {
                case iPOS_CONNECT_PATTERN:
                case iPOS_COMM_SETTING_TYPE:
                case iPOS_PLC_NO:
                case iPOS_BIT_SRC_DEV_CODE:
                case iPOS_BIT_DST_DEV_CODE:
                case iPOS_WORD_SRC_DEV_CODE:
                case iPOS_WORD_DST_DEV_CODE:

                    selection = GetComboSelection(iCol);
                    break;

                default:
                    return true;
            }
            // The combo text is a '|' separated list, and the match is exact and case-sensitive,
            // so "a" does not match an item "A".
            string[] comboText = selection.Split('|');
            foreach (string item in comboText)
            {
                if (item.Equals(szCheckString))
                {
                    return true;
                }
            }

            return false;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     アンドゥ用のデータを作る。</summary>
        /// <param name="oldTarget">変更前交信先設定内容。</param>
        /// <param name="szOldEditValue">変更前編集値。</param>
        /// <param name="EditDataList">編集データリスト。</param>
        /// -------------------------------------------------------------------
        private void CreateUndoList(CommTargetSetting oldTarget, string[] szOldEditValue, List<EdittingData> EditDataList)
        {
            // One entry is made for each column from the pattern to the comment whose text
            // changed, tagged with DispRow so undo can find the grid cell.
            for (int iCol = iPOS_CONNECT_PATTERN; iCol <= iPOS_COMMENT; ++iCol)
            {
                // 交信先設定が変更された場合はリストが変わる可能性がある。
                if (szOldEditValue[iCol] != m_szEditValue[iCol])
                {
                    EdittingData data = new EdittingData();

                    data.Col = iCol;
                    data.Row = this.DispRow;
                    // The target columns record the whole before and after target objects instead
                    // of strings, so undo can restore channel, area and options, not only the
                    // display text.
                    if (iPOS_SETTING_TARGET == iCol ||
                        iPOS_TARGET_UNITKIND == iCol)
                    {
                        List<object> beforeList = new List<object>();
                        beforeList.Add(oldTarget);
                        data.BeforeListData = beforeList;

                        List<object> afterList = new List<object>();
                        afterList.Add(m_commTarget);
                        data.AfterListData = afterList;
                    }
                    else
                    {
                        data.BeforeString = szOldEditValue[iCol];
                        data.AfterString = m_szEditValue[iCol];
                    }
                    EditDataList.Add(data);
                }
            }
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ビットデバイスの情報をゲットする処理。</summary>
        /// <param name="source">転送方向。</param>
        /// <returns>デバイス情報。</returns>
        /// -------------------------------------------------------------------
        private ST_WNDINFO_DEVINFO GetBitDeviceInfo(bool source)
        {
            List<ST_WNDINFO_DEVINFO> srcDeviceInfo = null;
            List<ST_WNDINFO_DEVINFO> dstDeviceInfo = null;
            // The device lists follow the pattern: in a read row the source list comes from the
            // target found by unit kind and the destination is the host list, and a write row
            // swaps them. With neither pattern, both lists stay null.
            if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                UInt32 targetUnitKind = GetTargetUnitKindValue(m_szEditValue[iPOS_SETTING_TARGET]);
                srcDeviceInfo = WndInfo.CommTarget.FirstOrDefault(x => x.TargetUnitKind == targetUnitKind).TransBitDevice;
                dstDeviceInfo = WndInfo.HostTransBitDevice;
            }
            else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                srcDeviceInfo = WndInfo.HostTransBitDevice;
                UInt32 targetUnitKind = GetTargetUnitKindValue(m_szEditValue[iPOS_TARGET_UNITKIND]);
                dstDeviceInfo = WndInfo.CommTarget.FirstOrDefault(x => x.TargetUnitKind == targetUnitKind).TransBitDevice;
            }

            // The default struct is filled through ref by GetDeviceInfo, using the code text of
            // the requested side.
            ST_WNDINFO_DEVINFO devInfo = new ST_WNDINFO_DEVINFO(); ;
            if (source)
            {
                string szDevCode = m_szEditValue[iPOS_BIT_SRC_DEV_CODE];
                GetDeviceInfo(szDevCode, srcDeviceInfo, ref devInfo);
            }
            else
            {
                string szDevCode = m_szEditValue[iPOS_BIT_DST_DEV_CODE];
                GetDeviceInfo(szDevCode, dstDeviceInfo, ref devInfo);
            }

            return devInfo;
        }

        /// -------------------------------------------------------------------
        /// <summary>
        ///     ワードデバイスの情報をゲットする処理。</summary>
        /// <param name="source">転送方向。</param>
        /// <returns>デバイス情報。</returns>
        /// -------------------------------------------------------------------
        private ST_WNDINFO_DEVINFO GetWordDeviceInfo(bool source)
        {
            List<ST_WNDINFO_DEVINFO> srcDeviceInfo = null;
            List<ST_WNDINFO_DEVINFO> dstDeviceInfo = null;
            // Word counterpart of GetBitDeviceInfo, with the same pattern-based choice of source
            // and destination lists.
            if (IsReadPattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                UInt32 targetUnitKind = GetTargetUnitKindValue(m_szEditValue[iPOS_SETTING_TARGET]);
                srcDeviceInfo = WndInfo.CommTarget.FirstOrDefault(x => x.TargetUnitKind == targetUnitKind).TransWordDevice;
                dstDeviceInfo = WndInfo.HostTransWordDevice;
            }
            else if (IsWritePattern(m_szEditValue[iPOS_CONNECT_PATTERN]))
            {
                srcDeviceInfo = WndInfo.HostTransWordDevice;
                UInt32 targetUnitKind = GetTargetUnitKindValue(m_szEditValue[iPOS_TARGET_UNITKIND]);
                dstDeviceInfo = WndInfo.CommTarget.FirstOrDefault(x => x.TargetUnitKind == targetUnitKind).TransWordDevice;
            }

            ST_WNDINFO_DEVINFO devInfo = new ST_WNDINFO_DEVINFO(); ;
            if (source)
            {
                string szDevCode = m_szEditValue[iPOS_WORD_SRC_DEV_CODE];
                GetDeviceInfo(szDevCode, srcDeviceInfo, ref devInfo);
            }
            else
            {
                string szDevCode = m_szEditValue[iPOS_WORD_DST_DEV_CODE];
                GetDeviceInfo(szDevCode, dstDeviceInfo, ref devInfo);
            }

            return devInfo;
        }
        #endregion
    }
}
