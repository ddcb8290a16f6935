using System.Collections.Generic;

namespace Mileria.GXW3.Resident.Managed.StEditor
{
    public partial class StEditor
    {
        /// <summary>
        /// Reparses every ST body of the project on the worker control's thread and waits for it,
        /// as ReparseRange does for some bodies.
        /// </summary>
        private void Reparse()
        {
            this.m_workerControl.Invoke(new System.Action(this.DelayReparse));
        }

        /// <summary>
        /// A label change made by label auto-sync: the reparse is posted to the worker control's
        /// thread, so it runs after the sync that raised it has finished.
        /// </summary>
        private void DelayedLabelChanged(ulong parentId, ulong elemId, Dictionary<int, string> nameListBefore,
            Dictionary<int, string> nameListAfter, Dictionary<int, string> mixture)
        {
            this.m_workerControl.BeginInvoke(new LabelChangedDelegate(this.OnDelayedLabelChanged),
                new object[] { parentId, elemId, nameListBefore, nameListAfter });
        }

        private void OnDelayedLabelChanged(ulong parentId, ulong elemId, Dictionary<int, string> nameListBefore,
            Dictionary<int, string> nameListAfter)
        {
            this.ReparseWithLabelChanged(elemId, nameListBefore, nameListAfter);
        }
    }
}
