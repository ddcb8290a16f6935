/*
 * Gives the ladder editor control a register-watch variant. Its two factory methods supply the
 * watch-register grid control and grid model. Opening and closing a model go to the ModelManager's
 * watch-register methods. Monitor-status callback setup, the step-number, IST and FB property
 * timers, entity callback setup and view-model updates are overridden to do nothing, so none of
 * the base behaviour for them runs here. The one added method hands batch watch-registration
 * parameter building to the active splitter pane.
 */
using System;
using System.Windows.Forms;
using System.Timers;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// 登録簿ウォッチ拡張機能用のLDEditorControl
	/// </summary>
	public class LDEditorControlWatchRegister : LDEditorControl
	{

		#region Constructor/Finalizer

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LDEditorControlWatchRegister()
		{
		}

		#endregion


		#region Factory Method

		/// <summary>
		/// LDEditorGridControlを生成する
		/// </summary>
		protected override LDEditorGridControl _CreateInstance_LDEditorGridControl()
		{
			// Must stay paired with the model factory below, since the batch-registration method
			// casts the active pane to this grid control type.
			return new LDEditorGridControlWatchRegister();
		}

		/// <summary>
		/// LDEditorGridModelを生成する
		/// </summary>
		protected override LDEditorGridModel _CreateInstance_LDEditorGridModel()
		{
			// The model created here is the watch-register counterpart of the grid control made
			// above.
			return new LDEditorGridModelWatchRegister();
		}

		#endregion


		#region Override Method - ModelManager

		/// <summary>
		/// LDEditorGridModelオープン時の処理
		/// </summary>
		protected override void _ModelManager_OpenModel( ulong bodyId, Mileria.GXW3.Domain.Managed.Lang.Id viewId, PlatformAdapter platformAdapter, bool firstOpen )
		{
			// Opening goes through the watch-register entry of the shared ModelManager instead of
			// the base open path.
			ModelManager.GetModelManager().OpenModelWatchRegister( bodyId, viewId, platformAdapter, firstOpen );
		}

		/// <summary>
		/// LDEditorGridModelクローズ時の処理
		/// </summary>
		protected override void _ModelManager_CloseModel( ulong bodyId, bool commit )
		{
			// This overload closes by body id and passes the commit flag on.
			ModelManager.GetModelManager().CloseModelWatchRegister( bodyId, commit );
		}

		/// <summary>
		/// LDEditorGridModelクローズ時の処理
		/// </summary>
		protected override void _ModelManager_CloseModel( ulong bodyId, Mileria.GXW3.Domain.Managed.Lang.Id viewId )
		{
			// This overload closes one view of the body, identified by view id, with no commit
			// flag.
			ModelManager.GetModelManager().CloseModelWatchRegister( bodyId, viewId );
		}

		#endregion

		#region Override Method - Monitor

		/// <summary>
		/// プログラムモニタ状態変更コールバックの設定
		/// </summary>
		protected override ulong _SetMonitorStatusCallBack(CallBack callBack)
		{
			// Returns 0 without keeping the callback, so no monitor-status notifications are
			// registered for this control.
			return 0;
		}

		#endregion

		#region Event Handler

		/// <summary>
		/// ステップ番号tmピックアップタイマのタイムアウト
		/// </summary>
		protected override void OnDisplayStepNoTimerElapsed( object sender, ElapsedEventArgs e )
		{
		}

		/// <summary>
		/// IstControlTimer割り込み処理.
		/// </summary>
		/// <param name="sender">IstControlTimer</param>
		/// <param name="e">無し</param>
		public override void OnIstControlTimerElapsed( object sender, ElapsedEventArgs e )
		{

		}

		/// <summary>
		/// FBPropertyWindowTimer割り込み処理.
		/// </summary>
		/// <param name="sender">FBPropertyWindowTimer</param>
		/// <param name="e">無し</param>
		public override void OnFBPropertyWindowTimerElapsed(object sender, ElapsedEventArgs e)
		{

		}

		#endregion

		#region Callback method

		/// <summary>
		/// Entity起動時にコールバックを設定する
		/// </summary>
		internal override void SetEntityCallBack()
		{
		}


		/// <summary>
		/// モデルの要素変更イベントの処理
		/// </summary>
		internal override void OnUpdateViewModel( Object sender, EventArgs e )
		{
		}
		#endregion

		/// <summary>
		/// 一括登録用にレジストウォッチ登録コマンド用のパラメータを作成する
		/// </summary>
		/// <param name="param">レジストウォッチ登録コマンド用のパラメータ</param>
		internal void CreateRegistWatchCommandParamForBacthRegist( RegistWatchCommandParam param )
		{
			// The active pane must be the watch-register grid control, because the cast below
			// depends on it.
			if( m_splitterControl.ActivePane is LDEditorGridControlWatchRegister == false ) {
				// Any other pane type is reported as a programming error instead of failing at the
				// cast.
				throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
			}

			((LDEditorGridControlWatchRegister)m_splitterControl.ActivePane).CreateRegistWatchCommandParamForBacthRegist( param );
		}

	}
}
