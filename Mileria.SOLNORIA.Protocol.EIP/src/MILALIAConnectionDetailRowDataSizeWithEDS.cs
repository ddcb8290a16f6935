/*
 * Base for rows that edit a 16-bit byte count in the connection detail grid. A derived row
 * supplies a getter and a setter delegate. Through them this class reads and writes whichever size
 * field of the connection data the row stands for. It also holds a settable range that is read
 * here but never assigned in this class. That range is passed, with a four-character limit and the
 * decimal format, to the base checks for typed and pasted input. Edits are parsed in
 * OnCellValueChanged and written through the setter only when they differ from the getter's value.
 */
using System;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// EDSファイルのデータサイズを使用するデータサイズの行をあらわすクラス
    /// </summary>
    internal abstract class MILALIAConnectionDetailRowDataSizeWithEDS : MILALIAConnectionDetailRowNumberTextBox
    {
        #region メンバ

        /// <summary>
        /// 表示書式
        /// </summary>
        protected static readonly String DISPLAY_FORMAT = "{0:D}";

        /// <summary>
        /// データサイズの表示文字数
        /// </summary>
        private static readonly int DATA_SIZE_MAX_INPUT_LENGTH = 4;

        /// <summary>
        /// データサイズの取りうる値のデフォルト範囲
        /// </summary>
        protected static readonly MILALIARange DATA_SIZE_DEFAULT_RANGE
            = new MILALIARange((uint)MILALIAConnectionDetailRangeDefine
                                  .DATA_SIZE_1.MIN,
                              (uint)MILALIAConnectionDetailRangeDefine
                                  .DATA_SIZE_1.MAX,
                              DISPLAY_FORMAT);

        /// <summary>
        /// 呼び出し元からデータサイズの値を取得するデリゲート
        /// </summary>
        public delegate UInt16 GetConnectionData(MILALIAConnectionData cData);

        /// <summary>
        /// 呼び出し元にデータサイズの値を反映するデリゲート
        /// </summary>
        public delegate void SetConnectionData(MILALIAConnectionData cData, UInt16 usData);

        /// <summary>
        /// Both delegates are set once by the constructor and have private setters, so derived rows
        /// cannot swap them later.
        /// </summary>
        private GetConnectionData getConnectionDataFunc { get; set; }

        private SetConnectionData setConnectionDataFunc { get; set; } 
        #endregion

        #region プロパティ
        /// <summary>
        /// 項目名を表示する文字列を取得する
        /// </summary>
        protected override string strItemName
        {
            get { return Properties.Resources.CONNECTION_DETAIL_NAME_DATA_SIZE; }
        }

        /// <summary>
        /// 単位を表示する文字列を取得する
        /// </summary>
        protected override string strItemUnit
        {
            get { return Properties.Resources.CONNECTION_DETAIL_UNIT_BYTE; }
        }

        /// <summary>
        /// 取りうる値の範囲
        /// </summary>
        protected Common.SOLNORIARange cRange { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">対象のDataGridView</param>
        /// <param name="in_getConnectionDataFunc">呼び出し元の値を取得するデリゲート</param>
        /// <param name="in_setConnectionDataFunc">呼び出し元に値を設定するデリゲート</param>
        protected MILALIAConnectionDetailRowDataSizeWithEDS(MILALIAConnectionDetailDataGridView cTarget,
                                                           GetConnectionData in_getConnectionDataFunc,
                                                           SetConnectionData in_setConnectionDataFunc)
            : base(cTarget, DATA_SIZE_MAX_INPUT_LENGTH)
        {
            // The delegates are stored as given. A null one only fails when OnCellValueChanged
            // calls it, and that exception is returned as SYSTEM_ERROR.
            this.getConnectionDataFunc = in_getConnectionDataFunc;
            this.setConnectionDataFunc = in_setConnectionDataFunc;
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// セルの値が変更された時のイベントハンドラ
        /// </summary>
        /// <param name="bChanged">値が変更されたかどうか</param>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            // Example: if the getter returns 8 and the cell reads "16", the setter receives 16 and
            // bChanged is true. A cell reading "8" leaves the data alone with bChanged false.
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

                // Comparing through the getter first avoids calling the setter, and reporting a
                // change, when the value is the same.
                if (this.getConnectionDataFunc(cCurrentConnectionData) != uiTargetValue)
                {
                    setConnectionDataFunc(cCurrentConnectionData, (ushort)uiTargetValue);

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
        #endregion

        #region private メソッド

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

                // Uses cRange as a derived row assigned it. This class itself only offers
                // DATA_SIZE_DEFAULT_RANGE as a ready range.
                return CheckAndNormalizationCell(strCheckTarget,
                                                 DATA_SIZE_MAX_INPUT_LENGTH,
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

                // Pasted text gets the same four-character limit as typed input. A non-success
                // result becomes SYSTEM_ERROR, and bBreak keeps what the base call set.
                uiResult = PasteToValue(strPasteText,
                                        DATA_SIZE_MAX_INPUT_LENGTH,
                                        cMessageViewer,
                                        out bBreak);

                if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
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
    }
}
