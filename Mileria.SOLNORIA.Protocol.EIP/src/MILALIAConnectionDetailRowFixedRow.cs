/*
 * A grid row that shows one fixed, read-only text value, with the name, unit and description given
 * to the constructor. Attach puts the stored value in the cell only when connection data is
 * present and the row is visible, and otherwise clears it. The name and unit reach the row header
 * through the overridden properties that UpdateItemName and UpdateItemUnit read.
 */
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;
using CIP = Mileria.SOLNORIA.Parser.CIP;

namespace Mileria.SOLNORIA.Protocol.EIP {
    // 固定値行を表すクラス.
    internal class MILALIAConnectionDetailRowFixedRow : MILALIAConnectionDetailRowTextBox {

        protected override string strItemName {
            get {
                return m_strItemName;
            }
        }
        protected override string strItemUnit {
            get {
                return m_strItemUnit;
            }
        }

        /// <summary>
        /// The four strings are set once in the constructor and are not changed afterwards.
        /// </summary>
        private string m_strItemName = string.Empty;
        private string m_strItemValue = string.Empty;
        private string m_strItemUnit = string.Empty;
        private string m_strItemDescription = string.Empty;

        /// <summary>
        /// The base gets short.MaxValue as the maximum input length, although this row is never
        /// editable.
        /// </summary>
        public MILALIAConnectionDetailRowFixedRow(MILALIAConnectionDetailDataGridView cTarget,
                                            string strName, string strValue, string strUnit, string strDescription)
                                            : base(cTarget, short.MaxValue) {
            
            // 各情報を設定.
            m_strItemName = strName;
            m_strItemUnit = strUnit;
            m_strItemValue = strValue;
            m_strItemDescription = strDescription;
        }

        // 指定接続情報と対象セルを関連づける.
        // cData : 指定接続情報.
        // 返り値 : 処理結果.
        public override uint Attach(MILALIAConnectionData cData, CIP.ConnectionEntry cConnectionEntry, CIP.EDSFileParser cParser) {
            try {
                // 各情報を退避.
                this.cCurrentConnectionData = cData;

                // アイテム名(セルヘッダの左側)表示
                UpdateItemName();
                
                // 編集不可能に設定.
                this.bEditable = false;

                // Hidden rows and rows without data show an empty value, so a fixed value appears
                // only when there is a connection to describe.
                if ((null == cData) ||
                    (!(this.cDataGridViewRow.Visible))) {
                    // 接続情報が存在しない場合或いは、非表示の場合.
                    this.cDataGridViewRow.Cells[VALUE_INDEX].Value = string.Empty;
                    this.strDefaultValue = string.Empty;
                } else {
                    this.cValueCell.Value = this.m_strItemValue;
                    this.strDefaultValue = this.m_strItemValue;
                }

                // アイテム単位(セルヘッダの右側)表示
                UpdateItemUnit();

            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        // 対象セルの説明文を取得する.
        // strDescription : セルの説明文.
        // 返り値 : 処理結果.
        public override uint GetDescription(out string strDescription) {
            strDescription = string.Empty;
            try {
                // The description is returned exactly as given to the constructor.
                strDescription = m_strItemDescription;
            } catch {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
