namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// エディタの状態う
    /// </summary>
    public enum EditorMode
    {
        /// <summary>
        /// 参照
        /// </summary>
        View,

        /// <summary>
        /// 編集
        /// </summary>
        Edit,

        Simulate,
    }
}
