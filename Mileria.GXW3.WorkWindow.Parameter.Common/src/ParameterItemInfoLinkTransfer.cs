/*
 * Link parameter item whose value lives entirely in a parts editor control held in LinkEditor. The
 * cell always shows the fixed resource string ID10013. The default check and status check are
 * passed to the editor with true. When no editor exists, the item counts as default and its status
 * as 0. TerminateItem ends the editor through the link-transfer interface and then disposes it.
 */
using System;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms;


namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// リンクパラメータ項目
	/// </summary>
	public class ParameterItemInfoLinkTransfer : ParameterItemInfoLink
	{
		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoLinkTransfer(EventTransfer EventTransferInstance)
			: base(EventTransferInstance)
        {

		}

        #region オーバーライドメソッド。
        /// <summary>
        /// 終了処理
        /// </summary>
        public override void TerminateItem()
        {
            // The "as" cast yields null both for a missing editor and for one without the
            // link-transfer interface.
            IPartsEditorLinkTransferControl PartsEditorCtrl = LinkEditor as IPartsEditorLinkTransferControl;
			// In either case the method returns without terminating or disposing anything.
			if (null == PartsEditorCtrl)
			{
				return;
			}
			// The editor is terminated before it is disposed.
			PartsEditorCtrl.TerminateControl();

			// After the check above, LinkEditor is non-null here.
			if (null == LinkEditor)
			{
				return;
			}
			// Clearing the reference afterwards makes later calls see no editor, so IsDefaultValue
			// returns true and CheckDataStatus returns 0.
			LinkEditor.Dispose();
			LinkEditor = null;
        }

		/// <summary>
		/// 編集画面を開く
		/// </summary>
		/// <param "ParentControl">親フォームウインドウ親子</param>
		public override void ShowLinkEditor( Control ParentControl )
		{
			// A null editor gives null here, and PreCheckShowLinkEditor stops before it is used.
			IPartsEditorControl PartsEditorCtrl = LinkEditor as IPartsEditorControl;
			if( false == PreCheckShowLinkEditor() )
			{
				return;
			}

			// The sub window is shown with m_EditorContainer; ParentControl is not used.
			PartsEditorCtrl.ShowSubWindow( m_EditorContainer );        
		}

		/// <summary>
		/// リンクエディタ表示前のチェック処理（処理共通化されているため、仮想化せずこちらに実装）
		/// </summary>
		/// <returns>True：リンクエディタ表示OK／False：リンクエディタ表示NG</returns>
		protected override bool PreCheckShowLinkEditor()
		{
            // The check is only for null; any other condition is up to the caller.
            IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			if( null == PartsEditorCtrl )
			{
				return false;		// 処理終了
			}

			// A non-null editor is enough to allow showing it.
			return true;
		}

		/// <summary>
		/// 文字列取得
		/// </summary>
		/// <param name="szEditValue">文字列格納用アドレス</param>
		/// <returns>なし</returns>
		public override void GetValueString( ref string szString )
		{
			// The text is the same whatever the editor holds.
			szString = StringResource.Instance.GetString( GXW3StringID.ID10013);
		}
        

		/// <summary>
		/// 設定情報のデフォルト取得処理
		/// </summary>
		/// <returns>true：デフォルト値、false：デフォルト値以外</returns>
		public override bool IsDefaultValue()
        {
			// Also null when the editor does not implement IPartsEditorControl.
			IPartsEditorControl PartsEditorCtrl = LinkEditor as IPartsEditorControl;
			if(null == PartsEditorCtrl)
			{
				// No editor counts as the default value.
				return true;	// デフォルトの設定。
			}
			// The editor decides; true is always passed.
			return PartsEditorCtrl.IsDefaultValue( true );
        }

        /// <summary>
        /// 編集対象情報の基本チェック取得
        /// </summary>
        /// <returns>取得処理</returns>
        public override UInt16 CheckDataStatus()
        {
			IPartsEditorControl PartsEditorCtrl = LinkEditor as IPartsEditorControl;
			if(null == PartsEditorCtrl)
			{
				// A status of 0 is returned for items that have no editor.
				return 0;	// OKを返却して、リンクエディタのない設定の無効処理の対応
			}
			return PartsEditorCtrl.CheckDataStatus( true );
        }
        #endregion
	}
}
