using System.Windows.Forms;
using System.Drawing.Printing;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユーザー設定世代番号制御クラス。印刷用
    /// </summary>
    public class UserDefinedSettingControlPrint : UserDefinedSettingControl
    {
        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント伝達クラスのインスタンス</param>
        /// <remarks>
        /// デフォルトのコンストラクタが呼ばれることはありませんので、定義しない。
        /// </remarks>
        public UserDefinedSettingControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }
        #endregion

        /// <summary>
        /// リンクエディタの印刷用ドキュメントを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">リンクエディタの表示パターン情報構造体</param>
        /// <param name="ParentControl">親コントロール</param>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 何もしない
            return null;
        }
    }
}
