namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 共通グループデータ構造体
    /// </summary>
    public struct ST_SHAREDGROUP_DATA
    {
        /// <summary>グループ番号</summary>
        public uint dwGroupNo;

        /// <summary>ペアリング状態</summary>
        public PairingStatus ePairingStatus;
    }
}
