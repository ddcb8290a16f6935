namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region " ST_CPUUNIT_INFO"

    /// <summary>
    /// CPUユニット情報
    /// </summary>
    public class ST_CPUUNIT_INFO
    {
        /// <summary>
        /// スロット位置
        /// </summary>
        public uint dwSlotNo;
        /// <summary>
        /// CPUNo(1～4)
        /// </summary>
        public uint dwCpuNo;
        /// <summary>
        /// CPU(自CPU)情報
        /// </summary>
        public bool bOwnCpu;
        /// <summary>
        /// 共有変更前デバイス
        /// </summary>
        public uint dwBeforeXYNo;
        /// <summary>
        /// 共有変更後デバイス
        /// </summary>
        public uint dwAfterXYNo;
        /// <summary>
        /// EasyMode、IntelliGentMode
        /// </summary>
        public uint dwIntelliIndex;
        /// <summary>
        /// 削除フラグ 
        /// </summary>
        public bool bDelete;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ST_CPUUNIT_INFO()
        {
            // スロット位置
            this.dwSlotNo = 0;

            // CPUNo(1～4)
            this.dwCpuNo = 0;

            // CPU(自CPU)情報
            this.bOwnCpu = false;

            // 共有変更前デバイス
            this.dwBeforeXYNo = 0;

            // 共有変更後デバイス
            this.dwAfterXYNo = 0;

            // EasyMode、IntelliGentMode
            this.dwIntelliIndex = 0;

            // 削除フラグ
            this.bDelete = false;

        }

    }

    #endregion " ST_CPUUNIT_INFO"
}
