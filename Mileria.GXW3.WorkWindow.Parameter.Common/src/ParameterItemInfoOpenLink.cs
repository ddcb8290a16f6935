/*
 * Two link items. ParameterItemInfoOpenLink passes showing, the default check and the status check
 * to its parts editor. An editor that implements IAvailabilityConfirmation can block its own sub
 * window. ParameterItemInfoConfirmLink inherits all of that and changes only the fixed display
 * string, from ID10013 to ID10018.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// オープンリンクパラメータ項目
	/// </summary>
	public class ParameterItemInfoOpenLink : ParameterItemInfoLink
	{
		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoOpenLink(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
		}

        #region オーバーライドメソッド。
        
		/// <summary>
		/// 編集画面を開く
		/// </summary>
		/// <param "ParentControl">親フォームウインドウ親子</param>
        public override  void ShowLinkEditor( Control ParentControl )
		{
			// Null stays null through the cast and is rejected by PreCheckShowLinkEditor.
			IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			if( false == PreCheckShowLinkEditor() )
			{
				return;		// 処理終了
			}

			// クローン有りで有効判定が必要な場合の処理を追加
			IAvailabilityConfirmation AvailCtrl = LinkEditor as IAvailabilityConfirmation;
			// The availability test applies only to editors implementing
			// IAvailabilityConfirmation; others are always shown. If IsAvailable returns false, no
			// window opens.
			if( null != AvailCtrl && !AvailCtrl.IsAvailable() )
			{
				// サブエディタは起動しない
				return;
			}

			// Shown with m_EditorContainer; ParentControl is not used.
			PartsEditorCtrl.ShowSubWindow( m_EditorContainer );        
		}

		/// <summary>
		/// リンクエディタ表示前のチェック処理（処理共通化されているため、仮想化せずこちらに実装）
		/// </summary>
		/// <returns>True：リンクエディタ表示OK／False：リンクエディタ表示NG</returns>
		protected override bool PreCheckShowLinkEditor()
		{
			// Only null is tested.
			IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			if( null == PartsEditorCtrl )
			{
				return false;		// 処理終了
			}

			// A non-null editor passes.
			return true;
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
			// Null passes through the cast and is handled just below.
			IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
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
			// A missing editor is handled just below.
			IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			if(null == PartsEditorCtrl)
			{
				// A status of 0 is returned when there is no editor.
				return 0;	// OKを返却して、リンクエディタのない設定の無効処理の対応
			}
			// The editor's status is returned, with true passed.
			return PartsEditorCtrl.CheckDataStatus( true );
        }
        #endregion
	}
	/// <summary>
	/// 確認用オープンリンクパラメータ項目（特殊仕様部品の確認設定）
	/// </summary>
	public class ParameterItemInfoConfirmLink : ParameterItemInfoOpenLink
    {
		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoConfirmLink(EventTransfer EventTransferInstance)
			: base(EventTransferInstance)
        {
		}

		/// <summary>
		/// 文字列取得
		/// </summary>
		/// <param name="szEditValue">文字列格納用アドレス</param>
		/// <returns>なし</returns>
		public override void GetValueString( ref string szString )
		{
			// This override is the only behaviour ParameterItemInfoConfirmLink changes.
			szString = StringResource.Instance.GetString( GXW3StringID.ID10018);
		}
	}
}
