/*
 * Changes the ladder editor's string font size and lays the grid out again. When auto font scaling
 * is on, the displayed size is the requested size multiplied by the current display scale
 * percentage. In either case, the unscaled size, truncated to an integer, is given to the platform
 * adapter. Row heights are then recomputed, the row height cache is cleared, and the grid is
 * zoomed to fit when auto scaling is enabled, before a final refresh.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// フォントサイズ変更コマンド
    /// </summary>
    class LDEditorSetFontSize : Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF.ISetFontSize
    {
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorSetFontSize(Syncfusion.Windows.Forms.Grid.GridControl control, LDEditorGridModel model)
        {
            this.GridControl = control;
            this.EditorGridModel = model;
        }
        #endregion コンストラクタ/デストラクタ

        #region プロパティ
        /// <summary>
        /// グリッドコントロール
        /// </summary>
        internal Syncfusion.Windows.Forms.Grid.GridControl GridControl { get; private set; }

        /// <summary>
        /// グリッドモデル
        /// </summary>
        internal LDEditorGridModel EditorGridModel { get; private set; }
        #endregion プロパティ

        #region ISetFontSize メンバ

        /// <summary>
        /// フォントサイズの変更
        /// </summary>
        /// <param name="fontsize">フォントサイズ</param>
        public void SetFont(float fontsize)
        {
            // Both the grid and the model are required. Without either one, the call returns
            // silently.
            if (this.GridControl == null || this.EditorGridModel == null)
            {
                return;
            }

            // For example, font size 10 at Scale 150 is displayed at 10 * 150 / 100 = 15.
            if (this.EditorGridModel.PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize)
            {
                //倍率の調整を行う
                this.EditorGridModel.FontColor.StringFontSize = fontsize * this.EditorGridModel.Scale / 100.0f;
            }
            else
            {
                this.EditorGridModel.FontColor.StringFontSize = fontsize;
            }

            // The cast truncates, so a requested size of 10.5 reaches the adapter as 10, and auto
            // scaling never affects this value.
            this.EditorGridModel.PlatformAdapter.SetFontSize((int)fontsize, false);

            // The order is: the new size is stored in the model and the adapter first, then row
            // heights are updated, then the cache is cleared, then the grid zooms to fit and
            // refreshes.
            this.EditorGridModel.UpdateRowHeight();

            // 行高キャッシュを全削除する。(フォント変更に伴う行高の再計算をおこなわせるため)
            this.EditorGridModel.RowHeightDictionary.Clear();

            // ラダーオプションで「エディタ表示倍率自動調整有効」が設定されている場合、ウィンドウ幅にフィットして再描画
            if (this.EditorGridModel != null && this.EditorGridModel.PlatformAdapter != null && this.EditorGridModel.PlatformAdapter.AutoScaling)
            {
                LDEditorGridControl gridControl = GridControl as LDEditorGridControl;
                // ZoomFit belongs to LDEditorGridControl, so the stored grid control is used
                // through that type.
                gridControl.ZoomFit();
            }

            // The refresh runs last, after the row heights and any zoom have changed.
            this.GridControl.Refresh();
        }
        #endregion
    }
}
