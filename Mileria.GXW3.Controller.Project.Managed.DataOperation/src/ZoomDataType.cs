namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    /// <summary>
    /// ズームデータ種別
    /// </summary>
    public class ZoomDataType
    {
        /// <summary>
        /// アクション
        /// </summary>
        public const ulong ZoomDataTypeAction = 0;
        
        /// <summary>
        /// 遷移条件
        /// </summary>
        public const ulong ZoomDataTypeTransition = 1;
    }
}
