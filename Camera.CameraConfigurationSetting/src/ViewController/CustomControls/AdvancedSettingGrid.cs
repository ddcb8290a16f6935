/*
 * Specializes GridTemplate so that a row counts as a parent when it has child nodes, not when it
 * sits at tree level 0. Its static InitSelectStyle bolds the fixed-cell font of such rows. Its
 * BeforeEdit override replaces the base handler that the base constructor already subscribes, so
 * the same rule blocks editing before the per-cell CanEdit/IsError check runs.
 */
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Windows.Forms;

namespace Camera.CameraConfigurationSetting.ViewController.CustomControls
{
    /// <summary>
    /// 詳細設定用のグリッドクラス。システム共通設定はこのクラスは使わない
    /// </summary>
    internal class AdvancedSettingGrid : GridTemplate
    {
        /// <summary>
        /// 親行の選択スタイルを太字に設定
        /// </summary>
        /// <param name="targetGrid">C1FlexGridオブジェクト</param>
        public static void InitSelectStyle(C1.Win.C1FlexGrid.C1FlexGrid targetGrid)
        {
            foreach (Row row in targetGrid.Rows)
            {
                // ツリー表示行に
                if (row.IsNode)
                {
                    // Bold depends only on having children. A level-0 node with none stays regular
                    // here, while a deeper node with children turns bold, unlike
                    // GridTemplate.InitSelectStyle.
                    if (row.Node.Children > 0)
                    {
                        // 親行は太字に
                        row.StyleFixedNew.Font
                            = new Font(targetGrid.Font, FontStyle.Bold);
                    }
                    else
                    {
                        row.StyleFixedNew.Font
                            = new Font(targetGrid.Font, FontStyle.Regular);
                    }
                }
                else
                {
                    row.StyleFixedNew.Font
                        = new Font(targetGrid.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// 編集開始前イベント
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        protected override void GridTemplate_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 行が親行の場合はスキップ
            if (Rows[e.Row].IsNode && Rows[e.Row].Node.Children > 0)
            {
                // Any node row with children is cancelled here. Otherwise the cell's
                // UserDataTemplate decides, and a cell without one stays editable.
                e.Cancel = true;
                return;
            }

            // 親行の時はフレームセルを強制編集不可にする
            var cellRange = GetCellRange(e.Row, e.Col);
            var userDataTemp = cellRange.UserData as UserDataTemplate;
            if(userDataTemp != null)
            { 
                if( !CellEditDefinition(userDataTemp.CanEdit, userDataTemp.IsError) )
                {
                    e.Cancel = true;
                }
            }            
        }

    }
}
