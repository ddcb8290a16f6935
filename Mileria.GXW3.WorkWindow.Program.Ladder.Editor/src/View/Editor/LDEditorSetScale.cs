/*
 * Applies a new display scale percentage to the ladder editor grid. Column widths are rescaled in
 * proportion from the old scale to the new one while grid updates are suspended. The new scale is
 * then sent to the platform adapter for the body and the display, and row heights are recalculated
 * with the cache cleared before a refresh. The constructor leaves GridControl and EditorGridModel
 * null, so SetScale has no effect until both are assigned through the properties. The stored
 * default sizes are not read by SetScale.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// エディタの表示倍率のセットを行うコマンド
    /// </summary>
    class LDEditorSetScale : Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF.ISetScaleCommand
    {
        #region フィールド
        /// <summary>
        /// デフォルト列幅
        /// </summary>
        private int m_defaultcolwidth;

        /// <summary>
        /// デフォルト行高
        /// </summary>
        private int m_defaultrowheight;

        /// <summary>
        /// デフォルト最小列幅
        /// </summary>
        private int m_defaultMinColWidth;
        #endregion フィールド

        #region コンストラクタ/デストラクタ
        /// <summary>
        ///　コンストラクタ
        /// </summary>
        /// <param name="defaultcolwidth">デフォルト列幅</param>
        /// <param name="defaultrowheight">デフォルト行高</param>
        /// <param name="defaultMinColWidth">デフォルト最小列幅</param>
        public LDEditorSetScale(int defaultcolwidth, int defaultrowheight, int defaultMinColWidth)
        {
            // The default column width, row height and minimum column width are only stored by
            // this class.
            m_defaultcolwidth = defaultcolwidth;
            m_defaultrowheight = defaultrowheight;
            m_defaultMinColWidth = defaultMinColWidth;
            this.GridControl = null;
            this.EditorGridModel = null; //!< 画像のクリップでは本コンストラクタを利用する
        }
        #endregion コンストラクタ/デストラクタ

        #region ISetScaleCommand メンバ
        /// <summary>
        /// 表示倍率のセットを行う
        /// </summary>
        /// <param name="scale">表示倍率</param>
        public void SetScale(int scale)
        {
            // If either property is unassigned, the call is ignored.
            if (this.GridControl != null && this.EditorGridModel != null)
            {
                // The old scale is saved before assignment. The comparison below uses the value
                // read back from the model, not the argument, so nothing else happens when the
                // model's scale ends up unchanged.
                int beforescale = this.EditorGridModel.Scale;
                this.EditorGridModel.Scale = scale;

                if (beforescale == this.EditorGridModel.Scale)
                {
                    return;
                }

                // BeginUpdate is paired with EndUpdate in finally, so drawing resumes even if a
                // width calculation or SetColWidth throws.
                this.GridControl.BeginUpdate();
                try
                {
                    System.Collections.Generic.List<int> newcolwidth = new System.Collections.Generic.List<int>();

                    for (int i = 0; i < this.GridControl.ColCount; i++)
                    {
                        // Each width is divided by the old scale fraction and multiplied by the
                        // new one, then truncated. For example, a width of 60 going from 100 to
                        // 150 becomes 60 / 1.0 * 1.5 = 90. Widths are read from column i plus
                        // COL_OFFSET.
                        int changesize = (int)((double)this.GridControl.ColWidths[i + LadderEditorDefine.COL_OFFSET] / (double)(beforescale * 0.01f) * 0.01f * this.EditorGridModel.Scale);
                        newcolwidth.Add(changesize);
                    }

                    // Writes the rescaled widths back as one array covering columns 1 through
                    // ColCount.
                    this.GridControl.SetColWidth(1, this.GridControl.ColCount , newcolwidth.ToArray());
                }
                finally
                {
                    this.GridControl.EndUpdate();
                }

                // The scale is stored per ladder body and also as the display scale, where it is
                // cast to ushort.
                this.EditorGridModel.PlatformAdapter.SetLdBodyScale(this.EditorGridModel.LdBodyId, this.EditorGridModel.Scale);
                this.EditorGridModel.PlatformAdapter.SetDispScale((ushort)this.EditorGridModel.Scale);

                // Row heights are updated only after both the grid widths and the adapter have the
                // new scale. The cache clear below then discards heights computed at the old
                // scale.
                this.EditorGridModel.UpdateRowHeight();

                // 行高キャッシュを全削除する。(表示倍率変更に伴う行高の再計算をおこなわせるため)
                this.EditorGridModel.RowHeightDictionary.Clear();
               
                // Repaints the grid once, after every width, scale and height change has been
                // applied.
                this.GridControl.Refresh();
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// グリッドコントロール
        /// </summary>
        internal Syncfusion.Windows.Forms.Grid.GridControl GridControl { get; set; }

        /// <summary>
        /// グリッドモデル
        /// </summary>
        internal LDEditorGridModel EditorGridModel { get; set; }
        #endregion プロパティ
    }
}
