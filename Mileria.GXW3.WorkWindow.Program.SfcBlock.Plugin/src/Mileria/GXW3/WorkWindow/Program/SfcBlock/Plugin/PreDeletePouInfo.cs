/*
 * Collects data about a POU before deletion: its id, a local-label id, and two tables keyed by
 * ulong, one holding lists of Id and one holding sets of LabelId.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.SfcBlock.Plugin
{
    class PreDeletePouInfo
    {
        public Dictionary<ulong, List<Id>> DeleteRequest
        {
            get { return this.mPreDeleteRequest; }
            set { mPreDeleteRequest = value; }
        }
        public Dictionary<ulong, HashSet<LabelId>> LabelIds
        {
            get { return this.mLabelIds; }
            set { mLabelIds = value; }
        }
        public UInt64 PouId
        {
            get { return mPouId; }
            set { mPouId = value; }
        }
        public UInt64 LocalLabelId
        {
            get { return mLocalLabelId; }
            set { mLocalLabelId = value; }
        }

        public PreDeletePouInfo(UInt64 pouId, UInt64 localLabelId)
        {
            this.mPouId = pouId;
            this.mLocalLabelId = localLabelId;
            // Both tables start empty rather than null, so callers can add entries right after
            // construction; the setters can still replace them.
            this.mPreDeleteRequest = new Dictionary<UInt64, List<Id>>();
            this.mLabelIds = new Dictionary<UInt64, HashSet<LabelId>>();
        }

        private Dictionary<UInt64, List<Id>> mPreDeleteRequest;
        private Dictionary<UInt64, HashSet<LabelId>> mLabelIds;
        private UInt64 mPouId;
        private UInt64 mLocalLabelId;
    }
}
