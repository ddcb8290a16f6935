/*
 * Collects, for one pou id and local label id, two maps keyed by ulong: lists of Id values to
 * delete and sets of LabelId values. The constructor creates both maps empty, so they are non-null
 * unless a setter assigns null.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    internal class PreDeletePouInfo
    {
        public PreDeletePouInfo(ulong pouId, ulong localLabelId)
        {
            this.pouId = pouId;
            this.localLabelId = localLabelId;
            this.deleteRequest = new Dictionary<ulong, List<Id>>();
            this.labelIds = new Dictionary<ulong, HashSet<LabelId>>();
        }

        public Dictionary<ulong, List<Id>> DeleteRequest {
            get { return deleteRequest; }
            set { deleteRequest = value; }
        }

        /// <summary>
        /// Because the values are hash sets, adding a LabelId that is already present under the
        /// same key has no effect, according to LabelId's equality.
        /// </summary>
        public Dictionary<ulong, HashSet<LabelId>> LabelIds
        {
            get { return labelIds; }
            set { this.labelIds = value; }
        }

        public ulong PouId {
            get { return pouId; }
            set { pouId = value; }
        }

        public ulong LocalLabelId {
            get { return localLabelId; }
            set { localLabelId = value; }
        }

        private Dictionary<ulong, List<Id>> deleteRequest;
        private Dictionary<ulong, HashSet<LabelId>> labelIds;
        private ulong pouId;
        private ulong localLabelId;

    }
}
