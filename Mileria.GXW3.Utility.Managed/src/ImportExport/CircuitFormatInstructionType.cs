namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// 回路のフォーマット命令 のタイプ
    /// </summary>
    public enum CircuitFormatInstructionType
    {
        /// <summary>
        /// Normal is 0 and is the default value.
        /// </summary>
        Normal,     //! 通常命令
        InputGrid,  //! 入力グリッド命令
        OutputGrid, //! 出力グリッド命令
    }
}
