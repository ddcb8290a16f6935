/*
 * Records, for one label about to be deleted, its identity as an element id plus a row, its name,
 * whether it is an instance, and a traceability id. Each value can be read and replaced through a
 * property.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.SfcBlock.Plugin
{
    class PreDeleteLabelInfo
    {
        public LabelId LabelID
        {
            get { return mLabelId; }
            set { mLabelId = value; }
        }
        public string LabelName
        {
            get { return mLabelName; }
            set { mLabelName = value; }
        }
        public bool IsInstance
        {
            get { return mIsInstance; }
            set { mIsInstance = value; }
        }
        public UInt64 TraceabilityID
        {
            get { return mTraceabilityID; }
            set { mTraceabilityID = value; }
        }

        public PreDeleteLabelInfo(UInt64 elementId, int rowId, string labelName, bool isInstance, UInt64 traceabilityID)
        {
            // The element id and row are combined into a LabelId here, so LabelID is the only way
            // to read them back.
            mLabelId = new LabelId(elementId, rowId);
            mLabelName = labelName;
            mIsInstance = isInstance;
            mTraceabilityID = traceabilityID;
        }

        private LabelId mLabelId;
        private string mLabelName;
        private bool mIsInstance;
        private UInt64 mTraceabilityID;
    }
}
