/*
 * Hosts the ladder comparison list view, a top panel with a data-check button, and a status strip
 * that stays hidden. User actions leave through hooks the owner supplies. A left double-click on a
 * row calls DoubleClickJump with the row index. Enter calls Jump on the owning control. The check
 * button raises OnClick. OnDisplaySwitchingChanged flips DisplaySwitchingOnlyDiff and, when
 * ApplyViewSetting is set, rebuilds the view with the selection state reset. Printing is handed on
 * to the list view.
 */
#region using

using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Comparison;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;


#endregion
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder
{
	/// <summary>
	///  ラダー比較結果画面表示
	/// </summary>
	public delegate void Jump( int index );

	/// <summary>
	///  表示切替
	/// </summary>
	public delegate void ViewSettingChange( );

	/// <summary>
	/// Ladderのプレゼンテーションクラス
	/// ラダー比較結果画面表示
	/// </summary>
	public partial class LDPresentation : Presentation
	{
		/// <summary>
		/// This class only stores and returns the value; others read and set it through
		/// ListVerifyDisplayed.
		/// </summary>
		private bool m_bListVerifyDisplayed; //!< データチェック状態保持

		#region プロパティ
		/// <summary>
		/// ラダー比較グリッド
		/// </summary>
		public LDComparisonListView ListView
		{
			get { return m_ldCompListView; }
		}

		/// <summary>
		/// ステータスラベル
		/// </summary>
		public ToolStripStatusLabel StatusLabel
		{
			get { return m_statusLabel; }
		}

		/// <summary>
		/// ステータスストリップ
		/// </summary>
		public ToolStrip StatusStrip
		{
			get { return m_statusStrip; }
		}

		/// <summary>
		/// display jump
		/// </summary>
		public Jump DoubleClickJump
		{
			// Set by the owner. The double-click handler invokes it directly with a zero-based row
			// position.
			get;
			set;
		}

		/// <summary>
		/// データチェックボタン
		/// </summary>
		public Button ToolListVerify
		{
			get { return btnToolListVerify; }
		}

		/// <summary>
		/// データチェック表示フラグ
		/// </summary>
		public bool ListVerifyDisplayed
		{
			get { return m_bListVerifyDisplayed; }
			set { m_bListVerifyDisplayed = value; }
		}

		/// <summary>
		/// 差分のみ表示フラグ
		/// </summary>
		public bool DisplaySwitchingOnlyDiff
		{
			// Starts false and is inverted on each call to OnDisplaySwitchingChanged.
			get;
			set;
		}

		/// <summary>
		/// Viewer switch method
		/// </summary>
		public ViewSettingChange ApplyViewSetting
		{
			// Invoked only when it is non-null, after the diff-only flag has been flipped.
			get;
			set;
		}
		#endregion

		#region 構築・破棄
		/// <summary>
		/// LDPresentation
		/// </summary>
		public LDPresentation()
		{
			// Designer初期化
			InitializeComponent();

			// 表示する必要がないのでステータスストリップは非表示
			m_statusStrip.Visible = false;

			// イベントハンドラ登録
			m_ldCompListView.KeyDown += ( sender, e ) => this.OnKeyDown( sender, e );

			m_ldCompListView.MouseDoubleClick += ( sender, e ) => this.OnMouseDoubleClick( sender, e );

			//	20130326 UNACT00105671 修正
			// イベントハンドラ登録
			// リストチェックボタンクリック
			btnToolListVerify.Click += ( sender, e ) => this.OnClick( e );

		}

		#endregion

		#region イベント発生処理
		/// <summary>
		/// ダブルクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMouseDoubleClick( object sender, MouseEventArgs e )
		{
			// Only the left button leads to a jump; right or middle double-clicks are ignored.
			if ( System.Windows.Forms.MouseButtons.Left == e.Button ) {
				// HitTest finds the row under the cursor. Item is null when the click lands on
				// empty space, such as below the last row, and then nothing happens.
				ListViewItem item = m_ldCompListView.HitTest( e.Location ).Item;
				if ( item != null ) {
					// Index is the row's zero-based position, so a double-click on the third row
					// passes 2.
					DoubleClickJump( item.Index );
				}
			}
		}

		/// <summary>
		/// ダブルクリック処理
		/// 20130217 VS2010切替対応
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnGridMouseDoubleClick( object sender, GridCellClickEventArgs e )
		{
			if ( System.Windows.Forms.MouseButtons.Left == e.MouseEventArgs.Button ) {
				ListViewItem selectedItem = null;
				//選択中の行を取得する
				foreach ( ListViewItem lview in m_ldCompListView.SelectedItemCache ) {
					// The loop has no break, so when several cached items are selected, the last
					// one in the cache wins.
					if ( lview.Selected ) {
						selectedItem = lview;
					}
				}

				if ( selectedItem != null ) {
					// The row text is read as a number and one is subtracted, so a row whose text
					// is "5" passes 4.
					DoubleClickJump( IntegerExtension.ToInt( selectedItem.Text ) - 1 );
				}
			}
		}
		/// <summary>
		/// キー処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnKeyDown( object sender, KeyEventArgs e )
		{
			//リターンキーの場合、ジャンプする
			if ( e.KeyData == Keys.Return ) {
				//ジャンプ処理を実行する
				(Control as IBaseControl).Jump();
			}
		}
		/// <summary>
		/// エディタへのジャンプ
		/// </summary>
		private void JumpEditor()
		{
			ListViewItem selectedItem = null;

			//選択中の行を取得する
			foreach ( ListViewItem lview in m_ldCompListView.SelectedItemCache ) {
				// As in the grid handler, the last selected item in the cache is the one kept.
				if ( lview.Selected ) {
					selectedItem = lview;
				}
			}

			if ( selectedItem != null ) {
				DoubleClickJump( IntegerExtension.ToInt( selectedItem.Text ) - 1 );
			}
		}


		/// <summary>
		/// 同一アドレスのみ表示(チェックボタン切り替え操作)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnDisplaySwitchingChanged( System.Object sender, System.EventArgs e )
		{
			// The flag is flipped before the null check, so it changes even when no view-setting
			// hook is attached.
			DisplaySwitchingOnlyDiff = !DisplaySwitchingOnlyDiff;

			if ( ApplyViewSetting != null ) {
				// The selection cache is cleared before the view is rebuilt, so items from the
				// previous list are not kept as selected.
				m_ldCompListView.SelectedItemCache.Clear();
				ApplyViewSetting();

				//	現在の選択状態情報をクリアする
				m_ldCompListView.LastSelectedIndices = new System.Collections.Generic.List<int>();
			}
		}
		#endregion

		#region プリント履歴対応
		/// <summary>
		/// Print対応
		/// GXW3版のプリント処理対応のため修正
		/// </summary>
		/// <param name="gxw3PrintDocument">IPrintDocument</param>
		/// <returns>PrintDocument</returns>
		public PrintDocument GetPrintDocument( IPrintDocument gxw3PrintDocument )
		{
			// Printing uses the list view's own document, built from the supplied application
			// print document.
			return ListView.GetPrintDocument( gxw3PrintDocument );
		}
		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// リソースの解放<br></br>
		/// </summary>
		/// <param name="disposing">対象資源の破棄状態</param>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base class is
			// called in both cases.
			if ( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion
	}
}
