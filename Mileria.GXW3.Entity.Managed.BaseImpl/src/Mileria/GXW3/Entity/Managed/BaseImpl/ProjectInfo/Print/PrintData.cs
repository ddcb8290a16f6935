/*
 * Base element of every print information type below, adding only a constructor that chains to
 * Element's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    /// <summary>個別印刷情報</summary>
    public partial class PrintData : Framework.Element, IPrintData
    {
        #region コンストラクタ
        public PrintData() : base() {}
        #endregion // コンストラクタ
    }
}
