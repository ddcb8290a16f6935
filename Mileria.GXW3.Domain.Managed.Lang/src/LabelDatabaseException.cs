namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベルDB例外
    /// </summary>
    public abstract class LabelDatabaseException : CommonException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errCode">例外コード</param>
        public LabelDatabaseException(uint errCode) : base(errCode)
        {
        }
    }
}
