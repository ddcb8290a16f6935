/*
 * Holds one editable row of an interrupt-setting grid: eight cell strings, per-column error flags,
 * a modified flag, the display row and the word input radix. InitializeItem fills the cells from a
 * ST_PARAM_INTERRUPT_SETTING record, and CreateEntityData writes them back into one. Edits are
 * checked by TryParse, then stored by SetValueString, RestoreDefaultValue or
 * RestoreDefaultValue_Range. Each store builds a NetInterruptDataComplement over the whole row,
 * copies its recomputed columns back, and reports the changed cells as EdittingData for undo.
 * Read-only rules, radix and combo choices mostly depend on the condition device text in column 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 割り込み従属アイテム情報クラス。
    /// </summary>
    /// <remarks>
    /// 各項目の表示情報（フラグ、テキスト）と、他項目の影響を受けている機種・装置依存情報を管理する。
    /// </remarks>
    public class NetInterruptItemInfo : NetInterruptAttribute
    {
        /// <summary>
        /// Set by every successful edit or restore and cleared only by ApplyEditValue or an
        /// explicit assignment.
        /// </summary>
        private bool   m_bModified;      // 更新フラグ    
        private UInt32 m_dwDataIndex;      // グループデータインデックス   
        private Int32  m_iDispRow;      // 表示行    
        /// <summary>
        /// Index 0 holds the "SI nn" label written by DataIndex; indexes 1 to 7 are the condition
        /// device, address, detect type, interrupt action, comparison data, scan program and
        /// comment cells. Every array here is fixed at 8 entries.
        /// </summary>
        private String[] m_szEditValue;   // 入力値    
        private Boolean[] m_bItemError;   // エラー情報
        /// <summary>
        /// TryParse treats any nonzero value as hexadecimal, while GetRadix returns 16 for column 5
        /// only when this is exactly 1.
        /// </summary>
        private UInt16 m_wWordInputType; // ワード入力表示タイプ(0:10進/1:16進)

        /// <summary>
        /// A new row has only empty strings, so IsDefaultValue() is true until something is stored.
        /// </summary>
        public NetInterruptItemInfo()
        {
            m_bModified = false;
            m_wWordInputType = 0;

            m_bItemError = new Boolean[8];
            // The error array must be allocated before this call, because SetError with the
            // default -1 writes all 8 flags.
            this.SetError(false);

            m_szEditValue = new String[8];
            for (Int32 i = 0; i < 8; i++)
            {
                // Empty strings rather than null keep the string comparisons and copies in the
                // edit methods uniform.
                m_szEditValue[i] = ""; // 初期化
            }
        }

        #region 変更フラグ(Modified) プロパティ
        /// <summary>
        /// 変更の有無を返します。
        /// </summary>
        /// <returns>変更があった場合は true を返却、変更が無かった場合は false を返却します。</returns>
        public Boolean Modified
        {
            get
            {
                return m_bModified;
            }
            set
            {
                m_bModified = value;
            }
        }
        #endregion

        #region データ番号(DataIndex) プロパティ
        /// <summary>
        /// データ番号を取得・設定します。
        /// </summary>
        public UInt32 DataIndex
        {
            get
            {
                return m_dwDataIndex;
            }

            set
            {
                m_dwDataIndex = value;
                // The label is rebuilt only here; for example, DataIndex 3 gives "SI 03" and 123
                // gives "SI 123", since D2 pads to at least two digits.
                m_szEditValue[0] = "SI " + m_dwDataIndex.ToString("D2");
            }
        }
        #endregion

        #region 表示行(DispRow) プロパティ
        /// <summary>
        /// スプレッドシートの表示行を取得・設定します。
        /// </summary>
        public Int32 DispRow
        {
            get
            {
                return m_iDispRow;
            }

            set
            {
                m_iDispRow = value;
            }
        }
        #endregion

        #region ワード入力表示タイプ(WordInputType) プロパティ
        /// <summary>
        /// ワード入力表示タイプ(0:10進/1:16進)を取得・設定します。
        /// </summary>
        public UInt16 WordInputType
        {
            get
            {
                return m_wWordInputType;
            }
            set
            {
                m_wWordInputType = value;
                // An editable comparison cell is re-rendered in the new radix by
                // ConvertSettingValue. A read-only cell keeps its text unchanged.
                if(!this.IsReadOnlyCol(5))
                {
                    // 比較データのセルが入力不可セルではない場合は書換える
                    m_szEditValue[5] = ConvertSettingValue(value, m_szEditValue[5]);
                }
            }
        }
        #endregion

        #region パラメータ項目情報初期化(InitializeItem)
        /// <summary>
        /// パラメータ情報から初期化を行う。
        /// </summary>
        /// <returns>常に true</returns>
        public bool InitializeItem(ST_PARAM_INTERRUPT_SETTING stProjData, UInt32 dwRegIndex)
        {
            // 条件デバイス 
            m_szEditValue[1]   = this.GetDevCodeString(stProjData.wCondDeviceCode, stProjData.dwNumberOffset);
            // Address, detect type, action and comparison data are filled only when IsScanFinished
            // is false for the device text. Otherwise those cells keep their current contents,
            // which are empty on a new row.
            if(!this.IsScanFinished(m_szEditValue[1]))
            {
                // 条件デバイスアドレス  
                m_szEditValue[2] = this.GetDevAddrString(stProjData.wCondDeviceCode, stProjData.dwNumber);
                // 条件検出タイプ
                m_szEditValue[3] = this.GetDetectString(stProjData.wCondDetectType);
                // 条件動作
                m_szEditValue[4]   = this.GetInterruptString(stProjData.wCondInterrupt);
                // The comparison value is loaded only for word devices, matching the rule that
                // makes column 5 read-only for other devices.
                if(this.IsWordDevice(m_szEditValue[1]))
                {
                    // 比較データ
                    m_szEditValue[5]    = this.GetSettingValueString(stProjData.dwSettingValue);
                }
            }
            // 割込みスキャンプログラム
            m_szEditValue[6]     = stProjData.szInterruptDevice;
            // コメント 
            m_szEditValue[7]  = stProjData.szComment;

            return true;
        }
        #endregion

        #region GetValueString
        /// <summary>
        /// 入力値を取得するメソッド
        /// </summary>
        /// <param name="szString">指定列の入力値</param>
        /// <param name="iCol">指定列</param>
        public void GetValueString(ref string szString, int iCol)
        {
            // The column index is not checked; a value outside 0 to 7 throws
            // IndexOutOfRangeException.
            szString = m_szEditValue[iCol];
        }
        #endregion

        #region SetValueString
        /// <summary>
        /// 値を設定するメソッド
        /// </summary>
        /// <param name="szString">入力値</param>
        /// <param name="iCol">指定列</param>
        /// <param name="bLinkPointExtend">連携ポイント拡張フラグ</param>
        /// <param name="usModeSettingVersion">モード設定バージョン</param>
        /// <returns>編集用データ情報</returns>
        public List<EdittingData> SetValueString(String szString, int iCol, bool bLinkPointExtend = false, UInt16 usModeSettingVersion = 0)
        {
            List<EdittingData> listEditData = new List<EdittingData>();

            string szReviceString = "";
            // The returned error code is not examined here. TryParse assigns szReviceString only
            // when it accepts a non-empty input, so in every other case the value to store stays
            // "".
            this.TryParse(szString, iCol, false, ref szReviceString, bLinkPointExtend, usModeSettingVersion);

            // An input that is not among the column's pipe-separated combo choices leaves the row
            // untouched and returns an empty list. Columns without a combo list pass this check.
            if(!IsExistComboSelection(iCol, szString))
            {
                return listEditData;
            }

            // The snapshot is taken before any write, so CreateUndoList can compare against the
            // original text, including cells changed only as a side effect.
            String[] szBeforeValue = new String[8];
            m_szEditValue.CopyTo(szBeforeValue, 0);

            // Storing an identical value sets no flag and returns an empty list.
            if(szReviceString != m_szEditValue[iCol])
            {
                m_szEditValue[iCol] = szReviceString;
                this.Modified = true;
                // The complement sees the array with the new value already in place, so the values
                // it rebuilds for other columns follow from the new value.
                NetInterruptDataComplement cCompliteData = new NetInterruptDataComplement(this, m_wWordInputType, m_szEditValue);
                cCompliteData.SetData(szReviceString, iCol);

                // Columns 1 up to NetInterruptColType.Max - 1 are refreshed from the complement result.
                // Column 0, the "SI nn" label, is never rewritten here.
                for(int i = 1; i <= NetInterruptColType.Max - 1; i++)
                {
                    m_szEditValue[i] = cCompliteData.GetCompliteString(i);
                }

                // Undo entries cover every column in 1 to Max-1 whose text differs from the
                // snapshot, not only iCol.
                CreateUndoList(szBeforeValue, out listEditData);
            }
            return listEditData;
        }
        #endregion

        #region Undo情報作成メソッド(CreateUndoList)
        /// <summary>
        /// Undo情報作成メソッド
        /// </summary>
        /// <param name="szOldEditValue">変更前取得データ</param>
        /// <param name="EditDataList">編集用データ</param>
        private void CreateUndoList(string[] szOldEditValue, out List<EdittingData> EditDataList)
        {
            // Entries come out in ascending column order, all with the current DispRow. The list
            // is empty when nothing differs, and column 0 is never compared.
            List<EdittingData> listEditData = new List<EdittingData>();
            for (int i = 1; i <= NetInterruptColType.Max - 1; i++)
            {
                if (szOldEditValue[i] != m_szEditValue[i])
                {
                    EdittingData stEditData = new EdittingData();
                    stEditData.Col = i;
                    stEditData.Row = this.DispRow;
                    stEditData.BeforeString = szOldEditValue[i];
                    stEditData.AfterString = m_szEditValue[i];
                    listEditData.Add(stEditData);
                }
            }
            EditDataList = listEditData;
        }
        #endregion

        #region RestoreDefaultValue
        /// <summary>
        /// 指定列を初期値に復元
        /// </summary>
        /// <param name="iCol">指定列</param>
        /// <returns>編集用データ情報</returns>
        public EdittingData RestoreDefaultValue(int iCol)
        {
            // When the cell is already empty, a default EdittingData is returned and Modified is
            // left as it was.
            EdittingData stEditData = new EdittingData();
            // Unlike RestoreDefaultValue_Range, this does not check IsReadOnlyCol first.
            if(!IsDefaultValue(iCol))
            {
                this.Modified = true;
                stEditData.Col = iCol;
                stEditData.Row = this.DispRow;
                // Only the target cell is recorded. Changes the complement makes to other columns
                // below are not part of the returned record.
                stEditData.BeforeString = m_szEditValue[iCol];
                stEditData.AfterString = "";
                m_szEditValue[iCol] = "";
                NetInterruptDataComplement cCompliteData = new NetInterruptDataComplement(this, m_wWordInputType, m_szEditValue);
                cCompliteData.SetData("", iCol);

                for(int i = 1; i <= NetInterruptColType.Max - 1; i++)
                {
                    m_szEditValue[i] = cCompliteData.GetCompliteString(i);
                }
            }

            // Undo情報を作成
            return stEditData;
        }
        #endregion

        #region 範囲指定の初期化キー用 指定行処理
        /// <summary>
        /// 範囲指定の初期化処理（Del）から
        /// </summary>
        /// <param name="iBeginCol">開始列</param>
        /// <param name="iLastCol">終端列</param>
        /// <returns>編集用情報リスト</returns>
        /// <remarks>
        /// <para>アイテム内の修正があった場合にUndo情報保持用リストを作成する。</para>
        /// </remarks>
        public List<EdittingData> RestoreDefaultValue_Range(int iBeginCol, int iLastCol)
        {
            //変更前の情報
            List<EdittingData> listEditData = new List<EdittingData>();
            // A snapshot is taken once for the whole range, so a column touched by several passes
            // yields one undo entry holding its original text.
            String[] szBeforeEditValue = new String[8];
            m_szEditValue.CopyTo(szBeforeEditValue, 0);

            //デフォルト値に戻す
            for (int i = iBeginCol; i <= iLastCol; i++)
            {
                // Read-only status is evaluated per iteration against the current column 1 text,
                // which an earlier iteration in the range may already have cleared.
                if(false == IsReadOnlyCol(i))
                {
                    if (! IsDefaultValue(i))
                    {
                        Modified = true;
                        m_szEditValue[i] = "";
                        NetInterruptDataComplement cCompliteData = new NetInterruptDataComplement(this, m_wWordInputType, m_szEditValue);
                        // The cell was just emptied, so this passes "" to the complement.
                        cCompliteData.SetData(m_szEditValue[i], i);
                        for (int j = 1; j <= NetInterruptColType.Max - 1; j++)
                        {
                            m_szEditValue[j] = cCompliteData.GetCompliteString(j);
                        }
                    }
                }
            }

            // Undo情報を作成
            for (int i = 1; i <= NetInterruptColType.Max - 1; i++)
            {
                // Same diff as CreateUndoList: one entry per changed column from 1 to Max-1, in
                // ascending order.
                if (szBeforeEditValue[i] != m_szEditValue[i])
                {
                    EdittingData stEditData = new EdittingData();
                    stEditData.Col = i;
                    stEditData.Row = this.DispRow;
                    stEditData.BeforeString = szBeforeEditValue[i];
                    stEditData.AfterString = m_szEditValue[i];
                    listEditData.Add(stEditData);
                }
            }

            return listEditData;
        }
        #endregion

        #region IsDefaultValue
        /// <summary>
        /// デフォルト値かどうか。
        /// </summary>
        /// <param name="iCol">-1:全項目, 0～:指定列</param>
        /// <returns>true：デフォルト値設定済み, false：デフォルト値未設定</returns>
        public bool IsDefaultValue(int iCol = -1)
        {
            // 全項目の場合
            if (-1 == iCol)
            {
                // Column 0 is skipped because it always holds the SI label. Null and empty strings
                // both count as default.
                for (int i = 1; i < NetInterruptColType.Max; i++)
                {
                    if (!String.IsNullOrEmpty(m_szEditValue[i]))
                    {
                        return false;
                    }
                }
                return true;
            }

            // 単一の項目の場合
            return String.IsNullOrEmpty(m_szEditValue[iCol]);
        }
        #endregion

        #region TryParse
        /// <summary>
        /// 対象文字列が、指定した列の値として設定して良いものかを判定する。
        /// </summary>
        /// <param name="szString">対象文字列</param>
        /// <param name="iCol">対象列</param>
        /// <param name="bMessage">エラーメッセージ出力有無</param>
        /// <param name="szReviceString">修正後文字列</param>
        /// <param name="bLinkPointExtend">連携ポイント拡張フラグ</param>
        /// <param name="usModeSettingVersion">モード設定バージョン</param>
        /// <returns>正常の場合は0、異常の場合はエラーコード</returns>
        public uint TryParse(String szString, int iCol, bool bMessage, ref string szReviceString, bool bLinkPointExtend = false, UInt16 usModeSettingVersion = 0)
        {
            // Null or empty input returns 0 and leaves szReviceString exactly as the caller passed
            // it.
            uint dwErrRes = 0;
            if(!String.IsNullOrEmpty(szString))
            {
                const int iType_number = 2;
                // Input type 2 selects numeric parsing, with the radix chosen below.
                if(iType_number == GetInputType(iCol))
                {
                    // For example, "FF" fails in decimal and yields a range error, but parses as
                    // 255 when WordInputType is nonzero.
                    int defaultRadix = (0 == this.WordInputType) ? 10 : 16;
                    if(2 == iCol)
                    {
                        // The address radix comes from the device in column 1. Only a result of
                        // exactly 10 parses as decimal; any other value parses as hexadecimal.
                        defaultRadix = this.GetRadix(m_szEditValue[1], iCol);
                    }
                    bool iRet = false;
                    UInt32 ret = 0;
                    if(10 == defaultRadix)
                    {
                        // UInt32.TryParse fails on negative numbers and on values above
                        // 4294967295, and both report the range error below.
                        iRet = UInt32.TryParse(szString, out ret);
                    }
                    else
                    {
                        // HexNumber accepts hex digits with surrounding white space but no "0x"
                        // prefix or sign, so "0x1F" fails.
                        iRet = UInt32.TryParse(szString, System.Globalization.NumberStyles.HexNumber, CultureInfo.CurrentCulture, out ret);
                    }
                    if(!iRet)
                    {
                        dwErrRes = (uint)NetInterruptDataComplement.GROUP_NIC_CHECK_RESULT_CODE.SET_VALUE_RESULT_RANGE;
                    }

                    // 範囲
                    if(0 == dwErrRes)
                    {
                        // 依存チェック
                        NetInterruptDataComplement cCompliteData = new NetInterruptDataComplement(this, WordInputType, m_szEditValue);
                        // The dependency check gets the original text, not the parsed number,
                        // together with the link-point and mode-version flags.
                        dwErrRes = cCompliteData.CheckValidity(szString, iCol, bLinkPointExtend, usModeSettingVersion);

                        if(0 == dwErrRes)
                        {
                            szReviceString = szString;
                            // The text is stored as typed but upper-cased, so "ff" becomes "FF"
                            // and leading zeros such as "0010" are kept.
                            szReviceString = szReviceString.ToUpper(GXW3CultureInfo.CurrentCulture);
                        }
                    }
                }
                else if(7 == iCol)  // コメント
                {
                    // Length is counted in UTF-16 characters. Over the limit gives the general
                    // error, and the caller's string is left unchanged.
                    if((long)CommentMaxLen < szString.Length)
                    {
                        dwErrRes = (uint)NetInterruptDataComplement.GROUP_NIC_CHECK_RESULT_CODE.SET_VALUE_RESULT_GENERAL;
                    }
                    else
                    {
                        szReviceString = szString;
                    }
                }
                else if(6 == iCol)  // スキャンプログラム
                {
                    // A device string that the analyzer maps to code 0x66 is stored in normalized
                    // form. Any other text is accepted as-is when it is at most 128 characters, so
                    // a 129-character string is rejected.
                    if(!CheckAndNormalizeDevice(szString, ref szReviceString))
                    {
                        if(128 < szString.Length)
                        {
                            dwErrRes = (uint)NetInterruptDataComplement.GROUP_NIC_CHECK_RESULT_CODE.SET_VALUE_RESULT_GENERAL;
                        }
                        else 
                        {
                            szReviceString = szString;
                        }
                    }
                }
                else if(!IsExistComboSelection(iCol, szString))
                {
                    dwErrRes = (uint)NetInterruptDataComplement.GROUP_NIC_CHECK_RESULT_CODE.SET_VALUE_RESULT_RANGE;
                }
                else
                {
                    szReviceString = szString;
                    // A single-space choice is stored as an empty cell.
                    if(" " == szString)
                    {
                        szReviceString = String.Empty;
                    }
                }
            }
            // 0 means accepted. Otherwise it is a GROUP_NIC_CHECK_RESULT_CODE value cast to uint.
            return dwErrRes;
        }
        #endregion

        #region GetClipString
        /// <summary>
        /// 指定したセルの値を取得する
        /// </summary>
        /// <param name="iCol">列</param>
        /// <returns>指定したセルの値</returns>
        public string GetClipString(int iCol)
        {
            // Same content as GetValueString, but returned directly and with the same unchecked
            // index.
            return m_szEditValue[iCol];
        }
        #endregion

        #region ApplyEditValue
        /// <summary>
        /// 編集値をコミットする（管理用フラグをリセットするのみ）
        /// </summary>
        /// <returns>True:コミット成功 False:コミット失敗</returns>
        public Boolean ApplyEditValue()
        {
            // Only flags are reset. The cell strings stay as they are, and the method always
            // returns true.
            this.Modified = false;
            this.SetError(false);
            return true;
        }
        #endregion

        #region 入力不可列判定
        /// <summary>
        /// 指定した列が入力不可かを取得する
        /// </summary>
        /// <param name="iCol">入力不可を取得する列</param>
        /// <returns>bool 入力不可状態判定結果</returns>
        public bool IsReadOnlyCol(int iCol)
        {
            // Starting at false, with the default case setting true, makes any unlisted column
            // index read-only.
            bool bReadOnly = false;
            switch((int)iCol)
            {
                case NetInterruptColType.SINo:
                    bReadOnly = true;
                    break;
                case NetInterruptColType.DevCode:
                    bReadOnly = false;
                    break;
                case NetInterruptColType.DevNo:
                    // Address, detect type and action share one rule: locked when the device combo
                    // is empty or IsScanFinished holds. InitializeItem skips loading these three
                    // cells in the IsScanFinished case.
                    if((IsDevComboEmpty(m_szEditValue[1]))
                    || (IsScanFinished(m_szEditValue[1])))
                    {
                        bReadOnly = true;
                    }
                    break;
                case NetInterruptColType.Detect:
                    if((IsDevComboEmpty(m_szEditValue[1]))
                    || (IsScanFinished(m_szEditValue[1])))
                    {
                        bReadOnly = true;
                    }
                    break;
                case NetInterruptColType.Interrupt:
                    if((IsDevComboEmpty(m_szEditValue[1]))
                    || (IsScanFinished(m_szEditValue[1])))
                    {
                        bReadOnly = true;
                    }
                    break;
                case NetInterruptColType.Value:
                    // The comparison value additionally requires a word device, whatever the scan
                    // state.
                    if((IsDevComboEmpty(m_szEditValue[1]))
                    || (!IsWordDevice(m_szEditValue[1])))
                    {
                        bReadOnly = true;
                    }
                    break;
                case NetInterruptColType.IDevice:
                    if(IsDevComboEmpty(m_szEditValue[1]))
                    {
                        bReadOnly = true;
                    }
                    break;
                case NetInterruptColType.Comment:
                    // A zero comment length limit locks the comment column regardless of the
                    // device.
                    if(0 == this.WndInfo.dwCommentMaxLen)
                    {
                        bReadOnly = true;
                    }
                    else if(IsDevComboEmpty(m_szEditValue[1]))
                    {
                        bReadOnly = true;
                    }
                    break;
                default:
                    bReadOnly = true;
                    break;
            }
            return bReadOnly;
        }
        #endregion

        #region GetRadix
        /// <summary>
        /// 指定列の入力基数を取得する
        /// </summary>
        /// <param name="iCol">対象列</param>
        /// <returns>基数</returns>
        public UInt16 GetRadix(int iCol)
        {
            // The address radix depends on the device text. The comparison column is 16 only when
            // WordInputType is 1, and every other column is 10.
            if(2 == iCol)
            {
                return this.GetRadix(m_szEditValue[1], iCol);
            }
            else if((5 == iCol) && (1 == this.WordInputType))   // 比較データ
            {
                return 16;
            }
            return 10;
        }
        #endregion

        #region GetComboSelection
        /// <summary>
        /// コンボ情報を返す。
        /// </summary>
        /// <param name="iCol">対象列</param>
        /// <returns>セレクション</returns>
        public String GetComboSelection(int iCol)
        {
            // Combo choices depend on the device text in column 1. IsExistComboSelection reads
            // them as a '|'-separated list.
            return this.GetComboSelection(m_szEditValue[1], iCol);
        }
        #endregion

        #region エラー情報取得／登録(IsError/SetError) メソッド
        /// <summary>
        /// 取得エラー状況
        /// </summary>
        /// <param name="iCol">対象列</param>
        /// <returns>True:エラー有 False:エラー無</returns>
        public Boolean IsError(Int32 iCol = -1)
        {
            // 行丸ごとの場合
            if(-1 == iCol)
            {
                // With -1, any flag among all 8, column 0 included, marks the row as having an
                // error.
                for(Int32 i = 0; i < 8; i++)
                {
                    if(m_bItemError[i])
                    {
                        return true;
                    }
                }
                return false;
            }

            // 単一の項目の場合
            return m_bItemError[iCol];
        }
        /// <summary>
        /// エラー情報登録
        /// </summary>
        /// <param name="value">True:エラー有 False:エラー無</param>
        /// <param name="iCol">対象列</param>
        public void SetError(Boolean value, Int32 iCol = -1)
        {
            // 行丸ごとの場合
            if(-1 == iCol)
            {
                // With -1, all 8 flags are set to the given value.
                for(Int32 i = 0; i < 8; i++)
                {
                    m_bItemError[i] = value;
                }
                return;
            }

            // 単一の項目の場合
            m_bItemError[iCol] = value;
        }
        #endregion

        #region Entity化
        /// <summary>
        /// EntityからProjデータ長パラメータ構造体にデータを設定する。
        /// </summary>
        /// <param name="stData">設定対象のProjデータ長パラメータ構造体</param>
        /// <param name="bIsSetting">要素設定済みかどうか(true:設定済み　false:未設定）</param>
        /// <returns>正常終了判定</returns>
        public Boolean CreateEntityData(ref ST_PARAM_INTERRUPT_SETTING stData, ref bool bIsSetting, ref int iErrCol)
        {
            // bIsSetting is true only on the path that fills stData.
            bIsSetting = false;
            NetInterruptDataComplement cCompliteData = new NetInterruptDataComplement(this, WordInputType, m_szEditValue);

            // このスキャン行が未設定だった場合
            if(cCompliteData.NoneSetting)
            {
                return true;
            }

            // 入力チェックができない設定をやっていた場合
            if(!cCompliteData.ExsistSetting)
            {
                // 項目ごとに存在チェック
                for(int i = 1; i < NetInterruptColType.Max; i++)
                {
                    // 動作と比較データは設定種別によっては無視する
                    if ((((UInt32)NetInterruptDataComplement.GROUP_NIC_DETATA_TYPE.DETATATYPE_FATHER == SettingType) && ((NetInterruptColType.Interrupt == i) 
                        || (NetInterruptColType.Value == i))))
                    {
                        continue;
                    }
                    if(!IsReadOnlyCol(i))
                    {
                        if (String.IsNullOrEmpty(m_szEditValue[i]))
                        {
                            iErrCol = i;
                            break;
                        }
                    }
                }
                return false;
            }

            // スキャン番号
            stData.dwSINo = DataIndex;
            // 条件デバイス
            stData.wCondDeviceCode = (UInt16)GetDevCodeValue(m_szEditValue[1]);
            // 条件デバイスアドレス
            stData.dwNumber = (UInt32)GetDevAddrValue(m_szEditValue[1], m_szEditValue[2]);
            // 条件検出タイプ
            stData.wCondDetectType = (UInt16)GetDetectValue(m_szEditValue[3]);

            // 動作条件
            stData.wCondInterrupt = (UInt16)GetInterruptValue(m_szEditValue[4]);
            // The comparison text is read in the radix given by m_wWordInputType, the inverse of
            // how InitializeItem rendered it.
            stData.dwSettingValue = GetSettingValueValue(m_wWordInputType, m_szEditValue[5]);

            // 割込みスキャンプログラム
            stData.szInterruptDevice = m_szEditValue[6];
            // コメント
            stData.szComment = m_szEditValue[7];
            // デバイスコメント先頭番号
            stData.dwNumberOffset = GetNumberOffset(m_szEditValue[1]);

            bIsSetting = true;

            return true;
        }
        #endregion

        #region CheckAndNormalizeDevice
        /// <summary>
        /// 対象文字列からデバイス文字列と判定できるかを判定する
        /// </summary>
        /// <param name="szTargetDevStr">対象文字列</param>
        /// <param name="szNormalizeDevStr">正規化の場合は正規化して設定</param>
        /// <returns>正常の場合はTRUE、異常の場合はFALSE</returns>
        private bool CheckAndNormalizeDevice(String szTargetDevStr, ref String szNormalizeDevStr)
        {
            // A new analyzer proxy is created on every call.
            CDeviceAnalyzerProxy cDevAnalyzer = new CDeviceAnalyzerProxy();
            if(cDevAnalyzer.IsDeviceString(szTargetDevStr))
            {
                Byte byDeviceCode = 0;
                Byte byDeviceType = 0;
                cDevAnalyzer.GetDeviceCode(szTargetDevStr, out byDeviceCode, out byDeviceType);
                // Device strings with any other code return false, so TryParse then treats them as
                // plain text under the 128-character limit.
                if(0x66 == byDeviceCode)
                {
                    szNormalizeDevStr = cDevAnalyzer.Normalize(szTargetDevStr);
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region コンボ選択内の値と同じかの判定処理
        /// <summary>
        /// 指定した列のコンボ選択値と入力値に差異があるかを判定する
        /// </summary>
        /// <param name="iCol">指定列</param>
        /// <param name="szChkString">判定する文字列</param>
        /// <returns>差異の有無 true:無し false:有り</returns>
        private bool IsExistComboSelection(int iCol, String szChkString)
        {
            // An empty or null choice string means the column has no fixed list, so any value is
            // accepted.
            String szSelect = this.GetComboSelection(iCol);

            if(String.IsNullOrEmpty(szSelect))
            {
                return true;
            }

            // Matching is exact and case-sensitive, so with "A|B" the input "a" fails. An empty
            // segment, as in "A||B", makes an empty input match.
            String[] szSelecArray = (szSelect.Split(new char[] { '|' }));

            foreach(String sz in szSelecArray)
            {
                if(sz == szChkString)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
