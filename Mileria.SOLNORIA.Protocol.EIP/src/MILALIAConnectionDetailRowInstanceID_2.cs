/*
 * Shows and edits the O-T instance ID, stored in usOT_InstanceID of a MILALIAConnectionData, as
 * one row of the connection detail grid. Attach must be called first. It takes the second
 * LogicalData from GetInstanceId4CnctEntry (cGet_O), and that entry's RefType controls
 * editability, the allowed range, and binding to a MILALIAConnectionDetailRowShareParam row found
 * in the constructor's dictionary. The connection data Attach keeps in cCurrentConnectionData is
 * where OnCellValueChanged stores edits and where OnShareParamCellValueChanged reads the value it
 * redisplays. GetDescription relies on the RefType, default text and range left by Attach, and
 * GetValue and SetValue expose the same field to a share-param row.
 */
using System;
using System.Collections.Generic;

using Melf = Mileria.SOLNORIA.Parser.CIP;

using System.Windows.Forms;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 接続設定：O-T通信方式(O-T)インスタンスID
    /// </summary>
    internal class MILALIAConnectionDetailRowInstanceID_2 : MILALIAConnectionDetailRowNumberTextBox, IMNCEIPConnectionDetailRowShareParamRef
    {
        /// <summary>
        /// 個別の表示書式設定
        /// </summary>
        private static readonly string DISPLAY_FORMAT = "{0:D}"; // Normal

        /// <summary>
        /// デフォルトの取りうる値の範囲
        /// </summary>
        private static readonly MILALIARange INSTANCE_ID_DEFAULT_RANGE = new MILALIARange(
            (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MIN,
            (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MAX,
            DISPLAY_FORMAT
        );

        /// <summary>
        /// 入力文字数上限
        /// </summary>
        private static readonly int INSTANCE_ID_MAX_INPUT_LENGTH = 5;

        #region 継承関連メソッド
        /// <summary>
        /// 項目名称
        /// </summary>
        protected override string strItemName
        {
            // The same item-name resource as the T-O row. The O-T category is added only in
            // strName.
            get { return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_DETAIL_NAME_INSTANCE_ID; }
        }
        /// <summary>
        /// 単位文字列
        /// </summary>
        protected override string strItemUnit
        {
            // There is no unit for an instance ID, so the no-unit resource is used.
            get { return Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; }
        }
        #endregion // 継承関連メソッド

        #region IMNCEIPConnectionDetailRowShareParamRef members
        /// <summary>
        /// 配置物名称
        /// </summary>
        public string strName
        {
            get
            {
                // The O-T category resource fills the SUB2 template. The result becomes the second
                // argument of the SUB template below.
                string strSub2 = string.Format(
                    SOLNORIACultureInfo.CurrentCulture,
                    Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM_SUB2,
                    Properties.Resources.CONNECTION_DETAIL_NAME_CATEGORY_OT
                    );

                // The item name and the O-T category text are combined into the label other rows
                // use to name this one.
                return string.Format(
                    SOLNORIACultureInfo.CurrentCulture,
                    Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM_SUB,
                    strItemName,
                    strSub2
                    );
            }
        }

        /// <summary>
        /// 取りうる値の範囲
        /// </summary>
        public SOLNORIARange cRange
        {
            // Set only by Attach. It stays null until then, and again after a blank-row Attach. It
            // is the range used by CheckAndNormalizationCell.
            get { return m_cRange; }
        }
        /// <summary>
        /// 範囲
        /// </summary>
        private SOLNORIARange m_cRange;

        /// <summary>
        /// 参照情報
        /// </summary>
        private Melf.LogicalData.RefParamType m_cRefParamType;

        /// <summary>
        /// 配置物への参照
        /// </summary>
        private Dictionary<int, MILALIAConnectionDetailRowShareParam> m_cShareParamRowDictionary;

        /// <summary>
        /// 配置物への参照
        /// </summary>
        private MILALIAConnectionDetailRowShareParam m_cShareParam;
        #endregion // IMNCEIPConnectionDetailRowShareParamRef members

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">対象データグリッド</param>
        /// <param name="cShareParamRowDictionary">配置物</param>
        public MILALIAConnectionDetailRowInstanceID_2(MILALIAConnectionDetailDataGridView cTarget, Dictionary<int, MILALIAConnectionDetailRowShareParam> cShareParamRowDictionary) :
            base(cTarget, INSTANCE_ID_MAX_INPUT_LENGTH)
        {
            // Share-param rows are looked up here by ParamEntry.EntryNumber each time Attach runs.
            m_cShareParamRowDictionary = cShareParamRowDictionary;
        }

        /// <summary>
        /// 接続データ保持設定
        /// </summary>
        /// <param name="cData">対象データ</param>
        /// <param name="cConnectionEntry">接続エントリー</param>
        /// <param name="cParser">解析した電源性の情報</param>
        /// <returns>結果コード</returns>
        public override uint Attach(MILALIAConnectionData cData, Melf.ConnectionEntry cConnectionEntry, Melf.EDSFileParser cParser)
        {
            // Any exception turns into SYSTEM_ERROR. Error returns skip the final display update,
            // so the cell keeps its previous text while m_cRefParamType or m_cRange may already be
            // updated.
            try
            {
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;

                string strDisplayValue = string.Empty;
                bool bResult = false;
                string strNormalizedValue = string.Empty;
                bool bCheckResult = false; bool bEditable = false;
                string strDefaultValue = string.Empty;
                // Drops the reference from a previous Attach. Only a ShareRef entry sets it again.
                m_cShareParam = null;

                /////////////////////////////////////////////
                // 接続情報が無いので表示して終了する
                if ((null == cData) || (!this.cDataGridViewRow.Visible))
                {
                    // With no data or a hidden row, the row is blanked. NonRef selects the fixed
                    // description, and the shared tail empties the cell and makes it read-only.
                    strDisplayValue = string.Empty;
                    strDefaultValue = string.Empty;
                    m_cRefParamType = Melf.LogicalData.RefParamType.NonRef; // 無し
                    m_cShareParam = null;
                    m_cRange = null;
                }
                else
                {
                    /////////////////////////////////////////////
                    // 接続エントリーのデータを取得
                    if ((null == cConnectionEntry) || (cConnectionEntry.Path.IsSymbolAnsi))
                    {
                        // Without an entry, or with a path flagged IsSymbolAnsi, no instance IDs
                        // can be read, so Attach fails.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    /////////////////////////////////////////////
                    // IDを取得して情報を設定する
                    Melf.LogicalData cGet_M = null;
                    Melf.LogicalData cGet_O = null;
                    Melf.LogicalData cGet_C = null;
                    // Three LogicalData come back. This O-T row uses cGet_O, and all three go to
                    // the default-value lookup.
                    uiResultCode = MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry, out cGet_M, out cGet_O, out cGet_C);
                    if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // Saved for GetDescription.
                    m_cRefParamType = cGet_O.RefType;

                    /////////////////////////////////////////////
                    // 編集可否を決める
                    if (Melf.LogicalData.RefParamType.PrivateRef == cGet_O.RefType)
                    {
                        // Editing is allowed for PrivateRef only. Shared and NonRef values are
                        // read-only here.
                        bEditable = true; // 編集可
                    }
                    else
                    {
                        bEditable = false; // 編集不可
                    }

                    /////////////////////////////////////////////
                    // デフォルトの範囲
                    {
                        if (Melf.LogicalData.RefParamType.PrivateRef == cGet_O.RefType)
                        {
                            // For PrivateRef, SOLNORIARange.And combines the fixed default range
                            // with a range built from cGet_O.ParamEntry into m_cRange. Failure of
                            // that call aborts Attach.
                            MILALIARange[] aRangeArray = new MILALIARange[]
                            {
                                INSTANCE_ID_DEFAULT_RANGE,
                                new MILALIARange(
                                    cGet_O.ParamEntry,
                                    DISPLAY_FORMAT
                                )
                            };

                            if (SOLNORIAReturnCode.SUCCESS != (uiResultCode = SOLNORIARange.And(aRangeArray, out m_cRange, DISPLAY_FORMAT)))
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                        }
                        else if (Melf.LogicalData.RefParamType.ShareRef == cGet_O.RefType)
                        {
                            // For ShareRef the fixed default range is the only limit.
                            m_cRange = INSTANCE_ID_DEFAULT_RANGE;
                        }
                        else if (cGet_O.RefType == Melf.LogicalData.RefParamType.NonRef)
                        {
                            // For NonRef the range is the current value alone. A stored
                            // usOT_InstanceID of 7 gives 7..7.
                            m_cRange = new MILALIARange((uint)cData.usOT_InstanceID, (uint)cData.usOT_InstanceID, DISPLAY_FORMAT);
                        }
                        else
                        {
                            // Unrecognized RefType values are rejected.
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }

                    /////////////////////////////////////////////
                    // 配置物を参照している場合
                    if (Melf.LogicalData.RefParamType.ShareRef == cGet_O.RefType)
                    {
                        MILALIAConnectionDetailRowShareParam cTarget = null;
                        // The entry number of cGet_O.ParamEntry picks the share-param row. An
                        // absent key fails Attach.
                        if (!m_cShareParamRowDictionary.TryGetValue(cGet_O.ParamEntry.EntryNumber, out cTarget))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        // Registers this row with the share-param row. The line after subscribes
                        // OnShareParamCellValueChanged to that row's CellValueChanged.
                        uiResultCode = cTarget.AddRefItem(this);
                        if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        cTarget.CellValueChanged += OnShareParamCellValueChanged;
                        m_cShareParam = cTarget;
                    }

                    /////////////////////////////////////////////
                    // 表示用文字列に変換する
                    uiResultCode = ConvertDataToDisplay<UInt16>(cData.usOT_InstanceID, DISPLAY_FORMAT, out strDisplayValue, out bResult);
                    // Formats the stored UInt16 as decimal, so 42 becomes "42". Any failure
                    // aborts.
                    if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (!bResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    /////////////////////////////////////////////
                    // 表示用文字列を形式チェックをする
                    uiResultCode = CheckAndNormalizationCell(strDisplayValue, null, out bCheckResult, out strNormalizedValue);
                    // The range chosen above must already be in m_cRange here. A stored value
                    // outside it makes the check fail and stops Attach.
                    if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // A failed format check is an Attach error, not just an invalid cell.
                    if (!bCheckResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    /////////////////////////////////////////////
                    // デフォルト表示に変換する
                    bResult = false;
                    // The default is derived from all three LogicalData and formatted the same
                    // way. The PrivateRef description shows it.
                    UInt16 defaultValue = MILALIAConnectionDefaultValueManager.GetOTInstaiceIDDefault(cGet_M,cGet_O, cGet_C);
                    uiResultCode = ConvertDataToDisplay<UInt16>(defaultValue, DISPLAY_FORMAT, out strDefaultValue, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (!bResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                /////////////////////////////////////////////
                // 接続データを保持する
                cCurrentConnectionData = cData;

                /////////////////////////////////////////////
                // 項目名称更新
                this.UpdateItemName();

                /////////////////////////////////////////////
                // 編集可否を設定
                this.bEditable = bEditable;

                /////////////////////////////////////////////
                // 各オブジェクトに表示文字列を設定
                this.cValueCell.Value = strNormalizedValue;
                // The cell gets the normalized text. strDefaultValue stays empty in the blank
                // case.
                this.strDefaultValue = strDefaultValue;

                /////////////////////////////////////////////
                // 単位を更新
                this.UpdateItemUnit();
            }
            catch
            {
                // Exceptions become a result code.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 説明を更新
        /// </summary>
        /// <param name="strDescription">説明</param>
        /// <returns>結果コード</returns>
        public override uint GetDescription(out string strDescription)
        {
            // Defined before any branch so that every exit leaves a value.
            strDescription = string.Empty;
            try
            {
                // NonRef text has no placeholders.
                if (m_cRefParamType == Melf.LogicalData.RefParamType.NonRef)
                {
                    strDescription = string.Format(
                        SOLNORIACultureInfo.CurrentCulture,
                        Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_1);
                }
                else if (Melf.LogicalData.RefParamType.PrivateRef == m_cRefParamType)
                {
                    // For PrivateRef, the description embeds the default text and the range text
                    // from Attach.
                    strDescription = string.Format(
                        SOLNORIACultureInfo.CurrentCulture,
                        Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_2,
                        this.strDefaultValue,
                        this.cRange.ToString()
                        );
                }
                else if (Melf.LogicalData.RefParamType.ShareRef == m_cRefParamType)
                {
                    // For ShareRef, the referenced row is named through its strName, using the
                    // reference set in Attach.
                    strDescription = string.Format(
                        SOLNORIACultureInfo.CurrentCulture,
                        Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_2_3,
                        m_cShareParam.strName
                        );
                }
                else
                {
                    // Unknown types return empty text with an error.
                    strDescription = string.Empty;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion // 公開メソッド

        #region IMNCEIPConnectionDetailRowShareParamRef members
        /// <summary>
        /// 指定した接続データから保持データを取得する
        /// </summary>
        /// <param name="cData">接続データ</param>
        /// <returns>値</returns>
        public uint GetValue(MILALIAConnectionData cData)
        {
            // Widens the UInt16 field to uint without loss.
            return cData.usOT_InstanceID;
        }

        /// <summary>
        /// interface実装メソッド
        /// 指定した接続データに保持データを設定する
        /// </summary>
        /// <param name="cData">接続データ</param>
        /// <param name="uiValue">値</param>
        public void SetValue(MILALIAConnectionData cData, uint uiValue)
        {
            // Only the low 16 bits survive the cast, in the default unchecked context. 65537
            // becomes 1.
            cData.usOT_InstanceID = (UInt16)uiValue;
            return;
        }
        #endregion // IMNCEIPConnectionDetailRowShareParamRef members

        #region 継承関連メソッド
        /// <summary>
        /// 設定値セルの書式設定変更を行う前に呼ばれる
        /// </summary>
        /// <param name="bChanged">変更有り無し</param>
        /// <returns>結果コード</returns>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            // No change is reported unless a differing value is stored.
            bChanged = false;

            try
            {
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;

                /////////////////////////////////////////////
                // 変換
                UInt16 tmp = 0;
                bool bResult = false;
                // Parses the cell text as UInt16. Bad text or a false bResult returns an error. A
                // null cell value throws and is caught.
                uiResultCode = ConvertDisplayToData(cValueCell.Value.ToString(), out tmp, out bResult);
                if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (!bResult))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                /////////////////////////////////////////////
                // 比較する
                if (cCurrentConnectionData.usOT_InstanceID != tmp)
                {
                    // Writes into the held connection data, and only when the value differs.
                    // Entering "42" over a stored 42 leaves bChanged false.
                    cCurrentConnectionData.usOT_InstanceID = tmp;
                    bChanged = true;
                }
                else
                {
                    bChanged = false;
                }
            }
            catch
            {
                // An exception, such as one from missing connection data, becomes SYSTEM_ERROR.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion // 継承関連メソッド

        #region 非公開メソッド

        /// <summary>
        /// 接続データの値が書き換えられたときのイベントハンドラ
        /// 値の書き換えを実施
        /// </summary>
        /// <returns>結果コード</returns>
        private uint OnShareParamCellValueChanged()
        {
            // Called through the share-param row's CellValueChanged. It takes usOT_InstanceID from
            // cCurrentConnectionData, so the cell shows whatever that data holds at the time of
            // the event.
            try
            {
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;
                string strDisplayValue = string.Empty;
                bool bResult = false;

                /////////////////////////////////////////////
                // 変換
                uiResultCode = ConvertDataToDisplay<UInt16>(cCurrentConnectionData.usOT_InstanceID, DISPLAY_FORMAT, out strDisplayValue, out bResult);
                // If formatting fails, the cell keeps its old text.
                if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (!bResult))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                /////////////////////////////////////////////
                // 設定する
                cValueCell.Value = strDisplayValue;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// セルの内容を検査し、問題ないならば正規化されたセル値を得る（継承先で実装させる）
        /// </summary>
        /// <param name="strCheckTarget">検査対象値</param>
        /// <param name="cMessageViewer">メッセージビューワ</param>
        /// <param name="bResult">検査結果</param>
        /// <param name="strNormalizedValue">検査結果</param>
        /// <returns>結果コード</returns>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            // Outputs start empty so that the catch returns defined values.
            bResult = false;
            strNormalizedValue = string.Empty;

            try
            {
                // Passes the five-character limit, m_cRange and the decimal format to the base
                // overload and returns its result and outputs as they are. Five digits covers
                // 65535.
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;

                /////////////////////////////////////////////
                // 数値検査関数を使用して決める
                return CheckAndNormalizationCell(strCheckTarget, INSTANCE_ID_MAX_INPUT_LENGTH, this.cRange, DISPLAY_FORMAT, cMessageViewer, out bResult, out strNormalizedValue);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// 文字列で指定された値を値セルに貼り付ける（継承先で実装）
        /// </summary>
        /// <param name="strPasteText">対象文字列</param>
        /// <param name="cMessageViewer">メッセージビューワ</param>
        /// <param name="bBreak">ペースト処理を継続するかどうか</param>
        /// <returns>結果コード</returns>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            // Preset for the exception path.
            bBreak = false;
            try
            {
                // The base overload enforces the five-character limit. A non-success code becomes
                // SYSTEM_ERROR, and its bBreak goes back to the caller.
                uint uiResultCode = PasteToValue(strPasteText, INSTANCE_ID_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
                if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion // 非公開メソッド
    }
}
