/*
 * Fills a read-only row of the connection detail grid that says how a connection is addressed. It
 * shows a tag text when the connection entry's path is an ANSI extended symbol, and an instance
 * text otherwise. Attach is the only place the value is set. It records the connection data,
 * refreshes the item name, writes the same text to the value cell and the default, then refreshes
 * the unit. Any exception is returned as SYSTEM_ERROR.
 */
using System;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 通信方式の行をあらわすクラス
    /// 
    /// </summary>
    internal class MILALIAConnectionDetailRowCommunicationMethod : MILALIAConnectionDetailRowTextBox
    {
        /// <summary>
        /// 項目名を表示する文字列を取得する
        /// </summary>
        protected override string strItemName
        {
            get { return Properties.Resources.CONNECTION_DETAIL_NAME_COMM_METHOD; }
        }
        /// <summary>
        /// 単位を表示する文字列を取得する
        /// </summary>
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">行を表示するコントロール</param>
        public MILALIAConnectionDetailRowCommunicationMethod(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, short.MaxValue)
        {
        }

        #region IMNCEIPConnectionDetailRow メンバ

        /// <summary>
        /// The value is blank, in both the cell and the default, when there is no connection data,
        /// when the row is hidden, or when the connection entry is null. The parser argument is
        /// never read here. If something throws before the cell is written, the cell keeps whatever
        /// it showed before.
        /// </summary>
        public override uint Attach(
          MILALIAConnectionData cData,
          Parser.CIP.ConnectionEntry cConnectionEntry,
          Parser.CIP.EDSFileParser cParser)
        {
            try
            {
                String str = string.Empty;

                // コネクション情報を保持
                this.cCurrentConnectionData = cData;

                this.UpdateItemName();

                // The text comes only from the entry's path, so the row is made read-only on every
                // branch.
                this.bEditable = false;

                // コネクションが存在しない場合、もしくは行が表示でない場合
                if (cData == null || (this.cDataGridViewRow.Visible == false))
                {
                    // 空文字列を設定
                    str = string.Empty;
                }
                // コネクションが存在する場合
                else
                {
                    // コネクションエントリが存在する場合
                    if (cConnectionEntry != null)
                    {
                        // パスがANSI拡張シンボルの場合
                        if (cConnectionEntry.Path.IsSymbolAnsi == true)
                        {
                            // タグ
                            str = Properties.Resources.CONNECTION_DETAIL_VALUE_COMM_METHOD_TAG;
                        }
                        // それ以外の場合
                        else
                        {
                            // インスタンス
                            str = Properties.Resources.CONNECTION_DETAIL_VALUE_COMM_METHOD_INSTANCE;
                        }
                    }
                    // コネクションエントリが存在しない場合
                    else
                    {
                        // 空文字列を設定
                        str = string.Empty;
                    }
                }

                this.cValueCell.Value = str;
                // Storing the shown text as the default keeps the row's value and default equal
                // after every successful Attach.
                this.strDefaultValue = str;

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
        /// The description is a fixed resource text and does not depend on the attached connection.
        /// </summary>
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                strDescription = Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_1;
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
