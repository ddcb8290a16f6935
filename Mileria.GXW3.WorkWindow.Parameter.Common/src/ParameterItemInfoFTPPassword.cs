/*
 * Specializes the string item for a password. Before each row update it reloads the stored text
 * from the entity into the base item, and it puts nothing on the clipboard for a valid item.
 */
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// FTPパスワードを扱うパラメータ項目情報クラスです。
    /// </summary>
    public class ParameterItemInfoFTPPassword : ParameterItemInfoString
    {
        #region メンバ変数
        #endregion

        #region コンストラクタ

        // コンストラクタ
        public ParameterItemInfoFTPPassword( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 行を入力値に応じて更新する前処理をします。
        /// </summary>
        /// <returns>入力が壊れているか否かを表す真偽値</returns>
        public override bool ApplyEditValue()
        {
            // マスク文字列への置き換え
            string szWord = string.Empty;
            // The read's result code is ignored, so the base item receives whatever szWord holds
            // afterwards, starting from empty.
            m_EntityAccessor.GetEditingValue_String( NodeID, ref szWord );
            // This must run before base.ApplyEditValue so that the update works on the text just
            // read.
            base.SetValueString(szWord);

            return base.ApplyEditValue();
        }
        /// <summary>
        /// 項目値をクリップボードに入れる文字列を取得します。
        /// </summary>
        /// <returns>クリップボード文字列</returns>
        public override string GetClipString()
        {
            // 項目が禁止なら禁止文字列（違うかも…）
            if( ItemValid == false && InvalidValue != "" )
            {
                return InvalidValue;
            }
            // A valid item yields an empty clip string, so the password is not copied.
            return string.Empty;
        }
        #endregion
    }
}
