namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    public abstract partial class ProgramIndexer
    {
        /// <summary>
        /// Frees the label data an indexer caches between builds; called when the suite suspends
        /// or goes idle. The base class caches none: an indexer that keeps a label database
        /// overrides it.
        /// </summary>
        protected virtual void ReleseLabelMemory()
        {
        }
    }
}
