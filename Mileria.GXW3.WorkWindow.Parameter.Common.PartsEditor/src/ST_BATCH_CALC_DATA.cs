namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 一括計算データ構造体
    /// </summary>
    public struct ST_BATCH_CALC_DATA
    {
        /// <summary>局番</summary>
        public int iStationNo;

        /// <summary>使用点数</summary>
        public uint dwPoint;

        /// <summary>開始No</summary>
        public uint dwBegin;
    }
}
