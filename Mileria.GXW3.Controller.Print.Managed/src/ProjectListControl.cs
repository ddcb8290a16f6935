/*
 * ProjectListControl adapts the shared FlexGridCtrl grid view by overriding its hooks. It fixes
 * the column count at three, sets the widths of the data name and title columns, and draws a
 * complete tree outline in column 0. SfcBlockListCol names eleven column positions for a block
 * list.
 */
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public enum SfcBlockListCol
    {
        Col_BlockNo,
        Col_DataName,
        Col_Title,
        Col_CompileRes,
        Col_BlockStartBit,
        Col_StepTranstion,
        Col_BlockStopRestartBit,
        Col_StopModeBit,
        Col_ContinuousTranstion,
        Col_ActiveStepCount,
        Col_Coment,
    }

    public class ProjectListControl : FlexGridCtrl   //共通フレーム上に用いるGridビュー
    {
        /// <summary>
        /// Column 0 is also the tree column set in SetTreeOutLineState, so the data names carry the
        /// outline.
        /// </summary>
        private const int	COLUMN_DATANAME = 0; 
        /// <summary>
        /// Column 1 has no constant here, so SetColWidth leaves its width at the grid's default.
        /// </summary>
        private const int	COLUMN_TITLE = 2; 
		
		private const int	COLUMN_WIDTH_DATANAME = 300; 
        private const int	COLUMN_WIDTH_TITLE = 200; 		
		
		/// <summary>
		/// GetColCountDefault returns this value, so the grid has a data name column, column 1 and
		/// a title column.
		/// </summary>
		private const int	COLUMN_COUNT = 3;

		public ProjectListControl()
		{
		}
        
        //=======================================================
        // 概要：カラム数の指定
        // 戻値：カラム数
        //=======================================================
        protected override int GetColCountDefault()
        {
            return COLUMN_COUNT;
        }
        
        //=======================================================
        // 概要：カラム幅の設定
        // 戻値：なし
        //=======================================================
        protected override void SetColWidth()
        {
            //DataName
            m_flexGrid.Cols[COLUMN_DATANAME].Width = COLUMN_WIDTH_DATANAME;
            //Title
            m_flexGrid.Cols[COLUMN_TITLE].Width = COLUMN_WIDTH_TITLE;
        }

        //ノードのアウトライン設定
        protected override void SetTreeOutLineState()
        {
            //ツリー表示にするカラムを設定
            m_flexGrid.Tree.Column = 0;

            //ツリーアウトライン
            m_flexGrid.Tree.Style = TreeStyleFlags.Complete;

        }
    }//end of class

}//end of namespace
