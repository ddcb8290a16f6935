// Missing from the first commit: the ST indexer and search engine take an ST body's position
// converter (the IST one for an inline ST block, whose positions carry its ISTJump) and the
// search engine asks whether the body's text is read-only before replacing.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.TextEditCtrl;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    internal static class StPositionConverters
    {
        internal static IMultilineTextPositionConverter For(IStBody stBody)
        {
            return (stBody is IIstBlock) ? new IstPositionConverter() : new StPositionConverter();
        }
    }

    public partial class StIndexer
    {
        protected IMultilineTextPositionConverter GetPositionConverter(IStBody stBody)
        {
            return StPositionConverters.For(stBody);
        }
    }

    public partial class StSearchEngine
    {
        protected IMultilineTextPositionConverter GetPositionConverter(IStBody stBody)
        {
            return StPositionConverters.For(stBody);
        }

        /// <summary>The body's text cannot be edited: its document is read-only (no document, no edit).</summary>
        protected bool IsReadOnly(IStBody stBody)
        {
            DocumentHolder holder = GetDocumentHolder(stBody);
            return holder == null || holder.ReadOnly;
        }
    }
}
