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

namespace Mileria.GXW3.Entity.Managed.Storage
{
    public partial class StStorage
    {
        /// <summary>
        /// Clears the marks of the lines changed so far (the text was saved): the marking is turned
        /// off, which drops the marks, and on again for the edits to come.
        /// </summary>
        public void ClearLineModificationMarking()
        {
            StDocument doc = m_documentWeakRef.Target as StDocument;
            if (doc != null)
            {
                doc.SetLineModificationMarking = false;
                doc.SetLineModificationMarking = true;
            }
        }
    }
}
