/*
 * Renders a selected range of a ladder block into a bitmap. The caller fills a
 * SelectionInfoForImageClip and passes it to InitializeEditor. That method opens the editor on the
 * element, keeps a private copy of the selection, and resizes the control to the selection plus
 * its frame. Factory overrides supply image-clip grid, model and cell types and route model open
 * and close to the image-clip model manager calls, while the monitoring, callback and timer hooks
 * do nothing. CaptureEditor then asks the active grid pane to draw the stored selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	///
	/// 選択情報をイメージ張り付け用のコントロールに伝えるクラス
	///
	public class SelectionInfoForImageClip
	{
		///
		/// 選択範囲の高さを取得・設定します
		///
		public int SelectRangeHeight{get;set;}

		///
		/// 選択範囲の幅を取得・設定します
		///
		public int SelectRangeWidth { get; set; }

		///
		/// 選択範囲の始点の行を取得・設定します
		///
		public int TopRowIndex { get; set; }

		///
		/// 選択範囲の終点の行を取得・設定します
		///
		public int BottomRowIndex { get; set; }

		///
		/// 選択範囲の始点の列を取得・設定します
		///
		public int LeftColIndex { get; set; }

		///
		/// 選択範囲の終点の列を取得・設定します
		///
		public int RightColIndex { get; set; }

		///
		/// 行選択状態かどうかを取得・設定します
		///
		public bool IsRowSelect { get; set; }

		///
		/// エラーの画像を貼り付ける際のエラーの行番目を取得・設定します
		///
		public int ErrRowIndex { get; set; }

		///
		/// エラーの画像を貼り付ける際のエラーの列番目を取得・設定します
		///
		public int ErrColIndex { get; set; }

		///
		/// 保持しているパラメータの初期化を行います
		///
		public SelectionInfoForImageClip()
		{
		}

		///
		/// 保持しているパラメータの初期化を行います
		///
		/// コピー元
		public SelectionInfoForImageClip(SelectionInfoForImageClip source)
		{
			// Every property is copied value by value, so later changes to the source do not
			// affect this instance.
			this.SelectRangeHeight = source.SelectRangeHeight;
			this.SelectRangeWidth = source.SelectRangeWidth;
			this.TopRowIndex = source.TopRowIndex;
			this.BottomRowIndex = source.BottomRowIndex;
			this.LeftColIndex = source.LeftColIndex;
			this.RightColIndex = source.RightColIndex;
			this.IsRowSelect = source.IsRowSelect;
			this.ErrRowIndex = source.ErrRowIndex;
			this.ErrColIndex = source.ErrColIndex;
		}
	}
	
	///
	/// 画像張り付けコントロール
	///
	public class LDEditorControlImageClip : LDEditorControl
	{
		/// <summary>
		/// This is a private copy of the selection, set by InitializeEditor. CaptureEditor passes
		/// it on, so InitializeEditor must have been called first.
		/// </summary>
		private SelectionInfoForImageClip m_SelectionInfo;

		///
		/// 画像張り付けコントロールを初期化します
		///
		public LDEditorControlImageClip()
		{
		}

		///
		/// ラダーブロックを画像に貼り付ける用に初期化を行います
		///
		public void InitializeEditor(ulong ulElemId, SelectionInfoForImageClip selectionInfo)
		{
			base.IntializeEditor(ulElemId, true);
			// The copy must be stored before AdjustmentControlSize runs, because that method reads
			// the selection size and the row-select flag.
			m_SelectionInfo = new SelectionInfoForImageClip(selectionInfo);
			AdjustmentControlSize();
		}

		protected override LDEditorGridControl  _CreateInstance_LDEditorGridControl()
		{
			return new LDEditorGridControlImageClip();
		}

		protected override LDEditorGridModel  _CreateInstance_LDEditorGridModel()
		{
			return new LDEditorGridModelImageClip();
		}

		internal override LDEditorGridStaticCellModel _CreateInstance_LDEditorGridStaticCellRenderer(GridModel grid, LDEditorGridModel model)
		{
			return new LDEditorGridStaticCellModelImageClip(grid, model);
		}

		protected override void _ModelManager_OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
		{
			ModelManager.GetModelManager().OpenModelImageClip(bodyId, viewId, platformAdapter, firstOpen);
		}

		protected override void _ModelManager_CloseModel(ulong bodyId, bool commit)
		{
			ModelManager.GetModelManager().CloseModelImageClip(bodyId, commit);
		}

		protected override void _ModelManager_CloseModel(ulong bodyId, Id viewId)
		{
			ModelManager.GetModelManager().CloseModelImageClip(bodyId, viewId);
		}

		// ラッチ対応 start
		protected override ulong _SetMonitorStatusCallBack(CallBack callBack)
		{
			// Returns 0 without registering the callback, so this control receives no monitor
			// status updates.
			return 0;
		}
		// ラッチ対応 end

		///
		///項目名の都合でこの名前だが、カラム幅のみを設定する。
		///
		protected override void SetColsWidth()
		{
			var work = this.GetColWidth();
			ModelManager.GetModelManager().SetViewColsWidthToViewModelsImageClip(work.ToArray());
		}

		// ラッチ対応 start
		internal override void SetEntityCallBack()
		{
			//有り得ない処理
		}
		// ラッチ対応 end

		// ラッチ対応 start
		///
		///ビューモデル更新時の処理は行いません。
		///
		internal override void OnUpdateViewModel(object sender, EventArgs e)
		{
			//有り得ない処理
		}
		// ラッチ対応 end

		///
		///ステップ番号表示状態の点滅処理
		///
		/// 起動されたイベント
		/// イベントデータ
		protected override void OnDisplayStepNoTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			//意味がない処理なので何もしない
		}

		///
		/// タイマを取得に合わせて、カレントステップ実行処理を表示する
		///
		public override void OnIstControlTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			//意味がない処理なので何もしない
		}

		///
		/// FB入出力情報表示ダイアログの更新を行う
		///
		public override void OnFBPropertyWindowTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			//意味がない処理なので何もしない
		}

		///
		/// エディタをキャプチャして返します
		///
		/// ラダーブロックのエディタのイメージ
		public Bitmap CaptureEditor()
		{
			// Throws a programming error when the active pane is not an image-clip grid, because
			// only that grid type can capture.
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControlImageClip))
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			
			//グリッドコントロールにキャプチャを依頼する。
			return (this.m_splitterControl.ActivePane as LDEditorGridControlImageClip).CaptureEditor(m_SelectionInfo);
		}

		///
		/// コントロールのサイズ調整を行います
		///
		private void AdjustmentControlSize()
		{
			// Like CaptureEditor, this needs the active pane to be an image-clip grid and throws a
			// programming error otherwise.
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControlImageClip))
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			LDEditorGridControlImageClip gridControl = this.m_splitterControl.ActivePane as LDEditorGridControlImageClip;
			
			Size decorationSize = new Size();
			//高さ追加分(枠)を求める
			decorationSize.Height = Height - gridControl.Height;
			if (0 > decorationSize.Height)
			{
				decorationSize.Height = 0;
			}
			//幅追加分(枠)を求める
			decorationSize.Width = Width - gridControl.Width;
			if (0 > decorationSize.Width)
			{
				decorationSize.Width = 0;
			}

			// サイズ調整
			Height = decorationSize.Height + this.m_SelectionInfo.SelectRangeHeight;
			Width = decorationSize.Width + this.m_SelectionInfo.SelectRangeWidth;

			// 選択範囲の状態により、ヘッダの表示の有無を行う。
			if (!this.m_SelectionInfo.IsRowSelect)
			{
				gridControl.ShowColumnHeaders = false;
				gridControl.ShowRowHeaders = false;
			}
		}
	}
}
