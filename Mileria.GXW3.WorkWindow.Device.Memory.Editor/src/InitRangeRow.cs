using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// One cached entry linking an editor row to the initial-value range that covers it. rowIndex
    /// is the first editor row of that range, not the row that was looked up, so a row's offset
    /// inside its range is lookedUpRow minus rowIndex.
    /// </summary>
    public class InitRangeRow
    {
        #region プロパティー

        /// <summary>
        /// エディター上での行インデックスを取得と設定
        /// </summary>
        public int rowIndex { get; set; }
        /// <summary>
        /// エディター上で占める行数を取得と設定
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// 初期値指定を取得と設定
        /// </summary>
        public DeviceInitRange initRange { get; set; }
        
        #endregion

        /// <summary>
        /// コンストラクター
        /// </summary>
        public InitRangeRow()
        {
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="rowIndex">エディター上での行インデックス</param>
        /// <param name="rowCount">エディター上で占める行数を取得と設定</param>
        /// <param name="initRange">初期値指定</param>
        public InitRangeRow(int rowIndex, int rowCount, DeviceInitRange initRange)
        {
            // rowIndex and rowCount count editor rows, not devices; rowCount comes from the
            // range's size scaled by bits per device and bits per line.
            this.rowIndex = rowIndex;
            this.rowCount = rowCount;
            this.initRange = initRange;
        }
    }
}
