using Mileria.GXW3.Utility.Managed.Storage.Text;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    public partial class StStorage
    {
        /// <summary>
        /// Turns on the marking of changed lines in the document just created, so that the editor
        /// shows which lines were edited since it was loaded.
        /// </summary>
        private void SetLineModificationMarking()
        {
            StDocument doc = m_documentWeakRef.Target as StDocument;
            if (doc != null)
            {
                doc.SetLineModificationMarking = true;
            }
        }
    }
}
