/*
 * Holds one comment record: a device set, a clear range, a comment number, the comment text and a
 * type-order value, each exposed through a plain get/set property with no checks. Neither
 * constructor sets TypeOrder, so it stays -1 until assigned.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public class CommentData
    {
        /// <summary>
        /// Stores the given device, number and text as passed, null included, and gives the record
        /// its own new DeviceNoSet built from the same values the field initializer uses.
        /// </summary>
        public CommentData(DeviceSet device, int cmtNo, string cmtData)
        {
            m_device = device;
            m_clrRange = new DeviceNoSet(0xFFFFFFFF, 0xFFFFFFFF, 0xFF);
            m_cmtNo = cmtNo;
            m_cmtData = cmtData;
        }
        DeviceSet m_device = new DeviceSet();
        DeviceNoSet m_clrRange = new DeviceNoSet(0xFFFFFFFF, 0xFFFFFFFF, 0xFF);
        int m_cmtNo = 0xFFFF;
        string m_cmtData = System.String.Empty;

        /// <summary>
        /// Keeps the field defaults: comment number 0xFFFF, empty text and a new DeviceSet.
        /// </summary>
        public CommentData()
        {
        }

        /// <summary>
        /// Device set
        /// </summary>
        public DeviceSet Device 
        {
            set { m_device = value; }
            get { return m_device; }
        }

        /// <summary>
        /// Clear range
        /// </summary>
        public DeviceNoSet ClrRange
        {
            set { m_clrRange = value; }
            get { return m_clrRange; }
        }
        /// <summary>
        /// Comment No
        /// </summary>
        public int CmtNo
        {
            set { m_cmtNo = value; }
            get { return m_cmtNo; }
        }

        /// <summary>
        /// Comment Data
        /// </summary>
        public string CmtData
        {
            set { m_cmtData = value; }
            get { return m_cmtData; }
        }

        public int TypeOrder
        {
            set { m_typeOrder = value; }
            get { return m_typeOrder; }
        }
        int m_typeOrder = -1;
    }
}
