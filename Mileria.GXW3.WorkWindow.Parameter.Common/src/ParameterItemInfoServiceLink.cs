/*
 * Service link parameter item. Showing, the default check, the status check and binary data are
 * all passed to the parts editor in LinkEditor. When no editor exists, each call falls back to a
 * fixed result or does nothing. The cell always shows resource string ID10013.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// サービスリンクパラメータ項目
	/// </summary>
	public class ParameterItemInfoServiceLink : ParameterItemInfoLink
	{
		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoServiceLink(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
		}

        #region オーバーライドメソッド。
        /// <summary>
        /// 編集画面を開く
        /// </summary>
        /// <param "ParentControl">親フォームウインドウ親子</param>
		public override void ShowLinkEditor( Control ParentControl )
		{
            // The "as" cast also yields null for an editor without IPartsEditorControl.
            IPartsEditorControl PartsEditorCtrl = LinkEditor as IPartsEditorControl;
			// No editor means no window is shown.
			if(null == PartsEditorCtrl)
			{
				// Returns without showing anything.
				return;
			}
			// Unlike the other link items, this one shows the window with ParentControl rather
			// than m_EditorContainer and skips PreCheckShowLinkEditor.
			PartsEditorCtrl.ShowSubWindow( ParentControl );        
		}

        /// <summary>
        /// 文字列取得
        /// </summary>
        /// <param name="szEditValue">文字列格納用アドレス</param>
        /// <returns>なし</returns>
		public override void GetValueString( ref string szString )
		{
			// The same fixed text is shown for any editor state.
			szString = StringResource.Instance.GetString( GXW3StringID.ID10013);
		}
        
        /// <summary>
        /// 設定情報のデフォルト取得処理
        /// </summary>
        /// <returns>true：デフォルト値、false：デフォルト値以外</returns>
		public override bool IsDefaultValue()
        {
			// Null when there is no suitable editor.
			IPartsEditorControl PartsEditorCtrl = LinkEditor as IPartsEditorControl;
			if(null == PartsEditorCtrl)
			{
				// No editor counts as the default.
				return true;	// デフォルトの設定。
			}
			// The editor decides, with true passed.
			return PartsEditorCtrl.IsDefaultValue( true );
        }

        /// <summary>
        /// 編集対象情報の基本チェック取得
        /// </summary>
        /// <returns>取得処理</returns>
        public override UInt16 CheckDataStatus()
        {
			// Null when there is no suitable editor.
			IPartsEditorControl PartsEditorCtrl = LinkEditor as IPartsEditorControl;
			if(null == PartsEditorCtrl)
			{
				// A status of 0 is returned when there is no editor.
				return 0;	// OKを返却して、リンクエディタのない設定の無効処理の対応
			}
			// The editor's status is returned, with true passed.
			return PartsEditorCtrl.CheckDataStatus( true );
        }

        /// <summary>
        /// バイナリ情報をParameterLibraryが利用できるコンポーネントに渡します。
        /// </summary>
        /// <param name="binary">バイナリデータ。</param>
        /// <param name="dwBinarySize">バイナリサイズ</param>
        public override void SetBinaryData(ref Byte[] binary, UInt32 dwBinarySize)
        {
            // Null when there is no suitable editor.
            IPartsEditorControl PartsEditorCtrl = LinkEditor as IPartsEditorControl;

            // Without an editor the binary data is dropped.
            if(null == PartsEditorCtrl)
			{
				// Returns without forwarding the data.
				return;
			}
			// The array and its size are forwarded unchanged.
			PartsEditorCtrl.SetBinaryData( ref binary, dwBinarySize );
        }
        #endregion
	}
}
