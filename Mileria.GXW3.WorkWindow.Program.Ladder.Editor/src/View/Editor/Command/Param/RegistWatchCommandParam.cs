/*
 * Describes a watch-registration request. The REGIST_WATCH target and the auto and batch flags are
 * fixed at construction, while the selected elements for each block are collected afterwards in
 * RegistElementInfo.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// コマンドパラメータクラス
    /// </summary>
    internal class RegistWatchCommandParam : CellCommandParamBase
    {

        #region コンストラクター

        public RegistWatchCommandParam(REGIST_WATCH registWindow, bool isAutoRegist, bool isBatchRegist)
        {
            this.RegistWindow = registWindow;
            this.IsAutoRegist = isAutoRegist;
            this.IsBatchRegist = isBatchRegist;
            // The element list starts empty, so a request that was never filled carries no
            // positions rather than null.
            this.RegistElementInfo = new List<Tuple<Id, List<GridPos>>>();
        }
        #endregion

        #region プロパティ

        public REGIST_WATCH RegistWindow { get; private set; }

        /// <summary>
        /// IsAutoRegist and IsBatchRegist are independent flags, and nothing here stops both from
        /// being true.
        /// </summary>
        public bool IsAutoRegist { get; private set; }

        public bool IsBatchRegist { get; private set; }

        #region 検索ダイアログ起動前情報
        /// <summary>
        /// 選択状態になっていた回路番号情報
        /// ( ブロックID, グリッド位置リスト)リスト
        /// </summary>
        internal List<Tuple<Id, List<GridPos>>> RegistElementInfo { get; set; }
        #endregion
        #endregion
    }
}
