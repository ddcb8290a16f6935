/*
 * A read-only comparison view of the ladder IST editor control, built through base(true). It
 * relays mouse-wheel events from the inner edit control to its own OnMouseWheel. After a
 * successful base initialization it hides the scroll bars and error marks. It forces read-only,
 * non-comment mode whatever mode is requested. Restoring saved editing settings and outline
 * initialization are overridden to do nothing, and on finalize the outline state is pushed to the
 * edit control before base cleanup.
 */
using Mileria.TextEditCtrl;
using Mileria.GXW3.WorkWindow.Program.ST.View;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// 比較表示用エディタコントロールクラス
	/// </summary>
	public class LDIstEditorControlComparison : LDIstEditorControl
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LDIstEditorControlComparison() : base( true )
		{
			// Wheel input lands on the inner EditCtrl, so it is relayed here to let this control's
			// OnMouseWheel see it as well.
			EditCtrl.MouseWheel += new MouseEventHandler( delegate( object o, MouseEventArgs e ){ OnMouseWheel( e ); } );
		}
		/// <summary>
		/// Win_TextEditCtrlのInitializeEditor
		/// </summary>
		/// <param name="elementID">選択したプログラム要素ID</param>
		/// <returns>true:成功 false:失敗</returns>
		public override bool InitializeEditor( ulong elementID )
		{
			bool ret = base.InitializeEditor( elementID );
			// View adjustments run only when base initialization succeeded; a false result is
			// returned unchanged.
			if( ret )
			{
				// 縦横スクロールバー消去
				EditCtrl.HideScrollBar( ViewColumn.MainView );
				// エラーマーク消去
				EditCtrl.SetErrorVisible( false, ViewColumn.MainView );
			}
			return ret;
		}
		/// <summary>
		/// エディタの終了処理
		/// </summary>
		public override void FinalizeEditor()
		{
			// The current outline visibility is written to the edit control before
			// base.FinalizeEditor runs its cleanup.
			EditCtrl.SetShowOutline( IsShowOutline(), ViewColumn.MainView );
			base.FinalizeEditor();
		}

		/// <summary>
		/// ビューの設定を復元する
		/// </summary>
		protected override void RestoreEditingSettings()
		{
		}

		/// <summary>
		/// アウトライン描画初期化
		/// </summary>
		/// <param name="bShow">false:アウトラインを表示しない</param>
		protected override void  _InitializeViewSub_TextEditCtrl_SetShowOutline(bool bShow)
		{
		}


		/// <summary>
		/// ユーザーモードを設定するメソッド<br/>
		/// 比較編集・離線回路編集の場合に使用する
		/// </summary>
		/// <param name="mode">PROGRAMMODEの種類</param>
		/// <param name="isMonitoring">true:モニタ中 false:モニタ中には無い</param>
		public override void SetLadderEditMode( LD_MODE_TYPE mode, bool isMonitoring )
		{
			// Both mode and isMonitoring are ignored: this view always ends up read-only with
			// comment editing off.
			SetMode( ST.View.StEditorControl.EditorMode.ReadOnly, true );
			SetMode( ST.View.StEditorControl.EditorMode.Comment, false );
		}
	}
}
