/*
 * Parameter item made of several links. It keeps its own parts editor control instead of deriving
 * from ParameterItemInfoLink. Showing, restoring defaults, the default check and the status check
 * are all passed to that editor, with fixed fallbacks when none is set. Restoring defaults returns
 * the editor's OperationData inside EdittingData, not before/after strings.
 */
using System;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// 複数リンクパラメータ項目
	/// </summary>
	public class ParameterItemInfoMultiLink : ParameterItemInfo
	{
		/// <summary>
		/// パーツエディタ
		/// </summary>
		private System.Windows.Forms.UserControl m_PartsEditorCtrl;

		/// <summary>
		/// コンストラクタ。
        /// </summary>
        /// <param name="EventTransferInstance">受け渡しクラスのインスタンス</param>
		public ParameterItemInfoMultiLink(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
		}

        #region オーバーライドメソッド。

		/// <summary>
		/// リンクエディタパーツコントロール取得／設定
		/// </summary>
		public System.Windows.Forms.UserControl LinkEditor
		{
			// Returns whatever control was last assigned, possibly null.
			get { return m_PartsEditorCtrl; }
			// Assigning replaces the reference only; the previous control is neither terminated
			// nor disposed here.
			set { m_PartsEditorCtrl  = value; }
		}
        
		/// <summary>
		/// 編集画面を開く
		/// </summary>
		/// <param "ParentControl">親フォームウインドウ親子</param>
		public override void ShowLinkEditor( Control ParentControl )
		{
            // Null passes through the cast, and PreCheckShowLinkEditor rejects it below.
            IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			// リンクエディタ表示前のチェック処理（処理共通化されているため、仮想化せずこちらに実装）（実質、null検査）
			if( false == PreCheckShowLinkEditor() )
			{
				return;		// 処理終了
			}

			// Shown with m_EditorContainer; ParentControl is not used.
			PartsEditorCtrl.ShowSubWindow( m_EditorContainer );        
		}

		/// <summary>
		/// リンクエディタ表示前のチェック処理（処理共通化されているため、仮想化せずこちらに実装）
		/// </summary>
		/// <returns></returns>
		protected bool PreCheckShowLinkEditor()
		{
            // Only null is tested.
            IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			if( null == PartsEditorCtrl )
			{
				return false;		// 処理終了
			}

			// Any non-null editor passes.
			return true;
		}

		/// <summary>
		/// デフォルト設定値に戻す
		/// </summary>
		/// <returns>編集戻り値</returns>
		public override EdittingData RestoreDefaultValue()
		{
			// A new EdittingData with no Col/Row set is the result when nothing is restored.
			EdittingData ResultData = new EdittingData();
            // The editor must implement IPartsEditorMultiLinkControl; a null editor gives null and
            // an empty result.
            IPartsEditorMultiLinkControl PartsEditorCtrl = (IPartsEditorMultiLinkControl)LinkEditor;
			if (null == PartsEditorCtrl)
			{
				// A missing editor returns the empty result.
				return ResultData;
			}
			
			// The editor fills OpData through the ref argument.
			OperationData OpData = new OperationData();
			// ItemID tells the editor which item to reset.
			if (PartsEditorCtrl.RestoreDefaultValue(ref OpData, ItemID) == true)
			{
				// The cell position is filled only when the editor reports that it restored
				// something.
				ResultData.Col = DispCol;
				ResultData.Row = DispRow;
				// The operation data carries what the editor changed, in place of BeforeString and
				// AfterString.
				ResultData.LinkOperationData = OpData;
			}

			// Col and Row are set only if the editor restored something.
			return ResultData;
		}        

		/// <summary>
		/// 文字列取得
		/// </summary>
		/// <param name="szEditValue">文字列格納用アドレス</param>
		/// <returns>なし</returns>
		public override void GetValueString( ref string szString )
		{
			// The same fixed resource string is shown for any editor state.
			szString = StringResource.Instance.GetString( GXW3StringID.ID10013);
		}

		/// <summary>
		/// 設定情報のデフォルト取得処理
		/// </summary>
		/// <returns>true：デフォルト値、false：デフォルト値以外</returns>
		public override bool IsDefaultValue()
        {
			// パーツエディタの設定情報のデフォルト取得処理
			IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			// No editor counts as the default value.
			if(null == PartsEditorCtrl)
			{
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
			// パーツエディタの編集対象情報の基本チェック取得
			IPartsEditorControl PartsEditorCtrl = (IPartsEditorControl)LinkEditor;
			// A status of 0 is returned when there is no editor.
			if(null == PartsEditorCtrl)
			{
				return 0;	// OKを返却して、リンクエディタのない設定の無効処理の対応
			}
			// The editor's status is returned, with true passed.
			return PartsEditorCtrl.CheckDataStatus( true );
        }
        #endregion
	}
}
