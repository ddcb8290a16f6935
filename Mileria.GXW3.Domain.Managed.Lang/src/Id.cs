using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 識別子
    /// </summary>
    [Serializable]
    public abstract class Id
    {
        /// <summary>
        /// The element the id names (a label's or a POU's), as the ladder editor (089) reads it off
        /// an id of either kind; 0 for an id of no element.
        /// </summary>
        public ulong ElementId
        {
            get
            {
                if (this is LabelId) return ((LabelId)this).ElementId;
                if (this is PouId) return ((PouId)this).ElementId;
                return 0;
            }
        }
    }
}
