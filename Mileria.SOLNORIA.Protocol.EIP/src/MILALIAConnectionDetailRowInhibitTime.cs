/*
 * Shows and edits the inhibit time of a connection as a numeric text cell whose value, editability
 * and input range follow the inhibit-time mode row. The constructor hooks this row to the mode
 * row's selection and cell changes and to the RPI row's cell changes, so each such change reruns
 * OnOtherChanged. OnOtherChanged picks the range for the mode and recomputes the shown value from
 * the current OT_RPI. Attach loads a connection, OnCellValueChanged writes an edited number back
 * to it, and the check and paste overrides hand the mode's range and the three-digit limit to the
 * base class.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>入力禁止時間を表す行。</summary>
    internal class MILALIAConnectionDetailRowInhibitTime : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// Composite format used both to render numbers into the cell and to render the range text;
        /// D prints a plain decimal integer, so an inhibit time of 5 shows as "5" with no padding
        /// or separators.
        /// </summary>
        private static readonly string DISPLAY_FORMAT = "{0:D}";

        /// <summary>入力禁止時間のデフォルト値入力範囲。</summary>
        private static readonly MILALIARange INHIBIT_TIME_DEFAULT_RANGE = new MILALIARange(
            (uint)MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_DEFAULT.MIN,
            (uint)MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_DEFAULT.MAX,
            DISPLAY_FORMAT);

        /// <summary>入力禁止時間の不活性入力範囲。</summary>
        private static readonly MILALIARange INHIBIT_TIME_UN_ACTIVE_RANGE = new MILALIARange(
            (uint)MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_UN_ACTIVE.MIN,
            (uint)MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_UN_ACTIVE.MAX,
            DISPLAY_FORMAT);

        /// <summary>入力禁止時間のカスタム入力範囲。</summary>
        private static readonly MILALIARange INHIBIT_TIME_CUSTOM_RANGE = new MILALIARange(
            (uint)MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_CUSTOM.MIN,
            (uint)MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_CUSTOM.MAX,
            DISPLAY_FORMAT);

        /// <summary>入力禁止時間の入力の最大桁数。</summary>
        private static readonly int INHIBIT_TIME_MAX_INPUT_LENGTH = 3;

        /// <summary><see cref="MILALIAConnectionDetailRowInhibitTimeMode"/></summary>
        private MILALIAConnectionDetailRowInhibitTimeMode m_cInhibitTimeModeRow;

        /// <summary><see cref="MILALIAConnectionDetailRowRPI_3"/></summary>
        private MILALIAConnectionDetailRowRPI_3 m_cRIPRow;

        /// <summary>値の範囲。</summary>
        private MILALIARange m_cRange;

        /// <summary>項目名。</summary>
        protected override string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_INHIBIT_TIME;
            }
        }

        /// <summary>項目単位。</summary>
        protected override string strItemUnit
        {
            get
            {
                return Resources.CONNECTION_DETAIL_UNIT_MILLI_SECOND;
            }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="cTarget">行を設定する先のDataGridView。<see cref="MILALIAConnectionDetailDataGridView"/></param>
        /// <param name="cInhibitTimeModeRow">入力禁止時間モードを表す行。<see cref="MILALIAConnectionDetailRowInhibitTimeMode"/></param>
        /// <param name="cRIPRow">RPI行。<see cref="MILALIAConnectionDetailRowRPI_3"/></param>
        public MILALIAConnectionDetailRowInhibitTime(
            MILALIAConnectionDetailDataGridView cTarget,
            MILALIAConnectionDetailRowInhibitTimeMode cInhibitTimeModeRow,
            MILALIAConnectionDetailRowRPI_3 cRIPRow)
            : base(cTarget, INHIBIT_TIME_MAX_INPUT_LENGTH)
        {
            // 入力禁止時間モードを表す行の値が変更された際のイベントを登録。
            m_cInhibitTimeModeRow = cInhibitTimeModeRow;
            // The selection event passes the newly chosen mode directly, while the cell event
            // makes OnOtherCellValueChanged reread the mode from the current connection data.
            // Without these subscriptions the range, value and lock here would stay as the last
            // Attach left them when the user switches mode.
            m_cInhibitTimeModeRow.SelectedIndexChanged += OnInhibitTimeModeSelectedIndexChanged;
            // 入力禁止時間モードを表す行のセルの値が変更された際のイベントを登録。
            m_cInhibitTimeModeRow.CellValueChanged += OnOtherCellValueChanged;
            // RPI行のセルの値が変更された際のイベントを登録。
            m_cRIPRow = cRIPRow;
            // The RPI row is watched because in default and unactivated modes the shown inhibit
            // time is computed from the connection's OT_RPI, so an RPI edit must recompute it.
            m_cRIPRow.CellValueChanged += OnOtherCellValueChanged;
        }

        /// <summary>コネクション情報を適用して表示を更新する。</summary>
        /// <param name="cData">適用するコネクション情報。</param>
        /// <param name="cConnectionEntry">適用するコネクションエントリ。</param>
        /// <param name="cParser">EDSFileParser。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser)
        {
            try
            {
                // The connection is stored below before any check, so even when the data is null
                // or a later step returns SYSTEM_ERROR, the row already points at the new
                // connection. The event handlers later read its mode, OT_RPI and inhibit time from
                // there.
                uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

                string strRawValue = string.Empty;                 // 整形前の値
                bool bRawValue = false;                            // 処理結果判定
                string strChangeValue = string.Empty;              // 整形後の値
                bool bEditable = false;                            // 編集可能か否か
                string strDefaultValue = string.Empty;             // デフォルト値

                // 選択したコネクション情報を保持する。
                cCurrentConnectionData = cData;

                // 表示行が存在しないコネクションの場合
                if ((null == cData) || (false == cDataGridViewRow.Visible))
                {
                    // 値、デフォルト値、範囲をクリアする。
                    strChangeValue = string.Empty;
                    strDefaultValue = string.Empty;
                    // In this branch bEditable keeps its initial false, so a hidden row or an
                    // empty connection is shown blank and locked. Clearing the range leaves
                    // m_cRange null until the next Attach or mode change sets it again.
                    m_cRange = null;
                }
                else
                {
                    // 入力範囲を決定する。
                    uiRetCode = GetRange(cData.eInhibitTimeMode, out m_cRange);
                    // The range must be set here, before the normalization below, because the
                    // CheckAndNormalizationCell override checks the text against m_cRange.
                    // GetRange also writes null into m_cRange when it fails.
                    if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 値を決定する。
                    ushort usCurrentValue = 0;
                    // カスタムモードの場合、コネクション情報の値を使用し、
                    // それ以外の場合、モードとOT_RPIから求めたデフォルト値を使用する。
                    if (MILALIAInhibitTimeMode.CUSTOM_MODE != cData.eInhibitTimeMode)
                    {
                        // Default and unactivated modes ignore the stored usInhibitTime. They show
                        // a value computed from the mode and this connection's OT_RPI and lock the
                        // cell. Only custom mode shows the stored value and allows editing.
                        usCurrentValue = MILALIAConnectionDefaultValueManager.GetInhibitTimeDefault(
                                                cData.eInhibitTimeMode, cData.uiOT_RPI);
                        bEditable = false;
                    }
                    else
                    {
                        usCurrentValue = cData.usInhibitTime;
                        bEditable = true;
                    }

                    // 設定されている値を表示文字列に変換する。
                    uiRetCode = ConvertDataToDisplay(usCurrentValue, DISPLAY_FORMAT, out strRawValue, out bRawValue);
                    // Failure is reported both through the return code and through bRawValue, and
                    // either one aborts Attach before any cell is touched, so the previous display
                    // stays.
                    if ((SOLNORIAReturnCode.SUCCESS != uiRetCode) || (false == bRawValue))
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 表示文字列を整形する。
                    uiRetCode = CheckAndNormalizationCell(strRawValue, null, out bRawValue, out strChangeValue);
                    // A null viewer makes this a silent check; per the override's doc, an error is
                    // kept in a member instead of being shown. A value that fails the length or
                    // range check gives bRawValue false, which Attach treats as a system error
                    // rather than displaying it.
                    if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (false == bRawValue)
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // デフォルト値を計算する。
                    // デフォルトモードで、OT_RPIのデフォルト値に依存する値を使用する。
                    uint uiOTRPIDefault = MILALIAConnectionDefaultValueManager.GetOTRPIDefault(cConnectionEntry);
                    // The default text is the default-mode value computed from the OT_RPI default
                    // of the connection entry, not from the connection's current OT_RPI. It
                    // therefore stays the same whichever mode or RPI the user picks for this
                    // connection.
                    ushort usDefault = MILALIAConnectionDefaultValueManager.GetInhibitTimeDefault(
                                                MILALIAInhibitTimeMode.DEFAULT_MODE, uiOTRPIDefault);
                    // デフォルト値を表示文字列に変換する。
                    bRawValue = false;
                    uiRetCode = ConvertDataToDisplay(usDefault, DISPLAY_FORMAT, out strDefaultValue, out bRawValue);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRetCode) || (false == bRawValue))
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // 項目の情報を更新

                // 項目名
                UpdateItemName();
                // 編集可能
                base.bEditable = bEditable;
                // 値
                cValueCell.Value = strChangeValue;
                // デフォルト値
                base.strDefaultValue = strDefaultValue;
                // 単位
                UpdateItemUnit();

            }
            catch
            {
                // エラー制御に入る。
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>説明文を取得する。</summary>
        /// <param name="strDescription">説明文。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        public override uint GetDescription(out string strDescription)
        {
            // 初期化
            strDescription = string.Empty;

            try
            {
                // The description quotes the custom range whatever the current mode, together with
                // the default text saved by the last Attach. That text is empty if the last Attach
                // took the empty-data branch.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_INHIBIT_TIME_1,
                    strDefaultValue,
                    INHIBIT_TIME_CUSTOM_RANGE.ToString());
            }
            catch
            {
                // エラー制御に入る。
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>現在の値の情報を更新する。内容に変更がなければ何もせずに<see cref="SOLNORIAReturnCode.SUCCESS"/>を返す。</summary>
        /// <param name="bChanged">変更されたか。変更されれば<c>true</c>。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            bChanged = false;

            try
            {
                uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

                ushort usDisplayValue = 0;
                // 表示文字列を数値に変換する。
                bool bOK = false;
                // Reads the cell text back into a ushort. A null cell value throws on ToString and
                // ends in the catch, and a failed conversion returns bOK false; both give
                // SYSTEM_ERROR with bChanged still false.
                uiRetCode = ConvertDisplayToData(cValueCell.Value.ToString(), out usDisplayValue, out bOK);
                if ((SOLNORIAReturnCode.SUCCESS != uiRetCode) || (!bOK))
                {
                    // 制御抜ける
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Only a real difference writes to the connection and sets bChanged. Re-entering
                // the same number, for example 10 over 10, reports no change, while 10 to 12
                // stores 12.
                if (cCurrentConnectionData.usInhibitTime != usDisplayValue)
                {
                    cCurrentConnectionData.usInhibitTime = usDisplayValue;
                    bChanged = true;
                }
                else
                {
                    bChanged = false;
                }
            }
            catch
            {
                // エラー制御に入る。
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Reruns the update with the mode just chosen in the mode row, which is passed in rather
        /// than read from the connection. The return code of OnOtherChanged is not passed on
        /// because this handler returns nothing.
        /// </summary>
        private void OnInhibitTimeModeSelectedIndexChanged(MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode> cSender,
            MILALIAInhibitTimeMode changedValue)
        {
            OnOtherChanged(changedValue);
            return;
        }

        /// <summary>
        /// Used for cell changes of both the mode row and the RPI row, so the mode is taken from
        /// the current connection data. With no connection attached, reading the mode throws and
        /// the catch returns SYSTEM_ERROR.
        /// </summary>
        private uint OnOtherCellValueChanged()
        {
            try
            {
                if (SOLNORIAReturnCode.SUCCESS != OnOtherChanged(cCurrentConnectionData.eInhibitTimeMode))
                {
                    // 制御抜ける
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                // 制御抜ける
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>関連セルに値が設定された事で表示を更新する。</summary>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        private uint OnOtherChanged(MILALIAInhibitTimeMode changedValue)
        {
            // Recomputes range, shown value and lock for the given mode without writing the stored
            // inhibit time. The value is computed for that mode from the current OT_RPI even in
            // custom mode, where it only serves as a replacement for an out-of-range stored value.
            uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // 入力範囲を決定する。
                uiRetCode = GetRange(changedValue, out m_cRange);
                if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                {
                    // エラー制御に入る。
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 表示する値を決定する。
                ushort usDisplayValue = MILALIAConnectionDefaultValueManager.GetInhibitTimeDefault(
                                                changedValue, cCurrentConnectionData.uiOT_RPI);
                // 決定した値を、表示用の文字列に変換する。
                string strTempDisplayValue = string.Empty;
                bool bTempDisplayValue = false;
                uiRetCode = ConvertDataToDisplay(usDisplayValue, DISPLAY_FORMAT, out strTempDisplayValue, out bTempDisplayValue);
                // A conversion failure aborts before the cell or lock changes. Past it, default
                // and unactivated modes overwrite the cell with the computed value and lock it.
                // Custom mode unlocks the cell and overwrites it only when the stored inhibit time
                // lies outside the custom range; otherwise the cell keeps what it showed before,
                // which may be the value computed for the previous mode.
                if ((SOLNORIAReturnCode.SUCCESS != uiRetCode) || (false == bTempDisplayValue))
                {
                    // エラー制御に入る。
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 入力禁止時間モードがデフォルトか不活性の場合
                if ((MILALIAInhibitTimeMode.DEFAULT_MODE == changedValue) ||
                    (MILALIAInhibitTimeMode.UN_ACTIVATED_MODE == changedValue))
                {
                    // 計算した値を設定する。
                    cValueCell.Value = strTempDisplayValue;
                    // 編集を許可しない。
                    bEditable = false;
                }
                // カスタムモードの場合
                else if (MILALIAInhibitTimeMode.CUSTOM_MODE == changedValue)
                {
                    // コネクション情報の値が範囲外の場合
                    if (false == m_cRange.IsInRange((uint)cCurrentConnectionData.usInhibitTime))
                    {
                        // 計算した値を設定する。
                        cValueCell.Value = strTempDisplayValue;
                    }
                    // 編集を許可する。
                    bEditable = true;
                }
                else
                {
                    // エラー制御に入る。
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

            }
            catch
            {
                // エラー制御に入る。
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            // Every early exit returns SYSTEM_ERROR, so on reaching here uiRetCode still holds the
            // SUCCESS from the conversion.
            return uiRetCode;
        }


        /// <summary>値が入力値の範囲内かどうかを確認し、正規化された値を返す。</summary>
        /// <param name="strCheckTarget">チェック対象の値。</param>
        /// <param name="cMessageViewer">メッセージを表示するビューワー。<c>null</c>を指定するとチェック対象の値にエラーがあった時、メンバに保存される。入力は受け付けられるけど警告メッセージが表示される際は、入力制御OKでビューワーを指定しないこと。</param>
        /// <param name="bResult">判定OKならtrue。値が不正あるいは、デフォルト値と矛盾した値であればfalse。</param>
        /// <param name="strNormalizedValue">正規化された値。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = string.Empty;

            try
            {
                uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

                // Forwards to the base overload with the three-digit limit, the range chosen for
                // the current mode and the decimal format. The same text can therefore pass in
                // custom mode and fail in another mode. With a three-digit limit the largest
                // typeable value is 999.
                uiRetCode = CheckAndNormalizationCell(strCheckTarget,
                                                      INHIBIT_TIME_MAX_INPUT_LENGTH,
                                                      m_cRange,
                                                      DISPLAY_FORMAT,
                                                      cMessageViewer,
                                                      out bResult,
                                                      out strNormalizedValue);
                return uiRetCode;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>設定しようとしている表示用文字列を確認して、値を反映可能であれば反映する。</summary>
        /// <param name="strPasteText">貼り付けようとしている文字列。</param>
        /// <param name="cMessageViewer">メッセージを表示するビューワー。</param>
        /// <param name="bBreak">貼り付けに失敗した際、以降の処理を中断した方が良い場合<c>true</c>になる。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;

            try
            {
                // Pasted text is held to the same three-digit limit as typing. Any non-success
                // code from the base is reported as SYSTEM_ERROR, while bBreak keeps what the base
                // set.
                uint uiRetCode = PasteToValue(strPasteText,
                                              INHIBIT_TIME_MAX_INPUT_LENGTH,
                                              cMessageViewer,
                                              out bBreak);
                if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                {
                    // 貼り付け処理に失敗した。
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;

        }

        /// <summary>入力禁止時間の状態から範囲を取得する。</summary>
        /// <param name="eInhibitTimeMode">入力禁止時間の状態。</param>
        /// <param name="cRange">入力禁止時間の値の範囲。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        private uint GetRange(
            MILALIAInhibitTimeMode eInhibitTimeMode, out MILALIARange cRange)
        {
            // cRange stays null unless one of the three known modes matches, and an unknown mode
            // returns SYSTEM_ERROR. Because callers pass m_cRange as the out argument, a failure
            // here also clears the stored range, and both Attach and OnOtherChanged stop on it.
            cRange = null;
            try
            {
                if (MILALIAInhibitTimeMode.DEFAULT_MODE == eInhibitTimeMode)
                {
                    // デフォルトモードの場合、デフォルト値の範囲を返す。
                    cRange = INHIBIT_TIME_DEFAULT_RANGE;
                }
                else if (MILALIAInhibitTimeMode.CUSTOM_MODE == eInhibitTimeMode)
                {
                    // カスタムモードの場合、カスタム値の範囲を返す。
                    cRange = INHIBIT_TIME_CUSTOM_RANGE;
                }
                else if (MILALIAInhibitTimeMode.UN_ACTIVATED_MODE == eInhibitTimeMode)
                {
                    // 不活性モードの場合、不活性値の範囲を返す。
                    cRange = INHIBIT_TIME_UN_ACTIVE_RANGE;
                }
                else
                {
                    // あり得ないのでエラー制御へ。
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                // 予期しない事態
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
