namespace Mileria.GXW3.Domain.Managed.Mil
{
    /// <summary>
    /// MILのLOA型
    /// </summary>
    public enum MilLoaType
    {
        /// <summary>
        /// LD is 0 and the rest follow implicitly, with None last.
        /// </summary>
        LD          = 0, // 先頭接点
        OR,              // ORa接点
        AND,             // ANDa接点
        None,            // 情報なし
        NCCoilOf,        // NC coil output (EN/ENO output circuits); added at the end
    // Named by the ladder converter front end (123); appended at the end.
    Normal,
    Read,
    }
}
