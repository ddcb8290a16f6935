/*
 * Shows and edits a connection's configuration instance number as a decimal row in the connection
 * detail grid. Attach reads the configuration path of the connection entry. Its reference type
 * decides the allowed range, whether the cell is editable, and whether the row is linked to a
 * shared-parameter row. Attach then formats the stored value, checks it against that range, and
 * builds a default from the config, output and input paths. User edits are parsed back into the
 * connection data by OnCellValueChanged. A change in a linked shared-parameter row redraws the
 * cell from that data. CheckAndNormalizationCell and GetDescription read the range and links that
 * the last Attach left behind.
 */
using System;
using System.Collections.Generic;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;
using RefParamType = Mileria.SOLNORIA.Parser.CIP.LogicalData.RefParamType;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 構成インスタンスの行をあらわすクラス
    /// </summary>
    internal class MILALIAConnectionDetailRowConfigurationInstance : MILALIAConnectionDetailRowNumberTextBox, IMNCEIPConnectionDetailRowShareParamRef
    {
        #region メンバ変数

        /// <summary>
        /// 表示書式
        /// </summary>
        private static readonly String DISPLAY_FORMAT = "{0:D}";

        /// <summary>
        /// 構成インスタンスの取りうる値のデフォルト範囲
        /// </summary>
        private static readonly MILALIARange CONFIGURATION_INSTANCE_DEFAULT_RANGE
            = new MILALIARange((uint)MILALIAConnectionDetailRangeDefine
                                  .CONFIGURATION_INSTANCE_DEFAULT.MIN,
                              (uint)MILALIAConnectionDetailRangeDefine
                                  .CONFIGURATION_INSTANCE_DEFAULT.MAX,
                              DISPLAY_FORMAT);

        /// <summary>
        /// 構成インスタンスのUI表示上の最大桁数
        /// </summary>
        private static readonly int CONFIGURATION_INSTANCE_MAX_INPUT_LENGTH = 5;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 通常のコンストラクタ
        /// </summary>
        /// <param name="cTarget">対象のDataGridView</param>
        /// <param name="cShareParamRowDictionary">エントリ番号をキーにした、MILALIAConnectionDetailRowShareParamのディクショナリへの参照を渡す</param>
        public MILALIAConnectionDetailRowConfigurationInstance(
            MILALIAConnectionDetailDataGridView cTarget,
            Dictionary<int, MILALIAConnectionDetailRowShareParam> cShareParamRowDictionary)
            : base(cTarget, CONFIGURATION_INSTANCE_MAX_INPUT_LENGTH)
        {
            // The dictionary reference is kept, not copied, so entries the caller adds to it later
            // are still found when Attach looks up a shared-parameter row.
            this.m_cShareParamRowDictionary = cShareParamRowDictionary;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 項目名を表示する文字列を取得する
        /// </summary>
        protected override string strItemName
        {
            get { return Properties.Resources.CONNECTION_DETAIL_NAME_CONFIGURATION_INSTANCE; }
        }

        /// <summary>
        /// 単位を表示する文字列を取得する
        /// </summary>
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        /// <summary>
        /// Public display name: it fills the shared-parameter sub-description resource with this
        /// row's item name and an empty second argument.
        /// </summary>
        public string strName
        {
            get
            {
                return String.Format(Utility.SOLNORIACultureInfo.CurrentCulture,
                                     Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_SHARE_PARAM_SUB,
                                     strItemName,
                                     string.Empty);
            }
        }

        /// <summary>
        /// Null before the first Attach and after an Attach with no data or a hidden row; otherwise
        /// it is the range chosen by reference type in Attach.
        /// </summary>
        public SOLNORIARange cRange { get { return m_cRange; } }
        #endregion

        #region メソッド
        /// <summary>
        /// 現在のコネクション詳細データを反映する
        /// </summary>
        /// <param name="cData"></param>
        /// <returns></returns>
        public override uint Attach(MILALIAConnectionData cData,
                                    Parser.CIP.ConnectionEntry cConnectionEntry,
                                    Parser.CIP.EDSFileParser cParser)
        {
            // Each failure path returns SYSTEM_ERROR before the cell, editability and default are
            // written, so the row keeps its previous display. By then m_cShareParam has already
            // been cleared, and, depending on where it stops, the reference type and range may
            // already hold new values.
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                String strConvertedValue = String.Empty;
                bool bConvertedValueIsValid = false;

                String strNormalizedValue = String.Empty;
                bool bNormalizedValueIsValid = false;
                bool bResult = false;

                /// デフォルト値
                String strDefaultValue = String.Empty;

                /// 補助情報
                this.m_cShareParam = null;

                // No data or a hidden row gives an empty cell and default, NonRef type and no
                // range. bNormalizedValueIsValid stays false, so the cell ends up read-only.
                if (cData == null || cDataGridViewRow.Visible == false)
                {
                    #region コネクションが存在しない場合
                    strConvertedValue = String.Empty;
                    strDefaultValue = String.Empty;
                    m_cRefParamType = RefParamType.NonRef;
                    m_cShareParam = null;
                    this.m_cRange = null;
                    #endregion
                }
                else
                {
                    #region コネクションが存在する場合

                    #region 引数チェック

                    // A null entry or an ANSI symbol path is rejected with SYSTEM_ERROR here. The
                    // communication-method row treats these cases differently: it shows blank or a
                    // tag text.
                    if (cConnectionEntry == null || cConnectionEntry.Path.IsSymbolAnsi == true)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    #endregion

                    #region 入力変数の設定

                    LogicalData cConfigPath = null;
                    LogicalData cOutputPath = null;
                    LogicalData cInputPath = null;

                    // Splits the entry into its configuration, output and input paths. Only the
                    // configuration path decides the range and editability, while all three feed
                    // the default value below.
                    uiResult = MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry,
                                                                                    out cConfigPath,
                                                                                    out cOutputPath,
                                                                                    out cInputPath);
                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    m_cRefParamType = (RefParamType)cConfigPath.RefType;

                    // Only a private reference makes the cell editable; shared and non-referenced
                    // values are shown read-only.
                    if (RefParamType.PrivateRef == cConfigPath.RefType)
                    {
                        bNormalizedValueIsValid = true;
                    }
                    else
                    {
                        bNormalizedValueIsValid = false;
                    }

                    #endregion

                    #region 構成インスタンスレンジを取得

                    // A private reference allows the intersection of the default configuration
                    // instance range and the range of the referenced parameter entry. Both ranges
                    // use the same decimal format.
                    if (RefParamType.PrivateRef == cConfigPath.RefType)
                    {
                        Common.SOLNORIARange[] cRanges
                            = new Common.SOLNORIARange[] 
                              {
                                CONFIGURATION_INSTANCE_DEFAULT_RANGE, 
                                new MILALIARange(cConfigPath.ParamEntry, DISPLAY_FORMAT)
                              };

                        // 比較書式は共通にする
                        uiResult = Common.SOLNORIARange.And(cRanges,
                                                       out this.m_cRange,
                                                       DISPLAY_FORMAT);

                        if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                    }
                    else if (RefParamType.ShareRef == cConfigPath.RefType)
                    {
                        // A shared reference uses the default range alone; the parameter entry's
                        // own range is not applied.
                        this.m_cRange = CONFIGURATION_INSTANCE_DEFAULT_RANGE;
                    }
                    else if (cConfigPath.RefType == RefParamType.NonRef)
                    {
                        // NonRef narrows the range to the stored value itself, e.g. a stored 100
                        // gives 100..100, so the normalization check below accepts exactly the
                        // current value.
                        this.m_cRange = new MILALIARange(cData.usConfigurationInstance,
                                                        cData.usConfigurationInstance,
                                                        DISPLAY_FORMAT);
                    }
                    else
                    {
                        // Any other reference type is not handled by this row and fails.
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    #endregion

                    #region 補助情報を設定

                    // Looks up the shared-parameter row by the parameter entry's number; a missing
                    // entry fails. The row registers itself with AddRefItem, then subscribes to
                    // that row's CellValueChanged so OnShareParamCellValueChanged redraws this
                    // cell.
                    if (RefParamType.ShareRef == cConfigPath.RefType)
                    {
                        // 引数が共有パラメータを参照している場合
                        MILALIAConnectionDetailRowShareParam cShareParamRow = null;
                        if (this.m_cShareParamRowDictionary.TryGetValue(cConfigPath.ParamEntry.EntryNumber, out cShareParamRow) == false)
                        {
                            return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        uiResult = cShareParamRow.AddRefItem(this);
                        if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                        {
                            return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cShareParamRow.CellValueChanged += OnShareParamCellValueChanged;

                        this.m_cShareParam = cShareParamRow;
                    }

                    #endregion

                    #region 値を変換

                    // Formats the stored instance with the decimal display format; a failed or
                    // invalid conversion aborts Attach.
                    uiResult = ConvertDataToDisplay(cData.usConfigurationInstance,
                                                    DISPLAY_FORMAT,
                                                    out strConvertedValue,
                                                    out bConvertedValueIsValid);

                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult || !bConvertedValueIsValid)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    #endregion

                    #region 値を補正

                    // The stored value goes through the same range check as user input, with null
                    // as the message viewer. A stored value outside the chosen range makes Attach
                    // fail instead of being shown.
                    uiResult = CheckAndNormalizationCell(strConvertedValue,
                                                         null,
                                                         out bResult,
                                                         out strNormalizedValue);
                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (bResult == false)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    #endregion

                    #region デフォルト値を作成

                    // Reset so the flag reflects only the default-value conversion that follows.
                    bConvertedValueIsValid = false;

                    // The default is derived from all three paths and formatted the same way as
                    // the value. For private references, GetDescription shows it.
                    ushort usDefaultValue =
                        MILALIAConnectionDefaultValueManager.GetConfigurationInstanceDefault(cConfigPath,
                                                                                            cOutputPath,
                                                                                            cInputPath);

                    uiResult = ConvertDataToDisplay(usDefaultValue,
                                                    DISPLAY_FORMAT,
                                                    out strDefaultValue,
                                                    out bConvertedValueIsValid);

                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult || !bConvertedValueIsValid)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    #endregion

                    #endregion
                }

                // コネクション情報を保持
                this.cCurrentConnectionData = cData;

                this.UpdateItemName();

                // 編集可能か否か
                this.bEditable = bNormalizedValueIsValid;

                // 表示文字列を反映
                cValueCell.Value = strNormalizedValue;

                // Copies the local default into the row's strDefaultValue; it is empty in the
                // no-data case.
                this.strDefaultValue = strDefaultValue;

                // 項目単位を更新
                this.UpdateItemUnit();

            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Picks the text by the reference type saved by the last Attach. NonRef gives a fixed
        /// text, PrivateRef shows the default and the allowed range, and ShareRef names the linked
        /// shared-parameter row. If the range or the shared row it needs is null, the exception is
        /// caught and SYSTEM_ERROR is returned.
        /// </summary>
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                if (this.m_cRefParamType == RefParamType.NonRef)
                {
                    strDescription =
                        String.Format(Utility.SOLNORIACultureInfo.CurrentCulture,
                                      Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_1);
                }
                else if (RefParamType.PrivateRef == this.m_cRefParamType)
                {
                    strDescription =
                        String.Format(Utility.SOLNORIACultureInfo.CurrentCulture,
                                      Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_2,
                                      strDefaultValue,
                                      cRange.ToString());

                }
                else if (RefParamType.ShareRef == this.m_cRefParamType)
                {
                    strDescription =
                        String.Format(Utility.SOLNORIACultureInfo.CurrentCulture,
                                      Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_CONFIGURATION_INSTANCE_1_3,
                                      m_cShareParam.strName);
                }
                else
                {
                    strDescription = string.Empty;
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                strDescription = string.Empty;
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// GetValue and SetValue read and write the connection's configuration instance as uint.
        /// SetValue keeps only the low 16 bits (unchecked by default), so 70000 becomes 4464.
        /// </summary>
        public uint GetValue(MILALIAConnectionData cData)
        {
            return cData.usConfigurationInstance;
        }

        public void SetValue(MILALIAConnectionData cData, uint uiValue)
        {
            cData.usConfigurationInstance = (ushort)uiValue;
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// セルの値が変更された時のイベントハンドラ
        /// </summary>
        /// <param name="bChanged">値が変更されたかどうか(この関数「内」で変更)</param>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            // Parses the cell text into a ushort and writes it into the attached connection only
            // when it differs, setting bChanged. Unparsable text returns SYSTEM_ERROR with
            // bChanged false and the data untouched. A null cell value or null connection data
            // throws, and that is also returned as SYSTEM_ERROR.
            bChanged = false;

            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                // 変換後の結果
                ushort uiTargetValue = 0;
                bool bValid = false;

                uiResult = ConvertDisplayToData(cValueCell.Value.ToString(),
                                                out uiTargetValue,
                                                out bValid);

                if (Common.SOLNORIAReturnCode.SUCCESS != uiResult || !bValid)
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 更新対象の値を抽出
                // 変更後と変更前を比較し、今回操作したコネクションのデータを変更する
                if (cCurrentConnectionData.usConfigurationInstance != uiTargetValue)
                {
                    cCurrentConnectionData.usConfigurationInstance = (ushort)uiTargetValue;

                    bChanged = true;
                }
                else
                {
                    bChanged = false;
                }
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 共有パラメータ値のセルの値が変化した時に呼ばれるイベントハンドラ
        /// </summary>
        /// <returns></returns>
        private uint OnShareParamCellValueChanged()
        {
            // Reads the value from cCurrentConnectionData, not from the shared row, and writes its
            // formatted text into the cell without a range check.
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;
                String strConvertedValue = String.Empty;
                bool bConvertedValueIsValid = false;

                // displayValueを更新
                uiResult
                    = ConvertDataToDisplay(cCurrentConnectionData.usConfigurationInstance,
                                           DISPLAY_FORMAT,
                                           out strConvertedValue,
                                           out bConvertedValueIsValid);

                if (Common.SOLNORIAReturnCode.SUCCESS != uiResult || !bConvertedValueIsValid)
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                cValueCell.Value = strConvertedValue;

                return Common.SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        #endregion

        #region protected メソッド

        /// <summary>
        /// 指定された文字列が値として適切か判定し、正規化する
        /// </summary>
        /// <param name="strCheckTarget">判定対象文字列</param>
        /// <param name="cMessageViewer">メッセージビューアオブジェクト</param>
        /// <param name="bResult">判定結果。trueが正常。</param>
        /// <param name="strNormalizedValue">正規化後の文字列</param>
        /// <returns>実行結果コード</returns>
        protected override uint CheckAndNormalizationCell(String strCheckTarget,
                                                          Common.IMNCMessageViewer cMessageViewer,
                                                          out bool bResult,
                                                          out String strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = String.Empty;

            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                // Hands the base overload this row's five-character limit, the range chosen by
                // Attach and the decimal format. When m_cRange is null, the base call decides the
                // outcome.
                return CheckAndNormalizationCell(strCheckTarget,
                                                 CONFIGURATION_INSTANCE_MAX_INPUT_LENGTH,
                                                 this.cRange,
                                                 DISPLAY_FORMAT,
                                                 cMessageViewer,
                                                 out bResult,
                                                 out strNormalizedValue);

            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// クリップボードから Paste した内容について単一セルになっている部分のみを反映処理を行う
        /// </summary>
        /// <param name="strPasteText">ペースト文字列</param>
        /// <param name="cMessageViewer">メッセージビューアオブジェクト</param>
        /// <param name="bBreak">処理を中断するかどうかのフラグ(trueが中断)</param>
        /// <returns>実行結果コード</returns>
        protected override uint PasteToValue(String strPasteText,
                                             Common.IMNCMessageViewer cMessageViewer,
                                             out bool bBreak)
        {
            bBreak = false;

            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                // Pasted text gets the same five-character limit as typed input. A non-success
                // result becomes SYSTEM_ERROR, and bBreak keeps whatever the base call set.
                uiResult = PasteToValue(strPasteText,
                                        CONFIGURATION_INSTANCE_MAX_INPUT_LENGTH,
                                        cMessageViewer,
                                        out bBreak);

                if (uiResult != Common.SOLNORIAReturnCode.SUCCESS)
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #region private メンバ

        /// <summary>
        /// 取りうる値の範囲
        /// </summary>
        private Common.SOLNORIARange m_cRange;

        /// <summary>
        /// 参照先の共有パラメータ
        /// </summary>
        private MILALIAConnectionDetailRowShareParam m_cShareParam;

        /// <summary>
        /// 参照タイプ
        /// </summary>
        private RefParamType m_cRefParamType;

        /// <summary>
        /// エントリ番号をキーにした、共有パラメータ行クラスのコレクション。
        /// </summary>
        Dictionary<int, MILALIAConnectionDetailRowShareParam> m_cShareParamRowDictionary;
        #endregion
    }
}
