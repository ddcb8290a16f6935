/*
 * Row-selection strategy that reads cell ranges from the grid and passes them to the cut, copy and
 * paste logic inherited from SettingGridSelectBase. Copy runs in a fixed order. It first saves the
 * selected data, then moves ApplyName into RefererApplyName and copies that moved data. It then
 * rebuilds ApplyName from the saved snapshot. Dispose only sets the disposed flag.
 */
using System;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// グリッド行選択クラスです。
    /// </summary>
    public class SettingGridSelectRow : SettingGridSelectBase, ISettingGridSelect, IDisposable
    {

        /// <summary>
        /// Dispose呼び出し済み判定変数
        /// </summary>
        private Boolean m_disposed;

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="gridControl">グリッドコントロール</param>
        internal SettingGridSelectRow(SettingGridControl gridControl)
            : base(gridControl)
        {
        }

        /// <summary>
        ///  Protected finalizer.
        /// </summary>
        ~SettingGridSelectRow()
        {
            Dispose(false);
        }

        /// <summary>
        ///  Dispose
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks>
        /// Dispose(Boolean disposing)は、
        /// 共通の破棄ならびにアンマネージリソース処理を実行します。
        /// </remarks>
        private void Dispose(Boolean disposing)
        {
            // dispose済であれば、スルーします。
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <remarks>
        /// Dispose()は共用メソッドです。
        /// SourceDispose.Dispose()の機能を実行します。
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 切り取り編集
        /// </summary>
        /// <returns>切り取り情報整合性NGの行番号</returns>
        public int EditCut()
        {
            // 切り取りデータ退避
            SettingGridAccessModelList settingGridAccessModelList = m_gridControl.GetCellRangeData();
            // The selected range is captured before base.EditCut runs, so the base receives the
            // data as it was before the cut.
            return base.EditCut(settingGridAccessModelList);
        }

        /// <summary>
        /// コピー編集
        /// </summary>
        public void EditCopy()
        {
            // 現在データ退避
            SettingGridAccessModelList settingGridAccessModelListOriginal = m_gridControl.GetCellRangeData();

            // コピー時にはApplyNameからRefererApplyNameに移動処理を行う。
            MoveGridCellRangeApplyNameToRefererApplyName();

            // コピーデータ退避
            SettingGridAccessModelList settingGridAccessModelList = m_gridControl.GetCellRangeData();

            // The copy carries the data read after the move, with RefererApplyName filled in. The
            // snapshot taken before the move is what the restore step below needs, so it must be
            // read first.
            base.EditCopy(settingGridAccessModelList);

            //　ApplyNameに戻すためにRefererApplyNameからApplyNameに作業データを再作成
            MoveGridCellRangeRefererApplyNameToApplyName(settingGridAccessModelListOriginal);
        }

        /// <summary>
        /// 貼り付け編集
        /// </summary>
        /// <param name="clipBoardData"></param>
        /// <param name="changeBottomRow">入力後データ部末尾</param>
        /// <returns>貼り付け情報整合性NGの行番号</returns>
        public int EditPaste(List<String> clipBoardData, out Int32 changeBottomRow)
        {
            // The destination starts at the current Row and Col and uses MaxTagFB and the column
            // from GetGridRightColumn as its other bounds. For example, cursor row 5 with MaxTagFB
            // 100 covers rows 5 to 100.
            SettingGridAccessModelList pasteDestData = m_gridControl.GetCellRangeData(m_gridControl.Row, m_gridControl.MaxTagFB, m_gridControl.Col, TagFbClipboardControl.GetGridRightColumn(m_gridControl.Col));
            // Calls the overload that takes the destination range explicitly, and passes
            // changeBottomRow back to the caller.
            return EditPaste(clipBoardData, pasteDestData, out changeBottomRow);
        }
    }
}
