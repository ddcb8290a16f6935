namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// 関連タイプ
    /// </summary>
    public enum RelationType
    {
        /// <summary>
        /// 使用
        /// </summary>
        Use,
    }
}
