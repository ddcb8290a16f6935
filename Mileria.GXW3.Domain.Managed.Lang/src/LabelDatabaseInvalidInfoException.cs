namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベルDB無効例外
    /// </summary>
    public class LabelDatabaseInvalidInfoException:LabelDatabaseException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelDatabaseInvalidInfoException() : base(Checker.LabelDatabaseErrorCode.InvalidInfo)
        {
        }
    }
}
