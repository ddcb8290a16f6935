/*
 * Fills a read-only row of the connection detail grid with the connection's name. Attach stores
 * the connection data and refreshes the item name. It then asks the connection list control for
 * the name built from the enabled parameter setting and the connection entry. That name becomes
 * both the cell value and the default. With no data or a hidden row, the cell is blanked and the
 * previous default is left as it was.
 */
using System;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// コネクション名の行をあらわすクラス
    /// </summary>
    internal class MILALIAConnectionDetailRowConnectionName : MILALIAConnectionDetailRowTextBox
    {
        /// <summary>
        /// 項目名を表示する文字列を取得する
        /// </summary>
        protected override string strItemName
        {
            get { return Properties.Resources.CONNECTION_DETAIL_NAME_CONNECTION_NAME; }
        }

        /// <summary>
        /// 単位を表示する文字列を取得する
        /// </summary>
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">行を表示するコントロール</param>
        public MILALIAConnectionDetailRowConnectionName(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, short.MaxValue)
        {
        }

        #region IMNCEIPConnectionDetailRow メンバ

        /// <summary>
        /// 現在のコネクション詳細データを反映する
        /// </summary>
        /// <param name="cData"></param>
        /// <returns></returns>
        public override uint Attach(MILALIAConnectionData cData,
                                    Parser.CIP.ConnectionEntry cConnectionEntry,
                                    Parser.CIP.EDSFileParser cParser)
        {
            // Unlike the communication-method row, a null connection entry is not turned into a
            // blank here; it is passed on to GetConnectionName.
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                // コネクション情報を保持
                this.cCurrentConnectionData = cData;

                this.UpdateItemName();

                // 編集不可
                this.bEditable = false;

                // コネクションが存在しない場合、もしくは行が表示でない場合
                if (cData == null || (cDataGridViewRow.Visible == false))
                {
                    // 空文字列を設定
                    cValueCell.Value = string.Empty;
                }
                // コネクションが存在する場合
                else
                {
                    String strConnectionName = String.Empty;

                    // A non-success result returns before the cell is written. The connection data
                    // and read-only flag set above stay in effect.
                    uiResult = MILALIAConnectionListDataCtrl.GetConnectionName(cData.cEnableParamSetting,
                                                                              cConnectionEntry,
                                                                              out strConnectionName);

                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // セルの値を設定
                    cValueCell.Value = strConnectionName;
                    this.strDefaultValue = strConnectionName;
                }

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
        /// A fixed resource text, independent of the attached connection.
        /// </summary>
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                strDescription =
                    Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_CONNECTION_NAME_1;

            }
            catch
            {
                strDescription = string.Empty;
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }

        #endregion
    }
}
