/*
 * Holds the usage data for one label or counter, which ConfirmData stores in UseInfoDic keyed by
 * node ID. Both range lists start as null, so code reading them must check before iterating.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    /// <summary>
    /// LabelまたはCounterの利用情報
    /// </summary>
    public class UseInfo
    {
        /// <summary>
        /// 使用する範囲
        /// </summary>
        public IList<IRange> RangeListForUse = null;
        /// <summary>
        /// ラッチを使用する範囲
        /// </summary>
        public IList<IRange> RangeListForLatch = null;
        /// <summary>
        /// 最大点数
        /// </summary>
        public uint UsedMaxPoint { get; set; }
        /// <summary>
        /// Starts at -1, not 0, until a count is assigned.
        /// </summary>
        public int Points = -1;
        public bool DisableGraphView = false;
        public bool IsLabel = false;
    }
}
