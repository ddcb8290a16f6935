using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Project.Managed.SelectCANObjectDialog
{
    /// <summary>
    /// This class defines all string IDs used in C# dialog source code.
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// SelectObject
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_TITLE = GXW3StringID.PARM_INPUT_CAN_OBJECT_TITLE;
        /// <summary>
        /// object list
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_OBJECT_LIST = GXW3StringID.PARM_INPUT_CAN_OBJECT_OBJECT_LIST;
        /// <summary>
        /// PDO
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_PDO_MAPPING_STATUS = GXW3StringID.PARM_INPUT_CAN_OBJECT_PDO_MAPPING_STATUS;
        /// <summary>
        /// index
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_INDEX = GXW3StringID.PARM_INPUT_CAN_OBJECT_INDEX;
        /// <summary>
        /// sub index
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_SUB_INDEX = GXW3StringID.PARM_INPUT_CAN_OBJECT_SUB_INDEX;
        /// <summary>
        /// name
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_NAME = GXW3StringID.PARM_INPUT_CAN_OBJECT_NAME;
        /// <summary>
        /// network information is not exist
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_NETWORKINFO_NOT_EXIST = GXW3StringID.PARM_INPUT_CAN_OBJECT_NETWORKINFO_NOT_EXIST;
        /// <summary>
        /// valid
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_PDO_STATUS_VALID = GXW3StringID.PARM_INPUT_CAN_OBJECT_PDO_STATUS_VALID;
        /// <summary>
        /// Object file came to error. 
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_OBJECTFILE_IO_ERROR = GXW3StringID.PARM_INPUT_CAN_OBJECT_OBJECTFILE_IO_ERROR;
        /// <summary>
        /// not found
        /// </summary>
        public const GXW3StringID IDS_DIALOG_CAN_OBJECT_ERR_MSG_NOTFOUND = GXW3StringID.PARM_INPUT_CAN_OBJECT_ERR_MSG_NOTFOUND;
    }
}
