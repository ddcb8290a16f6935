/*
 * Holds a label's identity before its deletion, meaning its LabelId, name, instance flag and
 * traceability id, with every value settable after construction.
 */
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    internal class PreDeleteLabelInfo
    {
        /// <summary>
        /// The LabelId is built from the element id and the row id. The traceability id is stored
        /// in traceID and read back through TraceabilityID.
        /// </summary>
        public PreDeleteLabelInfo(ulong elementId, int rowId, string labelName, bool isInstance, ulong traceabilityID)
        {
            this.labelID = new LabelId(elementId, rowId);
            this.labelName = labelName;
            this.isInstance = isInstance;
            this.traceID = traceabilityID;
        }

        public LabelId LabelID {
            get { return labelID; }
            set { labelID = value; }
        }

        public string LabelName {
            get { return labelName; }
            set { labelName = value; }
        }

        public bool IsInstance {
            get { return isInstance; }
            set { isInstance = value; }
        }

        public ulong TraceabilityID {
            get { return traceID; }
            set { traceID = value; }
        }

        private LabelId labelID;
        private string labelName;
        private bool isInstance;
        private ulong traceID;
    }
}
