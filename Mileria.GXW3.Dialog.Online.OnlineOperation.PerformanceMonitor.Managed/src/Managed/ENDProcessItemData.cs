#region Using
using System;
using System.Collections.Generic;
#endregion

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PerformanceMonitor.Managed
{ 
	/// <summary>
    /// ENDProcess構造体情報
    /// </summary>
    public struct ENDProcessItemData
    {
        /// <summary>
        /// ENDProcess関数
        /// </summary>
        public int ENDProcessFunction;

        /// <summary>
        /// ON/OFFフラグ
        /// </summary>
        public List<bool> Enabled;

        /// <summary>
        /// 各処理時間リスト
        /// </summary>
        public List<UInt64>  FuncTimeInfoList;
    }
}
